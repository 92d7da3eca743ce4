/*
 * Caches the server's permissions in this service instance. The first Load fills the list from its
 * context, and later calls return that same list without using their context argument.
 */
using System.Collections.Generic;
using cayenne.fapserver;

namespace FAPServerAdminModule.Services
{
    public class PermissionDataService : IPermissionDataService
    {
        /// <summary>
        /// Null until the first Load. After that, every caller receives this same list instance, so
        /// a change one caller makes is seen by all.
        /// </summary>
        private List<FAPermission> permissions = null;
        [System.CLSCompliant(false)]
        public List<FAPermission> Load(FAServerDataContext context)
        {
            if (permissions == null)
            {
                permissions = new List<FAPermission>();
                dradetec.foundation.DRADETECArray ps = context.getPermissions();
                for (int i = 0; i < ps.count(); i++)
                {
                    permissions.Add(ps.objectAtIndex(i) as FAPermission);
                }
            }

            return permissions;
        }
    }
}
