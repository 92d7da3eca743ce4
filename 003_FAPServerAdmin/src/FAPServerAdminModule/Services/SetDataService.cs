/*
 * Copies the sets returned by the server data context into a Sets collection sorted by display
 * name with string.Compare. A null array gives an empty collection, and each element is cast with
 * as, so one that is not an ISet is stored as null.
 */
using System;
using System.Collections.Generic;
using DataContextInterfaces;
using FAPServerAdminModule.Models;
using cayenne.fapserver;
using dradetec.foundation;

namespace FAPServerAdminModule.Services
{
    public class SetDataService : ISetDataService
    {
        [System.CLSCompliant(false)]
        public Sets Load(FAServerDataContext context)
        {
            List<ISet> sets = new List<ISet>();

            DRADETECArray arr = context.getSets();

            if (arr != null)
            {
                for (int i = 0; i < arr.count(); i++)
                {
                    sets.Add(arr.objectAtIndex(i) as ISet);
                }
            }

            sets.Sort(delegate (ISet x, ISet y) { return string.Compare(x.DisplayName, y.DisplayName); });

            return new Sets(sets);
        }
    }
}
