/*
 * Exposes a stored record's scalar attributes and its to-many relationships as typed members,
 * keeping all state in the base class's index-addressed value store and its named joins. Each
 * scalar attribute pairs a static accessor, which looks up its column index once through the
 * shared meta info and caches it for every instance, with a string property that reads or writes
 * the value at that index. Each relationship keeps two per-instance caches that fill on first use:
 * the raw array returned by the named join, and an observable collection built from it for
 * binding. Add and remove methods update whichever caches are loaded and then pass the same
 * objects to the join. Set and reset methods change only the local caches.
 */
using System;
using System.Collections.ObjectModel;
using DataContextInterfaces;
using dradetec.eof;
using dradetec.foundation;

namespace cayenne.fapserver.auto {
  /// <summary>
  /// Abstract, so only derived types are created; attribute values live in the store inherited from
  /// IDDEOBase, and the only instance fields declared here are the relationship caches.
  /// </summary>
  public abstract class _FASet : IDDEOBase {
    /// <summary>
    /// One meta info object, keyed by this class's full name, is shared by all instances and by
    /// every static column-index lookup; the constructor passes it to the base and metaInfo()
    /// returns it.
    /// </summary>
    protected static DRADETECMetaInfo _metaInfo = new DRADETECMetaInfo(typeof(_FASet).FullName);
    /// <summary>
    /// Column-index caches start at 999, which each accessor treats as "not resolved yet"; because
    /// they are static, the first lookup by any instance fixes the value for all of them, and an
    /// attribute whose real index were 999 would be looked up again on each call.
    /// </summary>
    protected static int _FASet_byteLengthColumnIndex = 999;
    protected static int _FASet_clientGIDColumnIndex = 999;
    protected static int _FASet_createdColumnIndex = 999;
    protected static int _FASet_fontCountColumnIndex = 999;
    protected static int _FASet_gidColumnIndex = 999;
    protected static int _FASet_itemDescriptionColumnIndex = 999;
    protected static int _FASet_itemDisplayNameColumnIndex = 999;
    protected static int _FASet_itemFlagsColumnIndex = 999;
    protected static int _FASet_lastModifiedColumnIndex = 999;

    /// <summary>
    /// Hands the shared static meta info to the base rather than building one per object.
    /// </summary>
    public _FASet() : base(_metaInfo) {}

    public override DRADETECMetaInfo metaInfo() { return _metaInfo; }

    /// <summary>
    /// Resolves the byteLength index by name through iVarIndex on first use and then returns the
    /// cached value; for example, if the lookup returns 3, later calls return 3 without calling
    /// iVarIndex again. The other attribute accessors below follow the same steps with their own
    /// field and name.
    /// </summary>
    public static int FASet_byteLengthColumnIndex() {
      if (_FASet_byteLengthColumnIndex == 999) {
        _FASet_byteLengthColumnIndex = _metaInfo.iVarIndex("byteLength");
      }
      return _FASet_byteLengthColumnIndex;
    }
    /// <summary>
    /// Reads and writes go straight to the base store at the cached index. The getter uses an
    /// explicit cast, so an empty (null) slot yields null while a stored value that is not a string
    /// throws InvalidCastException; every attribute property below behaves the same way.
    /// </summary>
    public String byteLength {
      get {
        return (String)storedValueForIndex(FASet_byteLengthColumnIndex());
      }
      set {
        takeStoredValueForIndex(value, FASet_byteLengthColumnIndex());
      }
    }

    public static int FASet_clientGIDColumnIndex() {
      if (_FASet_clientGIDColumnIndex == 999) {
        _FASet_clientGIDColumnIndex = _metaInfo.iVarIndex("clientGID");
      }
      return _FASet_clientGIDColumnIndex;
    }
    public String clientGID {
      get {
        return (String)storedValueForIndex(FASet_clientGIDColumnIndex());
      }
      set {
        takeStoredValueForIndex(value, FASet_clientGIDColumnIndex());
      }
    }

