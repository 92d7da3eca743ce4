using dradetec.foundation;
using dradetec.eof;
using dradetec.xml;

namespace cayenne.fapserver
{
    /// <summary>
    /// full functioning data entry of FAImportSet
    /// </summary>
    public class FAImportSet : cayenne.fapserver.auto._FAImportSet
    {
        /// <summary>
        /// Adds nothing, so state comes only from _FAImportSet's constructor.
        /// </summary>
        public FAImportSet()
        {
        }
    }
}
