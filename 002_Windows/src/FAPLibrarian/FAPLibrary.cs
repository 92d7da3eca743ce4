/*
 * Holds a library's display fields, built either from an FAWLibrary record, which fills every
 * property, or from an FALibrary object.
 */
using System;
using cayenne.fapserver;
using cayenne.fapserver.auto;

namespace FAPLibrarian
{
    public class FAPLibrary
    {
        public string DisplayName { get; set; }
        public string Gid { get; set; }
        public string LibraryPath { get; set; }
        public int Index { get; set; }
        public int NumberOfFonts { get; set; }
        public int Flags { get; set; }
        /// <summary>
        /// Both constructors set this to false.
        /// </summary>
        public bool IsSelected { get; set; }

        public FAPLibrary(FAWLibrary library)
        {
            LibraryPath = library.libraryPath;
            DisplayName = library.name;
            Gid = library.gid;
            Index = library.index;
            NumberOfFonts = library.numberOfFonts;
            Flags = library.flags;
            IsSelected = false;
        }

        /// <summary>
        /// Only the name and gid are copied here, so LibraryPath stays null and Index,
        /// NumberOfFonts and Flags stay zero.
        /// </summary>
        [CLSCompliantAttribute(false)]
        public FAPLibrary(FALibrary library)
        {
            DisplayName = library.itemDisplayName;
            Gid = library.gid;
            IsSelected = false;
        }
    }
}
