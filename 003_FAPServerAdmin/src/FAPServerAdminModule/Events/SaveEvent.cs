/*
 * Internal IEntity event on a separate channel from RevertEvent.
 */
namespace FAPServerAdminModule.Events
{
    using Microsoft.Practices.Prism.PubSubEvents;
    using DataContextInterfaces;

    internal class SaveEvent : PubSubEvent<IEntity> { }
}
