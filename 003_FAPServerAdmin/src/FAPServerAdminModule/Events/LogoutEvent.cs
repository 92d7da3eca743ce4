/*
 * Object-payload event on a separate channel from LoginEvent.
 */
namespace FAPServerAdminModule.Events
{
    using Microsoft.Practices.Prism.PubSubEvents;

    public class LogoutEvent : PubSubEvent<object> { }
}
