//***************************************************************
// _FAFamily.cs - machine generated class
//
// Don't change this class! (Changes belong into class 'FAFamily')
//***************************************************************

namespace cayenne.fapserver.auto {
using dradetec.eof;
using dradetec.foundation;


/// <summary>
/// Abstract base for an object with eight string attributes, each read and written through the
/// inherited stored-value slot at an index that is looked up once and then cached in a static
/// field.
/// </summary>
public abstract class _FAFamily: IDDEOBase
	{
	#region ** initializers **
        /// <summary>
        /// Every instance passes the same static _metaInfo to the base, so the metadata and the
        /// cached indices are shared by all instances and subclasses.
        /// </summary>
        public _FAFamily(): base(_metaInfo) {
	}

	/// <summary>
	/// Returns the shared static metadata, identical for every instance.
	/// </summary>
	public override DRADETECMetaInfo metaInfo() {
		return _metaInfo;
	}
	#endregion
	#region ** Attributes **

	/// <summary>
	/// On the first call the sentinel 999 is replaced by the slot _metaInfo.iVarIndex reports for
	/// "byteLength"; afterwards the cached value is returned. The other index methods in this class
	/// work the same way with their own attribute name.
	/// </summary>
	public static int FAFamily_byteLengthColumnIndex()
	{
		if (_FAFamily_byteLengthColumnIndex == 999) _FAFamily_byteLengthColumnIndex = _metaInfo.iVarIndex("byteLength");
		return _FAFamily_byteLengthColumnIndex;
	}

	/// <summary>
	/// The value is typed and stored as a string, so a caller that needs a number has to parse it;
	/// a null slot reads as null and a non-string object in the slot throws InvalidCastException.
	/// </summary>
	public string byteLength {
			get {
			return (string)storedValueForIndex(FAFamily_byteLengthColumnIndex());
		}
			set {
		        takeStoredValueForIndex(value, FAFamily_byteLengthColumnIndex());
		  }
	}
	public static int FAFamily_createdColumnIndex()
	{
		if (_FAFamily_createdColumnIndex == 999) _FAFamily_createdColumnIndex = _metaInfo.iVarIndex("created");
		return _FAFamily_createdColumnIndex;
	}

	// string
	public string created {
			get {
			return (string)storedValueForIndex(FAFamily_createdColumnIndex());
		}
			set {
		        takeStoredValueForIndex(value, FAFamily_createdColumnIndex());
		  }
	}
	public static int FAFamily_fontCountColumnIndex()
	{
		if (_FAFamily_fontCountColumnIndex == 999) _FAFamily_fontCountColumnIndex = _metaInfo.iVarIndex("fontCount");
		return _FAFamily_fontCountColumnIndex;
	}

	/// <summary>
	/// Like byteLength, this is a string slot; nothing here checks or converts its content.
	/// </summary>
	public string fontCount {
			get {
			return (string)storedValueForIndex(FAFamily_fontCountColumnIndex());
		}
			set {
		        takeStoredValueForIndex(value, FAFamily_fontCountColumnIndex());
		  }
	}
	public static int FAFamily_gidColumnIndex()
	{
		if (_FAFamily_gidColumnIndex == 999) _FAFamily_gidColumnIndex = _metaInfo.iVarIndex("gid");
		return _FAFamily_gidColumnIndex;
	}

	// string
	public string gid {
			get {
			return (string)storedValueForIndex(FAFamily_gidColumnIndex());
		}
			set {
		        takeStoredValueForIndex(value, FAFamily_gidColumnIndex());
		  }
	}
	public static int FAFamily_itemDescriptionColumnIndex()
	{
		if (_FAFamily_itemDescriptionColumnIndex == 999) _FAFamily_itemDescriptionColumnIndex = _metaInfo.iVarIndex("itemDescription");
		return _FAFamily_itemDescriptionColumnIndex;
	}

	// string
	public string itemDescription {
			get {
			return (string)storedValueForIndex(FAFamily_itemDescriptionColumnIndex());
		}
			set {
		        takeStoredValueForIndex(value, FAFamily_itemDescriptionColumnIndex());
		  }
	}
	public static int FAFamily_itemDisplayNameColumnIndex()
	{
		if (_FAFamily_itemDisplayNameColumnIndex == 999) _FAFamily_itemDisplayNameColumnIndex = _metaInfo.iVarIndex("itemDisplayName");
		return _FAFamily_itemDisplayNameColumnIndex;
	}

	// string
	public string itemDisplayName {
			get {
			return (string)storedValueForIndex(FAFamily_itemDisplayNameColumnIndex());
		}
			set {
		        takeStoredValueForIndex(value, FAFamily_itemDisplayNameColumnIndex());
		  }
	}
	public static int FAFamily_itemFlagsColumnIndex()
	{
		if (_FAFamily_itemFlagsColumnIndex == 999) _FAFamily_itemFlagsColumnIndex = _metaInfo.iVarIndex("itemFlags");
		return _FAFamily_itemFlagsColumnIndex;
	}

	/// <summary>
	/// Stored as one string; any splitting or parsing of its content is left to callers.
	/// </summary>
	public string itemFlags {
			get {
			return (string)storedValueForIndex(FAFamily_itemFlagsColumnIndex());
		}
			set {
		        takeStoredValueForIndex(value, FAFamily_itemFlagsColumnIndex());
		  }
	}
	public static int FAFamily_lastModifiedColumnIndex()
	{
		if (_FAFamily_lastModifiedColumnIndex == 999) _FAFamily_lastModifiedColumnIndex = _metaInfo.iVarIndex("lastModified");
		return _FAFamily_lastModifiedColumnIndex;
	}

	// string
	public string lastModified {
			get {
			return (string)storedValueForIndex(FAFamily_lastModifiedColumnIndex());
		}
			set {
		        takeStoredValueForIndex(value, FAFamily_lastModifiedColumnIndex());
		  }
	}
	#endregion
	#region ** private **

	  /// <summary>
	  /// Built once from the full name of _FAFamily; subclasses reuse this same metadata.
	  /// </summary>
	  protected static DRADETECMetaInfo _metaInfo = new DRADETECMetaInfo(typeof(_FAFamily).FullName);

	  #region ** indices **

	/// <summary>
	/// Each index starts at the sentinel 999, which stands for "not yet resolved" until its
	/// accessor method stores the real slot.
	/// </summary>
	protected static int _FAFamily_byteLengthColumnIndex = 999;
	protected static int _FAFamily_createdColumnIndex = 999;
	protected static int _FAFamily_fontCountColumnIndex = 999;
	protected static int _FAFamily_gidColumnIndex = 999;
	protected static int _FAFamily_itemDescriptionColumnIndex = 999;
	protected static int _FAFamily_itemDisplayNameColumnIndex = 999;
	protected static int _FAFamily_itemFlagsColumnIndex = 999;
	protected static int _FAFamily_lastModifiedColumnIndex = 999;
	#endregion
	#endregion
	}


}
