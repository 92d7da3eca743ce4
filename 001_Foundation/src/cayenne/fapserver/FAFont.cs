/*
 * Concrete font entity on top of _FAFont that exposes familyDisplayName as FontFamily and tests
 * the font file's extension.
 */
using System;
using System.IO;
using dradetec.foundation;
using dradetec.eof;
using DataContextInterfaces;

namespace cayenne.fapserver
{
    public class FAFont : cayenne.fapserver.auto._FAFont, IFont
    {
        public FAFont()
        {
        }

        public string FontFamily { get { return familyDisplayName; } set { familyDisplayName = value; } }

        public bool isCompatibleToPlatform()
        {
            // A null file name becomes empty, giving an empty extension and false. The comparison
            // ignores case, so "a.ttf" matches.
            String extension = Path.GetExtension(fontFileName ?? "");
            return String.Compare(extension, ".TTF", true) == 0 || String.Compare(extension, ".OTF", true) == 0;
        }
    }
}
