/*
 * Maps a stored record onto eight string-typed properties. Each property goes through a static
 * accessor that looks up the column's slot in the shared meta-info by name on first use and then
 * reuses that cached slot. The property reads or writes the value at that slot through
 * storedValueForIndex and takeStoredValueForIndex, which it inherits from IDDEOBase. The meta-info
 * and the cached slots are static, so every instance shares them. The class is abstract, so
 * instances come from subclasses.
 */
using System;
using dradetec;
using dradetec.collections;
using dradetec.exceptions;
using dradetec.util;
using dradetec.predicate;
using dradetec.sortorder;
using dradetec.eof;
using dradetec.foundation;



namespace cayenne.fapserver.auto{
public abstract class _FAFoundry : IDDEOBase
{
  /// <summary>
  /// There is one meta-info object for the type, keyed by this class's full name and passed to the
  /// base constructor, so every instance resolves column slots against the same description.
  /// </summary>
  protected static DRADETECMetaInfo               _metaInfo                                = new DRADETECMetaInfo(typeof(_FAFoundry).FullName);
                                                                                                       
  /// <summary>
  /// Each of these statics starts at 999, which the accessor methods treat as not yet resolved. A
  /// resolved slot replaces it and stays for the life of the process.
  /// </summary>
  protected static int                       _FAFoundry_byteLengthColumnIndex         = 999;
  protected static int                       _FAFoundry_createdColumnIndex            = 999;
  protected static int                       _FAFoundry_fontCountColumnIndex          = 999;
  protected static int                       _FAFoundry_gidColumnIndex                = 999;
  protected static int                       _FAFoundry_itemDescriptionColumnIndex    = 999;
  protected static int                       _FAFoundry_itemDisplayNameColumnIndex    = 999;
  protected static int                       _FAFoundry_itemFlagsColumnIndex          = 999;
  protected static int                       _FAFoundry_lastModifiedColumnIndex       = 999;

  /// <summary>
  /// Hands the shared meta-info to IDDEOBase, so stored values are addressed by the slots that
  /// meta-info gives out.
  /// </summary>
  public _FAFoundry() : base(_metaInfo)
  {
  }
  
  public override DRADETECMetaInfo metaInfo()
  {
    return _metaInfo;
  }

  /// <summary>
  /// The first call asks the meta-info for the slot of "byteLength" and caches it in the static
  /// field, and later calls return the cached number. If iVarIndex itself returned 999, the lookup
  /// would simply run again on the next call.
  /// </summary>
  public static int FAFoundry_byteLengthColumnIndex()
  {
    if (_FAFoundry_byteLengthColumnIndex == 999) {
      _FAFoundry_byteLengthColumnIndex = _metaInfo.iVarIndex("byteLength");
    }
    return _FAFoundry_byteLengthColumnIndex;
  }
  public String byteLength
  { 
    get 
    {
      // The cast to String passes a null through unchanged, but a stored value of any other type
      // throws InvalidCastException.
      return (String) storedValueForIndex(FAFoundry_byteLengthColumnIndex());
    }
    set 
    {
      // Writes through the same slot the getter reads, so the getter returns this value until the
      // store changes it.
      takeStoredValueForIndex(value,FAFoundry_byteLengthColumnIndex());
    }
  }

  public static int FAFoundry_createdColumnIndex()
  {
    if (_FAFoundry_createdColumnIndex == 999) {
      _FAFoundry_createdColumnIndex = _metaInfo.iVarIndex("created");
    }
    return _FAFoundry_createdColumnIndex;
  }
  public String created
  { 
    get 
    {
      return (String) storedValueForIndex(FAFoundry_createdColumnIndex());
    }
    set 
    {
      takeStoredValueForIndex(value,FAFoundry_createdColumnIndex());
    }
  }

  public static int FAFoundry_fontCountColumnIndex()
  {
    if (_FAFoundry_fontCountColumnIndex == 999) {
      _FAFoundry_fontCountColumnIndex = _metaInfo.iVarIndex("fontCount");
    }
    return _FAFoundry_fontCountColumnIndex;
  }
  public String fontCount
  { 
    get 
    {
      return (String) storedValueForIndex(FAFoundry_fontCountColumnIndex());
    }
    set 
    {
      takeStoredValueForIndex(value,FAFoundry_fontCountColumnIndex());
    }
  }

  public static int FAFoundry_gidColumnIndex()
  {
    if (_FAFoundry_gidColumnIndex == 999) {
      _FAFoundry_gidColumnIndex = _metaInfo.iVarIndex("gid");
    }
    return _FAFoundry_gidColumnIndex;
  }
  public String gid
  { 
    get 
    {
      return (String) storedValueForIndex(FAFoundry_gidColumnIndex());
    }
    set 
    {
      takeStoredValueForIndex(value,FAFoundry_gidColumnIndex());
    }
  }

  public static int FAFoundry_itemDescriptionColumnIndex()
  {
    if (_FAFoundry_itemDescriptionColumnIndex == 999) {
      _FAFoundry_itemDescriptionColumnIndex = _metaInfo.iVarIndex("itemDescription");
    }
    return _FAFoundry_itemDescriptionColumnIndex;
  }
  public String itemDescription
  { 
    get 
    {
      return (String) storedValueForIndex(FAFoundry_itemDescriptionColumnIndex());
    }
    set 
    {
      takeStoredValueForIndex(value,FAFoundry_itemDescriptionColumnIndex());
    }
  }

  public static int FAFoundry_itemDisplayNameColumnIndex()
  {
    if (_FAFoundry_itemDisplayNameColumnIndex == 999) {
      _FAFoundry_itemDisplayNameColumnIndex = _metaInfo.iVarIndex("itemDisplayName");
    }
    return _FAFoundry_itemDisplayNameColumnIndex;
  }
  public String itemDisplayName
  { 
    get 
    {
      return (String) storedValueForIndex(FAFoundry_itemDisplayNameColumnIndex());
    }
    set 
    {
      takeStoredValueForIndex(value,FAFoundry_itemDisplayNameColumnIndex());
    }
  }

  public static int FAFoundry_itemFlagsColumnIndex()
  {
    if (_FAFoundry_itemFlagsColumnIndex == 999) {
      _FAFoundry_itemFlagsColumnIndex = _metaInfo.iVarIndex("itemFlags");
    }
    return _FAFoundry_itemFlagsColumnIndex;
  }
  public String itemFlags
  { 
    get 
    {
      return (String) storedValueForIndex(FAFoundry_itemFlagsColumnIndex());
    }
    set 
    {
      takeStoredValueForIndex(value,FAFoundry_itemFlagsColumnIndex());
    }
  }

  /// <summary>
  /// The string passed to iVarIndex is the only link between this property and its column, so
  /// renaming the property without changing the string keeps the old column.
  /// </summary>
  public static int FAFoundry_lastModifiedColumnIndex()
  {
    if (_FAFoundry_lastModifiedColumnIndex == 999) {
      _FAFoundry_lastModifiedColumnIndex = _metaInfo.iVarIndex("lastModified");
    }
    return _FAFoundry_lastModifiedColumnIndex;
  }
  public String lastModified
  { 
    get 
    {
      return (String) storedValueForIndex(FAFoundry_lastModifiedColumnIndex());
    }
    set 
    {
      takeStoredValueForIndex(value,FAFoundry_lastModifiedColumnIndex());
    }
  }

}
}
