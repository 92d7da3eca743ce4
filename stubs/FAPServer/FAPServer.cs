// Stand-in for the FontAgent Pro server: answers every selector of the client protocol from FAPServerStore,
// reading requests and writing answers with the project's own IDDXML coder. Listens on 127.0.0.1 only, with plain sockets, so it needs no URL reservation.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Collections.Generic;
using cayenne.fapserver;
using dradetec.eof;
using dradetec.foundation;
using dradetec.xml;

namespace FAPServer
{
    public class FAPServer
    {
        private static readonly string[] permissionCatalogue = {
            "allowUserToAdministerServer", "allowUserToAdministerGroup", "allowUserToUploadLibraries", "allowUserToSynchronizeFonts" };

        private static readonly string[] writes = {
            "insertObject:", "insertObject:fetchSpec:", "updateObject:", "deleteObjectWithURL:", "beginLongTransaction:objectURL:",
            "completeLongTransaction:objectURL:", "addFonts:objectURL:", "uploadBytes:", "addBase64FileBytes:objectURL:",
            "addFontFiles:objectURL:", "activateFont:", "deactivateFont:" };

        private readonly TcpListener listener;
        private readonly HashSet<string> loggedIn = new HashSet<string>();

        public FAPServerStore Store { get; } = new FAPServerStore();
        private const string buildNumber = "5044";
        public string Address { get; }

        public FAPServer(int port, string user, string password)
        {
            Address = "127.0.0.1:" + port;
            listener = new TcpListener(IPAddress.Loopback, port);
            IDDEOBase admin = Store.insert(new FAUser { recordName = user, password = password, realName = "Administrator" });
            for(int i = 0; i < permissionCatalogue.Length; i++)
            {
                IDDEOBase permission = Store.insert(new FAPermission { itemDisplayName = permissionCatalogue[i], itemTag = (i + 1).ToString(),
                    itemDescription = permissionCatalogue[i], itemShortDescription = permissionCatalogue[i] });
                Store.link(admin.Gid, "permissions", permission.Gid);
            }
        }

        public void Start()
        {
            listener.Start();
            new Thread(serve) { IsBackground = true }.Start();
        }

        /// <summary>one HTTP POST a connection: the request's IDDXML in, the answer's IDDXML out</summary>
        private void serve()
        {
            while(true)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch(Exception)
                {
                    return;
                }
                using(client)
                using(NetworkStream stream = client.GetStream())
                {
                    string headers = "";
                    while(!headers.EndsWith("\r\n\r\n"))
                    {
                        int b = stream.ReadByte();
                        if(b < 0)
                        {
                            break;
                        }
                        headers += (char)b;
                    }
                    string length = headers.Split("\r\n").Where(h => h.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase)).Select(h => h.Substring(15).Trim()).FirstOrDefault();
                    if(headers.IndexOf("100-continue", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        stream.Write(Encoding.ASCII.GetBytes("HTTP/1.1 100 Continue\r\n\r\n"));
                    }
                    byte[] body = new byte[int.Parse(length ?? "0")];
                    stream.ReadExactly(body);
                    Object answer;
                    lock(Store)
                    {
                        try
                        {
                            answer = answerRequest((DRADETECDictionary)DRADETECDecoder.decodeRootObjectFromBytes(body));
                        }
                        catch(Exception e)
                        {
                            answer = exception("ServerError", e.Message);
                        }
                    }
                    byte[] bytes = Encoding.UTF8.GetBytes(DRADETECEncoder.encodeRootObject(answer).ToString());
                    stream.Write(Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: text/xml; charset=utf-8\r\nContent-Length: " + bytes.Length + "\r\nConnection: close\r\n\r\n"));
                    stream.Write(bytes);
                }
            }
        }

        private static DRADETECException exception(string name, string reason)
        {
            DRADETECException result = new DRADETECException();
            result.setValueForKey(new DRADETECString(name), "name");
            result.setValueForKey(new DRADETECString(reason), "reason");
            return result;
        }

