/*
 * Gives a data object string-valued attributes and three to-many lists: customers, fonts and
 * queryKeys. The attributes are read and written through base-class slots, and each slot index is
 * looked up by name from one shared metadata object on first use, then cached in a static field.
 * Each list is held twice: once as a DRADETECArray fetched lazily through joinWithName_, and once
 * as an ObservableCollection mirror built from that array on first read. The add and remove
 * methods change the array, then the mirror if it exists, then pass the same objects to the
 * base-class join of the same name. The set methods replace the array and rebuild the mirror,
 * while the reset methods clear both so the next read fetches again.
 */
namespace cayenne.fapserver.auto {
  using System;
  using System.Collections.Generic;
  using System.Collections.ObjectModel;
  
  public abstract class _FASmartSet : dradetec.eof.IDDEOBase {
    /// <summary>
    /// One metadata object is shared by every instance of this type and passed to the base
    /// constructor; all the static index lookups below query it by attribute name.
    /// </summary>
    protected static dradetec.eof.DRADETECMetaInfo _metaInfo = new dradetec.eof.DRADETECMetaInfo(typeof(_FASmartSet).FullName);
    /// <summary>
    /// Each list uses an array field paired with a collection field; null in either means that form
    /// has not been loaded or built yet.
    /// </summary>
    protected dradetec.foundation.DRADETECArray _customers;
    protected ObservableCollection<FACustomer> _customersCollection;
    protected dradetec.foundation.DRADETECArray _fonts;
    protected ObservableCollection<FAFont> _fontsCollection;
    protected dradetec.foundation.DRADETECArray _queryKeys;
    protected ObservableCollection<FAQueryKey> _queryKeysCollection;
    
    public _FASmartSet() : base(_metaInfo) {
      return;
    }
    public override dradetec.eof.DRADETECMetaInfo metaInfo() {
      return _metaInfo;
    }
    /// <summary>
    /// The value 999 marks an index not yet looked up, so the first call asks
    /// _metaInfo.iVarIndex("byteLength") and later calls return the cached static value. Every
    /// *ColumnIndex method below works the same way.
    /// </summary>
    public static int FASmartSet_byteLengthColumnIndex() {
      if (_FASmartSet_byteLengthColumnIndex == 999) {
        _FASmartSet_byteLengthColumnIndex = _metaInfo.iVarIndex("byteLength");
      }
      return _FASmartSet_byteLengthColumnIndex;
    }
    /// <summary>
    /// The field is static, so one lookup serves all instances; it starts at 999 so the method
    /// above knows to fetch it.
    /// </summary>
    protected static int _FASmartSet_byteLengthColumnIndex = 999;
    public String byteLength {
      get {
        // The explicit cast passes null through but throws InvalidCastException if the slot holds
        // anything other than a string. Every property here is typed String, including counts and
        // dates.
        return (String) storedValueForIndex(FASmartSet_byteLengthColumnIndex());
      }
      set {
        takeStoredValueForIndex(value, FASmartSet_byteLengthColumnIndex());
      }
    }
    
    public static int FASmartSet_clientGIDColumnIndex() {
      if (_FASmartSet_clientGIDColumnIndex == 999) {
        _FASmartSet_clientGIDColumnIndex = _metaInfo.iVarIndex("clientGID");
      }
      return _FASmartSet_clientGIDColumnIndex;
    }
    protected static int _FASmartSet_clientGIDColumnIndex = 999;
    public String clientGID {
      get {
        return (String) storedValueForIndex(FASmartSet_clientGIDColumnIndex());
      }
      set {
        takeStoredValueForIndex(value, FASmartSet_clientGIDColumnIndex());
      }
    }
    
    public static int FASmartSet_createdColumnIndex() {
      if (_FASmartSet_createdColumnIndex == 999) {
        _FASmartSet_createdColumnIndex = _metaInfo.iVarIndex("created");
      }
      return _FASmartSet_createdColumnIndex;
    }
    protected static int _FASmartSet_createdColumnIndex = 999;
    public String created {
      get {
        return (String) storedValueForIndex(FASmartSet_createdColumnIndex());
      }
      set {
        takeStoredValueForIndex(value, FASmartSet_createdColumnIndex());
      }
    }
    
    public static int FASmartSet_fontCountColumnIndex() {
      if (_FASmartSet_fontCountColumnIndex == 999) {
        _FASmartSet_fontCountColumnIndex = _metaInfo.iVarIndex("fontCount");
      }
      return _FASmartSet_fontCountColumnIndex;
    }
    protected static int _FASmartSet_fontCountColumnIndex = 999;
    /// <summary>
    /// The count is held as a String like the other attributes, so any arithmetic on it needs a
    /// conversion by the caller.
    /// </summary>
    public String fontCount {
      get {
        return (String) storedValueForIndex(FASmartSet_fontCountColumnIndex());
      }
      set {
        takeStoredValueForIndex(value, FASmartSet_fontCountColumnIndex());
      }
    }
    
