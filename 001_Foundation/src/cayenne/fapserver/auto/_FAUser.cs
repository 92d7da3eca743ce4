/*
 * Maps a stored user record onto typed members: twelve string columns and six to-many relations,
 * all read through the base object's index-based storage and join calls. Each column property gets
 * its slot position from a static lookup, resolved once by column name from the shared meta info
 * and cached for every instance. Each relation keeps two caches: a raw DRADETECArray loaded on
 * demand from joinWithName_, and an ObservableCollection view built from it. The add and remove
 * methods update both caches in step, then report the change to the base through
 * insertObjects_toJoinWithName_ or removeObjects_fromJoinWithName_.
 */
namespace cayenne.fapserver.auto {
	
	/// <summary>
	/// Abstract, so only a subclass is ever created. The storage and join calls used here,
	/// storedValueForIndex, takeStoredValueForIndex, joinWithName_ and the insert and remove join
	/// calls, are inherited from IDDEOBase; this class adds typed access and caching on top of
	/// them.
	/// </summary>
	public abstract class _FAUser : dradetec.eof.IDDEOBase	{
		
		/// <summary>
		/// Raw cache of the customers relation, where null means not yet loaded; getCustomers fills
		/// it on first use. The five other raw relation fields below follow the same
		/// null-means-unloaded rule.
		/// </summary>
		protected dradetec.foundation.DRADETECArray _customers = null;
		/// <summary>
		/// Bindable view of _customers; null means it is rebuilt from the raw array on the next
		/// read of Customers. It is a separate object, so code that changes _customers directly,
		/// bypassing the add, remove, set and reset methods, leaves this view out of step.
		/// </summary>
		protected System.Collections.ObjectModel.ObservableCollection<FACustomer> _customersCollection = null;
		
		protected dradetec.foundation.DRADETECArray _fontUsage = null;
		protected System.Collections.ObjectModel.ObservableCollection<FAFontUsage> _fontUsageCollection = null;
		
		protected dradetec.foundation.DRADETECArray _groups = null;
		protected System.Collections.ObjectModel.ObservableCollection<DataContextInterfaces.IGroup> _groupsCollection = null;
		
		protected dradetec.foundation.DRADETECArray _libraries = null;
		protected System.Collections.ObjectModel.ObservableCollection<DataContextInterfaces.ILibrary> _librariesCollection = null;
		
		protected dradetec.foundation.DRADETECArray _permissions = null;
		protected System.Collections.ObjectModel.ObservableCollection<DataContextInterfaces.IPermission> _permissionsCollection = null;
		
		protected dradetec.foundation.DRADETECArray _sets = null;
		protected System.Collections.ObjectModel.ObservableCollection<DataContextInterfaces.ISet> _setsCollection = null;
		
		/// <summary>
		/// Static, so one meta info instance, keyed by this class's full type name, is shared by
		/// every _FAUser object and backs all the column index lookups below.
		/// </summary>
		protected static dradetec.eof.DRADETECMetaInfo _metaInfo = new dradetec.eof.DRADETECMetaInfo(typeof( _FAUser ).FullName);
		
		/// <summary>
		/// Passes the shared meta info to the base constructor; metaInfo() returns the same
		/// instance.
		/// </summary>
		public _FAUser() : base( _metaInfo ) {
		}

		public override dradetec.eof.DRADETECMetaInfo metaInfo() {
			return _metaInfo;
		}
		
		/// <summary>
		/// 999 marks the index as not yet resolved. The first call to FAUser_createdColumnIndex
		/// asks _metaInfo.iVarIndex for the position of "created" and stores it, so later calls
		/// skip the lookup. The field is static, so the cached value is shared by all instances,
		/// and every column below repeats this pattern with its own field.
		/// </summary>
		protected static int _FAUser_createdColumnIndex = 999;
		public static int FAUser_createdColumnIndex() {
			if(_FAUser_createdColumnIndex == 999)
				_FAUser_createdColumnIndex = _metaInfo.iVarIndex("created");
			return _FAUser_createdColumnIndex;
		}

		
		/// <summary>
		/// Reads and writes the slot at the cached created index. The getter's cast yields null for
		/// a null slot and throws InvalidCastException if the slot holds a non-string value; the
		/// other eleven columns behave the same way.
		/// </summary>
		public string created
		{
		   get {
			   return (string)storedValueForIndex(FAUser_createdColumnIndex());
		   }
		   set {
			   takeStoredValueForIndex(@value, FAUser_createdColumnIndex());
		   }
		} // end property declaration
		
