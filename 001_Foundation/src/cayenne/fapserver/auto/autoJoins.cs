/*
 * Declares eighteen abstract record classes, each exposing two string properties whose names end
 * in ID. Each class builds one static metadata object from its own full type name, passes it to
 * the base constructor and returns it from metaInfo(). Every property reads and writes base
 * storage by a numeric column index. A static method finds that index by column name on first use
 * and caches it in a static field seeded with 999. The classes share no state: each has its own
 * metadata object and its own cache fields.
 */
namespace cayenne.fapserver.auto {

/// <summary>
/// Abstract, so only a derived class can be constructed. Through this class it gets customerID and
/// keyValueID as typed string properties backed by the base storage.
/// </summary>
public abstract class _JoinFACustomerKeyValue : dradetec.eof.IDDEOBase {
    /// <summary>
    /// Hands the class's static metadata to the base. The static initializer has run by the time
    /// _metaInfo is read here, so the base receives a built object, and every instance of this
    /// class receives that same object.
    /// </summary>
    public 	_JoinFACustomerKeyValue() : base(_metaInfo) {
    }

    /// <summary>
    /// Returns the same static object given to the base constructor, so metadata queries on any
    /// instance of this class match what the base was built with.
    /// </summary>
    public override dradetec.eof.DRADETECMetaInfo metaInfo() {
        return _metaInfo;
    }

    /// <summary>
    /// Lazy lookup in which 999 in the cache field means the name is not resolved yet. The first
    /// call asks _metaInfo for the index of "customerID" and stores it, and later calls return the
    /// stored value with no lookup. If the lookup itself returned 999, the field would still read
    /// as unresolved and the lookup would run again on every call. The field is static, so the
    /// index is resolved once per class, not per instance.
    /// </summary>
    public static int JoinFACustomerKeyValue_customerIDColumnIndex () {
        if (_JoinFACustomerKeyValue_customerIDColumnIndex == 999) {
			_JoinFACustomerKeyValue_customerIDColumnIndex = _metaInfo.iVarIndex ("customerID");
		}
		return _JoinFACustomerKeyValue_customerIDColumnIndex;
    }
	/// <summary>
	/// The getter casts the stored value to string: null comes back as null, and a stored value of
	/// any other type makes the cast throw InvalidCastException. The setter stores value as given,
	/// null included. The column key is the literal "customerID" in the index method, not this
	/// property's name, so renaming the property leaves the key unchanged.
	/// </summary>
	public string customerID {
    	get {
			return (string)storedValueForIndex (JoinFACustomerKeyValue_customerIDColumnIndex());
		}
		set {
			takeStoredValueForIndex ((value), JoinFACustomerKeyValue_customerIDColumnIndex());
		}
    }
    /// <summary>
    /// Same caching pattern as the customerID lookup but with its own cache field, so resolving one
    /// column never resolves the other.
    /// </summary>
    public static int JoinFACustomerKeyValue_keyValueIDColumnIndex () {
        if (_JoinFACustomerKeyValue_keyValueIDColumnIndex == 999) {
			_JoinFACustomerKeyValue_keyValueIDColumnIndex = _metaInfo.iVarIndex ("keyValueID");
		}
		return _JoinFACustomerKeyValue_keyValueIDColumnIndex;
    }
	/// <summary>
	/// Each get or set calls JoinFACustomerKeyValue_keyValueIDColumnIndex, which does the name
	/// lookup only on the first access and returns the cached index after that.
	/// </summary>
	public string keyValueID {
    	get {
			return (string)storedValueForIndex (JoinFACustomerKeyValue_keyValueIDColumnIndex());
		}
		set {
			takeStoredValueForIndex ((value), JoinFACustomerKeyValue_keyValueIDColumnIndex());
		}
    }

    /// <summary>
    /// Keyed by the full name of this abstract type, for example
    /// cayenne.fapserver.auto._JoinFACustomerKeyValue. Because typeof is fixed at compile time, a
    /// derived class built through this constructor still passes this metadata to the base, not
    /// metadata named after itself.
    /// </summary>
    protected static dradetec.eof.DRADETECMetaInfo _metaInfo = new dradetec.eof.DRADETECMetaInfo(typeof(_JoinFACustomerKeyValue).FullName);

    /// <summary>
    /// 999 is the unresolved marker the index methods test for. Once the first lookup replaces it,
    /// the resolved index stays for the life of the type.
    /// </summary>
    protected static int _JoinFACustomerKeyValue_customerIDColumnIndex = 999;
    protected static int _JoinFACustomerKeyValue_keyValueIDColumnIndex = 999;
}
/// <summary>
/// Same layout as _JoinFACustomerKeyValue, with customerID and libraryID as its columns. It has its
/// own metadata and cache fields, so nothing resolved for one class is reused by another.
/// </summary>
public abstract class _JoinFACustomerLibrary : dradetec.eof.IDDEOBase {
    public 	_JoinFACustomerLibrary() : base(_metaInfo) {
    }

    public override dradetec.eof.DRADETECMetaInfo metaInfo() {
        return _metaInfo;
    }