    public static int FASmartSet_gidColumnIndex() {
      if (_FASmartSet_gidColumnIndex == 999) {
        _FASmartSet_gidColumnIndex = _metaInfo.iVarIndex("gid");
      }
      return _FASmartSet_gidColumnIndex;
    }
    protected static int _FASmartSet_gidColumnIndex = 999;
    public String gid {
      get {
        return (String) storedValueForIndex(FASmartSet_gidColumnIndex());
      }
      set {
        takeStoredValueForIndex(value, FASmartSet_gidColumnIndex());
      }
    }
    
    public static int FASmartSet_itemDescriptionColumnIndex() {
      if (_FASmartSet_itemDescriptionColumnIndex == 999) {
        _FASmartSet_itemDescriptionColumnIndex = _metaInfo.iVarIndex("itemDescription");
      }
      return _FASmartSet_itemDescriptionColumnIndex;
    }
    protected static int _FASmartSet_itemDescriptionColumnIndex = 999;
    public String itemDescription {
      get {
        return (String) storedValueForIndex(FASmartSet_itemDescriptionColumnIndex());
      }
      set {
        takeStoredValueForIndex(value, FASmartSet_itemDescriptionColumnIndex());
      }
    }
    
    public static int FASmartSet_itemDisplayNameColumnIndex() {
      if (_FASmartSet_itemDisplayNameColumnIndex == 999) {
        _FASmartSet_itemDisplayNameColumnIndex = _metaInfo.iVarIndex("itemDisplayName");
      }
      return _FASmartSet_itemDisplayNameColumnIndex;
    }
    protected static int _FASmartSet_itemDisplayNameColumnIndex = 999;
    public String itemDisplayName {
      get {
        return (String) storedValueForIndex(FASmartSet_itemDisplayNameColumnIndex());
      }
      set {
        takeStoredValueForIndex(value, FASmartSet_itemDisplayNameColumnIndex());
      }
    }
    
    public static int FASmartSet_itemFlagsColumnIndex() {
      if (_FASmartSet_itemFlagsColumnIndex == 999) {
        _FASmartSet_itemFlagsColumnIndex = _metaInfo.iVarIndex("itemFlags");
      }
      return _FASmartSet_itemFlagsColumnIndex;
    }
    protected static int _FASmartSet_itemFlagsColumnIndex = 999;
    public String itemFlags {
      get {
        return (String) storedValueForIndex(FASmartSet_itemFlagsColumnIndex());
      }
      set {
        takeStoredValueForIndex(value, FASmartSet_itemFlagsColumnIndex());
      }
    }
    
    public static int FASmartSet_lastModifiedColumnIndex() {
      if (_FASmartSet_lastModifiedColumnIndex == 999) {
        _FASmartSet_lastModifiedColumnIndex = _metaInfo.iVarIndex("lastModified");
      }
      return _FASmartSet_lastModifiedColumnIndex;
    }
    protected static int _FASmartSet_lastModifiedColumnIndex = 999;
    public String lastModified {
      get {
        return (String) storedValueForIndex(FASmartSet_lastModifiedColumnIndex());
      }
      set {
        takeStoredValueForIndex(value, FASmartSet_lastModifiedColumnIndex());
      }
    }
    
    /// <summary>
    /// Copies elements in index order. The "as" cast turns any element that is not an FACustomer
    /// into a null entry instead of throwing. An empty array gives an empty collection.
    /// </summary>
    private ObservableCollection<FACustomer> createCustomersCollection(dradetec.foundation.DRADETECArray objects) {
      ObservableCollection<FACustomer> collection = new ObservableCollection<FACustomer>();
      for (int i = 0; (i < objects.count()); i++) {
        collection.Add((objects.objectAtIndex(i) as FACustomer));
      }
      return collection;
    }
    
    /// <summary>
    /// Built from getCustomers on the first read; later reads return the same instance. It is a
    /// separate object from _customers, and this class keeps the two in step only inside
    /// addToCustomers, removeFromCustomers and setCustomers.
    /// </summary>
    public ObservableCollection<FACustomer> Customers {
    	get{
    		if(_customersCollection == null)
    		{
    			_customersCollection = createCustomersCollection(getCustomers());
    		}
    		return _customersCollection;
    	}
    }
    