		protected static int _FAUser_distinguishedNameColumnIndex = 999;
		public static int FAUser_distinguishedNameColumnIndex() {
			if(_FAUser_distinguishedNameColumnIndex == 999)
				_FAUser_distinguishedNameColumnIndex = _metaInfo.iVarIndex("distinguishedName");
			return _FAUser_distinguishedNameColumnIndex;
		}

		
		public string distinguishedName
		{
		   get {
			   return (string)storedValueForIndex(FAUser_distinguishedNameColumnIndex());
		   }
		   set {
			   takeStoredValueForIndex(@value, FAUser_distinguishedNameColumnIndex());
		   }
		} // end property declaration
		
		protected static int _FAUser_dsNodeGIDColumnIndex = 999;
		public static int FAUser_dsNodeGIDColumnIndex() {
			if(_FAUser_dsNodeGIDColumnIndex == 999)
				_FAUser_dsNodeGIDColumnIndex = _metaInfo.iVarIndex("dsNodeGID");
			return _FAUser_dsNodeGIDColumnIndex;
		}

		
		public string dsNodeGID
		{
		   get {
			   return (string)storedValueForIndex(FAUser_dsNodeGIDColumnIndex());
		   }
		   set {
			   takeStoredValueForIndex(@value, FAUser_dsNodeGIDColumnIndex());
		   }
		} // end property declaration
		
		protected static int _FAUser_dsNodeTypeColumnIndex = 999;
		public static int FAUser_dsNodeTypeColumnIndex() {
			if(_FAUser_dsNodeTypeColumnIndex == 999)
				_FAUser_dsNodeTypeColumnIndex = _metaInfo.iVarIndex("dsNodeType");
			return _FAUser_dsNodeTypeColumnIndex;
		}

		
		public string dsNodeType
		{
		   get {
			   return (string)storedValueForIndex(FAUser_dsNodeTypeColumnIndex());
		   }
		   set {
			   takeStoredValueForIndex(@value, FAUser_dsNodeTypeColumnIndex());
		   }
		} // end property declaration
		
		protected static int _FAUser_emailColumnIndex = 999;
		public static int FAUser_emailColumnIndex() {
			if(_FAUser_emailColumnIndex == 999)
				_FAUser_emailColumnIndex = _metaInfo.iVarIndex("email");
			return _FAUser_emailColumnIndex;
		}

		
		public string email
		{
		   get {
			   return (string)storedValueForIndex(FAUser_emailColumnIndex());
		   }
		   set {
			   takeStoredValueForIndex(@value, FAUser_emailColumnIndex());
		   }
		} // end property declaration
		
		protected static int _FAUser_gidColumnIndex = 999;
		public static int FAUser_gidColumnIndex() {
			if(_FAUser_gidColumnIndex == 999)
				_FAUser_gidColumnIndex = _metaInfo.iVarIndex("gid");
			return _FAUser_gidColumnIndex;
		}

		
		public string gid
		{
		   get {
			   return (string)storedValueForIndex(FAUser_gidColumnIndex());
		   }
		   set {
			   takeStoredValueForIndex(@value, FAUser_gidColumnIndex());
		   }
		} // end property declaration
		
		protected static int _FAUser_gidNumberColumnIndex = 999;
		public static int FAUser_gidNumberColumnIndex() {
			if(_FAUser_gidNumberColumnIndex == 999)
				_FAUser_gidNumberColumnIndex = _metaInfo.iVarIndex("gidNumber");
			return _FAUser_gidNumberColumnIndex;
		}

		
		public string gidNumber
		{
		   get {
			   return (string)storedValueForIndex(FAUser_gidNumberColumnIndex());
		   }
		   set {
			   takeStoredValueForIndex(@value, FAUser_gidNumberColumnIndex());
		   }
		} // end property declaration
		
