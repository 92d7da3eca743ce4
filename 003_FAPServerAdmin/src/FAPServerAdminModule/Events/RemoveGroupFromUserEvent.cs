/*
 * Carries one concrete FAGroup; a public type flagged CLSCompliant(false).
 */
namespace FAPServerAdminModule.Events
{
    using System;
    using cayenne.fapserver;
    using Microsoft.Practices.Prism.PubSubEvents;

    [CLSCompliant(false)]
    public class RemoveGroupFromUserEvent : PubSubEvent<FAGroup> { }
}
