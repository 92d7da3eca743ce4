/*
 * Gives font-file records typed access to their stored values and to three to-many joins (import
 * sets, libraries and sets), built on the IDDEOBase slot storage. Each scalar attribute looks up
 * its slot index once through the shared class metadata, then reads or writes that slot as a
 * String. Each join keeps two caches per instance: the DRADETECArray loaded through joinWithName_,
 * and an ObservableCollection mirror that is built on demand for binding. Adds and removes update
 * whichever caches exist and then pass the change to the base join methods, so the caches and the
 * join stay in step. The set and reset methods replace or discard both caches together.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using dradetec.eof;
using dradetec.foundation;

namespace cayenne.fapserver.auto {
	public abstract class _FAFontFile : IDDEOBase {
		/// <summary>
		/// One metadata object for the whole class, built from the type's full name and handed to
		/// the base constructor. Every column index below is looked up in it.
		/// </summary>
		protected static DRADETECMetaInfo _metaInfo = new DRADETECMetaInfo(typeof(_FAFontFile).FullName);

		public _FAFontFile() : base(_metaInfo) {
		}
		
		public override DRADETECMetaInfo metaInfo() {
			return _metaInfo;
		}
		
		#region byteLength
		/// <summary>
		/// 999 marks "not yet resolved". The first call to the accessor below replaces it with the
		/// real slot index, and later calls return the cached value. The field is static, so the
		/// lookup is done once for all instances rather than once per object.
		/// </summary>
		protected static int _FAFontFile_byteLengthColumnIndex = 999;

		public static int FAFontFile_byteLengthColumnIndex() {
			if(_FAFontFile_byteLengthColumnIndex == 999) {
				_FAFontFile_byteLengthColumnIndex = _metaInfo.iVarIndex("byteLength");
			}
			return _FAFontFile_byteLengthColumnIndex;
		}

		/// <summary>
		/// Reads and writes go straight to the slot found above. The getter's cast throws
		/// InvalidCastException if the slot holds an object that is not a string.
		/// </summary>
		public String byteLength {
			get { return (String)storedValueForIndex(FAFontFile_byteLengthColumnIndex()); }
			set { takeStoredValueForIndex(value, FAFontFile_byteLengthColumnIndex()); }
		}
		#endregion

		#region created
		/// <summary>
		/// Same lazy index scheme as byteLength. Each attribute caches its own index, so one lookup
		/// does not resolve any other.
		/// </summary>
		protected static int _FAFontFile_createdColumnIndex = 999;

		public static int FAFontFile_createdColumnIndex() {
			if(_FAFontFile_createdColumnIndex == 999) {
				_FAFontFile_createdColumnIndex = _metaInfo.iVarIndex("created");
			}
			return _FAFontFile_createdColumnIndex;
		}

		public String created {
			get { return (String)storedValueForIndex(FAFontFile_createdColumnIndex()); }
			set { takeStoredValueForIndex(value, FAFontFile_createdColumnIndex()); }
		}
		#endregion

		#region creatorCode
		protected static int _FAFontFile_creatorCodeColumnIndex = 999;

		public static int FAFontFile_creatorCodeColumnIndex() {
			if(_FAFontFile_creatorCodeColumnIndex == 999) {
				_FAFontFile_creatorCodeColumnIndex = _metaInfo.iVarIndex("creatorCode");
			}
			return _FAFontFile_creatorCodeColumnIndex;
		}

		public String creatorCode {
			get { return (String)storedValueForIndex(FAFontFile_creatorCodeColumnIndex()); }
			set { takeStoredValueForIndex(value, FAFontFile_creatorCodeColumnIndex()); }
		}
		#endregion

		#region familyDisplayName
		protected static int _FAFontFile_familyDisplayNameColumnIndex = 999;

		public static int FAFontFile_familyDisplayNameColumnIndex() {
			if(_FAFontFile_familyDisplayNameColumnIndex == 999) {
				_FAFontFile_familyDisplayNameColumnIndex = _metaInfo.iVarIndex("familyDisplayName");
			}
			return _FAFontFile_familyDisplayNameColumnIndex;
		}

		public String familyDisplayName {
			get { return (String)storedValueForIndex(FAFontFile_familyDisplayNameColumnIndex()); }
			set { takeStoredValueForIndex(value, FAFontFile_familyDisplayNameColumnIndex()); }
		}
		#endregion

		#region fileName
		protected static int _FAFontFile_fileNameColumnIndex = 999;

		public static int FAFontFile_fileNameColumnIndex() {
			if(_FAFontFile_fileNameColumnIndex == 999) {
				_FAFontFile_fileNameColumnIndex = _metaInfo.iVarIndex("fileName");
			}
			return _FAFontFile_fileNameColumnIndex;
		}

		public String fileName {
			get { return (String)storedValueForIndex(FAFontFile_fileNameColumnIndex()); }
			set { takeStoredValueForIndex(value, FAFontFile_fileNameColumnIndex()); }
		}
		#endregion

		#region fontFoundry
		protected static int _FAFontFile_fontFoundryColumnIndex = 999;

		public static int FAFontFile_fontFoundryColumnIndex() {
			if(_FAFontFile_fontFoundryColumnIndex == 999) {
				_FAFontFile_fontFoundryColumnIndex = _metaInfo.iVarIndex("fontFoundry");
			}
			return _FAFontFile_fontFoundryColumnIndex;
		}

		public String fontFoundry {
			get { return (String)storedValueForIndex(FAFontFile_fontFoundryColumnIndex()); }
			set { takeStoredValueForIndex(value, FAFontFile_fontFoundryColumnIndex()); }
		}
		#endregion

		#region gid
		protected static int _FAFontFile_gidColumnIndex = 999;

		public static int FAFontFile_gidColumnIndex() {
			if(_FAFontFile_gidColumnIndex == 999) {
				_FAFontFile_gidColumnIndex = _metaInfo.iVarIndex("gid");
			}
			return _FAFontFile_gidColumnIndex;
		}

		/// <summary>
		/// The index is looked up by the exact attribute name, so renaming this property does not
		/// change which slot it maps to; only the string passed to iVarIndex does.
		/// </summary>
		public String gid {
			get { return (String)storedValueForIndex(FAFontFile_gidColumnIndex()); }
			set { takeStoredValueForIndex(value, FAFontFile_gidColumnIndex()); }
		}
		#endregion

		#region isResourceFile
		protected static int _FAFontFile_isResourceFileColumnIndex = 999;

		public static int FAFontFile_isResourceFileColumnIndex() {
			if(_FAFontFile_isResourceFileColumnIndex == 999) {
				_FAFontFile_isResourceFileColumnIndex = _metaInfo.iVarIndex("isResourceFile");
			}
			return _FAFontFile_isResourceFileColumnIndex;
		}

		public String isResourceFile {
			get { return (String)storedValueForIndex(FAFontFile_isResourceFileColumnIndex()); }
			set { takeStoredValueForIndex(value, FAFontFile_isResourceFileColumnIndex()); }
		}
		#endregion

		#region lastModified
		protected static int _FAFontFile_lastModifiedColumnIndex = 999;

		public static int FAFontFile_lastModifiedColumnIndex() {
			if(_FAFontFile_lastModifiedColumnIndex == 999) {
				_FAFontFile_lastModifiedColumnIndex = _metaInfo.iVarIndex("lastModified");
			}
			return _FAFontFile_lastModifiedColumnIndex;
		}

		public String lastModified {
			get { return (String)storedValueForIndex(FAFontFile_lastModifiedColumnIndex()); }
			set { takeStoredValueForIndex(value, FAFontFile_lastModifiedColumnIndex()); }
		}
		#endregion

		#region libraryGID
		protected static int _FAFontFile_libraryGIDColumnIndex = 999;

		public static int FAFontFile_libraryGIDColumnIndex() {
			if(_FAFontFile_libraryGIDColumnIndex == 999) {
				_FAFontFile_libraryGIDColumnIndex = _metaInfo.iVarIndex("libraryGID");
			}
			return _FAFontFile_libraryGIDColumnIndex;
		}

		public String libraryGID {
			get { return (String)storedValueForIndex(FAFontFile_libraryGIDColumnIndex()); }
			set { takeStoredValueForIndex(value, FAFontFile_libraryGIDColumnIndex()); }
		}
		#endregion

		#region typeCode
		protected static int _FAFontFile_typeCodeColumnIndex = 999;

		public static int FAFontFile_typeCodeColumnIndex() {
			if(_FAFontFile_typeCodeColumnIndex == 999) {
				_FAFontFile_typeCodeColumnIndex = _metaInfo.iVarIndex("typeCode");
			}
			return _FAFontFile_typeCodeColumnIndex;
		}

		public String typeCode {
			get { return (String)storedValueForIndex(FAFontFile_typeCodeColumnIndex()); }
			set { takeStoredValueForIndex(value, FAFontFile_typeCodeColumnIndex()); }
		}
		#endregion

		// ** To many relationship
		protected DRADETECArray _importSets;
		/// <summary>
		/// _importSets holds the related objects as loaded from the join, and _importSetsCollection
		/// mirrors them for binding. Both stay null until first needed.
		/// </summary>
		protected ObservableCollection<FAImportSet> _importSetsCollection;

		/// <summary>
		/// Copies the array in order. Because of the as cast, an element that is not an FAImportSet
		/// goes in as null. A null array throws, because count() is called on it.
		/// </summary>
		private ObservableCollection<FAImportSet> createImportSetsCollection(DRADETECArray objects) {
			ObservableCollection<FAImportSet> collection = new ObservableCollection<FAImportSet>();
			for (int i = 0; i < objects.count(); i++) {
				collection.Add(objects.objectAtIndex(i) as FAImportSet);
			}
			return collection;
		}
		
		/// <summary>
		/// The first read builds the mirror through getImportSets, which also loads the join. Later
		/// reads return the same instance, which addTo and removeFrom keep updated. setImportSets
		/// and resetImportSets replace it, so a collection returned earlier stops tracking after
		/// either call.
		/// </summary>
		public ObservableCollection<FAImportSet> ImportSets {
			get {
				if (_importSetsCollection == null) {
					_importSetsCollection = createImportSetsCollection(getImportSets());
				}
				
				return _importSetsCollection;
			}
		}

		/// <summary>
		/// Order: make sure the array is loaded, append to it, bring the mirror in line, then
		/// record the insert on the join.
		/// </summary>
		public void addToImportSets(DRADETECArray objects) {
			if(_importSets == null) {
				_importSets = getImportSets();
			}
			_importSets.addObjectsFromArray(objects);
			
			// Example: the array holds A,B and no mirror exists yet. Adding [C] makes the array
			// A,B,C and builds the mirror from it, so C appears once. If the mirror had already
			// existed, it would get C from the loop instead. The unbraced else covers only that
			// loop.
			if (_importSetsCollection == null) {
				_importSetsCollection = createImportSetsCollection(_importSets);
			}
			else
			for (int i = 0; i < objects.count(); i++) {
				_importSetsCollection.Add(objects.objectAtIndex(i) as FAImportSet);
			}
			
			insertObjects_toJoinWithName_(objects, "importSets");
		}

		public void addToImportSets(FAImportSet obj) {
			addToImportSets(DRADETECArray.arrayWithObject(obj));
		}

		/// <summary>
		/// Caches that were never loaded are left alone, but the join is always updated, so a later
		/// getImportSets sees the removal. ObservableCollection.Remove drops only the first match
		/// and ignores objects it does not hold.
		/// </summary>
		public void removeFromImportSets(DRADETECArray objects) {
			if(_importSets != null) {
				_importSets.removeObjectsFromArray(objects);
			}

			if (_importSetsCollection != null) {
				for (int i = 0; i < objects.count(); i++) {
					_importSetsCollection.Remove(objects.objectAtIndex(i) as FAImportSet);
				}
			}
			
			removeObjects_fromJoinWithName_(objects, "importSets");
		}

		public void removeFromImportSets(FAImportSet obj) {
			removeFromImportSets(DRADETECArray.arrayWithObject(obj));
		}

		/// <summary>
		/// joinWithName_ may give null. An empty array is put in its place, so callers always get a
		/// non-null array, and that same instance is the one addToImportSets appends to.
		/// </summary>
		public DRADETECArray getImportSets() {
			if(_importSets == null) {
				_importSets = joinWithName_("importSets");
				if(_importSets == null) {
					_importSets = new DRADETECArray();
				}
			}
			return _importSets;
		}

		/// <summary>
		/// aValue must be non-null, because the mirror is rebuilt from it straight away. The join
		/// is not touched, so only this object's cached view changes.
		/// </summary>
		public void setImportSets(DRADETECArray aValue) {
			_importSets = aValue;
			_importSetsCollection = null;
			_importSetsCollection = createImportSetsCollection(aValue);
		}

		/// <summary>
		/// Drops both caches; the next ImportSets or getImportSets call reloads from joinWithName_.
		/// </summary>
		public void resetImportSets() {
			_importSets = null;
			_importSetsCollection = null;
		}
				
		// ** To many relationship
		protected DRADETECArray _libraries;
		/// <summary>
		/// Same two-cache scheme as the import sets, for the libraries join.
		/// </summary>
		protected ObservableCollection<FALibrary> _librariesCollection;

		private ObservableCollection<FALibrary> createLibrariesCollection(DRADETECArray objects) {
			ObservableCollection<FALibrary> collection = new ObservableCollection<FALibrary>();
			for (int i = 0; i < objects.count(); i++) {
				collection.Add(objects.objectAtIndex(i) as FALibrary);
			}
			return collection;
		}
		
		public ObservableCollection<FALibrary> Libraries {
			get {
				if (_librariesCollection == null) {
					_librariesCollection = createLibrariesCollection(getLibraries());
				}
				
				return _librariesCollection;
			}
		}

		/// <summary>
		/// The cached array is appended to in place, so it already holds the new objects when the
		/// mirror is built from it in the branch below.
		/// </summary>
		public void addToLibraries(DRADETECArray objects) {
			if(_libraries == null) {
				_libraries = getLibraries();
			}
			_libraries.addObjectsFromArray(objects);
			
			if (_librariesCollection == null) {
				_librariesCollection = createLibrariesCollection(_libraries);
			}
			else
			for (int i = 0; i < objects.count(); i++) {
				_librariesCollection.Add(objects.objectAtIndex(i) as FALibrary);
			}
			
			// Local caches are updated before the join is told, so a change handler on the mirror
			// already sees the new objects when it fires.
			insertObjects_toJoinWithName_(objects, "libraries");
		}

		public void addToLibraries(FALibrary obj) {
			addToLibraries(DRADETECArray.arrayWithObject(obj));
		}

		/// <summary>
		/// Removing objects that are not present leaves the caches unchanged, but the removal is
		/// still passed to the join.
		/// </summary>
		public void removeFromLibraries(DRADETECArray objects) {
			if(_libraries != null) {
				_libraries.removeObjectsFromArray(objects);
			}

			if (_librariesCollection != null) {
				for (int i = 0; i < objects.count(); i++) {
					_librariesCollection.Remove(objects.objectAtIndex(i) as FALibrary);
				}
			}
			
			removeObjects_fromJoinWithName_(objects, "libraries");
		}

		public void removeFromLibraries(FALibrary obj) {
			removeFromLibraries(DRADETECArray.arrayWithObject(obj));
		}

		/// <summary>
		/// An empty array replaces a null join result; this instance is then shared by the getters
		/// and the add methods.
		/// </summary>
		public DRADETECArray getLibraries() {
			if(_libraries == null) {
				_libraries = joinWithName_("libraries");
				if(_libraries == null) {
					_libraries = new DRADETECArray();
				}
			}
			return _libraries;
		}

		/// <summary>
		/// aValue must be non-null; the join is left as it was.
		/// </summary>
		public void setLibraries(DRADETECArray aValue) {
			_libraries = aValue;
			_librariesCollection = null;
			_librariesCollection = createLibrariesCollection(aValue);
		}

		public void resetLibraries() {
			_libraries = null;
			_librariesCollection = null;
		}
				
		// ** To many relationship
		protected DRADETECArray _sets;
		/// <summary>
		/// Same two-cache scheme, for the sets join.
		/// </summary>
		protected ObservableCollection<FASet> _setsCollection;

		private ObservableCollection<FASet> createSetsCollection(DRADETECArray objects) {
			ObservableCollection<FASet> collection = new ObservableCollection<FASet>();
			for (int i = 0; i < objects.count(); i++) {
				collection.Add(objects.objectAtIndex(i) as FASet);
			}
			return collection;
		}
		
		public ObservableCollection<FASet> Sets {
			get {
				if (_setsCollection == null) {
					_setsCollection = createSetsCollection(getSets());
				}
				
				return _setsCollection;
			}
		}

		/// <summary>
		/// A single object goes through the array overload, wrapped by arrayWithObject.
		/// </summary>
		public void addToSets(DRADETECArray objects) {
			if(_sets == null) {
				_sets = getSets();
			}
			_sets.addObjectsFromArray(objects);
			
			if (_setsCollection == null) {
				_setsCollection = createSetsCollection(_sets);
			}
			else
			for (int i = 0; i < objects.count(); i++) {
				_setsCollection.Add(objects.objectAtIndex(i) as FASet);
			}
			
			insertObjects_toJoinWithName_(objects, "sets");
		}

		public void addToSets(FASet obj) {
			addToSets(DRADETECArray.arrayWithObject(obj));
		}

		public void removeFromSets(DRADETECArray objects) {
			if(_sets != null) {
				_sets.removeObjectsFromArray(objects);
			}

			if (_setsCollection != null) {
				for (int i = 0; i < objects.count(); i++) {
					_setsCollection.Remove(objects.objectAtIndex(i) as FASet);
				}
			}
			
			// Runs even when neither cache is loaded, so the join is always kept current.
			removeObjects_fromJoinWithName_(objects, "sets");
		}

		public void removeFromSets(FASet obj) {
			removeFromSets(DRADETECArray.arrayWithObject(obj));
		}

		public DRADETECArray getSets() {
			if(_sets == null) {
				_sets = joinWithName_("sets");
				if(_sets == null) {
					_sets = new DRADETECArray();
				}
			}
			return _sets;
		}

		/// <summary>
		/// aValue must be non-null; the join is not touched.
		/// </summary>
		public void setSets(DRADETECArray aValue) {
			_sets = aValue;
			_setsCollection = null;
			_setsCollection = createSetsCollection(aValue);
		}

		/// <summary>
		/// Both caches must be cleared together, or the mirror would keep showing objects from the
		/// old array.
		/// </summary>
		public void resetSets() {
			_sets = null;
			_setsCollection = null;
		}
	}
}
