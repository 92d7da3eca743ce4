/*
 * Maps a customer record onto an IDDEOBase object: seventeen string attributes are read and
 * written by slot index through storedValueForIndex and takeStoredValueForIndex, and twelve
 * to-many relationships are reached through named joins. Each attribute looks up its slot index by
 * name in the shared static metainfo the first time it is needed and keeps it in a static field
 * that starts at 999. Each relationship keeps two caches per instance, built on demand: a
 * DRADETECArray loaded from joinWithName_, and an ObservableCollection that mirrors it for
 * binding. Each add or remove updates the loaded caches first and then calls the base insert or
 * remove method with the same join name. Reset methods drop both caches, so the next read loads
 * from the join again.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq.Expressions;
using dradetec.foundation;
using dradetec.eof;




namespace cayenne.fapserver.auto
{
	/// <summary>
	/// Abstract, so only subclasses are created. The static metainfo and every static index field
	/// live on this class, so all customer instances of any subclass share them.
	/// </summary>
	public abstract class _FACustomer:IDDEOBase
	{
		/// <summary>
		/// Passes the shared static metainfo to the base. A subclass instance therefore describes
		/// itself with metainfo built from the _FACustomer type name, not its own. The static field
		/// is assigned before the first constructor runs.
		/// </summary>
		public _FACustomer():base(_metaInfo){}
		/// <summary>
		/// Created once, when the type is initialised, from the full name of _FACustomer. It is the
		/// lookup table that every column index method below queries by attribute name.
		/// </summary>
		protected static DRADETECMetaInfo _metaInfo = new DRADETECMetaInfo(typeof(_FACustomer).FullName);
		/// <summary>
		/// Returns the same static object the constructor handed to the base, so every instance
		/// reports identical metainfo.
		/// </summary>
		public override DRADETECMetaInfo metaInfo() {return _metaInfo;}
		
		
		/// <summary>
		/// 999 means "not looked up yet", and every column index field below uses the same value.
		/// If iVarIndex ever returned 999 as a real slot, the cache would never hold and the lookup
		/// would run again on each call, giving the same answer.
		/// </summary>
		protected static int _FACustomer_address1ColumnIndex = 999;
		
		/// <summary>
		/// The first call resolves "address1" through iVarIndex and stores the result; later calls
		/// return the stored int without a lookup. Being public and static, it can be called
		/// without an instance.
		/// </summary>
		public static int FACustomer_address1ColumnIndex()
		{
			if(_FACustomer_address1ColumnIndex == 999)
			{
				_FACustomer_address1ColumnIndex	= _metaInfo.iVarIndex("address1");
			}
			return _FACustomer_address1ColumnIndex;
		}
		/// <summary>
		/// The getter casts with (string): an empty slot gives null, while a stored value of
		/// another type throws InvalidCastException. The setter passes the value, null included,
		/// straight to the base.
		/// </summary>
		public string address1
		{
			set
			{
				takeStoredValueForIndex(value, FACustomer_address1ColumnIndex());
			}
			get
			{
				return (string) storedValueForIndex(FACustomer_address1ColumnIndex());
			}
		}
		
		protected static int _FACustomer_address2ColumnIndex = 999;
		
		/// <summary>
		/// Same lazy lookup as address1, here keyed on "address2". The cache lives in its own
		/// static field, so resolving one attribute does not resolve the others.
		/// </summary>
		public static int FACustomer_address2ColumnIndex()
		{
			if(_FACustomer_address2ColumnIndex == 999)
			{
				_FACustomer_address2ColumnIndex	= _metaInfo.iVarIndex("address2");
			}
			return _FACustomer_address2ColumnIndex;
		}
		/// <summary>
		/// Reads and writes the slot found by the index method. The index is fetched on every
		/// access, but after the first call that is only a field read.
		/// </summary>
		public string address2
		{
			set
			{
				takeStoredValueForIndex(value, FACustomer_address2ColumnIndex());
			}
			get
			{
				return (string) storedValueForIndex(FACustomer_address2ColumnIndex());
			}
		}
		
		protected static int _FACustomer_cityColumnIndex = 999;
		
		/// <summary>
		/// Resolves "city" once per process. The name string must match the metainfo's attribute
		/// name exactly, or iVarIndex returns whatever it returns for an unknown name.
		/// </summary>
		public static int FACustomer_cityColumnIndex()
		{
			if(_FACustomer_cityColumnIndex == 999)
			{
				_FACustomer_cityColumnIndex	= _metaInfo.iVarIndex("city");
			}
			return _FACustomer_cityColumnIndex;
		}
		/// <summary>
		/// Holds plain text in its slot. No trimming, validation or length check happens in this
		/// class.
		/// </summary>
		public string city
		{
			set
			{
				takeStoredValueForIndex(value, FACustomer_cityColumnIndex());
			}
			get
			{
				return (string) storedValueForIndex(FACustomer_cityColumnIndex());
			}
		}
		
		protected static int _FACustomer_commentsColumnIndex = 999;
		
		/// <summary>
		/// Lazy index for "comments", following the same cache-on-first-use rule as every attribute
		/// here.
		/// </summary>
		public static int FACustomer_commentsColumnIndex()
		{
			if(_FACustomer_commentsColumnIndex == 999)
			{
				_FACustomer_commentsColumnIndex	= _metaInfo.iVarIndex("comments");
			}
			return _FACustomer_commentsColumnIndex;
		}
		/// <summary>
		/// Free-text slot, read back with the same (string) cast as the other attributes.
		/// </summary>
		public string comments
		{
			set
			{
				takeStoredValueForIndex(value, FACustomer_commentsColumnIndex());
			}
			get
			{
				return (string) storedValueForIndex(FACustomer_commentsColumnIndex());
			}
		}
		
		protected static int _FACustomer_countryColumnIndex = 999;
		
		/// <summary>
		/// Resolves and caches the "country" slot on the first call from any instance.
		/// </summary>
		public static int FACustomer_countryColumnIndex()
		{
			if(_FACustomer_countryColumnIndex == 999)
			{
				_FACustomer_countryColumnIndex	= _metaInfo.iVarIndex("country");
			}
			return _FACustomer_countryColumnIndex;
		}
		public string country
		{
			set
			{
				takeStoredValueForIndex(value, FACustomer_countryColumnIndex());
			}
			get
			{
				return (string) storedValueForIndex(FACustomer_countryColumnIndex());
			}
		}
		
		protected static int _FACustomer_createdColumnIndex = 999;
		
		/// <summary>
		/// Resolves the "created" slot. The value is handled as a string like every other
		/// attribute, so no date parsing or conversion happens here.
		/// </summary>
		public static int FACustomer_createdColumnIndex()
		{
			if(_FACustomer_createdColumnIndex == 999)
			{
				_FACustomer_createdColumnIndex	= _metaInfo.iVarIndex("created");
			}
			return _FACustomer_createdColumnIndex;
		}
		/// <summary>
		/// Typed as string, so any timestamp is stored and returned exactly as given. Callers must
		/// do their own formatting and parsing.
		/// </summary>
		public string created
		{
			set
			{
				takeStoredValueForIndex(value, FACustomer_createdColumnIndex());
			}
			get
			{
				return (string) storedValueForIndex(FACustomer_createdColumnIndex());
			}
		}
		
		protected static int _FACustomer_customerIDColumnIndex = 999;
		
		/// <summary>
		/// Index of the "customerID" slot, cached after the first lookup.
		/// </summary>
		public static int FACustomer_customerIDColumnIndex()
		{
			if(_FACustomer_customerIDColumnIndex == 999)
			{
				_FACustomer_customerIDColumnIndex	= _metaInfo.iVarIndex("customerID");
			}
			return _FACustomer_customerIDColumnIndex;
		}
		/// <summary>
		/// Stored through the same slot mechanism as the descriptive fields. This class applies no
		/// uniqueness or non-null rule to it.
		/// </summary>
		public string customerID
		{
			set
			{
				takeStoredValueForIndex(value, FACustomer_customerIDColumnIndex());
			}
			get
			{
				return (string) storedValueForIndex(FACustomer_customerIDColumnIndex());
			}
		}
		
		protected static int _FACustomer_customerNameColumnIndex = 999;
		
		/// <summary>
		/// Resolves "customerName" independently of the first, middle and last name slots below.
		/// Each name part has its own cached index.
		/// </summary>
		public static int FACustomer_customerNameColumnIndex()
		{
			if(_FACustomer_customerNameColumnIndex == 999)
			{
				_FACustomer_customerNameColumnIndex	= _metaInfo.iVarIndex("customerName");
			}
			return _FACustomer_customerNameColumnIndex;
		}
		/// <summary>
		/// Kept in a separate slot; it is not built from firstName, middleName or lastName anywhere
		/// in this class.
		/// </summary>
		public string customerName
		{
			set
			{
				takeStoredValueForIndex(value, FACustomer_customerNameColumnIndex());
			}
			get
			{
				return (string) storedValueForIndex(FACustomer_customerNameColumnIndex());
			}
		}
		
		protected static int _FACustomer_emailAddressColumnIndex = 999;
		
		/// <summary>
		/// Cached index for "emailAddress".
		/// </summary>
		public static int FACustomer_emailAddressColumnIndex()
		{
			if(_FACustomer_emailAddressColumnIndex == 999)
			{
				_FACustomer_emailAddressColumnIndex	= _metaInfo.iVarIndex("emailAddress");
			}
			return _FACustomer_emailAddressColumnIndex;
		}
		/// <summary>
		/// Stored and returned unchanged; no format check is applied here.
		/// </summary>
		public string emailAddress
		{
			set
			{
				takeStoredValueForIndex(value, FACustomer_emailAddressColumnIndex());
			}
			get
			{
				return (string) storedValueForIndex(FACustomer_emailAddressColumnIndex());
			}
		}
		
		protected static int _FACustomer_firstNameColumnIndex = 999;
		
		/// <summary>
		/// Cached index for "firstName", found on first use.
		/// </summary>
		public static int FACustomer_firstNameColumnIndex()
		{
			if(_FACustomer_firstNameColumnIndex == 999)
			{
				_FACustomer_firstNameColumnIndex	= _metaInfo.iVarIndex("firstName");
			}
			return _FACustomer_firstNameColumnIndex;
		}
		public string firstName
		{
			set
			{
				takeStoredValueForIndex(value, FACustomer_firstNameColumnIndex());
			}
			get
			{
				return (string) storedValueForIndex(FACustomer_firstNameColumnIndex());
			}
		}
		
		protected static int _FACustomer_gidColumnIndex = 999;
		
		/// <summary>
		/// Cached index for "gid". It resolves the same way as the other attributes, with no
		/// special handling.
		/// </summary>
		public static int FACustomer_gidColumnIndex()
		{
			if(_FACustomer_gidColumnIndex == 999)
			{
				_FACustomer_gidColumnIndex	= _metaInfo.iVarIndex("gid");
			}
			return _FACustomer_gidColumnIndex;
		}
		/// <summary>
		/// A string slot like the others. Nothing in this class reads it to identify or look up
		/// records.
		/// </summary>
		public string gid
		{
			set
			{
				takeStoredValueForIndex(value, FACustomer_gidColumnIndex());
			}
			get
			{
				return (string) storedValueForIndex(FACustomer_gidColumnIndex());
			}
		}
		
		protected static int _FACustomer_itemFlagsColumnIndex = 999;
		
		/// <summary>
		/// Cached index for "itemFlags".
		/// </summary>
		public static int FACustomer_itemFlagsColumnIndex()
		{
			if(_FACustomer_itemFlagsColumnIndex == 999)
			{
				_FACustomer_itemFlagsColumnIndex	= _metaInfo.iVarIndex("itemFlags");
			}
			return _FACustomer_itemFlagsColumnIndex;
		}
		/// <summary>
		/// Kept as a raw string. This class does no bit or flag decoding on it.
		/// </summary>
		public string itemFlags
		{
			set
			{
				takeStoredValueForIndex(value, FACustomer_itemFlagsColumnIndex());
			}
			get
			{
				return (string) storedValueForIndex(FACustomer_itemFlagsColumnIndex());
			}
		}
		
		protected static int _FACustomer_lastModifiedColumnIndex = 999;
		
		/// <summary>
		/// Resolves the "lastModified" slot. As with created, it is handled as text.
		/// </summary>
		public static int FACustomer_lastModifiedColumnIndex()
		{
			if(_FACustomer_lastModifiedColumnIndex == 999)
			{
				_FACustomer_lastModifiedColumnIndex	= _metaInfo.iVarIndex("lastModified");
			}
			return _FACustomer_lastModifiedColumnIndex;
		}
		/// <summary>
		/// Setting this property does not touch created or any other slot; each setter writes
		/// exactly one index.
		/// </summary>
		public string lastModified
		{
			set
			{
				takeStoredValueForIndex(value, FACustomer_lastModifiedColumnIndex());
			}
			get
			{
				return (string) storedValueForIndex(FACustomer_lastModifiedColumnIndex());
			}
		}
		
		protected static int _FACustomer_lastNameColumnIndex = 999;
		
		/// <summary>
		/// Cached index for "lastName".
		/// </summary>
		public static int FACustomer_lastNameColumnIndex()
		{
			if(_FACustomer_lastNameColumnIndex == 999)
			{
				_FACustomer_lastNameColumnIndex	= _metaInfo.iVarIndex("lastName");
			}
			return _FACustomer_lastNameColumnIndex;
		}
		public string lastName
		{
			set
			{
				takeStoredValueForIndex(value, FACustomer_lastNameColumnIndex());
			}
			get
			{
				return (string) storedValueForIndex(FACustomer_lastNameColumnIndex());
			}
		}
		
		protected static int _FACustomer_middleNameColumnIndex = 999;
		
		/// <summary>
		/// Cached index for "middleName". An absent middle name is just a null slot.
		/// </summary>
		public static int FACustomer_middleNameColumnIndex()
		{
			if(_FACustomer_middleNameColumnIndex == 999)
			{
				_FACustomer_middleNameColumnIndex	= _metaInfo.iVarIndex("middleName");
			}
			return _FACustomer_middleNameColumnIndex;
		}
		public string middleName
		{
			set
			{
				takeStoredValueForIndex(value, FACustomer_middleNameColumnIndex());
			}
			get
			{
				return (string) storedValueForIndex(FACustomer_middleNameColumnIndex());
			}
		}
		
		protected static int _FACustomer_phoneNumberColumnIndex = 999;
		
		/// <summary>
		/// Cached index for "phoneNumber".
		/// </summary>
		public static int FACustomer_phoneNumberColumnIndex()
		{
			if(_FACustomer_phoneNumberColumnIndex == 999)
			{
				_FACustomer_phoneNumberColumnIndex	= _metaInfo.iVarIndex("phoneNumber");
			}
			return _FACustomer_phoneNumberColumnIndex;
		}
		/// <summary>
		/// Text slot. No normalisation of digits or separators happens here.
		/// </summary>
		public string phoneNumber
		{
			set
			{
				takeStoredValueForIndex(value, FACustomer_phoneNumberColumnIndex());
			}
			get
			{
				return (string) storedValueForIndex(FACustomer_phoneNumberColumnIndex());
			}
		}
		
		protected static int _FACustomer_stateColumnIndex = 999;
		
		/// <summary>
		/// Cached index for "state".
		/// </summary>
		public static int FACustomer_stateColumnIndex()
		{
			if(_FACustomer_stateColumnIndex == 999)
			{
				_FACustomer_stateColumnIndex	= _metaInfo.iVarIndex("state");
			}
			return _FACustomer_stateColumnIndex;
		}
		public string state
		{
			set
			{
				takeStoredValueForIndex(value, FACustomer_stateColumnIndex());
			}
			get
			{
				return (string) storedValueForIndex(FACustomer_stateColumnIndex());
			}
		}
		
		protected static int _FACustomer_zipCodeColumnIndex = 999;
		
		/// <summary>
		/// Cached index for "zipCode", the last scalar attribute of this class.
		/// </summary>
		public static int FACustomer_zipCodeColumnIndex()
		{
			if(_FACustomer_zipCodeColumnIndex == 999)
			{
				_FACustomer_zipCodeColumnIndex	= _metaInfo.iVarIndex("zipCode");
			}
			return _FACustomer_zipCodeColumnIndex;
		}
		/// <summary>
		/// Held as a string, so leading zeros are kept exactly as stored.
		/// </summary>
		public string zipCode
		{
			set
			{
				takeStoredValueForIndex(value, FACustomer_zipCodeColumnIndex());
			}
			get
			{
				return (string) storedValueForIndex(FACustomer_zipCodeColumnIndex());
			}
		}
		
		
		/// <summary>
		/// Per-instance cache of the "dsNodes" join. Null means it has not been loaded yet;
		/// getDsNodes and both add methods check for that state.
		/// </summary>
		protected DRADETECArray _dsNodes;
		/// <summary>
		/// Observable mirror of _dsNodes for binding. The add and remove methods keep it in step
		/// only while it exists; otherwise it is built from the array on first read.
		/// </summary>
		protected ObservableCollection<FADSNode> _dsNodesCollection;
		/// <summary>
		/// Copies each element with an as-cast, so an element that is not an FADSNode becomes a
		/// null entry instead of throwing. A null argument throws at objects.count().
		/// </summary>
		private ObservableCollection<FADSNode> createDsNodesCollection(DRADETECArray objects)
		{
			ObservableCollection<FADSNode> oc = new ObservableCollection<FADSNode>();
			for (int x = 0; x<objects.count(); x++)
			{
				oc.Add(objects.objectAtIndex(x) as FADSNode);
			}
			return oc;
		}
		/// <summary>
		/// Builds the collection on first read from getDsNodes, which may trigger the join load.
		/// Later reads return the same instance until setDsNodes or resetDsNodes replaces or clears
		/// it.
		/// </summary>
		public ObservableCollection<FADSNode> DsNodes
		{
			get
			{
				if (_dsNodesCollection==null)
				{
					_dsNodesCollection = createDsNodesCollection(getDsNodes());
				}
				
				return _dsNodesCollection;
			}
		}
		/// <summary>
		/// Extends the array, then the collection, then the base join, in that order. The array is
		/// loaded first so new objects are appended to the stored join rather than to an empty
		/// list. Example: with 2 stored nodes and 1 new node, _dsNodes ends with 3 entries.
		/// </summary>
		public void addToDsNodes(DRADETECArray objects)
		{
			//Stored join if null
			if (_dsNodes == null)
			{
				_dsNodes = getDsNodes();
			}
			
			
			//Add to normal array
			_dsNodes.addObjectsFromArray(objects);
			
			//Add to collection
			if (_dsNodesCollection==null)
			{
				// When no collection exists yet, it is built from the array, which already
				// includes the new objects. Adding them again in the else branch would double
				// them: 2 stored plus 1 new must give 3 entries, not 4.
				_dsNodesCollection = createDsNodesCollection(_dsNodes);
			}
			else
			for (int x = 0; x<objects.count(); x++)
			{
				// Only the passed objects are appended, because the existing collection already
				// mirrors the earlier array contents.
				_dsNodesCollection.Add(objects.objectAtIndex(x) as FADSNode);
			}
			
			//Add to eo array
			insertObjects_toJoinWithName_(objects, "dsNodes");
		}
		/// <summary>
		/// Wraps one node in a one-element array so every step of the array overload runs
		/// unchanged.
		/// </summary>
		public void addToDsNodes(FADSNode obj)
		{
			addToDsNodes(DRADETECArray.arrayWithObject(obj));
		}
		/// <summary>
		/// Removes from each cache only if it is already loaded. An unloaded relationship is not
		/// fetched just to remove from it.
		/// </summary>
		public void removeFromDsNodes(DRADETECArray objects)
		{
			//Remove to normal array
			if (_dsNodes != null)
			{
				_dsNodes.removeObjectsFromArray(objects);
			}
			
			//Remove to collection
			if (_dsNodesCollection!=null)
			{
				for (int x = 0; x<objects.count(); x++)
				{
					// ObservableCollection.Remove deletes only the first equal entry and returns
					// false, without an exception, when there is no match.
					_dsNodesCollection.Remove(objects.objectAtIndex(x) as FADSNode);
				}
			}
			
			// Runs whether or not either cache was loaded, so the base join is updated
			// independently of local state.
			removeObjects_fromJoinWithName_(objects, "dsNodes");
		}
		public void removeFromDsNodes(FADSNode obj)
		{
			removeFromDsNodes(DRADETECArray.arrayWithObject(obj));
		}
		/// <summary>
		/// Loads the join on the first call and uses an empty array if the join returns null, so
		/// callers and addToDsNodes always get a non-null array. The cached array is returned from
		/// then on, until resetDsNodes.
		/// </summary>
		public DRADETECArray getDsNodes()
		{
			if (_dsNodes==null)
			{
				_dsNodes = joinWithName_("dsNodes");
				if (_dsNodes == null)
				{
					_dsNodes = new DRADETECArray();
				}
			}
			return _dsNodes;	
		}
		/// <summary>
		/// Replaces both caches without calling the join insert or remove methods. aValue must be
		/// non-null, because createDsNodesCollection calls count() on it. Because the collection is
		/// nulled first, a failure while building leaves it null rather than holding the old
		/// contents.
		/// </summary>
		public void setDsNodes(DRADETECArray aValue)
		{
			_dsNodes = aValue;
			_dsNodesCollection = null;
			_dsNodesCollection = createDsNodesCollection(aValue);
		}
		/// <summary>
		/// Drops both caches so the next read loads from joinWithName_ again. Any collection handed
		/// out earlier stops receiving updates.
		/// </summary>
		public void resetDsNodes()
		{
			_dsNodes = null;
			_dsNodesCollection = null;
		}
		
		
		/// <summary>
		/// Cached "groups" join. It follows the same null-means-unloaded rule as _dsNodes.
		/// </summary>
		protected DRADETECArray _groups;
		protected ObservableCollection<FAGroup> _groupsCollection;
		/// <summary>
		/// Same conversion as for dsNodes: elements that are not FAGroup become null entries.
		/// </summary>
		private ObservableCollection<FAGroup> createGroupsCollection(DRADETECArray objects)
		{
			ObservableCollection<FAGroup> oc = new ObservableCollection<FAGroup>();
			for (int x = 0; x<objects.count(); x++)
			{
				oc.Add(objects.objectAtIndex(x) as FAGroup);
			}
			return oc;
		}
		/// <summary>
		/// Built once from getGroups and then reused, so bindings keep a single stable instance
		/// until set or reset.
		/// </summary>
		public ObservableCollection<FAGroup> Groups
		{
			get
			{
				if (_groupsCollection==null)
				{
					_groupsCollection = createGroupsCollection(getGroups());
				}
				
				return _groupsCollection;
			}
		}
		/// <summary>
		/// The array must be extended before the collection is built, or a freshly built collection
		/// would miss the new groups. The join insert always runs last.
		/// </summary>
		public void addToGroups(DRADETECArray objects)
		{
			//Stored join if null
			if (_groups == null)
			{
				_groups = getGroups();
			}
			
			
			//Add to normal array
			_groups.addObjectsFromArray(objects);
			
			//Add to collection
			if (_groupsCollection==null)
			{
				// Built from the already-extended _groups, so the new objects are included exactly
				// once.
				_groupsCollection = createGroupsCollection(_groups);
			}
			else
			for (int x = 0; x<objects.count(); x++)
			{
				_groupsCollection.Add(objects.objectAtIndex(x) as FAGroup);
			}
			
			//Add to eo array
			insertObjects_toJoinWithName_(objects, "groups");
		}
		public void addToGroups(FAGroup obj)
		{
			addToGroups(DRADETECArray.arrayWithObject(obj));
		}
		/// <summary>
		/// Leaves unloaded caches untouched, then always forwards the removal to the "groups" join.
		/// </summary>
		public void removeFromGroups(DRADETECArray objects)
		{
			//Remove to normal array
			if (_groups != null)
			{
				_groups.removeObjectsFromArray(objects);
			}
			
			//Remove to collection
			if (_groupsCollection!=null)
			{
				for (int x = 0; x<objects.count(); x++)
				{
					_groupsCollection.Remove(objects.objectAtIndex(x) as FAGroup);
				}
			}
			
			removeObjects_fromJoinWithName_(objects, "groups");
		}
		public void removeFromGroups(FAGroup obj)
		{
			removeFromGroups(DRADETECArray.arrayWithObject(obj));
		}
		/// <summary>
		/// Returns the cached array, loading it and substituting an empty one on null. Each
		/// instance therefore performs at most one join load until resetGroups.
		/// </summary>
		public DRADETECArray getGroups()
		{
			if (_groups==null)
			{
				_groups = joinWithName_("groups");
				if (_groups == null)
				{
					_groups = new DRADETECArray();
				}
			}
			return _groups;	
		}
		/// <summary>
		/// Local replacement only: the join is not told about the new contents. A null aValue
		/// throws while the collection is built.
		/// </summary>
		public void setGroups(DRADETECArray aValue)
		{
			_groups = aValue;
			_groupsCollection = null;
			_groupsCollection = createGroupsCollection(aValue);
		}
		/// <summary>
		/// After this call, Groups and getGroups rebuild from the join on their next use.
		/// </summary>
		public void resetGroups()
		{
			_groups = null;
			_groupsCollection = null;
		}
		
		
		/// <summary>
		/// Cached "importSets" join, null until first loaded.
		/// </summary>
		protected DRADETECArray _importSets;
		protected ObservableCollection<FAImportSet> _importSetsCollection;
		private ObservableCollection<FAImportSet> createImportSetsCollection(DRADETECArray objects)
		{
			ObservableCollection<FAImportSet> oc = new ObservableCollection<FAImportSet>();
			for (int x = 0; x<objects.count(); x++)
			{
				oc.Add(objects.objectAtIndex(x) as FAImportSet);
			}
			return oc;
		}
		/// <summary>
		/// Lazily created from getImportSets. Repeated reads return the same ObservableCollection.
		/// </summary>
		public ObservableCollection<FAImportSet> ImportSets
		{
			get
			{
				if (_importSetsCollection==null)
				{
					_importSetsCollection = createImportSetsCollection(getImportSets());
				}
				
				return _importSetsCollection;
			}
		}
		/// <summary>
		/// Same three-step order as the other add methods: array, then collection, then the
		/// "importSets" join.
		/// </summary>
		public void addToImportSets(DRADETECArray objects)
		{
			//Stored join if null
			if (_importSets == null)
			{
				_importSets = getImportSets();
			}
			
			
			//Add to normal array
			_importSets.addObjectsFromArray(objects);
			
			//Add to collection
			if (_importSetsCollection==null)
			{
				_importSetsCollection = createImportSetsCollection(_importSets);
			}
			else
			for (int x = 0; x<objects.count(); x++)
			{
				_importSetsCollection.Add(objects.objectAtIndex(x) as FAImportSet);
			}
			
			//Add to eo array
			insertObjects_toJoinWithName_(objects, "importSets");
		}
		public void addToImportSets(FAImportSet obj)
		{
			addToImportSets(DRADETECArray.arrayWithObject(obj));
		}
		/// <summary>
		/// Removal touches only caches that exist, then always calls the base remove with
		/// "importSets".
		/// </summary>
		public void removeFromImportSets(DRADETECArray objects)
		{
			//Remove to normal array
			if (_importSets != null)
			{
				_importSets.removeObjectsFromArray(objects);
			}
			
			//Remove to collection
			if (_importSetsCollection!=null)
			{
				for (int x = 0; x<objects.count(); x++)
				{
					_importSetsCollection.Remove(objects.objectAtIndex(x) as FAImportSet);
				}
			}
			
			removeObjects_fromJoinWithName_(objects, "importSets");
		}
		public void removeFromImportSets(FAImportSet obj)
		{
			removeFromImportSets(DRADETECArray.arrayWithObject(obj));
		}
		/// <summary>
		/// A null from joinWithName_ becomes an empty array, so add methods can append without a
		/// null check.
		/// </summary>
		public DRADETECArray getImportSets()
		{
			if (_importSets==null)
			{
				_importSets = joinWithName_("importSets");
				if (_importSets == null)
				{
					_importSets = new DRADETECArray();
				}
			}
			return _importSets;	
		}
		/// <summary>
		/// Swaps in the given array and rebuilds the mirror from it. aValue must not be null.
		/// </summary>
		public void setImportSets(DRADETECArray aValue)
		{
			_importSets = aValue;
			_importSetsCollection = null;
			_importSetsCollection = createImportSetsCollection(aValue);
		}
		public void resetImportSets()
		{
			_importSets = null;
			_importSetsCollection = null;
		}
		
		
		/// <summary>
		/// Cached "keyValues" join, null until loaded.
		/// </summary>
		protected DRADETECArray _keyValues;
		protected ObservableCollection<FAKeyValue> _keyValuesCollection;
		private ObservableCollection<FAKeyValue> createKeyValuesCollection(DRADETECArray objects)
		{
			ObservableCollection<FAKeyValue> oc = new ObservableCollection<FAKeyValue>();
			for (int x = 0; x<objects.count(); x++)
			{
				oc.Add(objects.objectAtIndex(x) as FAKeyValue);
			}
			return oc;
		}
		public ObservableCollection<FAKeyValue> KeyValues
		{
			get
			{
				if (_keyValuesCollection==null)
				{
					_keyValuesCollection = createKeyValuesCollection(getKeyValues());
				}
				
				return _keyValuesCollection;
			}
		}
		/// <summary>
		/// Loads the stored key values first so the added ones extend them. With 0 stored and 2
		/// new, both caches end with 2 entries.
		/// </summary>
		public void addToKeyValues(DRADETECArray objects)
		{
			//Stored join if null
			if (_keyValues == null)
			{
				_keyValues = getKeyValues();
			}
			
			
			//Add to normal array
			_keyValues.addObjectsFromArray(objects);
			
			//Add to collection
			if (_keyValuesCollection==null)
			{
				// Built from the extended array, which is why the else branch alone appends items
				// one by one.
				_keyValuesCollection = createKeyValuesCollection(_keyValues);
			}
			else
			for (int x = 0; x<objects.count(); x++)
			{
				_keyValuesCollection.Add(objects.objectAtIndex(x) as FAKeyValue);
			}
			
			//Add to eo array
			insertObjects_toJoinWithName_(objects, "keyValues");
		}
		public void addToKeyValues(FAKeyValue obj)
		{
			addToKeyValues(DRADETECArray.arrayWithObject(obj));
		}
		/// <summary>
		/// Removing an object that was never added is tolerated by the collection step, which
		/// simply finds no match.
		/// </summary>
		public void removeFromKeyValues(DRADETECArray objects)
		{
			//Remove to normal array
			if (_keyValues != null)
			{
				_keyValues.removeObjectsFromArray(objects);
			}
			
			//Remove to collection
			if (_keyValuesCollection!=null)
			{
				for (int x = 0; x<objects.count(); x++)
				{
					_keyValuesCollection.Remove(objects.objectAtIndex(x) as FAKeyValue);
				}
			}
			
			removeObjects_fromJoinWithName_(objects, "keyValues");
		}
		public void removeFromKeyValues(FAKeyValue obj)
		{
			removeFromKeyValues(DRADETECArray.arrayWithObject(obj));
		}
		/// <summary>
		/// Loads once, falling back to an empty array on a null join.
		/// </summary>
		public DRADETECArray getKeyValues()
		{
			if (_keyValues==null)
			{
				_keyValues = joinWithName_("keyValues");
				if (_keyValues == null)
				{
					_keyValues = new DRADETECArray();
				}
			}
			return _keyValues;	
		}
		/// <summary>
		/// Rebuilds the mirror from aValue. The join itself is left as it was.
		/// </summary>
		public void setKeyValues(DRADETECArray aValue)
		{
			_keyValues = aValue;
			_keyValuesCollection = null;
			_keyValuesCollection = createKeyValuesCollection(aValue);
		}
		public void resetKeyValues()
		{
			_keyValues = null;
			_keyValuesCollection = null;
		}
		
		
		/// <summary>
		/// Cached "libraries" join, null until first read or add.
		/// </summary>
		protected DRADETECArray _libraries;
		protected ObservableCollection<FALibrary> _librariesCollection;
		private ObservableCollection<FALibrary> createLibrariesCollection(DRADETECArray objects)
		{
			ObservableCollection<FALibrary> oc = new ObservableCollection<FALibrary>();
			for (int x = 0; x<objects.count(); x++)
			{
				oc.Add(objects.objectAtIndex(x) as FALibrary);
			}
			return oc;
		}
		public ObservableCollection<FALibrary> Libraries
		{
			get
			{
				if (_librariesCollection==null)
				{
					_librariesCollection = createLibrariesCollection(getLibraries());
				}
				
				return _librariesCollection;
			}
		}
		/// <summary>
		/// Adds to the array, the mirror and the "libraries" join. The collection branch avoids
		/// double entries as described for dsNodes.
		/// </summary>
		public void addToLibraries(DRADETECArray objects)
		{
			//Stored join if null
			if (_libraries == null)
			{
				_libraries = getLibraries();
			}
			
			
			//Add to normal array
			_libraries.addObjectsFromArray(objects);
			
			//Add to collection
			if (_librariesCollection==null)
			{
				_librariesCollection = createLibrariesCollection(_libraries);
			}
			else
			for (int x = 0; x<objects.count(); x++)
			{
				_librariesCollection.Add(objects.objectAtIndex(x) as FALibrary);
			}
			
			//Add to eo array
			insertObjects_toJoinWithName_(objects, "libraries");
		}
		public void addToLibraries(FALibrary obj)
		{
			addToLibraries(DRADETECArray.arrayWithObject(obj));
		}
		/// <summary>
		/// Each cache is touched only if present, and the join removal happens in every case.
		/// </summary>
		public void removeFromLibraries(DRADETECArray objects)
		{
			//Remove to normal array
			if (_libraries != null)
			{
				_libraries.removeObjectsFromArray(objects);
			}
			
			//Remove to collection
			if (_librariesCollection!=null)
			{
				for (int x = 0; x<objects.count(); x++)
				{
					_librariesCollection.Remove(objects.objectAtIndex(x) as FALibrary);
				}
			}
			
			removeObjects_fromJoinWithName_(objects, "libraries");
		}
		public void removeFromLibraries(FALibrary obj)
		{
			removeFromLibraries(DRADETECArray.arrayWithObject(obj));
		}
		/// <summary>
		/// Same load-once behaviour with an empty-array fallback.
		/// </summary>
		public DRADETECArray getLibraries()
		{
			if (_libraries==null)
			{
				_libraries = joinWithName_("libraries");
				if (_libraries == null)
				{
					_libraries = new DRADETECArray();
				}
			}
			return _libraries;	
		}
		/// <summary>
		/// A null argument throws in createLibrariesCollection, after _libraries has already been
		/// set to null.
		/// </summary>
		public void setLibraries(DRADETECArray aValue)
		{
			_libraries = aValue;
			_librariesCollection = null;
			_librariesCollection = createLibrariesCollection(aValue);
		}
		public void resetLibraries()
		{
			_libraries = null;
			_librariesCollection = null;
		}
		
		
		/// <summary>
		/// Cached "machines" join.
		/// </summary>
		protected DRADETECArray _machines;
		protected ObservableCollection<FAMachine> _machinesCollection;
		private ObservableCollection<FAMachine> createMachinesCollection(DRADETECArray objects)
		{
			ObservableCollection<FAMachine> oc = new ObservableCollection<FAMachine>();
			for (int x = 0; x<objects.count(); x++)
			{
				oc.Add(objects.objectAtIndex(x) as FAMachine);
			}
			return oc;
		}
		public ObservableCollection<FAMachine> Machines
		{
			get
			{
				if (_machinesCollection==null)
				{
					_machinesCollection = createMachinesCollection(getMachines());
				}
				
				return _machinesCollection;
			}
		}
		/// <summary>
		/// The getMachines call guarantees a non-null array before addObjectsFromArray runs.
		/// </summary>
		public void addToMachines(DRADETECArray objects)
		{
			//Stored join if null
			if (_machines == null)
			{
				_machines = getMachines();
			}
			
			
			//Add to normal array
			_machines.addObjectsFromArray(objects);
			
			//Add to collection
			if (_machinesCollection==null)
			{
				_machinesCollection = createMachinesCollection(_machines);
			}
			else
			for (int x = 0; x<objects.count(); x++)
			{
				_machinesCollection.Add(objects.objectAtIndex(x) as FAMachine);
			}
			
			//Add to eo array
			insertObjects_toJoinWithName_(objects, "machines");
		}
		public void addToMachines(FAMachine obj)
		{
			addToMachines(DRADETECArray.arrayWithObject(obj));
		}
		/// <summary>
		/// Mirrors the dsNodes removal: only existing caches change, and the join always does.
		/// </summary>
		public void removeFromMachines(DRADETECArray objects)
		{
			//Remove to normal array
			if (_machines != null)
			{
				_machines.removeObjectsFromArray(objects);
			}
			
			//Remove to collection
			if (_machinesCollection!=null)
			{
				for (int x = 0; x<objects.count(); x++)
				{
					_machinesCollection.Remove(objects.objectAtIndex(x) as FAMachine);
				}
			}
			
			removeObjects_fromJoinWithName_(objects, "machines");
		}
		public void removeFromMachines(FAMachine obj)
		{
			removeFromMachines(DRADETECArray.arrayWithObject(obj));
		}
		/// <summary>
		/// First call loads from joinWithName_("machines"); later calls return the cache.
		/// </summary>
		public DRADETECArray getMachines()
		{
			if (_machines==null)
			{
				_machines = joinWithName_("machines");
				if (_machines == null)
				{
					_machines = new DRADETECArray();
				}
			}
			return _machines;	
		}
		/// <summary>
		/// Replaces both caches together so the array and the mirror start out matching.
		/// </summary>
		public void setMachines(DRADETECArray aValue)
		{
			_machines = aValue;
			_machinesCollection = null;
			_machinesCollection = createMachinesCollection(aValue);
		}
		public void resetMachines()
		{
			_machines = null;
			_machinesCollection = null;
		}
		
		
		/// <summary>
		/// Cached "permissions" join.
		/// </summary>
		protected DRADETECArray _permissions;
		protected ObservableCollection<FAPermission> _permissionsCollection;
		private ObservableCollection<FAPermission> createPermissionsCollection(DRADETECArray objects)
		{
			ObservableCollection<FAPermission> oc = new ObservableCollection<FAPermission>();
			for (int x = 0; x<objects.count(); x++)
			{
				oc.Add(objects.objectAtIndex(x) as FAPermission);
			}
			return oc;
		}
		public ObservableCollection<FAPermission> Permissions
		{
			get
			{
				if (_permissionsCollection==null)
				{
					_permissionsCollection = createPermissionsCollection(getPermissions());
				}
				
				return _permissionsCollection;
			}
		}
		/// <summary>
		/// Order matters: building the collection before extending the array would leave out the
		/// new permissions, and building it after the else-branch adds would double them.
		/// </summary>
		public void addToPermissions(DRADETECArray objects)
		{
			//Stored join if null
			if (_permissions == null)
			{
				_permissions = getPermissions();
			}
			
			
			//Add to normal array
			_permissions.addObjectsFromArray(objects);
			
			//Add to collection
			if (_permissionsCollection==null)
			{
				_permissionsCollection = createPermissionsCollection(_permissions);
			}
			else
			for (int x = 0; x<objects.count(); x++)
			{
				_permissionsCollection.Add(objects.objectAtIndex(x) as FAPermission);
			}
			
			//Add to eo array
			insertObjects_toJoinWithName_(objects, "permissions");
		}
		public void addToPermissions(FAPermission obj)
		{
			addToPermissions(DRADETECArray.arrayWithObject(obj));
		}
		/// <summary>
		/// Removes the first matching entry from the collection for each object passed, then
		/// updates the join.
		/// </summary>
		public void removeFromPermissions(DRADETECArray objects)
		{
			//Remove to normal array
			if (_permissions != null)
			{
				_permissions.removeObjectsFromArray(objects);
			}
			
			//Remove to collection
			if (_permissionsCollection!=null)
			{
				for (int x = 0; x<objects.count(); x++)
				{
					_permissionsCollection.Remove(objects.objectAtIndex(x) as FAPermission);
				}
			}
			
			removeObjects_fromJoinWithName_(objects, "permissions");
		}
		public void removeFromPermissions(FAPermission obj)
		{
			removeFromPermissions(DRADETECArray.arrayWithObject(obj));
		}
		/// <summary>
		/// Guarantees a non-null result by substituting an empty array when the join yields null.
		/// </summary>
		public DRADETECArray getPermissions()
		{
			if (_permissions==null)
			{
				_permissions = joinWithName_("permissions");
				if (_permissions == null)
				{
					_permissions = new DRADETECArray();
				}
			}
			return _permissions;	
		}
		/// <summary>
		/// Replacing the array here does not call insertObjects_toJoinWithName_ or
		/// removeObjects_fromJoinWithName_.
		/// </summary>
		public void setPermissions(DRADETECArray aValue)
		{
			_permissions = aValue;
			_permissionsCollection = null;
			_permissionsCollection = createPermissionsCollection(aValue);
		}
		public void resetPermissions()
		{
			_permissions = null;
			_permissionsCollection = null;
		}
		
		
		/// <summary>
		/// Cached "policies" join.
		/// </summary>
		protected DRADETECArray _policies;
		protected ObservableCollection<FAPolicy> _policiesCollection;
		private ObservableCollection<FAPolicy> createPoliciesCollection(DRADETECArray objects)
		{
			ObservableCollection<FAPolicy> oc = new ObservableCollection<FAPolicy>();
			for (int x = 0; x<objects.count(); x++)
			{
				oc.Add(objects.objectAtIndex(x) as FAPolicy);
			}
			return oc;
		}
		public ObservableCollection<FAPolicy> Policies
		{
			get
			{
				if (_policiesCollection==null)
				{
					_policiesCollection = createPoliciesCollection(getPolicies());
				}
				
				return _policiesCollection;
			}
		}
		/// <summary>
		/// Same sequence as the other adds: load if needed, append to the array, sync the
		/// collection, then insert into the "policies" join.
		/// </summary>
		public void addToPolicies(DRADETECArray objects)
		{
			//Stored join if null
			if (_policies == null)
			{
				_policies = getPolicies();
			}
			
			
			//Add to normal array
			_policies.addObjectsFromArray(objects);
			
			//Add to collection
			if (_policiesCollection==null)
			{
				_policiesCollection = createPoliciesCollection(_policies);
			}
			else
			for (int x = 0; x<objects.count(); x++)
			{
				_policiesCollection.Add(objects.objectAtIndex(x) as FAPolicy);
			}
			
			//Add to eo array
			insertObjects_toJoinWithName_(objects, "policies");
		}
		public void addToPolicies(FAPolicy obj)
		{
			addToPolicies(DRADETECArray.arrayWithObject(obj));
		}
		/// <summary>
		/// Unloaded caches are skipped rather than fetched.
		/// </summary>
		public void removeFromPolicies(DRADETECArray objects)
		{
			//Remove to normal array
			if (_policies != null)
			{
				_policies.removeObjectsFromArray(objects);
			}
			
			//Remove to collection
			if (_policiesCollection!=null)
			{
				for (int x = 0; x<objects.count(); x++)
				{
					_policiesCollection.Remove(objects.objectAtIndex(x) as FAPolicy);
				}
			}
			
			removeObjects_fromJoinWithName_(objects, "policies");
		}
		public void removeFromPolicies(FAPolicy obj)
		{
			removeFromPolicies(DRADETECArray.arrayWithObject(obj));
		}
		/// <summary>
		/// Cached after the first load, so join changes made elsewhere are seen only after
		/// resetPolicies.
		/// </summary>
		public DRADETECArray getPolicies()
		{
			if (_policies==null)
			{
				_policies = joinWithName_("policies");
				if (_policies == null)
				{
					_policies = new DRADETECArray();
				}
			}
			return _policies;	
		}
		public void setPolicies(DRADETECArray aValue)
		{
			_policies = aValue;
			_policiesCollection = null;
			_policiesCollection = createPoliciesCollection(aValue);
		}
		public void resetPolicies()
		{
			_policies = null;
			_policiesCollection = null;
		}
		
		
		/// <summary>
		/// Cached "serialKeys" join.
		/// </summary>
		protected DRADETECArray _serialKeys;
		protected ObservableCollection<FASerialKey> _serialKeysCollection;
		private ObservableCollection<FASerialKey> createSerialKeysCollection(DRADETECArray objects)
		{
			ObservableCollection<FASerialKey> oc = new ObservableCollection<FASerialKey>();
			for (int x = 0; x<objects.count(); x++)
			{
				oc.Add(objects.objectAtIndex(x) as FASerialKey);
			}
			return oc;
		}
		public ObservableCollection<FASerialKey> SerialKeys
		{
			get
			{
				if (_serialKeysCollection==null)
				{
					_serialKeysCollection = createSerialKeysCollection(getSerialKeys());
				}
				
				return _serialKeysCollection;
			}
		}
		/// <summary>
		/// With 3 stored keys and 2 new ones and no collection yet, the collection is built once
		/// from all 5 entries.
		/// </summary>
		public void addToSerialKeys(DRADETECArray objects)
		{
			//Stored join if null
			if (_serialKeys == null)
			{
				_serialKeys = getSerialKeys();
			}
			
			
			//Add to normal array
			_serialKeys.addObjectsFromArray(objects);
			
			//Add to collection
			if (_serialKeysCollection==null)
			{
				_serialKeysCollection = createSerialKeysCollection(_serialKeys);
			}
			else
			for (int x = 0; x<objects.count(); x++)
			{
				_serialKeysCollection.Add(objects.objectAtIndex(x) as FASerialKey);
			}
			
			//Add to eo array
			insertObjects_toJoinWithName_(objects, "serialKeys");
		}
		public void addToSerialKeys(FASerialKey obj)
		{
			addToSerialKeys(DRADETECArray.arrayWithObject(obj));
		}
		/// <summary>
		/// Each passed object is removed at most once from the collection, then the join is
		/// updated.
		/// </summary>
		public void removeFromSerialKeys(DRADETECArray objects)
		{
			//Remove to normal array
			if (_serialKeys != null)
			{
				_serialKeys.removeObjectsFromArray(objects);
			}
			
			//Remove to collection
			if (_serialKeysCollection!=null)
			{
				for (int x = 0; x<objects.count(); x++)
				{
					_serialKeysCollection.Remove(objects.objectAtIndex(x) as FASerialKey);
				}
			}
			
			removeObjects_fromJoinWithName_(objects, "serialKeys");
		}
		public void removeFromSerialKeys(FASerialKey obj)
		{
			removeFromSerialKeys(DRADETECArray.arrayWithObject(obj));
		}
		/// <summary>
		/// Loads once, using an empty array if the join returns null.
		/// </summary>
		public DRADETECArray getSerialKeys()
		{
			if (_serialKeys==null)
			{
				_serialKeys = joinWithName_("serialKeys");
				if (_serialKeys == null)
				{
					_serialKeys = new DRADETECArray();
				}
			}
			return _serialKeys;	
		}
		public void setSerialKeys(DRADETECArray aValue)
		{
			_serialKeys = aValue;
			_serialKeysCollection = null;
			_serialKeysCollection = createSerialKeysCollection(aValue);
		}
		public void resetSerialKeys()
		{
			_serialKeys = null;
			_serialKeysCollection = null;
		}
		
		
		/// <summary>
		/// Cached "sets" join, kept separate from the "smartSets" join below.
		/// </summary>
		protected DRADETECArray _sets;
		protected ObservableCollection<FASet> _setsCollection;
		private ObservableCollection<FASet> createSetsCollection(DRADETECArray objects)
		{
			ObservableCollection<FASet> oc = new ObservableCollection<FASet>();
			for (int x = 0; x<objects.count(); x++)
			{
				oc.Add(objects.objectAtIndex(x) as FASet);
			}
			return oc;
		}
		public ObservableCollection<FASet> Sets
		{
			get
			{
				if (_setsCollection==null)
				{
					_setsCollection = createSetsCollection(getSets());
				}
				
				return _setsCollection;
			}
		}
		/// <summary>
		/// Appends to this relationship only; smartSets is not affected.
		/// </summary>
		public void addToSets(DRADETECArray objects)
		{
			//Stored join if null
			if (_sets == null)
			{
				_sets = getSets();
			}
			
			
			//Add to normal array
			_sets.addObjectsFromArray(objects);
			
			//Add to collection
			if (_setsCollection==null)
			{
				_setsCollection = createSetsCollection(_sets);
			}
			else
			for (int x = 0; x<objects.count(); x++)
			{
				_setsCollection.Add(objects.objectAtIndex(x) as FASet);
			}
			
			//Add to eo array
			insertObjects_toJoinWithName_(objects, "sets");
		}
		public void addToSets(FASet obj)
		{
			addToSets(DRADETECArray.arrayWithObject(obj));
		}
		/// <summary>
		/// Forwards to removeObjects_fromJoinWithName_ with "sets" even when nothing was cached
		/// locally.
		/// </summary>
		public void removeFromSets(DRADETECArray objects)
		{
			//Remove to normal array
			if (_sets != null)
			{
				_sets.removeObjectsFromArray(objects);
			}
			
			//Remove to collection
			if (_setsCollection!=null)
			{
				for (int x = 0; x<objects.count(); x++)
				{
					_setsCollection.Remove(objects.objectAtIndex(x) as FASet);
				}
			}
			
			removeObjects_fromJoinWithName_(objects, "sets");
		}
		public void removeFromSets(FASet obj)
		{
			removeFromSets(DRADETECArray.arrayWithObject(obj));
		}
		/// <summary>
		/// Load-once getter with an empty-array fallback.
		/// </summary>
		public DRADETECArray getSets()
		{
			if (_sets==null)
			{
				_sets = joinWithName_("sets");
				if (_sets == null)
				{
					_sets = new DRADETECArray();
				}
			}
			return _sets;	
		}
		public void setSets(DRADETECArray aValue)
		{
			_sets = aValue;
			_setsCollection = null;
			_setsCollection = createSetsCollection(aValue);
		}
		public void resetSets()
		{
			_sets = null;
			_setsCollection = null;
		}
		
		
		/// <summary>
		/// Cached "smartSets" join.
		/// </summary>
		protected DRADETECArray _smartSets;
		protected ObservableCollection<FASmartSet> _smartSetsCollection;
		private ObservableCollection<FASmartSet> createSmartSetsCollection(DRADETECArray objects)
		{
			ObservableCollection<FASmartSet> oc = new ObservableCollection<FASmartSet>();
			for (int x = 0; x<objects.count(); x++)
			{
				oc.Add(objects.objectAtIndex(x) as FASmartSet);
			}
			return oc;
		}
		public ObservableCollection<FASmartSet> SmartSets
		{
			get
			{
				if (_smartSetsCollection==null)
				{
					_smartSetsCollection = createSmartSetsCollection(getSmartSets());
				}
				
				return _smartSetsCollection;
			}
		}
		/// <summary>
		/// Same add sequence, targeting the "smartSets" join name.
		/// </summary>
		public void addToSmartSets(DRADETECArray objects)
		{
			//Stored join if null
			if (_smartSets == null)
			{
				_smartSets = getSmartSets();
			}
			
			
			//Add to normal array
			_smartSets.addObjectsFromArray(objects);
			
			//Add to collection
			if (_smartSetsCollection==null)
			{
				_smartSetsCollection = createSmartSetsCollection(_smartSets);
			}
			else
			for (int x = 0; x<objects.count(); x++)
			{
				_smartSetsCollection.Add(objects.objectAtIndex(x) as FASmartSet);
			}
			
			//Add to eo array
			insertObjects_toJoinWithName_(objects, "smartSets");
		}
		public void addToSmartSets(FASmartSet obj)
		{
			addToSmartSets(DRADETECArray.arrayWithObject(obj));
		}
		/// <summary>
		/// Skips unloaded caches, then removes from the "smartSets" join.
		/// </summary>
		public void removeFromSmartSets(DRADETECArray objects)
		{
			//Remove to normal array
			if (_smartSets != null)
			{
				_smartSets.removeObjectsFromArray(objects);
			}
			
			//Remove to collection
			if (_smartSetsCollection!=null)
			{
				for (int x = 0; x<objects.count(); x++)
				{
					_smartSetsCollection.Remove(objects.objectAtIndex(x) as FASmartSet);
				}
			}
			
			removeObjects_fromJoinWithName_(objects, "smartSets");
		}
		public void removeFromSmartSets(FASmartSet obj)
		{
			removeFromSmartSets(DRADETECArray.arrayWithObject(obj));
		}
		/// <summary>
		/// Returns the cached array or loads it, substituting an empty one on null.
		/// </summary>
		public DRADETECArray getSmartSets()
		{
			if (_smartSets==null)
			{
				_smartSets = joinWithName_("smartSets");
				if (_smartSets == null)
				{
					_smartSets = new DRADETECArray();
				}
			}
			return _smartSets;	
		}
		public void setSmartSets(DRADETECArray aValue)
		{
			_smartSets = aValue;
			_smartSetsCollection = null;
			_smartSetsCollection = createSmartSetsCollection(aValue);
		}
		public void resetSmartSets()
		{
			_smartSets = null;
			_smartSetsCollection = null;
		}
		
		
		/// <summary>
		/// Cached "users" join, the last relationship in this class.
		/// </summary>
		protected DRADETECArray _users;
		protected ObservableCollection<FAUser> _usersCollection;
		private ObservableCollection<FAUser> createUsersCollection(DRADETECArray objects)
		{
			ObservableCollection<FAUser> oc = new ObservableCollection<FAUser>();
			for (int x = 0; x<objects.count(); x++)
			{
				oc.Add(objects.objectAtIndex(x) as FAUser);
			}
			return oc;
		}
		public ObservableCollection<FAUser> Users
		{
			get
			{
				if (_usersCollection==null)
				{
					_usersCollection = createUsersCollection(getUsers());
				}
				
				return _usersCollection;
			}
		}
		/// <summary>
		/// Loads existing users first, then appends to the array, the mirror and the "users" join,
		/// in that order.
		/// </summary>
		public void addToUsers(DRADETECArray objects)
		{
			//Stored join if null
			if (_users == null)
			{
				_users = getUsers();
			}
			
			
			//Add to normal array
			_users.addObjectsFromArray(objects);
			
			//Add to collection
			if (_usersCollection==null)
			{
				_usersCollection = createUsersCollection(_users);
			}
			else
			for (int x = 0; x<objects.count(); x++)
			{
				_usersCollection.Add(objects.objectAtIndex(x) as FAUser);
			}
			
			//Add to eo array
			insertObjects_toJoinWithName_(objects, "users");
		}
		public void addToUsers(FAUser obj)
		{
			addToUsers(DRADETECArray.arrayWithObject(obj));
		}
		/// <summary>
		/// The collection step tolerates objects that are not present, and the join removal always
		/// runs.
		/// </summary>
		public void removeFromUsers(DRADETECArray objects)
		{
			//Remove to normal array
			if (_users != null)
			{
				_users.removeObjectsFromArray(objects);
			}
			
			//Remove to collection
			if (_usersCollection!=null)
			{
				for (int x = 0; x<objects.count(); x++)
				{
					_usersCollection.Remove(objects.objectAtIndex(x) as FAUser);
				}
			}
			
			removeObjects_fromJoinWithName_(objects, "users");
		}
		public void removeFromUsers(FAUser obj)
		{
			removeFromUsers(DRADETECArray.arrayWithObject(obj));
		}
		/// <summary>
		/// The first call loads the join; a null result becomes an empty array so later adds have
		/// something to extend.
		/// </summary>
		public DRADETECArray getUsers()
		{
			if (_users==null)
			{
				_users = joinWithName_("users");
				if (_users == null)
				{
					_users = new DRADETECArray();
				}
			}
			return _users;	
		}
		/// <summary>
		/// Sets both caches from aValue. The join is not updated, and a null argument throws.
		/// </summary>
		public void setUsers(DRADETECArray aValue)
		{
			_users = aValue;
			_usersCollection = null;
			_usersCollection = createUsersCollection(aValue);
		}
		/// <summary>
		/// Clears both user caches so the next access reloads them from the join.
		/// </summary>
		public void resetUsers()
		{
			_users = null;
			_usersCollection = null;
		}
		
		
	}
}
