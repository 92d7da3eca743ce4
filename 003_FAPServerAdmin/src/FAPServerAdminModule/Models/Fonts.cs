/*
 * Observable collection of IFont whose constructor copies the given list's items in their order.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DataContextInterfaces;

namespace FAPServerAdminModule.Models
{
    public class Fonts : ObservableCollection<IFont>
    {
        public Fonts(List<IFont> fonts)
            : base(fonts)
        {
        }
    }
}
