namespace FAPServerAdminModule.Events
{
    using Microsoft.Practices.Prism.PubSubEvents;
    using DataContextInterfaces;
    using cayenne.fapserver;

    /// <summary>
    /// Removes a single font from a library
    /// </summary>
    public class RemoveFontFromLibraryEvent : PubSubEvent<IFont> { }
}
