using dradetec.foundation;
using dradetec.eof;
using dradetec.xml;

namespace cayenne.fapserver
{
    /// <summary>
    /// full functioning data entry of JoinFAFontFileLibrary
    /// </summary>
    public class JoinFAFontFileLibrary : cayenne.fapserver.auto._JoinFAFontFileLibrary
    {
        /// <summary>
        /// Adds nothing, so state comes only from _JoinFAFontFileLibrary.
        /// </summary>
        public JoinFAFontFileLibrary()
        {
        }
    }
}
