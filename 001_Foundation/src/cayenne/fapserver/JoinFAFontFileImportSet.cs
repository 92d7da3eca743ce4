using dradetec.foundation;
using dradetec.eof;
using dradetec.xml;

namespace cayenne.fapserver
{
    /// <summary>
    /// full functioning data entry of JoinFAFontFileImportSet
    /// </summary>
    public class JoinFAFontFileImportSet : cayenne.fapserver.auto._JoinFAFontFileImportSet
    {
        /// <summary>
        /// Empty, so a new instance is exactly what _JoinFAFontFileImportSet builds.
        /// </summary>
        public JoinFAFontFileImportSet()
        {
        }
    }
}
