using dradetec.foundation;
using dradetec.eof;
using dradetec.xml;

namespace cayenne.fapserver
{
    /// <summary>
    /// full functioning data entry object of FAPolicy
    /// </summary>
    public class FAPolicy : cayenne.fapserver.auto._FAPolicy
    {
        /// <summary>
        /// Adds nothing, so fields start as _FAPolicy's constructor leaves them.
        /// </summary>
        public FAPolicy()
        {
        }
    }
}
