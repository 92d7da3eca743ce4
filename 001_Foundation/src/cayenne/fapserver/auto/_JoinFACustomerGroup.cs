/*
 * Maps a stored link row that pairs a customer ID with a group ID, both string columns in the base
 * object's indexed storage. The class shares one static meta info across instances and resolves
 * each column's slot index from it by name on first use. The cached index keeps 999 until that
 * first lookup.
 */
namespace cayenne.fapserver.auto {
	
	public abstract class _JoinFACustomerGroup : dradetec.eof.IDDEOBase	{
		
		protected static dradetec.eof.DRADETECMetaInfo _metaInfo = new dradetec.eof.DRADETECMetaInfo(typeof( _JoinFACustomerGroup ).FullName);
		
		public _JoinFACustomerGroup() : base( _metaInfo ) {
		}

		public override dradetec.eof.DRADETECMetaInfo metaInfo() {
			return _metaInfo;
		}
		
		protected static int _JoinFACustomerGroup_customerIDColumnIndex = 999;
		public static int JoinFACustomerGroup_customerIDColumnIndex() {
			if(_JoinFACustomerGroup_customerIDColumnIndex == 999)
				_JoinFACustomerGroup_customerIDColumnIndex = _metaInfo.iVarIndex("customerID");
			return _JoinFACustomerGroup_customerIDColumnIndex;
		}

		
		public string customerID
		{
		   get {
			   return (string)storedValueForIndex(JoinFACustomerGroup_customerIDColumnIndex());
		   }
		   set {
			   takeStoredValueForIndex(@value, JoinFACustomerGroup_customerIDColumnIndex());
		   }
		} // end property declaration
		
		/// <summary>
		/// After the first call stores the "groupID" position, later calls return it without asking
		/// the meta info again.
		/// </summary>
		protected static int _JoinFACustomerGroup_groupIDColumnIndex = 999;
		public static int JoinFACustomerGroup_groupIDColumnIndex() {
			if(_JoinFACustomerGroup_groupIDColumnIndex == 999)
				_JoinFACustomerGroup_groupIDColumnIndex = _metaInfo.iVarIndex("groupID");
			return _JoinFACustomerGroup_groupIDColumnIndex;
		}

		
		public string groupID
		{
		   get {
			   return (string)storedValueForIndex(JoinFACustomerGroup_groupIDColumnIndex());
		   }
		   set {
			   takeStoredValueForIndex(@value, JoinFACustomerGroup_groupIDColumnIndex());
		   }
		} // end property declaration

	} // end of class JoinFACustomerGroup

}