    public static int FASet_createdColumnIndex() {
      if (_FASet_createdColumnIndex == 999) {
        _FASet_createdColumnIndex = _metaInfo.iVarIndex("created");
      }
      return _FASet_createdColumnIndex;
    }
    public String created {
      get {
        return (String)storedValueForIndex(FASet_createdColumnIndex());
      }
      set {
        takeStoredValueForIndex(value, FASet_createdColumnIndex());
      }
    }

    public static int FASet_fontCountColumnIndex() {
      if (_FASet_fontCountColumnIndex == 999) {
        _FASet_fontCountColumnIndex = _metaInfo.iVarIndex("fontCount");
      }
      return _FASet_fontCountColumnIndex;
    }
    public String fontCount {
      get {
        return (String)storedValueForIndex(FASet_fontCountColumnIndex());
      }
      set {
        takeStoredValueForIndex(value, FASet_fontCountColumnIndex());
      }
    }

    public static int FASet_gidColumnIndex() {
      if (_FASet_gidColumnIndex == 999) {
        _FASet_gidColumnIndex = _metaInfo.iVarIndex("gid");
      }
      return _FASet_gidColumnIndex;
    }
    public String gid {
      get {
        return (String)storedValueForIndex(FASet_gidColumnIndex());
      }
      set {
        takeStoredValueForIndex(value, FASet_gidColumnIndex());
      }
    }

    public static int FASet_itemDescriptionColumnIndex() {
      if (_FASet_itemDescriptionColumnIndex == 999) {
        _FASet_itemDescriptionColumnIndex = _metaInfo.iVarIndex("itemDescription");
      }
      return _FASet_itemDescriptionColumnIndex;
    }
    public String itemDescription {
      get {
        return (String)storedValueForIndex(FASet_itemDescriptionColumnIndex());
      }
      set {
        takeStoredValueForIndex(value, FASet_itemDescriptionColumnIndex());
      }
    }

    public static int FASet_itemDisplayNameColumnIndex() {
      if (_FASet_itemDisplayNameColumnIndex == 999) {
        _FASet_itemDisplayNameColumnIndex = _metaInfo.iVarIndex("itemDisplayName");
      }
      return _FASet_itemDisplayNameColumnIndex;
    }
    public String itemDisplayName {
      get {
        return (String)storedValueForIndex(FASet_itemDisplayNameColumnIndex());
      }
      set {
        takeStoredValueForIndex(value, FASet_itemDisplayNameColumnIndex());
      }
    }

    public static int FASet_itemFlagsColumnIndex() {
      if (_FASet_itemFlagsColumnIndex == 999) {
        _FASet_itemFlagsColumnIndex = _metaInfo.iVarIndex("itemFlags");
      }
      return _FASet_itemFlagsColumnIndex;
    }
    public String itemFlags {
      get {
        return (String)storedValueForIndex(FASet_itemFlagsColumnIndex());
      }
      set {
        takeStoredValueForIndex(value, FASet_itemFlagsColumnIndex());
      }
    }

    public static int FASet_lastModifiedColumnIndex() {
      if (_FASet_lastModifiedColumnIndex == 999) {
        _FASet_lastModifiedColumnIndex = _metaInfo.iVarIndex("lastModified");
      }
      return _FASet_lastModifiedColumnIndex;
    }
    public String lastModified {
      get {
        return (String)storedValueForIndex(FASet_lastModifiedColumnIndex());
      }
      set {
        takeStoredValueForIndex(value, FASet_lastModifiedColumnIndex());
      }
    }


    /// <summary>
    /// Copies the array into a new observable collection in index order. Each element is converted
    /// with as, so one that is not a FACustomer becomes a null entry instead of raising an
    /// exception; a null array throws when count() is called.
    /// </summary>
    private ObservableCollection<FACustomer> createCustomersCollection(
        DRADETECArray objects) {
      ObservableCollection<FACustomer> retCollection =
        new ObservableCollection<FACustomer>();

      for (int i = 0; i < objects.count(); i++) {
        retCollection.Add(objects.objectAtIndex(i) as FACustomer);
      }

      return retCollection;
    }

