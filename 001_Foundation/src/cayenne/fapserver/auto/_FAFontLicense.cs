/*
 * Gives font-license records typed access to twelve String attributes and one to-many libraries
 * join, built on the IDDEOBase slot storage. Each attribute resolves its slot index lazily through
 * the shared class metadata; 999 marks an index not yet looked up. The libraries join keeps the
 * DRADETECArray loaded through joinWithName_ and an ObservableCollection mirror for binding. Adds
 * and removes update whichever of the two exists and then pass the change to the base join
 * methods. setLibraries replaces both caches and resetLibraries drops both, so the next access
 * reloads from the join.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using dradetec.eof;
using dradetec.foundation;

namespace cayenne.fapserver.auto {
	public abstract class _FAFontLicense : IDDEOBase {
		/// <summary>
		/// Single metadata instance for the class; it is passed to the base constructor and used
		/// for every index lookup below.
		/// </summary>
		protected static DRADETECMetaInfo _metaInfo = new DRADETECMetaInfo(typeof(_FAFontLicense).FullName);

		public _FAFontLicense() : base(_metaInfo) {
		}
		
		public override DRADETECMetaInfo metaInfo() {
			return _metaInfo;
		}
		
		#region assignedCount
		/// <summary>
		/// Resolved on first use and cached in a static field, so all instances share the lookup.
		/// </summary>
		protected static int _FAFontLicense_assignedCountColumnIndex = 999;

		public static int FAFontLicense_assignedCountColumnIndex() {
			if(_FAFontLicense_assignedCountColumnIndex == 999) {
				_FAFontLicense_assignedCountColumnIndex = _metaInfo.iVarIndex("assignedCount");
			}
			return _FAFontLicense_assignedCountColumnIndex;
		}

		/// <summary>
		/// Although named as a count, this is held and cast as a String. The cast throws
		/// InvalidCastException if the slot holds some other type.
		/// </summary>
		public String assignedCount {
			get { return (String)storedValueForIndex(FAFontLicense_assignedCountColumnIndex()); }
			set { takeStoredValueForIndex(value, FAFontLicense_assignedCountColumnIndex()); }
		}
		#endregion

		#region created
		protected static int _FAFontLicense_createdColumnIndex = 999;

		public static int FAFontLicense_createdColumnIndex() {
			if(_FAFontLicense_createdColumnIndex == 999) {
				_FAFontLicense_createdColumnIndex = _metaInfo.iVarIndex("created");
			}
			return _FAFontLicense_createdColumnIndex;
		}

		public String created {
			get { return (String)storedValueForIndex(FAFontLicense_createdColumnIndex()); }
			set { takeStoredValueForIndex(value, FAFontLicense_createdColumnIndex()); }
		}
		#endregion

		#region familyDisplayName
		protected static int _FAFontLicense_familyDisplayNameColumnIndex = 999;

		public static int FAFontLicense_familyDisplayNameColumnIndex() {
			if(_FAFontLicense_familyDisplayNameColumnIndex == 999) {
				_FAFontLicense_familyDisplayNameColumnIndex = _metaInfo.iVarIndex("familyDisplayName");
			}
			return _FAFontLicense_familyDisplayNameColumnIndex;
		}

		public String familyDisplayName {
			get { return (String)storedValueForIndex(FAFontLicense_familyDisplayNameColumnIndex()); }
			set { takeStoredValueForIndex(value, FAFontLicense_familyDisplayNameColumnIndex()); }
		}
		#endregion

		#region fontFoundry
		protected static int _FAFontLicense_fontFoundryColumnIndex = 999;

		public static int FAFontLicense_fontFoundryColumnIndex() {
			if(_FAFontLicense_fontFoundryColumnIndex == 999) {
				_FAFontLicense_fontFoundryColumnIndex = _metaInfo.iVarIndex("fontFoundry");
			}
			return _FAFontLicense_fontFoundryColumnIndex;
		}

		public String fontFoundry {
			get { return (String)storedValueForIndex(FAFontLicense_fontFoundryColumnIndex()); }
			set { takeStoredValueForIndex(value, FAFontLicense_fontFoundryColumnIndex()); }
		}
		#endregion

		#region gid
		protected static int _FAFontLicense_gidColumnIndex = 999;

		public static int FAFontLicense_gidColumnIndex() {
			if(_FAFontLicense_gidColumnIndex == 999) {
				_FAFontLicense_gidColumnIndex = _metaInfo.iVarIndex("gid");
			}
			return _FAFontLicense_gidColumnIndex;
		}

		public String gid {
			get { return (String)storedValueForIndex(FAFontLicense_gidColumnIndex()); }
			set { takeStoredValueForIndex(value, FAFontLicense_gidColumnIndex()); }
		}
		#endregion

		#region itemDescription
		protected static int _FAFontLicense_itemDescriptionColumnIndex = 999;

		public static int FAFontLicense_itemDescriptionColumnIndex() {
			if(_FAFontLicense_itemDescriptionColumnIndex == 999) {
				_FAFontLicense_itemDescriptionColumnIndex = _metaInfo.iVarIndex("itemDescription");
			}
			return _FAFontLicense_itemDescriptionColumnIndex;
		}

		public String itemDescription {
			get { return (String)storedValueForIndex(FAFontLicense_itemDescriptionColumnIndex()); }
			set { takeStoredValueForIndex(value, FAFontLicense_itemDescriptionColumnIndex()); }
		}
		#endregion

		#region itemDisplayName
		protected static int _FAFontLicense_itemDisplayNameColumnIndex = 999;

		public static int FAFontLicense_itemDisplayNameColumnIndex() {
			if(_FAFontLicense_itemDisplayNameColumnIndex == 999) {
				_FAFontLicense_itemDisplayNameColumnIndex = _metaInfo.iVarIndex("itemDisplayName");
			}
			return _FAFontLicense_itemDisplayNameColumnIndex;
		}

		public String itemDisplayName {
			get { return (String)storedValueForIndex(FAFontLicense_itemDisplayNameColumnIndex()); }
			set { takeStoredValueForIndex(value, FAFontLicense_itemDisplayNameColumnIndex()); }
		}
		#endregion

		#region itemFlags
		/// <summary>
		/// Same lazy-index pattern as the other attributes. The value is kept as a String, with no
		/// parsing here.
		/// </summary>
		protected static int _FAFontLicense_itemFlagsColumnIndex = 999;

		public static int FAFontLicense_itemFlagsColumnIndex() {
			if(_FAFontLicense_itemFlagsColumnIndex == 999) {
				_FAFontLicense_itemFlagsColumnIndex = _metaInfo.iVarIndex("itemFlags");
			}
			return _FAFontLicense_itemFlagsColumnIndex;
		}

		public String itemFlags {
			get { return (String)storedValueForIndex(FAFontLicense_itemFlagsColumnIndex()); }
			set { takeStoredValueForIndex(value, FAFontLicense_itemFlagsColumnIndex()); }
		}
		#endregion

		#region lastModified
		protected static int _FAFontLicense_lastModifiedColumnIndex = 999;

		public static int FAFontLicense_lastModifiedColumnIndex() {
			if(_FAFontLicense_lastModifiedColumnIndex == 999) {
				_FAFontLicense_lastModifiedColumnIndex = _metaInfo.iVarIndex("lastModified");
			}
			return _FAFontLicense_lastModifiedColumnIndex;
		}

		public String lastModified {
			get { return (String)storedValueForIndex(FAFontLicense_lastModifiedColumnIndex()); }
			set { takeStoredValueForIndex(value, FAFontLicense_lastModifiedColumnIndex()); }
		}
		#endregion

		#region libraryGID
		protected static int _FAFontLicense_libraryGIDColumnIndex = 999;

		public static int FAFontLicense_libraryGIDColumnIndex() {
			if(_FAFontLicense_libraryGIDColumnIndex == 999) {
				_FAFontLicense_libraryGIDColumnIndex = _metaInfo.iVarIndex("libraryGID");
			}
			return _FAFontLicense_libraryGIDColumnIndex;
		}

		public String libraryGID {
			get { return (String)storedValueForIndex(FAFontLicense_libraryGIDColumnIndex()); }
			set { takeStoredValueForIndex(value, FAFontLicense_libraryGIDColumnIndex()); }
		}
		#endregion

		#region licenseCount
		/// <summary>
		/// Like assignedCount and usageCount, stored as a String, so any numeric use must convert
		/// it first.
		/// </summary>
		protected static int _FAFontLicense_licenseCountColumnIndex = 999;

		public static int FAFontLicense_licenseCountColumnIndex() {
			if(_FAFontLicense_licenseCountColumnIndex == 999) {
				_FAFontLicense_licenseCountColumnIndex = _metaInfo.iVarIndex("licenseCount");
			}
			return _FAFontLicense_licenseCountColumnIndex;
		}

		public String licenseCount {
			get { return (String)storedValueForIndex(FAFontLicense_licenseCountColumnIndex()); }
			set { takeStoredValueForIndex(value, FAFontLicense_licenseCountColumnIndex()); }
		}
		#endregion

		#region usageCount
		protected static int _FAFontLicense_usageCountColumnIndex = 999;

		public static int FAFontLicense_usageCountColumnIndex() {
			if(_FAFontLicense_usageCountColumnIndex == 999) {
				_FAFontLicense_usageCountColumnIndex = _metaInfo.iVarIndex("usageCount");
			}
			return _FAFontLicense_usageCountColumnIndex;
		}

		public String usageCount {
			get { return (String)storedValueForIndex(FAFontLicense_usageCountColumnIndex()); }
			set { takeStoredValueForIndex(value, FAFontLicense_usageCountColumnIndex()); }
		}
		#endregion

		// ** To many relationship
		protected DRADETECArray _libraries;
		/// <summary>
		/// _libraries caches the join as loaded, and _librariesCollection mirrors it for binding.
		/// Both start null.
		/// </summary>
		protected ObservableCollection<FALibrary> _librariesCollection;

		/// <summary>
		/// Copies the array in order. An element that is not an FALibrary goes in as null, and a
		/// null array throws.
		/// </summary>
		private ObservableCollection<FALibrary> createLibrariesCollection(DRADETECArray objects) {
			ObservableCollection<FALibrary> collection = new ObservableCollection<FALibrary>();
			for (int i = 0; i < objects.count(); i++) {
				collection.Add(objects.objectAtIndex(i) as FALibrary);
			}
			return collection;
		}
		
		/// <summary>
		/// The first read loads the join through getLibraries and builds the mirror. Later reads
		/// return that same instance until setLibraries or resetLibraries replaces it.
		/// </summary>
		public ObservableCollection<FALibrary> Libraries {
			get {
				if (_librariesCollection == null) {
					_librariesCollection = createLibrariesCollection(getLibraries());
				}
				
				return _librariesCollection;
			}
		}

		/// <summary>
		/// Example: the cache holds L1, the mirror exists, and [L2] is added. The array becomes
		/// L1,L2, the loop appends L2 to the mirror, and then the join records the insert. If no
		/// mirror exists, it is built from the already-extended array, so L2 is not added twice.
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
			
			insertObjects_toJoinWithName_(objects, "libraries");
		}

		public void addToLibraries(FALibrary obj) {
			addToLibraries(DRADETECArray.arrayWithObject(obj));
		}

		/// <summary>
		/// Each cache is changed only if it was already loaded; the join removal always runs.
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
		/// A null join result becomes an empty array, so callers never get null.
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
		/// aValue must be non-null, because the mirror is rebuilt from it straight away; the join
		/// is not updated.
		/// </summary>
		public void setLibraries(DRADETECArray aValue) {
			_libraries = aValue;
			_librariesCollection = null;
			_librariesCollection = createLibrariesCollection(aValue);
		}

		/// <summary>
		/// Both caches are cleared so the next access reloads from joinWithName_.
		/// </summary>
		public void resetLibraries() {
			_libraries = null;
			_librariesCollection = null;
		}
	}
}