        private static string text(Object aValue)
        {
            return aValue is DRADETECString ? ((DRADETECString)aValue).value() : aValue as string;
        }

        private static string decoded64(Object aValue)
        {
            return Encoding.UTF8.GetString(Base64.decode(text(aValue)));
        }

        private static DRADETECArray array(IEnumerable<IDDEOBase> objects)
        {
            DRADETECArray result = new DRADETECArray();
            foreach(IDDEOBase o in objects)
            {
                result.addObject(o);
            }
            return result;
        }

        private Object answerRequest(DRADETECDictionary request)
        {
            string selector = text(request.valueForKey("selector"));
            DRADETECArray args = (DRADETECArray)request.valueForKey("arguments");
            FAPServerSession session = null;
            Store.Sessions.TryGetValue(text(request.valueForKey("sessionId")) ?? "", out session);
            if(session == null && writes.Contains(selector))
            {
                return exception("NoSession", "Log in first: " + selector + " needs a session.");
            }
            switch(selector)
            {
                case "versionInfo":
                    DRADETECDictionary version = new DRADETECDictionary();
                    version.setValueForKey(new DRADETECString("5.0"), "version");
                    version.setValueForKey(new DRADETECString(buildNumber), "buildNumber");
                    return version;
                case "generalClientSettings:":
                    DRADETECDictionary settings = new DRADETECDictionary();
                    settings.setValueForKey(new DRADETECString(buildNumber), "buildNumber");
                    return settings;
                case "loginUser:password:host:":
                case "loginFontPreview:password:":
                    return login(decoded64(args.objectAtIndex(0)), decoded64(args.objectAtIndex(1)));
                case "registerClient:":
                    string userGid = text(((DRADETECDictionary)args.objectAtIndex(0)).valueForKey("userID"));
                    if(!loggedIn.Contains(userGid ?? ""))
                    {
                        return exception("NotLoggedIn", "The user has not logged in.");
                    }
                    string sessionId = Guid.NewGuid().ToString().ToUpper();
                    Store.Sessions[sessionId] = new FAPServerSession { UserGid = userGid };
                    return new DRADETECString(sessionId);
                case "users":
                    return array(Store.objectsOfClass("FAUser"));
                case "groups":
                    return array(Store.objectsOfClass("FAGroup"));
                case "libraries":
                    return array(Store.objectsOfClass("FALibrary"));
                case "sets":
                    return array(Store.objectsOfClass("FASet"));
                case "permissions":
                    return array(Store.objectsOfClass("FAPermission"));
                case "objectsOfClass:withFetchSpec:":
                    DRADETECDictionary spec = (DRADETECDictionary)args.objectAtIndex(1);
                    return array(Store.objectsOfClass(text(args.objectAtIndex(0)))
                        .Where(o => (string)o.valueForKey(text(spec.valueForKey("key"))) == text(spec.valueForKey("value"))));
                case "joinWithName:objectURL:":
                    return joinWithName(text(args.objectAtIndex(0)), (DRADETECDictionary)args.objectAtIndex(1));
                case "insertObject:fetchSpec:":
                    IDDEOBase inserted = (IDDEOBase)args.objectAtIndex(0);
                    DRADETECDictionary fetchSpec = (DRADETECDictionary)args.objectAtIndex(1);
                    inserted.Gid = null;
                    if(inserted.metaInfo().iVarIndex(text(fetchSpec.valueForKey("key"))) >= 0)
                    {
                        inserted.setValueForKey(fetchSpec.valueForKey("value"), text(fetchSpec.valueForKey("key")));
                    }
                    return Store.insert(inserted);
                case "insertObject:":
                    return Store.insert((IDDEOBase)args.objectAtIndex(0));
                case "updateObject:":
                    return updateObject((DRADETECDictionary)args.objectAtIndex(0));
                case "deleteObjectWithURL:":
                    Store.delete(text(((DRADETECDictionary)args.objectAtIndex(0)).valueForKey("objectGID")));
                    return args.objectAtIndex(0);
                case "beginLongTransaction:objectURL:":
                case "completeLongTransaction:objectURL:":
                    return args.objectAtIndex(1);
                case "addFonts:objectURL:":
                    return addToLibrary((DRADETECArray)args.objectAtIndex(0), (DRADETECDictionary)args.objectAtIndex(1), "fonts");
                case "uploadBytes:":
                    DRADETECDictionary userInfo = (DRADETECDictionary)request.valueForKey("userInfo");
                    if(userInfo != null && text(userInfo.valueForKey("subTargetSelector")) == "fontFilesUploader")
                    {
                        session.Upload.Append(text(request.valueForKey("payload")));
                    }
                    return new DRADETECString(session.Upload.Length.ToString());
                case "addBase64FileBytes:objectURL:":
                    DRADETECArray files = (DRADETECArray)args.objectAtIndex(0);
                    FAFontFile.deserializeBase64FileBytes(files, session.Upload.ToString());
                    session.Upload.Clear();
                    foreach(FAFontFile file in files.value())
                    {
                        Store.FileBytes[file.gid] = ((DRADETECData)file.valueForKey("fileBytes")).value();
                    }
                    return files;
                case "addFontFiles:objectURL:":
                    return addToLibrary((DRADETECArray)args.objectAtIndex(0), (DRADETECDictionary)args.objectAtIndex(1), "fontFiles");
                case "firstChunkForFontFiles:objectURL:maxByteChunk:":
                    return firstChunk(session, (DRADETECArray)args.objectAtIndex(0), int.Parse(text(args.objectAtIndex(2))));
                case "nextChunkWithIndex:maxByteChunk:":
                    return new DRADETECString(session.Chunks[int.Parse(text(args.objectAtIndex(0)))]);
                case "assignedObjectsShallowCopy:":
                    return assignedObjects(session.UserGid);
                case "activateFont:":
                case "deactivateFont:":
                    DRADETECArray gids = (DRADETECArray)((DRADETECDictionary)args.objectAtIndex(0)).valueForKey("gid");
                    foreach(Object gid in gids.value())
                    {
                        if(selector == "activateFont:") Store.ActiveFonts.Add(text(gid)); else Store.ActiveFonts.Remove(text(gid));
                    }
                    return array(Store.ActiveFonts.Select(Store.find).Where(f => f != null));
                case "synchDBWithSystemFonts:":
                    return array(Store.ActiveFonts.Select(Store.find).Where(f => f != null));
            }
            return exception("UnknownSelector", "The server does not answer " + selector);
        }

