/*
 * Publishes a string payload to each of its subscribers.
 */
namespace FAPServerAdminModule.Events
{
    using Microsoft.Practices.Prism.PubSubEvents;

    public class ShowStatusEvent : PubSubEvent<string> { }
}
