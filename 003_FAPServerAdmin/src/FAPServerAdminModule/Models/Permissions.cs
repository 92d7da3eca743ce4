/*
 * Observable collection of FAPermission items that starts empty and notifies bound views of
 * changes.
 */
using System.Collections.ObjectModel;
using cayenne.fapserver;

namespace FAPServerAdminModule.Models
{
    [System.CLSCompliant(false)]
    public class Permissions : ObservableCollection<FAPermission>
    {
        public Permissions()
            : base()
        {
        }
    }
}
