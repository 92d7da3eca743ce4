/*
 * Publishes a bool flag to each of its subscribers.
 */
namespace FAPServerAdminModule.Events
{
    using Microsoft.Practices.Prism.PubSubEvents;

    public class AnimateProgressbarEvent : PubSubEvent<bool> { }
}
