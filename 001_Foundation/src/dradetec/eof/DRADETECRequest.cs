/*
 * Builds a request dictionary whose arguments array exists from construction, so arguments can be
 * appended at any time, and whose userInfo dictionary is made only when first written.
 */
using System;
using dradetec.foundation;

namespace dradetec.eof
{
    /// <summary>
    /// a selector call for the server: selector, arguments and userInfo, sent as a dictionary
    /// </summary>
    public class DRADETECRequest : DRADETECDictionary
    {
        public Type ObjectType { get; set; }

        public DRADETECRequest(string selector)
        {
            setValueForKey(new DRADETECString(selector), "selector");
            setValueForKey(new DRADETECArray(), "arguments");
        }

        /// <summary>
        /// Each element is appended in order; a null array makes the foreach throw, while null
        /// elements are kept as null arguments.
        /// </summary>
        public DRADETECRequest(string selector, Object[] arguments)
            : this(selector)
        {
            foreach(Object argument in arguments)
            {
                addArgument(argument);
            }
        }

        public DRADETECRequest(string selector, Object argument)
            : this(selector, new Object[] { argument })
        {
        }

        public void addArgument(Object argument)
        {
            ((DRADETECArray)valueForKey("arguments")).addObject(argument);
        }

        public void setUserInfoValueForKey(Object aValue, string key)
        {
            // Created lazily, so a request never given user info carries no userInfo key.
            if(valueForKey("userInfo") == null)
            {
                setValueForKey(new DRADETECDictionary(), "userInfo");
            }
            ((DRADETECDictionary)valueForKey("userInfo")).setValueForKey(aValue, key);
        }
    }
}
