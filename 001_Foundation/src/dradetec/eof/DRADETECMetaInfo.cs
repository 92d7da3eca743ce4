/*
 * Lists an entity's attribute names by reflecting over the generated class, and maps a name to its
 * position in that list, which is the slot IDDEOBase uses.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace dradetec.eof
{
    /// <summary>
    /// per entity meta data: the attribute names of a generated class, read from its E_aColumnIndex methods
    /// </summary>
    public class DRADETECMetaInfo
    {
        private string _className;
        private List<string> _attributes;

        public DRADETECMetaInfo(string className)
        {
            _className = className;
        }

        public string entityName()
        {
            // Drops the namespace and the character after the last dot, so
            // "cayenne.fapserver.auto._FAPolicy" gives "FAPolicy".
            return _className.Substring(_className.LastIndexOf('.') + 2);
        }

        public List<string> attributes()
        {
            if(_attributes == null)
            {
                // Searched for in every loaded assembly and cached after the first call; First
                // throws when no assembly defines the class.
                Type type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(_className)).First(t => t != null);
                Regex pattern = new Regex("^" + entityName() + @"_(\w+)ColumnIndex$");
                _attributes = type.GetMethods(BindingFlags.Public | BindingFlags.Static)
                    .Select(m => pattern.Match(m.Name)).Where(m => m.Success).Select(m => m.Groups[1].Value)
                    .OrderBy(name => name, StringComparer.Ordinal).ToList();
            }
            return _attributes;
        }

        public int iVarIndex(string attributeName)
        {
            // Returns -1 for an unknown name.
            return attributes().IndexOf(attributeName);
        }
    }
}
