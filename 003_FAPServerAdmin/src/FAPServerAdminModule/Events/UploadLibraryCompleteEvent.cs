/*
 * Published by ContentRegionController.AddLibrary with the library that CreateLibrary returned.
 */
namespace FAPServerAdminModule.Events
{
    using Microsoft.Practices.Prism.PubSubEvents;
    using DataContextInterfaces;

    public class UploadLibraryCompleteEvent : PubSubEvent<ILibrary> { }
}
