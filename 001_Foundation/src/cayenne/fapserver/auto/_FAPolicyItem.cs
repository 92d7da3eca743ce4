/*
 * Same shape for FAPolicyItem: created, gid and lastModified strings stored by index in the
 * IDDEOBase value array, with a meta info of its own built from this class's full name. The base
 * constructor sizes that array from the attribute count, which the meta info reads by reflection
 * on first construction. Adding or renaming a ...ColumnIndex method can therefore shift the slot
 * of every name that sorts after it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using dradetec.eof;
using dradetec.foundation;



namespace cayenne.fapserver.auto{
public abstract class _FAPolicyItem : IDDEOBase
{
  protected static DRADETECMetaInfo               _metaInfo                                 = new DRADETECMetaInfo(typeof(_FAPolicyItem).FullName);
                                                                                                        
  protected static int                       _FAPolicyItem_createdColumnIndex         = 999;
  protected static int                       _FAPolicyItem_gidColumnIndex             = 999;
  protected static int                       _FAPolicyItem_lastModifiedColumnIndex    = 999;

  public _FAPolicyItem() : base(_metaInfo)
  {
  }
  
  public override DRADETECMetaInfo metaInfo()
  {
    return _metaInfo;
  }

  /// <summary>
  /// The index is cached in a per-class static field; the getter and setter call this method on
  /// every access, so only the first call pays for the lookup.
  /// </summary>
  public static int FAPolicyItem_createdColumnIndex()
  {
    if (_FAPolicyItem_createdColumnIndex == 999) {
      _FAPolicyItem_createdColumnIndex = _metaInfo.iVarIndex("created");
    }
    return _FAPolicyItem_createdColumnIndex;
  }
  public String created
  { 
    get 
    {
      return (String) storedValueForIndex(FAPolicyItem_createdColumnIndex());
    }
    set 
    {
      takeStoredValueForIndex(value,FAPolicyItem_createdColumnIndex());
    }
  }

  public static int FAPolicyItem_gidColumnIndex()
  {
    if (_FAPolicyItem_gidColumnIndex == 999) {
      _FAPolicyItem_gidColumnIndex = _metaInfo.iVarIndex("gid");
    }
    return _FAPolicyItem_gidColumnIndex;
  }
  public String gid
  { 
    get 
    {
      return (String) storedValueForIndex(FAPolicyItem_gidColumnIndex());
    }
    set 
    {
      takeStoredValueForIndex(value,FAPolicyItem_gidColumnIndex());
    }
  }

  public static int FAPolicyItem_lastModifiedColumnIndex()
  {
    if (_FAPolicyItem_lastModifiedColumnIndex == 999) {
      _FAPolicyItem_lastModifiedColumnIndex = _metaInfo.iVarIndex("lastModified");
    }
    return _FAPolicyItem_lastModifiedColumnIndex;
  }
  public String lastModified
  { 
    get 
    {
      return (String) storedValueForIndex(FAPolicyItem_lastModifiedColumnIndex());
    }
    set 
    {
      takeStoredValueForIndex(value,FAPolicyItem_lastModifiedColumnIndex());
    }
  }
}
}
