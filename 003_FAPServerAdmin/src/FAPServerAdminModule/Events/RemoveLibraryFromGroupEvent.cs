/*
 * Passes an ILibrary interface rather than a concrete library type.
 */
namespace FAPServerAdminModule.Events
{
    using Microsoft.Practices.Prism.PubSubEvents;
    using DataContextInterfaces;

    public class RemoveLibraryFromGroupEvent : PubSubEvent<ILibrary> { }
}
