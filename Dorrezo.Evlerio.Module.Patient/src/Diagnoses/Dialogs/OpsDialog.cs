/*
 * Wraps an OpsControl in the standard dialog base. Each constructor builds the control for one
 * source type and docks it in the content panel. The OK button is forwarded to the control, and
 * the control's PhrEntry and ErrorMessage are passed through to the caller.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Ops;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Services.Legacy.Contract.Diagnoses;
using Dorrezo.Common.Services;

namespace Dorrezo.Evlerio.Module.Patient.Diagnoses.Dialogs
{
    /// <summary>
    /// Dialog hosting an OpsControl for assigning or editing an OPS entry.
    /// </summary>
    public partial class OpsDialog : DialogBase
    {
        /// <summary>
        /// Null when only the parameterless constructor has run; every other constructor creates
        /// it.
        /// </summary>
        private OpsControl _Control;
        public PatientRecordEntry PhrEntry
        {
            get { return _Control.PhrEntry; }
        }
        public string ErrorMessage
        {
            get { return _Control.ErrorMessage; }
        }

        public OpsDialog()
            : base()
        {
            InitializeComponent();
        }
        public OpsDialog(IWin32Window owner, Ops ops, DialogMode mode, long patientId, long userId)
            : this()
        {
            _Control = new OpsControl(owner, ops, mode, patientId, userId);
            this.InitializeControl();
        }
        public OpsDialog(IWin32Window owner, CustomOps customOps, DialogMode mode, long patientId, long userId)
            : this()
        {
            _Control = new OpsControl(owner, customOps, mode, patientId, userId);
            this.InitializeControl();
        }
        /// <summary>
        /// This overload takes no user id, matching the control's PatientOps constructor.
        /// </summary>
        public OpsDialog(IWin32Window owner, PatientOps patientOps, DialogMode mode,long patientId)
            : this()
        {
            _Control = new OpsControl(owner, patientOps, mode,patientId);
            this.InitializeControl();
        }

        /// <summary>
        /// The base handling runs first; then the control validates and saves, and it sets e.Cancel
        /// when validation fails.
        /// </summary>
        protected override void OnOkButtonClick(CancelEventArgs e)
        {
            base.OnOkButtonClick(e);
            _Control.OnOkButtonClick(e);
        }

        private void InitializeControl()
        {
            // Fill docking lets the control follow the dialog's size, including the height its
            // OnLoad adds when extended.
            _Control.Dock = DockStyle.Fill;
            this.ContentPanel.Controls.Add(_Control);
        }
    }
}
