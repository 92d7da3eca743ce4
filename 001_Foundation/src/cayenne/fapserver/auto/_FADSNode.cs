//***************************************************************
// _FADSNode.cs - machine generated class
//
// Don't change this class! (Changes belong into class 'FADSNode')
//***************************************************************

namespace cayenne.fapserver.auto {
using System.Collections.Generic;
using System.Collections.ObjectModel;
using dradetec.eof;
using dradetec.foundation;


/// <summary>
/// Abstract base for an object with twenty-two string attributes plus a to-many "customers"
/// relationship. The attributes read and write inherited stored-value slots through lazily cached
/// static indices. The relationship is held in two caches, a DRADETECArray and an
/// ObservableCollection mirror, which the add, remove, set and reset methods keep in step before or
/// instead of touching the join named "customers".
/// </summary>
public abstract class _FADSNode: IDDEOBase
	{
	#region ** initializers **
        /// <summary>
        /// All instances share the static _metaInfo, and with it the static index cache below.
        /// </summary>
        public _FADSNode(): base(_metaInfo) {
	}
	
	/// <summary>
	/// Returns the shared static metadata, the same reference for every instance.
	/// </summary>
	public override DRADETECMetaInfo metaInfo() {
		return _metaInfo;
	}
	#endregion
	#region ** Attributes **

	/// <summary>
	/// First call replaces the sentinel 999 with the slot that _metaInfo.iVarIndex reports for
	/// "created"; later calls return the cached static value. The other index methods here repeat
	/// this with their own attribute name.
	/// </summary>
	public static int FADSNode_createdColumnIndex()
	{
		if (_FADSNode_createdColumnIndex == 999) _FADSNode_createdColumnIndex = _metaInfo.iVarIndex("created");
		return _FADSNode_createdColumnIndex;
	}

	// NSString
	public string created {
			get {
			// The cast leaves a null slot as null and throws InvalidCastException if the slot
			// holds a non-string object.
			return (string)storedValueForIndex(FADSNode_createdColumnIndex());
		}
			set {
		        takeStoredValueForIndex(value, FADSNode_createdColumnIndex());
		  }
	}
	public static int FADSNode_distinguishedUserNameColumnIndex()
	{
		if (_FADSNode_distinguishedUserNameColumnIndex == 999) _FADSNode_distinguishedUserNameColumnIndex = _metaInfo.iVarIndex("distinguishedUserName");
		return _FADSNode_distinguishedUserNameColumnIndex;
	}

	// NSString
	public string distinguishedUserName {
			get {
			return (string)storedValueForIndex(FADSNode_distinguishedUserNameColumnIndex());
		}
			set {
		        takeStoredValueForIndex(value, FADSNode_distinguishedUserNameColumnIndex());
		  }
	}
	public static int FADSNode_domainNameColumnIndex()
	{
		if (_FADSNode_domainNameColumnIndex == 999) _FADSNode_domainNameColumnIndex = _metaInfo.iVarIndex("domainName");
		return _FADSNode_domainNameColumnIndex;
	}

	// NSString
	public string domainName {
			get {
			return (string)storedValueForIndex(FADSNode_domainNameColumnIndex());
		}
			set {
		        takeStoredValueForIndex(value, FADSNode_domainNameColumnIndex());
		  }
	}
	public static int FADSNode_dsNodePathColumnIndex()
	{
		if (_FADSNode_dsNodePathColumnIndex == 999) _FADSNode_dsNodePathColumnIndex = _metaInfo.iVarIndex("dsNodePath");
		return _FADSNode_dsNodePathColumnIndex;
	}

	// NSString
	public string dsNodePath {
			get {
			return (string)storedValueForIndex(FADSNode_dsNodePathColumnIndex());
		}
			set {
		        takeStoredValueForIndex(value, FADSNode_dsNodePathColumnIndex());
		  }
	}
	public static int FADSNode_gidColumnIndex()
	{
		if (_FADSNode_gidColumnIndex == 999) _FADSNode_gidColumnIndex = _metaInfo.iVarIndex("gid");
		return _FADSNode_gidColumnIndex;
	}

