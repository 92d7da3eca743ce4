/*
 * Base for the font entity, with thirteen string attributes that are read and written through the
 * base class's index-keyed store via storedValueForIndex and takeStoredValueForIndex. Each
 * attribute's index comes from the class's single static meta-info object. The index is looked up
 * by attribute name on first use and cached in a static field that starts at 999 as a "not yet
 * looked up" mark. Each property goes through its static index method, so the first access on any
 * instance fills the cache for all instances. FAFont extends this class and reads fontFileName and
 * familyDisplayName through these properties.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using dradetec.eof;
using dradetec.foundation;



namespace cayenne.fapserver.auto{
public abstract class _FAFont : IDDEOBase
{
  /// <summary>
  /// Shared by every instance and handed to the base constructor. It is built from this type's full
  /// name, so the attribute names below are resolved against it.
  /// </summary>
  protected static DRADETECMetaInfo               _metaInfo                                 = new DRADETECMetaInfo(typeof(_FAFont).FullName);
                                                                                                        
  /// <summary>
  /// Each index field holds 999 until its accessor first runs. After that it holds whatever
  /// iVarIndex returned for the attribute name, for the rest of the process.
  /// </summary>
  protected static int                       _FAFont_createdColumnIndex               = 999;
  protected static int                       _FAFont_familyDisplayNameColumnIndex     = 999;
  protected static int                       _FAFont_fontFileNameColumnIndex          = 999;
  protected static int                       _FAFont_fontFoundryColumnIndex           = 999;
  protected static int                       _FAFont_fontPathColumnIndex              = 999;
  protected static int                       _FAFont_fontPrinterFontNameColumnIndex   = 999;
  protected static int                       _FAFont_fontTypeColumnIndex              = 999;
  protected static int                       _FAFont_gidColumnIndex                   = 999;
  protected static int                       _FAFont_itemDisplayNameColumnIndex       = 999;
  protected static int                       _FAFont_lastModifiedColumnIndex          = 999;
  protected static int                       _FAFont_libraryGIDColumnIndex            = 999;
  protected static int                       _FAFont_libraryNameColumnIndex           = 999;
  protected static int                       _FAFont_relativeLibraryPathColumnIndex   = 999;

  /// <summary>
  /// Passes the shared meta-info to the base class, so all font instances use one attribute layout.
  /// </summary>
  public _FAFont() : base(_metaInfo)
  {
  }
  
  /// <summary>
  /// Returns the same static object that was given to the base constructor.
  /// </summary>
  public override DRADETECMetaInfo metaInfo()
  {
    return _metaInfo;
  }

  public static int FAFont_createdColumnIndex()
  {
    // On the first call, 999 is replaced by the looked-up index. If the lookup itself returned
    // 999, the lookup would run again on every call.
    if (_FAFont_createdColumnIndex == 999) {
      _FAFont_createdColumnIndex = _metaInfo.iVarIndex("created");
    }
    return _FAFont_createdColumnIndex;
  }
  public String created
  { 
    get 
    {
      // This is a plain reference cast. A null stored value reads back as null, while a stored
      // value that is not a string throws InvalidCastException.
      return (String) storedValueForIndex(FAFont_createdColumnIndex());
    }
    set 
    {
      // Writes to the same index the getter reads, so reading and writing use one slot.
      takeStoredValueForIndex(value,FAFont_createdColumnIndex());
    }
  }

  public static int FAFont_familyDisplayNameColumnIndex()
  {
    if (_FAFont_familyDisplayNameColumnIndex == 999) {
      _FAFont_familyDisplayNameColumnIndex = _metaInfo.iVarIndex("familyDisplayName");
    }
    return _FAFont_familyDisplayNameColumnIndex;
  }
  public String familyDisplayName
  { 
    get 
    {
      return (String) storedValueForIndex(FAFont_familyDisplayNameColumnIndex());
    }
    set 
    {
      takeStoredValueForIndex(value,FAFont_familyDisplayNameColumnIndex());
    }
  }

  public static int FAFont_fontFileNameColumnIndex()
  {
    if (_FAFont_fontFileNameColumnIndex == 999) {
      _FAFont_fontFileNameColumnIndex = _metaInfo.iVarIndex("fontFileName");
    }
    return _FAFont_fontFileNameColumnIndex;
  }
  /// <summary>
  /// FAFont.isCompatibleToPlatform reads this value and treats null as an empty name.
  /// </summary>
  public String fontFileName
  { 
    get 
    {
      return (String) storedValueForIndex(FAFont_fontFileNameColumnIndex());
    }
    set 
    {
      takeStoredValueForIndex(value,FAFont_fontFileNameColumnIndex());
    }
  }

  public static int FAFont_fontFoundryColumnIndex()
  {
    if (_FAFont_fontFoundryColumnIndex == 999) {
      _FAFont_fontFoundryColumnIndex = _metaInfo.iVarIndex("fontFoundry");
    }
    return _FAFont_fontFoundryColumnIndex;
  }
  public String fontFoundry
  { 
    get 
    {
      return (String) storedValueForIndex(FAFont_fontFoundryColumnIndex());
    }
    set 
    {
      takeStoredValueForIndex(value,FAFont_fontFoundryColumnIndex());
    }
  }

  public static int FAFont_fontPathColumnIndex()
  {
    if (_FAFont_fontPathColumnIndex == 999) {
      _FAFont_fontPathColumnIndex = _metaInfo.iVarIndex("fontPath");
    }
    return _FAFont_fontPathColumnIndex;
  }
  public String fontPath
  { 
    get 
    {
      return (String) storedValueForIndex(FAFont_fontPathColumnIndex());
    }
    set 
    {
      takeStoredValueForIndex(value,FAFont_fontPathColumnIndex());
    }
  }

  public static int FAFont_fontPrinterFontNameColumnIndex()
  {
    if (_FAFont_fontPrinterFontNameColumnIndex == 999) {
      _FAFont_fontPrinterFontNameColumnIndex = _metaInfo.iVarIndex("fontPrinterFontName");
    }
    return _FAFont_fontPrinterFontNameColumnIndex;
  }
  public String fontPrinterFontName
  { 
    get 
    {
      return (String) storedValueForIndex(FAFont_fontPrinterFontNameColumnIndex());
    }
    set 
    {
      takeStoredValueForIndex(value,FAFont_fontPrinterFontNameColumnIndex());
    }
  }

  public static int FAFont_fontTypeColumnIndex()
  {
    if (_FAFont_fontTypeColumnIndex == 999) {
      _FAFont_fontTypeColumnIndex = _metaInfo.iVarIndex("fontType");
    }
    return _FAFont_fontTypeColumnIndex;
  }
  public String fontType
  { 
    get 
    {
      return (String) storedValueForIndex(FAFont_fontTypeColumnIndex());
    }
    set 
    {
      takeStoredValueForIndex(value,FAFont_fontTypeColumnIndex());
    }
  }

  public static int FAFont_gidColumnIndex()
  {
    if (_FAFont_gidColumnIndex == 999) {
      _FAFont_gidColumnIndex = _metaInfo.iVarIndex("gid");
    }
    return _FAFont_gidColumnIndex;
  }
  /// <summary>
  /// The key is kept as a plain string like every other attribute. Nothing in this class checks it
  /// for null or uniqueness.
  /// </summary>
  public String gid
  { 
    get 
    {
      return (String) storedValueForIndex(FAFont_gidColumnIndex());
    }
    set 
    {
      takeStoredValueForIndex(value,FAFont_gidColumnIndex());
    }
  }

  public static int FAFont_itemDisplayNameColumnIndex()
  {
    if (_FAFont_itemDisplayNameColumnIndex == 999) {
      _FAFont_itemDisplayNameColumnIndex = _metaInfo.iVarIndex("itemDisplayName");
    }
    return _FAFont_itemDisplayNameColumnIndex;
  }
  public String itemDisplayName
  { 
    get 
    {
      return (String) storedValueForIndex(FAFont_itemDisplayNameColumnIndex());
    }
    set 
    {
      takeStoredValueForIndex(value,FAFont_itemDisplayNameColumnIndex());
    }
  }

  public static int FAFont_lastModifiedColumnIndex()
  {
    if (_FAFont_lastModifiedColumnIndex == 999) {
      _FAFont_lastModifiedColumnIndex = _metaInfo.iVarIndex("lastModified");
    }
    return _FAFont_lastModifiedColumnIndex;
  }
  /// <summary>
  /// Timestamps are strings too. No parsing or format check happens on get or set.
  /// </summary>
  public String lastModified
  { 
    get 
    {
      return (String) storedValueForIndex(FAFont_lastModifiedColumnIndex());
    }
    set 
    {
      takeStoredValueForIndex(value,FAFont_lastModifiedColumnIndex());
    }
  }

  public static int FAFont_libraryGIDColumnIndex()
  {
    if (_FAFont_libraryGIDColumnIndex == 999) {
      _FAFont_libraryGIDColumnIndex = _metaInfo.iVarIndex("libraryGID");
    }
    return _FAFont_libraryGIDColumnIndex;
  }
  /// <summary>
  /// Holds the library's key as a string, not as a reference. Unlike the relationship arrays in
  /// _FALibrary, no join is declared here.
  /// </summary>
  public String libraryGID
  { 
    get 
    {
      return (String) storedValueForIndex(FAFont_libraryGIDColumnIndex());
    }
    set 
    {
      takeStoredValueForIndex(value,FAFont_libraryGIDColumnIndex());
    }
  }

  public static int FAFont_libraryNameColumnIndex()
  {
    if (_FAFont_libraryNameColumnIndex == 999) {
      _FAFont_libraryNameColumnIndex = _metaInfo.iVarIndex("libraryName");
    }
    return _FAFont_libraryNameColumnIndex;
  }
  public String libraryName
  { 
    get 
    {
      return (String) storedValueForIndex(FAFont_libraryNameColumnIndex());
    }
    set 
    {
      takeStoredValueForIndex(value,FAFont_libraryNameColumnIndex());
    }
  }

  public static int FAFont_relativeLibraryPathColumnIndex()
  {
    if (_FAFont_relativeLibraryPathColumnIndex == 999) {
      _FAFont_relativeLibraryPathColumnIndex = _metaInfo.iVarIndex("relativeLibraryPath");
    }
    return _FAFont_relativeLibraryPathColumnIndex;
  }
  /// <summary>
  /// Last attribute. Adding another one needs a 999-initialised field, an accessor that passes the
  /// exact attribute name, and a property pair that calls that accessor.
  /// </summary>
  public String relativeLibraryPath
  { 
    get 
    {
      return (String) storedValueForIndex(FAFont_relativeLibraryPathColumnIndex());
    }
    set 
    {
      takeStoredValueForIndex(value,FAFont_relativeLibraryPathColumnIndex());
    }
  }
}
}
