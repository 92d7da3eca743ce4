using dradetec.foundation;
using dradetec.eof;
using dradetec.xml;

namespace cayenne.fapserver
{
    /// <summary>
    /// full functioning data entry of JoinFACustomerImportSet
    /// </summary>
    public class JoinFACustomerImportSet : cayenne.fapserver.auto._JoinFACustomerImportSet
    {
        /// <summary>
        /// Empty, so a new instance is exactly what _JoinFACustomerImportSet builds.
        /// </summary>
        public JoinFACustomerImportSet()
        {
        }
    }
}
