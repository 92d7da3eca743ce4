/*
 * Bool-payload event on its own channel, apart from AddGroupEvent and AddUserEvent.
 */
namespace FAPServerAdminModule.Events
{
    using Microsoft.Practices.Prism.PubSubEvents;

    public class AddSetEvent : PubSubEvent<bool> { }
}