    /// <summary>
    /// Resolves "customerID" against this class's _metaInfo. Several classes here use the same
    /// column name, yet each resolves and caches it separately, and their indexes need not match.
    /// </summary>
    public static int JoinFACustomerLibrary_customerIDColumnIndex () {
        if (_JoinFACustomerLibrary_customerIDColumnIndex == 999) {
			_JoinFACustomerLibrary_customerIDColumnIndex = _metaInfo.iVarIndex ("customerID");
		}
		return _JoinFACustomerLibrary_customerIDColumnIndex;
    }
	public string customerID {
    	get {
			return (string)storedValueForIndex (JoinFACustomerLibrary_customerIDColumnIndex());
		}
		set {
			takeStoredValueForIndex ((value), JoinFACustomerLibrary_customerIDColumnIndex());
		}
    }
    public static int JoinFACustomerLibrary_libraryIDColumnIndex () {
        if (_JoinFACustomerLibrary_libraryIDColumnIndex == 999) {
			_JoinFACustomerLibrary_libraryIDColumnIndex = _metaInfo.iVarIndex ("libraryID");
		}
		return _JoinFACustomerLibrary_libraryIDColumnIndex;
    }
	/// <summary>
	/// Reads and writes the slot that JoinFACustomerLibrary_libraryIDColumnIndex resolves. A stored
	/// value that is not a string makes the getter's cast throw.
	/// </summary>
	public string libraryID {
    	get {
			return (string)storedValueForIndex (JoinFACustomerLibrary_libraryIDColumnIndex());
		}
		set {
			takeStoredValueForIndex ((value), JoinFACustomerLibrary_libraryIDColumnIndex());
		}
    }

    /// <summary>
    /// Metadata key here is cayenne.fapserver.auto._JoinFACustomerLibrary, built once when the type
    /// is initialised.
    /// </summary>
    protected static dradetec.eof.DRADETECMetaInfo _metaInfo = new dradetec.eof.DRADETECMetaInfo(typeof(_JoinFACustomerLibrary).FullName);

    protected static int _JoinFACustomerLibrary_customerIDColumnIndex = 999;
    protected static int _JoinFACustomerLibrary_libraryIDColumnIndex = 999;
}
/// <summary>
/// Pairs customerID with machineID, using the same static metadata and cached-index pattern as the
/// classes above.
/// </summary>
public abstract class _JoinFACustomerMachine : dradetec.eof.IDDEOBase {
    public 	_JoinFACustomerMachine() : base(_metaInfo) {
    }

    public override dradetec.eof.DRADETECMetaInfo metaInfo() {
        return _metaInfo;
    }

    public static int JoinFACustomerMachine_customerIDColumnIndex () {
        if (_JoinFACustomerMachine_customerIDColumnIndex == 999) {
			_JoinFACustomerMachine_customerIDColumnIndex = _metaInfo.iVarIndex ("customerID");
		}
		return _JoinFACustomerMachine_customerIDColumnIndex;
    }
	public string customerID {
    	get {
			return (string)storedValueForIndex (JoinFACustomerMachine_customerIDColumnIndex());
		}
		set {
			takeStoredValueForIndex ((value), JoinFACustomerMachine_customerIDColumnIndex());
		}
    }
    /// <summary>
    /// The machineID index starts at 999 and is replaced by the result of looking up "machineID"
    /// the first time this method runs.
    /// </summary>
    public static int JoinFACustomerMachine_machineIDColumnIndex () {
        if (_JoinFACustomerMachine_machineIDColumnIndex == 999) {
			_JoinFACustomerMachine_machineIDColumnIndex = _metaInfo.iVarIndex ("machineID");
		}
		return _JoinFACustomerMachine_machineIDColumnIndex;
    }
	public string machineID {
    	get {
			return (string)storedValueForIndex (JoinFACustomerMachine_machineIDColumnIndex());
		}
		set {
			takeStoredValueForIndex ((value), JoinFACustomerMachine_machineIDColumnIndex());
		}
    }

    /// <summary>
    /// Separate metadata for this type, keyed by cayenne.fapserver.auto._JoinFACustomerMachine.
    /// </summary>
    protected static dradetec.eof.DRADETECMetaInfo _metaInfo = new dradetec.eof.DRADETECMetaInfo(typeof(_JoinFACustomerMachine).FullName);

    protected static int _JoinFACustomerMachine_customerIDColumnIndex = 999;
    protected static int _JoinFACustomerMachine_machineIDColumnIndex = 999;
}
/// <summary>
/// Pairs customerID with serialID in the same way, with its own metadata and cache fields.
/// </summary>
public abstract class _JoinFACustomerSerialKey : dradetec.eof.IDDEOBase {
    public 	_JoinFACustomerSerialKey() : base(_metaInfo) {
    }

    public override dradetec.eof.DRADETECMetaInfo metaInfo() {
        return _metaInfo;
    }

    public static int JoinFACustomerSerialKey_customerIDColumnIndex () {
        if (_JoinFACustomerSerialKey_customerIDColumnIndex == 999) {
			_JoinFACustomerSerialKey_customerIDColumnIndex = _metaInfo.iVarIndex ("customerID");
		}
		return _JoinFACustomerSerialKey_customerIDColumnIndex;
    }
	public string customerID {
    	get {
			return (string)storedValueForIndex (JoinFACustomerSerialKey_customerIDColumnIndex());
		}
		set {
			takeStoredValueForIndex ((value), JoinFACustomerSerialKey_customerIDColumnIndex());
		}
    }
    /// <summary>
    /// Looks up "serialID" once; after that the static field serves every instance of this class.
    /// </summary>
    public static int JoinFACustomerSerialKey_serialIDColumnIndex () {
        if (_JoinFACustomerSerialKey_serialIDColumnIndex == 999) {
			_JoinFACustomerSerialKey_serialIDColumnIndex = _metaInfo.iVarIndex ("serialID");
		}
		return _JoinFACustomerSerialKey_serialIDColumnIndex;
    }
	public string serialID {
    	get {
			return (string)storedValueForIndex (JoinFACustomerSerialKey_serialIDColumnIndex());
		}
		set {
			takeStoredValueForIndex ((value), JoinFACustomerSerialKey_serialIDColumnIndex());
		}
    }

