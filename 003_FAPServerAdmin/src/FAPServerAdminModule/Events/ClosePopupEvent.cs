/*
 * Its payload is an untyped object, so subscribers must cast it themselves.
 */
namespace FAPServerAdminModule.Events
{
    using Microsoft.Practices.Prism.PubSubEvents;

    public class ClosePopupEvent : PubSubEvent<object> { }
}
