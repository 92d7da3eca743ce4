/*
 * Sends a request to the server and decodes the answer. The public dispatch methods differ only in
 * whether the stored SessionId or a payload string is written into the request before it is
 * posted. Any exception from the HTTP call or from decoding the reply is logged with the address
 * and selector and turned into null, so callers see a failed call and a null answer alike.
 */
using System;
using System.Net;
using System.Text;
using System.Reflection;
using dradetec.foundation;
using dradetec.xml;
using log4net;

namespace dradetec.eof
{
    /// <summary>
    /// the server transport: one HTTP POST of the request's IDDXML text to http://serverNameOrIP/fapserver,
    /// answered with one IDDXML document
    /// </summary>
    public class DRADETECWebService
    {
        protected static ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private string _address;

        public string SessionId { get; set; }

        public DRADETECWebService(string serverNameOrIP)
        {
            _address = serverNameOrIP.StartsWith("http://") ? serverNameOrIP : "http://" + serverNameOrIP + "/fapserver";
        }

        public Object dispatchServerRequest(DRADETECRequest request)
        {
            return dispatchServerRequest(request, false);
        }

        public Object dispatchServerRequest(DRADETECRequest request, bool secure)
        {
            return dispatch(request, null, null);
        }

        public Object dispatchSessionRequest(DRADETECRequest request)
        {
            return dispatchSessionRequest(request, false);
        }

        public Object dispatchSessionRequest(DRADETECRequest request, bool secure)
        {
            return dispatch(request, SessionId, null);
        }

        public Object dispatchSessionRequest(DRADETECRequest request, string payload, bool secure)
        {
            return dispatch(request, SessionId, payload);
        }

        private Object dispatch(DRADETECRequest request, string sessionId, string payload)
        {
            // The session id and payload are written into the request object itself, so they stay
            // on it if the same request is sent again.
            if(sessionId != null)
            {
                request.setValueForKey(new DRADETECString(sessionId), "sessionId");
            }
            if(payload != null)
            {
                request.setValueForKey(new DRADETECString(payload), "payload");
            }
            try
            {
                using(WebClient client = new WebClient())
                {
                    client.Encoding = Encoding.UTF8;
                    client.Headers[HttpRequestHeader.ContentType] = "text/xml; charset=utf-8";
                    return DRADETECDecoder.decodeRootObjectFromXML(client.UploadString(_address, "POST", request.toString()));
                }
            }
            catch(Exception e)
            {
                logger.Error(_address + " " + ((DRADETECString)request.valueForKey("selector")).value() + ": " + e.Message);
                return null;
            }
        }
    }
}