    protected static dradetec.eof.DRADETECMetaInfo _metaInfo = new dradetec.eof.DRADETECMetaInfo(typeof(_JoinFACustomerSerialKey).FullName);

    /// <summary>
    /// The two cache fields both start at 999, but each is resolved separately by its own index
    /// method, so reading customerID leaves serialID unresolved.
    /// </summary>
    protected static int _JoinFACustomerSerialKey_customerIDColumnIndex = 999;
    protected static int _JoinFACustomerSerialKey_serialIDColumnIndex = 999;
}
/// <summary>
/// Holds customerID and setID, built on the same pattern.
/// </summary>
public abstract class _JoinFACustomerSet : dradetec.eof.IDDEOBase {
    public 	_JoinFACustomerSet() : base(_metaInfo) {
    }

    public override dradetec.eof.DRADETECMetaInfo metaInfo() {
        return _metaInfo;
    }

    public static int JoinFACustomerSet_customerIDColumnIndex () {
        if (_JoinFACustomerSet_customerIDColumnIndex == 999) {
			_JoinFACustomerSet_customerIDColumnIndex = _metaInfo.iVarIndex ("customerID");
		}
		return _JoinFACustomerSet_customerIDColumnIndex;
    }
	public string customerID {
    	get {
			return (string)storedValueForIndex (JoinFACustomerSet_customerIDColumnIndex());
		}
		set {
			takeStoredValueForIndex ((value), JoinFACustomerSet_customerIDColumnIndex());
		}
    }
    /// <summary>
    /// Resolves "setID" in this class's metadata. _JoinFACustomerSmartSet uses the same column name
    /// but asks its own metadata, so the two cached indexes are separate and may differ.
    /// </summary>
    public static int JoinFACustomerSet_setIDColumnIndex () {
        if (_JoinFACustomerSet_setIDColumnIndex == 999) {
			_JoinFACustomerSet_setIDColumnIndex = _metaInfo.iVarIndex ("setID");
		}
		return _JoinFACustomerSet_setIDColumnIndex;
    }
	public string setID {
    	get {
			return (string)storedValueForIndex (JoinFACustomerSet_setIDColumnIndex());
		}
		set {
			takeStoredValueForIndex ((value), JoinFACustomerSet_setIDColumnIndex());
		}
    }

    /// <summary>
    /// Keyed by cayenne.fapserver.auto._JoinFACustomerSet, so it never shares metadata with the
    /// similar set classes in this namespace.
    /// </summary>
    protected static dradetec.eof.DRADETECMetaInfo _metaInfo = new dradetec.eof.DRADETECMetaInfo(typeof(_JoinFACustomerSet).FullName);

    protected static int _JoinFACustomerSet_customerIDColumnIndex = 999;
    protected static int _JoinFACustomerSet_setIDColumnIndex = 999;
}
/// <summary>
/// Has the same two column names as _JoinFACustomerSet but is a separate type. Its metadata is
/// keyed by its own full name and it has its own cache fields.
/// </summary>
public abstract class _JoinFACustomerSmartSet : dradetec.eof.IDDEOBase {
    public 	_JoinFACustomerSmartSet() : base(_metaInfo) {
    }

    public override dradetec.eof.DRADETECMetaInfo metaInfo() {
        return _metaInfo;
    }

    public static int JoinFACustomerSmartSet_customerIDColumnIndex () {
        if (_JoinFACustomerSmartSet_customerIDColumnIndex == 999) {
			_JoinFACustomerSmartSet_customerIDColumnIndex = _metaInfo.iVarIndex ("customerID");
		}
		return _JoinFACustomerSmartSet_customerIDColumnIndex;
    }
	public string customerID {
    	get {
			return (string)storedValueForIndex (JoinFACustomerSmartSet_customerIDColumnIndex());
		}
		set {
			takeStoredValueForIndex ((value), JoinFACustomerSmartSet_customerIDColumnIndex());
		}
    }
    /// <summary>
    /// The first call resolves "setID" through _JoinFACustomerSmartSet's metadata, and later calls
    /// return the cached value.
    /// </summary>
    public static int JoinFACustomerSmartSet_setIDColumnIndex () {
        if (_JoinFACustomerSmartSet_setIDColumnIndex == 999) {
			_JoinFACustomerSmartSet_setIDColumnIndex = _metaInfo.iVarIndex ("setID");
		}
		return _JoinFACustomerSmartSet_setIDColumnIndex;
    }
	public string setID {
    	get {
			return (string)storedValueForIndex (JoinFACustomerSmartSet_setIDColumnIndex());
		}
		set {
			takeStoredValueForIndex ((value), JoinFACustomerSmartSet_setIDColumnIndex());
		}
    }

