/*
 * Public event that publishes a bool value to its subscribers.
 */
namespace FAPServerAdminModule.Events
{
    using Microsoft.Practices.Prism.PubSubEvents;

    public class GroupByFamilyEvent : PubSubEvent<bool> { }
}
