using dradetec.foundation;
using dradetec.eof;
using dradetec.xml;

namespace cayenne.fapserver
{
    /// <summary>
    /// full functioning data entry object of FAFoundry
    /// </summary>
    public class FAFoundry : cayenne.fapserver.auto._FAFoundry
    {
        /// <summary>
        /// Empty, so a new instance is exactly what _FAFoundry builds.
        /// </summary>
        public FAFoundry()
        {
        }
    }
}