    /// <summary>
    /// Metadata key is cayenne.fapserver.auto._JoinFACustomerSmartSet.
    /// </summary>
    protected static dradetec.eof.DRADETECMetaInfo _metaInfo = new dradetec.eof.DRADETECMetaInfo(typeof(_JoinFACustomerSmartSet).FullName);

    protected static int _JoinFACustomerSmartSet_customerIDColumnIndex = 999;
    protected static int _JoinFACustomerSmartSet_setIDColumnIndex = 999;
}
/// <summary>
/// Pairs customerID with userID on the shared pattern.
/// </summary>
public abstract class _JoinFACustomerUser : dradetec.eof.IDDEOBase {
    public 	_JoinFACustomerUser() : base(_metaInfo) {
    }

    public override dradetec.eof.DRADETECMetaInfo metaInfo() {
        return _metaInfo;
    }

    public static int JoinFACustomerUser_customerIDColumnIndex () {
        if (_JoinFACustomerUser_customerIDColumnIndex == 999) {
			_JoinFACustomerUser_customerIDColumnIndex = _metaInfo.iVarIndex ("customerID");
		}
		return _JoinFACustomerUser_customerIDColumnIndex;
    }
	public string customerID {
    	get {
			return (string)storedValueForIndex (JoinFACustomerUser_customerIDColumnIndex());
		}
		set {
			takeStoredValueForIndex ((value), JoinFACustomerUser_customerIDColumnIndex());
		}
    }
    /// <summary>
    /// Resolves "userID" once per type; 999 in the field marks it as unresolved.
    /// </summary>
    public static int JoinFACustomerUser_userIDColumnIndex () {
        if (_JoinFACustomerUser_userIDColumnIndex == 999) {
			_JoinFACustomerUser_userIDColumnIndex = _metaInfo.iVarIndex ("userID");
		}
		return _JoinFACustomerUser_userIDColumnIndex;
    }
	public string userID {
    	get {
			return (string)storedValueForIndex (JoinFACustomerUser_userIDColumnIndex());
		}
		set {
			takeStoredValueForIndex ((value), JoinFACustomerUser_userIDColumnIndex());
		}
    }

    /// <summary>
    /// Its own metadata, keyed by cayenne.fapserver.auto._JoinFACustomerUser.
    /// </summary>
    protected static dradetec.eof.DRADETECMetaInfo _metaInfo = new dradetec.eof.DRADETECMetaInfo(typeof(_JoinFACustomerUser).FullName);

    protected static int _JoinFACustomerUser_customerIDColumnIndex = 999;
    protected static int _JoinFACustomerUser_userIDColumnIndex = 999;
}
/// <summary>
/// First of the classes with a fontFileID column, pairing it here with setID.
/// </summary>
public abstract class _JoinFAFontFileImportSet : dradetec.eof.IDDEOBase {
    public 	_JoinFAFontFileImportSet() : base(_metaInfo) {
    }

    public override dradetec.eof.DRADETECMetaInfo metaInfo() {
        return _metaInfo;
    }

    /// <summary>
    /// Resolves "fontFileID" from this class's metadata on first call. _JoinFAFontFileLibrary and
    /// _JoinFAFontFileSet each cache the same name separately.
    /// </summary>
    public static int JoinFAFontFileImportSet_fontFileIDColumnIndex () {
        if (_JoinFAFontFileImportSet_fontFileIDColumnIndex == 999) {
			_JoinFAFontFileImportSet_fontFileIDColumnIndex = _metaInfo.iVarIndex ("fontFileID");
		}
		return _JoinFAFontFileImportSet_fontFileIDColumnIndex;
    }
	public string fontFileID {
    	get {
			return (string)storedValueForIndex (JoinFAFontFileImportSet_fontFileIDColumnIndex());
		}
		set {
			takeStoredValueForIndex ((value), JoinFAFontFileImportSet_fontFileIDColumnIndex());
		}
    }
    public static int JoinFAFontFileImportSet_setIDColumnIndex () {
        if (_JoinFAFontFileImportSet_setIDColumnIndex == 999) {
			_JoinFAFontFileImportSet_setIDColumnIndex = _metaInfo.iVarIndex ("setID");
		}
		return _JoinFAFontFileImportSet_setIDColumnIndex;
    }
	public string setID {
    	get {
			return (string)storedValueForIndex (JoinFAFontFileImportSet_setIDColumnIndex());
		}
		set {
			takeStoredValueForIndex ((value), JoinFAFontFileImportSet_setIDColumnIndex());
		}
    }

    /// <summary>
    /// Metadata key is cayenne.fapserver.auto._JoinFAFontFileImportSet.
    /// </summary>
    protected static dradetec.eof.DRADETECMetaInfo _metaInfo = new dradetec.eof.DRADETECMetaInfo(typeof(_JoinFAFontFileImportSet).FullName);

    protected static int _JoinFAFontFileImportSet_fontFileIDColumnIndex = 999;
    protected static int _JoinFAFontFileImportSet_setIDColumnIndex = 999;
}
/// <summary>
/// Pairs fontFileID with libraryID; structure is the same as the other classes.
/// </summary>
public abstract class _JoinFAFontFileLibrary : dradetec.eof.IDDEOBase {
    public 	_JoinFAFontFileLibrary() : base(_metaInfo) {
    }

    public override dradetec.eof.DRADETECMetaInfo metaInfo() {
        return _metaInfo;
    }

