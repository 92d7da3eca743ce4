/*
 * Observable collection of IUser whose constructor copies the given list's items in their order.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DataContextInterfaces;

namespace FAPServerAdminModule.Models
{
    public class Users : ObservableCollection<IUser>
    {
        public Users(List<IUser> users)
            : base(users)
        {
        }
    }
}
