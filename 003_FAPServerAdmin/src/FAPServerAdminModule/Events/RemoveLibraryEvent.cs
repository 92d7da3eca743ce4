/*
 * Object-payload event; subscribers cast the payload to what they expect.
 */
namespace FAPServerAdminModule.Events
{
    using Microsoft.Practices.Prism.PubSubEvents;

    public class RemoveLibraryEvent : PubSubEvent<object> { }
}