		protected static int _FAUser_itemFlagsColumnIndex = 999;
		public static int FAUser_itemFlagsColumnIndex() {
			if(_FAUser_itemFlagsColumnIndex == 999)
				_FAUser_itemFlagsColumnIndex = _metaInfo.iVarIndex("itemFlags");
			return _FAUser_itemFlagsColumnIndex;
		}

		
		public string itemFlags
		{
		   get {
			   return (string)storedValueForIndex(FAUser_itemFlagsColumnIndex());
		   }
		   set {
			   takeStoredValueForIndex(@value, FAUser_itemFlagsColumnIndex());
		   }
		} // end property declaration
		
		protected static int _FAUser_lastModifiedColumnIndex = 999;
		public static int FAUser_lastModifiedColumnIndex() {
			if(_FAUser_lastModifiedColumnIndex == 999)
				_FAUser_lastModifiedColumnIndex = _metaInfo.iVarIndex("lastModified");
			return _FAUser_lastModifiedColumnIndex;
		}

		
		public string lastModified
		{
		   get {
			   return (string)storedValueForIndex(FAUser_lastModifiedColumnIndex());
		   }
		   set {
			   takeStoredValueForIndex(@value, FAUser_lastModifiedColumnIndex());
		   }
		} // end property declaration
		
		protected static int _FAUser_passwordColumnIndex = 999;
		public static int FAUser_passwordColumnIndex() {
			if(_FAUser_passwordColumnIndex == 999)
				_FAUser_passwordColumnIndex = _metaInfo.iVarIndex("password");
			return _FAUser_passwordColumnIndex;
		}

		
		public string password
		{
		   get {
			   return (string)storedValueForIndex(FAUser_passwordColumnIndex());
		   }
		   set {
			   takeStoredValueForIndex(@value, FAUser_passwordColumnIndex());
		   }
		} // end property declaration
		
		protected static int _FAUser_realNameColumnIndex = 999;
		public static int FAUser_realNameColumnIndex() {
			if(_FAUser_realNameColumnIndex == 999)
				_FAUser_realNameColumnIndex = _metaInfo.iVarIndex("realName");
			return _FAUser_realNameColumnIndex;
		}

		
		public string realName
		{
		   get {
			   return (string)storedValueForIndex(FAUser_realNameColumnIndex());
		   }
		   set {
			   takeStoredValueForIndex(@value, FAUser_realNameColumnIndex());
		   }
		} // end property declaration
		
		/// <summary>
		/// Last of the twelve column accessors. The relations that follow keep their own
		/// per-instance caches instead of going through storedValueForIndex.
		/// </summary>
		protected static int _FAUser_recordNameColumnIndex = 999;
		public static int FAUser_recordNameColumnIndex() {
			if(_FAUser_recordNameColumnIndex == 999)
				_FAUser_recordNameColumnIndex = _metaInfo.iVarIndex("recordName");
			return _FAUser_recordNameColumnIndex;
		}

		
		public string recordName
		{
		   get {
			   return (string)storedValueForIndex(FAUser_recordNameColumnIndex());
		   }
		   set {
			   takeStoredValueForIndex(@value, FAUser_recordNameColumnIndex());
		   }
		} // end property declaration
		
		/// <summary>
		/// Copies the raw array into a new view in the same order. Each element is converted with
		/// as, so an element that is not an FACustomer becomes a null entry rather than being
		/// skipped, and positions stay aligned. The argument must not be null, because count() is
		/// called on it.
		/// </summary>
		private System.Collections.ObjectModel.ObservableCollection<FACustomer> createCustomersCollection(dradetec.foundation.DRADETECArray objects)
		{
			var col = new System.Collections.ObjectModel.ObservableCollection<FACustomer>();
			for(int i = 0; i < objects.count(); i++)
				col.Add(objects.objectAtIndex(i) as FACustomer);
			return col;
		}
		
		/// <summary>
		/// Built on the first read from getCustomers, so reading the property triggers the join
		/// load. Later reads return the same instance, which the add and remove methods then edit
		/// in place so bound listeners see the changes.
		/// </summary>
		public System.Collections.ObjectModel.ObservableCollection<FACustomer> Customers { 
			get {
				if(_customersCollection == null) {
					_customersCollection = createCustomersCollection( getCustomers() );
				}
				return _customersCollection;
			}
		}
		
