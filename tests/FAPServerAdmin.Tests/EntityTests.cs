/*
 * Checks entity objects by themselves: a user with loaded groups survives encoding and decoding as
 * equal and not dirty. Group membership edits must appear as ordered update actions in the object
 * dictionary. A library without a data context keeps a local, empty font list.
 */
using System.Linq;
using cayenne.fapserver;
using dradetec.eof;
using dradetec.foundation;
using dradetec.xml;
using Xunit;

namespace FAPServerAdmin.Tests
{
    public class EntityTests
    {
        [Fact]
        public void UserWithLoadedGroupsComesBackEqualAndNotDirty()
        {
            FAGroup group = new FAGroup { gid = "G1", itemDisplayName = "Design" };
            FAUser user = new FAUser { gid = "U1", realName = "Ann & Bob", recordName = "ann", lastModified = "2026-12-01 10:00:00" };
            user.setGroups(DRADETECArray.arrayWithObject(group));
            // Setting a join marks the user dirty.
            Assert.True(user.IsDirty);

            FAUser decoded = (FAUser)DRADETECDecoder.decodeRootObjectFromXML(DRADETECEncoder.toString(user));

            // The original is dirty and the decoded copy is not, yet they must be equal; decoding
            // must not count as an edit.
            Assert.Equal(user, decoded);
            Assert.False(decoded.IsDirty);
            Assert.Equal("Ann & Bob", decoded.DisplayName);
            Assert.Equal("2026-12-01 10:00:00", decoded.LastModifiedDate);
            FAGroup decodedGroup = (FAGroup)decoded.Groups[0];
            Assert.Equal("Design", decodedGroup.DisplayName);
            Assert.False(decodedGroup.IsDirty);
        }

        [Fact]
        public void GroupMembershipEditsAreCarriedByObjectDictionary()
        {
            FAUser member = TestServer.Add(new FAUser { realName = "Member" });
            FAGroup stored = TestServer.Add(new FAGroup { itemDisplayName = "Editors" });
            TestServer.Link(stored, "users", member);
            FAGroup group = (FAGroup)TestServer.LoggedIn().GetGroup(stored.gid);
            FAUser added = new FAUser { gid = "U1" };
            FAUser removed = new FAUser { gid = "U2" };

            // U1 and U2 exist only locally; U2 was never a member, yet its removal is still
            // recorded.
            group.AddToUsers(added);
            group.RemoveFromUsers(removed);

            // the stored member stays, the added one is listed once
            Assert.Equal(new[] { member.gid, "U1" }, group.Users.Select(u => u.Gid));
            DRADETECDictionary dictionary = group.objectDictionary();
            Assert.Equal("FAGroup", ((DRADETECString)dictionary.valueForKey("objectClassName")).value());
            Assert.Equal(stored.gid, ((DRADETECString)((DRADETECDictionary)dictionary.valueForKey("attributes")).valueForKey("gid")).value());
            // Exactly two actions are expected, in call order, each naming the users join and the
            // other object by objectGID inside objectURL.
            DRADETECArray actions = (DRADETECArray)dictionary.valueForKey("updateActions");
            Assert.Equal(2, actions.count());
            DRADETECDictionary first = (DRADETECDictionary)actions.objectAtIndex(0);
            DRADETECDictionary second = (DRADETECDictionary)actions.objectAtIndex(1);
            Assert.Equal("addTo", ((DRADETECString)first.valueForKey("action")).value());
            Assert.Equal("users", ((DRADETECString)first.valueForKey("joinName")).value());
            Assert.Equal("U1", ((DRADETECString)((DRADETECDictionary)first.valueForKey("objectURL")).valueForKey("objectGID")).value());
            Assert.Equal("removeFrom", ((DRADETECString)second.valueForKey("action")).value());
            Assert.Equal("U2", ((DRADETECString)((DRADETECDictionary)second.valueForKey("objectURL")).valueForKey("objectGID")).value());
        }

        [Fact]
        public void JoinOfLibraryWithoutDataContextIsEmptyAndSendsNothing()
        {
            FALibrary library = new FALibrary();

            Assert.Empty(library.Fonts);
            // Adding to the Fonts list changes only the local list; getFontFiles stays empty, so
            // nothing is sent.
            library.Fonts.Add(new FAFont { gid = "F1" });
            Assert.Single(library.Fonts);
            Assert.Equal(0, library.getFontFiles().count());
        }
    }
}
