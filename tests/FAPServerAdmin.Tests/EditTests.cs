/*
 * Exercises the server data context against the test server: creating and adding objects, editing
 * joins, reverting, deleting, and refusing writes without a login. Objects are first stored
 * directly with TestServer.Add and tied with TestServer.Link. A logged-in context then reads them,
 * the test edits them through the interface types, and UpdateObject or a delete call sends the
 * change. Results are read back through the same context's getters and matched by gid, since
 * objects from other tests may be present in the shared store.
 */
using System;
using System.Linq;
using cayenne.fapserver;
using dradetec.foundation;
using DataContextInterfaces;
using Xunit;

namespace FAPServerAdmin.Tests
{
    public class EditTests
    {
        [Fact]
        public void AddedObjectsAreListedUnderTheirNewName()
        {
            FAServerDataContext context = TestServer.LoggedIn();

            // Each Create call makes a local object that UpdateObject then sends; AddLibrary and
            // AddSet instead take a filled object and return the added one.
            IUser user = context.CreateUser();
            context.UpdateObject(user);
            IGroup group = context.CreateGroup();
            context.UpdateObject(group);
            ISet set = context.CreateSet(null);
            context.UpdateObject(set);
            ILibrary library = context.CreateLibrary();
            context.UpdateObject(library);
            ILibrary added = context.AddLibrary(new FALibrary { itemDisplayName = "Added library" });
            ISet addedSet = context.AddSet(new FASet { itemDisplayName = "Added set" });

            // Objects saved without a name are listed as Unknown, and the user also gets record
            // name unknown in lower case.
            Assert.Equal("unknown", ((FAUser)context.GetUsers().Single(u => u.Gid == user.Gid)).recordName);
            Assert.Equal("Unknown", context.GetUsers().Single(u => u.Gid == user.Gid).DisplayName);
            Assert.Equal("Unknown", context.GetGroups().Single(g => g.Gid == group.Gid).DisplayName);
            Assert.Equal("Unknown", context.GetSets().Single(s => s.Gid == set.Gid).DisplayName);
            Assert.Equal("Unknown", context.GetLibraries().Single(l => l.Gid == library.Gid).DisplayName);
            Assert.Equal("Added library", context.GetLibraries().Single(l => l.Gid == added.Gid).DisplayName);
            Assert.Equal("Added set", context.GetSets().Single(s => s.Gid == addedSet.Gid).DisplayName);
        }

        [Fact]
        public void SavedEditsShowOnBothSidesOfEachJoin()
        {
            FAUser oldUser = TestServer.Add(new FAUser { realName = "Old member" });
            FAUser newUser = TestServer.Add(new FAUser { realName = "New member" });
            FAGroup oldGroup = TestServer.Add(new FAGroup { itemDisplayName = "Old group" });
            FAGroup group = TestServer.Add(new FAGroup { itemDisplayName = "Editors" });
            FASet oldSet = TestServer.Add(new FASet { itemDisplayName = "Old set" });
            FASet newSet = TestServer.Add(new FASet { itemDisplayName = "New set" });
            FALibrary oldLibrary = TestServer.Add(new FALibrary { itemDisplayName = "Old library" });
            FALibrary newLibrary = TestServer.Add(new FALibrary { itemDisplayName = "New library" });
            FAFont oldFont = TestServer.Add(new FAFont { itemDisplayName = "Old font" });
            FAFont newFont = TestServer.Add(new FAFont { itemDisplayName = "New font" });
            // Setup: the group holds the old user, set and library; the new user is already in
            // another group; the old set holds the old font; the old library holds both fonts.
            TestServer.Link(group, "users", oldUser);
            TestServer.Link(group, "sets", oldSet);
            TestServer.Link(group, "libraries", oldLibrary);
            TestServer.Link(newUser, "groups", oldGroup);
            TestServer.Link(oldSet, "fonts", oldFont);
            TestServer.Link(oldLibrary, "fonts", oldFont);
            TestServer.Link(oldLibrary, "fonts", newFont);
            FAServerDataContext context = TestServer.LoggedIn();
            // The permission list is read once so entries can be added and removed by index; at
            // least three permissions must exist.
            IPermission[] permissions = context.GetPermissions().ToArray();

            FAGroup editedGroup = (FAGroup)context.GetGroup(group.gid);
            // Before editing, each join of the group holds the one object linked above and it has
            // no permissions.
            Assert.Single(editedGroup.Users); Assert.Single(editedGroup.Sets); Assert.Single(editedGroup.Libraries); Assert.Empty(editedGroup.Permissions);
            editedGroup.DisplayName = "Editors 2";
            editedGroup.AddToUsers(context.GetUser(newUser.gid));
            editedGroup.RemoveFromUsers(context.GetUser(oldUser.gid));
            editedGroup.AddToSets(context.GetSet(newSet.gid));
            editedGroup.RemoveFromSets(context.GetSet(oldSet.gid));
            editedGroup.AddToLibraries(context.GetLibrary(newLibrary.gid));
            editedGroup.RemoveFromLibraries(context.GetLibrary(oldLibrary.gid));
            editedGroup.addToPermissions((FAPermission)permissions[0]);
            editedGroup.addToPermissions((FAPermission)permissions[1]);
            // Permission 0 is added and then removed before saving, so only permission 1 should be
            // saved.
            editedGroup.removeFromPermissions((FAPermission)permissions[0]);
            // One UpdateObject sends the name change and every join edit together.
            context.UpdateObject(editedGroup);

            IUser editedUser = context.GetUser(newUser.gid);
            // The new user shows two groups, the one linked directly and the edited group, so the
            // group edit is visible from the user side.
            Assert.Equal(2, editedUser.Groups.Count); Assert.Empty(editedUser.Permissions);
            editedUser.RemoveFromGroups(context.GetGroup(oldGroup.gid));
            editedUser.AddToPermissions(permissions[2]);
            context.UpdateObject(editedUser);

            ISet editedSet = context.GetSet(oldSet.gid);
            Assert.Single(editedSet.Fonts);
            // The added font is taken from the library's font list, because the set does not yet
            // hold it.
            editedSet.AddToFonts(context.GetLibrary(oldLibrary.gid).Fonts.Single(f => f.Gid == newFont.gid));
            editedSet.RemoveFromFonts(editedSet.Fonts.Single(f => f.Gid == oldFont.gid));
            context.UpdateObject(editedSet);

            ILibrary editedLibrary = context.GetLibrary(oldLibrary.gid);
            // The library drops the old font after the set has already dropped it.
            editedLibrary.RemoveFromFonts(editedLibrary.Fonts.Single(f => f.Gid == oldFont.gid));
            context.UpdateObject(editedLibrary);

            // Each join is checked from both ends: the group lists the new user, set, library and
            // permission, and those objects list the group back.
            IGroup savedGroup = context.GetGroup(group.gid);
            Assert.Equal("Editors 2", savedGroup.DisplayName);
            Assert.Equal(new[] { newUser.gid }, savedGroup.Users.Select(u => u.Gid));
            Assert.Equal(new[] { newSet.gid }, savedGroup.Sets.Select(s => s.Gid));
            Assert.Equal(new[] { newLibrary.gid }, savedGroup.Libraries.Select(l => l.Gid));
            Assert.Equal(new[] { permissions[1].Gid }, savedGroup.Permissions.Select(p => p.Gid));
            IUser savedUser = context.GetUser(newUser.gid);
            Assert.Equal(new[] { group.gid }, savedUser.Groups.Select(g => g.Gid));
            Assert.Equal(new[] { permissions[2].Gid }, savedUser.Permissions.Select(p => p.Gid));
            // The old user was only in this group, so its groups become empty.
            Assert.Empty(context.GetUser(oldUser.gid).Groups);
            Assert.Equal(new[] { group.gid }, context.GetSet(newSet.gid).Groups.Select(g => g.Gid));
            Assert.Equal(new[] { newFont.gid }, context.GetSet(oldSet.gid).Fonts.Select(f => f.Gid));
            Assert.Equal(new[] { newFont.gid }, context.GetLibrary(oldLibrary.gid).Fonts.Select(f => f.Gid));
            Assert.Equal(new[] { group.gid }, context.GetLibrary(newLibrary.gid).Groups.Select(g => g.Gid));
        }

