using dradetec.foundation;
using dradetec.eof;
using dradetec.xml;

namespace cayenne.fapserver
{
    /// <summary>
    /// full functioning data entry of FAQueryKey
    /// </summary>
    public class FAQueryKey : cayenne.fapserver.auto._FAQueryKey
    {
        /// <summary>
        /// Adds no setup beyond what _FAQueryKey's constructor does.
        /// </summary>
        public FAQueryKey()
        {
        }
    }
}
