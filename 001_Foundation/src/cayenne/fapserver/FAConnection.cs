/*
 * Holds one settable display-name string; the constructor does nothing else.
 */
using System;
using dradetec.foundation;
using dradetec.eof;
using dradetec.xml;

namespace cayenne.fapserver
{
    [CLSCompliant(true)]

    public class FAConnection
    {
        public string itemDisplayName { get; set; }

        public FAConnection()
        {

        }
    }
}
