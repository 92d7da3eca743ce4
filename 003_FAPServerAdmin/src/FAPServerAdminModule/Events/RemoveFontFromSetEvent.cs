/*
 * Passes a single IFont to every subscriber of this pub/sub event.
 */
namespace FAPServerAdminModule.Events
{
    using Microsoft.Practices.Prism.PubSubEvents;
    using db = cayenne;
    using DataContextInterfaces;

    public class RemoveFontFromSetEvent : PubSubEvent<IFont> { }
}
