using dradetec.foundation;
using dradetec.eof;
using dradetec.xml;

namespace cayenne.fapserver
{
    /// <summary>
    /// full functioning data entry of JoinFACustomerKeyValue
    /// </summary>
    public class JoinFACustomerKeyValue : cayenne.fapserver.auto._JoinFACustomerKeyValue
    {
        /// <summary>
        /// Adds nothing, so state comes only from _JoinFACustomerKeyValue.
        /// </summary>
        public JoinFACustomerKeyValue()
        {
        }
    }
}
