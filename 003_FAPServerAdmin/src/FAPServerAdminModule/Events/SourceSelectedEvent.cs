/*
 * Prism publish/subscribe event with an untyped object payload and no members.
 */
using Microsoft.Practices.Prism.PubSubEvents;

namespace FAPServerAdminModule.Events
{
    public class SourceSelectedEvent : PubSubEvent<object>
    {
    }
}
