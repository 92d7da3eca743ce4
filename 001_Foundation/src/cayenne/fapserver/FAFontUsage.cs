using dradetec.foundation;
using dradetec.eof;
using dradetec.xml;

namespace cayenne.fapserver
{
    /// <summary>
    /// full functioning data entry of FAFontUsage
    /// </summary>
    public class FAFontUsage : cayenne.fapserver.auto._FAFontUsage
    {
        /// <summary>
        /// Adds nothing, so fields start as _FAFontUsage's constructor leaves them.
        /// </summary>
        public FAFontUsage()
        {
        }
    }
}