    public static int JoinFAFontFileLibrary_fontFileIDColumnIndex () {
        if (_JoinFAFontFileLibrary_fontFileIDColumnIndex == 999) {
			_JoinFAFontFileLibrary_fontFileIDColumnIndex = _metaInfo.iVarIndex ("fontFileID");
		}
		return _JoinFAFontFileLibrary_fontFileIDColumnIndex;
    }
	public string fontFileID {
    	get {
			return (string)storedValueForIndex (JoinFAFontFileLibrary_fontFileIDColumnIndex());
		}
		set {
			takeStoredValueForIndex ((value), JoinFAFontFileLibrary_fontFileIDColumnIndex());
		}
    }
    /// <summary>
    /// The first call stores the index of "libraryID", and later calls return it with no lookup.
    /// </summary>
    public static int JoinFAFontFileLibrary_libraryIDColumnIndex () {
        if (_JoinFAFontFileLibrary_libraryIDColumnIndex == 999) {
			_JoinFAFontFileLibrary_libraryIDColumnIndex = _metaInfo.iVarIndex ("libraryID");
		}
		return _JoinFAFontFileLibrary_libraryIDColumnIndex;
    }
	public string libraryID {
    	get {
			return (string)storedValueForIndex (JoinFAFontFileLibrary_libraryIDColumnIndex());
		}
		set {
			takeStoredValueForIndex ((value), JoinFAFontFileLibrary_libraryIDColumnIndex());
		}
    }

    /// <summary>
    /// Metadata key is cayenne.fapserver.auto._JoinFAFontFileLibrary.
    /// </summary>
    protected static dradetec.eof.DRADETECMetaInfo _metaInfo = new dradetec.eof.DRADETECMetaInfo(typeof(_JoinFAFontFileLibrary).FullName);

    protected static int _JoinFAFontFileLibrary_fontFileIDColumnIndex = 999;
    protected static int _JoinFAFontFileLibrary_libraryIDColumnIndex = 999;
}
/// <summary>
/// Uses the same two column names as _JoinFAFontFileImportSet but keeps separate metadata and
/// cached indexes.
/// </summary>
public abstract class _JoinFAFontFileSet : dradetec.eof.IDDEOBase {
    public 	_JoinFAFontFileSet() : base(_metaInfo) {
    }

    public override dradetec.eof.DRADETECMetaInfo metaInfo() {
        return _metaInfo;
    }

    public static int JoinFAFontFileSet_fontFileIDColumnIndex () {
        if (_JoinFAFontFileSet_fontFileIDColumnIndex == 999) {
			_JoinFAFontFileSet_fontFileIDColumnIndex = _metaInfo.iVarIndex ("fontFileID");
		}
		return _JoinFAFontFileSet_fontFileIDColumnIndex;
    }
	public string fontFileID {
    	get {
			return (string)storedValueForIndex (JoinFAFontFileSet_fontFileIDColumnIndex());
		}
		set {
			takeStoredValueForIndex ((value), JoinFAFontFileSet_fontFileIDColumnIndex());
		}
    }
    /// <summary>
    /// Resolves "setID" through this type's metadata only.
    /// </summary>
    public static int JoinFAFontFileSet_setIDColumnIndex () {
        if (_JoinFAFontFileSet_setIDColumnIndex == 999) {
			_JoinFAFontFileSet_setIDColumnIndex = _metaInfo.iVarIndex ("setID");
		}
		return _JoinFAFontFileSet_setIDColumnIndex;
    }
	public string setID {
    	get {
			return (string)storedValueForIndex (JoinFAFontFileSet_setIDColumnIndex());
		}
		set {
			takeStoredValueForIndex ((value), JoinFAFontFileSet_setIDColumnIndex());
		}
    }

    protected static dradetec.eof.DRADETECMetaInfo _metaInfo = new dradetec.eof.DRADETECMetaInfo(typeof(_JoinFAFontFileSet).FullName);

    protected static int _JoinFAFontFileSet_fontFileIDColumnIndex = 999;
    protected static int _JoinFAFontFileSet_setIDColumnIndex = 999;
}
/// <summary>
/// Pairs fontID with setID. _JoinFAFontSet and _JoinFAFontSmartSet use the same pair of names as
/// separate types.
/// </summary>
public abstract class _JoinFAFontImportSet : dradetec.eof.IDDEOBase {
    public 	_JoinFAFontImportSet() : base(_metaInfo) {
    }

    public override dradetec.eof.DRADETECMetaInfo metaInfo() {
        return _metaInfo;
    }

    /// <summary>
    /// Caches the index of "fontID" for this class the first time any caller needs it.
    /// </summary>
    public static int JoinFAFontImportSet_fontIDColumnIndex () {
        if (_JoinFAFontImportSet_fontIDColumnIndex == 999) {
			_JoinFAFontImportSet_fontIDColumnIndex = _metaInfo.iVarIndex ("fontID");
		}
		return _JoinFAFontImportSet_fontIDColumnIndex;
    }
	public string fontID {
    	get {
			return (string)storedValueForIndex (JoinFAFontImportSet_fontIDColumnIndex());
		}
		set {
			takeStoredValueForIndex ((value), JoinFAFontImportSet_fontIDColumnIndex());
		}
    }
    public static int JoinFAFontImportSet_setIDColumnIndex () {
        if (_JoinFAFontImportSet_setIDColumnIndex == 999) {
			_JoinFAFontImportSet_setIDColumnIndex = _metaInfo.iVarIndex ("setID");
		}
		return _JoinFAFontImportSet_setIDColumnIndex;
    }
	public string setID {
    	get {
			return (string)storedValueForIndex (JoinFAFontImportSet_setIDColumnIndex());
		}
		set {
			takeStoredValueForIndex ((value), JoinFAFontImportSet_setIDColumnIndex());
		}
    }

