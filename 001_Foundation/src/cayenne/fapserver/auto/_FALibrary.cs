/*
 * Base for the library entity. It has nine string attributes handled the same way as in _FAFont,
 * plus four to-many relationships: fontFiles, fontLicenses, fonts and groups. Each relationship
 * keeps two caches: an array loaded lazily from joinWithName_, and an ObservableCollection built
 * from that array for binding. The add and remove methods update the array, then the collection,
 * then call the base class's join insert or remove under the relationship name. Reset drops both
 * caches so the next read reloads from the join; set replaces the array and rebuilds the
 * collection. The four relationships differ only in name and element type.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using dradetec.eof;
using dradetec.foundation;



namespace cayenne.fapserver.auto{
public abstract class _FALibrary : IDDEOBase
{
  /// <summary>
  /// This class has its own meta-info, separate from _FAFont's, built from this type's full name.
  /// </summary>
  protected static DRADETECMetaInfo               _metaInfo                                 = new DRADETECMetaInfo(typeof(_FALibrary).FullName);
                                                                                                        
  /// <summary>
  /// Same 999 "not looked up yet" mark as in _FAFont; each field is resolved by its accessor below.
  /// </summary>
  protected static int                       _FALibrary_byteLengthColumnIndex         = 999;
  protected static int                       _FALibrary_createdColumnIndex            = 999;
  protected static int                       _FALibrary_fontCountColumnIndex          = 999;
  protected static int                       _FALibrary_gidColumnIndex                = 999;
  protected static int                       _FALibrary_itemDescriptionColumnIndex    = 999;
  protected static int                       _FALibrary_itemDisplayNameColumnIndex    = 999;
  protected static int                       _FALibrary_itemFlagsColumnIndex          = 999;
  protected static int                       _FALibrary_itemLocalPathColumnIndex      = 999;
  protected static int                       _FALibrary_lastModifiedColumnIndex       = 999;

  /// <summary>
  /// Raw relationship array; null means it has not been loaded yet, and getFontFiles fills it.
  /// </summary>
  protected DRADETECArray                 _fontFiles;
  /// <summary>
  /// Bindable view derived from _fontFiles; null means it is built on the next FontFiles read or
  /// the next add.
  /// </summary>
  protected ObservableCollection<FAFontFile>                  _fontFilesCollection;
  protected DRADETECArray                 _fontLicenses;
  protected ObservableCollection<DataContextInterfaces.IFontLicense>                  _fontLicensesCollection;
  /// <summary>
  /// Same array-and-view pair as for font files, here holding fonts.
  /// </summary>
  protected DRADETECArray                 _fonts;
  protected ObservableCollection<DataContextInterfaces.IFont>                  _fontsCollection;
  protected DRADETECArray                 _groups;
  protected ObservableCollection<DataContextInterfaces.IGroup>                  _groupsCollection;

  public _FALibrary() : base(_metaInfo)
  {
  }
  
  public override DRADETECMetaInfo metaInfo()
  {
    return _metaInfo;
  }

  public static int FALibrary_byteLengthColumnIndex()
  {
    if (_FALibrary_byteLengthColumnIndex == 999) {
      _FALibrary_byteLengthColumnIndex = _metaInfo.iVarIndex("byteLength");
    }
    return _FALibrary_byteLengthColumnIndex;
  }
  /// <summary>
  /// A size kept as a String, so callers needing a number must parse it.
  /// </summary>
  public String byteLength
  { 
    get 
    {
      return (String) storedValueForIndex(FALibrary_byteLengthColumnIndex());
    }
    set 
    {
      takeStoredValueForIndex(value,FALibrary_byteLengthColumnIndex());
    }
  }

  public static int FALibrary_createdColumnIndex()
  {
    if (_FALibrary_createdColumnIndex == 999) {
      _FALibrary_createdColumnIndex = _metaInfo.iVarIndex("created");
    }
    return _FALibrary_createdColumnIndex;
  }
  public String created
  { 
    get 
    {
      return (String) storedValueForIndex(FALibrary_createdColumnIndex());
    }
    set 
    {
      takeStoredValueForIndex(value,FALibrary_createdColumnIndex());
    }
  }

  public static int FALibrary_fontCountColumnIndex()
  {
    if (_FALibrary_fontCountColumnIndex == 999) {
      _FALibrary_fontCountColumnIndex = _metaInfo.iVarIndex("fontCount");
    }
    return _FALibrary_fontCountColumnIndex;
  }
  /// <summary>
  /// The stored count is its own attribute. Nothing here ties it to the number of items in Fonts.
  /// </summary>
  public String fontCount
  { 
    get 
    {
      return (String) storedValueForIndex(FALibrary_fontCountColumnIndex());
    }
    set 
    {
      takeStoredValueForIndex(value,FALibrary_fontCountColumnIndex());
    }
  }

  public static int FALibrary_gidColumnIndex()
  {
    if (_FALibrary_gidColumnIndex == 999) {
      _FALibrary_gidColumnIndex = _metaInfo.iVarIndex("gid");
    }
    return _FALibrary_gidColumnIndex;
  }
  public String gid
  { 
    get 
    {
      return (String) storedValueForIndex(FALibrary_gidColumnIndex());
    }
    set 
    {
      takeStoredValueForIndex(value,FALibrary_gidColumnIndex());
    }
  }

  public static int FALibrary_itemDescriptionColumnIndex()
  {
    if (_FALibrary_itemDescriptionColumnIndex == 999) {
      _FALibrary_itemDescriptionColumnIndex = _metaInfo.iVarIndex("itemDescription");
    }
    return _FALibrary_itemDescriptionColumnIndex;
  }
  public String itemDescription
  { 
    get 
    {
      return (String) storedValueForIndex(FALibrary_itemDescriptionColumnIndex());
    }
    set 
    {
      takeStoredValueForIndex(value,FALibrary_itemDescriptionColumnIndex());
    }
  }

  public static int FALibrary_itemDisplayNameColumnIndex()
  {
    if (_FALibrary_itemDisplayNameColumnIndex == 999) {
      _FALibrary_itemDisplayNameColumnIndex = _metaInfo.iVarIndex("itemDisplayName");
    }
    return _FALibrary_itemDisplayNameColumnIndex;
  }
  public String itemDisplayName
  { 
    get 
    {
      return (String) storedValueForIndex(FALibrary_itemDisplayNameColumnIndex());
    }
    set 
    {
      takeStoredValueForIndex(value,FALibrary_itemDisplayNameColumnIndex());
    }
  }

  public static int FALibrary_itemFlagsColumnIndex()
  {
    if (_FALibrary_itemFlagsColumnIndex == 999) {
      _FALibrary_itemFlagsColumnIndex = _metaInfo.iVarIndex("itemFlags");
    }
    return _FALibrary_itemFlagsColumnIndex;
  }
  /// <summary>
  /// Flags are kept as a string, and this class does no bit handling on them.
  /// </summary>
  public String itemFlags
  { 
    get 
    {
      return (String) storedValueForIndex(FALibrary_itemFlagsColumnIndex());
    }
    set 
    {
      takeStoredValueForIndex(value,FALibrary_itemFlagsColumnIndex());
    }
  }

  public static int FALibrary_itemLocalPathColumnIndex()
  {
    if (_FALibrary_itemLocalPathColumnIndex == 999) {
      _FALibrary_itemLocalPathColumnIndex = _metaInfo.iVarIndex("itemLocalPath");
    }
    return _FALibrary_itemLocalPathColumnIndex;
  }
  public String itemLocalPath
  { 
    get 
    {
      return (String) storedValueForIndex(FALibrary_itemLocalPathColumnIndex());
    }
    set 
    {
      takeStoredValueForIndex(value,FALibrary_itemLocalPathColumnIndex());
    }
  }

  public static int FALibrary_lastModifiedColumnIndex()
  {
    if (_FALibrary_lastModifiedColumnIndex == 999) {
      _FALibrary_lastModifiedColumnIndex = _metaInfo.iVarIndex("lastModified");
    }
    return _FALibrary_lastModifiedColumnIndex;
  }
  public String lastModified
  { 
    get 
    {
      return (String) storedValueForIndex(FALibrary_lastModifiedColumnIndex());
    }
    set 
    {
      takeStoredValueForIndex(value,FALibrary_lastModifiedColumnIndex());
    }
  }

  /// <summary>
  /// Copies the array into a new collection one element at a time. The "as" cast turns any element
  /// that is not an FAFontFile into a null entry instead of throwing, and a null array throws
  /// NullReferenceException at count().
  /// </summary>
  private ObservableCollection<FAFontFile> createFontFilesCollection(DRADETECArray objects)
  {
    ObservableCollection<FAFontFile> collection = new ObservableCollection<FAFontFile>();
    for(int i=0;i<objects.count();i++)
    {
      collection.Add(objects.objectAtIndex(i) as FAFontFile);
    }
    return collection;
  }

  /// <summary>
  /// The first read loads through getFontFiles and builds the view. Later reads return that same
  /// collection instance until setFontFiles or resetFontFiles replaces it.
  /// </summary>
  public ObservableCollection<FAFontFile> FontFiles
  {
    get
    {
      if(_fontFilesCollection == null)
      {
        _fontFilesCollection = createFontFilesCollection(getFontFiles());
      }
      return _fontFilesCollection;
    }
  }

  /// <summary>
  /// The array is extended first, so a view built afterwards already contains the new items once.
  /// For example, with 3 stored files and the view never read, adding 2 gives an array of 5 and a
  /// new view of 5. If the view already held 3, the 2 are appended to it, again reaching 5.
  /// </summary>
  public void addToFontFiles(DRADETECArray objects)
  {
    if(_fontFiles==null)
    {
      // Loads the existing join before appending, so the additions extend the stored relationship
      // rather than replacing it.
      _fontFiles = getFontFiles();
    }
    _fontFiles.addObjectsFromArray(objects);

    if(_fontFilesCollection == null)
    {
      _fontFilesCollection = createFontFilesCollection(_fontFiles);
    }
    else
    {
      for(int i=0;i<objects.count();i++)
      {
        _fontFilesCollection.Add(objects.objectAtIndex(i) as FAFontFile);
      }
    }
    // Runs only after both caches have been updated, and passes the same objects along with the
    // relationship name.
    insertObjects_toJoinWithName_(objects, "fontFiles");
  }
  public void addToFontFiles(FAFontFile obj)
  {
    addToFontFiles(DRADETECArray.arrayWithObject(obj));
  }
 
  /// <summary>
  /// Only caches that are already loaded get changed. If neither was loaded, the join call below is
  /// the only effect, and the next read reloads from the join.
  /// </summary>
  public void removeFromFontFiles(DRADETECArray objects)
  {
    if(_fontFiles!=null)
    {
      _fontFiles.removeObjectsFromArray(objects);
    }

    if(_fontFilesCollection != null)
    {
      for(int i=0;i<objects.count();i++)
      {
        // Collection.Remove drops only the first matching item and ignores items that are not
        // present.
        _fontFilesCollection.Remove(objects.objectAtIndex(i) as FAFontFile);
      }
    }
    removeObjects_fromJoinWithName_(objects, "fontFiles");
  }
  public void removeFromFontFiles(FAFontFile obj)
  {
    removeFromFontFiles(DRADETECArray.arrayWithObject(obj));
  }

  /// <summary>
  /// A null join result is replaced with an empty array, so this method never returns null.
  /// </summary>
  public DRADETECArray getFontFiles()
  {
    if(_fontFiles==null)
    {
      _fontFiles = joinWithName_("fontFiles");
      if(_fontFiles == null)
      {
        _fontFiles = new DRADETECArray();
      }
    }
    return _fontFiles;
  }

  /// <summary>
  /// Replaces the array without calling the join insert or remove. aValue must not be null, because
  /// the rebuild calls count() on it.
  /// </summary>
  public void setFontFiles(DRADETECArray aValue)
  {
    _fontFiles = aValue;
    // Clearing the view first means that if the rebuild throws, no stale view survives, and the
    // next FontFiles read builds one from _fontFiles.
    _fontFilesCollection = null;
    _fontFilesCollection = createFontFilesCollection(aValue);
  }

  /// <summary>
  /// Drops both caches without touching the join, so the next getFontFiles or FontFiles call loads
  /// again.
  /// </summary>
  public void resetFontFiles()
  {
    _fontFiles = null;
    _fontFilesCollection = null;
  }

  /// <summary>
  /// Elements are cast to FAFontLicense but stored as IFontLicense; anything else becomes a null
  /// entry.
  /// </summary>
  private ObservableCollection<DataContextInterfaces.IFontLicense> createFontLicensesCollection(DRADETECArray objects)
  {
    ObservableCollection<DataContextInterfaces.IFontLicense> collection = new ObservableCollection<DataContextInterfaces.IFontLicense>();
    for(int i=0;i<objects.count();i++)
    {
      collection.Add(objects.objectAtIndex(i) as FAFontLicense);
    }
    return collection;
  }

  /// <summary>
  /// Same lazy pattern as FontFiles, typed as IFontLicense to match ILibrary.FontLicenses.
  /// </summary>
  public ObservableCollection<DataContextInterfaces.IFontLicense> FontLicenses
  {
    get
    {
      if(_fontLicensesCollection == null)
      {
        _fontLicensesCollection = createFontLicensesCollection(getFontLicenses());
      }
      return _fontLicensesCollection;
    }
  }

  /// <summary>
  /// Same order as addToFontFiles: array, then view, then the join insert under "fontLicenses".
  /// </summary>
  public void addToFontLicenses(DRADETECArray objects)
  {
    if(_fontLicenses==null)
    {
      _fontLicenses = getFontLicenses();
    }
    _fontLicenses.addObjectsFromArray(objects);

    if(_fontLicensesCollection == null)
    {
      _fontLicensesCollection = createFontLicensesCollection(_fontLicenses);
    }
    else
    {
      for(int i=0;i<objects.count();i++)
      {
        _fontLicensesCollection.Add(objects.objectAtIndex(i) as FAFontLicense);
      }
    }
    insertObjects_toJoinWithName_(objects, "fontLicenses");
  }
  public void addToFontLicenses(FAFontLicense obj)
  {
    addToFontLicenses(DRADETECArray.arrayWithObject(obj));
  }
 
  /// <summary>
  /// Changes only the caches already loaded, then always calls the join remove.
  /// </summary>
  public void removeFromFontLicenses(DRADETECArray objects)
  {
    if(_fontLicenses!=null)
    {
      _fontLicenses.removeObjectsFromArray(objects);
    }

    if(_fontLicensesCollection != null)
    {
      for(int i=0;i<objects.count();i++)
      {
        _fontLicensesCollection.Remove(objects.objectAtIndex(i) as FAFontLicense);
      }
    }
    removeObjects_fromJoinWithName_(objects, "fontLicenses");
  }
  public void removeFromFontLicenses(FAFontLicense obj)
  {
    removeFromFontLicenses(DRADETECArray.arrayWithObject(obj));
  }

  public DRADETECArray getFontLicenses()
  {
    if(_fontLicenses==null)
    {
      _fontLicenses = joinWithName_("fontLicenses");
      if(_fontLicenses == null)
      {
        _fontLicenses = new DRADETECArray();
      }
    }
    return _fontLicenses;
  }

  /// <summary>
  /// Rebuilds the view from aValue without any join call; null throws inside the rebuild.
  /// </summary>
  public void setFontLicenses(DRADETECArray aValue)
  {
    _fontLicenses = aValue;
    _fontLicensesCollection = null;
    _fontLicensesCollection = createFontLicensesCollection(aValue);
  }

  public void resetFontLicenses()
  {
    _fontLicenses = null;
    _fontLicensesCollection = null;
  }

  /// <summary>
  /// An IFont implemented by a class other than FAFont becomes a null entry here.
  /// </summary>
  private ObservableCollection<DataContextInterfaces.IFont> createFontsCollection(DRADETECArray objects)
  {
    ObservableCollection<DataContextInterfaces.IFont> collection = new ObservableCollection<DataContextInterfaces.IFont>();
    for(int i=0;i<objects.count();i++)
    {
      collection.Add(objects.objectAtIndex(i) as FAFont);
    }
    return collection;
  }

  /// <summary>
  /// Typed as IFont, matching the Fonts member of ILibrary.
  /// </summary>
  public ObservableCollection<DataContextInterfaces.IFont> Fonts
  {
    get
    {
      if(_fontsCollection == null)
      {
        _fontsCollection = createFontsCollection(getFonts());
      }
      return _fontsCollection;
    }
  }

  /// <summary>
  /// Only this path reaches the join. Items added directly through Fonts.Add change the view only,
  /// leaving the array and the join as they were.
  /// </summary>
  public void addToFonts(DRADETECArray objects)
  {
    if(_fonts==null)
    {
      _fonts = getFonts();
    }
    _fonts.addObjectsFromArray(objects);

    if(_fontsCollection == null)
    {
      _fontsCollection = createFontsCollection(_fonts);
    }
    else
    {
      for(int i=0;i<objects.count();i++)
      {
        _fontsCollection.Add(objects.objectAtIndex(i) as FAFont);
      }
    }
    insertObjects_toJoinWithName_(objects, "fonts");
  }
  public void addToFonts(FAFont obj)
  {
    addToFonts(DRADETECArray.arrayWithObject(obj));
  }
 
  /// <summary>
  /// A font that was never loaded into the caches is still passed to the join remove.
  /// </summary>
  public void removeFromFonts(DRADETECArray objects)
  {
    if(_fonts!=null)
    {
      _fonts.removeObjectsFromArray(objects);
    }

    if(_fontsCollection != null)
    {
      for(int i=0;i<objects.count();i++)
      {
        _fontsCollection.Remove(objects.objectAtIndex(i) as FAFont);
      }
    }
    removeObjects_fromJoinWithName_(objects, "fonts");
  }
  public void removeFromFonts(FAFont obj)
  {
    removeFromFonts(DRADETECArray.arrayWithObject(obj));
  }

  /// <summary>
  /// The first call asks the join for "fonts" and falls back to an empty array.
  /// </summary>
  public DRADETECArray getFonts()
  {
    if(_fonts==null)
    {
      _fonts = joinWithName_("fonts");
      if(_fonts == null)
      {
        _fonts = new DRADETECArray();
      }
    }
    return _fonts;
  }

  /// <summary>
  /// Replaces both caches together, so Fonts reflects aValue right away.
  /// </summary>
  public void setFonts(DRADETECArray aValue)
  {
    _fonts = aValue;
    _fontsCollection = null;
    _fontsCollection = createFontsCollection(aValue);
  }

  public void resetFonts()
  {
    _fonts = null;
    _fontsCollection = null;
  }

  /// <summary>
  /// Casts to FAGroup; any other element becomes a null entry.
  /// </summary>
  private ObservableCollection<DataContextInterfaces.IGroup> createGroupsCollection(DRADETECArray objects)
  {
    ObservableCollection<DataContextInterfaces.IGroup> collection = new ObservableCollection<DataContextInterfaces.IGroup>();
    for(int i=0;i<objects.count();i++)
    {
      collection.Add(objects.objectAtIndex(i) as FAGroup);
    }
    return collection;
  }

  public ObservableCollection<DataContextInterfaces.IGroup> Groups
  {
    get
    {
      if(_groupsCollection == null)
      {
        _groupsCollection = createGroupsCollection(getGroups());
      }
      return _groupsCollection;
    }
  }

  /// <summary>
  /// Same array, view and join order as the other add methods, under "groups".
  /// </summary>
  public void addToGroups(DRADETECArray objects)
  {
    if(_groups==null)
    {
      _groups = getGroups();
    }
    _groups.addObjectsFromArray(objects);

    if(_groupsCollection == null)
    {
      _groupsCollection = createGroupsCollection(_groups);
    }
    else
    {
      for(int i=0;i<objects.count();i++)
      {
        _groupsCollection.Add(objects.objectAtIndex(i) as FAGroup);
      }
    }
    insertObjects_toJoinWithName_(objects, "groups");
  }
  public void addToGroups(FAGroup obj)
  {
    addToGroups(DRADETECArray.arrayWithObject(obj));
  }
 
  /// <summary>
  /// Removes the objects from whichever caches exist, then from the join.
  /// </summary>
  public void removeFromGroups(DRADETECArray objects)
  {
    if(_groups!=null)
    {
      _groups.removeObjectsFromArray(objects);
    }

    if(_groupsCollection != null)
    {
      for(int i=0;i<objects.count();i++)
      {
        _groupsCollection.Remove(objects.objectAtIndex(i) as FAGroup);
      }
    }
    removeObjects_fromJoinWithName_(objects, "groups");
  }
  public void removeFromGroups(FAGroup obj)
  {
    removeFromGroups(DRADETECArray.arrayWithObject(obj));
  }

  /// <summary>
  /// Caches the join result, or an empty array when the join returns null.
  /// </summary>
  public DRADETECArray getGroups()
  {
    if(_groups==null)
    {
      _groups = joinWithName_("groups");
      if(_groups == null)
      {
        _groups = new DRADETECArray();
      }
    }
    return _groups;
  }

  /// <summary>
  /// Rebuilds the groups view from the new array without calling the join.
  /// </summary>
  public void setGroups(DRADETECArray aValue)
  {
    _groups = aValue;
    _groupsCollection = null;
    _groupsCollection = createGroupsCollection(aValue);
  }

  /// <summary>
  /// Like the other resets, this leaves the join untouched.
  /// </summary>
  public void resetGroups()
  {
    _groups = null;
    _groupsCollection = null;
  }
}
}
