/*
 * Internal ViewModel-payload event, a separate channel from SaveDirtyItemEvent.
 */
namespace FAPServerAdminModule.Events
{
    using Microsoft.Practices.Prism.PubSubEvents;
    using FAPServerAdmin.Common.ViewModels;

    internal class DontSaveDirtyItemEvent : PubSubEvent<ViewModel> { }
}
