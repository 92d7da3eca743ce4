/*
 * Wraps a string for the IDDXML encoding and adds static helpers that build the indented XML text.
 * Instances hold the text and a base64 flag, convert the text to int or bool, and make base64
 * encoded or decoded copies through DRADETECBase64 using UTF-8 bytes. The iddxml_ helpers must be
 * called in nesting order: iddxml_compoundClass opens an element, anything written next, such as
 * iddxml_basicClass lines, goes inside it, and iddxml_compoundClassEnds closes it with the same
 * ivarName and shift. Equality and hashing follow the wrapped text.
 */
using System;
using System.Text;

using System.Runtime.CompilerServices;

using dradetec.xml;

namespace dradetec.foundation
{
	public class DRADETECString : IDDXML
	{
		private string _value;
		
		private bool _isBase64;
		
		public DRADETECString()
		{}

		public DRADETECString(string aValue)
		{
			_value = aValue;
		}

		public bool isBase64()
		{
			return _isBase64;
		}

		public void setIsBase64 (bool aValue)
		{
			_isBase64 = aValue;
		}

		public void encodeObject (DRADETECEncoder encoder, string ivarName, int shift)
		{
			encoder.basicClass (ivarName, "DRADETECString", _value, shift);
		}


        public string gid { get => "12345"; set { } }

        /// <summary>
        /// Builds an English count phrase by adding an s for plurals: (0,"file") gives "zero
        /// files", (1,"file") gives "one file" and (3,"file") gives "3 files".
        /// </summary>
        public static string sentenceForCount(int count, string single)
		{
    		if (0 == count) {
	    		return "zero " + single + "s";
	    	}
    		else if (1 == count) {
	    		return "one " + single;
	    	}
    		else {
    			return count + " " + single + "s";
    		}
	    }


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

		public int intValue()
		{
			// Unlike booleanValue, this does not check for a null value before parsing.
			return int.Parse(_value);
		}
		
		public bool booleanValue()
		{
			// Only the text "true" in any case counts as true; null or other text such as "yes" is
			// false without throwing.
			return _value != null && 0 == string.Compare(_value, "true", StringComparison.CurrentCultureIgnoreCase);
		}

		public DRADETECString base64Decoded()
		{
			// Both conversions return a new instance and leave this one unchanged; a null value
			// returns null.
			if (_value != null) {

				byte[] bytes = DRADETECBase64.base64Decode(_value);
				
				return new DRADETECString (System.Text.Encoding.UTF8.GetString(bytes));
			}
			else {
				return null;
			}
		}
		
		public DRADETECString base64Encoded()
		{
			if (_value != null) {
				
				string encoded = DRADETECBase64.base64Encode(System.Text.Encoding.UTF8.GetBytes (_value));

				return new DRADETECString (encoded);
			}
			else {
				return null;
			}
		}
		
		/// <summary>
		/// Formats a byte count by dividing by 1024 until the quotient reaches zero, keeping the
		/// last remainder in thousandths; for example 1536 becomes "1.5 KB".
		/// </summary>
		public static string compactStringFromSize (int aFileSize)
		{
			//1024
			//1024**2 1048576
			//1024**3 1073741824
			//1024**4
			//1024**5
			//1024**6
			
			int maxcount=6;
			string[] names= new string[] { 
				"bytes", "KB", "MB", "GB", "TB", "XX"
			};
			int[] sizes = new int[maxcount];
			int next_size = 0;
			int div = 1024;
			string ret = "";
			
			// Values below 1024, including zero and negatives, print as plain bytes, for example
			// "512 bytes".
			if (aFileSize < div) {
				ret = (string.Format ("{0} ", aFileSize) + names [0]);
				logger.Debug ("\"" + ret + "\"");
			}
			else {

				int i = aFileSize;
				int last = i/div;
				int fraction = 0;
			
				// Each pass stores the next quotient and advances next_size, which becomes the
				// unit index. For 1536 one pass gives sizes[0]=1,
				// fraction=(1536-1024)*1000/1024=500 and next_size=1.
				while (last>0 && next_size < maxcount) {
				
					sizes[next_size] = last;
					fraction = (i - last*div) * 1000 / div;
					next_size++;
					i = last;
					last = i/div;
				}
				
				last = sizes[next_size-1];
				// Above 100 units the fraction is dropped, and a fraction under 10 thousandths
				// counts as zero.
				if (last>100) {
					fraction=0;
				}
				else {
					if (fraction<10) {
						fraction = 0;
					}
				}
				
				// Suppress 3-rd number if less than 10
				if (fraction!=0) {
					string sizeText = last + "." + string.Format ("{0:D3}", fraction);
					// The text is cut to four characters, so "1.500" becomes "1.50". Trailing
					// zeros and then a bare dot are removed, giving "1.5".
					if (sizeText.Length > 4) {
						sizeText = sizeText.Substring(0, 4); /*skip me here*/
					} /*skip last zeroces*/
					
					int lastIndex = sizeText.Length -1;
					for (; lastIndex>=0 && sizeText.Length>0 && sizeText[lastIndex] =='0'; ) {
						sizeText = sizeText.Substring(0, lastIndex);
						lastIndex--;
					}
					if (lastIndex >= 0 && sizeText.Length > 0 && sizeText[lastIndex]=='.') {
						sizeText = sizeText.Substring(0, lastIndex);
						lastIndex--;
					}
					logger.Debug ("\"" + sizeText + "\"");
					ret = sizeText + ' ' + names[next_size];
				}
				else {
				
					// With no fraction, no space comes before the unit, so 2048 gives "2KB".
					ret = last + names[next_size];
				}
				logger.Debug ("\"" + ret + "\"");
			}
			
			return ret;
		}