	// NSString
	public string gid {
			get {
			return (string)storedValueForIndex(FADSNode_gidColumnIndex());
		}
			set {
		        takeStoredValueForIndex(value, FADSNode_gidColumnIndex());
		  }
	}
	public static int FADSNode_groupMemberColumnIndex()
	{
		if (_FADSNode_groupMemberColumnIndex == 999) _FADSNode_groupMemberColumnIndex = _metaInfo.iVarIndex("groupMember");
		return _FADSNode_groupMemberColumnIndex;
	}

	// NSString
	public string groupMember {
			get {
			return (string)storedValueForIndex(FADSNode_groupMemberColumnIndex());
		}
			set {
		        takeStoredValueForIndex(value, FADSNode_groupMemberColumnIndex());
		  }
	}
	public static int FADSNode_groupPrimaryGroupIDColumnIndex()
	{
		if (_FADSNode_groupPrimaryGroupIDColumnIndex == 999) _FADSNode_groupPrimaryGroupIDColumnIndex = _metaInfo.iVarIndex("groupPrimaryGroupID");
		return _FADSNode_groupPrimaryGroupIDColumnIndex;
	}

	// NSString
	public string groupPrimaryGroupID {
			get {
			return (string)storedValueForIndex(FADSNode_groupPrimaryGroupIDColumnIndex());
		}
			set {
		        takeStoredValueForIndex(value, FADSNode_groupPrimaryGroupIDColumnIndex());
		  }
	}
	public static int FADSNode_groupRealNameColumnIndex()
	{
		if (_FADSNode_groupRealNameColumnIndex == 999) _FADSNode_groupRealNameColumnIndex = _metaInfo.iVarIndex("groupRealName");
		return _FADSNode_groupRealNameColumnIndex;
	}

	// NSString
	public string groupRealName {
			get {
			return (string)storedValueForIndex(FADSNode_groupRealNameColumnIndex());
		}
			set {
		        takeStoredValueForIndex(value, FADSNode_groupRealNameColumnIndex());
		  }
	}
	public static int FADSNode_hostNameColumnIndex()
	{
		if (_FADSNode_hostNameColumnIndex == 999) _FADSNode_hostNameColumnIndex = _metaInfo.iVarIndex("hostName");
		return _FADSNode_hostNameColumnIndex;
	}

	// NSString
	public string hostName {
			get {
			return (string)storedValueForIndex(FADSNode_hostNameColumnIndex());
		}
			set {
		        takeStoredValueForIndex(value, FADSNode_hostNameColumnIndex());
		  }
	}
	public static int FADSNode_itemFlagsColumnIndex()
	{
		if (_FADSNode_itemFlagsColumnIndex == 999) _FADSNode_itemFlagsColumnIndex = _metaInfo.iVarIndex("itemFlags");
		return _FADSNode_itemFlagsColumnIndex;
	}

	// NSString
	public string itemFlags {
			get {
			return (string)storedValueForIndex(FADSNode_itemFlagsColumnIndex());
		}
			set {
		        takeStoredValueForIndex(value, FADSNode_itemFlagsColumnIndex());
		  }
	}
	public static int FADSNode_lastModifiedColumnIndex()
	{
		if (_FADSNode_lastModifiedColumnIndex == 999) _FADSNode_lastModifiedColumnIndex = _metaInfo.iVarIndex("lastModified");
		return _FADSNode_lastModifiedColumnIndex;
	}

	// NSString
	public string lastModified {
			get {
			return (string)storedValueForIndex(FADSNode_lastModifiedColumnIndex());
		}
			set {
		        takeStoredValueForIndex(value, FADSNode_lastModifiedColumnIndex());
		  }
	}
	public static int FADSNode_ldapOrganizationUnitColumnIndex()
	{
		if (_FADSNode_ldapOrganizationUnitColumnIndex == 999) _FADSNode_ldapOrganizationUnitColumnIndex = _metaInfo.iVarIndex("ldapOrganizationUnit");
		return _FADSNode_ldapOrganizationUnitColumnIndex;
	}

	// NSString
	public string ldapOrganizationUnit {
			get {
			return (string)storedValueForIndex(FADSNode_ldapOrganizationUnitColumnIndex());
		}
			set {
		        takeStoredValueForIndex(value, FADSNode_ldapOrganizationUnitColumnIndex());
		  }
	}
	public static int FADSNode_ldapPortColumnIndex()
	{
		if (_FADSNode_ldapPortColumnIndex == 999) _FADSNode_ldapPortColumnIndex = _metaInfo.iVarIndex("ldapPort");
		return _FADSNode_ldapPortColumnIndex;
	}

