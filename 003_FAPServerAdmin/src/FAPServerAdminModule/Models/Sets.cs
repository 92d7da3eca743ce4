/*
 * Observable collection of ISet whose constructor copies the given list's items in their order.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DataContextInterfaces;

namespace FAPServerAdminModule.Models
{
    public class Sets : ObservableCollection<ISet>
    {
        public Sets(List<ISet> sets)
            : base(sets)
        {
        }
    }
}
