/*
 * Keeps a local font catalogue in one SQLite file: libraries, fonts, sets and a set_fonts link
 * table, with fromServer marking rows copied from a server. OpenDB must run first, because every
 * other method uses the connection it opens. Commands bind values positionally as $0, $1 and so
 * on. Synchronization goes through addServerObject, the two update methods and removeServerObject,
 * which turn server fonts into local font rows. The canProcess checks run on a pending batch and
 * throw one numbered list of problems, with the numbering shared through validationIndex until
 * resetValidationIndex.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using log4net;
using Microsoft.Data.Sqlite;
using cayenne.fapserver;
using dradetec.eof;
using dradetec.foundation;

namespace FAPLibrarian
{
    /// <summary>
    /// The local FontAgent client database in one SQLite file: its libraries, fonts and sets,
    /// and the libraries and sets that came from a server.
    /// </summary>
    public class ClientDataContext
    {
        /// <summary>FAWFont.flags bit of an activated font</summary>
        public const int FA_ACTIVE = 0x01;

        protected static ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// May be relative; OpenDB resolves it to a full path before creating its directory.
        /// </summary>
        private readonly string databasePath;
        private SqliteConnection connection;
        /// <summary>
        /// Running number of problem lines, kept across fail calls so that consecutive checks
        /// number their problems in one sequence.
        /// </summary>
        private int validationIndex;

        public ClientDataContext(string databasePath)
        {
            this.databasePath = databasePath;
        }

        #region database

        /// <summary>
        /// Does nothing when already open. Otherwise it creates the parent directory and any
        /// missing tables, so a new path starts as an empty catalogue.
        /// </summary>
        public virtual void OpenDB()
        {
            if (connection == null)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(databasePath)));
                connection = new SqliteConnection("Data Source=" + databasePath);
                connection.Open();
                execute("CREATE TABLE IF NOT EXISTS libraries (gid TEXT PRIMARY KEY, name TEXT, libraryPath TEXT, flags INTEGER DEFAULT 0, fromServer INTEGER DEFAULT 0, created TEXT);" +
                        "CREATE TABLE IF NOT EXISTS fonts (gid TEXT PRIMARY KEY, libraryGID TEXT, fontName TEXT, fontFamily TEXT, foundry TEXT, type TEXT, fontFilePath TEXT, printerName TEXT, flags INTEGER DEFAULT 0);" +
                        "CREATE TABLE IF NOT EXISTS sets (gid TEXT PRIMARY KEY, name TEXT, attributes INTEGER DEFAULT 0, fromServer INTEGER DEFAULT 0);" +
                        "CREATE TABLE IF NOT EXISTS set_fonts (setGID TEXT, fontGID TEXT, PRIMARY KEY (setGID, fontGID));");
            }
        }

        public virtual void CloseDB()
        {
            if (connection != null)
            {
                connection.Close();
                // Clearing the field lets a later OpenDB open a new connection.
                connection = null;
            }
        }

        private void execute(string sql, params object[] values)
        {
            using (SqliteCommand command = newCommand(sql, values))
            {
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Value i is bound as $i, and null is bound as DBNull, which stores SQL NULL. Example:
        /// execute("DELETE ... gid = $0", "g1") binds "g1" to $0.
        /// </summary>
        private SqliteCommand newCommand(string sql, object[] values)
        {
            SqliteCommand command = connection.CreateCommand();
            command.CommandText = sql;
            for (int i = 0; i < values.Length; i++)
            {
                command.Parameters.AddWithValue("$" + i, values[i] ?? DBNull.Value);
            }
            return command;
        }

        /// <summary>
        /// All rows are read into a list and the reader is disposed before returning. This lets
        /// callers run other commands while walking the result, as removeServerObject does.
        /// </summary>
        private List<T> query<T>(Func<SqliteDataReader, T> read, string sql, params object[] values)
        {
            List<T> result = new List<T>();
            using (SqliteCommand command = newCommand(sql, values))
            using (SqliteDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    result.Add(read(reader));
                }
            }
            return result;
        }

        private static string text(SqliteDataReader reader, int column)
        {
            // SQL NULL reads as "", so string fields filled from the database are never null.
            return reader.IsDBNull(column) ? "" : reader.GetString(column);
        }

        /// <summary>
        /// Column positions must match the order in fontColumns.
        /// </summary>
        private static FAWFont readFont(SqliteDataReader r)
        {
            return new FAWFont { gid = text(r, 0), libraryGID = text(r, 1), fontName = text(r, 2), fontFamily = text(r, 3), foundry = text(r, 4),
                type = text(r, 5), fontFilePath = text(r, 6), printerName = text(r, 7), flags = r.GetInt32(8) };
        }

        private const string fontColumns = "f.gid, f.libraryGID, f.fontName, f.fontFamily, f.foundry, f.type, f.fontFilePath, f.printerName, f.flags";

        private void insertFont(FAWFont font)
        {
            // The positional VALUES list depends on the column order of the fonts table. INSERT OR
            // REPLACE overwrites a row with the same gid, so adding a font again updates it.
            execute("INSERT OR REPLACE INTO fonts VALUES ($0, $1, $2, $3, $4, $5, $6, $7, $8)", font.gid, font.libraryGID, font.fontName,
                font.fontFamily, font.foundry, font.type, font.fontFilePath, font.printerName, font.flags);
        }

        private List<FAWFont> fontsOfLibrary(string libraryGid)
        {
            return query(readFont, "SELECT " + fontColumns + " FROM fonts f WHERE f.libraryGID = $0", libraryGid);
        }

        private List<FAWFont> fontsOfSet(string setGid)
        {
            return query(readFont, "SELECT " + fontColumns + " FROM fonts f JOIN set_fonts s ON s.fontGID = f.gid WHERE s.setGID = $0", setGid);
        }

        private void removeFont(string gid)
        {
            // Both statements use $0, so the font row and all of its set links are removed
            // together.
            execute("DELETE FROM fonts WHERE gid = $0; DELETE FROM set_fonts WHERE fontGID = $0", gid);
        }

        #endregion

        #region client libraries

        /// <summary>
        /// Includes server libraries as well. index is the rowid, which gives insertion order, and
        /// numberOfFonts is counted by the subquery.
        /// </summary>
        public virtual List<FAWLibrary> GetClientLibraries()
        {
            return query(r => new FAWLibrary { gid = text(r, 0), name = text(r, 1), libraryPath = text(r, 2), flags = r.GetInt32(3),
                    index = r.GetInt32(4), numberOfFonts = r.GetInt32(5) },
                "SELECT l.gid, l.name, l.libraryPath, l.flags, l.rowid, (SELECT COUNT(*) FROM fonts f WHERE f.libraryGID = l.gid) FROM libraries l ORDER BY l.rowid");
        }

        public virtual List<FAWFont> getFontsInLibraryByName(string libraryName)
        {
            // Library names aren't unique in the schema, so fonts of every library with that name
            // are returned.
            return query(readFont, "SELECT " + fontColumns + " FROM fonts f JOIN libraries l ON l.gid = f.libraryGID WHERE l.name = $0", libraryName);
        }

        #endregion

        #region server objects

        /// <summary>the libraries and sets that came from a server, without their fonts</summary>
        public virtual DRADETECArray localObjectsShallowCopy()
        {
            DRADETECArray result = new DRADETECArray();
            foreach (FACLibrary library in query(r => new FACLibrary { gid = text(r, 0), itemDisplayName = text(r, 1), itemLocalPath = text(r, 2), created = text(r, 3) },
                "SELECT gid, name, libraryPath, created FROM libraries WHERE fromServer = 1"))
            {
                result.addObject(library);
            }
            // IsStartup is taken from bit 0x08 of the set's attributes.
            foreach (FACSet set in query(r => new FACSet { gid = text(r, 0), itemDisplayName = text(r, 1), IsStartup = (r.GetInt32(2) & 0x08) != 0 },
                "SELECT gid, name, attributes FROM sets WHERE fromServer = 1"))
            {
                result.addObject(set);
            }
            return result;
        }

        /// <summary>the object with its local fonts (and, for a library, its font files) filled in</summary>
        public virtual IDDEOBase deepCopyData(IDDEOBase baseEO)
        {
            // Only an FALibrary is treated as a library; any other object is read as a set. The
            // same object is filled in and returned.
            List<FAWFont> fonts = baseEO is FALibrary ? fontsOfLibrary(baseEO.Gid) : fontsOfSet(baseEO.Gid);
            baseEO.setValueForKey(FACFont.toFAFonts(fonts.ToArray()), "fonts");
            if (baseEO is FALibrary)
            {
                baseEO.setValueForKey(new DRADETECArray(), "fontFiles");
            }
            return baseEO;
        }

        /// <summary>the fonts of a server library, as local records in its fonts directory</summary>
        private List<FAWFont> localFonts(FACLibrary library, DRADETECArray serverFonts)
        {
            // Records pair with serverFonts by index, so the conversion must return them in the
            // same order and count.
            FAWFont[] records = FACFont.toFAWFonts(serverFonts, library.itemDisplayName, DRADETECUtil.applicationTempFontsDir(library.gid));
            for (int i = 0; i < records.Length; i++)
            {
                FAFont font = (FAFont)serverFonts.objectAtIndex(i);
                // This has to run before fontName is overwritten, because it reads the file path
                // that the conversion left in fontName. Example: fontName "a.pfb" and printerName
                // "a.pfm" give "a.pfb|a.pfm"; an empty printerName adds no '|'.
                records[i].fontFilePath = records[i].fontName + (records[i].printerName.Length > 0 ? "|" + records[i].printerName : "");
                records[i].fontName = font.itemDisplayName;
                records[i].fontFamily = font.familyDisplayName;
                records[i].foundry = font.fontFoundry;
                records[i].libraryGID = library.gid;
            }
            return records.ToList();
        }

        /// <summary>
        /// A library row is written with fromServer = 1, then its fonts; a set row is written, then
        /// its links. Other object types change nothing.
        /// </summary>
        public virtual void addServerObject(IDDEOBase baseEO)
        {
            if (baseEO is FACLibrary)
            {
                FAWLibrary library = ((FACLibrary)baseEO).toFAWLibrary();
                execute("INSERT OR REPLACE INTO libraries (gid, name, libraryPath, flags, fromServer, created) VALUES ($0, $1, $2, $3, 1, $4)",
                    library.gid, library.name, library.libraryPath, library.flags, ((FACLibrary)baseEO).created);
                localFonts((FACLibrary)baseEO, ((FACLibrary)baseEO).getFonts()).ForEach(insertFont);
            }
            else if (baseEO is FACSet)
            {
                FAWSet set = ((FACSet)baseEO).toFAWSet();
                // The four positional values follow the column order of the sets table.
                execute("INSERT OR REPLACE INTO sets VALUES ($0, $1, $2, 1)", set.gid, set.name, set.attributes);
                linkFonts(set.gid, ((FACSet)baseEO).getFonts());
            }
        }

        private void linkFonts(string setGid, DRADETECArray fonts)
        {
            foreach (FAFont font in fonts.value())
            {
                // INSERT OR IGNORE keeps an existing link, so a duplicate pair doesn't fail on the
                // composite key. Links go by gid only, so the font row need not exist yet.
                execute("INSERT OR IGNORE INTO set_fonts VALUES ($0, $1)", setGid, font.gid);
            }
        }

        public virtual void removeServerObject(IDDEOBase baseEO)
        {
            if (baseEO is FALibrary)
            {
                // Removing fonts one by one also drops their set links. The database rows are
                // deleted before the font directory, and Directory.Delete throws if that directory
                // is missing.
                fontsOfLibrary(baseEO.Gid).ForEach(f => removeFont(f.gid));
                execute("DELETE FROM libraries WHERE gid = $0", baseEO.Gid);
                Directory.Delete(DRADETECUtil.applicationTempFontsDir(baseEO.Gid), true);
            }
            else
            {
                // Any object that isn't a library is treated as a set.
                execute("DELETE FROM sets WHERE gid = $0; DELETE FROM set_fonts WHERE setGID = $0", baseEO.Gid);
            }
        }

        /// <summary>removes the fonts under "removedServerFonts" from the local library or set</summary>
        public virtual void updateRemovedServerObject(IDDEOBase baseEO)
        {
            DRADETECArray removed = (DRADETECArray)baseEO.valueForKey("removedServerFonts");
            if (removed == null)
            {
                return;
            }
            if (baseEO is FALibrary)
            {
                // For a library the matching local font rows are deleted. For a set, below, only
                // the links go and the fonts stay in their libraries.
                FACFont.localFAWFontsForServerFAFonts(fontsOfLibrary(baseEO.Gid), removed).ForEach(f => removeFont(f.gid));
            }
            else
            {
                foreach (FAWFont font in FACFont.localFAWFontsForServerFAFonts(fontsOfSet(baseEO.Gid), removed))
                {
                    execute("DELETE FROM set_fonts WHERE setGID = $0 AND fontGID = $1", baseEO.Gid, font.gid);
                }
            }
        }

        /// <summary>adds the fonts under "addedServerFonts" to the local library or set</summary>
        public virtual void updateAddedServerObject(IDDEOBase baseEO)
        {
            DRADETECArray added = (DRADETECArray)baseEO.valueForKey("addedServerFonts");
            if (added == null)
            {
                return;
            }
            // Only an FACLibrary gets new font rows. Any other object is treated as a set, and its
            // added fonts are linked by gid.
            if (baseEO is FACLibrary)
            {
                localFonts((FACLibrary)baseEO, added).ForEach(insertFont);
            }
            else
            {
                linkFonts(baseEO.Gid, added);
            }
        }

        public virtual void removeEmptyServerSets()
        {
            // Local sets are never touched here, even when empty.
            execute("DELETE FROM sets WHERE fromServer = 1 AND gid NOT IN (SELECT setGID FROM set_fonts)");
        }

        #endregion

        #region validation

        public virtual void resetValidationIndex()
        {
            validationIndex = 0;
        }

        /// <summary>
        /// Does nothing when the list is empty. Otherwise it throws, numbering lines on from
        /// validationIndex. Example: index 0 and two problems give "1. a\n2. b\n", leaving index 2.
        /// </summary>
        private void fail(List<string> problems)
        {
            if (problems.Count > 0)
            {
                throw new InvalidOperationException(string.Concat(problems.Select(p => (++validationIndex) + ". " + p + "\n")));
            }
        }

        /// <summary>a library can only be removed, or lose fonts, when none of its fonts to remove is active</summary>
        public virtual bool canProcessFontRemoves(DRADETECArray removedNotifications, DRADETECArray updatedNotifications)
        {
            List<string> problems = new List<string>();
            foreach (FAPNotification notification in removedNotifications.value().Concat(updatedNotifications.value()))
            {
                IDDEOBase baseEO = notification.baseEO();
                // A removed object loses its whole fonts list, while an updated one loses only
                // removedServerFonts. Sets are never checked.
                DRADETECArray removing = notification.Type == FAPNotification.FAPNotificationType.FAPServerRemovedType
                    ? (DRADETECArray)baseEO.valueForKey("fonts") : (DRADETECArray)baseEO.valueForKey("removedServerFonts");
                if (baseEO is FALibrary && FACLibrary.hasActiveFAWFonts(FACFont.localFAWFontsForServerFAFonts(fontsOfLibrary(baseEO.Gid), removing)))
                {
                    problems.Add(notification.shortMessage() + " has active fonts to remove: deactivate them first.");
                }
            }
            fail(problems);
            return true;
        }

        /// <summary>a library to add can't take the name of a local library</summary>
        public virtual bool canProcessFontAdds(DRADETECArray addedNotifications, DRADETECArray updatedNotifications)
        {
            List<string> problems = new List<string>();
            // Local libraries are read once, before the loop.
            List<FAWLibrary> libraries = GetClientLibraries();
            foreach (FAPNotification notification in addedNotifications.value())
            {
                IDDEOBase baseEO = notification.baseEO();
                // Only a clash of the same name with a different gid counts; the same gid means
                // the same library coming back.
                if (baseEO is FALibrary && libraries.Any(l => l.name == ((FALibrary)baseEO).itemDisplayName && l.gid != baseEO.Gid))
                {
                    problems.Add(notification.shortMessage() + " has the name of a local library: rename the local library first.");
                }
            }
            fail(problems);
            return true;
        }

        /// <summary>every font a set links to must be in a local library that stays, or among the fonts to add</summary>
        public virtual bool canProcessFontLinks(DRADETECArray linkedFonts, DRADETECArray addedFonts, DRADETECArray removedFonts, DRADETECArray serverLibraries)
        {
            List<string> problems = new List<string>();
            foreach (FAFont font in linkedFonts.value())
            {
                // One query per font checks whether it exists locally.
                bool local = query(r => r.GetString(0), "SELECT gid FROM fonts WHERE gid = $0", font.gid).Count > 0;
                // A font passes if it is among the fonts to add, or if it is local and not being
                // removed. Example: a local font in a library being removed, and not added again,
                // is a problem.
                if (!addedFonts.containsObject(font) && (!local || removedFonts.containsObject(font)))
                {
                    // A null serverLibraries or an unknown libraryGID leads to the "no library you
                    // have" message.
                    FALibrary library = (FALibrary)serverLibraries?.objectAtIndexOfObjectWithGID(font.libraryGID ?? "");
                    problems.Add("Font \"" + font.itemDisplayName + "\" of a set is in " +
                        (library != null ? "library \"" + library.itemDisplayName + "\", which is not assigned to you." : "no library you have."));
                }
            }
            fail(problems);
            return true;
        }

        #endregion
    }
}
