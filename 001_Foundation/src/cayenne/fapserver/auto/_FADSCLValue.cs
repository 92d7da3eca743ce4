//***************************************************************
// _FADSCLValue.cs - machine generated class
//
// Don't change this class! (Changes belong into class 'FADSCLValue')
//***************************************************************

namespace cayenne.fapserver.auto {
using dradetec.eof;
using dradetec.foundation;


/// <summary>
/// Abstract base for an object with ten string attributes. Each attribute pairs a static index
/// method with a property that reads or writes the inherited stored-value slot at that index, so
/// all data lives in the base storage and none in fields of this class.
/// </summary>
public abstract class _FADSCLValue: IDDEOBase
	{
	#region ** initializers **
        /// <summary>
        /// Every instance passes the same static _metaInfo to the base constructor, so all objects
        /// of this class and of its subclasses share one metadata object and one set of cached
        /// column indices.
        /// </summary>
        public _FADSCLValue(): base(_metaInfo) {
	}
	
	/// <summary>
	/// Returns the shared static metadata, not a per-instance object; two instances therefore
	/// always report the same metaInfo reference.
	/// </summary>
	public override DRADETECMetaInfo metaInfo() {
		return _metaInfo;
	}
	#endregion
	#region ** Attributes **

	/// <summary>
	/// Lazily resolves the slot of "created". The value 999 means "not looked up yet", so the first
	/// call asks _metaInfo.iVarIndex and stores the answer in the static field, and every later
	/// call returns it without a lookup. If iVarIndex itself answered 999, the lookup would simply
	/// run again on each call.
	/// </summary>
	public static int FADSCLValue_createdColumnIndex()
	{
		if (_FADSCLValue_createdColumnIndex == 999) _FADSCLValue_createdColumnIndex = _metaInfo.iVarIndex("created");
		return _FADSCLValue_createdColumnIndex;
	}

	// NSString
	public string created {
			get {
			// The stored object is cast to string, so a null slot reads as null, while a
			// non-string object in the slot would throw InvalidCastException here.
			return (string)storedValueForIndex(FADSCLValue_createdColumnIndex());
		}
			set {
		        // The setter resolves the index through the same method as the getter, so a value
		        // written here is the value the getter reads back.
		        takeStoredValueForIndex(value, FADSCLValue_createdColumnIndex());
		  }
	}
	/// <summary>
	/// Same lazy lookup as for "created", here keyed by "distinguishedName"; each index method in
	/// this class follows this pattern and differs only in the name passed to iVarIndex and the
	/// static field it caches into.
	/// </summary>
	public static int FADSCLValue_distinguishedNameColumnIndex()
	{
		if (_FADSCLValue_distinguishedNameColumnIndex == 999) _FADSCLValue_distinguishedNameColumnIndex = _metaInfo.iVarIndex("distinguishedName");
		return _FADSCLValue_distinguishedNameColumnIndex;
	}

	// NSString
	public string distinguishedName {
			get {
			return (string)storedValueForIndex(FADSCLValue_distinguishedNameColumnIndex());
		}
			set {
		        takeStoredValueForIndex(value, FADSCLValue_distinguishedNameColumnIndex());
		  }
	}
	public static int FADSCLValue_dsNodePathColumnIndex()
	{
		if (_FADSCLValue_dsNodePathColumnIndex == 999) _FADSCLValue_dsNodePathColumnIndex = _metaInfo.iVarIndex("dsNodePath");
		return _FADSCLValue_dsNodePathColumnIndex;
	}

	// NSString
	public string dsNodePath {
			get {
			return (string)storedValueForIndex(FADSCLValue_dsNodePathColumnIndex());
		}
			set {
		        takeStoredValueForIndex(value, FADSCLValue_dsNodePathColumnIndex());
		  }
	}
	public static int FADSCLValue_fapObjectIDColumnIndex()
	{
		if (_FADSCLValue_fapObjectIDColumnIndex == 999) _FADSCLValue_fapObjectIDColumnIndex = _metaInfo.iVarIndex("fapObjectID");
		return _FADSCLValue_fapObjectIDColumnIndex;
	}

	// NSString
	public string fapObjectID {
			get {
			return (string)storedValueForIndex(FADSCLValue_fapObjectIDColumnIndex());
		}
			set {
		        takeStoredValueForIndex(value, FADSCLValue_fapObjectIDColumnIndex());
		  }
	}
	public static int FADSCLValue_gidColumnIndex()
	{
		if (_FADSCLValue_gidColumnIndex == 999) _FADSCLValue_gidColumnIndex = _metaInfo.iVarIndex("gid");
		return _FADSCLValue_gidColumnIndex;
	}

