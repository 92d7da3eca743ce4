/*
 * Observable collection of FAConnection items that starts empty and notifies bound views of
 * changes.
 */
using System.Collections.ObjectModel;
using cayenne.fapserver;

namespace FAPServerAdminModule.Models
{
    public class Connections : ObservableCollection<FAConnection>
    {
        public Connections()
            : base()
        {
        }
    }
}
