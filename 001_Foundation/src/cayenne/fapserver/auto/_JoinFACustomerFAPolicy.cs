/*
 * Maps a stored link row that pairs a customer ID with a policy ID, each read and written as a
 * string through the base's indexed slots. Both column positions come from one static meta info
 * keyed by this class's type name. Each position is looked up once on first access and then
 * reused, with 999 standing for unresolved.
 */
namespace cayenne.fapserver.auto {
	
	public abstract class _JoinFACustomerFAPolicy : dradetec.eof.IDDEOBase	{
		
		protected static dradetec.eof.DRADETECMetaInfo _metaInfo = new dradetec.eof.DRADETECMetaInfo(typeof( _JoinFACustomerFAPolicy ).FullName);
		
		public _JoinFACustomerFAPolicy() : base( _metaInfo ) {
		}

		public override dradetec.eof.DRADETECMetaInfo metaInfo() {
			return _metaInfo;
		}
		
		protected static int _JoinFACustomerFAPolicy_customerIDColumnIndex = 999;
		public static int JoinFACustomerFAPolicy_customerIDColumnIndex() {
			if(_JoinFACustomerFAPolicy_customerIDColumnIndex == 999)
				_JoinFACustomerFAPolicy_customerIDColumnIndex = _metaInfo.iVarIndex("customerID");
			return _JoinFACustomerFAPolicy_customerIDColumnIndex;
		}

		
		public string customerID
		{
		   get {
			   return (string)storedValueForIndex(JoinFACustomerFAPolicy_customerIDColumnIndex());
		   }
		   set {
			   takeStoredValueForIndex(@value, JoinFACustomerFAPolicy_customerIDColumnIndex());
		   }
		} // end property declaration
		
		/// <summary>
		/// The "policyID" position is cached statically after the first iVarIndex call, so every
		/// instance reuses it.
		/// </summary>
		protected static int _JoinFACustomerFAPolicy_policyIDColumnIndex = 999;
		public static int JoinFACustomerFAPolicy_policyIDColumnIndex() {
			if(_JoinFACustomerFAPolicy_policyIDColumnIndex == 999)
				_JoinFACustomerFAPolicy_policyIDColumnIndex = _metaInfo.iVarIndex("policyID");
			return _JoinFACustomerFAPolicy_policyIDColumnIndex;
		}

		
		public string policyID
		{
		   get {
			   return (string)storedValueForIndex(JoinFACustomerFAPolicy_policyIDColumnIndex());
		   }
		   set {
			   takeStoredValueForIndex(@value, JoinFACustomerFAPolicy_policyIDColumnIndex());
		   }
		} // end property declaration

	} // end of class JoinFACustomerFAPolicy

}
