using dradetec.foundation;
using dradetec.eof;
using dradetec.xml;

namespace cayenne.fapserver
{
    /// <summary>
    /// full functioning data entry of FASerialKey
    /// </summary>
    public class FASerialKey : cayenne.fapserver.auto._FASerialKey
    {
        /// <summary>
        /// Empty, so all state comes from _FASerialKey's constructor.
        /// </summary>
        public FASerialKey()
        {
        }
    }
}
