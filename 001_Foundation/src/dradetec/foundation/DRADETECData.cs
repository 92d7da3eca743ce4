/*
 * Wraps a byte array so it can take part in the IDDXML encoding: encodeObject writes the bytes as
 * a base64 string under the class name DRADETECData, while the key-value methods only log an
 * error. The bytes can be replaced, appended to, unzipped into a new instance, or decoded as text.
 */
using System;
using System.Reflection;
using dradetec.xml;
using log4net;

namespace dradetec.foundation
{
    public class DRADETECData : IDDXML
    {
        protected static ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Null until set; unzippedValue, stringValue and encodeObject each read it, and appendData
        /// passes it on as the left side of the append.
        /// </summary>
        private byte[] _value = null;

        public DRADETECData() { }
        public DRADETECData(byte[] aValue) { _value = aValue; }

        public bool isBase64()
        {
            return false;
        }

        public void setIsBase64(bool aValue)
        {
        }

        public void encodeObject(DRADETECEncoder encoder, string ivarName, int shift)
        {
            encoder.basicClass(ivarName, "DRADETECData", DRADETECBase64.base64Encode(_value), shift);
        }

        /// <summary>
        /// Every instance reports the same fixed gid, and assignments are ignored.
        /// </summary>
        public string gid
        {
            get { return "12345"; }
            set { }
        }

        public Object valueForKey(string aKey)
        {
            logger.Error("this implementation does nothing ...");
            return null;
        }

        public void setValueForKey(Object aValue, string key)
        {
            logger.Error("this implementation does nothing ...");
        }

        public string toString()
        {
            return DRADETECEncoder.toString(this);
        }

        public byte[] value()
        {
            return _value;
        }

        public void setValue(byte[] aValue)
        {
            if(logger.IsDebugEnabled)
            {
                logger.Debug(aValue);
            }
            _value = aValue;
        }

        /// <summary>
        /// Returns a new instance rather than changing this one; with no bytes the result is an
        /// empty instance whose value is null.
        /// </summary>
        public DRADETECData unzippedValue()
        {
            if (_value == null)
            {
                return new DRADETECData();
            }

            return new DRADETECData(DRADETECUtil.unzipped(_value));
        }

        /// <summary>
        /// Decodes with the platform's default text encoding, so the same bytes can read
        /// differently on another system; null bytes give the literal text "no value".
        /// </summary>
        public string stringValue()
        {
            if(_value == null)
            {
                return "no value";
            }
            return System.Text.Encoding.Default.GetString(_value);
        }

        /// <summary>
        /// A null argument, or one holding null bytes, leaves this instance unchanged.
        /// </summary>
        public void appendData(DRADETECData aValue)
        {
            if(aValue != null && aValue.value() != null)
            {
                byte[] append = aValue.value();
                _value = DRADETECUtil.append(_value,  append, append.Length);
            }
        }

        public void removeValueForKey(string aKey)
        {
            logger.Error("this implementation does nothing ...");
        }
    }
}
