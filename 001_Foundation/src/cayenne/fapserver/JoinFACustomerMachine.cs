using dradetec.foundation;
using dradetec.eof;
using dradetec.xml;

namespace cayenne.fapserver
{
    /// <summary>
    /// full functioning data entry of JoinFACustomerMachine
    /// </summary>
    public class JoinFACustomerMachine : cayenne.fapserver.auto._JoinFACustomerMachine
    {
        /// <summary>
        /// Adds no setup beyond what _JoinFACustomerMachine's constructor does.
        /// </summary>
        public JoinFACustomerMachine()
        {
        }
    }
}