    protected static dradetec.eof.DRADETECMetaInfo _metaInfo = new dradetec.eof.DRADETECMetaInfo(typeof(_JoinFAFontImportSet).FullName);

    protected static int _JoinFAFontImportSet_fontIDColumnIndex = 999;
    protected static int _JoinFAFontImportSet_setIDColumnIndex = 999;
}
/// <summary>
/// Pairs fontID with libraryID.
/// </summary>
public abstract class _JoinFAFontLibrary : dradetec.eof.IDDEOBase {
    public 	_JoinFAFontLibrary() : base(_metaInfo) {
    }

    public override dradetec.eof.DRADETECMetaInfo metaInfo() {
        return _metaInfo;
    }

    public static int JoinFAFontLibrary_fontIDColumnIndex () {
        if (_JoinFAFontLibrary_fontIDColumnIndex == 999) {
			_JoinFAFontLibrary_fontIDColumnIndex = _metaInfo.iVarIndex ("fontID");
		}
		return _JoinFAFontLibrary_fontIDColumnIndex;
    }
	public string fontID {
    	get {
			return (string)storedValueForIndex (JoinFAFontLibrary_fontIDColumnIndex());
		}
		set {
			takeStoredValueForIndex ((value), JoinFAFontLibrary_fontIDColumnIndex());
		}
    }
    /// <summary>
    /// Resolves "libraryID" against _JoinFAFontLibrary's own metadata on first use.
    /// </summary>
    public static int JoinFAFontLibrary_libraryIDColumnIndex () {
        if (_JoinFAFontLibrary_libraryIDColumnIndex == 999) {
			_JoinFAFontLibrary_libraryIDColumnIndex = _metaInfo.iVarIndex ("libraryID");
		}
		return _JoinFAFontLibrary_libraryIDColumnIndex;
    }
	public string libraryID {
    	get {
			return (string)storedValueForIndex (JoinFAFontLibrary_libraryIDColumnIndex());
		}
		set {
			takeStoredValueForIndex ((value), JoinFAFontLibrary_libraryIDColumnIndex());
		}
    }

    protected static dradetec.eof.DRADETECMetaInfo _metaInfo = new dradetec.eof.DRADETECMetaInfo(typeof(_JoinFAFontLibrary).FullName);

    protected static int _JoinFAFontLibrary_fontIDColumnIndex = 999;
    protected static int _JoinFAFontLibrary_libraryIDColumnIndex = 999;
}
/// <summary>
/// Pairs fontLicenseID with libraryID.
/// </summary>
public abstract class _JoinFAFontLicenseLibrary : dradetec.eof.IDDEOBase {
    public 	_JoinFAFontLicenseLibrary() : base(_metaInfo) {
    }

    public override dradetec.eof.DRADETECMetaInfo metaInfo() {
        return _metaInfo;
    }

    /// <summary>
    /// Caches the "fontLicenseID" index once; each get or set of fontLicenseID goes through here.
    /// </summary>
    public static int JoinFAFontLicenseLibrary_fontLicenseIDColumnIndex () {
        if (_JoinFAFontLicenseLibrary_fontLicenseIDColumnIndex == 999) {
			_JoinFAFontLicenseLibrary_fontLicenseIDColumnIndex = _metaInfo.iVarIndex ("fontLicenseID");
		}
		return _JoinFAFontLicenseLibrary_fontLicenseIDColumnIndex;
    }
	public string fontLicenseID {
    	get {
			return (string)storedValueForIndex (JoinFAFontLicenseLibrary_fontLicenseIDColumnIndex());
		}
		set {
			takeStoredValueForIndex ((value), JoinFAFontLicenseLibrary_fontLicenseIDColumnIndex());
		}
    }
    public static int JoinFAFontLicenseLibrary_libraryIDColumnIndex () {
        if (_JoinFAFontLicenseLibrary_libraryIDColumnIndex == 999) {
			_JoinFAFontLicenseLibrary_libraryIDColumnIndex = _metaInfo.iVarIndex ("libraryID");
		}
		return _JoinFAFontLicenseLibrary_libraryIDColumnIndex;
    }
	public string libraryID {
    	get {
			return (string)storedValueForIndex (JoinFAFontLicenseLibrary_libraryIDColumnIndex());
		}
		set {
			takeStoredValueForIndex ((value), JoinFAFontLicenseLibrary_libraryIDColumnIndex());
		}
    }

    protected static dradetec.eof.DRADETECMetaInfo _metaInfo = new dradetec.eof.DRADETECMetaInfo(typeof(_JoinFAFontLicenseLibrary).FullName);

    protected static int _JoinFAFontLicenseLibrary_fontLicenseIDColumnIndex = 999;
    protected static int _JoinFAFontLicenseLibrary_libraryIDColumnIndex = 999;
}
/// <summary>
/// Pairs fontLicenseID with setID, on the same pattern as _JoinFAFontLicenseLibrary but with
/// separate static state.
/// </summary>
public abstract class _JoinFAFontLicenseSet : dradetec.eof.IDDEOBase {
    public 	_JoinFAFontLicenseSet() : base(_metaInfo) {
    }

