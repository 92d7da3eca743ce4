/*
 * Adds nothing to its base class _FADSNode except an empty public constructor.
 */
using dradetec.foundation;
using dradetec.eof;
using dradetec.xml;

namespace cayenne.fapserver
{
    public class FADSNode : cayenne.fapserver.auto._FADSNode
    {
        public FADSNode()
        {
        }
    }
}
