/*
 * Wraps a string-keyed Dictionary of arbitrary values for the IDDXML encoding and gives it
 * key-value access. encodeObject puts the entries between an opening and a closing compound
 * element and hands them to the encoder's hashtable writer. isBase64 inspects each value to report
 * whether all of them are base64-flagged IDDXML objects.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using dradetec.xml;
using log4net;

namespace dradetec.foundation
{
    public class DRADETECDictionary : IDDXML
    {
        protected static ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private Dictionary<string, Object> _value = new Dictionary<string, object>();

        public DRADETECDictionary() { }

        /// <summary>
        /// An empty dictionary reports true. The loop stops at the first value that is not an
        /// IDDXML or whose own isBase64 is false, so a single plain string value makes the result
        /// false.
        /// </summary>
        public bool isBase64()
        {
            bool result = true;
            Object o;
            foreach (KeyValuePair<string, object> kvp in _value)
            {
                o = kvp.Value;
                if(o is IDDXML)
                {
                    if(((IDDXML)o).isBase64())
                    {
                        continue;
                    }
                    result = false;
                    break;
                }
                result = false;
                break;
            }
            if(logger.IsDebugEnabled)
            {
                logger.Debug("key=\"" + result + "\"");
            }
            return result;
        }

        public void setIsBase64(bool aValue)
        {
        }

        public void encodeObject(DRADETECEncoder encoder, string ivarName, int shift)
        {
            // A dictionary encoded at a shift above 10 writes nothing, not even its opening or
            // closing element.
            if(shift > 10)
			{
                return;
            }
            encoder.compoundClass(ivarName, "DRADETECDictionary", shift, true);
            encoder.encodeHashTable(_value, shift);
            encoder.compoundClassEnds(ivarName, shift);
        }

        public string gid
        {
            get { return "12345"; }
            set { }
        }

        /// <summary>
        /// A missing key returns null, the same as a key stored with a null value.
        /// </summary>
        public Object valueForKey(string aKey)
        {
            Object o = default(Object);
            _value.TryGetValue(aKey, out o);
            return o;
        }

        /// <summary>
        /// Adds or overwrites the entry; a null key makes the indexer throw, which is caught and
        /// logged, so the call returns normally.
        /// </summary>
        public void setValueForKey(Object aValue, string key)
        {
            if(logger.IsDebugEnabled)
            {
                logger.Debug("key=\"" + key + "\"");
            }
            try
            {
                _value[key] = aValue;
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

        /// <summary>
        /// Stores the given dictionary itself, so later changes made through either reference show
        /// in both.
        /// </summary>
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
            if(logger.IsDebugEnabled)
            { 
                logger.Debug("key=\"" + aKey + "\"");
            }
            try
            {
                _value.Remove(aKey);
            }
            catch(Exception e)
            {
                logger.Error(aKey + ", " + DRADETECUtil.stackTrace(e));
            }
        }
    }
}