        private Object login(string user, string password)
        {
            FAUser found = Store.objectsOfClass("FAUser").Cast<FAUser>().FirstOrDefault(u => u.recordName == user && u.password == password);
            if(found == null)
            {
                return exception("LoginFailed", "Wrong user name or password for \"" + user + "\".");
            }
            loggedIn.Add(found.gid);
            return found;
        }

        private Object updateObject(DRADETECDictionary dictionary)
        {
            IDDEOBase target = Store.find(text(dictionary.valueForKey("objectGID")));
            if(target == null)
            {
                return exception("NoSuchObject", "The object is not on the server.");
            }
            foreach(KeyValuePair<string, Object> attribute in ((DRADETECDictionary)dictionary.valueForKey("attributes")).value())
            {
                target.setValueForKey(attribute.Value, attribute.Key);
            }
            foreach(DRADETECDictionary action in ((DRADETECArray)dictionary.valueForKey("updateActions")).value())
            {
                string member = text(((DRADETECDictionary)action.valueForKey("objectURL")).valueForKey("objectGID"));
                if(text(action.valueForKey("action")) == "addTo")
                {
                    Store.link(target.Gid, text(action.valueForKey("joinName")), member);
                }
                else
                {
                    Store.unlink(target.Gid, text(action.valueForKey("joinName")), member);
                }
            }
            target.setValueForKey(Store.stamp(), "lastModified");
            target.IsDirty = false;
            return target;
        }

