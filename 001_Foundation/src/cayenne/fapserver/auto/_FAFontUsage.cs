/*
 * Gives font-usage records typed access to ten String attributes stored in IDDEOBase slots; no
 * relationships are kept. Each attribute resolves its slot index once through the class-wide
 * metadata, using 999 as the unresolved marker, and caches it in a static field. After that, every
 * read and write goes straight to that slot.
 */
using System;
using dradetec.eof;
using dradetec.foundation;

namespace cayenne.fapserver.auto {
	public abstract class _FAFontUsage : IDDEOBase {
		/// <summary>
		/// The single metadata instance for the class. The constructor hands it to the base, and
		/// each index lookup below queries it by attribute name.
		/// </summary>
		protected static DRADETECMetaInfo _metaInfo = new DRADETECMetaInfo(typeof(_FAFontUsage).FullName);

		public _FAFontUsage() : base(_metaInfo) {
		}
		
		public override DRADETECMetaInfo metaInfo() {
			return _metaInfo;
		}
		
		#region created
		/// <summary>
		/// Starts at 999 so the accessor below knows to look the index up; after the first call it
		/// holds the real slot index.
		/// </summary>
		protected static int _FAFontUsage_createdColumnIndex = 999;

		public static int FAFontUsage_createdColumnIndex() {
			if(_FAFontUsage_createdColumnIndex == 999) {
				_FAFontUsage_createdColumnIndex = _metaInfo.iVarIndex("created");
			}
			return _FAFontUsage_createdColumnIndex;
		}

		/// <summary>
		/// The getter casts the stored object to String and throws InvalidCastException if the slot
		/// holds another type. The setter writes into the same slot.
		/// </summary>
		public String created {
			get { return (String)storedValueForIndex(FAFontUsage_createdColumnIndex()); }
			set { takeStoredValueForIndex(value, FAFontUsage_createdColumnIndex()); }
		}
		#endregion

		#region familyDisplayName
		protected static int _FAFontUsage_familyDisplayNameColumnIndex = 999;

		public static int FAFontUsage_familyDisplayNameColumnIndex() {
			if(_FAFontUsage_familyDisplayNameColumnIndex == 999) {
				_FAFontUsage_familyDisplayNameColumnIndex = _metaInfo.iVarIndex("familyDisplayName");
			}
			return _FAFontUsage_familyDisplayNameColumnIndex;
		}

		public String familyDisplayName {
			get { return (String)storedValueForIndex(FAFontUsage_familyDisplayNameColumnIndex()); }
			set { takeStoredValueForIndex(value, FAFontUsage_familyDisplayNameColumnIndex()); }
		}
		#endregion

		#region fontFoundry
		protected static int _FAFontUsage_fontFoundryColumnIndex = 999;

		public static int FAFontUsage_fontFoundryColumnIndex() {
			if(_FAFontUsage_fontFoundryColumnIndex == 999) {
				_FAFontUsage_fontFoundryColumnIndex = _metaInfo.iVarIndex("fontFoundry");
			}
			return _FAFontUsage_fontFoundryColumnIndex;
		}

		public String fontFoundry {
			get { return (String)storedValueForIndex(FAFontUsage_fontFoundryColumnIndex()); }
			set { takeStoredValueForIndex(value, FAFontUsage_fontFoundryColumnIndex()); }
		}
		#endregion

		#region gid
		protected static int _FAFontUsage_gidColumnIndex = 999;

		public static int FAFontUsage_gidColumnIndex() {
			if(_FAFontUsage_gidColumnIndex == 999) {
				_FAFontUsage_gidColumnIndex = _metaInfo.iVarIndex("gid");
			}
			return _FAFontUsage_gidColumnIndex;
		}

		public String gid {
			get { return (String)storedValueForIndex(FAFontUsage_gidColumnIndex()); }
			set { takeStoredValueForIndex(value, FAFontUsage_gidColumnIndex()); }
		}
		#endregion

		#region lastModified
		protected static int _FAFontUsage_lastModifiedColumnIndex = 999;

