namespace FAPLibrarian
{
    /// <summary>
    /// A library record of the local FontAgent database.
    /// </summary>
    public class FAWLibrary
    {
        /// <summary>
        /// A plain record with public fields and no checks; any value, null included, can be
        /// stored.
        /// </summary>
        public string gid;
        public string name;
        public string libraryPath;
        public int index;
        public int numberOfFonts;
        public int flags;
    }
}
