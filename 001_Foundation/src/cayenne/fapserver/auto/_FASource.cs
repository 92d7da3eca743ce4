/*
 * Gives a data object nine String attributes, each read and written through a base-class slot. The
 * slot index is looked up by attribute name from one static metadata object on first use and
 * cached in a static field. Values such as rowHeight and sourceOrder are held as strings, so
 * callers must convert them to numbers.
 */
namespace cayenne.fapserver.auto {
  using System;
  
  public abstract class _FASource : dradetec.eof.IDDEOBase {
    /// <summary>
    /// Every instance shares this metadata, and all the index lookups below query it by name.
    /// </summary>
    protected static dradetec.eof.DRADETECMetaInfo _metaInfo = new dradetec.eof.DRADETECMetaInfo(typeof(_FASource).FullName);
    
    /// <summary>
    /// Passes the shared metadata to the base constructor, so every instance is described by the
    /// same _metaInfo.
    /// </summary>
    public _FASource() : base(_metaInfo) {
      return;
    }
    public override dradetec.eof.DRADETECMetaInfo metaInfo() {
      return _metaInfo;
    }
    /// <summary>
    /// The value 999 means not yet looked up, so the first call fetches the index for
    /// "bottomDetailClassName" and later calls return the cached value. Each *ColumnIndex method
    /// below follows this pattern.
    /// </summary>
    public static int FASource_bottomDetailClassNameColumnIndex() {
      if (_FASource_bottomDetailClassNameColumnIndex == 999) {
        _FASource_bottomDetailClassNameColumnIndex = _metaInfo.iVarIndex("bottomDetailClassName");
      }
      return _FASource_bottomDetailClassNameColumnIndex;
    }
    /// <summary>
    /// The field is static, so the cached index is shared by all instances once a lookup returns a
    /// value other than 999.
    /// </summary>
    protected static int _FASource_bottomDetailClassNameColumnIndex = 999;
    public String bottomDetailClassName {
      get {
        // The explicit cast lets null through but throws InvalidCastException if the slot holds a
        // non-string value.
        return (String) storedValueForIndex(FASource_bottomDetailClassNameColumnIndex());
      }
      set {
        takeStoredValueForIndex(value, FASource_bottomDetailClassNameColumnIndex());
      }
    }
    
    public static int FASource_createdColumnIndex() {
      if (_FASource_createdColumnIndex == 999) {
        _FASource_createdColumnIndex = _metaInfo.iVarIndex("created");
      }
      return _FASource_createdColumnIndex;
    }
    protected static int _FASource_createdColumnIndex = 999;
    public String created {
      get {
        return (String) storedValueForIndex(FASource_createdColumnIndex());
      }
      set {
        takeStoredValueForIndex(value, FASource_createdColumnIndex());
      }
    }
    
    public static int FASource_gidColumnIndex() {
      if (_FASource_gidColumnIndex == 999) {
        _FASource_gidColumnIndex = _metaInfo.iVarIndex("gid");
      }
      return _FASource_gidColumnIndex;
    }
    protected static int _FASource_gidColumnIndex = 999;
    public String gid {
      get {
        return (String) storedValueForIndex(FASource_gidColumnIndex());
      }
      set {
        takeStoredValueForIndex(value, FASource_gidColumnIndex());
      }
    }
    
    public static int FASource_lastModifiedColumnIndex() {
      if (_FASource_lastModifiedColumnIndex == 999) {
        _FASource_lastModifiedColumnIndex = _metaInfo.iVarIndex("lastModified");
      }
      return _FASource_lastModifiedColumnIndex;
    }
    protected static int _FASource_lastModifiedColumnIndex = 999;
    public String lastModified {
      get {
        return (String) storedValueForIndex(FASource_lastModifiedColumnIndex());
      }
      set {
        takeStoredValueForIndex(value, FASource_lastModifiedColumnIndex());
      }
    }
    
    public static int FASource_rowHeightColumnIndex() {
      if (_FASource_rowHeightColumnIndex == 999) {
        _FASource_rowHeightColumnIndex = _metaInfo.iVarIndex("rowHeight");
      }
      return _FASource_rowHeightColumnIndex;
    }
    protected static int _FASource_rowHeightColumnIndex = 999;
    /// <summary>
    /// The height is kept as text, so a caller must parse it before using it as a number.
    /// </summary>
    public String rowHeight {
      get {
        return (String) storedValueForIndex(FASource_rowHeightColumnIndex());
      }
      set {
        takeStoredValueForIndex(value, FASource_rowHeightColumnIndex());
      }
    }
    
    public static int FASource_sourceImageNameColumnIndex() {
      if (_FASource_sourceImageNameColumnIndex == 999) {
        _FASource_sourceImageNameColumnIndex = _metaInfo.iVarIndex("sourceImageName");
      }
      return _FASource_sourceImageNameColumnIndex;
    }
    protected static int _FASource_sourceImageNameColumnIndex = 999;
    public String sourceImageName {
      get {
        return (String) storedValueForIndex(FASource_sourceImageNameColumnIndex());
      }
      set {
        takeStoredValueForIndex(value, FASource_sourceImageNameColumnIndex());
      }
    }
    
    public static int FASource_sourceNameColumnIndex() {
      if (_FASource_sourceNameColumnIndex == 999) {
        _FASource_sourceNameColumnIndex = _metaInfo.iVarIndex("sourceName");
      }
      return _FASource_sourceNameColumnIndex;
    }
    protected static int _FASource_sourceNameColumnIndex = 999;
    public String sourceName {
      get {
        return (String) storedValueForIndex(FASource_sourceNameColumnIndex());
      }
      set {
        takeStoredValueForIndex(value, FASource_sourceNameColumnIndex());
      }
    }
    
    public static int FASource_sourceOrderColumnIndex() {
      if (_FASource_sourceOrderColumnIndex == 999) {
        _FASource_sourceOrderColumnIndex = _metaInfo.iVarIndex("sourceOrder");
      }
      return _FASource_sourceOrderColumnIndex;
    }
    protected static int _FASource_sourceOrderColumnIndex = 999;
    /// <summary>
    /// The order is a String, so if it is compared as a string, "10" sorts before "9".
    /// </summary>
    public String sourceOrder {
      get {
        return (String) storedValueForIndex(FASource_sourceOrderColumnIndex());
      }
      set {
        takeStoredValueForIndex(value, FASource_sourceOrderColumnIndex());
      }
    }
    
    public static int FASource_topDetailClassNameColumnIndex() {
      if (_FASource_topDetailClassNameColumnIndex == 999) {
        _FASource_topDetailClassNameColumnIndex = _metaInfo.iVarIndex("topDetailClassName");
      }
      return _FASource_topDetailClassNameColumnIndex;
    }
    protected static int _FASource_topDetailClassNameColumnIndex = 999;
    public String topDetailClassName {
      get {
        return (String) storedValueForIndex(FASource_topDetailClassNameColumnIndex());
      }
      set {
        takeStoredValueForIndex(value, FASource_topDetailClassNameColumnIndex());
      }
    }
  }
}