    /// <summary>
    /// The array is loaded first so that the fetched join contents are kept and the new objects are
    /// appended to them. If the mirror was never built, it is built from the whole array, which
    /// already holds the new objects. Otherwise only the new objects are appended, because building
    /// and appending both would double them. For example, with 2 loaded and 1 added, the array
    /// becomes 3, and the mirror becomes 3 either way.
    /// </summary>
    public void addToCustomers(dradetec.foundation.DRADETECArray objects) {
      if (_customers == null) {
        _customers = getCustomers();
      }
      _customers.addObjectsFromArray(objects);
      if (_customersCollection == null)
      {
      	_customersCollection = createCustomersCollection(_customers);
      }
      else
      {
      for (int i = 0; (i < objects.count()); i++)
      {
      _customersCollection.Add((objects.objectAtIndex(i) as FACustomer));
      }
      }
      // The change reaches the base-class join only after both local forms are updated.
      insertObjects_toJoinWithName_(objects, "customers");
    }
    
    /// <summary>
    /// Wraps the single object in a one-element array so that one code path handles both overloads.
    /// </summary>
    public void addToCustomers(FACustomer obj) {
      addToCustomers(dradetec.foundation.DRADETECArray.arrayWithObject(obj));
    }
    
    /// <summary>
    /// Forms that were never loaded are left alone rather than fetched. ObservableCollection.Remove
    /// drops only the first equal item and silently skips absent ones. The join removal is
    /// forwarded in every case.
    /// </summary>
    public void removeFromCustomers(dradetec.foundation.DRADETECArray objects) {
      if (_customers != null) {
        _customers.removeObjectsFromArray(objects);
      }
      if(_customersCollection != null)
      {
      	for(int i=0; i < objects.count(); i++)
      	{
      		_customersCollection.Remove((objects.objectAtIndex(i) as FACustomer));
      	}
      }
      removeObjects_fromJoinWithName_(objects, "customers");
    }
    
    public void removeFromCustomers(FACustomer obj) {
      removeFromCustomers(dradetec.foundation.DRADETECArray.arrayWithObject(obj));
    }
    
    /// <summary>
    /// Fetches once and caches the result until reset or set. A null join result is replaced by a
    /// new empty array, so this method never returns null.
    /// </summary>
    public dradetec.foundation.DRADETECArray getCustomers() {
      if (_customers == null) {
        _customers = joinWithName_("customers");
        if (_customers == null) {
          _customers = new dradetec.foundation.DRADETECArray();
        }
      }
      return _customers;
    }
    
    /// <summary>
    /// Only the local fields change here; no join insert or remove is issued. The mirror is rebuilt
    /// at once from the new array.
    /// </summary>
    public void setCustomers(dradetec.foundation.DRADETECArray aValue) {
        _customers = aValue;
        _customersCollection = null;
        _customersCollection = createCustomersCollection(aValue);
    }
    
    /// <summary>
    /// Clearing both forms makes the next getCustomers or Customers read go back to
    /// joinWithName_("customers").
    /// </summary>
    public void resetCustomers() {
        _customers = null;
        _customersCollection = null;
    }
    
    /// <summary>
    /// Same copy as createCustomersCollection; any element that is not an FAFont becomes null.
    /// </summary>
    private ObservableCollection<FAFont> createFontsCollection(dradetec.foundation.DRADETECArray objects) {
      ObservableCollection<FAFont> collection = new ObservableCollection<FAFont>();
      for (int i = 0; (i < objects.count()); i++) {
        collection.Add((objects.objectAtIndex(i) as FAFont));
      }
      return collection;
    }
    
    public ObservableCollection<FAFont> Fonts {
    	get{
    		if(_fontsCollection == null)
    		{
    			_fontsCollection = createFontsCollection(getFonts());
    		}
    		return _fontsCollection;
    	}
    }
    
    /// <summary>
    /// Follows the same load, append, mirror, then join order as addToCustomers, using the "fonts"
    /// join.
    /// </summary>
    public void addToFonts(dradetec.foundation.DRADETECArray objects) {
      if (_fonts == null) {
        _fonts = getFonts();
      }
      _fonts.addObjectsFromArray(objects);
      if (_fontsCollection == null)
      {
      	_fontsCollection = createFontsCollection(_fonts);
      }
      else
      {
      for (int i = 0; (i < objects.count()); i++)
      {
      _fontsCollection.Add((objects.objectAtIndex(i) as FAFont));
      }
      }
      insertObjects_toJoinWithName_(objects, "fonts");
    }
    
    public void addToFonts(FAFont obj) {
      addToFonts(dradetec.foundation.DRADETECArray.arrayWithObject(obj));
    }
    
