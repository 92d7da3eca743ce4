using dradetec.foundation;
using dradetec.eof;
using dradetec.xml;

namespace cayenne.fapserver
{
    /// <summary>
    /// full functioning data entry of JoinFACustomerFAPolicy
    /// </summary>
    public class JoinFACustomerFAPolicy : cayenne.fapserver.auto._JoinFACustomerFAPolicy
    {
        /// <summary>
        /// Empty, so fields start as _JoinFACustomerFAPolicy's constructor leaves them.
        /// </summary>
        public JoinFACustomerFAPolicy()
        {
        }
    }
}
