/*
 * Maps a stored link row that pairs a customer ID with a set ID, each kept as a string in the base
 * object's indexed slots. A single static meta info built from this class's type name backs both
 * column lookups. Each index is fetched once by column name and cached statically, with 999
 * meaning not yet fetched.
 */
namespace cayenne.fapserver.auto {
	
	public abstract class _JoinFACustomerImportSet : dradetec.eof.IDDEOBase	{
		
		protected static dradetec.eof.DRADETECMetaInfo _metaInfo = new dradetec.eof.DRADETECMetaInfo(typeof( _JoinFACustomerImportSet ).FullName);
		
		public _JoinFACustomerImportSet() : base( _metaInfo ) {
		}

		public override dradetec.eof.DRADETECMetaInfo metaInfo() {
			return _metaInfo;
		}
		
		protected static int _JoinFACustomerImportSet_customerIDColumnIndex = 999;
		public static int JoinFACustomerImportSet_customerIDColumnIndex() {
			if(_JoinFACustomerImportSet_customerIDColumnIndex == 999)
				_JoinFACustomerImportSet_customerIDColumnIndex = _metaInfo.iVarIndex("customerID");
			return _JoinFACustomerImportSet_customerIDColumnIndex;
		}

		
		public string customerID
		{
		   get {
			   return (string)storedValueForIndex(JoinFACustomerImportSet_customerIDColumnIndex());
		   }
		   set {
			   takeStoredValueForIndex(@value, JoinFACustomerImportSet_customerIDColumnIndex());
		   }
		} // end property declaration
		
		/// <summary>
		/// Resolved on the first call and then shared by all instances. The getter's string cast
		/// throws if the slot holds any other type.
		/// </summary>
		protected static int _JoinFACustomerImportSet_setIDColumnIndex = 999;
		public static int JoinFACustomerImportSet_setIDColumnIndex() {
			if(_JoinFACustomerImportSet_setIDColumnIndex == 999)
				_JoinFACustomerImportSet_setIDColumnIndex = _metaInfo.iVarIndex("setID");
			return _JoinFACustomerImportSet_setIDColumnIndex;
		}

		
		public string setID
		{
		   get {
			   return (string)storedValueForIndex(JoinFACustomerImportSet_setIDColumnIndex());
		   }
		   set {
			   takeStoredValueForIndex(@value, JoinFACustomerImportSet_setIDColumnIndex());
		   }
		} // end property declaration

	} // end of class JoinFACustomerImportSet

}
