/*
 * Holds the state of one accounting run: the thread doing the work, its status, its result or the
 * SOAP exception it ended with, and the external processes it started. Apart from IsFinished,
 * members only store what callers assign, and nothing is locked, so threads that share an instance
 * must order their reads and writes themselves.
 */
using Dorrezo.Evlerio.Beo.Accounting.KVDT;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Web;

namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{
    class AccountingProcessWrapper
    {
        private AccountingResult _Result = null;
        private Thread _Process = null;
        private System.Web.Services.Protocols.SoapException _ExceptionOccured = null;
        private AccountingStatus _AccountingStatus;

        public AccountingStatus AccountingStatus
        {
            get { return _AccountingStatus; }
            set { _AccountingStatus = value; }
        }

        public AccountingResult Result
        {
            get { return _Result; }
            set { _Result = value; }
        }

        public Thread Process
        {
            get { return _Process; }
            set { _Process = value; }
        }

        public System.Web.Services.Protocols.SoapException ExceptionOccured
        {
            get { return _ExceptionOccured; }
            set { _ExceptionOccured = value; }
        }

        /// <summary>
        /// A run counts as finished once a result or an exception has been stored; the thread's
        /// state is not checked, so a thread that ended without setting either still reads as
        /// unfinished.
        /// </summary>
        public bool IsFinished
        {
            get
            {
                return _Result != null || _ExceptionOccured != null;
            }
        }

        /// <summary>
        /// The list is created once and has no setter, so every caller adds to and removes from
        /// this same instance.
        /// </summary>
        List<System.Diagnostics.Process> _SubProcesses = new List<System.Diagnostics.Process>();
        public List<System.Diagnostics.Process> SubProcesses
        {
            get { return _SubProcesses; }
        }
    }
}
