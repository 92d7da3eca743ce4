/*
 * Copies the users returned by the server data context into a Users collection ordered by display
 * name through string.Compare. A null array yields an empty collection, and elements that are not
 * IUser become null entries through the as cast.
 */
using System;
using System.Collections.Generic;
using DataContextInterfaces;
using FAPServerAdminModule.Models;
using cayenne.fapserver;
using dradetec.foundation;

namespace FAPServerAdminModule.Services
{
    public class UserDataService : IUserDataService
    {
        [System.CLSCompliant(false)]
        public Users Load(FAServerDataContext context)
        {
            List<IUser> users = new List<IUser>();

            DRADETECArray arr = context.getUsers();

            if (arr != null)
            {
                for (int i = 0; i < arr.count(); i++)
                {
                    users.Add(arr.objectAtIndex(i) as IUser);
                }
            }

            users.Sort(delegate (IUser x, IUser y) { return string.Compare(x.DisplayName, y.DisplayName); });

            return new Users(users);
        }
    }
}