    /// <summary>
    /// Raw relationship cache filled from the customers join; null means not loaded yet, which
    /// getCustomers, addToCustomers and resetCustomers rely on.
    /// </summary>
    protected DRADETECArray _customers;
    /// <summary>
    /// Bindable copy of _customers, kept in step by the add, remove and set methods; it is a
    /// separate collection, so editing it directly changes neither _customers nor the join.
    /// </summary>
    protected ObservableCollection<FACustomer> _customersCollection;

    /// <summary>
    /// Built on first read from getCustomers(), which may fetch through the join; later reads
    /// return the same instance, so bound observers keep getting change events until a set or reset
    /// replaces it.
    /// </summary>
    public ObservableCollection<FACustomer> Customers {
      get {
        if (_customersCollection == null) {
          _customersCollection = createCustomersCollection(getCustomers());
        }
        return _customersCollection;
      }
    }

    /// <summary>
    /// Loads the current relationship first so the new objects are appended to what is stored
    /// instead of to a fresh array.
    /// </summary>
    public void addToCustomers(DRADETECArray objects) {
      if (_customers == null) {
        _customers = getCustomers();
      }
      _customers.addObjectsFromArray(objects);

      // A collection built now from _customers already contains the new objects, which is why the
      // one-by-one append runs only for an existing collection; doing both would list each new
      // customer twice. Example: 2 stored, 1 added gives a fresh collection of 3 from the array,
      // or an existing collection of 2 plus the 1 appended.
      if (_customersCollection == null) {
        _customersCollection = createCustomersCollection(_customers);
      }
      else
      for (int i = 0; i < objects.count(); i++) {
        _customersCollection.Add(objects.objectAtIndex(i) as FACustomer);
      }

      // The join is told last, after both local caches show the addition.
      insertObjects_toJoinWithName_(objects, "customers");
    }

    /// <summary>
    /// Wraps the single object in a one-element array so it takes the same path as a batch add.
    /// </summary>
    public void addToCustomers(FACustomer obj) {
      addToCustomers(DRADETECArray.arrayWithObject(obj));
    }

    /// <summary>
    /// Unlike adding, removal never loads the relationship: caches that are still null stay null
    /// and are filled from the join on their next read.
    /// </summary>
    public void removeFromCustomers(DRADETECArray objects) {
      if (_customers != null) {
        _customers.removeObjectsFromArray(objects);
      }

      if (_customersCollection != null) {
        for (int i = 0; i < objects.count(); i++) {
          // ObservableCollection.Remove deletes only the first matching entry and returns false
          // without change for an object it does not hold.
          _customersCollection.Remove(objects.objectAtIndex(i) as FACustomer);
        }
      }

      // The join is told in every case, whether or not either local cache was loaded.
      removeObjects_fromJoinWithName_(objects, "customers");
    }

    public void removeFromCustomers(FACustomer obj) {
      removeFromCustomers(DRADETECArray.arrayWithObject(obj));
    }

    /// <summary>
    /// Fetches through the named join once and caches the result; a null result becomes an empty
    /// array, so callers and the add path can always call count() and addObjectsFromArray on it.
    /// The cached array is reused until resetCustomers clears it.
    /// </summary>
    public DRADETECArray getCustomers() {
      if (_customers == null) {
        _customers = joinWithName_("customers");
        if (_customers == null) {
          _customers = new DRADETECArray();
        }
      }
      return _customers;
    }

    /// <summary>
    /// Replaces both caches with the given array and a collection rebuilt from it; nothing is sent
    /// to the join, so only what this object reports locally changes. A null argument throws inside
    /// the collection builder, after _customers has already been set to null.
    /// </summary>
    public void setCustomers(DRADETECArray aValue) {
      _customers = aValue;
      this._customersCollection = null;
      this._customersCollection = createCustomersCollection(aValue);
    }

