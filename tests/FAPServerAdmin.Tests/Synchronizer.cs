/*
 * Rebuilds a client synchronization without any screen. Check reads every object assigned on the
 * server and every object in the local client database, deep-copies both, sorts them into added,
 * removed and updated sets, and fills Notifications from them. Problems and Run then act only on
 * the notifications whose Install is true: Problems collects the client's validation messages, and
 * Run applies the changes to the client database. Check must run first, because Notifications
 * stays empty until it does. Each public method opens the client database and closes it again
 * before returning.
 */
using System;
using System.IO;
using System.Collections.Generic;
using cayenne.fapserver;
using dradetec.eof;
using dradetec.foundation;
using FAPLibrarian;

namespace FAPServerAdmin.Tests
{
    /// <summary>the steps of SynchronizationViewModel and ProcessSelectedNotifications, without their screen</summary>
    public class Synchronizer
    {
        /// <summary>
        /// Server-side context, used for the server calls and given to every object read in Check,
        /// local ones included.
        /// </summary>
        public readonly FAServerDataContext Context;
        public readonly ClientDataContext ClientContext;
        /// <summary>
        /// Filled by Check, and cleared and refilled each time it runs; Selected reads it.
        /// </summary>
        public readonly List<FAPNotification> Notifications = new List<FAPNotification>();

        public Synchronizer(FAServerDataContext context, string databasePath)
        {
            Context = context;
            // Only the path is kept here, since each method opens and closes the database itself.
            ClientContext = new ClientDataContext(databasePath);
        }

        /// <summary>GetAssignedObjects, GetLocalObjects, GetAddedRemovedUpdatedObjects and PopulateNotifications</summary>
        public Synchronizer Check()
        {
            // Holds one deep-copied base object for each object assigned on the server; it is
            // later compared with the local copies.
            DRADETECArray assigned = new DRADETECArray();
            DRADETECArray objs = (DRADETECArray)Context.assignedObjectsShallowCopy();
            for (int i = 0; i < objs.count(); ++i)
            {
                IDDEOBase obj = (IDDEOBase)objs.objectAtIndex(i);
                // Each object gets Context before it is wrapped in FACLibrarySet and deep-copied.
                Context.AssignContext(obj);
                FACLibrarySet faclset = new FACLibrarySet(obj);
                faclset.deepCopy();
                assigned.addObject(faclset.baseEO());
            }
            ClientContext.OpenDB();
            DRADETECArray local = new DRADETECArray();
            DRADETECArray shallow = ClientContext.localObjectsShallowCopy();
            for (int i = 0; i < shallow.count(); ++i)
            {
                IDDEOBase baseEO = (IDDEOBase)shallow.objectAtIndex(i);
                // Local objects are also given the server Context, not ClientContext.
                Context.AssignContext(baseEO);
                local.addObject(new FACLibrarySet(ClientContext.deepCopyData(baseEO)).baseEO());
            }
            ClientContext.CloseDB();

            // Server objects missing locally become additions.
            DRADETECArray added = assigned.objectsNotInArray(local);
            for (int i = 0; i < added.count(); ++i)
            {
                // Added sets with no fonts are dropped. The i-- matters: removing index 2 of 5
                // shifts the old index 3 into 2, and after ++i that slot is checked again rather
                // than skipped.
                if (added.objectAtIndex(i) is FACSet && ((FACSet)added.objectAtIndex(i)).getFonts().count() == 0)
                {
                    added.removeObjectAtIndex(i--);
                }
            }
            // Local objects no longer assigned on the server become removals; unlike additions,
            // empty sets are not filtered out.
            DRADETECArray removed = local.objectsNotInArray(assigned);
            DRADETECArray updated = new DRADETECArray();
            // An object counts as updated only if it is in both lists, is in neither added nor
            // removed, and its font list differs.
            for (int i = 0; i < local.count(); ++i)
            {
                IDDEOBase baseEO = (IDDEOBase)local.objectAtIndex(i);
                int index = assigned.indexOfObject(baseEO);
                if (removed.containsObject(baseEO) || added.containsObject(baseEO) || index < 0)
                {
                    continue;
                }
                IDDEOBase assignedEO = (IDDEOBase)assigned.objectAtIndex(index);
                DRADETECArray serverFonts = (DRADETECArray)assignedEO.valueForKey("fonts");
                DRADETECArray localFonts = (DRADETECArray)baseEO.valueForKey("fonts");
                // The fonts are compared in both directions. With server fonts {A,B} and local
                // {B,C}, addedFonts is {A} and removedFonts is {C}, so the object is marked
                // updated.
                DRADETECArray addedFonts = serverFonts.objectsNotInArray(localFonts);
                DRADETECArray removedFonts = localFonts.objectsNotInArray(serverFonts);
                if (addedFonts.count() > 0 || removedFonts.count() > 0)
                {
                    if (addedFonts.count() > 0)
                    {
                        baseEO.setValueForKey(addedFonts, "addedServerFonts");
                        // The local copy's fontFiles is replaced by only those server files that
                        // belong to the added fonts.
                        baseEO.setValueForKey(AddedServerFontFiles((DRADETECArray)assignedEO.valueForKey("fontFiles"), addedFonts), "fontFiles");
                    }
                    if (removedFonts.count() > 0)
                    {
                        baseEO.setValueForKey(removedFonts, "removedServerFonts");
                    }
                    // The local copy's fonts list is emptied once the differences are recorded
                    // under addedServerFonts and removedServerFonts.
                    baseEO.setValueForKey(new DRADETECArray(), "fonts");
                    updated.addObject(baseEO);
                }
            }
            // Notifications end up in this order: additions, then removals, then updates.
            Notifications.Clear();
            Notifications.AddRange(notifications(added, FAPNotification.FAPNotificationType.FAPServerAddedType));
            Notifications.AddRange(notifications(removed, FAPNotification.FAPNotificationType.FAPServerRemovedType));
            Notifications.AddRange(notifications(updated, FAPNotification.FAPNotificationType.FAPServerUpdatedType));
            return this;
        }

