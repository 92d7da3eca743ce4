/*
 * Internal event that passes an arbitrary object payload within this assembly.
 */
namespace FAPServerAdminModule.Events
{
    using Microsoft.Practices.Prism.PubSubEvents;

    internal class ContentSelectedEvent : PubSubEvent<object> { }
}