        [Fact]
        public void RevertFetchesTheServersState()
        {
            FAServerDataContext context = TestServer.LoggedIn();
            IUser user = context.CreateUser();
            context.UpdateObject(user);
            // This change is made after saving and never sent.
            user.DisplayName = "Unsaved";

            // Fetching again by type and gid must give the saved name and an object that is not
            // dirty.
            IEntity reverted = context.FetchObject(user.GetType(), user.Gid) as IEntity;

            Assert.Equal("Unknown", reverted.DisplayName);
            Assert.False(reverted.IsDirty);
        }

        [Fact]
        public void DeletedObjectsLeaveListsAndJoins()
        {
            FAUser user = TestServer.Add(new FAUser { realName = "Leaving" });
            FAGroup group = TestServer.Add(new FAGroup { itemDisplayName = "Staying" });
            FASet set = TestServer.Add(new FASet { itemDisplayName = "Leaving set" });
            FALibrary library = TestServer.Add(new FALibrary { itemDisplayName = "Leaving library" });
            TestServer.Link(group, "users", user);
            TestServer.Link(group, "sets", set);
            TestServer.Link(group, "libraries", library);
            FAServerDataContext context = TestServer.LoggedIn();

            // Three delete routes are used: DeleteObject on a fetched user, and RemoveSet and
            // RemoveLibrary by gid.
            context.DeleteObject(context.GetUser(user.gid));
            context.RemoveSet(set.gid);
            context.RemoveLibrary(library.gid);

            Assert.DoesNotContain(context.GetUsers(), u => u.Gid == user.gid);
            Assert.DoesNotContain(context.GetSets(), s => s.Gid == set.gid);
            Assert.DoesNotContain(context.GetLibraries(), l => l.Gid == library.gid);
            // The group itself stays, but its joins to the deleted objects must be gone.
            IGroup staying = context.GetGroup(group.gid);
            Assert.Empty(staying.Users);
            Assert.Empty(staying.Sets);
            Assert.Empty(staying.Libraries);
        }

        [Fact]
        public void WriteWithoutSessionIsRefused()
        {
            // This context is built from the server address alone and never logs in.
            FAServerDataContext context = new FAServerDataContext(TestServer.Server.Address);

            // insertObject returns the exception object rather than throwing, and UpdateObject
            // returns null.
            Assert.IsType<DRADETECException>(context.insertObject(new FALibrary { gid = Guid.NewGuid().ToString().ToUpper() }));
            Assert.Null(context.UpdateObject(new FAGroup { gid = "G" }));
        }
    }
}
