/*
 * Carries any object; subscribers decide how to interpret it.
 */
namespace FAPServerAdminModule.Events
{
    using Microsoft.Practices.Prism.PubSubEvents;

    public class UpdateItemEvent : PubSubEvent<object> { }
}
