using dradetec.foundation;
using dradetec.eof;
using dradetec.xml;

namespace cayenne.fapserver
{
    /// <summary>
    /// full functioning data entry object of FAPolicyItem
    /// </summary>
    public class FAPolicyItem : cayenne.fapserver.auto._FAPolicyItem
    {
        /// <summary>
        /// Empty, so a new item is exactly what _FAPolicyItem builds.
        /// </summary>
        public FAPolicyItem()
        {
        }
    }
}