    public override dradetec.eof.DRADETECMetaInfo metaInfo() {
        return _metaInfo;
    }

    public static int JoinFAFontLicenseSet_fontLicenseIDColumnIndex () {
        if (_JoinFAFontLicenseSet_fontLicenseIDColumnIndex == 999) {
			_JoinFAFontLicenseSet_fontLicenseIDColumnIndex = _metaInfo.iVarIndex ("fontLicenseID");
		}
		return _JoinFAFontLicenseSet_fontLicenseIDColumnIndex;
    }
	public string fontLicenseID {
    	get {
			return (string)storedValueForIndex (JoinFAFontLicenseSet_fontLicenseIDColumnIndex());
		}
		set {
			takeStoredValueForIndex ((value), JoinFAFontLicenseSet_fontLicenseIDColumnIndex());
		}
    }
    /// <summary>
    /// Resolves "setID" for this type only; the value cached here does not affect other classes.
    /// </summary>
    public static int JoinFAFontLicenseSet_setIDColumnIndex () {
        if (_JoinFAFontLicenseSet_setIDColumnIndex == 999) {
			_JoinFAFontLicenseSet_setIDColumnIndex = _metaInfo.iVarIndex ("setID");
		}
		return _JoinFAFontLicenseSet_setIDColumnIndex;
    }
	public string setID {
    	get {
			return (string)storedValueForIndex (JoinFAFontLicenseSet_setIDColumnIndex());
		}
		set {
			takeStoredValueForIndex ((value), JoinFAFontLicenseSet_setIDColumnIndex());
		}
    }

    protected static dradetec.eof.DRADETECMetaInfo _metaInfo = new dradetec.eof.DRADETECMetaInfo(typeof(_JoinFAFontLicenseSet).FullName);

    protected static int _JoinFAFontLicenseSet_fontLicenseIDColumnIndex = 999;
    protected static int _JoinFAFontLicenseSet_setIDColumnIndex = 999;
}
/// <summary>
/// Pairs fontID with setID, the same names as _JoinFAFontImportSet and _JoinFAFontSmartSet, each
/// with its own metadata.
/// </summary>
public abstract class _JoinFAFontSet : dradetec.eof.IDDEOBase {
    public 	_JoinFAFontSet() : base(_metaInfo) {
    }

    public override dradetec.eof.DRADETECMetaInfo metaInfo() {
        return _metaInfo;
    }

    /// <summary>
    /// First call resolves "fontID" and replaces the 999 marker, and later calls return the stored
    /// index.
    /// </summary>
    public static int JoinFAFontSet_fontIDColumnIndex () {
        if (_JoinFAFontSet_fontIDColumnIndex == 999) {
			_JoinFAFontSet_fontIDColumnIndex = _metaInfo.iVarIndex ("fontID");
		}
		return _JoinFAFontSet_fontIDColumnIndex;
    }
	public string fontID {
    	get {
			return (string)storedValueForIndex (JoinFAFontSet_fontIDColumnIndex());
		}
		set {
			takeStoredValueForIndex ((value), JoinFAFontSet_fontIDColumnIndex());
		}
    }
    public static int JoinFAFontSet_setIDColumnIndex () {
        if (_JoinFAFontSet_setIDColumnIndex == 999) {
			_JoinFAFontSet_setIDColumnIndex = _metaInfo.iVarIndex ("setID");
		}
		return _JoinFAFontSet_setIDColumnIndex;
    }
	public string setID {
    	get {
			return (string)storedValueForIndex (JoinFAFontSet_setIDColumnIndex());
		}
		set {
			takeStoredValueForIndex ((value), JoinFAFontSet_setIDColumnIndex());
		}
    }

    protected static dradetec.eof.DRADETECMetaInfo _metaInfo = new dradetec.eof.DRADETECMetaInfo(typeof(_JoinFAFontSet).FullName);

    protected static int _JoinFAFontSet_fontIDColumnIndex = 999;
    protected static int _JoinFAFontSet_setIDColumnIndex = 999;
}
/// <summary>
/// Another fontID and setID pair, kept apart from the other two by its own type name, metadata and
/// cache fields.
/// </summary>
public abstract class _JoinFAFontSmartSet : dradetec.eof.IDDEOBase {
    public 	_JoinFAFontSmartSet() : base(_metaInfo) {
    }

    public override dradetec.eof.DRADETECMetaInfo metaInfo() {
        return _metaInfo;
    }

    public static int JoinFAFontSmartSet_fontIDColumnIndex () {
        if (_JoinFAFontSmartSet_fontIDColumnIndex == 999) {
			_JoinFAFontSmartSet_fontIDColumnIndex = _metaInfo.iVarIndex ("fontID");
		}
		return _JoinFAFontSmartSet_fontIDColumnIndex;
    }
	public string fontID {
    	get {
			return (string)storedValueForIndex (JoinFAFontSmartSet_fontIDColumnIndex());
		}
		set {
			takeStoredValueForIndex ((value), JoinFAFontSmartSet_fontIDColumnIndex());
		}
    }
    public static int JoinFAFontSmartSet_setIDColumnIndex () {
        if (_JoinFAFontSmartSet_setIDColumnIndex == 999) {
			_JoinFAFontSmartSet_setIDColumnIndex = _metaInfo.iVarIndex ("setID");
		}
		return _JoinFAFontSmartSet_setIDColumnIndex;
    }
	public string setID {
    	get {
			return (string)storedValueForIndex (JoinFAFontSmartSet_setIDColumnIndex());
		}
		set {
			takeStoredValueForIndex ((value), JoinFAFontSmartSet_setIDColumnIndex());
		}
    }