		/// <summary>
		/// Adds to the raw array first, then to the view, then records the join insert. Example:
		/// with two customers loaded and no view yet, adding one leaves three in the raw array and
		/// builds a fresh three-item view. With the view already built, only the one new item is
		/// appended, which also gives three.
		/// </summary>
		public void addToCustomers( dradetec.foundation.DRADETECArray objects ) {
			// Loads the existing joined rows through getCustomers before appending, so the raw
			// array holds both the stored entries and the new ones.
			if(_customers == null)
				_customers = getCustomers();
			_customers.addObjectsFromArray(objects);
			
			// A missing view is built from _customers, which already contains the new objects, so
			// this branch must not append them again. Only an existing view receives the
			// incremental adds.
			if(_customersCollection == null)
				_customersCollection = createCustomersCollection(_customers);
			else
			for(int i = 0; i < objects.count(); i++)
				_customersCollection.Add(objects.objectAtIndex(i) as FACustomer);
			
			// Reports the added objects to the base under the join name "customers", after both
			// local caches have been updated.
			insertObjects_toJoinWithName_(objects, "customers"); 						
		}

		
		/// <summary>
		/// Wraps the single object in a one-element array and takes the same path as the array
		/// overload.
		/// </summary>
		public void addToCustomers( FACustomer obj ) {
			addToCustomers( dradetec.foundation.DRADETECArray.arrayWithObject(obj) );
		}

		/// <summary>
		/// Touches only caches that are already loaded. If _customers or the view is null, nothing
		/// is loaded just to remove from it, and the next load comes from joinWithName_.
		/// ObservableCollection.Remove drops only the first equal entry and ignores items that are
		/// not present.
		/// </summary>
		public void removeFromCustomers( dradetec.foundation.DRADETECArray objects ) {
			if(_customers != null)
				_customers.removeObjectsFromArray(objects);
			
			if(_customersCollection != null) {
				for(int i = 0; i < objects.count(); i++)
					_customersCollection.Remove(objects.objectAtIndex(i) as FACustomer);
			}
			
			// The join removal is reported even when neither cache was loaded.
			removeObjects_fromJoinWithName_(objects, "customers");
		}
		
		public void removeFromCustomers( FACustomer obj ) {
			removeFromCustomers(dradetec.foundation.DRADETECArray.arrayWithObject(obj));
		}

		/// <summary>
		/// Loads the relation once through joinWithName_. A null result is replaced by an empty
		/// array, so callers never receive null, and an empty relation is not fetched again until
		/// resetCustomers clears the cache.
		/// </summary>
		public dradetec.foundation.DRADETECArray getCustomers() {
			if(_customers == null) {
				_customers = joinWithName_("customers");
				
				if(_customers == null)
					_customers = new dradetec.foundation.DRADETECArray();
			}
			return _customers;
		}
		
		/// <summary>
		/// Replaces the raw array and rebuilds the view at once from aValue, so aValue must not be
		/// null. Unlike the add and remove methods, it reports no join insert or removal to the
		/// base; only the local caches change. A view handed out earlier keeps its old contents.
		/// </summary>
		public void setCustomers( dradetec.foundation.DRADETECArray aValue ) {
			_customers = aValue;
			_customersCollection = null;
			_customersCollection = createCustomersCollection(aValue);
		}
		/// <summary>
		/// Drops both caches so the next getCustomers or Customers call reloads from joinWithName_.
		/// Views already handed out are not cleared.
		/// </summary>
		public void resetCustomers() {
			_customers = null;
			_customersCollection = null;
		}
		
		private System.Collections.ObjectModel.ObservableCollection<FAFontUsage> createFontUsageCollection(dradetec.foundation.DRADETECArray objects)
		{
			var col = new System.Collections.ObjectModel.ObservableCollection<FAFontUsage>();
			for(int i = 0; i < objects.count(); i++)
				col.Add(objects.objectAtIndex(i) as FAFontUsage);
			return col;
		}
		
