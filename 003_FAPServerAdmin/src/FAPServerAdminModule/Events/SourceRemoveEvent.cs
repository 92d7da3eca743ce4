/*
 * Public pub/sub event whose payload is an untyped object.
 */
namespace FAPServerAdminModule.Events
{
    using Microsoft.Practices.Prism.PubSubEvents;

    public class SourceRemoveEvent : PubSubEvent<object> { }
}
