/*
 * Internal event carrying an IEntity, visible only within this assembly.
 */
namespace FAPServerAdminModule.Events
{
    using Microsoft.Practices.Prism.PubSubEvents;
    using DataContextInterfaces;

    internal class RevertEvent : PubSubEvent<IEntity> { }
}
