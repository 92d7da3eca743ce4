/*
 * Wraps a list of objects as an IDDXML value, with list operations used by the entity layer.
 * Membership tests, removal and set differences all go through List.IndexOf, so they use each
 * element's Equals; for IDDEOBase elements that means matching by Gid rather than by instance.
 * Encoding writes each element in order under the element name dradetec.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using dradetec.xml;
using log4net;

namespace dradetec.foundation
{
    public class DRADETECArray : IDDXML
    {
        protected static ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private List<Object> _value = new List<object>();

        public DRADETECArray() { }

        /// <summary>
        /// A null object gives an empty array rather than one holding null.
        /// </summary>
        public static DRADETECArray arrayWithObject(Object anObject)
        {
            DRADETECArray result = new DRADETECArray();
            if(anObject != null)
            {
                result.addObject(anObject);
            }
            return result;
        }

        public int count()
        {
            return _value.Count;
        }

        public Object objectAtIndex(int index)
        {
            return _value[index];
        }

        public void addObject(Object anObject)
        {
            _value.Add(anObject);
        }

        public void addObjectsFromArray(DRADETECArray anArray)
        {
            if(anArray != null)
            {
                _value.AddRange(anArray.value());
            }
        }

        public void removeObjectsFromArray(DRADETECArray anArray)
        {
            if(anArray != null)
            {
                // Removes every element equal to any member of anArray, all occurrences included;
                // a null array removes nothing.
                _value.RemoveAll(o => anArray.containsObject(o));
            }
        }

        public void removeObjectAtIndex(int index)
        {
            _value.RemoveAt(index);
        }

        public void insertObject(int index, Object anObject)
        {
            _value.Insert(index, anObject);
        }

        public int indexOfObject(Object anObject)
        {
            return _value.IndexOf(anObject);
        }

        public bool containsObject(Object anObject)
        {
            return indexOfObject(anObject) >= 0;
        }

        public DRADETECArray objectsNotInArray(DRADETECArray anArray)
        {
            DRADETECArray result = new DRADETECArray();
            foreach(Object o in _value)
            {
                // A null anArray keeps every element; the result is a new array and this one is
                // left unchanged.
                if(anArray == null || !anArray.containsObject(o))
                {
                    result.addObject(o);
                }
            }
            return result;
        }

        public Object objectAtIndexOfObjectWithGID(string aGid)
        {
            // Returns the first IDDXML element whose gid matches, or null; elements that are not
            // IDDXML are skipped.
            return _value.Find(o => o is IDDXML && ((IDDXML)o).gid == aGid);
        }

        public int sum_IntValueUsingKVC(string aKey)
        {
            int result = 0;
            foreach(Object o in _value)
            {
                Object v = o is IDDXML ? ((IDDXML)o).valueForKey(aKey) : null;
                int i;
                // Values that are neither a wrapped nor a plain numeric string are skipped, so
                // values "3", "x" and "4" sum to 7.
                if(int.TryParse(v is DRADETECString ? ((DRADETECString)v).value() : v as string, out i))
                {
                    result += i;
                }
            }
            return result;
        }

        public DRADETECArray toArraysOfSize(int size)
        {
            DRADETECArray result = new DRADETECArray();
            // Size must be positive, since with 0 the index never advances; 5 elements in size 2
            // give chunks of 2, 2 and 1.
            for(int i = 0; i < _value.Count; i += size)
            {
                DRADETECArray chunk = new DRADETECArray();
                chunk.value().AddRange(_value.GetRange(i, Math.Min(size, _value.Count - i)));
                result.addObject(chunk);
            }
            return result;
        }

        public DRADETECArray toGIDs()
        {
            DRADETECArray result = new DRADETECArray();
            foreach(Object o in _value)
            {
                // Every element must be an IDDXML, or the cast throws.
                result.addObject(new DRADETECString(((IDDXML)o).gid));
            }
            return result;
        }

        public DRADETECArray Sort<T>(Comparison<T> comparison)
        {
            // Sorts in place and returns this for chaining; every element must cast to T.
            _value.Sort((a, b) => comparison((T)a, (T)b));
            return this;
        }

        public void Sort()
        {
            // Compares ordinal, case-sensitive keys from sortKey.
            _value.Sort((a, b) => string.CompareOrdinal(sortKey(a), sortKey(b)));
        }

        private static string sortKey(Object o)
        {
            // Checked first so wrapped strings sort by their text; other IDDXML values sort by
            // gid, and anything else by Convert.ToString, which gives an empty string for null.
            if(o is DRADETECString)
            {
                return ((DRADETECString)o).value();
            }
            return o is IDDXML ? ((IDDXML)o).gid : Convert.ToString(o);
        }

        public bool isBase64()
        {
            return false;
        }

        public void setIsBase64(bool aValue)
        {
        }

        public void encodeObject(DRADETECEncoder encoder, string ivarName, int shift)
        {
            encoder.compoundClass(ivarName, "DRADETECArray", shift, true);
            foreach(Object o in _value)
            {
                encoder.encodeValue(o, "dradetec", shift + 1);
            }
            encoder.compoundClassEnds(ivarName, shift);
        }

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

        public List<Object> value()
        {
            // Returns the live list, so changes made through it, as toArraysOfSize does, affect
            // this array.
            return _value;
        }

        public void removeValueForKey(string aKey)
        {
            logger.Error("this implementation does nothing ...");
        }
    }
}
