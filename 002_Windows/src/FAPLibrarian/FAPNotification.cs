/*
 * Wraps a server library or set with the action that synchronization takes on it, plus the user's
 * Install choice, for display in a bindable list. The static helpers filter a notification array
 * by type and gather fonts from the wrapped objects. Each type reads a different key, producing
 * the linked, added and removed font arrays that the font-link check takes.
 */
using System;
using System.Linq;
using System.ComponentModel;
using cayenne.fapserver;
using dradetec.eof;
using dradetec.foundation;

namespace FAPLibrarian
{
    /// <summary>
    /// A server library or set that synchronization adds to, removes from or updates in the
    /// local database; Install tells whether the user wants it.
    /// </summary>
    public class FAPNotification : FACLibrarySet, INotifyPropertyChanged
    {
        public enum FAPNotificationType
        {
            FAPServerAddedType,
            FAPServerRemovedType,
            FAPServerUpdatedType
        }

        /// <summary>
        /// Starts as true, so every notification is selected until the user clears it.
        /// </summary>
        private bool install = true;

        public event PropertyChangedEventHandler PropertyChanged;

        public FAPNotificationType Type { get; private set; }

        public FAPNotification(IDDEOBase baseEO, FAPNotificationType type)
            : base(baseEO)
        {
            Type = type;
        }

        public bool Install
        {
            get { return install; }
            set
            {
                install = value;
                // Raised on every set, even when the value doesn't change.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Install"));
            }
        }

        public string Message
        {
            get
            {
                // Example: an updated object reads "Updated <shortMessage>, <size>, <created>".
                string action = Type == FAPNotificationType.FAPServerAddedType ? "New" : Type == FAPNotificationType.FAPServerRemovedType ? "Removed" : "Updated";
                return action + " " + shortMessage() + ", " + sizeString() + ", " + created();
            }
        }

        public static DRADETECArray notificationsOfType(DRADETECArray notifications, FAPNotificationType type)
        {
            DRADETECArray result = new DRADETECArray();
            // Every element must be an FAPNotification, or the cast throws.
            foreach (FAPNotification notification in notifications.value().Where(n => ((FAPNotification)n).Type == type))
            {
                result.addObject(notification);
            }
            return result;
        }

        private static DRADETECArray fonts(DRADETECArray notifications, bool ofLibraries, FAPNotificationType type, string key)
        {
            DRADETECArray result = new DRADETECArray();
            foreach (FAPNotification notification in notificationsOfType(notifications, type).value())
            {
                // true picks FALibrary objects, and false picks every other object, meaning sets.
                if ((notification.baseEO() is FALibrary) == ofLibraries)
                {
                    result.addObjectsFromArray((DRADETECArray)notification.baseEO().valueForKey(key));
                }
            }
            return result;
        }

        /// <summary>fonts of added sets and fonts added to updated sets</summary>
        public static DRADETECArray linkedFonts(DRADETECArray notifications)
        {
            // Fonts that sets newly reference, both from new sets and added to existing ones.
            DRADETECArray result = fonts(notifications, false, FAPNotificationType.FAPServerAddedType, "fonts");
            result.addObjectsFromArray(fonts(notifications, false, FAPNotificationType.FAPServerUpdatedType, "addedServerFonts"));
            return result;
        }

        /// <summary>fonts of added libraries and fonts added to updated libraries</summary>
        public static DRADETECArray addedFonts(DRADETECArray notifications)
        {
            DRADETECArray result = fonts(notifications, true, FAPNotificationType.FAPServerAddedType, "fonts");
            result.addObjectsFromArray(fonts(notifications, true, FAPNotificationType.FAPServerUpdatedType, "addedServerFonts"));
            return result;
        }

        /// <summary>fonts of removed libraries and fonts removed from updated libraries</summary>
        public static DRADETECArray removedFonts(DRADETECArray notifications)
        {
            // Only libraries count here, so fonts removed from sets are not included.
            DRADETECArray result = fonts(notifications, true, FAPNotificationType.FAPServerRemovedType, "fonts");
            result.addObjectsFromArray(fonts(notifications, true, FAPNotificationType.FAPServerUpdatedType, "removedServerFonts"));
            return result;
        }
    }
}