    /// <summary>
    /// Drops both caches so the next read of getCustomers or Customers fetches from the join again;
    /// anything still bound to the old collection keeps the old instance.
    /// </summary>
    public void resetCustomers() {
      _customers = null;
      this._customersCollection = null;
    }




    /// <summary>
    /// Same cache pair and method set as the customers relationship, here for the fontFiles join
    /// with FAFontFile elements.
    /// </summary>
    private ObservableCollection<FAFontFile> createFontFilesCollection(
        DRADETECArray objects) {
      ObservableCollection<FAFontFile> retCollection =
        new ObservableCollection<FAFontFile>();

      for (int i = 0; i < objects.count(); i++) {
        retCollection.Add(objects.objectAtIndex(i) as FAFontFile);
      }

      return retCollection;
    }

    protected DRADETECArray _fontFiles;
    protected ObservableCollection<FAFontFile> _fontFilesCollection;

    public ObservableCollection<FAFontFile> FontFiles {
      get {
        if (_fontFilesCollection == null) {
          _fontFilesCollection = createFontFilesCollection(getFontFiles());
        }
        return _fontFilesCollection;
      }
    }

    public void addToFontFiles(DRADETECArray objects) {
      if (_fontFiles == null) {
        _fontFiles = getFontFiles();
      }
      _fontFiles.addObjectsFromArray(objects);

      if (_fontFilesCollection == null) {
        _fontFilesCollection = createFontFilesCollection(_fontFiles);
      }
      else
      for (int i = 0; i < objects.count(); i++) {
        _fontFilesCollection.Add(objects.objectAtIndex(i) as FAFontFile);
      }

      // As with customers, the join is updated after the local array and collection.
      insertObjects_toJoinWithName_(objects, "fontFiles");
    }

    public void addToFontFiles(FAFontFile obj) {
      addToFontFiles(DRADETECArray.arrayWithObject(obj));
    }

    public void removeFromFontFiles(DRADETECArray objects) {
      if (_fontFiles != null) {
        _fontFiles.removeObjectsFromArray(objects);
      }

      if (_fontFilesCollection != null) {
        for (int i = 0; i < objects.count(); i++) {
          _fontFilesCollection.Remove(objects.objectAtIndex(i) as FAFontFile);
        }
      }

      removeObjects_fromJoinWithName_(objects, "fontFiles");
    }

    public void removeFromFontFiles(FAFontFile obj) {
      removeFromFontFiles(DRADETECArray.arrayWithObject(obj));
    }

    public DRADETECArray getFontFiles() {
      if (_fontFiles == null) {
        _fontFiles = joinWithName_("fontFiles");
        if (_fontFiles == null) {
          _fontFiles = new DRADETECArray();
        }
      }
      return _fontFiles;
    }

    public void setFontFiles(DRADETECArray aValue) {
      _fontFiles = aValue;
      this._fontFilesCollection = null;
      this._fontFilesCollection = createFontFilesCollection(aValue);
    }

    public void resetFontFiles() {
      _fontFiles = null;
      this._fontFilesCollection = null;
    }




    /// <summary>
    /// Elements are converted to IFont when the collection is built from an array, while the add
    /// and remove paths below convert to FAFont.
    /// </summary>
    private ObservableCollection<IFont> createFontsCollection(
        DRADETECArray objects) {
      ObservableCollection<IFont> retCollection =
        new ObservableCollection<IFont>();

      for (int i = 0; i < objects.count(); i++) {
        retCollection.Add(objects.objectAtIndex(i) as IFont);
      }

      return retCollection;
    }

    protected DRADETECArray _fonts;
    protected ObservableCollection<IFont> _fontsCollection;

    public ObservableCollection<IFont> Fonts {
      get {
        if (_fontsCollection == null) {
          _fontsCollection = createFontsCollection(getFonts());
        }
        return _fontsCollection;
      }
    }

