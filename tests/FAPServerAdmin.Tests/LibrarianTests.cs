/*
 * Tests the librarian side, which mirrors server libraries, sets and fonts into a local SQLite
 * database and font folder. Helpers make a temporary database path and run raw SQL on it. Other
 * helpers store libraries, fonts and font files on the test server, with the file bytes kept in
 * the store. A Synchronizer built from a logged-in context and a database path is used as Check,
 * then Problems or Run. Check lists added, updated or removed objects, and after Run a new Check
 * is expected to find nothing.
 */
using System;
using System.IO;
using System.Linq;
using cayenne.fapserver;
using dradetec.foundation;
using FAPLibrarian;
using Microsoft.Data.Sqlite;
using Xunit;

namespace FAPServerAdmin.Tests
{
    public class LibrarianTests
    {
        private static string NewDatabase()
        {
            // A fresh GUID makes each database path unique, so tests do not share tables.
            return Path.Combine(Path.GetTempPath(), "fap-" + Guid.NewGuid() + ".db");
        }

        private static void Sql(string database, string sql)
        {
            // The connection is disposed after one command, whose text may hold several statements
            // separated by semicolons.
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + database))
            {
                connection.Open();
                SqliteCommand command = connection.CreateCommand();
                command.CommandText = sql;
                command.ExecuteNonQuery();
            }
        }

        private static FALibrary ServerLibrary(string name)
        {
            return TestServer.Add(new FALibrary { itemDisplayName = name });
        }

        private static FAFont ServerFont(FALibrary library, string fileName, byte[] bytes)
        {
            // The file name is kept on the font and, with a folder prefix, on its font file; the
            // library gid ties both to the library.
            FAFont font = TestServer.Add(new FAFont { itemDisplayName = fileName, familyDisplayName = "Family", fontFileName = fileName,
                fontType = "OpenType", fontPrinterFontName = "", fontFoundry = "Co", libraryGID = library.gid });
            TestServer.Link(library, "fonts", font);
            FAFontFile file = TestServer.Add(new FAFontFile { fileName = "F/Family/Co/" + fileName, byteLength = bytes.Length.ToString(), libraryGID = library.gid });
            lock (TestServer.Server.Store)
            {
                // File bytes are held in the store under the font file's gid and written under a
                // lock on the store.
                TestServer.Server.Store.FileBytes[file.gid] = bytes;
            }
            TestServer.Link(library, "fontFiles", file);
            return font;
        }

        private static FAServerDataContext NewUser(out FAGroup group)
        {
            // A random record name keeps each user distinct; the user is put in a fresh group that
            // tests later link libraries and sets to.
            FAUser user = TestServer.Add(new FAUser { recordName = Guid.NewGuid().ToString(), password = "pw" });
            group = TestServer.Add(new FAGroup { itemDisplayName = "Sync group" });
            TestServer.Link(user, "groups", group);
            return TestServer.LoggedIn(user.recordName, "pw");
        }

        [Fact]
        public void ClientLibrariesAndTheirFontsAreReadForUpload()
        {
            string database = NewDatabase();
            ClientDataContext client = new ClientDataContext(database);
            client.OpenDB();
            Sql(database, "INSERT INTO libraries (gid, name, libraryPath) VALUES ('L1', 'Local Serif', '/fonts/serif'), ('L2', 'Local Sans', '/fonts/sans');" +
                "INSERT INTO fonts VALUES ('F1', 'L1', 'Serif Regular', 'Serif', 'Co', 'TrueType', '/fonts/serif/a.ttf|/fonts/serif/a.pfm', 'Serif-Regular', 1)," +
                "('F2', 'L1', 'Serif Bold', 'Serif', 'Co', 'TrueType', '/fonts/serif/b.ttf', 'Serif-Bold', 0), ('F3', 'L2', 'Sans', 'Sans', 'Co', 'OpenType', '/fonts/sans/c.otf', '', 0)");

            FAPLibrary[] libraries = client.GetClientLibraries().Select(l => new FAPLibrary(l)).ToArray();
            FAWFont[] fonts = client.getFontsInLibraryByName("Local Serif").OrderBy(f => f.gid).ToArray();
            client.CloseDB();
            // CloseDB is called twice, and the second call must not throw.
            client.CloseDB();

            Assert.Equal(new[] { "Local Serif", "Local Sans" }, libraries.Select(l => l.DisplayName));
            // Font counts are per library: two fonts in L1 and one in L2.
            Assert.Equal(new[] { 2, 1 }, libraries.Select(l => l.NumberOfFonts));
            Assert.Equal("/fonts/serif", libraries[0].LibraryPath);
            Assert.Equal(new[] { "F1", "F2" }, fonts.Select(f => f.gid));
            Assert.Equal("/fonts/serif/a.ttf|/fonts/serif/a.pfm", fonts[0].fontFilePath);
            Assert.Equal("Serif", fonts[0].fontFamily);
            // The result is true because F1 has its last column set to 1 and the others 0.
            Assert.True(FACLibrary.hasActiveFAWFonts(fonts.ToList()));
        }

        [Fact]
        public void ServerObjectsConvertForTheLocalDatabase()
        {
            FACLibrary library = new FACLibrary { gid = Guid.NewGuid().ToString() };
            library.setValueForKey(DRADETECArray.arrayWithObject(new FAFont { gid = "F", fontFileName = "a.otf", fontType = "(OpenType)" }), "fonts");

            // The converted font's name is the library's temp font folder plus its file name, and
            // the printer name is empty when none was set.
            FAWFont font = library.toFAWFonts().Single();

            Assert.Equal(DRADETECUtil.applicationTempFontsDir(library.gid) + "a.otf", font.fontName);
            Assert.Equal("", font.printerName);

            FALibrary server = new FALibrary { gid = Guid.NewGuid().ToString(), itemDisplayName = "Serif", created = "2026-03-05 10:00:00" };
            server.setValueForKey(DRADETECArray.arrayWithObject(new FAFontFile { byteLength = "1536" }), "fontFiles");
            // The size comes from byteLength: 1536 bytes is shown as 1.5 KB.
            Assert.Equal("New Library \"Serif\", 1.5 KB, March 5, 2026",
                new FAPNotification(server, FAPNotification.FAPNotificationType.FAPServerAddedType).Message);
        }

        [Fact]
        public void SynchronizeBringsAssignedObjectsIntoTheLocalDatabase()
        {
            FAGroup group;
            FAServerDataContext context = NewUser(out group);
            FALibrary library = ServerLibrary("Sync Serif " + Guid.NewGuid());
            FAFont regular = ServerFont(library, "regular.otf", new byte[] { 1, 2, 3 });
            FAFont bold = ServerFont(library, "bold.ttf", new byte[] { 4, 5 });
            FASet set = TestServer.Add(new FASet { itemDisplayName = "Sync set" });
            TestServer.Link(set, "fonts", regular);
            TestServer.Link(group, "libraries", library);
            TestServer.Link(group, "sets", set);
            string fontDir = DRADETECUtil.applicationTempFontsDir(library.gid);
            Synchronizer sync = new Synchronizer(context, NewDatabase());

            // Two objects are new to this user: the library and the set.
            Assert.Equal(2, sync.Check().Notifications.Count(n => n.Type == FAPNotification.FAPNotificationType.FAPServerAddedType));
            Assert.Equal("", sync.Problems());
            sync.Run();

            ClientDataContext client = sync.ClientContext;
            client.OpenDB();
            Assert.Equal(2, client.GetClientLibraries().Single(l => l.gid == library.gid).numberOfFonts);
            // Downloaded fonts are recorded with a path in the library's temp font folder, and
            // their bytes are written there.
            Assert.Equal(fontDir + "regular.otf", client.getFontsInLibraryByName(library.itemDisplayName).Single(f => f.gid == regular.gid).fontFilePath);
            Assert.Equal(1, ((FACSet)client.deepCopyData(new FACSet { gid = set.gid })).getFonts().count());
            client.CloseDB();
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(fontDir + "regular.otf"));
            Assert.Equal(new byte[] { 4, 5 }, File.ReadAllBytes(fontDir + "bold.ttf"));
            Assert.Empty(sync.Check().Notifications);

            // the set gains a font and the library a new one: both are updated
            FAFont italic = ServerFont(library, "italic.otf", new byte[] { 6 });
            TestServer.Link(set, "fonts", bold);
            // Two updates are expected: the library gains the italic font and the set gains the
            // bold one.
            Assert.Equal(2, sync.Check().Notifications.Count(n => n.Type == FAPNotification.FAPNotificationType.FAPServerUpdatedType));
            sync.Run();
            client.OpenDB();
            Assert.Equal(2, ((FACSet)client.deepCopyData(new FACSet { gid = set.gid })).getFonts().count());
            Assert.Equal(3, client.GetClientLibraries().Single(l => l.gid == library.gid).numberOfFonts);
            client.CloseDB();
            Assert.Equal(new byte[] { 6 }, File.ReadAllBytes(fontDir + "italic.otf"));
            Assert.Empty(sync.Check().Notifications);

            // no longer assigned: removed locally
            TestServer.Server.Store.unlink(group.gid, "sets", set.gid);
            // Unlinking the set gives one removed notification, and Run deletes it from the local
            // objects.
            Assert.Equal(FAPNotification.FAPNotificationType.FAPServerRemovedType, sync.Check().Notifications.Single().Type);
            sync.Run();
            client.OpenDB();
            Assert.DoesNotContain(client.localObjectsShallowCopy().value(), o => ((dradetec.eof.IDDEOBase)o).Gid == set.gid);
            client.CloseDB();
            Assert.Empty(sync.Check().Notifications);
        }

        [Fact]
        public void ChecksNumberEachProblemThatStopsASynchronize()
        {
            FAGroup group;
            FAServerDataContext context = NewUser(out group);
            FALibrary active = ServerLibrary("Active " + Guid.NewGuid());
            FAFont activeFont = ServerFont(active, "active.otf", new byte[] { 1 });
            TestServer.Link(group, "libraries", active);
            string database = NewDatabase();
            Synchronizer sync = new Synchronizer(context, database);
            // The first Check and Run bring the library in; the raw update then sets flags to 1 on
            // its font, marking it active locally.
            sync.Check().Run();
            Sql(database, "UPDATE fonts SET flags = 1 WHERE gid = '" + activeFont.gid + "'");

            // Three problems are set up: the active library is unassigned, an assigned library
            // shares a local library's name, and a set's font sits in an unassigned library.
            TestServer.Server.Store.unlink(group.gid, "libraries", active.gid);
            FALibrary clash = ServerLibrary("Clash " + Guid.NewGuid());
            TestServer.Link(group, "libraries", clash);
            Sql(database, "INSERT INTO libraries (gid, name) VALUES ('LOCAL', '" + clash.itemDisplayName + "')");
            FALibrary elsewhere = ServerLibrary("Elsewhere");
            FASet set = TestServer.Add(new FASet { itemDisplayName = "Linking set" });
            TestServer.Link(set, "fonts", ServerFont(elsewhere, "elsewhere.otf", new byte[] { 2 }));
            TestServer.Link(group, "sets", set);

            string[] problems = sync.Check().Problems().Split('\n', StringSplitOptions.RemoveEmptyEntries);

            // Problems numbers the lines from 1 in that order, one line per problem.
            Assert.Equal(3, problems.Length);
            Assert.StartsWith("1. Library \"" + active.itemDisplayName + "\" has active fonts", problems[0]);
            Assert.StartsWith("2. Library \"" + clash.itemDisplayName + "\" has the name of a local library", problems[1]);
            Assert.Equal("3. Font \"elsewhere.otf\" of a set is in library \"Elsewhere\", which is not assigned to you.", problems[2]);
        }
    }
}
