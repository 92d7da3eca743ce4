/*
 * Observable collection of ILibrary whose constructor copies the items of the given list, keeping
 * their order.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DataContextInterfaces;

namespace FAPServerAdminModule.Models
{
    public class Libraries : ObservableCollection<ILibrary>
    {
        public Libraries(List<ILibrary> libraries)
            : base(libraries)
        {
        }
    }
}
