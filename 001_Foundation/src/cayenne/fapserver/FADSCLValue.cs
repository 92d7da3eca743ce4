/*
 * Adds nothing to its base class _FADSCLValue except an empty public constructor.
 */
using dradetec.eof;
using dradetec.foundation;
using dradetec.xml;

namespace cayenne.fapserver
{
    public class FADSCLValue : cayenne.fapserver.auto._FADSCLValue
    {
        public FADSCLValue()
        {
        }
    }
}
