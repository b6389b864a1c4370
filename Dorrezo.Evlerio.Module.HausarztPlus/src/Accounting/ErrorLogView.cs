using System.Collections.Generic;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.HausarztPlus;

namespace Dorrezo.Evlerio.Module.HausarztPlus.Accounting
{
    /// <summary>
    /// The accounting document's process log: the audit results of the last run in the error log
    /// control, with the run's care provider, contract and options, and the accounting view's
    /// method that starts a run.
    /// </summary>
    public class ErrorLogView : AccountingSubView
    {
        private readonly ErrorLogControl _ErrorLogControl;

        public static string DefaultSubViewKey => "HausarztPlus.Accounting.ErrorLogView";

        public static string DefaultSubViewCaption => SR.ErrorLogView_Caption;

        public ErrorLogView()
        {
            _ErrorLogControl = new ErrorLogControl { Dock = DockStyle.Fill };
            Controls.Add(_ErrorLogControl);
        }

        internal StartAccountingProcess StartAccountingProcessMethod { get; set; }

        public long CareProviderID
        {
            get { return _CareProviderID; }
            set { _CareProviderID = value; _ErrorLogControl.CareProviderID = value; }
        }
        private long _CareProviderID;

        public List<AuditResultLog> AuditResultLogs
        {
            get { return _ErrorLogControl.AuditResultLogs; }
            set { _ErrorLogControl.AuditResultLogs = value; }
        }

        public string IdentifyingContractName { get; set; }

        public bool Simulate { get; set; }

        public bool CheckClinicalPictures { get; set; }

    }
}