	// NSString
	public string ldapPort {
			get {
			return (string)storedValueForIndex(FADSNode_ldapPortColumnIndex());
		}
			set {
		        takeStoredValueForIndex(value, FADSNode_ldapPortColumnIndex());
		  }
	}
	public static int FADSNode_ldapRealNameColumnColumnIndex()
	{
		if (_FADSNode_ldapRealNameColumnColumnIndex == 999) _FADSNode_ldapRealNameColumnColumnIndex = _metaInfo.iVarIndex("ldapRealNameColumn");
		return _FADSNode_ldapRealNameColumnColumnIndex;
	}

	// NSString
	public string ldapRealNameColumn {
			get {
			return (string)storedValueForIndex(FADSNode_ldapRealNameColumnColumnIndex());
		}
			set {
		        takeStoredValueForIndex(value, FADSNode_ldapRealNameColumnColumnIndex());
		  }
	}
	public static int FADSNode_ldapSchemaColumnIndex()
	{
		if (_FADSNode_ldapSchemaColumnIndex == 999) _FADSNode_ldapSchemaColumnIndex = _metaInfo.iVarIndex("ldapSchema");
		return _FADSNode_ldapSchemaColumnIndex;
	}

	// NSString
	public string ldapSchema {
			get {
			return (string)storedValueForIndex(FADSNode_ldapSchemaColumnIndex());
		}
			set {
		        takeStoredValueForIndex(value, FADSNode_ldapSchemaColumnIndex());
		  }
	}
	public static int FADSNode_ldapSecurityAuthenticationColumnIndex()
	{
		if (_FADSNode_ldapSecurityAuthenticationColumnIndex == 999) _FADSNode_ldapSecurityAuthenticationColumnIndex = _metaInfo.iVarIndex("ldapSecurityAuthentication");
		return _FADSNode_ldapSecurityAuthenticationColumnIndex;
	}

	// NSString
	public string ldapSecurityAuthentication {
			get {
			return (string)storedValueForIndex(FADSNode_ldapSecurityAuthenticationColumnIndex());
		}
			set {
		        takeStoredValueForIndex(value, FADSNode_ldapSecurityAuthenticationColumnIndex());
		  }
	}
	public static int FADSNode_ldapSecurityProtocolColumnIndex()
	{
		if (_FADSNode_ldapSecurityProtocolColumnIndex == 999) _FADSNode_ldapSecurityProtocolColumnIndex = _metaInfo.iVarIndex("ldapSecurityProtocol");
		return _FADSNode_ldapSecurityProtocolColumnIndex;
	}

	// NSString
	public string ldapSecurityProtocol {
			get {
			return (string)storedValueForIndex(FADSNode_ldapSecurityProtocolColumnIndex());
		}
			set {
		        takeStoredValueForIndex(value, FADSNode_ldapSecurityProtocolColumnIndex());
		  }
	}
	public static int FADSNode_passwordColumnIndex()
	{
		if (_FADSNode_passwordColumnIndex == 999) _FADSNode_passwordColumnIndex = _metaInfo.iVarIndex("password");
		return _FADSNode_passwordColumnIndex;
	}

	// NSString
	public string password {
			get {
			return (string)storedValueForIndex(FADSNode_passwordColumnIndex());
		}
			set {
		        takeStoredValueForIndex(value, FADSNode_passwordColumnIndex());
		  }
	}
	public static int FADSNode_syncIntervalColumnIndex()
	{
		if (_FADSNode_syncIntervalColumnIndex == 999) _FADSNode_syncIntervalColumnIndex = _metaInfo.iVarIndex("syncInterval");
		return _FADSNode_syncIntervalColumnIndex;
	}

	// NSString
	public string syncInterval {
			get {
			return (string)storedValueForIndex(FADSNode_syncIntervalColumnIndex());
		}
			set {
		        takeStoredValueForIndex(value, FADSNode_syncIntervalColumnIndex());
		  }
	}
	public static int FADSNode_userNameColumnIndex()
	{
		if (_FADSNode_userNameColumnIndex == 999) _FADSNode_userNameColumnIndex = _metaInfo.iVarIndex("userName");
		return _FADSNode_userNameColumnIndex;
	}