		/// <summary>
		/// Same lazy build as Customers, over getFontUsage, with elements converted by as
		/// FAFontUsage.
		/// </summary>
		public System.Collections.ObjectModel.ObservableCollection<FAFontUsage> FontUsage { 
			get {
				if(_fontUsageCollection == null) {
					_fontUsageCollection = createFontUsageCollection( getFontUsage() );
				}
				return _fontUsageCollection;
			}
		}
		
		/// <summary>
		/// Same order as addToCustomers: load through getFontUsage, append to the raw array, build
		/// or extend the view, then report the insert under "fontUsage".
		/// </summary>
		public void addToFontUsage( dradetec.foundation.DRADETECArray objects ) {
			if(_fontUsage == null)
				_fontUsage = getFontUsage();
			_fontUsage.addObjectsFromArray(objects);
			
			if(_fontUsageCollection == null)
				_fontUsageCollection = createFontUsageCollection(_fontUsage);
			else
			for(int i = 0; i < objects.count(); i++)
				_fontUsageCollection.Add(objects.objectAtIndex(i) as FAFontUsage);
			
			insertObjects_toJoinWithName_(objects, "fontUsage"); 						
		}

		
		public void addToFontUsage( FAFontUsage obj ) {
			addToFontUsage( dradetec.foundation.DRADETECArray.arrayWithObject(obj) );
		}

		/// <summary>
		/// Removes from whichever caches are loaded, then reports the removal under "fontUsage" in
		/// either case.
		/// </summary>
		public void removeFromFontUsage( dradetec.foundation.DRADETECArray objects ) {
			if(_fontUsage != null)
				_fontUsage.removeObjectsFromArray(objects);
			
			if(_fontUsageCollection != null) {
				for(int i = 0; i < objects.count(); i++)
					_fontUsageCollection.Remove(objects.objectAtIndex(i) as FAFontUsage);
			}
			
			removeObjects_fromJoinWithName_(objects, "fontUsage");
		}
		
		public void removeFromFontUsage( FAFontUsage obj ) {
			removeFromFontUsage(dradetec.foundation.DRADETECArray.arrayWithObject(obj));
		}

		/// <summary>
		/// Loads "fontUsage" once and returns an empty array rather than null when the join yields
		/// nothing.
		/// </summary>
		public dradetec.foundation.DRADETECArray getFontUsage() {
			if(_fontUsage == null) {
				_fontUsage = joinWithName_("fontUsage");
				
				if(_fontUsage == null)
					_fontUsage = new dradetec.foundation.DRADETECArray();
			}
			return _fontUsage;
		}
		
		/// <summary>
		/// aValue must not be null because the view is rebuilt from it immediately; no join change
		/// is reported.
		/// </summary>
		public void setFontUsage( dradetec.foundation.DRADETECArray aValue ) {
			_fontUsage = aValue;
			_fontUsageCollection = null;
			_fontUsageCollection = createFontUsageCollection(aValue);
		}
		/// <summary>
		/// Forces fontUsage to reload from the join on its next access.
		/// </summary>
		public void resetFontUsage() {
			_fontUsage = null;
			_fontUsageCollection = null;
		}
		
		/// <summary>
		/// Elements are converted with as IGroup, so the view is typed by interface, and objects
		/// that do not implement IGroup appear as null entries.
		/// </summary>
		private System.Collections.ObjectModel.ObservableCollection<DataContextInterfaces.IGroup> createGroupsCollection(dradetec.foundation.DRADETECArray objects)
		{
			var col = new System.Collections.ObjectModel.ObservableCollection<DataContextInterfaces.IGroup>();
			for(int i = 0; i < objects.count(); i++)
				col.Add(objects.objectAtIndex(i) as DataContextInterfaces.IGroup);
			return col;
		}
		
		public System.Collections.ObjectModel.ObservableCollection<DataContextInterfaces.IGroup> Groups { 
			get {
				if(_groupsCollection == null) {
					_groupsCollection = createGroupsCollection( getGroups() );
				}
				return _groupsCollection;
			}
		}
		
