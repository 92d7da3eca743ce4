/*
 * Adapts the inherited permission data to IPermission: DisplayName, Description, ShortDescription
 * and Tag each read and write the matching inherited item field, and DisplayName overrides a base
 * member.
 */
using dradetec.foundation;
using dradetec.eof;
using dradetec.xml;
using DataContextInterfaces;

namespace cayenne.fapserver
{
    public class FAPermission : cayenne.fapserver.auto._FAPermission, IPermission
    {
        public FAPermission()
        {
        }

        public override string DisplayName { get { return itemDisplayName; } set { itemDisplayName = value; } }
        public string Description { get { return itemDescription; } set { itemDescription = value; } }
        public string ShortDescription { get { return itemShortDescription; } set { itemShortDescription = value; } }
        public string Tag { get { return itemTag; } set { itemTag = value; } }
    }
}
