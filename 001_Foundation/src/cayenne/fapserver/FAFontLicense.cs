/*
 * Concrete licence entity; it only adds the IFontLicense interface.
 */
using DataContextInterfaces;

namespace cayenne.fapserver
{
    public class FAFontLicense : cayenne.fapserver.auto._FAFontLicense, IFontLicense
    {
        public FAFontLicense()
        {
        }
    }
}
