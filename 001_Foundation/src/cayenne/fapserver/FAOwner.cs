using dradetec.foundation;
using dradetec.eof;
using dradetec.xml;

namespace cayenne.fapserver
{
    /// <summary>
    /// full functioning data entry of FAOwner
    /// </summary>
    public class FAOwner : cayenne.fapserver.auto._FAOwner
    {
        /// <summary>
        /// Empty, so all state comes from _FAOwner's constructor.
        /// </summary>
        public FAOwner()
        {
        }
    }
}
