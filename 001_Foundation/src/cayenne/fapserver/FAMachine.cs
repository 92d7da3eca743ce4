/*
 * Adds nothing to its base class _FAMachine except an empty public constructor.
 */
using dradetec.foundation;
using dradetec.eof;
using dradetec.xml;

namespace cayenne.fapserver
{
    public class FAMachine : cayenne.fapserver.auto._FAMachine
    {
        public FAMachine()
        {
        }
    }
}
