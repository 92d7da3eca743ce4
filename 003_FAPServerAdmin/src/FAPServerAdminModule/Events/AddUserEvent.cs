/*
 * Subscribers to this pub/sub event receive a single bool payload.
 */
namespace FAPServerAdminModule.Events
{
    using Microsoft.Practices.Prism.PubSubEvents;

    public class AddUserEvent : PubSubEvent<bool> { }
}