        /// <summary>
        /// Wraps each object in a notification of the given type; AddRange walks the sequence at
        /// once.
        /// </summary>
        private static IEnumerable<FAPNotification> notifications(DRADETECArray objects, FAPNotification.FAPNotificationType type)
        {
            foreach (IDDEOBase baseEO in objects.value())
            {
                yield return new FAPNotification(baseEO, type);
            }
        }

        /// <summary>
        /// For each added font, every server file is kept whose base name equals the font's file
        /// name or, if set, its printer font name. A file "F/x/a.otf" matches a font file name
        /// "a.otf". A file matched by two fonts is added twice.
        /// </summary>
        private static DRADETECArray AddedServerFontFiles(DRADETECArray serverFontFiles, DRADETECArray addedServerFonts)
        {
            DRADETECArray addedFontFiles = new DRADETECArray();
            foreach (FAFont font in addedServerFonts.value())
            {
                // Both names are read by stored column index rather than through properties.
                string fileName = (string)font.storedValueForIndex(cayenne.fapserver.auto._FAFont.FAFont_fontFileNameColumnIndex());
                string printerFontName = (string)font.storedValueForIndex(cayenne.fapserver.auto._FAFont.FAFont_fontPrinterFontNameColumnIndex());
                foreach (FAFontFile file in serverFontFiles.value())
                {
                    string name = Path.GetFileName(file.fileName);
                    // Equals is an ordinal, case-sensitive match.
                    if (name.Equals(fileName) || (!string.IsNullOrEmpty(printerFontName) && name.Equals(printerFontName)))
                    {
                        addedFontFiles.addObject(file);
                    }
                }
            }
            return addedFontFiles;
        }

        private DRADETECArray Selected()
        {
            DRADETECArray result = new DRADETECArray();
            // Keeps only the notifications with Install true, in their order in Notifications.
            Notifications.FindAll(n => n.Install).ForEach(result.addObject);
            return result;
        }

