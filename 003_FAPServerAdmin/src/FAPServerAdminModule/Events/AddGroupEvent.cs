/*
 * Pub/sub event whose payload is a single bool value.
 */
namespace FAPServerAdminModule.Events
{
    using Microsoft.Practices.Prism.PubSubEvents;

    public class AddGroupEvent : PubSubEvent<bool> { }
}
