/*
 * Watches a transport log directory for newly created XML files and, from each one, tallies
 * request and response counts, character sizes, parse failures and per-session request counts.
 * Start validates the path and launches a worker thread. Running creates a FileSystemWatcher on
 * that thread and then blocks forever, so the watcher stays alive until the thread is interrupted
 * or aborted; its finally disposes the watcher. Each Created event calls CreateFile, which
 * classifies the file by name and updates the counters that the properties expose. Stop and
 * Dispose abort the worker, and Dispose also disposes the watcher directly.
 */
using System;
using System.Collections.Generic;
using System.Text;
using IO = System.IO;
using System.Threading;
using System.Globalization;
using Dorrezo.Common.Diagnostics;
using System.Xml;
using System.ComponentModel;
using System.Security.Permissions;

namespace Dorrezo.Communication.Sdk
{
    /// <summary>
    /// Provides monitoring, usage statistics for SDK instances mainly Connections.
    /// </summary>
    [PermissionSetAttribute(SecurityAction.LinkDemand, Name = "FullTrust"), PermissionSetAttribute(SecurityAction.InheritanceDemand, Name = "FullTrust")]
    public class SdkThroughput : IDisposable
    {
        private static readonly ILog log = LogManager.GetLogger("Dorrezo.Communication.Sdk.SdkThroughput");

        /// <summary>
        /// This is the directory being watched. It is set by the configuration constructor or by
        /// TransportPath and must exist when Start is called.
        /// </summary>
        private string _TransportPath;
        private int _OpenSessions;
        /// <summary>
        /// _BytesOut and _BytesIn add up string lengths in characters, not bytes on disk; a
        /// two-byte UTF-8 character in a file adds 1.
        /// </summary>
        private int _BytesOut;
        private int _BytesIn;
        private int _InvalidXmlRequest;
        private int _InvalidXmlResponse;
        private int _NumberOfRequests;
        private int _NumberOfResponses;
        private DateTime _StartTracking;
        private DateTime _LastTracking;
        /// <summary>
        /// Maps a session token to the number of requests seen with it. A value of 0 means an
        /// openSessionResponse returned the token but no request has used it yet.
        /// </summary>
        private Dictionary<string, int> _SessionRequests = new Dictionary<string, int>();
        Thread _SdkThrougputThread;
        /// <summary>
        /// The watcher is created and disposed inside Running, so it is null before the worker
        /// starts and after it ends; IsRunning depends on this.
        /// </summary>
        IO.FileSystemWatcher _Fsw;

        /// <summary>
        /// Standard Constructor no initialize of monitored path
        /// </summary>
        public SdkThroughput()
        {
            //empty
        }

        /// <summary>
        /// Initialize with SdkConfiguration to get TransportLogPath
        /// </summary>
        /// <param name="config">SdkConfiguration</param>
        public SdkThroughput(SdkConfiguration config)
        {
            // Only the transport log path is taken; the configuration must contain that entry,
            // because the SdkConfiguration getter indexes its dictionary directly.
            this._TransportPath = config.TransportLogPath;
        }

        /// <summary>
        /// Start Monitoring in a thread, monitoring _TransportPath
        /// </summary>
        public void Start()
        {
            // Validation runs on the caller's thread, so a missing or absent path surfaces as an
            // exception from Start rather than inside the worker.
            if (String.IsNullOrEmpty(_TransportPath))
            {
                throw new ArgumentNullException("TransportPath");
            }
            if (!IO.Directory.Exists(_TransportPath))
            {
                throw new ArgumentException(SR.SDKThroughput_Exception_TransportPathNotFound);
            }

            // Start returns as soon as the worker is launched; the watcher does not exist until
            // Running creates it.
            ThreadStart run = new ThreadStart(Running);
            _SdkThrougputThread = new Thread(run);
            _SdkThrougputThread.Start();
        }

