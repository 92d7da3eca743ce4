namespace FAPLibrarian
{
    /// <summary>
    /// A font record of the local FontAgent database.  fontFilePath holds the
    /// '|' separated paths of the font file and its printer or metrics file.
    /// </summary>
    public class FAWFont
    {
        public string gid;
        public string fontName;
        public string fontFamily;
        public string foundry;
        public string type;
        /// <summary>
        /// The uploader splits this on '|'; the first part gives the uploaded font its file name.
        /// </summary>
        public string fontFilePath;
        public string printerName;
        public string libraryGID;
        public int flags;
    }
}
