// Stand-in for the FontAgent Pro server: its in-memory store of objects, joins, font bytes and sessions.
using System;
using System.Linq;
using System.Collections.Generic;
using cayenne.fapserver;
using dradetec.eof;

namespace FAPServer
{
    public class FAPServerSession
    {
        public string UserGid;
        public System.Text.StringBuilder Upload = new System.Text.StringBuilder();
        public List<string> Chunks = new List<string>();
    }

    public class FAPServerStore
    {
        // each join and the join on the other side that mirrors it
        private static readonly string[][] inverses = new string[][] {
            new[] { "FAUser", "groups", "FAGroup", "users" },
            new[] { "FAUser", "permissions", "FAPermission", "users" },
            new[] { "FAUser", "libraries", "FALibrary", "users" },
            new[] { "FAUser", "sets", "FASet", "users" },
            new[] { "FAGroup", "permissions", "FAPermission", "groups" },
            new[] { "FAGroup", "sets", "FASet", "groups" },
            new[] { "FAGroup", "libraries", "FALibrary", "groups" },
            new[] { "FALibrary", "fonts", "FAFont", "libraries" },
            new[] { "FALibrary", "fontFiles", "FAFontFile", "libraries" },
            new[] { "FALibrary", "fontLicenses", "FAFontLicense", "libraries" },
            new[] { "FASet", "fonts", "FAFont", "sets" },
            new[] { "FASet", "fontFiles", "FAFontFile", "sets" },
        };

        private readonly Dictionary<string, IDDEOBase> objects = new Dictionary<string, IDDEOBase>();
        private readonly List<string[]> links = new List<string[]>();
        private DateTime lastStamp = DateTime.MinValue;

        public readonly Dictionary<string, byte[]> FileBytes = new Dictionary<string, byte[]>();
        public readonly Dictionary<string, FAPServerSession> Sessions = new Dictionary<string, FAPServerSession>();
        public readonly HashSet<string> ActiveFonts = new HashSet<string>();

        /// <summary>a new time, one second or more after the one before, so that the client's cache sees every change</summary>
        public string stamp()
        {
            DateTime now = DateTime.Now;
            now = now.AddTicks(-(now.Ticks % TimeSpan.TicksPerSecond));
            lastStamp = now > lastStamp ? now : lastStamp.AddSeconds(1);
            return lastStamp.ToString("yyyy-MM-dd HH:mm:ss");
        }

        public static string className(IDDEOBase anObject)
        {
            return anObject.metaInfo().entityName();
        }

        /// <summary>stores a shallow copy of the object's attributes, with a new gid when it has none</summary>
        public IDDEOBase insert(IDDEOBase anObject)
        {
            IDDEOBase copy = (IDDEOBase)Activator.CreateInstance(anObject.GetType());
            foreach(string name in anObject.metaInfo().attributes())
            {
                copy.setValueForKey(anObject.valueForKey(name), name);
            }
            if(copy.Gid == null)
            {
                copy.Gid = Guid.NewGuid().ToString().ToUpper();
            }
            copy.setValueForKey(stamp(), "lastModified");
            if(copy.valueForKey("created") == null)
            {
                copy.setValueForKey(copy.LastModifiedDate, "created");
            }
            copy.IsDirty = false;
            objects[copy.Gid] = copy;
            return copy;
        }

        public IDDEOBase find(string gid)
        {
            IDDEOBase result;
            objects.TryGetValue(gid ?? "", out result);
            return result;
        }

        public List<IDDEOBase> objectsOfClass(string name)
        {
            return objects.Values.Where(o => className(o) == name).ToList();
        }

        public void delete(string gid)
        {
            objects.Remove(gid);
            links.RemoveAll(l => l[0] == gid || l[2] == gid);
        }

        private string[] inverse(string owner, string joinName)
        {
            string ownerClass = className(find(owner));
            foreach(string[] i in inverses)
            {
                if(i[0] == ownerClass && i[1] == joinName)
                {
                    return new[] { i[2], i[3] };
                }
                if(i[2] == ownerClass && i[3] == joinName)
                {
                    return new[] { i[0], i[1] };
                }
            }
            return null;
        }

        /// <summary>adds member to the join of owner and to the mirrored join; a member already there changes nothing</summary>
        public void link(string owner, string joinName, string member)
        {
            if(find(owner) == null || find(member) == null || members(owner, joinName).Contains(member))
            {
                return;
            }
            links.Add(new[] { owner, joinName, member });
            string[] other = inverse(owner, joinName);
            if(other != null)
            {
                links.Add(new[] { member, other[1], owner });
            }
        }

        public void unlink(string owner, string joinName, string member)
        {
            links.RemoveAll(l => l[0] == owner && l[1] == joinName && l[2] == member);
            string[] other = inverse(owner, joinName);
            if(other != null)
            {
                links.RemoveAll(l => l[0] == member && l[1] == other[1] && l[2] == owner);
            }
        }

        public List<string> members(string owner, string joinName)
        {
            return links.Where(l => l[0] == owner && l[1] == joinName).Select(l => l[2]).ToList();
        }

        public List<IDDEOBase> join(string owner, string joinName)
        {
            return members(owner, joinName).Select(find).Where(o => o != null).ToList();
        }
    }
}
