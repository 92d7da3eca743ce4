/*
 * Carries the Server model from FAPServerAdmin.Common.Models to its subscribers.
 */
namespace FAPServerAdminModule.Events
{
    using FAPServerAdmin.Common.Models;
    using Microsoft.Practices.Prism.PubSubEvents;

    public class ServerConnectedEvent : PubSubEvent<Server> { }
}
