using dradetec.foundation;
using dradetec.eof;
using dradetec.xml;

namespace cayenne.fapserver
{
    /// <summary>
    /// full functioning data entry object of FASmartSet
    /// </summary>
    public class FASmartSet : cayenne.fapserver.auto._FASmartSet
    {
        /// <summary>
        /// Adds nothing, so fields start as _FASmartSet's constructor sets them.
        /// </summary>
        public FASmartSet()
        {
        }
    }
}
