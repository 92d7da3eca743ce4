/*
 * Gives the FAPolicy entity three string attributes, created, gid and lastModified, each held in
 * the IDDEOBase value array. Each attribute's slot is looked up once through the shared meta info.
 * The meta info builds its attribute list from this class's public static FAPolicy_...ColumnIndex
 * methods and sorts it ordinally, so created, gid and lastModified get slots 0, 1 and 2.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using dradetec.eof;
using dradetec.foundation;



namespace cayenne.fapserver.auto{
public abstract class _FAPolicy : IDDEOBase
{
  protected static DRADETECMetaInfo               _metaInfo                                 = new DRADETECMetaInfo(typeof(_FAPolicy).FullName);
                                                                                                        
  /// <summary>
  /// 999 marks a slot that has not been looked up yet. The first accessor call replaces it with the
  /// meta info index, or with -1 when the name is not in the list; in that case IDDEOBase returns
  /// null for reads and drops writes.
  /// </summary>
  protected static int                       _FAPolicy_createdColumnIndex             = 999;
  protected static int                       _FAPolicy_gidColumnIndex                 = 999;
  protected static int                       _FAPolicy_lastModifiedColumnIndex        = 999;

  public _FAPolicy() : base(_metaInfo)
  {
  }
  
  public override DRADETECMetaInfo metaInfo()
  {
    return _metaInfo;
  }

  public static int FAPolicy_createdColumnIndex()
  {
    if (_FAPolicy_createdColumnIndex == 999) {
      _FAPolicy_createdColumnIndex = _metaInfo.iVarIndex("created");
    }
    return _FAPolicy_createdColumnIndex;
  }
  public String created
  { 
    get 
    {
      return (String) storedValueForIndex(FAPolicy_createdColumnIndex());
    }
    set 
    {
      takeStoredValueForIndex(value,FAPolicy_createdColumnIndex());
    }
  }

  public static int FAPolicy_gidColumnIndex()
  {
    if (_FAPolicy_gidColumnIndex == 999) {
      _FAPolicy_gidColumnIndex = _metaInfo.iVarIndex("gid");
    }
    return _FAPolicy_gidColumnIndex;
  }
  public String gid
  { 
    get 
    {
      return (String) storedValueForIndex(FAPolicy_gidColumnIndex());
    }
    set 
    {
      takeStoredValueForIndex(value,FAPolicy_gidColumnIndex());
    }
  }

  public static int FAPolicy_lastModifiedColumnIndex()
  {
    if (_FAPolicy_lastModifiedColumnIndex == 999) {
      _FAPolicy_lastModifiedColumnIndex = _metaInfo.iVarIndex("lastModified");
    }
    return _FAPolicy_lastModifiedColumnIndex;
  }
  public String lastModified
  { 
    get 
    {
      return (String) storedValueForIndex(FAPolicy_lastModifiedColumnIndex());
    }
    set 
    {
      takeStoredValueForIndex(value,FAPolicy_lastModifiedColumnIndex());
    }
  }
}
}
