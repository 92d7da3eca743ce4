/*
 * Turns an IDDXML document back into objects: each element's class attribute picks the type, and
 * its value attribute or child elements supply the content. Leaf classes and arrays are built
 * directly. Any other class name is resolved through DRADETECObject, created with its
 * parameterless constructor and filled child by child through setValueForKey, with the element
 * name as the key.
 */
using System;
using System.IO;
using System.Xml;
using System.Text;
using System.Reflection;
using dradetec.foundation;
using dradetec.eof;
using log4net;

namespace dradetec.xml
{
    public class DRADETECDecoder
    {
        protected static ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public static Object decodeRootObjectFromXML(string xml)
        {
            XmlDocument document = new XmlDocument();
            document.LoadXml(xml);
            return decodeElement(document.DocumentElement);
        }

        public static Object decodeRootObjectFromBytes(byte[] bytes)
        {
            // Detects a byte order mark and otherwise reads the bytes as UTF-8.
            using(StreamReader reader = new StreamReader(new MemoryStream(bytes), Encoding.UTF8, true))
            {
                return decodeRootObjectFromXML(reader.ReadToEnd());
            }
        }

        private static Object decodeElement(XmlElement element)
        {
            string className = element.GetAttribute("class");
            // A missing value attribute gives null rather than an empty string.
            string value = element.HasAttribute("value") ? element.GetAttribute("value") : null;
            switch(className)
            {
                case "DRADETECString":
                case "String":
                    return new DRADETECString(value);
                case "DRADETECNumber":
                    return new DRADETECNumber(value);
                case "DRADETECDate":
                    return new DRADETECDate(DRADETECDate.dateFromString(value));
                case "DRADETECData":
                    return new DRADETECData(DRADETECBase64.base64Decode(value));
                case "DRADETECArray":
                    DRADETECArray array = new DRADETECArray();
                    foreach(XmlNode child in element.ChildNodes)
                    {
                        // Only element children count, so whitespace and text between them are
                        // ignored.
                        if(child is XmlElement)
                        {
                            array.addObject(decodeElement((XmlElement)child));
                        }
                    }
                    return array;
            }
            Type type = DRADETECObject.classFromName(className);
            IDDXML result = type != null ? Activator.CreateInstance(type) as IDDXML : null;
            // An unknown name, a failed lookup or a type that is not IDDXML is logged and decoded
            // as null.
            if(result == null)
            {
                logger.Error("no IDDXML class for name = \"" + className + "\"");
                return null;
            }
            foreach(XmlNode child in element.ChildNodes)
            {
                if(child is XmlElement)
                {
                    result.setValueForKey(decodeElement((XmlElement)child), child.Name);
                }
            }
            // Filling an entity through setValueForKey marks it dirty, so the flag is cleared to
            // leave a freshly decoded entity unchanged.
            if(result is IDDEOBase)
            {
                ((IDDEOBase)result).IsDirty = false;
            }
            return result;
        }
    }
}