    public void addToFonts(DRADETECArray objects) {
      if (_fonts == null) {
        _fonts = getFonts();
      }
      _fonts.addObjectsFromArray(objects);

      if (_fontsCollection == null) {
        _fontsCollection = createFontsCollection(_fonts);
      }
      else
      for (int i = 0; i < objects.count(); i++) {
        // An object that is not an FAFont is appended here as a null entry, whereas building from
        // the array would keep any IFont.
        _fontsCollection.Add(objects.objectAtIndex(i) as FAFont);
      }

      insertObjects_toJoinWithName_(objects, "fonts");
    }

    public void addToFonts(FAFont obj) {
      addToFonts(DRADETECArray.arrayWithObject(obj));
    }

    public void removeFromFonts(DRADETECArray objects) {
      if (_fonts != null) {
        _fonts.removeObjectsFromArray(objects);
      }

      if (_fontsCollection != null) {
        for (int i = 0; i < objects.count(); i++) {
          _fontsCollection.Remove(objects.objectAtIndex(i) as FAFont);
        }
      }

      // Removal from the join happens even when neither local cache is loaded.
      removeObjects_fromJoinWithName_(objects, "fonts");
    }

    public void removeFromFonts(FAFont obj) {
      removeFromFonts(DRADETECArray.arrayWithObject(obj));
    }

    public DRADETECArray getFonts() {
      if (_fonts == null) {
        _fonts = joinWithName_("fonts");
        if (_fonts == null) {
          _fonts = new DRADETECArray();
        }
      }
      return _fonts;
    }

    public void setFonts(DRADETECArray aValue) {
      _fonts = aValue;
      this._fontsCollection = null;
      this._fontsCollection = createFontsCollection(aValue);
    }

    public void resetFonts() {
      _fonts = null;
      this._fontsCollection = null;
    }




    /// <summary>
    /// Same pattern for the groups join, converting to IGroup when building from an array and to
    /// FAGroup on add and remove.
    /// </summary>
    private ObservableCollection<IGroup> createGroupsCollection(
        DRADETECArray objects) {
      ObservableCollection<IGroup> retCollection =
        new ObservableCollection<IGroup>();

      for (int i = 0; i < objects.count(); i++) {
        retCollection.Add(objects.objectAtIndex(i) as IGroup);
      }

      return retCollection;
    }

    protected DRADETECArray _groups;
    protected ObservableCollection<IGroup> _groupsCollection;

    public ObservableCollection<IGroup> Groups {
      get {
        if (_groupsCollection == null) {
          _groupsCollection = createGroupsCollection(getGroups());
        }
        return _groupsCollection;
      }
    }

    public void addToGroups(DRADETECArray objects) {
      if (_groups == null) {
        _groups = getGroups();
      }
      _groups.addObjectsFromArray(objects);

      if (_groupsCollection == null) {
        _groupsCollection = createGroupsCollection(_groups);
      }
      else
      for (int i = 0; i < objects.count(); i++) {
        _groupsCollection.Add(objects.objectAtIndex(i) as FAGroup);
      }

      insertObjects_toJoinWithName_(objects, "groups");
    }

    public void addToGroups(FAGroup obj) {
      addToGroups(DRADETECArray.arrayWithObject(obj));
    }

    public void removeFromGroups(DRADETECArray objects) {
      if (_groups != null) {
        _groups.removeObjectsFromArray(objects);
      }

      if (_groupsCollection != null) {
        for (int i = 0; i < objects.count(); i++) {
          _groupsCollection.Remove(objects.objectAtIndex(i) as FAGroup);
        }
      }

      removeObjects_fromJoinWithName_(objects, "groups");
    }

    public void removeFromGroups(FAGroup obj) {
      removeFromGroups(DRADETECArray.arrayWithObject(obj));
    }

    public DRADETECArray getGroups() {
      if (_groups == null) {
        _groups = joinWithName_("groups");
        if (_groups == null) {
          _groups = new DRADETECArray();
        }
      }
      return _groups;
    }

    public void setGroups(DRADETECArray aValue) {
      _groups = aValue;
      this._groupsCollection = null;
      this._groupsCollection = createGroupsCollection(aValue);
    }

