using System;

namespace dradetec.xml
{
    /// <summary>
    /// DRADETECEncoderInterface: what a class implements to be written and read as IDDXML.
    /// </summary>
    public interface IDDXML
    {
        bool isBase64();
        void setIsBase64(bool aValue);
        /// <summary>
        /// Writes the object as an element named ivarName, indented by shift levels.
        /// </summary>
        void encodeObject(DRADETECEncoder encoder, string ivarName, int shift);
        string gid { get; set; }
        Object valueForKey(string aKey);
        /// <summary>
        /// The decoder calls this once per child element, with the element's tag name as the key.
        /// </summary>
        void setValueForKey(Object aValue, string aKey);
        void removeValueForKey(string aKey);
        string toString();
    }
}
