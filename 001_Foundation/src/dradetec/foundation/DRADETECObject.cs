/*
 * Reflection helpers that apply values to objects by key and resolve short class names to types.
 * setValue first tries the receiver's own setValueForKey(object, string) and falls back to a
 * "setXxx" method only when that fails. _setValue looks that method up by the argument's exact
 * type and then by object. classFromName tries the name as given and then under each searchPath
 * prefix, caching every hit in the static _classes map.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using log4net;

namespace dradetec.foundation
{
    internal class DRADETECObject
    {
        protected static ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Holds the instance last created by _classFromName.
        /// </summary>
        static Object _current = null;

        static Dictionary<string, Type> _classes = new Dictionary<string, Type>();
        /// <summary>
        /// Order matters: classFromName returns the first prefix that resolves, and isInSearchPath
        /// only accepts types in these namespaces or in ones nested below them.
        /// </summary>
        static string[] searchPath = new string[] {"dradetec", "dradetec.xml", "dradetec.foundation", "dradetec.eof", "cayenne.fapserver", "fap.server.super_eos", "fap.server.eos"};
        /// <summary>
        /// GetMethod returns null when the receiver has no public setValueForKey(object, string);
        /// the Invoke on null then throws, the catch logs it and the result is false, which is what
        /// sends setValue to its setter fallback. An exception thrown inside the method also yields
        /// false.
        /// </summary>
        public static bool setValueForKey(Object receiver, Object aValue, string aKey)
        {
            bool result = false;
            try
            {
                Type[] types = new Type[] {typeof(object), typeof(string)};
                object[] args = new Object[] {aValue, aKey};
                Type cls = receiver.GetType();
                MethodInfo method = cls.GetMethod("setValueForKey", types);
                if(logger.IsDebugEnabled) { logger.Debug(aKey + " imp=\"" + method + "\"");}
                method.Invoke(receiver, args);
                result = true;
            }
            catch(Exception e)
            {
                logger.Error(aKey + ", " + DRADETECUtil.stackTrace(e));
            }
            return result;
        }

        public static bool performAction(Object receiver, string selector, Object sender)
        {
            bool result = false;
            if(receiver != null && selector != null)
            {
				try
				{
					Type[] types = new Type[] {typeof(object)};
					object[] args = new Object[] {sender};
					Type cls = receiver.GetType();
					// The method must be public and take a single parameter of type object;
					// anything else ends in the logged catch and a false result.
					MethodInfo method = cls.GetMethod(selector, types);
					if(logger.IsDebugEnabled) { logger.Debug(selector + " imp=\"" + method + "\"");}
					method.Invoke(receiver, args);
					result = true;
				}
				catch(Exception e)
				{
					logger.Error(selector + ", " + DRADETECUtil.stackTrace(e));
				}
            }
            return result;
        }

        /// <summary>
        /// Without an argument, a parameterless method is looked up and argumentClass is ignored.
        /// Failures are not caught here; _setValue handles them.
        /// </summary>
        public static Object __setValue(Object receiver, string methodName, Object argument, Type argumentClass)
        {
            Type[] types = new Type[] {};
            Object[] args = new Object[] {};
            if(argument != null)
            {
                types = new Type[] {argumentClass}; 
                args = new Object[] {argument}; 
            }
            Type cls = receiver.GetType();
            MethodInfo method = cls.GetMethod(methodName, types);
            if(logger.IsDebugEnabled) { logger.Debug(methodName + " imp=\"" + method + "\"");}
            Object result = method.Invoke(receiver, args);
            return result;
        }

        public static Object _setValue(Object receiver, string methodName, Object argument)
        {
            Object result = null;
            if(logger.IsDebugEnabled) { logger.Debug(methodName + ", " + (argument != null ? argument.GetType().Name : "no arg")); }

            try
            {
                // Any failure of the exact-type attempt, including an exception thrown by the
                // setter itself, triggers the retry with an object parameter; if that also fails,
                // the error is logged and null is returned.
                result = __setValue(receiver, methodName, argument, argument?.GetType());
            }
            catch(Exception)
			{
                try
                {
                    result = __setValue(receiver, methodName, argument, typeof(object));
                }
                catch(Exception e)
                {
                    logger.Error(methodName + ", " + DRADETECUtil.stackTrace(e));
                    result = null;
                }
            }

            if(logger.IsDebugEnabled) { logger.Debug(methodName + " result=\"" + result + "\""); }
            return result;
        }

        public static Object setValue(Object receiver, Object aValue, string aKey)
        {
            if(receiver != null)
            {
                if(!setValueForKey(receiver, aValue, aKey))
				{
					// match key with setter method
					string method = "set" + aKey.Substring(0, 1).ToUpper() + aKey.Substring(1);
					if(logger.IsDebugEnabled) { logger.Debug(receiver + "->" + method + "(" + aValue + ")");}
					// For key "name" the method tried is setName; its return value is passed back,
					// while success through setValueForKey returns null.
					return _setValue(receiver, method, aValue);
                }
            }
            else
            {
                logger.Error("null receiver");
            }
            return null;
        }

        /// <summary>
        /// Type.GetType without an assembly name searches only the calling assembly and the core
        /// library, and a match outside the search path is neither returned nor cached. The type is
        /// confirmed by creating an instance, so a type without a public parameterless constructor,
        /// or whose constructor throws, is swallowed by the empty catch and yields null. Failed
        /// lookups are not cached and are retried on each call.
        /// </summary>
        public static Type _classFromName(string className)
        {
            Type cls;
            _classes.TryGetValue(className, out cls);
            try
            {
                if(cls == null)
                {
                    Type found = Type.GetType(className);
                    if(found != null && isInSearchPath(found))
                    {
                        _current = Activator.CreateInstance(found);
                        cls = _current.GetType();
                        if(cls != null)
                        {
                            _classes[className] = cls;
                        }
                    }
                }
            }
            catch(Exception)
            {
            }
            return cls;
        }

        private static bool isInSearchPath(Type type)
        {
            string ns = type.Namespace;
            if(ns == null)
            {
                return false;
            }
            foreach(string p in searchPath)
            {
                // The "." check lets "dradetec.foundation.util" match "dradetec.foundation", while
                // a namespace such as "dradetecx" does not match "dradetec".
                if(ns == p || ns.StartsWith(p + ".", StringComparison.Ordinal))
                {
                    return true;
                }
            }
            return false;
        }

        public static Type classFromName(string className)
        {
            // first try to locate existing class
            Type type = _classFromName(className);
            // if not found search in defined namespaces ...
            if (type == null)
            {
                // For "DRADETECDate" this tries "dradetec.DRADETECDate", then
                // "dradetec.xml.DRADETECDate", then "dradetec.foundation.DRADETECDate", where it
                // resolves; the short name is then cached too, so later calls skip the loop.
                for(int i = 0; i < searchPath.Length; i++)
                {
                    type = _classFromName(searchPath[i] + "." + className);
                    if(type != null)
                    {
						_classes[className] = type;
						logger.Info("cached \"" + searchPath[i] + "." + className + "\"");
                        break;
                    }
                }
            }
            // log class was not loaded
            if(type == null)
            {
                // The miss is logged only when debug logging is on, though at error level.
                if(logger.IsDebugEnabled)
				{
					logger.Error("no class for name = \"" + className + "\"");
                }
            }
            return type;
        }
    }
}
