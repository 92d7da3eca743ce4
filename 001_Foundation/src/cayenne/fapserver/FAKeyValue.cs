using dradetec.foundation;
using dradetec.eof;
using dradetec.xml;

namespace cayenne.fapserver
{
    /// <summary>
    /// full functioning data entry of FAKeyValue
    /// </summary>
    public class FAKeyValue : cayenne.fapserver.auto._FAKeyValue
    {
        /// <summary>
        /// Empty, so a new key-value starts as _FAKeyValue leaves it.
        /// </summary>
        public FAKeyValue()
        {
        }
    }
}
