/*
 * Turns the server's group array into a Groups collection sorted by display name.
 */
using System;
using System.Collections.Generic;
using cayenne.fapserver;
using FAPServerAdminModule.Models;
using dradetec.foundation;
using DataContextInterfaces;

namespace FAPServerAdminModule.Services
{
    /// <summary>
    /// Data service for getting the Group data.
    /// </summary>
    public class GroupDataService : IGroupDataService
    {
        [CLSCompliant(false)]
        public Groups Load(FAServerDataContext context)
        {
            List<IGroup> groups = new List<IGroup>();
            DRADETECArray gs = context.getGroups();
            // A null array from the server yields an empty collection rather than an error.
            if (gs != null)
            {
                for (int i = 0; i < gs.count(); ++i)
                {
                    groups.Add(gs.objectAtIndex(i) as IGroup);
                }
            }

            // String.Compare is culture-sensitive and sorts a null DisplayName before any non-null
            // name.
            groups.Sort(delegate(IGroup x, IGroup y) { return String.Compare(x.DisplayName, y.DisplayName); });

            return new Groups(groups);
        }
    }
}
