/*
 * Adapts the inherited group data to IGroup. The properties forward to inherited fields. Library,
 * user and set changes wrap the single argument in a one-element DRADETECArray for the inherited
 * array-based methods, and permission changes cast the argument to FAPermission first.
 */
using System.Collections.Generic;
using dradetec.foundation;
using dradetec.eof;
using dradetec.xml;
using DataContextInterfaces;

namespace cayenne.fapserver
{
    public class FAGroup : cayenne.fapserver.auto._FAGroup, IGroup
    {
        public FAGroup()
        {
        }

        /// <summary>
        /// Overrides a base member and stores the value in itemDisplayName; RealName and
        /// Description forward the same way.
        /// </summary>
        public override string DisplayName { get { return itemDisplayName; } set { itemDisplayName = value; } }
        public string RealName { get { return realName; } set { realName = value; } }
        public string Description { get { return itemDescription; } set { itemDescription = value; } }

        /// <summary>
        /// arrayWithObject turns the one library into a one-element array, which is the form the
        /// inherited method takes; the other add and remove wrappers below do the same.
        /// </summary>
        public void RemoveFromLibraries(ILibrary library)
        {
            removeFromLibraries(DRADETECArray.arrayWithObject(library));
        }

        public void RemoveFromUsers(IUser user)
        {
            removeFromUsers(DRADETECArray.arrayWithObject(user));
        }

        public void RemoveFromSets(ISet set)
        {
            removeFromSets(DRADETECArray.arrayWithObject(set));
        }

        public void AddToUsers(IUser user)
        {
            addToUsers(DRADETECArray.arrayWithObject(user));
        }

        public void AddToSets(ISet set)
        {
            addToSets(DRADETECArray.arrayWithObject(set));
        }

        public void AddToLibraries(ILibrary library)
        {
            addToLibraries(DRADETECArray.arrayWithObject(library));
        }
        /// <summary>
        /// The as cast yields null for any IPermission that is not an FAPermission, and that null
        /// is what the inherited method then receives.
        /// </summary>
        public void AddToPermissions(IPermission permission)
        {
            addToPermissions(permission as FAPermission);
        }

        public void RemoveFromPermissions(IPermission permission)
        {
            removeFromPermissions(permission as FAPermission);
        }
    }
}
