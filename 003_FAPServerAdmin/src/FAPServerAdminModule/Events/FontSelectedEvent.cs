/*
 * Carries a font list; InspectorRegionController.FontsSelected shows it in the font inspector.
 */
namespace FAPServerAdminModule.Events
{
    using System.Collections.Generic;
    using Microsoft.Practices.Prism.PubSubEvents;
    using DataContextInterfaces;

    internal class FontSelectedEvent : PubSubEvent<IList<IFont>> { }
}
