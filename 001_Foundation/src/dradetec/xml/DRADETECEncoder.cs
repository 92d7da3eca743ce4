/*
 * Writes an object graph as indented XML text into one string buffer. encodeRootObject makes a
 * fresh encoder and encodes the root at depth 0, under a fixed element name. Objects that
 * implement IDDXML write themselves by calling back into basicClass, compoundClass,
 * compoundClassEnds and encodeValue on the same encoder, so output lands in call order. Any other
 * non-null value is written as its string form, and a null value writes nothing. Each
 * compoundClass call needs a matching compoundClassEnds with the same name and shift.
 */
using System;
using System.Text;
using System.Collections.Generic;
using dradetec.foundation;

namespace dradetec.xml
{
    public class DRADETECEncoder
    {
        /// <summary>
        /// Output buffer shared by every call on this encoder; encodeRootObject returns this same
        /// instance.
        /// </summary>
        private StringBuilder _value = new StringBuilder();

        /// <summary>
        /// Writes one self-closing element, indented by shift, with a class attribute. Example:
        /// "n", "S", "a&lt;b" gives &lt;n class="S" value="a&amp;lt;b" /&gt;. Only aValue is
        /// escaped.
        /// </summary>
        public void basicClass(string ivarName, string className, string aValue, int shift)
        {
            _value.Append(DRADETECString.iddxml_shift(shift) + "<" + ivarName + " class=\"" + className + "\"");
            // A null value leaves out the attribute, while an empty string still writes value="".
            if(aValue != null)
            {
                _value.Append(" value=\"" + escaped(aValue) + "\"");
            }
            _value.Append(" />\n");
        }

        public void compoundClass(string ivarName, string className, int shift, bool hasChildren)
        {
            DRADETECString.iddxml_compoundClass(_value, ivarName, className, shift);
        }

        public void compoundClassEnds(string ivarName, int shift)
        {
            DRADETECString.iddxml_compoundClassEnds(_value, ivarName, shift);
        }

        /// <summary>
        /// Each entry becomes an element one level deeper than shift, named by its key, in the
        /// dictionary's enumeration order.
        /// </summary>
        public void encodeHashTable(Dictionary<string, Object> table, int shift)
        {
            foreach(KeyValuePair<string, Object> kvp in table)
            {
                encodeValue(kvp.Value, kvp.Key, shift + 1);
            }
        }

        internal void encodeValue(Object aValue, string ivarName, int shift)
        {
            if(aValue is IDDXML)
            {
                ((IDDXML)aValue).encodeObject(this, ivarName, shift);
            }
            else if(aValue != null)
            {
                new DRADETECString(Convert.ToString(aValue)).encodeObject(this, ivarName, shift);
            }
        }

        /// <summary>
        /// Double quote is replaced because values sit in double-quoted attributes. Newline, return
        /// and tab become numeric references, so they survive the normalization of attribute
        /// values. Example: a"b plus a newline gives a&amp;quot;b&amp;#10;.
        /// </summary>
        private static string escaped(string aValue)
        {
            StringBuilder result = new StringBuilder(aValue.Length);
            foreach(char c in aValue)
            {
                switch(c)
                {
                    case '&': result.Append("&amp;"); break;
                    case '<': result.Append("&lt;"); break;
                    case '>': result.Append("&gt;"); break;
                    case '"': result.Append("&quot;"); break;
                    case '\n': result.Append("&#10;"); break;
                    case '\r': result.Append("&#13;"); break;
                    case '\t': result.Append("&#9;"); break;
                    default: result.Append(c); break;
                }
            }
            return result.ToString();
        }

        public static string toString(IDDXML anObject)
        {
            return encodeRootObject(anObject).ToString();
        }

        public static StringBuilder encodeRootObject(Object anObject)
        {
            DRADETECEncoder encoder = new DRADETECEncoder();
            encoder.encodeValue(anObject, "dradetec", 0);
            return encoder._value;
        }
    }
}
