namespace FAPLibrarian
{
    /// <summary>
    /// A set record of the local FontAgent database; attributes 0x08 is FA_STARTUP.
    /// </summary>
    public class FAWSet
    {
        public string gid;
        public string name;
        /// <summary>
        /// A bit field, so test FA_STARTUP with a 0x08 mask, not equality.
        /// </summary>
        public int attributes;
    }
}
