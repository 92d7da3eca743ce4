using dradetec.foundation;
using dradetec.eof;
using dradetec.xml;

namespace cayenne.fapserver
{
    /// <summary>
    /// full functioning data entry of JoinFACustomerUser
    /// </summary>
    public class JoinFACustomerUser : cayenne.fapserver.auto._JoinFACustomerUser
    {
        /// <summary>
        /// Adds no setup beyond what _JoinFACustomerUser's constructor does.
        /// </summary>
        public JoinFACustomerUser()
        {
        }
    }
}
