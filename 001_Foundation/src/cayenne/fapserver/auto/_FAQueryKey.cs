/*
 * Abstract base for a query-key record whose string columns live in the IDDEOBase value store.
 * Each column is addressed by an index that its static accessor looks up once from the shared meta
 * info and then caches. The smart-set relation is held twice: as a DRADETECArray loaded lazily
 * from the join named "smartSets", and as an ObservableCollection mirror built from that array.
 * The add and remove methods update both copies and then report the change to the join, while
 * setSmartSets and resetSmartSets only replace or clear the two caches.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using dradetec.foundation;
using dradetec.eof;
	
namespace cayenne.fapserver.auto {
	public abstract class _FAQueryKey: IDDEOBase {
	
		/// <summary>
		/// One meta info per class, keyed by the type's full name, shared by all instances and
		/// handed to the base constructor so that column names resolve against it.
		/// </summary>
		protected static DRADETECMetaInfo _metaInfo = new DRADETECMetaInfo(typeof(_FAQueryKey).FullName);
		
		public _FAQueryKey() : base(_metaInfo) {}
		
		public override DRADETECMetaInfo metaInfo() {
			return _metaInfo;
		}
		

		
		// columnJoinOperator
		protected static int _FAQueryKey_columnJoinOperatorColumnIndex = 999;
		/// <summary>
		/// Resolves the column's index on the first call, while the cached field still holds 999,
		/// using iVarIndex("columnJoinOperator"); later calls from any instance return the stored
		/// index. Each column index method below follows the same pattern.
		/// </summary>
		public static int FAQueryKey_columnJoinOperatorColumnIndex() {
			if(_FAQueryKey_columnJoinOperatorColumnIndex == 999) _FAQueryKey_columnJoinOperatorColumnIndex = _metaInfo.iVarIndex("columnJoinOperator");
			return _FAQueryKey_columnJoinOperatorColumnIndex;
		}
		/// <summary>
		/// The value is kept in the base store at the resolved index and cast to String on read;
		/// every column here, created and lastModified included, is typed String.
		/// </summary>
		public String columnJoinOperator {
			get {
				return (String) storedValueForIndex(FAQueryKey_columnJoinOperatorColumnIndex());
			}
			set {
				takeStoredValueForIndex(value, FAQueryKey_columnJoinOperatorColumnIndex());
			}
		}
		
		// columnName
		protected static int _FAQueryKey_columnNameColumnIndex = 999;
		public static int FAQueryKey_columnNameColumnIndex() {
			if(_FAQueryKey_columnNameColumnIndex == 999) _FAQueryKey_columnNameColumnIndex = _metaInfo.iVarIndex("columnName");
			return _FAQueryKey_columnNameColumnIndex;
		}
		public String columnName {
			get {
				return (String) storedValueForIndex(FAQueryKey_columnNameColumnIndex());
			}
			set {
				takeStoredValueForIndex(value, FAQueryKey_columnNameColumnIndex());
			}
		}
		
		// columnOperator
		protected static int _FAQueryKey_columnOperatorColumnIndex = 999;
		public static int FAQueryKey_columnOperatorColumnIndex() {
			if(_FAQueryKey_columnOperatorColumnIndex == 999) _FAQueryKey_columnOperatorColumnIndex = _metaInfo.iVarIndex("columnOperator");
			return _FAQueryKey_columnOperatorColumnIndex;
		}
		public String columnOperator {
			get {
				return (String) storedValueForIndex(FAQueryKey_columnOperatorColumnIndex());
			}
			set {
				takeStoredValueForIndex(value, FAQueryKey_columnOperatorColumnIndex());
			}
		}
		
		// columnValue
		protected static int _FAQueryKey_columnValueColumnIndex = 999;
		public static int FAQueryKey_columnValueColumnIndex() {
			if(_FAQueryKey_columnValueColumnIndex == 999) _FAQueryKey_columnValueColumnIndex = _metaInfo.iVarIndex("columnValue");
			return _FAQueryKey_columnValueColumnIndex;
		}
		public String columnValue {
			get {
				return (String) storedValueForIndex(FAQueryKey_columnValueColumnIndex());
			}
			set {
				takeStoredValueForIndex(value, FAQueryKey_columnValueColumnIndex());
			}
		}
		
		// created
		protected static int _FAQueryKey_createdColumnIndex = 999;
		public static int FAQueryKey_createdColumnIndex() {
			if(_FAQueryKey_createdColumnIndex == 999) _FAQueryKey_createdColumnIndex = _metaInfo.iVarIndex("created");
			return _FAQueryKey_createdColumnIndex;
		}
		public String created {
			get {
				return (String) storedValueForIndex(FAQueryKey_createdColumnIndex());
			}
			set {
				takeStoredValueForIndex(value, FAQueryKey_createdColumnIndex());
			}
		}
		
		// gid
		protected static int _FAQueryKey_gidColumnIndex = 999;
		public static int FAQueryKey_gidColumnIndex() {
			if(_FAQueryKey_gidColumnIndex == 999) _FAQueryKey_gidColumnIndex = _metaInfo.iVarIndex("gid");
			return _FAQueryKey_gidColumnIndex;
		}
		public String gid {
			get {
				return (String) storedValueForIndex(FAQueryKey_gidColumnIndex());
			}
			set {
				takeStoredValueForIndex(value, FAQueryKey_gidColumnIndex());
			}
		}
		
		// lastModified
		protected static int _FAQueryKey_lastModifiedColumnIndex = 999;
		public static int FAQueryKey_lastModifiedColumnIndex() {
			if(_FAQueryKey_lastModifiedColumnIndex == 999) _FAQueryKey_lastModifiedColumnIndex = _metaInfo.iVarIndex("lastModified");
			return _FAQueryKey_lastModifiedColumnIndex;
		}
		public String lastModified {
			get {
				return (String) storedValueForIndex(FAQueryKey_lastModifiedColumnIndex());
			}
			set {
				takeStoredValueForIndex(value, FAQueryKey_lastModifiedColumnIndex());
			}
		}
		

		// MARK: SmartSets support (many-to-many)
		protected DRADETECArray _smartSets;

		/// <summary>
		/// Copies the array in index order; "as" turns any element that is not an FASmartSet into a
		/// null entry rather than throwing.
		/// </summary>
		private ObservableCollection<FASmartSet> createSmartSetsCollection(DRADETECArray objects) {
			ObservableCollection <FASmartSet> c = new ObservableCollection<FASmartSet>();
			for (int i = 0; i < objects.count(); i++) {
				c.Add(objects.objectAtIndex(i) as FASmartSet);
			};
			return c;
		}

		/// <summary>
		/// Built from getSmartSets on first read and then cached; nothing here copies items added
		/// directly to the returned collection back into the array or the join.
		/// </summary>
		public ObservableCollection<FASmartSet> SmartSets {
			get {
				if (_smartSetsCollection == null) {
					_smartSetsCollection = createSmartSetsCollection(getSmartSets());
				}
				return _smartSetsCollection;
			}
		}

		
		/// <summary>
		/// Loads the existing join first so that the new objects are appended to it instead of
		/// becoming the whole list.
		/// </summary>
		public void addToSmartSets(DRADETECArray objects) {
			if (_smartSets == null) {
				_smartSets = getSmartSets();
			};

			_smartSets.addObjectsFromArray(objects);
			
			// The array already holds the new objects at this point, so building the mirror from
			// it includes them once; an existing mirror gets them appended one by one instead.
			if (_smartSetsCollection == null) {
				_smartSetsCollection = createSmartSetsCollection(_smartSets);
			} else {
				for (int i = 0; i < objects.count(); i++) {
					_smartSetsCollection.Add(objects.objectAtIndex(i) as FASmartSet);
				};
			}

			// Only after the local caches change are the additions recorded on the join named
			// "smartSets".
			insertObjects_toJoinWithName_(objects, "smartSets");			
		}


		public void addToSmartSets(FASmartSet obj) {
			addToSmartSets(DRADETECArray.arrayWithObject(obj));
		}

		/// <summary>
		/// If the array has not been loaded yet, nothing is fetched just to remove from it; the
		/// join removal below still runs.
		/// </summary>
		public void removeFromSmartSets(DRADETECArray objects) {
			if (_smartSets != null) {
				_smartSets.removeObjectsFromArray(objects);
			};
			
			if (_smartSetsCollection != null) {
				for (int i = 0; i < objects.count(); i++) {
					_smartSetsCollection.Remove(objects.objectAtIndex(i) as FASmartSet);
				};
			};

			removeObjects_fromJoinWithName_(objects, "smartSets");			
		}
		
		public void removeFromSmartSets(FASmartSet obj) {
			removeFromSmartSets(DRADETECArray.arrayWithObject(obj));
		}
		
		/// <summary>
		/// Fetches the join on the first call and caches it; a null join becomes an empty array, so
		/// callers never receive null. For example, a record with no join yields an array whose
		/// count() is 0.
		/// </summary>
		public DRADETECArray getSmartSets() {
			if (_smartSets == null) {
				_smartSets = joinWithName_("smartSets");		
				if (_smartSets == null) {
					_smartSets = new DRADETECArray();
				};
			};
			return _smartSets;			
		}

		/// <summary>
		/// Replaces both caches and rebuilds the mirror at once, without calling the join methods,
		/// so this method does not tell the join of the change.
		/// </summary>
		public void setSmartSets(DRADETECArray aValue) {
			_smartSets = aValue;	
			_smartSetsCollection = null;
			_smartSetsCollection = createSmartSetsCollection(aValue);
		}

		/// <summary>
		/// Clears both caches so that the next getSmartSets or SmartSets read reloads from the
		/// join.
		/// </summary>
		public void resetSmartSets() {
			_smartSets = null;
			_smartSetsCollection = null;
		}
				
		protected ObservableCollection<FASmartSet> _smartSetsCollection;

	}

}
