using dradetec.foundation;
using dradetec.eof;
using dradetec.xml;

namespace cayenne.fapserver
{
    /// <summary>
    /// full functioning data entry of JoinFACustomerSet
    /// </summary>
    public class JoinFACustomerSet : cayenne.fapserver.auto._JoinFACustomerSet
    {
        /// <summary>
        /// Adds nothing, so state comes only from _JoinFACustomerSet.
        /// </summary>
        public JoinFACustomerSet()
        {
        }
    }
}