		public static void iddxml_compoundClass (StringBuilder receiver, string ivarName, string simpleClassName, int shift)
		{
			// Opens an element named after ivarName with a class attribute; only the root level,
			// shift 0, gets the version attribute.
			receiver.Append (DRADETECString.iddxml_shift(shift) + "<");
			receiver.Append (ivarName);
			receiver.Append (" class=\"");
			receiver.Append (simpleClassName);
			receiver.Append (@"""");
			
			if (shift == 0) {
				receiver.Append (" version=\"1.1\"");
			}
			receiver.Append (">\n");
		}
		
		public static void iddxml_basicClass (StringBuilder receiver, object aValue, int shift)
		{
		    // Writes a self-closing element whose class is the runtime type name of aValue and
		    // whose value is the text StringBuilder appends for it.
		    string className = aValue.GetType().Name;
            receiver.Append(DRADETECString.iddxml_shift(shift));
			receiver.Append ("<dradetec class=\"");
			receiver.Append (className);
			receiver.Append ("\" value=\"");
			receiver.Append (aValue); /*append value*/
			receiver.Append ("\" />\n");
		}

		public static void iddxml_compoundClassEnds (StringBuilder receiver, string ivarName, int shift)
		{
		    
		    // Must use the same ivarName and shift as the matching iddxml_compoundClass call, so
		    // that the closing tag matches and lines up.
		    receiver.Append(DRADETECString.iddxml_shift(shift) + "</" + ivarName + ">\n");
		}

		public static string iddxml_shift (int shift)
		{   
		    string ret;
            // Depths 0 to 6 come from the table, and deeper levels add one tab per level. The
            // shift must not be negative, since it indexes the table.
            string[] shifts = new string[] { "", "\t", "\t\t", "\t\t\t", "\t\t\t\t", "\t\t\t\t\t", "\t\t\t\t\t\t" };
            if(shift < 7)
            {
                ret = shifts[shift];
            }
            else
            {
                ret = "";
                for(int i = 0; i < shift; i++)
                {
                    ret += "\t";
                }
            }
			
			return ret;
		}


		public void removeValueForKey (string aKey)
		{
			logger.Error ("this implementation does nothing ...");
		}
		
		public override bool Equals(object obj)
		{
			if (obj == null) {
				return false;
			}
			DRADETECString objAsPart = obj as DRADETECString;
			if (objAsPart == null) {
				return false;
			}
			else {
				// Compares the wrapped text with ordinal string equality, so two instances whose
				// text is null are equal.
				return this.value() == objAsPart.value();
			}
		}
		
		public bool Equals(DRADETECString p)
		{
			if ((Object)p == null) {
				return false;
			}
			
			return this.value() == p.value();
		}
		
		public override int GetHashCode()
		{
			// Hashes the wrapped text to stay consistent with Equals; this requires non-null text.
			return this.value().GetHashCode();
		}
	}
}
