using dradetec.foundation;
using dradetec.eof;
using dradetec.xml;

namespace cayenne.fapserver
{
    /// <summary>
    /// full functioning data entry of JoinFACustomerLibrary
    /// </summary>
    public class JoinFACustomerLibrary : cayenne.fapserver.auto._JoinFACustomerLibrary
    {
        /// <summary>
        /// Empty, so fields start as _JoinFACustomerLibrary's constructor leaves them.
        /// </summary>
        public JoinFACustomerLibrary()
        {
        }
    }
}
