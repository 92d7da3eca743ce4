/*
 * Holds a DateTime for the IDDXML encoding and supplies static helpers to parse, format and time
 * dates. encodeObject writes the value as text in the fixed format held in _dateFormat, and
 * dateFromString reads text back with DateTime.Parse. The elapsedString overloads measure seconds
 * since a start time against the local clock and can suppress results below a threshold.
 */
using System;
using System.Reflection;
using dradetec.xml;
using log4net;

namespace dradetec.foundation
{
    public class DRADETECDate : IDDXML
    {
        protected static ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Three-digit milliseconds follow the seconds, and a signed UTC offset such as +02:00 ends
        /// the text.
        /// </summary>
        protected static string _dateFormat = "yyyy-MM-dd HH:mm:ss.fff zzz";

        private DateTime _value = default(DateTime);

        public DRADETECDate() { }
        public DRADETECDate(DateTime aValue) { _value = aValue; }

        /// <summary>
        /// Null input yields the current local time; text that DateTime.Parse rejects is logged and
        /// yields default(DateTime) instead of throwing. Parsing follows the current culture.
        /// </summary>
        public static DateTime dateFromString(string aValue)
        {
            Object result = default(DateTime);
            
            if(aValue == null)
            {
                result = default(DateTime);
                result = DateTime.Now;
            }
			else
            {
				try
				{
					result = DateTime.Parse(aValue);
					logger.Debug("\"" + stringFromDate((DateTime)result) + "\"");
				} catch (Exception e)
				{
					logger.Error(DRADETECUtil.stackTrace(e));
				}
            }
            return (DateTime)result;
        }

        public static string stringFromDate(DateTime aValue)
        {
            return stringFromDate(aValue, _dateFormat);
        }

        /// <summary>
        /// A format string that ToString rejects is logged, and null is returned.
        /// </summary>
        public static string stringFromDate(DateTime aValue, string format)
        {
			string result = null;

			try
            {
				result = aValue.ToString(format);
            }
            catch(Exception e)
            {
                logger.Error(DRADETECUtil.stackTrace(e));
            }
            return result;
        }

		/// <summary>
		/// Precision in seconds ...
		/// </summary>
        public static string elapsedString(DateTime start)
        {
            return elapsedString(start, 0.0);
        }

		/// <summary>
		/// Only a positive precision acts as a threshold: with precision 0.5, a delta of 0.2
		/// seconds returns null, while a delta of 12.3456 gives "12.346ms". Values under one second
		/// print without a leading zero, as in ".200ms".
		/// </summary>
		public static string elapsedString(DateTime start, double precision)
        {
            double delta = System.TimeSpan.FromTicks(DateTime.Now.Ticks - start.Ticks).TotalSeconds;
            if(precision > 0)
			{
                if(delta < precision)
				{
					return null;
                }
            }
            return string.Format("{0:.000}", delta) + "ms";
        }

        /// <summary>
        /// Returns start unchanged when the delta is under precision, so passing the result back in
        /// keeps measuring from the same start; once the time is logged with the prefix, it returns
        /// default(DateTime).
        /// </summary>
        public static DateTime elapsedString(DateTime start, double precision, ILog logger, string prefix)
        {
            DateTime result = start;
            string str = elapsedString(start, precision);
            if(str != null)
            {
                logger.Info(prefix + " " + str);
                result = default(DateTime);
            }
            return result;
        }

        public bool isBase64()
        {
            return true;
        }

        public void setIsBase64(bool aValue)
        {
        }

        public void encodeObject(DRADETECEncoder encoder, string ivarName, int shift)
        {
            encoder.basicClass(ivarName, "DRADETECDate", stringFromDate(_value), shift);
        }

        /// <summary>
        /// Fixed gid shared by every instance; assignments are ignored.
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

        public DateTime value()
        {
            return _value;
        }

        public void setValue(DateTime aValue)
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
