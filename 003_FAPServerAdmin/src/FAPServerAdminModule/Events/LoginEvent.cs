/*
 * Its payload is an untyped object, which subscribers interpret themselves.
 */
namespace FAPServerAdminModule.Events
{
    using Microsoft.Practices.Prism.PubSubEvents;

    public class LoginEvent : PubSubEvent<object> { }
}