    public void resetGroups() {
      _groups = null;
      this._groupsCollection = null;
    }




    /// <summary>
    /// Relationship to other sets under the sets join, with its own array and collection caches.
    /// </summary>
    private ObservableCollection<ISet> createSetsCollection(
        DRADETECArray objects) {
      ObservableCollection<ISet> retCollection =
        new ObservableCollection<ISet>();

      for (int i = 0; i < objects.count(); i++) {
        retCollection.Add(objects.objectAtIndex(i) as ISet);
      }

      return retCollection;
    }

    protected DRADETECArray _sets;
    protected ObservableCollection<ISet> _setsCollection;

    public ObservableCollection<ISet> Sets {
      get {
        if (_setsCollection == null) {
          _setsCollection = createSetsCollection(getSets());
        }
        return _setsCollection;
      }
      // The setter swaps only the bindable collection; _sets and the join are untouched, and later
      // adds and removes act on whatever collection was assigned. Assigning null makes the next
      // read rebuild it from getSets().
      set {
        this._setsCollection = value;
      }
    }

    public void addToSets(DRADETECArray objects) {
      if (_sets == null) {
        _sets = getSets();
      }
      _sets.addObjectsFromArray(objects);

      if (_setsCollection == null) {
        _setsCollection = createSetsCollection(_sets);
      }
      else
      for (int i = 0; i < objects.count(); i++) {
        // Elements that are not FASet instances are appended as null entries.
        _setsCollection.Add(objects.objectAtIndex(i) as FASet);
      }

      insertObjects_toJoinWithName_(objects, "sets");
    }

    public void addToSets(FASet obj) {
      addToSets(DRADETECArray.arrayWithObject(obj));
    }

    public void removeFromSets(DRADETECArray objects) {
      if (_sets != null) {
        _sets.removeObjectsFromArray(objects);
      }

      if (_setsCollection != null) {
        for (int i = 0; i < objects.count(); i++) {
          _setsCollection.Remove(objects.objectAtIndex(i) as FASet);
        }
      }

      removeObjects_fromJoinWithName_(objects, "sets");
    }

    public void removeFromSets(FASet obj) {
      removeFromSets(DRADETECArray.arrayWithObject(obj));
    }

    public DRADETECArray getSets() {
      if (_sets == null) {
        _sets = joinWithName_("sets");
        if (_sets == null) {
          _sets = new DRADETECArray();
        }
      }
      return _sets;
    }

    public void setSets(DRADETECArray aValue) {
      _sets = aValue;
      this._setsCollection = null;
      this._setsCollection = createSetsCollection(aValue);
    }

    public void resetSets() {
      _sets = null;
      this._setsCollection = null;
    }




    /// <summary>
    /// A second relationship to sets, stored under the subSets join with separate caches, so its
    /// contents are independent of Sets.
    /// </summary>
    private ObservableCollection<ISet> createSubSetsCollection(
        DRADETECArray objects) {
      ObservableCollection<ISet> retCollection =
        new ObservableCollection<ISet>();

      for (int i = 0; i < objects.count(); i++) {
        retCollection.Add(objects.objectAtIndex(i) as ISet);
      }

      return retCollection;
    }

    protected DRADETECArray _subSets;
    protected ObservableCollection<ISet> _subSetsCollection;

    public ObservableCollection<ISet> SubSets {
      get {
        if (_subSetsCollection == null) {
          _subSetsCollection = createSubSetsCollection(getSubSets());
        }
        return _subSetsCollection;
      }
      // As with Sets, replaces only the collection, leaving _subSets and the join unchanged.
      set {
        this._subSetsCollection = value;
      }
    }

    public void addToSubSets(DRADETECArray objects) {
      if (_subSets == null) {
        _subSets = getSubSets();
      }
      _subSets.addObjectsFromArray(objects);

      if (_subSetsCollection == null) {
        _subSetsCollection = createSubSetsCollection(_subSets);
      }
      else
      for (int i = 0; i < objects.count(); i++) {
        _subSetsCollection.Add(objects.objectAtIndex(i) as FASet);
      }

      insertObjects_toJoinWithName_(objects, "subSets");
    }

