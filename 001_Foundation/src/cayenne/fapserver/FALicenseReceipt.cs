using dradetec.foundation;
using dradetec.eof;
using dradetec.xml;

namespace cayenne.fapserver
{
    /// <summary>
    /// full functioning data entry of FALicenseReceipt
    /// </summary>
    public class FALicenseReceipt : cayenne.fapserver.auto._FALicenseReceipt
    {
        /// <summary>
        /// Adds nothing, so fields start as _FALicenseReceipt's constructor sets them.
        /// </summary>
        public FALicenseReceipt()
        {
        }
    }
}
