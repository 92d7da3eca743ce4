/*
 * Declares a Prism pub-sub event whose payload is an untyped object.
 */
using Microsoft.Practices.Prism.PubSubEvents;

namespace FAPServerAdmin.Common.Events
{
    public class AutoSynchronizeEvent : PubSubEvent<object>
    {
    }
}
