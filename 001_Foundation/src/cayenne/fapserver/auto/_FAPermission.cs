/*
 * Base for the permission entity, with seven string attributes: created, gid, itemDescription,
 * itemDisplayName, itemShortDescription, itemTag and lastModified. They use the same lazy
 * column-index scheme as the other entity bases. The class's static meta-info is handed to the
 * base constructor and also answers each index lookup. Each result is cached in a static field
 * that starts at 999. Getters cast the stored object to String, and setters store by the same
 * index. Unlike _FALibrary, this class has no relationship members.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using dradetec.eof;
using dradetec.foundation;



namespace cayenne.fapserver.auto{
public abstract class _FAPermission : IDDEOBase
{
  /// <summary>
  /// Built once per process from this type's full name; metaInfo() returns this same object.
  /// </summary>
  protected static DRADETECMetaInfo               _metaInfo                                 = new DRADETECMetaInfo(typeof(_FAPermission).FullName);
                                                                                                        
  protected static int                       _FAPermission_createdColumnIndex         = 999;
  protected static int                       _FAPermission_gidColumnIndex             = 999;
  protected static int                       _FAPermission_itemDescriptionColumnIndex = 999;
  protected static int                       _FAPermission_itemDisplayNameColumnIndex = 999;
  protected static int                       _FAPermission_itemShortDescriptionColumnIndex = 999;
  protected static int                       _FAPermission_itemTagColumnIndex         = 999;
  protected static int                       _FAPermission_lastModifiedColumnIndex    = 999;

  public _FAPermission() : base(_metaInfo)
  {
  }
  
  public override DRADETECMetaInfo metaInfo()
  {
    return _metaInfo;
  }

  /// <summary>
  /// The first call replaces 999 with the index iVarIndex reports for "created". Every later call
  /// returns the cached number without another lookup.
  /// </summary>
  public static int FAPermission_createdColumnIndex()
  {
    if (_FAPermission_createdColumnIndex == 999) {
      _FAPermission_createdColumnIndex = _metaInfo.iVarIndex("created");
    }
    return _FAPermission_createdColumnIndex;
  }
  public String created
  { 
    get 
    {
      return (String) storedValueForIndex(FAPermission_createdColumnIndex());
    }
    set 
    {
      takeStoredValueForIndex(value,FAPermission_createdColumnIndex());
    }
  }

  public static int FAPermission_gidColumnIndex()
  {
    if (_FAPermission_gidColumnIndex == 999) {
      _FAPermission_gidColumnIndex = _metaInfo.iVarIndex("gid");
    }
    return _FAPermission_gidColumnIndex;
  }
  public String gid
  { 
    get 
    {
      return (String) storedValueForIndex(FAPermission_gidColumnIndex());
    }
    set 
    {
      takeStoredValueForIndex(value,FAPermission_gidColumnIndex());
    }
  }

  public static int FAPermission_itemDescriptionColumnIndex()
  {
    if (_FAPermission_itemDescriptionColumnIndex == 999) {
      _FAPermission_itemDescriptionColumnIndex = _metaInfo.iVarIndex("itemDescription");
    }
    return _FAPermission_itemDescriptionColumnIndex;
  }
  /// <summary>
  /// itemDescription and itemShortDescription occupy separate slots, so setting one leaves the
  /// other unchanged.
  /// </summary>
  public String itemDescription
  { 
    get 
    {
      return (String) storedValueForIndex(FAPermission_itemDescriptionColumnIndex());
    }
    set 
    {
      takeStoredValueForIndex(value,FAPermission_itemDescriptionColumnIndex());
    }
  }

  public static int FAPermission_itemDisplayNameColumnIndex()
  {
    if (_FAPermission_itemDisplayNameColumnIndex == 999) {
      _FAPermission_itemDisplayNameColumnIndex = _metaInfo.iVarIndex("itemDisplayName");
    }
    return _FAPermission_itemDisplayNameColumnIndex;
  }
  public String itemDisplayName
  { 
    get 
    {
      return (String) storedValueForIndex(FAPermission_itemDisplayNameColumnIndex());
    }
    set 
    {
      takeStoredValueForIndex(value,FAPermission_itemDisplayNameColumnIndex());
    }
  }

  /// <summary>
  /// This string is the only link between the accessor and the meta-info, so renaming the attribute
  /// there needs the same change here.
  /// </summary>
  public static int FAPermission_itemShortDescriptionColumnIndex()
  {
    if (_FAPermission_itemShortDescriptionColumnIndex == 999) {
      _FAPermission_itemShortDescriptionColumnIndex = _metaInfo.iVarIndex("itemShortDescription");
    }
    return _FAPermission_itemShortDescriptionColumnIndex;
  }
  public String itemShortDescription
  { 
    get 
    {
      return (String) storedValueForIndex(FAPermission_itemShortDescriptionColumnIndex());
    }
    set 
    {
      takeStoredValueForIndex(value,FAPermission_itemShortDescriptionColumnIndex());
    }
  }

  public static int FAPermission_itemTagColumnIndex()
  {
    if (_FAPermission_itemTagColumnIndex == 999) {
      _FAPermission_itemTagColumnIndex = _metaInfo.iVarIndex("itemTag");
    }
    return _FAPermission_itemTagColumnIndex;
  }
  /// <summary>
  /// Stored as text like the other attributes; the setter enforces no format.
  /// </summary>
  public String itemTag
  { 
    get 
    {
      return (String) storedValueForIndex(FAPermission_itemTagColumnIndex());
    }
    set 
    {
      takeStoredValueForIndex(value,FAPermission_itemTagColumnIndex());
    }
  }

  public static int FAPermission_lastModifiedColumnIndex()
  {
    if (_FAPermission_lastModifiedColumnIndex == 999) {
      _FAPermission_lastModifiedColumnIndex = _metaInfo.iVarIndex("lastModified");
    }
    return _FAPermission_lastModifiedColumnIndex;
  }
  /// <summary>
  /// Nothing in this class updates lastModified or created on a write; they change only when set
  /// directly.
  /// </summary>
  public String lastModified
  { 
    get 
    {
      return (String) storedValueForIndex(FAPermission_lastModifiedColumnIndex());
    }
    set 
    {
      takeStoredValueForIndex(value,FAPermission_lastModifiedColumnIndex());
    }
  }
}
}