		/// <summary>
		/// Follows the same add order as the other relations. The single-object overload accepts
		/// any IGroup implementation.
		/// </summary>
		public void addToGroups( dradetec.foundation.DRADETECArray objects ) {
			if(_groups == null)
				_groups = getGroups();
			_groups.addObjectsFromArray(objects);
			
			if(_groupsCollection == null)
				_groupsCollection = createGroupsCollection(_groups);
			else
			for(int i = 0; i < objects.count(); i++)
				_groupsCollection.Add(objects.objectAtIndex(i) as DataContextInterfaces.IGroup);
			
			insertObjects_toJoinWithName_(objects, "groups"); 						
		}

		
		public void addToGroups( DataContextInterfaces.IGroup obj ) {
			addToGroups( dradetec.foundation.DRADETECArray.arrayWithObject(obj) );
		}

		/// <summary>
		/// Edits only the loaded caches, then reports the removal under "groups".
		/// </summary>
		public void removeFromGroups( dradetec.foundation.DRADETECArray objects ) {
			if(_groups != null)
				_groups.removeObjectsFromArray(objects);
			
			if(_groupsCollection != null) {
				for(int i = 0; i < objects.count(); i++)
					_groupsCollection.Remove(objects.objectAtIndex(i) as DataContextInterfaces.IGroup);
			}
			
			removeObjects_fromJoinWithName_(objects, "groups");
		}
		
		public void removeFromGroups( DataContextInterfaces.IGroup obj ) {
			removeFromGroups(dradetec.foundation.DRADETECArray.arrayWithObject(obj));
		}

		/// <summary>
		/// Loads "groups" once and stands in an empty array for a null join result.
		/// </summary>
		public dradetec.foundation.DRADETECArray getGroups() {
			if(_groups == null) {
				_groups = joinWithName_("groups");
				
				if(_groups == null)
					_groups = new dradetec.foundation.DRADETECArray();
			}
			return _groups;
		}
		
		/// <summary>
		/// Replaces both group caches without reporting to the base; aValue must be non-null.
		/// </summary>
		public void setGroups( dradetec.foundation.DRADETECArray aValue ) {
			_groups = aValue;
			_groupsCollection = null;
			_groupsCollection = createGroupsCollection(aValue);
		}
		/// <summary>
		/// Clears both group caches so the next access reloads.
		/// </summary>
		public void resetGroups() {
			_groups = null;
			_groupsCollection = null;
		}
		
		/// <summary>
		/// Builds the view with as ILibrary, so any element that implements ILibrary is kept.
		/// </summary>
		private System.Collections.ObjectModel.ObservableCollection<DataContextInterfaces.ILibrary> createLibrariesCollection(dradetec.foundation.DRADETECArray objects)
		{
			var col = new System.Collections.ObjectModel.ObservableCollection<DataContextInterfaces.ILibrary>();
			for(int i = 0; i < objects.count(); i++)
				col.Add(objects.objectAtIndex(i) as DataContextInterfaces.ILibrary);
			return col;
		}
		
		public System.Collections.ObjectModel.ObservableCollection<DataContextInterfaces.ILibrary> Libraries { 
			get {
				if(_librariesCollection == null) {
					_librariesCollection = createLibrariesCollection( getLibraries() );
				}
				return _librariesCollection;
			}
		}
		
		/// <summary>
		/// Adds to an existing view convert each object with as FALibrary before casting to
		/// ILibrary. An element that implements ILibrary but is not an FALibrary is therefore added
		/// here as null, while a view built from scratch by createLibrariesCollection would keep
		/// it.
		/// </summary>
		public void addToLibraries( dradetec.foundation.DRADETECArray objects ) {
			if(_libraries == null)
				_libraries = getLibraries();
			_libraries.addObjectsFromArray(objects);
			
			if(_librariesCollection == null)
				_librariesCollection = createLibrariesCollection(_libraries);
			else
			for(int i = 0; i < objects.count(); i++)
				_librariesCollection.Add((DataContextInterfaces.ILibrary)(objects.objectAtIndex(i) as FALibrary));
			
			insertObjects_toJoinWithName_(objects, "libraries"); 						
		}

		
		/// <summary>
		/// Takes an FALibrary rather than the ILibrary the view holds, in line with the FALibrary
		/// conversion in the array overload.
		/// </summary>
		public void addToLibraries( FALibrary obj ) {
			addToLibraries( dradetec.foundation.DRADETECArray.arrayWithObject(obj) );
		}