    /// <summary>
    /// Metadata key is cayenne.fapserver.auto._JoinFAFontSmartSet.
    /// </summary>
    protected static dradetec.eof.DRADETECMetaInfo _metaInfo = new dradetec.eof.DRADETECMetaInfo(typeof(_JoinFAFontSmartSet).FullName);

    protected static int _JoinFAFontSmartSet_fontIDColumnIndex = 999;
    protected static int _JoinFAFontSmartSet_setIDColumnIndex = 999;
}
/// <summary>
/// Pairs groupID with libraryID on the shared pattern.
/// </summary>
public abstract class _JoinFAGroupLibrary : dradetec.eof.IDDEOBase {
    public 	_JoinFAGroupLibrary() : base(_metaInfo) {
    }

    public override dradetec.eof.DRADETECMetaInfo metaInfo() {
        return _metaInfo;
    }

    /// <summary>
    /// Resolves "groupID" in this class's metadata. _JoinFAGroupPermission resolves the same name
    /// separately.
    /// </summary>
    public static int JoinFAGroupLibrary_groupIDColumnIndex () {
        if (_JoinFAGroupLibrary_groupIDColumnIndex == 999) {
			_JoinFAGroupLibrary_groupIDColumnIndex = _metaInfo.iVarIndex ("groupID");
		}
		return _JoinFAGroupLibrary_groupIDColumnIndex;
    }
	public string groupID {
    	get {
			return (string)storedValueForIndex (JoinFAGroupLibrary_groupIDColumnIndex());
		}
		set {
			takeStoredValueForIndex ((value), JoinFAGroupLibrary_groupIDColumnIndex());
		}
    }
    public static int JoinFAGroupLibrary_libraryIDColumnIndex () {
        if (_JoinFAGroupLibrary_libraryIDColumnIndex == 999) {
			_JoinFAGroupLibrary_libraryIDColumnIndex = _metaInfo.iVarIndex ("libraryID");
		}
		return _JoinFAGroupLibrary_libraryIDColumnIndex;
    }
	public string libraryID {
    	get {
			return (string)storedValueForIndex (JoinFAGroupLibrary_libraryIDColumnIndex());
		}
		set {
			takeStoredValueForIndex ((value), JoinFAGroupLibrary_libraryIDColumnIndex());
		}
    }

    protected static dradetec.eof.DRADETECMetaInfo _metaInfo = new dradetec.eof.DRADETECMetaInfo(typeof(_JoinFAGroupLibrary).FullName);

    protected static int _JoinFAGroupLibrary_groupIDColumnIndex = 999;
    protected static int _JoinFAGroupLibrary_libraryIDColumnIndex = 999;
}
/// <summary>
/// Pairs groupID with permissionID, the last class of this pattern in the namespace.
/// </summary>
public abstract class _JoinFAGroupPermission : dradetec.eof.IDDEOBase {
    public 	_JoinFAGroupPermission() : base(_metaInfo) {
    }

    public override dradetec.eof.DRADETECMetaInfo metaInfo() {
        return _metaInfo;
    }

    public static int JoinFAGroupPermission_groupIDColumnIndex () {
        if (_JoinFAGroupPermission_groupIDColumnIndex == 999) {
			_JoinFAGroupPermission_groupIDColumnIndex = _metaInfo.iVarIndex ("groupID");
		}
		return _JoinFAGroupPermission_groupIDColumnIndex;
    }
	public string groupID {
    	get {
			return (string)storedValueForIndex (JoinFAGroupPermission_groupIDColumnIndex());
		}
		set {
			takeStoredValueForIndex ((value), JoinFAGroupPermission_groupIDColumnIndex());
		}
    }
    /// <summary>
    /// The first call resolves "permissionID" and caches it, and the index stays for the life of
    /// the type.
    /// </summary>
    public static int JoinFAGroupPermission_permissionIDColumnIndex () {
        if (_JoinFAGroupPermission_permissionIDColumnIndex == 999) {
			_JoinFAGroupPermission_permissionIDColumnIndex = _metaInfo.iVarIndex ("permissionID");
		}
		return _JoinFAGroupPermission_permissionIDColumnIndex;
    }
	/// <summary>
	/// The getter casts the stored value to string and returns null as null. The setter passes
	/// value through to the resolved slot unchanged.
	/// </summary>
	public string permissionID {
    	get {
			return (string)storedValueForIndex (JoinFAGroupPermission_permissionIDColumnIndex());
		}
		set {
			takeStoredValueForIndex ((value), JoinFAGroupPermission_permissionIDColumnIndex());
		}
    }

    /// <summary>
    /// Metadata key is cayenne.fapserver.auto._JoinFAGroupPermission, passed to the base by every
    /// instance of this class.
    /// </summary>
    protected static dradetec.eof.DRADETECMetaInfo _metaInfo = new dradetec.eof.DRADETECMetaInfo(typeof(_JoinFAGroupPermission).FullName);

    protected static int _JoinFAGroupPermission_groupIDColumnIndex = 999;
    protected static int _JoinFAGroupPermission_permissionIDColumnIndex = 999;
}
}
