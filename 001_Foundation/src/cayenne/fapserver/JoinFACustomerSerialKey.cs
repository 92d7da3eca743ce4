using dradetec.foundation;
using dradetec.eof;
using dradetec.xml;

namespace cayenne.fapserver
{
    /// <summary>
    /// full functioning data entry of JoinFACustomerSerialKey
    /// </summary>
    public class JoinFACustomerSerialKey : cayenne.fapserver.auto._JoinFACustomerSerialKey
    {
        /// <summary>
        /// Empty, so a new instance is exactly what _JoinFACustomerSerialKey builds.
        /// </summary>
        public JoinFACustomerSerialKey()
        {
        }
    }
}
