/*
 * Wraps a number held as text and exposes it through IDDXML, so a DRADETECEncoder can write it as
 * a basic element of class DRADETECNumber. The text is parsed into a bool or int only when asked,
 * and the key-value members only log an error.
 */
using System;
using dradetec.xml;

namespace dradetec.foundation
{
    public class DRADETECNumber : IDDXML
	{
		private string _value;

		public DRADETECNumber()
		{}

        public DRADETECNumber(string aValue)
		{
			_value = aValue;
		}

		public bool isBase64()
		{
			return true;
		}

		public void setIsBase64 (bool aValue)
		{
		}

		public void encodeObject (DRADETECEncoder encoder, string ivarName, int shift)
		{
			encoder.basicClass (ivarName, "DRADETECNumber", _value, shift);
		}


        public string gid { get => "12345"; set { } }

        public Object valueForKey (string aKey)
		{
			logger.Error ("this implementation does nothing ...");
			return null;
		}

		public void setValueForKey (Object aValue, string key)
		{
			logger.Error ("this implementation does nothing ...");
		}

		public string toString ()
		{
            return DRADETECEncoder.toString(this);
		}

		public string value()
		{
			return _value;
		}

		protected static log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public void setValue (string aValue)
		{
			if (logger.IsDebugEnabled) {
				logger.Debug (aValue);
			}
			_value = aValue;
		}

		public bool booleanValue()
		{
			// A null value reads as false; any other text goes to bool.Parse, which accepts only
			// "true" or "false" in any case and throws otherwise.
			return _value != null && bool.Parse(_value);
		}
		
		public int intValue()
		{
			// A null value yields 0 instead of throwing; non-numeric text makes int.Parse throw.
			if (_value != null) {
				return int.Parse(_value);
			}
			else {
				return 0;
			}
		}

		public void removeValueForKey (string aKey)
		{
			logger.Error ("this implementation does nothing ...");
		}
	}
}
