/*
 * Abstract base for a serial-key record whose string columns are kept in the IDDEOBase value
 * store. Each column's index is looked up once from the class's shared meta info and cached in a
 * static field. Customers form a many-to-many relation. It is held as a DRADETECArray loaded
 * lazily from the "customers" join, plus an ObservableCollection built from that array. The add
 * and remove methods keep both copies in step and then update the join, while setCustomers and
 * resetCustomers touch only the cached copies.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using dradetec.foundation;
using dradetec.eof;
	
namespace cayenne.fapserver.auto {
	public abstract class _FASerialKey: IDDEOBase {
	
		/// <summary>
		/// Meta info shared by all instances and named after this type's full name; the constructor
		/// passes it to the base, and metaInfo() returns it.
		/// </summary>
		protected static DRADETECMetaInfo _metaInfo = new DRADETECMetaInfo(typeof(_FASerialKey).FullName);
		
		public _FASerialKey() : base(_metaInfo) {}
		
		public override DRADETECMetaInfo metaInfo() {
			return _metaInfo;
		}
		

		
		// created
		protected static int _FASerialKey_createdColumnIndex = 999;
		/// <summary>
		/// While the static field still holds 999, the index is fetched with iVarIndex("created")
		/// and stored; every later call, from any instance, reuses it. Each column below repeats
		/// this.
		/// </summary>
		public static int FASerialKey_createdColumnIndex() {
			if(_FASerialKey_createdColumnIndex == 999) _FASerialKey_createdColumnIndex = _metaInfo.iVarIndex("created");
			return _FASerialKey_createdColumnIndex;
		}
		public String created {
			get {
				return (String) storedValueForIndex(FASerialKey_createdColumnIndex());
			}
			set {
				takeStoredValueForIndex(value, FASerialKey_createdColumnIndex());
			}
		}
		
		// gid
		protected static int _FASerialKey_gidColumnIndex = 999;
		public static int FASerialKey_gidColumnIndex() {
			if(_FASerialKey_gidColumnIndex == 999) _FASerialKey_gidColumnIndex = _metaInfo.iVarIndex("gid");
			return _FASerialKey_gidColumnIndex;
		}
		public String gid {
			get {
				return (String) storedValueForIndex(FASerialKey_gidColumnIndex());
			}
			set {
				takeStoredValueForIndex(value, FASerialKey_gidColumnIndex());
			}
		}
		
		// itemFlags
		protected static int _FASerialKey_itemFlagsColumnIndex = 999;
		public static int FASerialKey_itemFlagsColumnIndex() {
			if(_FASerialKey_itemFlagsColumnIndex == 999) _FASerialKey_itemFlagsColumnIndex = _metaInfo.iVarIndex("itemFlags");
			return _FASerialKey_itemFlagsColumnIndex;
		}
		public String itemFlags {
			get {
				return (String) storedValueForIndex(FASerialKey_itemFlagsColumnIndex());
			}
			set {
				takeStoredValueForIndex(value, FASerialKey_itemFlagsColumnIndex());
			}
		}
		
		// lastModified
		protected static int _FASerialKey_lastModifiedColumnIndex = 999;
		public static int FASerialKey_lastModifiedColumnIndex() {
			if(_FASerialKey_lastModifiedColumnIndex == 999) _FASerialKey_lastModifiedColumnIndex = _metaInfo.iVarIndex("lastModified");
			return _FASerialKey_lastModifiedColumnIndex;
		}
		public String lastModified {
			get {
				return (String) storedValueForIndex(FASerialKey_lastModifiedColumnIndex());
			}
			set {
				takeStoredValueForIndex(value, FASerialKey_lastModifiedColumnIndex());
			}
		}
		
		// serialCount
		protected static int _FASerialKey_serialCountColumnIndex = 999;
		public static int FASerialKey_serialCountColumnIndex() {
			if(_FASerialKey_serialCountColumnIndex == 999) _FASerialKey_serialCountColumnIndex = _metaInfo.iVarIndex("serialCount");
			return _FASerialKey_serialCountColumnIndex;
		}
		/// <summary>
		/// serialCount is stored and returned as a String like the other columns, so any numeric
		/// use needs parsing by the caller.
		/// </summary>
		public String serialCount {
			get {
				return (String) storedValueForIndex(FASerialKey_serialCountColumnIndex());
			}
			set {
				takeStoredValueForIndex(value, FASerialKey_serialCountColumnIndex());
			}
		}
		
		// serialKey
		protected static int _FASerialKey_serialKeyColumnIndex = 999;
		public static int FASerialKey_serialKeyColumnIndex() {
			if(_FASerialKey_serialKeyColumnIndex == 999) _FASerialKey_serialKeyColumnIndex = _metaInfo.iVarIndex("serialKey");
			return _FASerialKey_serialKeyColumnIndex;
		}
		public String serialKey {
			get {
				return (String) storedValueForIndex(FASerialKey_serialKeyColumnIndex());
			}
			set {
				takeStoredValueForIndex(value, FASerialKey_serialKeyColumnIndex());
			}
		}
		

		// MARK: Customers support (many-to-many)
		protected DRADETECArray _customers;

		/// <summary>
		/// Elements are copied in array order; through "as", an element that is not an FACustomer
		/// becomes a null entry.
		/// </summary>
		private ObservableCollection<FACustomer> createCustomersCollection(DRADETECArray objects) {
			ObservableCollection <FACustomer> c = new ObservableCollection<FACustomer>();
			for (int i = 0; i < objects.count(); i++) {
				c.Add(objects.objectAtIndex(i) as FACustomer);
			};
			return c;
		}

		/// <summary>
		/// Built lazily from getCustomers on first access and then cached; adding to it directly
		/// changes neither _customers nor the join here.
		/// </summary>
		public ObservableCollection<FACustomer> Customers {
			get {
				if (_customersCollection == null) {
					_customersCollection = createCustomersCollection(getCustomers());
				}
				return _customersCollection;
			}
		}

		
		/// <summary>
		/// getCustomers runs first, so a join that was never loaded is fetched before appending;
		/// otherwise the new objects would stand in for the whole relation.
		/// </summary>
		public void addToCustomers(DRADETECArray objects) {
			if (_customers == null) {
				_customers = getCustomers();
			};

			_customers.addObjectsFromArray(objects);
			
			// The objects were already appended to _customers, so a fresh mirror gets them from
			// the array and an existing one gets only these new ones, keeping each listed once.
			if (_customersCollection == null) {
				_customersCollection = createCustomersCollection(_customers);
			} else {
				for (int i = 0; i < objects.count(); i++) {
					_customersCollection.Add(objects.objectAtIndex(i) as FACustomer);
				};
			}

			insertObjects_toJoinWithName_(objects, "customers");			
		}


		public void addToCustomers(FACustomer obj) {
			addToCustomers(DRADETECArray.arrayWithObject(obj));
		}

		/// <summary>
		/// Removal from the caches happens only for copies already built; the "customers" join is
		/// told of the removal either way.
		/// </summary>
		public void removeFromCustomers(DRADETECArray objects) {
			if (_customers != null) {
				_customers.removeObjectsFromArray(objects);
			};
			
			if (_customersCollection != null) {
				for (int i = 0; i < objects.count(); i++) {
					_customersCollection.Remove(objects.objectAtIndex(i) as FACustomer);
				};
			};

			removeObjects_fromJoinWithName_(objects, "customers");			
		}
		
		public void removeFromCustomers(FACustomer obj) {
			removeFromCustomers(DRADETECArray.arrayWithObject(obj));
		}
		
		/// <summary>
		/// The first call fetches the "customers" join and caches it, substituting an empty array
		/// when the join gives null, so the result is never null.
		/// </summary>
		public DRADETECArray getCustomers() {
			if (_customers == null) {
				_customers = joinWithName_("customers");		
				if (_customers == null) {
					_customers = new DRADETECArray();
				};
			};
			return _customers;			
		}

		/// <summary>
		/// Only the caches are replaced, with the mirror rebuilt right away from the new array; no
		/// join insert or remove is issued.
		/// </summary>
		public void setCustomers(DRADETECArray aValue) {
			_customers = aValue;	
			_customersCollection = null;
			_customersCollection = createCustomersCollection(aValue);
		}

		/// <summary>
		/// Dropping both caches makes the next read fetch the join again.
		/// </summary>
		public void resetCustomers() {
			_customers = null;
			_customersCollection = null;
		}
				
		protected ObservableCollection<FACustomer> _customersCollection;

	}

}
