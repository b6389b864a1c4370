/*
 * Wraps one SDK platform object per pooled connection, identified by an integer Id, and turns the
 * SDK's log and connection-progress callbacks into entries in this class's logger. Progress events
 * record when a connection attempt starts, so that a handshake arriving more than a minute later
 * is logged at debug level. Dispose drops the reference to the platform object.
 */
#region File Header

using System;
using CyriVik;
using Dorrezo.Common.Diagnostics;

#endregion

namespace Dorrezo.Communication.Sdk
{
    /// <summary>
    /// Implements communications platform connection.
    /// </summary>
    class DorrezoPlatformConnection : IDisposable
    {
        #region Properties

        public CyriVik.Platform Platform
        {
            get { return _Platform; }
        }

        public Int32 Id
        {
            get { return _Id; }

            set { _Id = value; }
        }

        public SdkConfiguration Configuration
        {
            get { return _Config; }
        } 
        #endregion

        #region Fields

        private CyriVik.Platform _Platform;

        private SdkConfiguration _Config;

        private int _Id;

        /// <summary>
        /// Set on each connection-started event and never cleared, so a handshake is measured from
        /// the most recent start; it stays null until the first start, and handshakes before that
        /// are not timed.
        /// </summary>
        private DateTime? _ConnInit;

        #endregion

        /// <summary>
        /// Creates the SDK platform object for one pooled connection and routes its log and
        /// progress events to this connection.
        /// </summary>
        public DorrezoPlatformConnection(int id, SdkConfiguration config)
        {
            _Id = id;
            _Config = config;
            _Platform = new CyriVik.PlatformClass();
            _Platform.OnLogMessage += OnLogMessage;
            _Platform.OnConnectionProgress += OnConnectionProgress;
        }

        private bool OnConnectionProgress(dorrezoConnectionStatus eStstus)
        {
            log.Debug("OnConnectionProgress [" + eStstus.ToString() + "]");

            if (eStstus == dorrezoConnectionStatus.dorrezoConnectionStarted)
            {
                _ConnInit = DateTime.Now;
            }
            else 
                if (_ConnInit != null)
            {
                if (eStstus == dorrezoConnectionStatus.dorrezoHTTPHandshakeOK)
                {
                    // Elapsed time as a tick difference: a start at 10:00:00 and a handshake at
                    // 10:01:30 give 1.5 minutes, which passes the check below, while exactly one
                    // minute does not.
                    TimeSpan span = new TimeSpan(DateTime.Now.Ticks - ((DateTime)this._ConnInit).Ticks);
                    if (span.TotalMinutes > 1)
                    {
                        log.Debug("Timeout > 1 min");
                    }
                }
            }

            // Every status, handled or not, gets the same false result.
            return false;
        }

        private void OnLogMessage(Int32 dwSeverity, String strMessage)
        {
            int ThrId = System.Threading.Thread.CurrentThread.ManagedThreadId;
            // The thread id, connection Id and severity are formatted with the invariant culture
            // into the SR log template, together with the SDK message.
            string lmsg = string.Format(SR.Log_DorrezoPlatformConnection_SdkLogEvent,
                ThrId.ToString(System.Globalization.CultureInfo.InvariantCulture),
                this.Id.ToString(System.Globalization.CultureInfo.InvariantCulture),
                dwSeverity.ToString(System.Globalization.CultureInfo.InvariantCulture),
                strMessage);

            switch (dwSeverity)
            {
                case (int)dorrezoSeverity.dorrezoError:
                    log.Error(lmsg);
                    break;
                case (int)dorrezoSeverity.dorrezoWarning:
                    log.Warn(lmsg);
                    break;
                case (int)dorrezoSeverity.dorrezoInformation:
                case (int)dorrezoSeverity.dorrezoSuccess:
                    log.Info(lmsg);
                    break;
                case (int)dorrezoSeverity.dorrezoDebug:
                    log.Debug(lmsg);
                    break;
                // Severity values outside the known levels are logged as errors rather than
                // dropped.
                default:
                    log.Error(lmsg);
                    break;
            }
        }

        #region IDisposable Members

        /// <summary>
        /// With disposing true the platform reference is cleared; the finalizer path releases
        /// nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this._Platform = null;
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        /// <summary>
        /// One logger shared by all connections; the Id in each message tells them apart.
        /// </summary>
        private static ILog log = LogManager.GetLogger("Dorrezo.Communication.Sdk.DorrezoPlatformConnection");
    }
}
