/*
 * Adds nothing to its base class _FAODUser except an empty public constructor.
 */
using dradetec.foundation;
using dradetec.eof;
using dradetec.xml;

namespace cayenne.fapserver
{
    public class FAODUser : cayenne.fapserver.auto._FAODUser
    {
        public FAODUser()
        {
        }
    }
}
