using dradetec.foundation;
using dradetec.eof;
using dradetec.xml;

namespace cayenne.fapserver
{
    /// <summary>
    /// full functioning data entry of Family
    /// </summary>
    public class FAFamily : cayenne.fapserver.auto._FAFamily
    {
        /// <summary>
        /// Empty, so all state comes from _FAFamily's own constructor.
        /// </summary>
        public FAFamily()
        {
        }
    }
}