        private void Running()
        {
            try
            {
                _Fsw = new IO.FileSystemWatcher(this._TransportPath);
                // Only Created is subscribed, so each file is read once, when it appears; later
                // writes to the same file are not counted.
                _Fsw.NotifyFilter = IO.NotifyFilters.Size | IO.NotifyFilters.FileName;
                _Fsw.IncludeSubdirectories = false;
                // Only *.xml files directly in the watched directory are seen, not those in
                // subdirectories.
                _Fsw.Filter = "*.xml";
                _Fsw.Created += new IO.FileSystemEventHandler(CreateFile);

                // StartTracking is set before events are enabled, so no counted event predates it.
                this._StartTracking = DateTime.Now;
                _Fsw.EnableRaisingEvents = true;

                try
                {
                    // Sleep(-1) blocks without a timeout. Interrupt ends it through the ignored
                    // exception, and Abort ends it through ThreadAbortException; both paths reach
                    // the finally.
                    Thread.Sleep(-1);
                }
                catch (System.Threading.ThreadInterruptedException)
                {
                    //ignore
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                // This runs on interrupt, abort or failure. It stops events and resets _Fsw to
                // null, which makes IsRunning false.
                if (_Fsw != null)
                {
                    _Fsw.EnableRaisingEvents = false;
                    _Fsw.Dispose();
                    _Fsw = null;
                }
            }


        }

        private void CreateFile(object source, IO.FileSystemEventArgs e)
        {
            this._LastTracking = DateTime.Now;

            // FileShare.ReadWrite allows the file to be opened while another writer still holds
            // it. The text counted is whatever exists when the event is handled.
            IO.FileStream file = IO.File.Open(e.FullPath, IO.FileMode.Open, IO.FileAccess.Read, IO.FileShare.ReadWrite);
            string xmltext = new IO.StreamReader(file).ReadToEnd();
            file.Close();
            XmlDocument doc = new XmlDocument();
            // A null resolver keeps the parser from fetching external DTDs or entities.
            doc.XmlResolver = null;
            XmlNamespaceManager nsManager = new XmlNamespaceManager(doc.NameTable);
            nsManager.AddNamespace("soapenv", "http://schemas.xmlsoap.org/soap/envelope/");
            // These prefixes serve only the response queries; the request query uses unprefixed
            // names, which XPath takes as having no namespace.
            nsManager.AddNamespace("ns1", "http://web.session.common.dorrezo.com");

            try
            {
                // A parse failure leaves doc null. The file still adds to the byte and request or
                // response counts and is counted as invalid below.
                doc.LoadXml(xmltext);
            }
            catch (XmlException)
            {
                doc = null;
            }

            //one call to socket req+resp
            if (e.Name.Contains("req"))
            {
                // Files are classified by substring of the name, with "req" checked first, so a
                // name containing both counts as a request. A name with neither substring is read
                // and parsed but counted nowhere.
                this._NumberOfRequests++;
                this._BytesOut += xmltext.Length;
                if (doc == null)
                {
                    this._InvalidXmlRequest++;
                    //not parseable really bad...
                }
                else
                {
                    // This path matches only a LifeSensorEngine root with a session child that has
                    // a token attribute; requests of any other shape add no session count.
                    XmlNode xmlnode_sessionid = doc.SelectSingleNode("LifeSensorEngine/session", nsManager);
                    if (xmlnode_sessionid != null && xmlnode_sessionid.Attributes["token"] != null)
                    {
                        string sessionid = xmlnode_sessionid.Attributes["token"].Value;
                        if (_SessionRequests.ContainsKey(sessionid))
                        {
                            _SessionRequests[sessionid]++;
                        }
                        else
                        {
                            // A token that no observed openSessionResponse produced is still
                            // tracked, starting at 1.
                            log.Warn("Usage of uncreated sessionid [" + sessionid + "]");
                            _SessionRequests.Add(sessionid, 1);
                        }
                    }
                }

            }
            else if (e.Name.Contains("resp"))
            {
                this._NumberOfResponses++;
                this._BytesIn += xmltext.Length;

                if (doc == null)
                {
                    this._InvalidXmlResponse++;
                }
                else
                {
                    // Only SOAP envelopes are inspected further; other parseable responses only
                    // raise the two counters above.
                    XmlNode xmlnode_begin = doc.SelectSingleNode("soapenv:Envelope", nsManager);
                    if (xmlnode_begin != null)
                    {
                        // openSessionReturn has no prefix, so it matches only an element in no
                        // namespace beneath the ns1 response element.
                        XmlNode xmlnode_session_id = doc.SelectSingleNode("soapenv:Envelope/soapenv:Body/ns1:openSessionResponse/openSessionReturn", nsManager);
                        if (xmlnode_session_id != null)
                        {
                            _OpenSessions++;
                            // The new token starts at 0 so that UnusedSessions counts it until a
                            // request carries it.
                            _SessionRequests.Add(xmlnode_session_id.InnerText, 0);
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Stops monitoring
        /// </summary>
        public void Stop()
        {
            if (_SdkThrougputThread != null)
            {
                // Abort raises ThreadAbortException in the sleeping worker, and Running's finally
                // then disposes the watcher. The thread field itself stays set.
                _SdkThrougputThread.Abort();
            }
        }

        /// <summary>
        /// Return all fields in a string. Not parseable.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Only the start time and the two message counts are written, each formatted with the
            // invariant culture.
            StringBuilder sb = new StringBuilder();
            sb.Append("StartTracking: " + _StartTracking.ToString(System.Globalization.CultureInfo.InvariantCulture) + Environment.NewLine);
            sb.Append("NumberOfRequests: " + _NumberOfRequests.ToString(System.Globalization.CultureInfo.InvariantCulture) + Environment.NewLine);
            sb.Append("NumberOfResponses: " + _NumberOfResponses.ToString(System.Globalization.CultureInfo.InvariantCulture) + Environment.NewLine);

            return sb.ToString();
        }

        #region properties

        /// <summary>
        /// True if this class is monitoring a path, false if not
        /// </summary>
        [Category("General"), Description("True, if the monitor is currently running")]
        public bool IsRunning
        {
            get
            {
                // This is true only while the watcher exists and has events enabled. It is false
                // before the worker creates the watcher and after its finally runs.
                return _Fsw != null && _Fsw.EnableRaisingEvents;
            }
            set
            {
                // Setting this before the worker has created the watcher does nothing. Setting it
                // to false pauses counting without ending the thread.
                if (_Fsw != null)
                {
                    _Fsw.EnableRaisingEvents = value;
                }
            }
        }

        /// <summary>
        /// Path for raw XML transport files
        /// </summary>
        [Category("General"), Description("The path were the raw XML transport files will be placed")]
        public string TransportPath
        {
            get
            {
                return _TransportPath;
            }
            set
            {
                _TransportPath = value;
            }
        }


        /// <summary>
        /// Number of opened and not at least once used sessions
        /// </summary>
        [Category("Sessions"), Description("Returns the number of open sessions, that were unused so far")]
        public int UnusedSessions
        {
            get
            {
                // Counts tokens still at 0, meaning they were opened by a response but never seen
                // in a request.
                if (this._SessionRequests.Count > 0)
                {
                    int unused = 0;
                    foreach (string sessionid in _SessionRequests.Keys)
                    {
                        if (_SessionRequests[sessionid] == 0)
                        {
                            unused++;
                        }
                    }
                    return unused;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Average of requests per session
        /// </summary>
        [Category("Statistics")]
        public double AverageRequestsPerSession
        {
            get
            {
                // Averages over every tracked token, including unused ones. For example, tokens at
                // 3, 0 and 1 give 4 / 3, about 1.33. Requests without a token are not in the sum.
                if (this._SessionRequests.Count > 0)
                {
                    int requests = 0;
                    foreach (string sessionid in _SessionRequests.Keys)
                    {
                        requests += _SessionRequests[sessionid];
                    }
                    return (double)requests / _SessionRequests.Count;
                }
                else
                {
                    return 0;
                }
            }

        }

        /// <summary>
        /// Number of sessions, that where returned from the CSDService
        /// </summary>
        [Category("Sessions"), Description("Number of of open sessions")]
        public int OpenSessions
        {
            get
            {
                return this._OpenSessions;
            }
        }
        /// <summary>
        /// Number of bytes, that where transported out ouf the SDK
        /// </summary>
        [Category("Statistics"), Description("Number of sent bytes")]
        public int BytesOut
        {
            get
            {
                return this._BytesOut;
            }
        }
        /// <summary>
        /// Number of bytes, that where transported into the SDK
        /// </summary>
        [Category("Statistics"), Description("Number of received bytes")]
        public int BytesIn
        {
            get
            {
                return this._BytesIn;
            }
        }
        /// <summary>
        /// Total bytes for In (into the SDK) and Out (out ouf the SDK)
        /// </summary>
        [Category("Statistics"), Description("Number of transported bytes")]
        public int BytesTotal
        {
            get
            {
                // The sum is in characters; for example, 1200 in plus 800 out gives 2000.
                return this._BytesIn + BytesOut;
            }
        }
        /// <summary>
        /// Count of request (out ouf the SDK)
        /// </summary>
        [Category("Statistics"), Description("Number of requests")]
        public int NumberOfRequests
        {
            get
            {
                return this._NumberOfRequests;
            }
        }
        /// <summary>
        /// Count of response (In into the SDK)
        /// </summary>
        [Category("Statistics"), Description("Number of responses")]
        public int NumberOfResponses
        {
            get
            {
                return this._NumberOfResponses;
            }
        }
        /// <summary>
        /// Count of invalid Requests (Xml not parseable)
        /// </summary>
        [Category("ErrorHandling"), Description("Number of invalid xml requests (parser error)")]
        public int InvalidXmlRequest
        {
            get
            {
                return this._InvalidXmlRequest;
            }
        }

        /// <summary>
        /// Count of invalid Responses (Xml not parseable)
        /// </summary>
        [Category("ErrorHandling"), Description("Number of invalid xml responses (parser error)")]
        public int InvalidXmlResponse
        {
            get
            {
                return this._InvalidXmlResponse;
            }
        }

        /// <summary>
        /// Date, SdkThroughput starts monitoring the TransportPath
        /// </summary>
        [Category("General"), Description("Date, SdkThroughput started monitoring")]
        public DateTime StartTracking
        {
            get
            {
                return this._StartTracking;
            }
        }

        /// <summary>
        /// Date, SdkThroughput did last monitoring an event
        /// </summary>
        [Category("General"), Description("Date, SdkThroughput last monitored an event")]
        public DateTime LastTracking
        {
            get
            {
                return this._LastTracking;
            }
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Dispose management, nulls pointer in native part
        /// </summary>
        protected virtual void Dispose(bool native)
        {
            // The native flag is not consulted, so the watcher and the thread are released either
            // way.
            if (_Fsw != null)
            {
                _Fsw.Dispose();
                _Fsw = null;
            }

            if (_SdkThrougputThread != null)
            {
                _SdkThrougputThread.Abort();
                // Nulling the field after Abort lets a repeated Dispose skip both steps.
                _SdkThrougputThread = null;
            }

            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose the object
        /// </summary>
        public void Dispose()
        {
            // SuppressFinalize is called inside Dispose(bool), so this only forwards.
            Dispose(true);
        }

        #endregion


    }
}
