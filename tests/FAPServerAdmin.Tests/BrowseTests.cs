/*
 * Runs the data context and its join cache against one test server that every test shares,
 * covering login success and failure, an unreachable address, sorted object lists, joins read from
 * both ends, and how the cache reacts to changed, added and removed members. Each test adds its
 * own objects through TestServer and picks them out by a GUID tag or by their gids, so data left
 * by other tests does not upset the assertions.
 */
using System;
using System.Linq;
using System.Text;
using cayenne.fapserver;
using dradetec.eof;
using dradetec.foundation;
using DataContextInterfaces;
using Xunit;

namespace FAPServerAdmin.Tests
{
    public class BrowseTests
    {
        [Fact]
        public void LoginGivesUserWithPermissionsAndSession()
        {
            FAServerDataContext context = new FAServerDataContext(TestServer.Server.Address);

            // Expects the server to accept admin/admin and to answer with a DRADETECString, while
            // the context keeps the session id and the logged-in user with its permissions.
            object result = context.registerAndLogin("admin", "admin", null, false);

            Assert.IsType<DRADETECString>(result);
            Assert.False(string.IsNullOrEmpty(context.SessionId.value()));
            Assert.Equal("admin", context.CurrentUser.RecordName);
            Assert.Contains(context.CurrentUser.Permissions, p => p.DisplayName == "allowUserToAdministerServer");
        }

        [Fact]
        public void WrongPasswordGivesReadableReason()
        {
            FAServerDataContext context = new FAServerDataContext(TestServer.Server.Address);

            DRADETECException result = Assert.IsType<DRADETECException>(context.registerAndLogin("admin", "wrong", null, false));

            // The reason arrives base64-encoded under reason_base64, so it is decoded before the
            // text is matched; a failed login must leave SessionId null.
            string reason = Encoding.UTF8.GetString(Base64.decode(((DRADETECString)result.valueForKey("reason_base64")).value()));
            Assert.Contains("Wrong user name or password", reason);
            Assert.Null(context.SessionId);
        }