		/// <summary>
		/// Removal from the view also converts through FALibrary, so for any other element type
		/// Remove is given null and then removes the first null entry, if there is one.
		/// </summary>
		public void removeFromLibraries( dradetec.foundation.DRADETECArray objects ) {
			if(_libraries != null)
				_libraries.removeObjectsFromArray(objects);
			
			if(_librariesCollection != null) {
				for(int i = 0; i < objects.count(); i++)
					_librariesCollection.Remove((DataContextInterfaces.ILibrary)(objects.objectAtIndex(i) as FALibrary));
			}
			
			removeObjects_fromJoinWithName_(objects, "libraries");
		}
		
		public void removeFromLibraries( FALibrary obj ) {
			removeFromLibraries(dradetec.foundation.DRADETECArray.arrayWithObject(obj));
		}

		/// <summary>
		/// Loads "libraries" once, with an empty array standing in for a null result.
		/// </summary>
		public dradetec.foundation.DRADETECArray getLibraries() {
			if(_libraries == null) {
				_libraries = joinWithName_("libraries");
				
				if(_libraries == null)
					_libraries = new dradetec.foundation.DRADETECArray();
			}
			return _libraries;
		}
		
		public void setLibraries( dradetec.foundation.DRADETECArray aValue ) {
			_libraries = aValue;
			_librariesCollection = null;
			_librariesCollection = createLibrariesCollection(aValue);
		}
		public void resetLibraries() {
			_libraries = null;
			_librariesCollection = null;
		}
		
		private System.Collections.ObjectModel.ObservableCollection<DataContextInterfaces.IPermission> createPermissionsCollection(dradetec.foundation.DRADETECArray objects)
		{
			var col = new System.Collections.ObjectModel.ObservableCollection<DataContextInterfaces.IPermission>();
			for(int i = 0; i < objects.count(); i++)
				col.Add(objects.objectAtIndex(i) as DataContextInterfaces.IPermission);
			return col;
		}
		
		/// <summary>
		/// Lazily built from getPermissions, with elements converted by as IPermission.
		/// </summary>
		public System.Collections.ObjectModel.ObservableCollection<DataContextInterfaces.IPermission> Permissions { 
			get {
				if(_permissionsCollection == null) {
					_permissionsCollection = createPermissionsCollection( getPermissions() );
				}
				return _permissionsCollection;
			}
		}
		
		/// <summary>
		/// Same four steps as addToCustomers, reported under "permissions".
		/// </summary>
		public void addToPermissions( dradetec.foundation.DRADETECArray objects ) {
			if(_permissions == null)
				_permissions = getPermissions();
			_permissions.addObjectsFromArray(objects);
			
			if(_permissionsCollection == null)
				_permissionsCollection = createPermissionsCollection(_permissions);
			else
			for(int i = 0; i < objects.count(); i++)
				_permissionsCollection.Add(objects.objectAtIndex(i) as DataContextInterfaces.IPermission);
			
			insertObjects_toJoinWithName_(objects, "permissions"); 						
		}

		
		public void addToPermissions( DataContextInterfaces.IPermission obj ) {
			addToPermissions( dradetec.foundation.DRADETECArray.arrayWithObject(obj) );
		}

		/// <summary>
		/// Edits only the loaded caches, then reports the removal under "permissions".
		/// </summary>
		public void removeFromPermissions( dradetec.foundation.DRADETECArray objects ) {
			if(_permissions != null)
				_permissions.removeObjectsFromArray(objects);
			
			if(_permissionsCollection != null) {
				for(int i = 0; i < objects.count(); i++)
					_permissionsCollection.Remove(objects.objectAtIndex(i) as DataContextInterfaces.IPermission);
			}
			
			removeObjects_fromJoinWithName_(objects, "permissions");
		}
		
		public void removeFromPermissions( DataContextInterfaces.IPermission obj ) {
			removeFromPermissions(dradetec.foundation.DRADETECArray.arrayWithObject(obj));
		}

