/*
 * Keeps a disk cache of join results, the object arrays the server returns for a join name and a
 * receiver object, in a temp folder named after the server's build number. Each join has a file
 * holding the encoded array and a sidecar file holding a date. FetchFingerPrint gets the server's
 * gid hash and date, and Validate checks them against ClientGidMD5Hash and the stored date.
 * FetchGIDs with Process drops objects the server no longer lists, FetchAllMissing merges changes
 * since the newest cached object, and UpdateJoinWithName writes the result back. Every request
 * goes through the WebService given to the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using dradetec.eof;
using dradetec.foundation;
using dradetec.xml;
using System.IO;
using System.Security.Cryptography;

namespace cayenne.fapserver
{
    public class FAServerDataContextCache
    {
        #region member variables

        /// <summary>
        /// Backing field for UseCaching; the getter overwrites it from the server's build number on
        /// each read, so a value set here lasts only while the server reports no build number.
        /// </summary>
        bool useCaching;
        readonly IDDAESCipher cipher = new IDDAESCipher();
        protected static log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        #endregion

        #region public access methods

        /// <summary>
        /// Set once by the constructor; every request in this class, the build-number lookups
        /// included, is dispatched through it.
        /// </summary>
        private DRADETECWebService WebService { get; set; }

        /// <summary>
        /// Each read sends a versionInfo request. A build number of 5044 or more gives true and
        /// anything lower gives false, so 5043 gives false. When the response has no buildNumber,
        /// the last stored value is returned unchanged.
        /// </summary>
        public bool UseCaching
        {
            get
            {

                DRADETECRequest request = new DRADETECRequest("versionInfo");
                DRADETECDictionary response = (DRADETECDictionary)WebService.dispatchServerRequest(request);
                DRADETECString buildNumber = (DRADETECString)response.valueForKey("buildNumber");

                if (buildNumber != null)
                {
                    UseCaching = true;

                    if (buildNumber.intValue() < 5044)
                    {
                        UseCaching = false;
                    }
                }
                return useCaching;
            }
            set { useCaching = value; }
        }

        #endregion

        #region - construction/destruction
        /// <summary>
        /// Only stores the arguments and makes no server call; the useCaching argument, false by
        /// default, is replaced as soon as the UseCaching getter runs against a server that reports
        /// a build number.
        /// </summary>
        public FAServerDataContextCache(DRADETECWebService service, bool useCaching = false)
        {
            WebService = service;
            UseCaching = useCaching;
        }

        #endregion
        #region protected method

        /// <summary>
        /// Builds the cache folder from the system temp path and a fixed prefix joined to the
        /// server's build number, so each server build gets its own folder; build 5100 gives a
        /// folder name ending in .5100. CreateDirectory does nothing if the folder exists. Any
        /// failure, including a missing build number, is logged and null is returned.
        /// </summary>
        public string CacheRoot()
        {
            string result = null;
            try
            {
                DRADETECRequest versionRequest = new DRADETECRequest("versionInfo");
                DRADETECDictionary response = (DRADETECDictionary)WebService.dispatchServerRequest(versionRequest);
                DRADETECString buildNumber = (DRADETECString)response.valueForKey("buildNumber");

                String namespaceName = "com.zenletix.fapserver." + buildNumber.value();

                result = Path.Combine(Path.GetTempPath(), namespaceName);
                DirectoryInfo dir = Directory.CreateDirectory(result);

                if (dir == null)
                {
                    result = null;
                }
            }
            catch (System.Exception e)
            {
                logger.Error(e);
            }

            return result;
        }

        /// <summary>
        /// Gives &lt;cache root&gt;/&lt;receiver gid&gt;_&lt;joinName&gt;.iddxml. Since CacheRoot
        /// asks the server for its version, each call costs one request, and when CacheRoot returns
        /// null, Path.Combine throws ArgumentNullException.
        /// </summary>
        public string CachePath(String joinName, IDDEOBase receiver)
        {
            string result = this.CacheRoot();
            result = Path.Combine(result, receiver.Gid + "_" + joinName + ".iddxml");

            return result;
        }

        /// <summary>
        /// Sidecar path next to the join file; it holds the date that WriteLastModified writes and
        /// has the same cost and null behaviour as CachePath.
        /// </summary>
        public string LastModifiedDateCachePath(String joinName, IDDEOBase receiver)
        {
            string result = this.CacheRoot();
            result = Path.Combine(result, receiver.Gid + "_" + joinName + ".lastModifiedDate.iddxml");

            return result;
        }

        /// <summary>
        /// A missing or empty sidecar yields DateTime.MinValue, so in Validate any server date
        /// counts as newer. The text is written by DateTime.ToString() and parsed back with
        /// DateTime.Parse, both in the current culture, and that string form drops fractions of a
        /// second.
        /// </summary>
        public DateTime ReadLastModified(String joinName, IDDEOBase receiver)
        {
            string lastModifiedDateCachePath = LastModifiedDateCachePath(joinName, receiver);

            string lastModifiedDateString = File.Exists(lastModifiedDateCachePath) ? File.ReadAllText(lastModifiedDateCachePath) : null;

            if (!String.IsNullOrEmpty(lastModifiedDateString))
            {
                return DateTime.Parse(lastModifiedDateString);
            }
            return DateTime.MinValue;
        }

        /// <summary>
        /// Overwrites the sidecar even when the new date is earlier than the stored one.
        /// </summary>
        public void WriteLastModified(String joinName, IDDEOBase receiver, DateTime lastModifiedDate)
        {
            string lastModifiedDateCachePath = LastModifiedDateCachePath(joinName, receiver);

            File.WriteAllText(lastModifiedDateCachePath, lastModifiedDate.ToString());
        }

        /// <summary>
        /// Builds the client-side counterpart of the server's gidMD5Hash. A null array or a null
        /// gid list gives an empty string. Otherwise the gids are sorted with
        /// CompareDRADETECString, upper-cased and joined with ", " (if the sort yields a1 then b2,
        /// the text is "A1, B2"), and then hashed with MD5 over the UTF-8 bytes.
        /// </summary>
        public string ClientGidMD5Hash(DRADETECArray existingObjects)
        {
            if (existingObjects == null)
            {
                return String.Empty;
            }

            DRADETECArray gids = existingObjects.toGIDs();

            if (gids == null)
            {
                return String.Empty;
            }

            Comparison<DRADETECString> compareFunction = new Comparison<DRADETECString>(IDDEOBase.CompareDRADETECString);

            DRADETECArray sortedGIDs = gids.Sort(compareFunction);

            StringBuilder clientGIDString = new StringBuilder();

            for (int i = 0; i < sortedGIDs.count(); ++i)
            {
                DRADETECString gid = (DRADETECString)sortedGIDs.objectAtIndex(i);
                clientGIDString.Append(gid.value().ToUpper());

                if (i != sortedGIDs.count() - 1)
                {
                    clientGIDString.Append(", ");
                }
            }

            string clientGIDMD5HashPayload = clientGIDString.ToString().ToUpper();

            // Create a new instance of the MD5 object.
            byte[] data = System.Text.Encoding.UTF8.GetBytes(clientGIDMD5HashPayload);
            MD5 md5 = MD5.Create();
            byte[] hash = md5.ComputeHash(data);

            // Create a new Stringbuilder to collect the bytes  and create a string.
            StringBuilder sb = new StringBuilder();

            // Loop through each byte of the hashed data  and format each one as a hexadecimal string.
            foreach (byte c in hash)
            {
                sb.AppendFormat("{0:x2}", c);
            }
            // Each Insert shifts the later characters right, so the positions count the dashes
            // already added; the 32 hex digits end up in groups of 8, 4, 3, 3 and 14, giving 36
            // characters in all.
            sb.Insert(8, "-");
            sb.Insert(13, "-");
            sb.Insert(17, "-");
            sb.Insert(21, "-");
            // Return the hexadecimal string.
            return sb.ToString().ToUpper();
        }

        /// <summary>
        /// Decodes a reply whose first element is Base64 text of zipped UTF-8 XML into the encoded
        /// array; a null or non-array reply gives null.
        /// </summary>
        public DRADETECArray UnPack(Object response)
        {
            DRADETECArray result = null;

            if ((response != null) && (response is DRADETECArray))
            {
                DRADETECString base64 = (DRADETECString)((DRADETECArray)response).objectAtIndex(0);

                byte[] zippedBytes = Base64.decode(base64.value());
                byte[] unzippedBytes = DRADETECUtil.unzipped(zippedBytes);

                String xml = UTF8Encoding.UTF8.GetString(unzippedBytes);

                result = (DRADETECArray)DRADETECDecoder.decodeRootObjectFromXML(xml);
            }

            return result;
        }

        /// <summary>
        /// Fetches the whole join with no metaInfo and decodes it as UnPack does, but without
        /// UnPack's check for a null or non-array reply.
        /// </summary>
        public DRADETECArray FetchAll(String joinName, IDDEOBase receiver)
        {
            DRADETECRequest request = new DRADETECRequest("joinWithName:objectURL:", new object[] { new DRADETECString(joinName), receiver.objectURL() });

            DRADETECArray response = (DRADETECArray)WebService.dispatchSessionRequest(request);

            DRADETECString base64 = (DRADETECString)response.objectAtIndex(0);

            byte[] zippedBytes = Base64.decode(base64.value());
            byte[] unzippedBytes = DRADETECUtil.unzipped(zippedBytes);

            string xml = UTF8Encoding.UTF8.GetString(unzippedBytes);

            return (DRADETECArray)DRADETECDecoder.decodeRootObjectFromXML(xml);
        }

        /// <summary>
        /// Adds metaInfo with metaKey fingerPrint to the receiver's objectURL. Unlike the other
        /// fetches, the reply's first element is Base64 of an encoded dictionary with no zip step.
        /// A null or undecodable reply, or a missing or empty gidMD5Hash or lastModifiedDate,
        /// returns an empty dictionary, which fails Validate's two-entry check.
        /// </summary>
        public DRADETECDictionary FetchFingerPrint(String joinName, IDDEOBase receiver)
        {
            DRADETECDictionary objectURL = receiver.objectURL();

            DRADETECDictionary metaInfo = new DRADETECDictionary();
            metaInfo.setValueForKey("fingerPrint", "metaKey");

            objectURL.setValueForKey(metaInfo, "metaInfo");

            DRADETECRequest request = new DRADETECRequest("joinWithName:objectURL:", new object[] { new DRADETECString(joinName), objectURL });
            DRADETECArray response = (DRADETECArray)WebService.dispatchSessionRequest(request);

            if (response == null)
            {
                return new DRADETECDictionary();
            }

            DRADETECString joinMetaInfo = (DRADETECString)response.objectAtIndex(0);
            byte[] buffer = Base64.decode(joinMetaInfo.value());
            DRADETECDictionary result = (DRADETECDictionary)DRADETECDecoder.decodeRootObjectFromBytes(buffer);
            if (result == null)
            {
                return new DRADETECDictionary();
            }

            DRADETECString gidMD5Hash = (DRADETECString)result.valueForKey("gidMD5Hash");

            if ((gidMD5Hash == null) || (gidMD5Hash.value().Length == 0))
            {
                return new DRADETECDictionary();
            }

            DRADETECString lastModifiedDate = (DRADETECString)result.valueForKey("lastModifiedDate");

            if ((lastModifiedDate == null) || (lastModifiedDate.value().Length == 0))
            {
                return new DRADETECDictionary();
            }

            return result;
        }

        /// <summary>
        /// Asks only for the join's gids (metaKey gids). The reply's first element is one
        /// comma-separated string; "A1, B2" becomes A1 and B2, since TrimStart with an empty char
        /// array strips leading white space. An empty string gives an empty array, and a null reply
        /// is logged and gives null.
        /// </summary>
        public DRADETECArray FetchGIDs(String joinName, IDDEOBase receiver)
        {
            DRADETECDictionary objectURL = receiver.objectURL();

            DRADETECDictionary metaInfo = new DRADETECDictionary();

            objectURL.setValueForKey(metaInfo, "metaInfo");
            metaInfo.setValueForKey("gids", "metaKey");

            DRADETECRequest request = new DRADETECRequest("joinWithName:objectURL:", new object[] { new DRADETECString(joinName), objectURL });

            DRADETECArray response = (DRADETECArray)WebService.dispatchSessionRequest(request);

            if ((response == null) || !(response is DRADETECArray))
            {
                logger.Error(String.Format("We can't handle response of type{0}", response?.GetType()));
                return null;
            }
            else
            {
                DRADETECString joinMetaInfo = (DRADETECString)response.objectAtIndex(0);
                DRADETECArray gids = new DRADETECArray();

                if (!String.IsNullOrEmpty(joinMetaInfo.value()))
                {
                    string[] sgids = joinMetaInfo.value().Split(',');
                    foreach (string sgid in sgids)
                    {
                        gids.addObject(new DRADETECString(sgid.TrimStart(new char[] { })));
                    }

                    gids.value().Remove("");
                    gids.value().Remove(" ");
                }

                return gids;
            }
        }

        /// <summary>
        /// existingObjects must hold at least one object. After sorting by CompareLastModified, its
        /// last element is taken as the newest, and that object's lastModified is sent under
        /// metaKey changedSince. Each returned object replaces the object that indexOfObject finds
        /// for it, or is appended and the list re-sorted: existing A and B plus a reply of B' and C
        /// gives A, B' and C.
        /// </summary>
        public DRADETECArray FetchAllMissing(String joinName, IDDEOBase receiver, DRADETECArray existingObjects)
        {
            Comparison<IDDEOBase> c = new Comparison<IDDEOBase>(IDDEOBase.CompareLastModified);
            DRADETECArray sortedObjects = existingObjects.Sort(c);
            IDDEOBase mostUpToDateEOBase = (IDDEOBase)sortedObjects.objectAtIndex(sortedObjects.count() - 1);

            DRADETECString lastModified = new DRADETECString((string)mostUpToDateEOBase.valueForKey("lastModified"));

            DRADETECDictionary objectURL = receiver.objectURL();

            DRADETECDictionary metaInfo = new DRADETECDictionary();
            objectURL.setValueForKey(metaInfo, "metaInfo");
            metaInfo.setValueForKey("changedSince", "metaKey");
            metaInfo.setValueForKey(lastModified, "lastModified");
            
            DRADETECRequest request = new DRADETECRequest("joinWithName:objectURL:", new object[] { new DRADETECString(joinName), objectURL });

            DRADETECArray response = (DRADETECArray)WebService.dispatchSessionRequest(request);

            DRADETECArray newObjects = UnPack(response);

            DRADETECArray result = new DRADETECArray();

            result.addObjectsFromArray(existingObjects);

            if (newObjects.count() > 0)
            {
                newObjects.Sort();
                result.Sort();
                for (int i = 0; i < newObjects.count(); ++i)
                {
                    IDDEOBase newEO = (IDDEOBase)newObjects.objectAtIndex(i);
                    int index = result.indexOfObject(newEO);

                    if (index < 0)
                    {
                        result.addObject(newEO);
                        result.Sort();
                    }
                    else
                    {
                        result.removeObjectAtIndex(index);
                        result.insertObject(index, newEO);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the cached array straight from disk, or null when there is no cache file; it
        /// does not check freshness, and finding the path costs one server request through
        /// CacheRoot.
        /// </summary>
        public DRADETECArray joinWithName_forObject_joinWithName(string joinName, IDDEOBase receiver)
        {
            DRADETECArray result = null;

            string cachedJoinPath = CachePath(joinName, receiver);

            if (File.Exists(cachedJoinPath))
            {
                byte[] cachedJoinData = File.ReadAllBytes(cachedJoinPath);
                result = (DRADETECArray)DRADETECDecoder.decodeRootObjectFromBytes(cachedJoinData);
            }

            return result;
        }

        /// <summary>
        /// True only when both checks count: the server's gidMD5Hash must equal ClientGidMD5Hash of
        /// the cached objects, and the server's date must not be later than the stored one. A later
        /// server date d2 over a stored d1 is stored and false is returned, so a second call with
        /// d2 gives true.
        /// </summary>
        public Boolean Validate(String joinName, IDDEOBase receiver, DRADETECDictionary fingerPrint, DRADETECArray existingObjects)
        {
            int validate = 0;

            if (fingerPrint.value().Count >= 2)
            {
                DRADETECString serverGidMD5Hash = ((DRADETECString)fingerPrint.valueForKey("gidMD5Hash"));
                DRADETECString clientGidMD5Hash = new DRADETECString(ClientGidMD5Hash(existingObjects));

                if (serverGidMD5Hash.value() == clientGidMD5Hash.value())
                {
                    ++validate;

                    DateTime receivedLastModifiedDate = DateTime.Parse((fingerPrint.valueForKey("lastModifiedDate") as DRADETECString).value());
                    DateTime cachedlastModifiedDate = this.ReadLastModified(joinName, receiver);

                    if (receivedLastModifiedDate > cachedlastModifiedDate)
                    {
                        WriteLastModified(joinName, receiver, receivedLastModifiedDate);
                    }
                    else
                    {
                        ++validate;
                    }
                }
            }

            return validate == 2;
        }

        /// <summary>
        /// Returns a copy of existingObjects without any object whose Gid is missing from
        /// serverGIDs. After each removal, i steps back so the element that moved into slot i is
        /// checked too; A, B, C against A and C removes B at 1 and then checks C at 1.
        /// </summary>
        public DRADETECArray Process(String joinName, IDDEOBase receiver, DRADETECArray serverGIDs, DRADETECArray existingObjects)
        {
            DRADETECArray output = new DRADETECArray();
            output.addObjectsFromArray(existingObjects);

            Comparison<DRADETECString> compareFunction = new Comparison<DRADETECString>(IDDEOBase.CompareDRADETECString);
            DRADETECArray sortedGidArray = serverGIDs.Sort(compareFunction);

            for (int i = 0; i < output.count(); ++i)
            {
                IDDEOBase eo = (IDDEOBase)output.objectAtIndex(i);
                int index = sortedGidArray.indexOfObject(new DRADETECString(eo.Gid));
                if (index < 0)
                {
                    output.removeObjectAtIndex(i);
                    i--;
                }
            }

            return output;
        }

        /// <summary>
        /// The encoding is built before anything is written. For a non-empty array, the newest
        /// LastModifiedDate by CompareLastModified goes to the sidecar first and then the join file
        /// is overwritten; an empty array writes only the join file. Any exception is logged and
        /// swallowed, so the caller gets no sign that the write failed.
        /// </summary>
        public void UpdateJoinWithName(String joinName, IDDEOBase receiver, DRADETECArray objects)
        {
            try
            {
                string cachedJoinPath = CachePath(joinName, receiver);

                StringBuilder sb = DRADETECEncoder.encodeRootObject(objects);

                if (objects.count() > 0)
                {
                    Comparison<IDDEOBase> c = new Comparison<IDDEOBase>(IDDEOBase.CompareLastModified);

                    DRADETECArray sortedObjects = objects.Sort(c);

                    IDDEOBase lastEO = (IDDEOBase)sortedObjects.objectAtIndex(sortedObjects.count() - 1);

                    WriteLastModified(joinName, receiver, DateTime.Parse(lastEO.LastModifiedDate));
                }

                File.WriteAllText(cachedJoinPath, sb.ToString());
            }
            catch (System.Exception e)
            {
                logger.Error(e);
            }
        }

        #endregion
    }
}
