/*
 * Collection of Server models built on SetCollection, starting empty and adding nothing of its
 * own.
 */
using FAPServerAdmin.Common;
using FAPServerAdmin.Common.Models;

namespace FAPServerAdminModule.Models
{
    public class Servers : SetCollection<Server>
    {
        public Servers()
            : base()
        {
        }
    }
}
