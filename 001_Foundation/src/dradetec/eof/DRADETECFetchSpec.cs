using dradetec.foundation;

namespace dradetec.eof
{
    /// <summary>
    /// qualifier "key operator value", sent to the server as a dictionary
    /// </summary>
    public class DRADETECFetchSpec : DRADETECDictionary
    {
        /// <summary>
        /// Shorthand for an equality test. Key, operator and value are each stored as a
        /// DRADETECString.
        /// </summary>
        public DRADETECFetchSpec(string key, string value)
            : this(key, "=", value, (string)null)
        {
        }

        public DRADETECFetchSpec(string key, string op, string value, string next)
        {
            setValueForKey(new DRADETECString(key), "key");
            setValueForKey(new DRADETECString(op), "operator");
            setValueForKey(new DRADETECString(value), "value");
        }
    }
}
