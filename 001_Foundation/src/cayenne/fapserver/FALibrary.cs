/*
 * Adapts the inherited library data to ILibrary: it maps DisplayName and Description onto
 * inherited fields and removes a font by wrapping it in a one-element array.
 */
using dradetec.foundation;
using dradetec.eof;
using dradetec.xml;
using System.Diagnostics.Contracts;
using DataContextInterfaces;
namespace cayenne.fapserver
{
    public class FALibrary : cayenne.fapserver.auto._FALibrary, ILibrary
    {
        #region public properties

        public override string DisplayName { get { return itemDisplayName; } set { itemDisplayName = value; } }
        public string Description { get { return itemDescription; } set { itemDescription = value; } }
        public void RemoveFromFonts(IFont obj)
        {
            removeFromFonts(DRADETECArray.arrayWithObject(obj));
        }

        /// <summary>
        /// Backs IsServerLibrary; it is held only in this field, apart from the inherited data, and
        /// is false until set.
        /// </summary>
        bool m_IsServerLibrary;
        public bool IsServerLibrary { 
            get{return m_IsServerLibrary;}
            set { m_IsServerLibrary = value; }
        }
        #endregion
    }
}