	// NSString
	public string gid {
			get {
			return (string)storedValueForIndex(FADSCLValue_gidColumnIndex());
		}
			set {
		        takeStoredValueForIndex(value, FADSCLValue_gidColumnIndex());
		  }
	}
	public static int FADSCLValue_gidNumberColumnIndex()
	{
		if (_FADSCLValue_gidNumberColumnIndex == 999) _FADSCLValue_gidNumberColumnIndex = _metaInfo.iVarIndex("gidNumber");
		return _FADSCLValue_gidNumberColumnIndex;
	}

	// NSString
	public string gidNumber {
			get {
			return (string)storedValueForIndex(FADSCLValue_gidNumberColumnIndex());
		}
			set {
		        takeStoredValueForIndex(value, FADSCLValue_gidNumberColumnIndex());
		  }
	}
	public static int FADSCLValue_isFAPColumnIndex()
	{
		if (_FADSCLValue_isFAPColumnIndex == 999) _FADSCLValue_isFAPColumnIndex = _metaInfo.iVarIndex("isFAP");
		return _FADSCLValue_isFAPColumnIndex;
	}

	// NSString
	public string isFAP {
			get {
			return (string)storedValueForIndex(FADSCLValue_isFAPColumnIndex());
		}
			set {
		        takeStoredValueForIndex(value, FADSCLValue_isFAPColumnIndex());
		  }
	}
	public static int FADSCLValue_lastModifiedColumnIndex()
	{
		if (_FADSCLValue_lastModifiedColumnIndex == 999) _FADSCLValue_lastModifiedColumnIndex = _metaInfo.iVarIndex("lastModified");
		return _FADSCLValue_lastModifiedColumnIndex;
	}

	// NSString
	public string lastModified {
			get {
			return (string)storedValueForIndex(FADSCLValue_lastModifiedColumnIndex());
		}
			set {
		        takeStoredValueForIndex(value, FADSCLValue_lastModifiedColumnIndex());
		  }
	}
	public static int FADSCLValue_realNameColumnIndex()
	{
		if (_FADSCLValue_realNameColumnIndex == 999) _FADSCLValue_realNameColumnIndex = _metaInfo.iVarIndex("realName");
		return _FADSCLValue_realNameColumnIndex;
	}

	// NSString
	public string realName {
			get {
			return (string)storedValueForIndex(FADSCLValue_realNameColumnIndex());
		}
			set {
		        takeStoredValueForIndex(value, FADSCLValue_realNameColumnIndex());
		  }
	}
	public static int FADSCLValue_shortNameColumnIndex()
	{
		if (_FADSCLValue_shortNameColumnIndex == 999) _FADSCLValue_shortNameColumnIndex = _metaInfo.iVarIndex("shortName");
		return _FADSCLValue_shortNameColumnIndex;
	}

	// NSString
	public string shortName {
			get {
			return (string)storedValueForIndex(FADSCLValue_shortNameColumnIndex());
		}
			set {
		        takeStoredValueForIndex(value, FADSCLValue_shortNameColumnIndex());
		  }
	}
	#endregion
	#region ** private **

	  /// <summary>
	  /// Created once when the class is initialised, from the full name of _FADSCLValue itself.
	  /// Because typeof names this abstract class rather than the runtime type, subclasses also run
	  /// on this metadata.
	  /// </summary>
	  protected static DRADETECMetaInfo _metaInfo = new DRADETECMetaInfo(typeof(_FADSCLValue).FullName);

	  #region ** indices **

	/// <summary>
	/// Each index starts at the sentinel 999, which its accessor method replaces with the real slot
	/// on first use; a real slot numbered 999 could not be told apart from an unresolved one.
	/// </summary>
	protected static int _FADSCLValue_createdColumnIndex = 999;
	protected static int _FADSCLValue_distinguishedNameColumnIndex = 999;
	protected static int _FADSCLValue_dsNodePathColumnIndex = 999;
	protected static int _FADSCLValue_fapObjectIDColumnIndex = 999;
	protected static int _FADSCLValue_gidColumnIndex = 999;
	protected static int _FADSCLValue_gidNumberColumnIndex = 999;
	protected static int _FADSCLValue_isFAPColumnIndex = 999;
	protected static int _FADSCLValue_lastModifiedColumnIndex = 999;
	protected static int _FADSCLValue_realNameColumnIndex = 999;
	protected static int _FADSCLValue_shortNameColumnIndex = 999;
	#endregion
	#endregion
	}


}