		/// <summary>
		/// Loads "permissions" once and never returns null.
		/// </summary>
		public dradetec.foundation.DRADETECArray getPermissions() {
			if(_permissions == null) {
				_permissions = joinWithName_("permissions");
				
				if(_permissions == null)
					_permissions = new dradetec.foundation.DRADETECArray();
			}
			return _permissions;
		}
		
		/// <summary>
		/// Rebuilds the permission view from aValue at once, so a null aValue throws; no join
		/// change is reported.
		/// </summary>
		public void setPermissions( dradetec.foundation.DRADETECArray aValue ) {
			_permissions = aValue;
			_permissionsCollection = null;
			_permissionsCollection = createPermissionsCollection(aValue);
		}
		/// <summary>
		/// Both permission caches are dropped, so the next access reloads them.
		/// </summary>
		public void resetPermissions() {
			_permissions = null;
			_permissionsCollection = null;
		}
		
		private System.Collections.ObjectModel.ObservableCollection<DataContextInterfaces.ISet> createSetsCollection(dradetec.foundation.DRADETECArray objects)
		{
			var col = new System.Collections.ObjectModel.ObservableCollection<DataContextInterfaces.ISet>();
			for(int i = 0; i < objects.count(); i++)
				col.Add(objects.objectAtIndex(i) as DataContextInterfaces.ISet);
			return col;
		}
		
		/// <summary>
		/// Lazily built from getSets, with elements converted by as ISet.
		/// </summary>
		public System.Collections.ObjectModel.ObservableCollection<DataContextInterfaces.ISet> Sets { 
			get {
				if(_setsCollection == null) {
					_setsCollection = createSetsCollection( getSets() );
				}
				return _setsCollection;
			}
		}
		
		/// <summary>
		/// Loads through getSets, appends, builds or extends the view, then reports the insert
		/// under "sets".
		/// </summary>
		public void addToSets( dradetec.foundation.DRADETECArray objects ) {
			if(_sets == null)
				_sets = getSets();
			_sets.addObjectsFromArray(objects);
			
			if(_setsCollection == null)
				_setsCollection = createSetsCollection(_sets);
			else
			for(int i = 0; i < objects.count(); i++)
				_setsCollection.Add(objects.objectAtIndex(i) as DataContextInterfaces.ISet);
			
			insertObjects_toJoinWithName_(objects, "sets"); 						
		}

		
		public void addToSets( DataContextInterfaces.ISet obj ) {
			addToSets( dradetec.foundation.DRADETECArray.arrayWithObject(obj) );
		}

		/// <summary>
		/// Removes only from caches already loaded, then reports the removal under "sets".
		/// </summary>
		public void removeFromSets( dradetec.foundation.DRADETECArray objects ) {
			if(_sets != null)
				_sets.removeObjectsFromArray(objects);
			
			if(_setsCollection != null) {
				for(int i = 0; i < objects.count(); i++)
					_setsCollection.Remove(objects.objectAtIndex(i) as DataContextInterfaces.ISet);
			}
			
			removeObjects_fromJoinWithName_(objects, "sets");
		}
		
		public void removeFromSets( DataContextInterfaces.ISet obj ) {
			removeFromSets(dradetec.foundation.DRADETECArray.arrayWithObject(obj));
		}

		/// <summary>
		/// Loads "sets" once and substitutes an empty array for a null join result.
		/// </summary>
		public dradetec.foundation.DRADETECArray getSets() {
			if(_sets == null) {
				_sets = joinWithName_("sets");
				
				if(_sets == null)
					_sets = new dradetec.foundation.DRADETECArray();
			}
			return _sets;
		}
		
		/// <summary>
		/// Replaces both set caches directly from aValue without informing the base join tracking.
		/// </summary>
		public void setSets( dradetec.foundation.DRADETECArray aValue ) {
			_sets = aValue;
			_setsCollection = null;
			_setsCollection = createSetsCollection(aValue);
		}
		/// <summary>
		/// Clears both set caches so the next access reloads them from joinWithName_.
		/// </summary>
		public void resetSets() {
			_sets = null;
			_setsCollection = null;
		}

	} // end of class FAUser

}