	// NSString
	public string userName {
			get {
			return (string)storedValueForIndex(FADSNode_userNameColumnIndex());
		}
			set {
		        takeStoredValueForIndex(value, FADSNode_userNameColumnIndex());
		  }
	}
	public static int FADSNode_userRealNameColumnIndex()
	{
		if (_FADSNode_userRealNameColumnIndex == 999) _FADSNode_userRealNameColumnIndex = _metaInfo.iVarIndex("userRealName");
		return _FADSNode_userRealNameColumnIndex;
	}

	// NSString
	public string userRealName {
			get {
			return (string)storedValueForIndex(FADSNode_userRealNameColumnIndex());
		}
			set {
		        takeStoredValueForIndex(value, FADSNode_userRealNameColumnIndex());
		  }
	}
	public static int FADSNode_userUniqueIDColumnIndex()
	{
		if (_FADSNode_userUniqueIDColumnIndex == 999) _FADSNode_userUniqueIDColumnIndex = _metaInfo.iVarIndex("userUniqueID");
		return _FADSNode_userUniqueIDColumnIndex;
	}

	// NSString
	public string userUniqueID {
			get {
			return (string)storedValueForIndex(FADSNode_userUniqueIDColumnIndex());
		}
			set {
		        takeStoredValueForIndex(value, FADSNode_userUniqueIDColumnIndex());
		  }
	}
	#endregion
	#region ** Relationships **

	  /// <summary>
	  /// Cached members of the "customers" join; null means not loaded yet or dropped by
	  /// resetCustomers, and getCustomers fills it on demand.
	  /// </summary>
	  protected DRADETECArray _customers;
	  /// <summary>
	  /// Observable mirror of _customers, built lazily by the Customers getter or by the add and
	  /// set methods, updated in place by add and remove, and dropped by resetCustomers.
	  /// </summary>
	  protected ObservableCollection<FACustomer> _customersCollection;

	/// <summary>
	/// Copies the array element by element into a new collection in the same order; a null argument
	/// fails at objects.count().
	/// </summary>
	private ObservableCollection<FACustomer> createCustomersCollection(DRADETECArray objects){
	    ObservableCollection<FACustomer> list = new ObservableCollection<FACustomer>();
	    for(int i =0;i<objects.count(); i++){
	        // The as-cast turns any element that is not an FACustomer into a null entry instead of
	        // throwing, so the collection keeps one entry per array element.
	        list.Add(objects.objectAtIndex(i) as FACustomer);
	    }
	    return list;
    }

	public ObservableCollection<FACustomer> Customers {
	    get {
	        // Built on first read from getCustomers, which may load the join; later reads return
	        // the same collection object, so bindings keep seeing one instance.
	        if(_customersCollection == null) {
	            _customersCollection = createCustomersCollection(getCustomers());
            }
		    return _customersCollection; 
	    }
	}	
				
    /// <summary>
    /// Adds the objects to both caches and then to the join. For example, with two customers loaded
    /// and one added, _customers holds three and so does the collection, whether it already existed
    /// or is built here.
    /// </summary>
    public void addToCustomers(DRADETECArray objects) {
	    // Loading first makes the appended objects join the existing members; appending to a fresh
	    // empty array would hide the members already stored in the join.
	    if(_customers == null){
	        _customers = getCustomers();
        }
	    _customers.addObjectsFromArray(objects);
	    // A collection built here comes from _customers after the append and already holds the new
	    // objects, so the loop in the else branch runs only for a collection that existed before,
	    // and nothing is added twice.
	    if(_customersCollection == null){
	        _customersCollection = createCustomersCollection( _customers );
        }
	    else
	    for(int i=0; i<objects.count();i++){
	        _customersCollection.Add(objects.objectAtIndex(i) as FACustomer);
        }

        // The join is updated after both caches, so a failure in this call leaves the caches
        // already showing the added objects.
        insertObjects_toJoinWithName_(objects, "customers");
    } 

