/*
 * Exposes the inherited user fields through IUser: the properties map onto inherited fields, and
 * permission and group changes pass the interface object straight to the inherited add and remove
 * methods.
 */
using dradetec.foundation;
using dradetec.eof;
using dradetec.xml;
using DataContextInterfaces;

namespace cayenne.fapserver
{
    public class FAUser : cayenne.fapserver.auto._FAUser, IUser
    {
        #region - construction/destruction -

        /// <summary>
        /// allocate instance of FAUser
        /// </summary>
        public FAUser()
            : base()
        { }

        #endregion - END construction/destruction -
        #region public properties
        /// <summary>
        /// Unlike the group, set and permission classes, the display name here reads and writes
        /// realName rather than itemDisplayName.
        /// </summary>
        public override string DisplayName { get { return realName;} set { realName = value; } }

        public string RecordName { get { return recordName; } set { recordName = value; } }
        public string Email { get { return email; } set { email = value; } }
        public string Password { get { return password; } set { password = value; } }
        
        /// <summary>
        /// this time_section status don't save to server
        /// </summary>
        public string Status { get; set; }
        
        /// <summary>
        /// The argument is passed on as it is, with no array wrapping and no cast, unlike in
        /// FAGroup.
        /// </summary>
        public void AddToPermissions(IPermission permission)
        {
            addToPermissions(permission);
        }

        public void RemoveFromPermissions(IPermission permission)
        {
            removeFromPermissions(permission);
        }

        public void AddToGroups(IGroup group)
        {
            addToGroups(group);
        }

        public void RemoveFromGroups(IGroup group)
        {
            removeFromGroups(group);
        }
        #endregion
    }
}