    /// <summary>
    /// As with removeFromCustomers, unloaded forms are skipped, and the "fonts" join removal is
    /// always forwarded.
    /// </summary>
    public void removeFromFonts(dradetec.foundation.DRADETECArray objects) {
      if (_fonts != null) {
        _fonts.removeObjectsFromArray(objects);
      }
      if(_fontsCollection != null)
      {
      	for(int i=0; i < objects.count(); i++)
      	{
      		_fontsCollection.Remove((objects.objectAtIndex(i) as FAFont));
      	}
      }
      removeObjects_fromJoinWithName_(objects, "fonts");
    }
    
    public void removeFromFonts(FAFont obj) {
      removeFromFonts(dradetec.foundation.DRADETECArray.arrayWithObject(obj));
    }
    
    /// <summary>
    /// Caches the "fonts" join, or an empty array if the join returns null.
    /// </summary>
    public dradetec.foundation.DRADETECArray getFonts() {
      if (_fonts == null) {
        _fonts = joinWithName_("fonts");
        if (_fonts == null) {
          _fonts = new dradetec.foundation.DRADETECArray();
        }
      }
      return _fonts;
    }
    
    public void setFonts(dradetec.foundation.DRADETECArray aValue) {
        _fonts = aValue;
        _fontsCollection = null;
        _fontsCollection = createFontsCollection(aValue);
    }
    
    public void resetFonts() {
        _fonts = null;
        _fontsCollection = null;
    }
    
    /// <summary>
    /// Any element that is not an FAQueryKey becomes a null entry.
    /// </summary>
    private ObservableCollection<FAQueryKey> createQueryKeysCollection(dradetec.foundation.DRADETECArray objects) {
      ObservableCollection<FAQueryKey> collection = new ObservableCollection<FAQueryKey>();
      for (int i = 0; (i < objects.count()); i++) {
        collection.Add((objects.objectAtIndex(i) as FAQueryKey));
      }
      return collection;
    }
    
    public ObservableCollection<FAQueryKey> QueryKeys {
    	get{
    		if(_queryKeysCollection == null)
    		{
    			_queryKeysCollection = createQueryKeysCollection(getQueryKeys());
    		}
    		return _queryKeysCollection;
    	}
    }
    
    /// <summary>
    /// Follows the same order as addToCustomers, using the "queryKeys" join.
    /// </summary>
    public void addToQueryKeys(dradetec.foundation.DRADETECArray objects) {
      if (_queryKeys == null) {
        _queryKeys = getQueryKeys();
      }
      _queryKeys.addObjectsFromArray(objects);
      if (_queryKeysCollection == null)
      {
      	_queryKeysCollection = createQueryKeysCollection(_queryKeys);
      }
      else
      {
      for (int i = 0; (i < objects.count()); i++)
      {
      _queryKeysCollection.Add((objects.objectAtIndex(i) as FAQueryKey));
      }
      }
      insertObjects_toJoinWithName_(objects, "queryKeys");
    }
    
    public void addToQueryKeys(FAQueryKey obj) {
      addToQueryKeys(dradetec.foundation.DRADETECArray.arrayWithObject(obj));
    }
    
    public void removeFromQueryKeys(dradetec.foundation.DRADETECArray objects) {
      if (_queryKeys != null) {
        _queryKeys.removeObjectsFromArray(objects);
      }
      if(_queryKeysCollection != null)
      {
      	for(int i=0; i < objects.count(); i++)
      	{
      		_queryKeysCollection.Remove((objects.objectAtIndex(i) as FAQueryKey));
      	}
      }
      removeObjects_fromJoinWithName_(objects, "queryKeys");
    }
    
    public void removeFromQueryKeys(FAQueryKey obj) {
      removeFromQueryKeys(dradetec.foundation.DRADETECArray.arrayWithObject(obj));
    }
    
    /// <summary>
    /// Caches the "queryKeys" join, or an empty array if the join returns null.
    /// </summary>
    public dradetec.foundation.DRADETECArray getQueryKeys() {
      if (_queryKeys == null) {
        _queryKeys = joinWithName_("queryKeys");
        if (_queryKeys == null) {
          _queryKeys = new dradetec.foundation.DRADETECArray();
        }
      }
      return _queryKeys;
    }
    
    public void setQueryKeys(dradetec.foundation.DRADETECArray aValue) {
        _queryKeys = aValue;
        _queryKeysCollection = null;
        _queryKeysCollection = createQueryKeysCollection(aValue);
    }
    
    /// <summary>
    /// The next read fetches from the join again.
    /// </summary>
    public void resetQueryKeys() {
        _queryKeys = null;
        _queryKeysCollection = null;
    }
  }
}
