/*
 * Internal event with an object payload, confined to this assembly.
 */
namespace FAPServerAdminModule.Events
{
    using Microsoft.Practices.Prism.PubSubEvents;

    internal class SubmitEvent : PubSubEvent<object>{ }
}