        /// <summary>OnSynchronize's checks: the messages of the problems found, empty when there are none</summary>
        public string Problems()
        {
            // Messages are joined with no separator, so an empty result means all three checks
            // passed.
            string m = string.Empty;
            DRADETECArray selected = Selected();
            DRADETECArray removed = FAPNotification.notificationsOfType(selected, FAPNotification.FAPNotificationType.FAPServerRemovedType);
            DRADETECArray added = FAPNotification.notificationsOfType(selected, FAPNotification.FAPNotificationType.FAPServerAddedType);
            DRADETECArray updated = FAPNotification.notificationsOfType(selected, FAPNotification.FAPNotificationType.FAPServerUpdatedType);
            ClientContext.OpenDB();
            // The validation index is reset before the checks run.
            ClientContext.resetValidationIndex();
            // Each check has its own try, so a failure in one still lets the later checks add
            // their messages.
            try { ClientContext.canProcessFontRemoves(removed, updated); } catch (Exception e) { m += e.Message; }
            try { ClientContext.canProcessFontAdds(added, updated); } catch (Exception e) { m += e.Message; }
            try
            {
                ClientContext.canProcessFontLinks(FAPNotification.linkedFonts(selected), FAPNotification.addedFonts(selected),
                    FAPNotification.removedFonts(selected), Context.getLibraries());
            }
            catch (Exception e) { m += e.Message; }
            ClientContext.CloseDB();
            return m;
        }

        /// <summary>ProcessSelectedNotifications.Run</summary>
        public void Run()
        {
            // Order of application: removals first; then added libraries (after their files are
            // downloaded), then added sets; then, for updates, the removed side of sets and then
            // of libraries, followed by the added side of libraries and then of sets.
            DRADETECArray selected = Selected();
            ClientContext.OpenDB();
            DRADETECArray removed = FAPNotification.notificationsOfType(selected, FAPNotification.FAPNotificationType.FAPServerRemovedType);
            DRADETECArray added = FAPNotification.notificationsOfType(selected, FAPNotification.FAPNotificationType.FAPServerAddedType);
            DRADETECArray updated = FAPNotification.notificationsOfType(selected, FAPNotification.FAPNotificationType.FAPServerUpdatedType);
            foreach (FAPNotification n in removed.value()) ClientContext.removeServerObject(n.baseEO());
            foreach (FAPNotification n in added.value()) if (n.baseEO() is FALibrary) { Download((FALibrary)n.baseEO()); ClientContext.addServerObject(n.baseEO()); }
            foreach (FAPNotification n in added.value()) if (n.baseEO() is FASet) ClientContext.addServerObject(n.baseEO());
            foreach (FAPNotification n in updated.value()) if (n.baseEO() is FASet) ClientContext.updateRemovedServerObject(n.baseEO());
            foreach (FAPNotification n in updated.value()) if (n.baseEO() is FALibrary) ClientContext.updateRemovedServerObject(n.baseEO());
            foreach (FAPNotification n in updated.value()) if (n.baseEO() is FALibrary) { Download((FALibrary)n.baseEO()); ClientContext.updateAddedServerObject(n.baseEO()); }
            foreach (FAPNotification n in updated.value()) if (n.baseEO() is FASet) ClientContext.updateAddedServerObject(n.baseEO());
            // Once every change is applied, server sets left empty are removed.
            ClientContext.removeEmptyServerSets();
            ClientContext.CloseDB();
        }

        private void Download(FALibrary baseEO)
        {
            // Only files compatible with the platform and not already present are fetched.
            DRADETECArray files = FACLibrary.filterOutExistingFAFontFiles(baseEO, FACLibrary.compatiblePlatformFAFontFiles(baseEO.getFontFiles()));
            // Files are downloaded in batches of 10, so 23 files become batches of 10, 10 and 3,
            // each written to the temporary path after it arrives.
            DRADETECArray chunks = files.toArraysOfSize(10);
            for (int chunk = 0; chunk < chunks.count(); ++chunk)
            {
                DRADETECArray ffs = (DRADETECArray)chunks.objectAtIndex(chunk);
                Context.downloadFontFiles(ffs, baseEO.objectURL());
                ((FACLibrary)(object)baseEO).writeFontFilesToTmpPath(ffs);
            }
        }
    }
}
