using dradetec.foundation;
using dradetec.eof;
using dradetec.xml;

namespace cayenne.fapserver
{
    /// <summary>
    /// full functioning data entry of JoinFACustomerGroup
    /// </summary>
    public class JoinFACustomerGroup : cayenne.fapserver.auto._JoinFACustomerGroup
    {
        /// <summary>
        /// Adds no setup beyond what _JoinFACustomerGroup's constructor does.
        /// </summary>
        public JoinFACustomerGroup()
        {
        }
    }
}
