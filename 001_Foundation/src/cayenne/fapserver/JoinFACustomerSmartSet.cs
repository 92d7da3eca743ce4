using dradetec.foundation;
using dradetec.eof;
using dradetec.xml;

namespace cayenne.fapserver
{
    /// <summary>
    /// full functioning data entry of JoinFACustomerSmartSet
    /// </summary>
    public class JoinFACustomerSmartSet : cayenne.fapserver.auto._JoinFACustomerSmartSet
    {
        /// <summary>
        /// Empty, so fields start as _JoinFACustomerSmartSet's constructor leaves them.
        /// </summary>
        public JoinFACustomerSmartSet()
        {
        }
    }
}
