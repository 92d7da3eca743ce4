/*
 * Base for the owner entity, with three string attributes: created, gid and lastModified. It uses
 * the same scheme as _FAFont. A per-class static meta-info is passed to the base constructor.
 * Static index fields hold 999 until first use and are then filled by looking the attribute name
 * up in that meta-info. The properties read and write the base store by that index.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using dradetec.eof;
using dradetec.foundation;



namespace cayenne.fapserver.auto{
public abstract class _FAOwner : IDDEOBase
{
  protected static DRADETECMetaInfo               _metaInfo                                 = new DRADETECMetaInfo(typeof(_FAOwner).FullName);
                                                                                                        
  /// <summary>
  /// These are static, so one lookup per attribute serves every owner instance. They are separate
  /// from the same-named indexes of other classes, because each class has its own meta-info.
  /// </summary>
  protected static int                       _FAOwner_createdColumnIndex              = 999;
  protected static int                       _FAOwner_gidColumnIndex                  = 999;
  protected static int                       _FAOwner_lastModifiedColumnIndex         = 999;

  public _FAOwner() : base(_metaInfo)
  {
  }
  
  public override DRADETECMetaInfo metaInfo()
  {
    return _metaInfo;
  }

  public static int FAOwner_createdColumnIndex()
  {
    if (_FAOwner_createdColumnIndex == 999) {
      _FAOwner_createdColumnIndex = _metaInfo.iVarIndex("created");
    }
    return _FAOwner_createdColumnIndex;
  }
  public String created
  { 
    get 
    {
      return (String) storedValueForIndex(FAOwner_createdColumnIndex());
    }
    set 
    {
      takeStoredValueForIndex(value,FAOwner_createdColumnIndex());
    }
  }

  public static int FAOwner_gidColumnIndex()
  {
    if (_FAOwner_gidColumnIndex == 999) {
      _FAOwner_gidColumnIndex = _metaInfo.iVarIndex("gid");
    }
    return _FAOwner_gidColumnIndex;
  }
  public String gid
  { 
    get 
    {
      return (String) storedValueForIndex(FAOwner_gidColumnIndex());
    }
    set 
    {
      takeStoredValueForIndex(value,FAOwner_gidColumnIndex());
    }
  }

  public static int FAOwner_lastModifiedColumnIndex()
  {
    if (_FAOwner_lastModifiedColumnIndex == 999) {
      _FAOwner_lastModifiedColumnIndex = _metaInfo.iVarIndex("lastModified");
    }
    return _FAOwner_lastModifiedColumnIndex;
  }
  /// <summary>
  /// Because of the cast, a non-string stored value throws on read, while null reads back as null.
  /// </summary>
  public String lastModified
  { 
    get 
    {
      return (String) storedValueForIndex(FAOwner_lastModifiedColumnIndex());
    }
    set 
    {
      takeStoredValueForIndex(value,FAOwner_lastModifiedColumnIndex());
    }
  }
}
}
