/*
 * Contract for synchronizing one given server on demand and for closing down.
 */
using FAPServerAdmin.Common.Models;

namespace FAPServerAdmin.Common.Services
{
    public interface ISynchronizationService
    {
        void SynchronizeNow(Server server);
        void Close();
    }
}
