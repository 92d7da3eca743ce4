/*
 * Represents a record with ten string columns and five to-many relationships: customers,
 * libraries, permissions, sets and users. The columns follow one pattern: a static accessor caches
 * the column slot from the shared meta-info on first use, and the property reads or writes that
 * slot. Each relationship keeps two caches side by side: a DRADETECArray loaded lazily through
 * joinWithName_, and an ObservableCollection built from it for observers. The add and remove
 * methods update the array, then the collection, then call the join insert or remove method with
 * the relationship name. The set methods replace both caches, and the reset methods drop both so
 * the next read reloads.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using dradetec;
using dradetec.collections;
using dradetec.exceptions;
using dradetec.util;
using dradetec.predicate;
using dradetec.sortorder;
using dradetec.eof;
using dradetec.foundation;



namespace cayenne.fapserver.auto{
public abstract class _FAGroup : IDDEOBase
{
  /// <summary>
  /// There is one meta-info per type, keyed by this class's full name. It is shared by all
  /// instances and passed to the base constructor.
  /// </summary>
  protected static DRADETECMetaInfo               _metaInfo                                 = new DRADETECMetaInfo(typeof(_FAGroup).FullName);
                                                                                                        
  /// <summary>
  /// 999 marks a slot that has not been looked up yet. The accessor for each column replaces it on
  /// first call, and every instance shares the result.
  /// </summary>
  protected static int                       _FAGroup_createdColumnIndex               = 999;
  protected static int                       _FAGroup_dsNodeGIDColumnIndex             = 999;
  protected static int                       _FAGroup_dsNodeTypeColumnIndex            = 999;
  protected static int                       _FAGroup_gidColumnIndex                   = 999;
  protected static int                       _FAGroup_gidNumberColumnIndex             = 999;
  protected static int                       _FAGroup_itemDescriptionColumnIndex       = 999;
  protected static int                       _FAGroup_itemDisplayNameColumnIndex       = 999;
  protected static int                       _FAGroup_itemFlagsColumnIndex             = 999;
  protected static int                       _FAGroup_lastModifiedColumnIndex          = 999;
  protected static int                       _FAGroup_realNameColumnIndex              = 999;

  /// <summary>
  /// _customers holds the relationship as loaded or assigned, and _customersCollection mirrors it
  /// for observers. A null in either field means it has not been built yet. The four field pairs
  /// below follow the same pairing.
  /// </summary>
  protected DRADETECArray                 _customers;
  protected ObservableCollection<FACustomer>                  _customersCollection;
  protected DRADETECArray                 _libraries;
  protected ObservableCollection<DataContextInterfaces.ILibrary>                  _librariesCollection;
  protected DRADETECArray                 _permissions;
  protected ObservableCollection<DataContextInterfaces.IPermission>                  _permissionsCollection;
  protected DRADETECArray                 _sets;
  protected ObservableCollection<DataContextInterfaces.ISet>                  _setsCollection;
  protected DRADETECArray                 _users;
  protected ObservableCollection<DataContextInterfaces.IUser>                  _usersCollection;

  /// <summary>
  /// Gives the base class the shared meta-info that the column accessors resolve their slots
  /// against.
  /// </summary>
  public _FAGroup() : base(_metaInfo)
  {
  }
  
  public override DRADETECMetaInfo metaInfo()
  {
    return _metaInfo;
  }

  /// <summary>
  /// The first call looks up the slot of "created" by name and caches it statically, and later
  /// calls return the cached number.
  /// </summary>
  public static int FAGroup_createdColumnIndex()
  {
    if (_FAGroup_createdColumnIndex == 999) {
      _FAGroup_createdColumnIndex = _metaInfo.iVarIndex("created");
    }
    return _FAGroup_createdColumnIndex;
  }
  public String created
  { 
    get 
    {
      // A null passes through the cast, but a stored value that is not a String throws
      // InvalidCastException.
      return (String) storedValueForIndex(FAGroup_createdColumnIndex());
    }
    set 
    {
      takeStoredValueForIndex(value,FAGroup_createdColumnIndex());
    }
  }

  public static int FAGroup_dsNodeGIDColumnIndex()
  {
    if (_FAGroup_dsNodeGIDColumnIndex == 999) {
      _FAGroup_dsNodeGIDColumnIndex = _metaInfo.iVarIndex("dsNodeGID");
    }
    return _FAGroup_dsNodeGIDColumnIndex;
  }
  public String dsNodeGID
  { 
    get 
    {
      return (String) storedValueForIndex(FAGroup_dsNodeGIDColumnIndex());
    }
    set 
    {
      takeStoredValueForIndex(value,FAGroup_dsNodeGIDColumnIndex());
    }
  }

  public static int FAGroup_dsNodeTypeColumnIndex()
  {
    if (_FAGroup_dsNodeTypeColumnIndex == 999) {
      _FAGroup_dsNodeTypeColumnIndex = _metaInfo.iVarIndex("dsNodeType");
    }
    return _FAGroup_dsNodeTypeColumnIndex;
  }
  public String dsNodeType
  { 
    get 
    {
      return (String) storedValueForIndex(FAGroup_dsNodeTypeColumnIndex());
    }
    set 
    {
      takeStoredValueForIndex(value,FAGroup_dsNodeTypeColumnIndex());
    }
  }

  public static int FAGroup_gidColumnIndex()
  {
    if (_FAGroup_gidColumnIndex == 999) {
      _FAGroup_gidColumnIndex = _metaInfo.iVarIndex("gid");
    }
    return _FAGroup_gidColumnIndex;
  }
  public String gid
  { 
    get 
    {
      return (String) storedValueForIndex(FAGroup_gidColumnIndex());
    }
    set 
    {
      takeStoredValueForIndex(value,FAGroup_gidColumnIndex());
    }
  }

  public static int FAGroup_gidNumberColumnIndex()
  {
    if (_FAGroup_gidNumberColumnIndex == 999) {
      _FAGroup_gidNumberColumnIndex = _metaInfo.iVarIndex("gidNumber");
    }
    return _FAGroup_gidNumberColumnIndex;
  }
  public String gidNumber
  { 
    get 
    {
      return (String) storedValueForIndex(FAGroup_gidNumberColumnIndex());
    }
    set 
    {
      takeStoredValueForIndex(value,FAGroup_gidNumberColumnIndex());
    }
  }

  public static int FAGroup_itemDescriptionColumnIndex()
  {
    if (_FAGroup_itemDescriptionColumnIndex == 999) {
      _FAGroup_itemDescriptionColumnIndex = _metaInfo.iVarIndex("itemDescription");
    }
    return _FAGroup_itemDescriptionColumnIndex;
  }
  public String itemDescription
  { 
    get 
    {
      return (String) storedValueForIndex(FAGroup_itemDescriptionColumnIndex());
    }
    set 
    {
      takeStoredValueForIndex(value,FAGroup_itemDescriptionColumnIndex());
    }
  }

  public static int FAGroup_itemDisplayNameColumnIndex()
  {
    if (_FAGroup_itemDisplayNameColumnIndex == 999) {
      _FAGroup_itemDisplayNameColumnIndex = _metaInfo.iVarIndex("itemDisplayName");
    }
    return _FAGroup_itemDisplayNameColumnIndex;
  }
  public String itemDisplayName
  { 
    get 
    {
      return (String) storedValueForIndex(FAGroup_itemDisplayNameColumnIndex());
    }
    set 
    {
      takeStoredValueForIndex(value,FAGroup_itemDisplayNameColumnIndex());
    }
  }

  public static int FAGroup_itemFlagsColumnIndex()
  {
    if (_FAGroup_itemFlagsColumnIndex == 999) {
      _FAGroup_itemFlagsColumnIndex = _metaInfo.iVarIndex("itemFlags");
    }
    return _FAGroup_itemFlagsColumnIndex;
  }
  public String itemFlags
  { 
    get 
    {
      return (String) storedValueForIndex(FAGroup_itemFlagsColumnIndex());
    }
    set 
    {
      takeStoredValueForIndex(value,FAGroup_itemFlagsColumnIndex());
    }
  }

  public static int FAGroup_lastModifiedColumnIndex()
  {
    if (_FAGroup_lastModifiedColumnIndex == 999) {
      _FAGroup_lastModifiedColumnIndex = _metaInfo.iVarIndex("lastModified");
    }
    return _FAGroup_lastModifiedColumnIndex;
  }
  public String lastModified
  { 
    get 
    {
      return (String) storedValueForIndex(FAGroup_lastModifiedColumnIndex());
    }
    set 
    {
      takeStoredValueForIndex(value,FAGroup_lastModifiedColumnIndex());
    }
  }

  /// <summary>
  /// The string "realName" is the only link to the column, so renaming the property without
  /// changing the string keeps the old column.
  /// </summary>
  public static int FAGroup_realNameColumnIndex()
  {
    if (_FAGroup_realNameColumnIndex == 999) {
      _FAGroup_realNameColumnIndex = _metaInfo.iVarIndex("realName");
    }
    return _FAGroup_realNameColumnIndex;
  }
  public String realName
  { 
    get 
    {
      return (String) storedValueForIndex(FAGroup_realNameColumnIndex());
    }
    set 
    {
      takeStoredValueForIndex(value,FAGroup_realNameColumnIndex());
    }
  }

  /// <summary>
  /// Copies the array, in order, into a new collection, so n objects give n entries. The as cast
  /// turns any element that is not an FACustomer into a null entry instead of throwing.
  /// </summary>
  private ObservableCollection<FACustomer> createCustomersCollection(DRADETECArray objects)
  {
    ObservableCollection<FACustomer> collection = new ObservableCollection<FACustomer>();
    for(int i=0;i<objects.count();i++)
    {
      collection.Add(objects.objectAtIndex(i) as FACustomer);
    }
    return collection;
  }

  /// <summary>
  /// The first read builds the collection from getCustomers, which may trigger the join load. Later
  /// reads return the same instance, so observers attached to it see the changes made by the add
  /// and remove methods until setCustomers or resetCustomers replaces or drops it.
  /// </summary>
  public ObservableCollection<FACustomer> Customers
  {
    get
    {
      if(_customersCollection == null)
      {
        _customersCollection = createCustomersCollection(getCustomers());
      }
      return _customersCollection;
    }
  }

  /// <summary>
  /// The objects go into the array first. If the collection does not exist yet, it is then built
  /// from the already extended array, so each new object appears once; if it exists, only the new
  /// objects are appended. Example: the array holds 2 customers and there is no collection, so
  /// adding 1 gives an array of 3 and a fresh collection of 3 entries.
  /// </summary>
  public void addToCustomers(DRADETECArray objects)
  {
    // getCustomers assigns _customers itself. This check only skips that call when the array is
    // already loaded.
    if(_customers==null)
    {
      _customers = getCustomers();
    }
    _customers.addObjectsFromArray(objects);

    if(_customersCollection == null)
    {
      _customersCollection = createCustomersCollection(_customers);
    }
    else
    for(int i=0;i<objects.count();i++)
    {
      // The else has no braces, so it governs the whole loop: objects are appended only to a
      // collection that existed before this call.
      _customersCollection.Add(objects.objectAtIndex(i) as FACustomer);
    }
    // Runs after both caches are updated. If this join call throws, the cached array and
    // collection already contain the new objects.
    insertObjects_toJoinWithName_(objects, "customers");
  }
  /// <summary>
  /// Wraps the single object in a one-element array so both overloads share one path.
  /// </summary>
  public void addToCustomers(FACustomer obj)
  {
    addToCustomers(DRADETECArray.arrayWithObject(obj));
  }
 
  /// <summary>
  /// Only caches that already exist are edited. A relationship that has not been loaded is not
  /// fetched just to remove from it, so a later getCustomers loads whatever joinWithName_ then
  /// returns. ObservableCollection.Remove drops the first matching entry and returns false without
  /// error when the object is absent.
  /// </summary>
  public void removeFromCustomers(DRADETECArray objects)
  {
    if(_customers!=null)
    {
      _customers.removeObjectsFromArray(objects);
    }

    if(_customersCollection != null)
    {
      for(int i=0;i<objects.count();i++)
      {
        _customersCollection.Remove(objects.objectAtIndex(i) as FACustomer);
      }
    }
    removeObjects_fromJoinWithName_(objects, "customers");
  }
  public void removeFromCustomers(FACustomer obj)
  {
    removeFromCustomers(DRADETECArray.arrayWithObject(obj));
  }

  /// <summary>
  /// Loads the relationship once through joinWithName_ and replaces a null result with an empty
  /// array, so this method never returns null. Later calls return the same array until setCustomers
  /// or resetCustomers changes the field.
  /// </summary>
  public DRADETECArray getCustomers()
  {
    if(_customers==null)
    {
      _customers = joinWithName_("customers");
      if(_customers == null)
      {
        _customers = new DRADETECArray();
      }
    }
    return _customers;
  }

  /// <summary>
  /// Replaces both caches and calls neither join method. The collection is a new instance, so code
  /// holding the previous Customers collection no longer sees later changes.
  /// </summary>
  public void setCustomers(DRADETECArray aValue)
  {
    _customers = aValue;
    _customersCollection = null;
    _customersCollection = createCustomersCollection(aValue);
  }

  /// <summary>
  /// Drops both caches, so the next read of Customers, getCustomers or an add call loads again
  /// through joinWithName_. Collections handed out earlier stop receiving updates.
  /// </summary>
  public void resetCustomers()
  {
    _customers = null;
    _customersCollection = null;
  }

  /// <summary>
  /// The collection is typed ILibrary, but each element is cast to the concrete FALibrary. An
  /// element that implements ILibrary without being an FALibrary becomes a null entry.
  /// </summary>
  private ObservableCollection<DataContextInterfaces.ILibrary> createLibrariesCollection(DRADETECArray objects)
  {
    ObservableCollection<DataContextInterfaces.ILibrary> collection = new ObservableCollection<DataContextInterfaces.ILibrary>();
    for(int i=0;i<objects.count();i++)
    {
      collection.Add(objects.objectAtIndex(i) as FALibrary);
    }
    return collection;
  }

  public ObservableCollection<DataContextInterfaces.ILibrary> Libraries
  {
    get
    {
      if(_librariesCollection == null)
      {
        _librariesCollection = createLibrariesCollection(getLibraries());
      }
      return _librariesCollection;
    }
  }

  /// <summary>
  /// Follows the same order as addToCustomers: the array first, then either a fresh collection
  /// built from it or an append of only the new objects, then the join insert for "libraries".
  /// </summary>
  public void addToLibraries(DRADETECArray objects)
  {
    if(_libraries==null)
    {
      _libraries = getLibraries();
    }
    _libraries.addObjectsFromArray(objects);

    if(_librariesCollection == null)
    {
      _librariesCollection = createLibrariesCollection(_libraries);
    }
    else
    for(int i=0;i<objects.count();i++)
    {
      _librariesCollection.Add(objects.objectAtIndex(i) as FALibrary);
    }
    insertObjects_toJoinWithName_(objects, "libraries");
  }
  public void addToLibraries(FALibrary obj)
  {
    addToLibraries(DRADETECArray.arrayWithObject(obj));
  }
 
  public void removeFromLibraries(DRADETECArray objects)
  {
    if(_libraries!=null)
    {
      _libraries.removeObjectsFromArray(objects);
    }

    if(_librariesCollection != null)
    {
      for(int i=0;i<objects.count();i++)
      {
        _librariesCollection.Remove(objects.objectAtIndex(i) as FALibrary);
      }
    }
    removeObjects_fromJoinWithName_(objects, "libraries");
  }
  public void removeFromLibraries(FALibrary obj)
  {
    removeFromLibraries(DRADETECArray.arrayWithObject(obj));
  }

  public DRADETECArray getLibraries()
  {
    if(_libraries==null)
    {
      _libraries = joinWithName_("libraries");
      if(_libraries == null)
      {
        _libraries = new DRADETECArray();
      }
    }
    return _libraries;
  }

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
  /// Casts each element to the interface IPermission itself, so any implementing object is kept.
  /// The single-object add and remove overloads, however, accept only FAPermission.
  /// </summary>
  private ObservableCollection<DataContextInterfaces.IPermission> createPermissionsCollection(DRADETECArray objects)
  {
    ObservableCollection<DataContextInterfaces.IPermission> collection = new ObservableCollection<DataContextInterfaces.IPermission>();
    for(int i=0;i<objects.count();i++)
    {
      collection.Add(objects.objectAtIndex(i) as DataContextInterfaces.IPermission);
    }
    return collection;
  }

  public ObservableCollection<DataContextInterfaces.IPermission> Permissions
  {
    get
    {
      if(_permissionsCollection == null)
      {
        _permissionsCollection = createPermissionsCollection(getPermissions());
      }
      return _permissionsCollection;
    }
  }

  public void addToPermissions(DRADETECArray objects)
  {
    if(_permissions==null)
    {
      _permissions = getPermissions();
    }
    _permissions.addObjectsFromArray(objects);

    if(_permissionsCollection == null)
    {
      _permissionsCollection = createPermissionsCollection(_permissions);
    }
    else
    for(int i=0;i<objects.count();i++)
    {
      _permissionsCollection.Add(objects.objectAtIndex(i) as DataContextInterfaces.IPermission);
    }
    insertObjects_toJoinWithName_(objects, "permissions");
  }
  public void addToPermissions(FAPermission obj)
  {
    addToPermissions(DRADETECArray.arrayWithObject(obj));
  }
 
  public void removeFromPermissions(DRADETECArray objects)
  {
    if(_permissions!=null)
    {
      _permissions.removeObjectsFromArray(objects);
    }

    if(_permissionsCollection != null)
    {
      for(int i=0;i<objects.count();i++)
      {
        _permissionsCollection.Remove(objects.objectAtIndex(i) as DataContextInterfaces.IPermission);
      }
    }
    removeObjects_fromJoinWithName_(objects, "permissions");
  }
  public void removeFromPermissions(FAPermission obj)
  {
    removeFromPermissions(DRADETECArray.arrayWithObject(obj));
  }

  public DRADETECArray getPermissions()
  {
    if(_permissions==null)
    {
      _permissions = joinWithName_("permissions");
      if(_permissions == null)
      {
        _permissions = new DRADETECArray();
      }
    }
    return _permissions;
  }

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
  /// Here the single-object overloads below take the interface ISet, while the other relationships'
  /// overloads take concrete classes.
  /// </summary>
  private ObservableCollection<DataContextInterfaces.ISet> createSetsCollection(DRADETECArray objects)
  {
    ObservableCollection<DataContextInterfaces.ISet> collection = new ObservableCollection<DataContextInterfaces.ISet>();
    for(int i=0;i<objects.count();i++)
    {
      collection.Add(objects.objectAtIndex(i) as DataContextInterfaces.ISet);
    }
    return collection;
  }

  public ObservableCollection<DataContextInterfaces.ISet> Sets
  {
    get
    {
      if(_setsCollection == null)
      {
        _setsCollection = createSetsCollection(getSets());
      }
      return _setsCollection;
    }
  }

  public void addToSets(DRADETECArray objects)
  {
    if(_sets==null)
    {
      _sets = getSets();
    }
    _sets.addObjectsFromArray(objects);

    if(_setsCollection == null)
    {
      _setsCollection = createSetsCollection(_sets);
    }
    else
    for(int i=0;i<objects.count();i++)
    {
      _setsCollection.Add(objects.objectAtIndex(i) as DataContextInterfaces.ISet);
    }
    insertObjects_toJoinWithName_(objects, "sets");
  }
  public void addToSets(DataContextInterfaces.ISet obj)
  {
    addToSets(DRADETECArray.arrayWithObject(obj));
  }
 
  public void removeFromSets(DRADETECArray objects)
  {
    if(_sets!=null)
    {
      _sets.removeObjectsFromArray(objects);
    }

    if(_setsCollection != null)
    {
      for(int i=0;i<objects.count();i++)
      {
        _setsCollection.Remove(objects.objectAtIndex(i) as DataContextInterfaces.ISet);
      }
    }
    removeObjects_fromJoinWithName_(objects, "sets");
  }
  public void removeFromSets(DataContextInterfaces.ISet obj)
  {
    removeFromSets(DRADETECArray.arrayWithObject(obj));
  }

  public DRADETECArray getSets()
  {
    if(_sets==null)
    {
      _sets = joinWithName_("sets");
      if(_sets == null)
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
  /// This builder casts each element to the interface IUser, whereas addToUsers and removeFromUsers
  /// cast each object to FAUser.
  /// </summary>
  private ObservableCollection<DataContextInterfaces.IUser> createUsersCollection(DRADETECArray objects)
  {
    ObservableCollection<DataContextInterfaces.IUser> collection = new ObservableCollection<DataContextInterfaces.IUser>();
    for(int i=0;i<objects.count();i++)
    {
      collection.Add(objects.objectAtIndex(i) as DataContextInterfaces.IUser);
    }
    return collection;
  }

  public ObservableCollection<DataContextInterfaces.IUser> Users
  {
    get
    {
      if(_usersCollection == null)
      {
        _usersCollection = createUsersCollection(getUsers());
      }
      return _usersCollection;
    }
  }

  public void addToUsers(DRADETECArray objects)
  {
    if(_users==null)
    {
      _users = getUsers();
    }
    _users.addObjectsFromArray(objects);

    if(_usersCollection == null)
    {
      _usersCollection = createUsersCollection(_users);
    }
    else
    for(int i=0;i<objects.count();i++)
    {
      // An object that is not an FAUser is appended here as a null entry, while the array still
      // receives the original object.
      _usersCollection.Add(objects.objectAtIndex(i) as FAUser);
    }
    insertObjects_toJoinWithName_(objects, "users");
  }
  public void addToUsers(FAUser obj)
  {
    addToUsers(DRADETECArray.arrayWithObject(obj));
  }
 
  public void removeFromUsers(DRADETECArray objects)
  {
    if(_users!=null)
    {
      _users.removeObjectsFromArray(objects);
    }

    if(_usersCollection != null)
    {
      for(int i=0;i<objects.count();i++)
      {
        _usersCollection.Remove(objects.objectAtIndex(i) as FAUser);
      }
    }
    removeObjects_fromJoinWithName_(objects, "users");
  }
  public void removeFromUsers(FAUser obj)
  {
    removeFromUsers(DRADETECArray.arrayWithObject(obj));
  }

  public DRADETECArray getUsers()
  {
    if(_users==null)
    {
      _users = joinWithName_("users");
      if(_users == null)
      {
        _users = new DRADETECArray();
      }
    }
    return _users;
  }

  public void setUsers(DRADETECArray aValue)
  {
    _users = aValue;
    _usersCollection = null;
    _usersCollection = createUsersCollection(aValue);
  }

  /// <summary>
  /// As with the other reset methods, the next read of Users or getUsers fetches the relationship
  /// again through joinWithName_.
  /// </summary>
  public void resetUsers()
  {
    _users = null;
    _usersCollection = null;
  }

}
}
