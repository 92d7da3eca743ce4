/*
 * Observable collection of IGroup whose constructor copies the items of the given list, keeping
 * their order.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DataContextInterfaces;

namespace FAPServerAdminModule.Models
{
    public class Groups : ObservableCollection<IGroup>
    {
        public Groups(List<IGroup> groups)
            : base(groups)
        {
        }
    }
}
