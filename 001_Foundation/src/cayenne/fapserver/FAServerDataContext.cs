/*
 * Acts as a client-side data context that turns data operations into named requests on one web
 * service bound to a server name or address, and attaches itself to every object those requests
 * return. A caller first runs registerAndLogin, which chains version, settings, login and client
 * registration requests and stores the session id on the web service; later session requests rely
 * on that. Join lookups go through a cache that checks a fingerprint and refetches only what
 * changed. Font file transfers are split into chunks in both directions. Library uploads wrap
 * their inserts in a begin/complete long-transaction pair.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using dradetec.xml;
using dradetec.foundation;
using dradetec.eof;
using dradetec.interfaces;
using DataContextInterfaces;

namespace cayenne.fapserver
{

    /// <summary>
    /// Implements IDataContext on top of DRADETECDataContext; the IDataContext members that end in
    /// throw new NotSupportedException have no server request behind them here.
    /// </summary>
    public class FAServerDataContext : DRADETECDataContext, IDataContext
    {
        /// <summary>
        /// Built once in the constructor over the same web service, so cached join fetches share
        /// its session state.
        /// </summary>
        private FAServerDataContextCache Cache { get; set; }

        /// <summary>
        /// Set only when registerClient returns a string during registerAndLogin, and copied as
        /// plain text into the web service.
        /// </summary>
        public DRADETECString SessionId { get; set; }
        public DRADETECDictionary ClientSettings { get; set; }
        /// <summary>
        /// Filled by registerAndLogin from the versionInfo reply; serverVersionNumber and
        /// serverBuildNumber read it and throw if login never got this far.
        /// </summary>
        public DRADETECDictionary VersionInfo { get; set; }
        public FAUser CurrentUser { get; set; }

		public string ServerNameOrIP { get; set; }

        public string FontFolderPath { get; set; }

        protected static log4net.ILog logger = log4net.LogManager.GetLogger (System.Reflection.MethodBase.GetCurrentMethod ().DeclaringType);

        private readonly DRADETECWebService webService;
        /// <summary>
        /// Sent as the maxByteChunk argument of every download request, as its decimal string
        /// "1024000".
        /// </summary>
        private int chunkSize = 1024000;
        /// <summary>
        /// Count of one, so only one beginLongTransaction can be open at a time; a second caller
        /// blocks in Wait until completeLongTransaction calls Release.
        /// </summary>
        private readonly System.Threading.SemaphoreSlim longTransaction = new System.Threading.SemaphoreSlim(1, 1);

        /// <summary>
        /// Alias of ServerNameOrIP, so setting either changes both, but the web service keeps the
        /// name it was built with.
        /// </summary>
        public string DisplayName { 
            get { return ServerNameOrIP; } 
            set { ServerNameOrIP = value; } 
        }
        
		public FAServerDataContext(string serverNameOrIP)
		{
            ServerNameOrIP = serverNameOrIP;
            webService = new DRADETECWebService(serverNameOrIP);
            Cache = new FAServerDataContextCache(webService, true);
		}

        /// <summary>
        /// Walks a response and sets DataContext to this on each IDDEOBase it finds, recursing into
        /// nested arrays. Null and any other type are left alone, so it is safe to call on whatever
        /// a request returns, including exception objects.
        /// </summary>
        public void AssignContext(object objects) 
        {
            if ( objects == null ) 
                return ;
            if ( objects is DRADETECArray ) 
            {
                DRADETECArray array = objects as DRADETECArray;
                for ( int i = 0; i < array.count(); i++ ) 
                    AssignContext(array.objectAtIndex(i));
            }
            else if ( objects is IDDEOBase ) 
            {
                IDDEOBase obj = objects as IDDEOBase;
                obj.DataContext = this;
            } 
        }

        public void AddFontsToSet(ISet set, List<IFont> fonts)
        {
            throw new NotSupportedException();
        }

		/// <summary>
		/// Asks for all objects of the class whose gid equals the given value and keeps the first
		/// match, or null when the reply is null or empty.
		/// </summary>
		public object FetchObject(Type classType, string gid)
		{
			object response = null;
			DRADETECFetchSpec fetchSpec = new DRADETECFetchSpec ("gid", "=", gid, (string)null);
			DRADETECArray results = FetchObjects(classType, fetchSpec);
			// Results beyond the first are dropped.
			response = (null != results && 0 < results.count()) ? results.objectAtIndex (0) : null;
			AssignContext (response);
			return(response);
		}

		public DRADETECArray FetchObjects(Type classType, DRADETECFetchSpec fetchSpec)
		{
			// The class's short name, not its full name, is the server-side type key, so two
			// classes with the same Name map to the same request.
			DRADETECRequest request = new DRADETECRequest ("objectsOfClass:withFetchSpec:", new Object[]{new DRADETECString (classType.Name), fetchSpec});
			// Tells the request which type to build from the reply.
			request.ObjectType = classType;
			Object response = webService.dispatchSessionRequest(request, false);
			AssignContext (response);
			return(response as DRADETECArray);
		}

		/// <summary>
		/// Resolves a named relation of receiver. With caching off every call fetches the whole
		/// join. With caching on, a cache miss fetches all and stores it; a hit is checked against
		/// a fingerprint from the server, and only on a mismatch are the current gids fetched and
		/// merged into the cached list.
		/// </summary>
		public override DRADETECArray joinWithName_forObject_(string joinName, IDDEOBase receiver)
		{
			DRADETECArray result = null;
            if ( !Cache.UseCaching ) 
            {
                result = Cache.FetchAll(joinName, receiver);
            } 
            else 
            {
                result = Cache.joinWithName_forObject_joinWithName(joinName, receiver);
                if ( result == null ) 
                {
                    result = Cache.FetchAll(joinName, receiver);
                    Cache.UpdateJoinWithName(joinName, receiver, result);
                }
                else 
                {
                    DRADETECDictionary fingerPrint = Cache.FetchFingerPrint(joinName, receiver);
                    // A valid fingerprint returns the cached array unchanged, with no further
                    // request.
                    if ( Cache.Validate(joinName, receiver, fingerPrint, result) == false ) 
                    {
                        DRADETECArray gidsData = Cache.FetchGIDs(joinName, receiver);
                        result = Cache.Process(joinName, receiver, gidsData, result);
                        // When the merge leaves nothing, the whole join is refetched rather than
                        // trusting an empty list; otherwise only the objects the merged list lacks
                        // are fetched.
                        if ( result.count() == 0 ) 
                        {
                            result = Cache.FetchAll(joinName, receiver);
                        } 
                        else 
                        {
                            result = Cache.FetchAllMissing(joinName, receiver, result);
                        }
                        // The cache is rewritten only after a miss or a failed check, so a valid
                        // hit never touches the stored entry.
                        Cache.UpdateJoinWithName(joinName, receiver, result);
                    }
                }
            }
			// Cached and freshly fetched objects alike get this context attached before return.
			AssignContext(result);
			return (result);
		}

		/// <summary>
		/// Sends nothing; each object becomes an addTo update action queued on receiver. Every
		/// element must be an IDDEOBase or the cast throws mid-loop, leaving earlier actions
		/// queued.
		/// </summary>
		public override void insertObjects_toJoinWithName_forObject_(DRADETECArray objects, string joinName, IDDEOBase receiver)
		{
			for (int i=0; i < objects.count(); i++) 
			{
				IDDEOBase obj = (IDDEOBase)objects.objectAtIndex(i);
				IDDEOBaseUpdate update = IDDEOBaseUpdate.updateAction("addTo", joinName, obj);
				receiver.addUpdateAction (update);
			}
		}

		/// <summary>
		/// Mirror of insertObjects: queues removeFrom update actions on receiver, one per object,
		/// with the same cast rule.
		/// </summary>
		public override void removeObjects_fromJoinWithName_forObject_(DRADETECArray objects, string joinName, IDDEOBase receiver)
		{
			for (int i=0; i < objects.count(); i++) 
			{
				IDDEOBase obj = (IDDEOBase)objects.objectAtIndex(i);
				IDDEOBaseUpdate update = IDDEOBaseUpdate.updateAction("removeFrom", joinName, obj);
				receiver.addUpdateAction (update);
			}
		}

		public Object versionInfo()
		{
			DRADETECRequest request = new DRADETECRequest ("versionInfo");
			return webService.dispatchServerRequest(request, false);
		}

		public object generalClientSettings(DRADETECDictionary hostInfo)
		{
			DRADETECRequest request = new DRADETECRequest ("generalClientSettings:", new Object[]{hostInfo});
			return webService.dispatchServerRequest(request, false);
		}

		public Object loginFontPreview(DRADETECString userName, DRADETECString password)
		{
			// User name and password are sent as Base64 of their UTF-8 bytes; for example "ab"
			// becomes "YWI=". A null DRADETECString throws here before any request.
			String userbytes = System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(userName.value()));
			String passbytes = System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(password.value()));
			DRADETECRequest request = new DRADETECRequest ("loginFontPreview:password:", new Object[]{new DRADETECString (userbytes), new DRADETECString (passbytes)});
			// Login-related calls pass true as the last dispatch argument where session calls pass
			// false.
			return webService.dispatchServerRequest(request, true);
		}

		public Object loginUser(DRADETECString user, DRADETECString password, DRADETECDictionary hostInfo)
		{
			String userbytes = System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(user.value()));
			String passbytes = System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(password.value()));
			DRADETECRequest request = new DRADETECRequest ("loginUser:password:host:", new Object[]{new DRADETECString (userbytes), new DRADETECString (passbytes), hostInfo});
			return webService.dispatchServerRequest(request, true);
		}

		public object registerClient(DRADETECDictionary hostInfo)
		{
			DRADETECRequest request = new DRADETECRequest ("registerClient:", new Object[]{hostInfo});
			// Unlike the other login steps this goes through dispatchSessionRequest.
			return webService.dispatchSessionRequest(request, false);
		}

		/// <summary>
		/// Runs the login chain in order: versionInfo, generalClientSettings, loginUser,
		/// registerClient. Each step runs only if the previous reply has the expected type, and the
		/// reply that stopped the chain, or the last one, is returned; if that reply is a
		/// DRADETECException it is logged first.
		/// </summary>
		public Object registerAndLogin(string user, string password, string cloudId, bool useCloudServer)
		{
			Object result = null;
			result = this.versionInfo (); 
			if (result is DRADETECDictionary) {
				VersionInfo = (DRADETECDictionary)result;
				// The same hostInfo dictionary goes to generalClientSettings, loginUser and
				// registerClient, and gains userID just before registerClient.
				DRADETECDictionary hostInfo = new DRADETECDictionary ();
				hostInfo.setValueForKey (new DRADETECString(DateTime.Now.ToShortDateString()), "build");
				hostInfo.setValueForKey (new DRADETECString ("Font Agent Pro 5"), "bundle");
				hostInfo.setValueForKey (new DRADETECString ("com.zenletix.fap5"), "bundleID");
				hostInfo.setValueForKey (new DRADETECString(DateTime.Now.ToLongDateString()), "clientCreated");
				// Takes the first address the resolver returns for this host name; an empty list
				// would throw here.
				IPAddress[] ip = Dns.GetHostAddresses (Dns.GetHostName ());
				hostInfo.setValueForKey (new DRADETECString(ip[0].ToString()), "hostIP");
				hostInfo.setValueForKey (new DRADETECString(Dns.GetHostName ()), "hostName");
				hostInfo.setValueForKey (new DRADETECString(getMacAddress ()), "macAddress");
				DRADETECArray serialKeys = new DRADETECArray ();
				// With the cloud server a customerID is sent and serialKeys stays empty; otherwise
				// one key is added.
				if (useCloudServer) {
					hostInfo.setValueForKey (cloudId, "customerID");
				} else {		
					serialKeys.addObject ("SERIAL-KEY-PLACEHOLDER");		
				}
				hostInfo.setValueForKey (serialKeys, "serialKeys");
				hostInfo.setValueForKey ("5.0", "version");
				hostInfo.setValueForKey ("5001", "versionNumber");
				result = this.generalClientSettings (hostInfo);
				if (result is DRADETECDictionary) 
				{
					ClientSettings = (DRADETECDictionary)result;
					result = this.loginUser (new DRADETECString(user), new DRADETECString(password), hostInfo);
					if (result is FAUser) 
					{
						CurrentUser = (FAUser)result;
						// The user must have this context before getPermissions runs, since it may
						// call back into the context.
						AssignContext(CurrentUser);
                        CurrentUser.getPermissions();
						hostInfo.setValueForKey (CurrentUser.gid, "userID");
						result = this.registerClient (hostInfo);
						if (result is DRADETECString) {
							SessionId = (DRADETECString)result;
                            // From here on the web service carries the session id, which the
                            // session requests below depend on.
                            webService.SessionId = SessionId.value();
						}
					}
				}
			}
			if (result is DRADETECException) 
			{
				DRADETECException exception = (DRADETECException)result;
				logger.Error(exception.toString());
			}
			return result;
		}

		public object assignedObjectsShallowCopy()
		{
			DRADETECRequest request = new DRADETECRequest ("assignedObjectsShallowCopy:", new Object[]{new DRADETECString("1")});
			return webService.dispatchSessionRequest(request, false);
		}

		/// <summary>
		/// Builds the request via activateFontRequest and sends it as a session request, returning
		/// the raw reply.
		/// </summary>
		public object activateFont(DRADETECArray fontgids, bool isPrivate)
		{
			object ret = null;
			DRADETECRequest request = activateFontRequest (fontgids, isPrivate);
			if (request != null) {
				ret = webService.dispatchSessionRequest (request, false);
			}
			return ret;
		}

		/// <summary>
		/// The single argument is a dictionary with the gid array under "gid" and "1" or "0" under
		/// "private"; for example isPrivate true gives private = 1.
		/// </summary>
		public DRADETECRequest activateFontRequest(DRADETECArray fontgids, bool isPrivate)
		{
			DRADETECRequest request = new DRADETECRequest ("activateFont:");
			DRADETECDictionary dict = new DRADETECDictionary ();
			dict.setValueForKey (fontgids, "gid");
			String isPrivateString = (isPrivate) ?"1":"0";
			dict.setValueForKey (new DRADETECNumber (isPrivateString), "private");
			request.addArgument (dict);
			return request;
		}

		/// <summary>
		/// Counterpart of activateFont, sending the request built by deactivateFontRequest.
		/// </summary>
		public Object deactivateFont(DRADETECArray fontgids, bool isPrivate)
		{
			Object ret = null;
			DRADETECRequest request = deactivateFontRequest (fontgids, isPrivate);
			if (request != null) {
				ret = webService.dispatchSessionRequest (request, false);
			}
			return ret;
		}

		/// <summary>
		/// Same dictionary layout as activateFontRequest, under the deactivateFont: selector.
		/// </summary>
		public DRADETECRequest deactivateFontRequest(DRADETECArray fontgids, bool isPrivate)
		{
			DRADETECRequest request = new DRADETECRequest ("deactivateFont:");
			DRADETECDictionary dict = new DRADETECDictionary ();
			dict.setValueForKey (fontgids, "gid");
			String isPrivateString = (isPrivate) ?"1":"0";
			dict.setValueForKey (new DRADETECNumber (isPrivateString), "private");
			request.addArgument (dict);
			return request;
		}

		public object synchDBWithSystemFonts()
		{
			Object ret = null;
			DRADETECRequest request = new DRADETECRequest ("synchDBWithSystemFonts:");
			ret = webService.dispatchSessionRequest (request, false);
			return ret;
		}

		/// <summary>
		/// Downloads file data in chunks and decodes it into the given fontFiles. The first reply
		/// holds chunkCount and the first chunk; then indexes 1 through chunkCount are requested
		/// one by one. For example chunkCount "3" gives four appended strings: the first chunk,
		/// then 1, 2 and 3.
		/// </summary>
		public void downloadFontFiles(DRADETECArray fontFiles, DRADETECDictionary objectUrl)
		{
			DRADETECRequest request = new DRADETECRequest ("firstChunkForFontFiles:objectURL:maxByteChunk:", new Object[]{fontFiles, objectUrl, new DRADETECString (chunkSize.ToString ())});
			StringBuilder serializedData = new StringBuilder ();
			object response = webService.dispatchSessionRequest (request, false);		
			// Casts assume a dictionary reply with string values; an exception reply or missing
			// key throws here.
			DRADETECDictionary responseDictionary = (DRADETECDictionary)response;
			DRADETECString chunkCount = (DRADETECString)responseDictionary.valueForKey ("chunkCount");
			int count = System.Convert.ToInt32 (chunkCount.value ());
			DRADETECString responseData = (DRADETECString)responseDictionary.valueForKey ("chunkBytes");
			serializedData.Append (responseData.value ());
			for (int i = 1; i <= count; i++) 
			{
				request = new DRADETECRequest ("nextChunkWithIndex:maxByteChunk:", new Object[]{i.ToString (), chunkSize.ToString()});
				response = webService.dispatchSessionRequest (request, false);				
				DRADETECString chunk = (DRADETECString)response;
				serializedData.Append (chunk.value());
			}
			// The joined string is decoded as one whole, so every chunk must arrive before
			// anything is written to fontFiles.
			FAFontFile.deserializeBase64FileBytes (fontFiles, serializedData.ToString ());
		}

        public object insertObject(IDDEOBase obj)
		{
			Object returnObject = null;
			DRADETECRequest request = new DRADETECRequest ("insertObject:", new Object[]{obj});
			returnObject = webService.dispatchSessionRequest (request, false);
			return returnObject;
		}

        /// <summary>
        /// Blocks on the semaphore before sending, so a caller must pair it with
        /// completeLongTransaction or every later begin waits forever.
        /// </summary>
        public object beginLongTransaction(IDDEOBase obj){
			Object returnObject = null;
			longTransaction.Wait();
			// An empty dictionary goes first, then the object's URL identifies the target.
			DRADETECRequest request = new DRADETECRequest ("beginLongTransaction:objectURL:", new Object[]{new DRADETECDictionary(), obj.objectURL()});
			returnObject = webService.dispatchSessionRequest (request, false);
			return returnObject;
		}

        public void AddFontsToLibrary(ILibrary library, List<IFont> fonts)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Adds the fonts to the library on the server in one request, addressed by the library's
        /// URL.
        /// </summary>
        public object addFontsToLibrary(FALibrary library, DRADETECArray fonts){
			Object returnObject = null;
			DRADETECRequest request = new DRADETECRequest ("addFonts:objectURL:", new Object[]{fonts, library.objectURL()});
			returnObject = webService.dispatchSessionRequest (request, false);
			return returnObject;
		}

		/// <summary>
		/// The index travels as a string argument and the data as a separate payload; the
		/// subTargetSelector user info routes it to the file uploader.
		/// </summary>
		public object uploadFontFileBytes(String bytes, int index)
        {
			Object response = null;
            DRADETECRequest request = new DRADETECRequest ("uploadBytes:", new Object [] { index.ToString() });
			request.setUserInfoValueForKey("fontFilesUploader", "subTargetSelector");
			response = webService.dispatchSessionRequest (request, bytes, false);
			return response;
		}

        /// <summary>
        /// Sends the file bytes first, then registers the files with the library; only the reply to
        /// the second request is returned.
        /// </summary>
        public object addFontFiles(FALibrary library, DRADETECArray fontFiles)
        {
			Object response = null;
			DRADETECRequest request = new DRADETECRequest ("addBase64FileBytes:objectURL:"
			                                     , new Object [] { fontFiles, library.objectURL() });
			response = webService.dispatchSessionRequest (request, false);
			request = new DRADETECRequest ("addFontFiles:objectURL:"
			                                     , new Object [] { fontFiles, library.objectURL() });
			response = webService.dispatchSessionRequest (request, false);
           
			return response;
		}
			
		/// <summary>
		/// Releases the semaphore only after the request returns, so the next beginLongTransaction
		/// waits until this reply arrives.
		/// </summary>
		public object completeLongTransaction(IDDEOBase obj)
        {
			Object returnObject = null;
			DRADETECRequest request = new DRADETECRequest ("completeLongTransaction:objectURL:", new Object[]{new DRADETECDictionary(), obj.objectURL()});
			returnObject = webService.dispatchSessionRequest (request, false);
			longTransaction.Release();
			return returnObject;
		}

        /// <summary>
        /// Uploads a whole library in one long transaction: begin, insert the library, add its
        /// fonts, then send font files batch by batch, then complete. This method sends its own
        /// begin and complete requests and does not use the semaphore, so it does not wait on or
        /// release it.
        /// </summary>
        public void uploadLibrary(FALibrary library, DRADETECArray fonts, DRADETECArray fontFiles)
        {
            DRADETECRequest request = new DRADETECRequest ("beginLongTransaction:objectURL:", new Object[]{new DRADETECDictionary(), library.objectURL()});
			webService.dispatchSessionRequest (request, false);
            //Send the library
            request = new DRADETECRequest ("insertObject:", new Object[]{library});
            webService.dispatchSessionRequest (request, false);
            //Send the fonts
            request = new DRADETECRequest ("addFonts:objectURL:", new Object [] {fonts, library.objectURL()});
            webService.dispatchSessionRequest (request, false);
            //send fontFiles
            DRADETECArray fontFilesArrays = fontFiles.toArraysOfSize(5);
            for (int i = 0; i < fontFilesArrays.count(); i++)
            {
                DRADETECArray fontFilesArray = (DRADETECArray) fontFilesArrays.objectAtIndex(i);
                String serializedString = FAFontFile.serializeBase64FileBytes(fontFilesArray);
                // Splits the serialized batch into 20000-character pieces numbered from 1. For
                // example length 45000 gives loops 2 and extra 5000: pieces 1 and 2 start at 0 and
                // 20000, and piece 3 is the last 5000 characters.
                int loops = serializedString.Length / 20000;
                int extra = serializedString.Length % 20000;
                String serializedStringLoopSubString;
                for (int j=0; j < loops; j++)
                {
                    int startIndex = (j) * 20000;
                    serializedStringLoopSubString = serializedString.Substring(startIndex, 20000);
					request = new DRADETECRequest("uploadBytes:", new Object[]{(j+1).ToString()});
					request.setUserInfoValueForKey("fontFilesUploader", "subTargetSelector");
					webService.dispatchSessionRequest (request, serializedStringLoopSubString, false);
          		}
                if (extra > 0)
                {
                    // Taking the tail from Length - extra gives the same start as loops * 20000,
                    // so no character is sent twice.
                    serializedStringLoopSubString = serializedString.Substring(serializedString.Length - extra, extra);
					request = new DRADETECRequest("uploadBytes:", new Object[]{(loops+1).ToString()});
					request.setUserInfoValueForKey("fontFilesUploader", "subTargetSelector");
					webService.dispatchSessionRequest (request, serializedStringLoopSubString, false);
                }
                // The batch is referenced after its bytes are uploaded, so the server holds the
                // data before these requests.
                request = new DRADETECRequest ("addBase64FileBytes:objectURL:", new Object[]{fontFilesArray, library.objectURL()});
                webService.dispatchSessionRequest (request, false);
                request = new DRADETECRequest ("addFontFiles:objectURL:", new Object[]{fontFilesArray, library.objectURL()});
                webService.dispatchSessionRequest (request, false);
            }
            //complete long transaction
            request = new DRADETECRequest ("completeLongTransaction:objectURL:", new Object[]{new DRADETECDictionary(), library.objectURL()});
            webService.dispatchSessionRequest (request, false); 
        }

        /// <summary>
        /// Turns a DRADETECException reply into a thrown Exception carrying its text; any other
        /// reply passes through.
        /// </summary>
        protected void handleResponse(Object response)
        {
            if (response is DRADETECException)
            {
                throw new Exception(((DRADETECException)response).toString());
            }
        }

		/// <summary>
		/// Prints interface details to the console and returns the physical address of the first
		/// interface in the list, or an empty string when there is none.
		/// </summary>
		public string getMacAddress()
		{
			System.Net.NetworkInformation.IPGlobalProperties computerProperties = System.Net.NetworkInformation.IPGlobalProperties.GetIPGlobalProperties();
			System.Net.NetworkInformation.NetworkInterface[] nics = System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces();

			Console.WriteLine("Interface information for {0}.{1}     ",
				computerProperties.HostName, computerProperties.DomainName);
			if (nics == null || nics.Length < 1)
			{
				Console.WriteLine("  No network interfaces found.");
				return "";
			} 

			Console.WriteLine("  Number of interfaces .................... : {0}", nics.Length);
	
			foreach (System.Net.NetworkInformation.NetworkInterface adapter in nics)
			{
				var properties = adapter.GetIPProperties();
				Console.WriteLine();
				Console.WriteLine(adapter.Description);
				Console.WriteLine(String.Empty.PadLeft(adapter.Description.Length, '='));
				Console.WriteLine("  Interface type .......................... : {0}", adapter.NetworkInterfaceType);
				Console.Write("  Physical address ........................ : ");
				System.Net.NetworkInformation.PhysicalAddress address = adapter.GetPhysicalAddress();
				// Returns inside the loop, so only the first adapter is ever read; the loop header
				// never moves on.
				return address.ToString();
			}
			return "";	
		}

        /// <summary>
        /// Fetches all users for the session and attaches this context to them; null when the reply
        /// is not an array.
        /// </summary>
        public DRADETECArray getUsers()
        {
			DRADETECRequest request = new DRADETECRequest("users");
			Object response = webService.dispatchSessionRequest(request, false);
			AssignContext(response);
			return(response as DRADETECArray);
        }

        /// <summary>
        /// Wraps getUsers in a list sorted by DisplayName with String.Compare, which is
        /// culture-aware; an element that is not an IUser becomes null in the list.
        /// </summary>
        public List<IUser> GetUsers()
        {
            DRADETECArray response = this.getUsers();
            List<IUser> users = new List<IUser>();
            
            if (response != null)
            {
                for (int i = 0; i < response.count(); i++)
                {
                    users.Add(response.objectAtIndex(i) as DataContextInterfaces.IUser);
                }
            }
            users.Sort(delegate(IUser x, IUser y)
            {
                return String.Compare(x.DisplayName, y.DisplayName);
            });
			return(users);
		}
		
        public IUser GetUser(string gid)
        {
            // Returns null when no user has that gid or the match is not an IUser.
            return FetchObject(typeof(FAUser), gid) as IUser;
        }

		public DRADETECArray getGroups()
		{
			DRADETECRequest request = new DRADETECRequest("groups");
			Object response = webService.dispatchSessionRequest(request, false);
			AssignContext(response);
			return(response as DRADETECArray);
		}
		
        /// <summary>
        /// Same pattern as GetUsers for groups: fetch, convert each element with as, sort by
        /// DisplayName.
        /// </summary>
        public List<IGroup> GetGroups()
        {
            DRADETECArray response = this.getGroups();
            List<IGroup> groups = new List<IGroup>();
            if (response != null)
            {
                for (int i = 0; i < response.count(); i++)
                {
                    groups.Add(response.objectAtIndex(i) as IGroup);
                }
            }
            groups.Sort(delegate(IGroup x, IGroup y)
            {
                return String.Compare(x.DisplayName, y.DisplayName);
            });
			return(groups);
		}

        public IGroup GetGroup(string gid)
        {
            return FetchObject(typeof(FAGroup), gid) as IGroup;
        }

        /// <summary>
        /// Unlike the other list getters there is no null check, so a non-array reply from
        /// getPermissions throws, and the list keeps server order without sorting.
        /// </summary>
        public List<IPermission> GetPermissions()
        {
            List<IPermission> permissions = new List<IPermission>();
            DRADETECArray response = this.getPermissions();
            for (int i = 0; i < response.count(); i++)
            {
                permissions.Add(response.objectAtIndex(i) as IPermission);
            }
			return(permissions);
		}


		public DRADETECArray getLibraries()
		{
			DRADETECRequest request = new DRADETECRequest("libraries");
			Object response = webService.dispatchSessionRequest(request, false);
			AssignContext(response);
			return(response as DRADETECArray);
		}
		
        /// <summary>
        /// Fetches libraries and sorts them by DisplayName with String.Compare.
        /// </summary>
        public List<ILibrary> GetLibraries()
        {
            DRADETECArray response = this.getLibraries();
            List<ILibrary> libraries = new List<ILibrary>();
            if (response != null)
            {
                for (int i = 0; i < response.count(); i++)
                {
                    libraries.Add(response.objectAtIndex(i) as ILibrary);
                }
            }
            libraries.Sort(delegate(ILibrary x, ILibrary y)
            {
                return String.Compare(x.DisplayName, y.DisplayName);
            });
			return(libraries);
		}

        public ILibrary GetLibrary(string gid)
        {
            return FetchObject(typeof(FALibrary), gid) as ILibrary;
		}

		public DRADETECArray getSets()
		{
			DRADETECRequest request = new DRADETECRequest("sets");
			Object response = webService.dispatchSessionRequest(request, false);
			AssignContext(response);
			return(response as DRADETECArray);
		}

        /// <summary>
        /// All sets sorted by DisplayName, with no parent filter.
        /// </summary>
        public List<ISet> GetSets()
        {
            DRADETECArray response = this.getSets();
            List<ISet> sets = new List<ISet>();
            if (response != null)
            {
                for (int i = 0; i < response.count(); i++)
                {
                    sets.Add(response.objectAtIndex(i) as ISet);
                }
            }
            sets.Sort(delegate(ISet x, ISet y)
            {
                return String.Compare(x.DisplayName, y.DisplayName);
            });
			return(sets);
		}

        /// <summary>
        /// Fetches every set and keeps those whose ParentId equals parentId by ordinal string
        /// equality, so null matches only sets with a null ParentId.
        /// </summary>
        public List<ISet> GetSets(string parentId)
        {
            DRADETECArray response = this.getSets();
            List<ISet> sets = new List<ISet>();
            if (response != null)
            {
                for (int i = 0; i < response.count(); i++)
                {
                    // An element that is not an ISet makes the as-cast null and this line throws.
                    if ( (response.objectAtIndex(i) as ISet).ParentId == parentId )
                        sets.Add(response.objectAtIndex(i) as ISet);
                }
            }
            sets.Sort(delegate(ISet x, ISet y)
            {
                return String.Compare(x.DisplayName, y.DisplayName);
            });
			return(sets);
		}
		
        public ISet GetSet(string gid)
        {
            return FetchObject(typeof(FASet), gid) as ISet;
        }

        public List<IFont> GetFonts()
        {
            throw new NotSupportedException();
        }

        public List<IFont> GetFonts(string xml)
        {
            throw new NotSupportedException();
        }

        public IFont GetFont(string gid)
        {
            throw new NotSupportedException();
        }

        public DRADETECArray getPermissions()
        {
			DRADETECRequest request = new DRADETECRequest("permissions");
			Object response = webService.dispatchSessionRequest(request, false);
			AssignContext(response);
			return(response as DRADETECArray);
		}

		/// <summary>
		/// Reads the "version" entry of the stored VersionInfo; it needs a completed versionInfo
		/// step and a string value under that key.
		/// </summary>
		public string serverVersionNumber()
		{
			DRADETECString versionNumbers = (DRADETECString)VersionInfo.valueForKey ("version");
			return(versionNumbers.value ());
		}

		public string serverBuildNumber()
		{
			// Reads the "buildNumber" key, not "build".
			DRADETECString buildNumbers = (DRADETECString)VersionInfo.valueForKey ("buildNumber");
			return(buildNumbers.value ());
		}

		/// <summary>
		/// For example version "5.0" and build "12" give "Server, Version 5.0, Build 12".
		/// </summary>
		public string serverVersionString()
		{
			return "Server, Version " + serverVersionNumber() + ", Build " + serverBuildNumber ();
		}

		/// <summary>
		/// Sends the object with its fetch spec and returns the reply as IDDEOBase with this
		/// context attached; a non-object reply gives null.
		/// </summary>
		public IDDEOBase insertObject (Object obj, Type classType, DRADETECFetchSpec fetchSpec)
		{
			DRADETECRequest request = new DRADETECRequest ("insertObject:fetchSpec:", new Object [] { obj, fetchSpec });
			Object response = webService.dispatchSessionRequest (request, false);
			AssignContext (response);
			return(response as IDDEOBase);
		}

        /// <summary>
        /// Inserts the given library with a recordName "unknown" fetch spec; the cast to FALibrary
        /// throws if the reply is another object type, but not if it is null.
        /// </summary>
        public ILibrary AddLibrary(ILibrary library)
        {
			DRADETECFetchSpec fetchSpec = new DRADETECFetchSpec ("recordName", "unknown");
            ILibrary insertedObject = (FALibrary)insertObject(library, typeof(FALibrary), fetchSpec);
			return(insertedObject);
		}

        public ISet AddSet(ISet set)
        {
			DRADETECFetchSpec fetchSpec = new DRADETECFetchSpec ("recordName", "unknown");
            ISet insertedObject = (FASet)insertObject(set, typeof(FASet), fetchSpec);
			return(insertedObject);
		}

        /// <summary>
        /// Inserts a fresh library on the server, then sets its display name to "Unknown" on the
        /// returned object only; nothing here sends that name back. A null reply throws at the name
        /// assignment.
        /// </summary>
        public ILibrary CreateLibrary()
        {
            FALibrary library = null;
            DRADETECFetchSpec fetchSpec = new DRADETECFetchSpec ("recordName", "unknown");
            library = (FALibrary)insertObject(new FALibrary(), typeof(FALibrary), fetchSpec);
            library.itemDisplayName = "Unknown";
            return library;
        }

        /// <summary>
        /// Same pattern as CreateLibrary for groups: server insert, then a local display name.
        /// </summary>
        public IGroup CreateGroup()
        {
            IGroup group = null;
            DRADETECFetchSpec fetchSpec = new DRADETECFetchSpec("recordName", "unknown");
            group = (IGroup)insertObject(new FAGroup(), typeof(FAGroup), fetchSpec);
            group.DisplayName = "Unknown";
            return (group);
        }

        /// <summary>
        /// parentSet is not used; the new set is made like the other Create methods.
        /// </summary>
        public ISet CreateSet(ISet parentSet = null)
        {
            ISet set = null;
            DRADETECFetchSpec fetchSpec = new DRADETECFetchSpec ("recordName", "unknown");
            set = (ISet)insertObject(new FASet(), typeof(FASet), fetchSpec);
            set.DisplayName = "Unknown";
            return set;
        }

        public ISet CreateImportSet()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Same pattern for users: insert a new FAUser, then name the returned object locally.
        /// </summary>
        public IUser CreateUser()
        {
            IUser user = null;
            DRADETECFetchSpec fetchSpec = new DRADETECFetchSpec("recordName", "unknown");
            user = (IUser)insertObject(new FAUser(), typeof(FAUser), fetchSpec);
            user.DisplayName = "Unknown";
            return user;
        }

		/// <summary>
		/// Calls objectURL dynamically, so any object with that method works; null or an object
		/// without it throws a runtime binder exception.
		/// </summary>
		public void DeleteObject(Object obj)
		{
			DRADETECRequest request = new DRADETECRequest ("deleteObjectWithURL:", ((dynamic)obj).objectURL());
			webService.dispatchSessionRequest (request, false);		
		}

        /// <summary>
        /// Looks the library up by gid first, so a gid with no match passes null to DeleteObject.
        /// </summary>
        public void RemoveLibrary (string gid)
		{
            ILibrary library = GetLibrary(gid);
			DeleteObject(library);
		}

        public void RemoveSet (string gid)
		{
            ISet set = GetSet(gid);
			DeleteObject(set);
		}

        /// <summary>
        /// Sends the object's dictionary form and returns the reply as IEntity with this context
        /// attached; the passed object itself is not changed here.
        /// </summary>
        public IEntity UpdateObject(object obj)
        {
			DRADETECRequest request = new DRADETECRequest ("updateObject:", ((dynamic)obj).objectDictionary());		
			Object response = webService.dispatchSessionRequest (request, false);
			AssignContext(response);
			return(response as IEntity);
		}

        public void RemoveFontsFromLibrary(string libraryGid, List<IFont> fonts)
        {
            throw new NotSupportedException();
        }

        public void RemoveFontsFromSet(string setGid, List<IFont> fonts)
        {
            throw new NotSupportedException();
        }

        public void AddFontsToLibrary(string libraryGid, List<IFont> fonts)
        {
            throw new NotSupportedException();
        }

        public void AddFontsToSet(string setGid, List<IFont> fonts)
        {
            throw new NotSupportedException();
        }

        public List<ILibrary> GetServerLibraries()
        {
            throw new NotSupportedException();
        }

        public List<ISet> GetServerSets()
        {
            throw new NotSupportedException();
        }

        public List<IFont> AddFonts(List<IFont> fonts)
        {
            throw new NotSupportedException();
        }

        public List<IFont> GetFonts(int flags)
        {
            throw new NotSupportedException();
        }
    }
}