    /// <summary>
    /// Wraps the single object in a one-element array so both overloads share one code path.
    /// </summary>
    public void addToCustomers(FACustomer obj) { 
        addToCustomers(DRADETECArray.arrayWithObject(obj));
    } 

    public void removeFromCustomers(DRADETECArray objects) { 
	    // Caches that are not loaded stay null and are not loaded here; their next access reads
	    // the join after removeObjects_fromJoinWithName_ has applied the removal.
	    if(_customers != null){
	        _customers.removeObjectsFromArray(objects);
        }
	    if(_customersCollection != null){
	       for(int i=0; i<objects.count();i++){
	            // Remove deletes the first matching entry only; an object that is not in the
	            // collection is skipped because Remove then returns false without throwing.
	            _customersCollection.Remove(objects.objectAtIndex(i) as FACustomer);
            }
        }

        removeObjects_fromJoinWithName_(objects, "customers");
    }

    public void removeFromCustomers(FACustomer obj) { 
        removeFromCustomers(DRADETECArray.arrayWithObject(obj));
    }

    /// <summary>
    /// Loads the join once and caches it; later calls return the same array, including changes made
    /// through the add and remove methods.
    /// </summary>
    public DRADETECArray getCustomers() { 
        if(_customers == null) {
            _customers = joinWithName_("customers");
            // A missing join yields an empty array instead of null, so callers and addToCustomers
            // can count and append without a null check.
            if(_customers == null) _customers = new DRADETECArray();
        }
        return _customers; 
    }

    /// <summary>
    /// Replaces both caches at once and rebuilds the collection from aValue, without calling any
    /// join method. A null aValue clears _customers and then fails in createCustomersCollection.
    /// </summary>
    public void setCustomers(DRADETECArray aValue) { 
        _customers = aValue;
	    _customersCollection = null;
        _customersCollection = createCustomersCollection(aValue);
    }

    /// <summary>
    /// Drops both caches without touching the join, so the next Customers or getCustomers call
    /// reloads from joinWithName_.
    /// </summary>
    public void resetCustomers () {
	    _customers = null;
	    _customersCollection = null;
    }
	#endregion
	#region ** private **

	  /// <summary>
	  /// Created once from the full name of _FADSNode itself; subclasses share this metadata and
	  /// the index cache below.
	  /// </summary>
	  protected static DRADETECMetaInfo _metaInfo = new DRADETECMetaInfo(typeof(_FADSNode).FullName);

	  #region ** indices **

	/// <summary>
	/// Each index starts at the sentinel 999, which its accessor replaces on first use with the
	/// slot from iVarIndex.
	/// </summary>
	protected static int _FADSNode_createdColumnIndex = 999;
	protected static int _FADSNode_distinguishedUserNameColumnIndex = 999;
	protected static int _FADSNode_domainNameColumnIndex = 999;
	protected static int _FADSNode_dsNodePathColumnIndex = 999;
	protected static int _FADSNode_gidColumnIndex = 999;
	protected static int _FADSNode_groupMemberColumnIndex = 999;
	protected static int _FADSNode_groupPrimaryGroupIDColumnIndex = 999;
	protected static int _FADSNode_groupRealNameColumnIndex = 999;
	protected static int _FADSNode_hostNameColumnIndex = 999;
	protected static int _FADSNode_itemFlagsColumnIndex = 999;
	protected static int _FADSNode_lastModifiedColumnIndex = 999;
	protected static int _FADSNode_ldapOrganizationUnitColumnIndex = 999;
	protected static int _FADSNode_ldapPortColumnIndex = 999;
	protected static int _FADSNode_ldapRealNameColumnColumnIndex = 999;
	protected static int _FADSNode_ldapSchemaColumnIndex = 999;
	protected static int _FADSNode_ldapSecurityAuthenticationColumnIndex = 999;
	protected static int _FADSNode_ldapSecurityProtocolColumnIndex = 999;
	protected static int _FADSNode_passwordColumnIndex = 999;
	protected static int _FADSNode_syncIntervalColumnIndex = 999;
	protected static int _FADSNode_userNameColumnIndex = 999;
	protected static int _FADSNode_userRealNameColumnIndex = 999;
	protected static int _FADSNode_userUniqueIDColumnIndex = 999;
	#endregion
	#endregion
	}


}
