/*
 * Maps a stored link row that pairs a customer ID with a DS node ID, both held as strings in the
 * base object's indexed storage. A static meta info, built from this class's type name, is shared
 * by all instances. Each column's slot index is resolved from it by name on first use and cached
 * in a static field, with 999 marking a value not yet looked up.
 */
namespace cayenne.fapserver.auto {
	
	public abstract class _JoinFACustomerDSNode : dradetec.eof.IDDEOBase	{
		
		protected static dradetec.eof.DRADETECMetaInfo _metaInfo = new dradetec.eof.DRADETECMetaInfo(typeof( _JoinFACustomerDSNode ).FullName);
		
		public _JoinFACustomerDSNode() : base( _metaInfo ) {
		}

		public override dradetec.eof.DRADETECMetaInfo metaInfo() {
			return _metaInfo;
		}
		
		/// <summary>
		/// Shared by every instance. Once iVarIndex has answered for "customerID", later calls skip
		/// the lookup.
		/// </summary>
		protected static int _JoinFACustomerDSNode_customerIDColumnIndex = 999;
		public static int JoinFACustomerDSNode_customerIDColumnIndex() {
			if(_JoinFACustomerDSNode_customerIDColumnIndex == 999)
				_JoinFACustomerDSNode_customerIDColumnIndex = _metaInfo.iVarIndex("customerID");
			return _JoinFACustomerDSNode_customerIDColumnIndex;
		}

		
		public string customerID
		{
		   get {
			   return (string)storedValueForIndex(JoinFACustomerDSNode_customerIDColumnIndex());
		   }
		   set {
			   takeStoredValueForIndex(@value, JoinFACustomerDSNode_customerIDColumnIndex());
		   }
		} // end property declaration
		
		protected static int _JoinFACustomerDSNode_dsNodeIDColumnIndex = 999;
		public static int JoinFACustomerDSNode_dsNodeIDColumnIndex() {
			if(_JoinFACustomerDSNode_dsNodeIDColumnIndex == 999)
				_JoinFACustomerDSNode_dsNodeIDColumnIndex = _metaInfo.iVarIndex("dsNodeID");
			return _JoinFACustomerDSNode_dsNodeIDColumnIndex;
		}

		
		public string dsNodeID
		{
		   get {
			   return (string)storedValueForIndex(JoinFACustomerDSNode_dsNodeIDColumnIndex());
		   }
		   set {
			   takeStoredValueForIndex(@value, JoinFACustomerDSNode_dsNodeIDColumnIndex());
		   }
		} // end property declaration

	} // end of class JoinFACustomerDSNode

}