        [Fact]
        public void UnreachableServerGivesNoResult()
        {
            // Binding port 0 lets the system pick a free port; stopping the listener at once
            // leaves an address where nothing listens.
            System.Net.Sockets.TcpListener probe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            probe.Start();
            int port = ((System.Net.IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            // With no server, the login call, unpacking null and fetching a join's gids are each
            // expected to give null rather than throw.
            Assert.Null(new FAServerDataContext("127.0.0.1:" + port).registerAndLogin("admin", "admin", null, false));
            FAServerDataContextCache cache = new FAServerDataContextCache(new DRADETECWebService("127.0.0.1:" + port));
            Assert.Null(cache.UnPack(null));
            Assert.Null(cache.FetchGIDs("users", new FAGroup { gid = "G" }));
        }

        [Fact]
        public void ListsComeSortedByDisplayName()
        {
            // A fresh GUID tag separates this test's objects from those other tests put on the
            // same server; the filter below also drops users without a display name.
            string tag = Guid.NewGuid().ToString();
            TestServer.Add(new FAUser { realName = "zz " + tag });
            TestServer.Add(new FAUser { realName = "aa " + tag });
            TestServer.Add(new FAGroup { itemDisplayName = "g " + tag });
            TestServer.Add(new FALibrary { itemDisplayName = "l " + tag });
            TestServer.Add(new FASet { itemDisplayName = "s " + tag });
            FAServerDataContext context = TestServer.LoggedIn();

            // Users added as zz then aa must come back aa first, so the list is sorted by display
            // name and not by insertion order.
            Assert.Equal(new[] { "aa " + tag, "zz " + tag }, context.GetUsers().Select(u => u.DisplayName).Where(n => n != null && n.EndsWith(tag)));
            Assert.Contains(context.GetGroups(), g => g.DisplayName == "g " + tag);
            Assert.Contains(context.GetLibraries(), l => l.DisplayName == "l " + tag);
            Assert.Contains(context.GetSets(null), s => s.DisplayName == "s " + tag);
            // GetSets with and without a null argument must give the same count, and every set
            // returned must point back to this context.
            Assert.Equal(context.GetSets().Count, context.GetSets(null).Count);
            Assert.Contains(context.GetPermissions(), p => p.DisplayName == "allowUserToAdministerGroup");
            Assert.All(context.GetSets(), s => Assert.Same(context, ((FASet)s).DataContext));
        }

        [Fact]
        public void SelectedObjectsReadTheirJoins()
        {
            FAUser user = TestServer.Add(new FAUser { realName = "Reader" });
            FAGroup group = TestServer.Add(new FAGroup { itemDisplayName = "Readers" });
            FASet set = TestServer.Add(new FASet { itemDisplayName = "Body" });
            FALibrary library = TestServer.Add(new FALibrary { itemDisplayName = "Serif" });
            FAFont font = TestServer.Add(new FAFont { itemDisplayName = "Garamond", familyDisplayName = "Garamond" });
            FAFontLicense license = TestServer.Add(new FAFontLicense { itemDisplayName = "Garamond 10 seats" });
            // Takes whichever permission the server lists first, since this test adds none of its
            // own.
            FAPermission permission = (FAPermission)TestServer.LoggedIn().GetPermissions()[0];
            // Each join is linked from one side only; the reads below check both sides, for
            // example readUser.Groups after the user is linked into the group's users.
            TestServer.Link(group, "users", user);
            TestServer.Link(group, "sets", set);
            TestServer.Link(group, "libraries", library);
            TestServer.Link(group, "permissions", permission);
            TestServer.Link(user, "permissions", permission);
            TestServer.Link(set, "users", user);
            TestServer.Link(set, "fonts", font);
            TestServer.Link(library, "fonts", font);
            TestServer.Link(library, "fontLicenses", license);
            FAServerDataContext context = TestServer.LoggedIn();

            IUser readUser = context.GetUser(user.gid);
            Assert.Equal("Readers", readUser.Groups.Single().DisplayName);
            Assert.Equal(permission.gid, readUser.Permissions.Single().Gid);
            IGroup readGroup = context.GetGroup(group.gid);
            Assert.Equal("Reader", readGroup.Users.Single().DisplayName);
            Assert.Equal("Body", readGroup.Sets.Single().DisplayName);
            Assert.Equal("Serif", readGroup.Libraries.Single().DisplayName);
            Assert.Equal(permission.gid, readGroup.Permissions.Single().Gid);
            ISet readSet = context.GetSet(set.gid);
            Assert.Equal("Garamond", ((FAFont)readSet.Fonts.Single()).FontFamily);
            Assert.Equal("Readers", readSet.Groups.Single().DisplayName);
            Assert.Equal("Reader", readSet.Users.Single().DisplayName);
            ILibrary readLibrary = context.GetLibrary(library.gid);
            Assert.Equal(font.gid, readLibrary.Fonts.Single().Gid);
            Assert.Equal("Readers", readLibrary.Groups.Single().DisplayName);
            Assert.Equal(license.gid, readLibrary.FontLicenses.Single().Gid);
            // An unknown gid gives null instead of an object.
            Assert.Null(context.GetUser(Guid.NewGuid().ToString()));
        }

        [Fact]
        public void JoinCacheAnswersUnchangedJoinsAndSeesChanges()
        {
            FAGroup group = TestServer.Add(new FAGroup { itemDisplayName = "Cached" });
            FAUser first = TestServer.Add(new FAUser { realName = "First" });
            FAUser second = TestServer.Add(new FAUser { realName = "Second" });
            TestServer.Link(group, "users", first);
            TestServer.Link(group, "users", second);
            FAServerDataContext context = TestServer.LoggedIn();
            // A second cache on the same address reports DateTime.MinValue for a join it has never
            // read.
            FAServerDataContextCache cache = new FAServerDataContextCache(new DRADETECWebService(TestServer.Server.Address), true);
            Assert.Equal(DateTime.MinValue, cache.ReadLastModified("users", group));
            // Reads the group's users through the context on every call and sorts the names, so
            // only membership and names count, not order.
            Func<string[]> names = () => context.GetGroup(group.gid).Users.Select(u => u.DisplayName).OrderBy(n => n).ToArray();
            Assert.Equal(new[] { "First", "Second" }, names());

            // a change the fingerprint can't see: the cached join answers
            first.realName = "Renamed";
            Assert.Equal(new[] { "First", "Second" }, names());

            // a newer lastModified: the changed objects are fetched
            first.lastModified = TestServer.Server.Store.stamp();
            // The store's stamp is always later than every stamp it gave before, so first's
            // lastModified is now newer than anything the cache has seen.
            Assert.Equal(new[] { "Renamed", "Second" }, names());

            // other members: the gids show what went and what came
            FAUser third = TestServer.Add(new FAUser { realName = "Third" });
            // unlink goes straight to the store, which also drops the mirrored user-to-group
            // entry.
            TestServer.Server.Store.unlink(group.gid, "users", second.gid);
            TestServer.Link(group, "users", third);
            Assert.Equal(new[] { "Renamed", "Third" }, names());

            // Emptying the join checks that no names come back once no member is left; the
            // server's gid hash for an empty join is an empty string.
            TestServer.Server.Store.unlink(group.gid, "users", first.gid);
            TestServer.Server.Store.unlink(group.gid, "users", third.gid);
            Assert.Empty(names());
        }
    }
}
