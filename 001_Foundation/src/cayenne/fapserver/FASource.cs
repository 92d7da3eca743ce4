using dradetec.foundation;
using dradetec.eof;
using dradetec.xml;

namespace cayenne.fapserver
{
    /// <summary>
    /// full functioning data entry of FASource
    /// </summary>
    public class FASource : cayenne.fapserver.auto._FASource
    {
        /// <summary>
        /// Empty, so a new source is exactly what _FASource builds.
        /// </summary>
        public FASource()
        {
        }
    }
}
