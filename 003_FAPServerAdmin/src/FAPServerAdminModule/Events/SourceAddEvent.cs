/*
 * Object-payload event; ContentRegionController subscribes its SourceAdd handler to it.
 */
namespace FAPServerAdminModule.Events
{
    using Microsoft.Practices.Prism.PubSubEvents;

    public class SourceAddEvent : PubSubEvent<object> { }
}