		public static int FAFontUsage_lastModifiedColumnIndex() {
			if(_FAFontUsage_lastModifiedColumnIndex == 999) {
				_FAFontUsage_lastModifiedColumnIndex = _metaInfo.iVarIndex("lastModified");
			}
			return _FAFontUsage_lastModifiedColumnIndex;
		}

		public String lastModified {
			get { return (String)storedValueForIndex(FAFontUsage_lastModifiedColumnIndex()); }
			set { takeStoredValueForIndex(value, FAFontUsage_lastModifiedColumnIndex()); }
		}
		#endregion

		#region libraryGID
		protected static int _FAFontUsage_libraryGIDColumnIndex = 999;

		public static int FAFontUsage_libraryGIDColumnIndex() {
			if(_FAFontUsage_libraryGIDColumnIndex == 999) {
				_FAFontUsage_libraryGIDColumnIndex = _metaInfo.iVarIndex("libraryGID");
			}
			return _FAFontUsage_libraryGIDColumnIndex;
		}

		public String libraryGID {
			get { return (String)storedValueForIndex(FAFontUsage_libraryGIDColumnIndex()); }
			set { takeStoredValueForIndex(value, FAFontUsage_libraryGIDColumnIndex()); }
		}
		#endregion

		#region machineGID
		/// <summary>
		/// Each GID-style attribute is a plain String slot; nothing here links it to another
		/// record.
		/// </summary>
		protected static int _FAFontUsage_machineGIDColumnIndex = 999;

		public static int FAFontUsage_machineGIDColumnIndex() {
			if(_FAFontUsage_machineGIDColumnIndex == 999) {
				_FAFontUsage_machineGIDColumnIndex = _metaInfo.iVarIndex("machineGID");
			}
			return _FAFontUsage_machineGIDColumnIndex;
		}

		public String machineGID {
			get { return (String)storedValueForIndex(FAFontUsage_machineGIDColumnIndex()); }
			set { takeStoredValueForIndex(value, FAFontUsage_machineGIDColumnIndex()); }
		}
		#endregion

		#region relatedGID
		protected static int _FAFontUsage_relatedGIDColumnIndex = 999;

		public static int FAFontUsage_relatedGIDColumnIndex() {
			if(_FAFontUsage_relatedGIDColumnIndex == 999) {
				_FAFontUsage_relatedGIDColumnIndex = _metaInfo.iVarIndex("relatedGID");
			}
			return _FAFontUsage_relatedGIDColumnIndex;
		}

		public String relatedGID {
			get { return (String)storedValueForIndex(FAFontUsage_relatedGIDColumnIndex()); }
			set { takeStoredValueForIndex(value, FAFontUsage_relatedGIDColumnIndex()); }
		}
		#endregion

		#region usageType
		protected static int _FAFontUsage_usageTypeColumnIndex = 999;

		/// <summary>
		/// Looked up by the name "usageType"; renaming the property alone would not change the slot
		/// it maps to.
		/// </summary>
		public static int FAFontUsage_usageTypeColumnIndex() {
			if(_FAFontUsage_usageTypeColumnIndex == 999) {
				_FAFontUsage_usageTypeColumnIndex = _metaInfo.iVarIndex("usageType");
			}
			return _FAFontUsage_usageTypeColumnIndex;
		}

		public String usageType {
			get { return (String)storedValueForIndex(FAFontUsage_usageTypeColumnIndex()); }
			set { takeStoredValueForIndex(value, FAFontUsage_usageTypeColumnIndex()); }
		}
		#endregion

		#region userGID
		protected static int _FAFontUsage_userGIDColumnIndex = 999;

		public static int FAFontUsage_userGIDColumnIndex() {
			if(_FAFontUsage_userGIDColumnIndex == 999) {
				_FAFontUsage_userGIDColumnIndex = _metaInfo.iVarIndex("userGID");
			}
			return _FAFontUsage_userGIDColumnIndex;
		}

		/// <summary>
		/// Same slot access as the other attributes, with the index resolved lazily on first use.
		/// </summary>
		public String userGID {
			get { return (String)storedValueForIndex(FAFontUsage_userGIDColumnIndex()); }
			set { takeStoredValueForIndex(value, FAFontUsage_userGIDColumnIndex()); }
		}
		#endregion

	}
}