        private Object addToLibrary(DRADETECArray objects, DRADETECDictionary objectURL, string joinName)
        {
            string library = text(objectURL.valueForKey("objectGID"));
            foreach(IDDEOBase o in objects.value())
            {
                Store.link(library, joinName, Store.insert(o).Gid);
            }
            return objectURL;
        }

        private Object firstChunk(FAPServerSession session, DRADETECArray files, int maxByteChunk)
        {
            foreach(FAFontFile file in files.value())
            {
                byte[] bytes;
                Store.FileBytes.TryGetValue(file.gid, out bytes);
                file.FileBytes = bytes;
            }
            string serialized = FAFontFile.serializeBase64FileBytes(files);
            session.Chunks.Clear();
            for(int i = 0; i == 0 || i < serialized.Length; i += maxByteChunk)
            {
                session.Chunks.Add(serialized.Substring(i, Math.Min(maxByteChunk, serialized.Length - i)));
            }
            DRADETECDictionary result = new DRADETECDictionary();
            result.setValueForKey(new DRADETECString((session.Chunks.Count - 1).ToString()), "chunkCount");
            result.setValueForKey(new DRADETECString(session.Chunks[0]), "chunkBytes");
            return result;
        }

        private Object assignedObjects(string userGid)
        {
            List<string> owners = new List<string> { userGid };
            owners.AddRange(Store.members(userGid, "groups"));
            return array(owners.SelectMany(o => Store.join(o, "libraries").Concat(Store.join(o, "sets"))).Distinct());
        }

        private Object joinWithName(string joinName, DRADETECDictionary objectURL)
        {
            List<IDDEOBase> members = Store.join(text(objectURL.valueForKey("objectGID")), joinName);
            DRADETECDictionary metaInfo = (DRADETECDictionary)objectURL.valueForKey("metaInfo");
            string metaKey = metaInfo != null ? text(metaInfo.valueForKey("metaKey")) : null;
            string answer;
            if(metaKey == "fingerPrint")
            {
                DRADETECDictionary fingerPrint = new DRADETECDictionary();
                fingerPrint.setValueForKey(new DRADETECString(gidMD5Hash(members.Select(m => m.Gid))), "gidMD5Hash");
                fingerPrint.setValueForKey(new DRADETECString(members.Select(m => m.LastModifiedDate).Max()), "lastModifiedDate");
                answer = Convert.ToBase64String(Encoding.UTF8.GetBytes(fingerPrint.toString()));
            }
            else if(metaKey == "gids")
            {
                answer = string.Join(", ", members.Select(m => m.Gid));
            }
            else
            {
                MemoryStream zipped = new MemoryStream();
                using(GZipStream zip = new GZipStream(zipped, CompressionMode.Compress))
                {
                    byte[] xml = Encoding.UTF8.GetBytes(array(members).toString());
                    zip.Write(xml, 0, xml.Length);
                }
                answer = Convert.ToBase64String(zipped.ToArray());
            }
            return DRADETECArray.arrayWithObject(new DRADETECString(answer));
        }

        /// <summary>the client's fingerprint of a join: MD5 of the sorted upper-case gids, grouped 8-4-3-3-14; empty for an empty join</summary>
        private static string gidMD5Hash(IEnumerable<string> gids)
        {
            List<string> sorted = gids.Select(g => g.ToUpper()).OrderBy(g => g, StringComparer.Ordinal).ToList();
            if(sorted.Count == 0)
            {
                return "";
            }
            byte[] hash = MD5.HashData(Encoding.UTF8.GetBytes(string.Join(", ", sorted)));
            return string.Concat(hash.Select(b => b.ToString("x2"))).Insert(8, "-").Insert(13, "-").Insert(17, "-").Insert(21, "-").ToUpper();
        }
    }
}
