using dradetec.foundation;
using dradetec.eof;
using dradetec.xml;

namespace cayenne.fapserver
{
    /// <summary>
    /// full functioning data entry of JoinFACustomerDSNode
    /// </summary>
    public class JoinFACustomerDSNode : cayenne.fapserver.auto._JoinFACustomerDSNode
    {
        /// <summary>
        /// Adds nothing, so state comes only from _JoinFACustomerDSNode.
        /// </summary>
        public JoinFACustomerDSNode()
        {
        }
    }
}