    public void addToSubSets(FASet obj) {
      addToSubSets(DRADETECArray.arrayWithObject(obj));
    }

    public void removeFromSubSets(DRADETECArray objects) {
      if (_subSets != null) {
        _subSets.removeObjectsFromArray(objects);
      }

      if (_subSetsCollection != null) {
        for (int i = 0; i < objects.count(); i++) {
          _subSetsCollection.Remove(objects.objectAtIndex(i) as FASet);
        }
      }

      removeObjects_fromJoinWithName_(objects, "subSets");
    }

    public void removeFromSubSets(FASet obj) {
      removeFromSubSets(DRADETECArray.arrayWithObject(obj));
    }

    public DRADETECArray getSubSets() {
      if (_subSets == null) {
        _subSets = joinWithName_("subSets");
        if (_subSets == null) {
          _subSets = new DRADETECArray();
        }
      }
      return _subSets;
    }

    /// <summary>
    /// Updates only the local caches; the subSets join is not told about the new array.
    /// </summary>
    public void setSubSets(DRADETECArray aValue) {
      _subSets = aValue;
      this._subSetsCollection = null;
      this._subSetsCollection = createSubSetsCollection(aValue);
    }

    public void resetSubSets() {
      _subSets = null;
      this._subSetsCollection = null;
    }




    /// <summary>
    /// Same pattern for the users join, converting to IUser when building from an array and to
    /// FAUser on add and remove.
    /// </summary>
    private ObservableCollection<IUser> createUsersCollection(
        DRADETECArray objects) {
      ObservableCollection<IUser> retCollection =
        new ObservableCollection<IUser>();

      for (int i = 0; i < objects.count(); i++) {
        retCollection.Add(objects.objectAtIndex(i) as IUser);
      }

      return retCollection;
    }

    protected DRADETECArray _users;
    protected ObservableCollection<IUser> _usersCollection;

    public ObservableCollection<IUser> Users {
      get {
        if (_usersCollection == null) {
          _usersCollection = createUsersCollection(getUsers());
        }
        return _usersCollection;
      }
    }

    public void addToUsers(DRADETECArray objects) {
      if (_users == null) {
        _users = getUsers();
      }
      _users.addObjectsFromArray(objects);

      if (_usersCollection == null) {
        _usersCollection = createUsersCollection(_users);
      }
      else
      for (int i = 0; i < objects.count(); i++) {
        _usersCollection.Add(objects.objectAtIndex(i) as FAUser);
      }

      // The join is updated only after the local caches, so a failure here leaves the new users in
      // _users and _usersCollection.
      insertObjects_toJoinWithName_(objects, "users");
    }

    public void addToUsers(FAUser obj) {
      addToUsers(DRADETECArray.arrayWithObject(obj));
    }

    public void removeFromUsers(DRADETECArray objects) {
      if (_users != null) {
        _users.removeObjectsFromArray(objects);
      }

      if (_usersCollection != null) {
        for (int i = 0; i < objects.count(); i++) {
          _usersCollection.Remove(objects.objectAtIndex(i) as FAUser);
        }
      }

      removeObjects_fromJoinWithName_(objects, "users");
    }

    public void removeFromUsers(FAUser obj) {
      removeFromUsers(DRADETECArray.arrayWithObject(obj));
    }

    public DRADETECArray getUsers() {
      if (_users == null) {
        _users = joinWithName_("users");
        if (_users == null) {
          _users = new DRADETECArray();
        }
      }
      return _users;
    }

    public void setUsers(DRADETECArray aValue) {
      _users = aValue;
      this._usersCollection = null;
      this._usersCollection = createUsersCollection(aValue);
    }

    /// <summary>
    /// Clears both caches so the next read of Users or getUsers reloads from the users join.
    /// </summary>
    public void resetUsers() {
      _users = null;
      this._usersCollection = null;
    }

  }
}
