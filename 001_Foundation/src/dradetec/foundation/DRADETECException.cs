/*
 * Represents an exception as a dictionary of up to three known entries, name, reason and userInfo,
 * for the IDDXML encoding. setValueForKey turns an "escapedReason" string from base64 back into a
 * plain "reason" entry. encodeObject in turn writes reason base64-encoded under the name
 * "reason_base64", writes name and userInfo as they are, and nests all of them inside one compound
 * element.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using dradetec.xml;
using log4net;

namespace dradetec.foundation
{
    public class DRADETECException : IDDXML
    {
        protected static ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private Dictionary<string, Object> _value = new Dictionary<string, object>();

        public DRADETECException() { }

        public bool isBase64()
        {
            return false;
        }

        public void setIsBase64(bool aValue)
        {
        }

        public void encodeObject(DRADETECEncoder encoder, string ivarName, int shift)
        {
            // Entries are nested one level deeper than the wrapper. The casts expect a
            // DRADETECString for name and reason and a DRADETECDictionary for userInfo; another
            // type throws InvalidCastException out of this method, and any other key is only
            // logged and left out.
            encoder.compoundClass(ivarName, "DRADETECException", shift, true);
            foreach (KeyValuePair<string, object> kvp in _value)
            {
                string key = kvp.Key;
                Object o = kvp.Value;
                if (key.Equals("reason"))
                {
                    DRADETECString reason = (DRADETECString)o;
                    DRADETECString reasonBase64 = reason.base64Encoded();
                    reasonBase64.encodeObject(encoder, key + "_base64", shift + 1);
                }
                else if (key.Equals("name"))
                {
                    DRADETECString name = (DRADETECString)o;
                    name.encodeObject(encoder, key, shift + 1);
                }
                else if (key.Equals("userInfo"))
                {
                    DRADETECDictionary dictionary = (DRADETECDictionary)o;
                    dictionary.encodeObject(encoder, key, shift + 1);
                }
                else
                {
                    logger.Error("Unsuported key=\"" + key + "\"");
                }
            }
            encoder.compoundClassEnds(ivarName, shift);
        }

        public string gid
        {
            get { return "12345"; }
            set { }
        }

        /// <summary>
        /// Unlike DRADETECDictionary, a missing key makes the Dictionary indexer throw
        /// KeyNotFoundException to the caller.
        /// </summary>
        public Object valueForKey(string aKey)
        {
            return _value[aKey];
        }

        public void setValueForKey(Object aValue, string key)
        {
            if(logger.IsDebugEnabled)
            {
                logger.Debug("key=\"" + key + "\"");
            }
            try
            {
                // A value that is not a DRADETECString fails the cast and is logged without
                // storing anything; a null key reaches the indexer, which throws and is likewise
                // logged.
                if (key != null && key.Equals("escapedReason"))
                {
                    _value["reason"] = ((DRADETECString)aValue).base64Decoded();
                }
                else
                {
                    _value[key] = aValue;
                }
            }
            catch(Exception e)
            {
                logger.Error(key + ", " + DRADETECUtil.stackTrace(e));
            }
        }

        public string toString()
        {
            return DRADETECEncoder.toString(this);
        }

        public Dictionary<string, Object> value()
        {
            return _value;
        }

        public void setValue(Dictionary<string, Object> aValue)
        {
            if(logger.IsDebugEnabled)
            { 
                logger.Debug(aValue);
            }
            _value = aValue;
        }

        public void removeValueForKey(string aKey)
        {
            logger.Error("this implementation does nothing ...");
        }
    }
}
