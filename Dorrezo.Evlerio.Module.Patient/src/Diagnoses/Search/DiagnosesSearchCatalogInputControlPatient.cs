/*
 * Shows a patient-based view in the diagnosis search window: root nodes name categories of the
 * current patient's diagnoses or OPS, or a single message is shown when no patient is selected.
 * OnLoad reads the mode and user from the enclosing DiagnosesSearchWindow and the patient from the
 * patient record service. Root node keys equal their resource labels, and the drag handlers and
 * SelectFirstNode find nodes by those keys. Dropping a node tagged with a ScheinDiagnosis onto the
 * permanent diagnoses node marks it permanent through DiagnosesTools and writes the resulting
 * records back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.EmergencyManagement;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Win;
using Infragistics.Win.UltraWinTree;
using Dorrezo.Evlerio.Client.Services;

namespace Dorrezo.Evlerio.Module.Patient.Diagnoses.Search
{
    /// <summary>
    /// Class that implements the Diagnoses search catalog input control
    /// </summary>
	[ToolboxItem( false )]
	public partial class DiagnosesSearchCatalogInputControlPatient : SearchCatalogInputControl
	{
        #region Members

        /// <summary>
        /// Copied from the search window in OnLoad; chooses diagnosis categories over OPS
        /// categories.
        /// </summary>
        private bool _IsDiagnosis;
        /// <summary>
        /// Stays 0 when no patient is available, so DragOver and DragDrop refuse every drop.
        /// </summary>
        private long _PatientId;
        private long _UserId;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of <see cref="DiagnosesSearchCatalogInputControlPatient" />
        /// </summary>
		public DiagnosesSearchCatalogInputControlPatient() : base()
		{
            this.InitializeComponent();
		}

        #endregion

        #region Overrides

        /// <summary>
        /// Called after the <see cref="Control"/> has been added to another container.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs"/> that contains the event data.</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Mode and user id are read from the nearest DiagnosesSearchWindow ancestor.
            DiagnosesSearchWindow window = this.GetDiagnosesSearchWindow(this);
            this._IsDiagnosis = window.IsDiagnosis;
            this._UserId = window.UserId;

            // get current patient from context service
            IPatientRecordService patientService = ServiceManager.GetService<IPatientRecordService>();
            this.InProgress = true;
            try{
            // A patient counts as available only when the service, its current patient and a
            // PatientID other than -1 all exist; otherwise the tree shows the informational
            // message.
            if ((patientService != null) && (patientService.CurrentPatient != null) && (patientService.CurrentPatient.PatientID != -1))
            {
                this._PatientId = patientService.CurrentPatient.PatientID;
                this.AddPatientBasedTree();
            }
            else
                this.AddInformationToTree();
            }
            finally{
                this.InProgress = false;
            }
        }

        /// <summary>
        /// Walks up the Parent chain to the nearest DiagnosesSearchWindow ancestor, returning null
        /// when the top is reached.
        /// </summary>
        private DiagnosesSearchWindow GetDiagnosesSearchWindow(Control dscicp)
        {
            if (dscicp.Parent == null)
                return null;
            else if (dscicp.Parent is DiagnosesSearchWindow)
                return (DiagnosesSearchWindow)dscicp.Parent;
            else
                return GetDiagnosesSearchWindow(dscicp.Parent);
        }

        /// <summary>
        /// Rebuilds the root list from scratch, with no children or tags. Diagnosis mode adds four
        /// fixed categories, plus emergency diagnoses only when the service returns at least one
        /// for the patient. OPS mode always adds all patient OPS, and adds the emergency operations
        /// and emergency procedures nodes each only when at least one entry of that type exists.
        /// Entries of other types are ignored.
        /// </summary>
        private void AddPatientBasedTree()
        {
            this.ultraTreeCatalog.Nodes.Clear();
            if (this._IsDiagnosis)
            {
                this.ultraTreeCatalog.Nodes.Add(SR.DiagnosesView_CurrentSchein, SR.DiagnosesView_CurrentSchein);
                this.ultraTreeCatalog.Nodes.Add(SR.DiagnosesView_AllPatientDiagnoses, SR.DiagnosesView_AllPatientDiagnoses);
                this.ultraTreeCatalog.Nodes.Add(SR.DiagnosesView_PermanentDiagnoses, SR.DiagnosesView_PermanentDiagnoses);
                this.ultraTreeCatalog.Nodes.Add(SR.DiagnosesView_AnamnesticDiagnoses, SR.DiagnosesView_AnamnesticDiagnoses);
                using ( Dorrezo.Evlerio.Services.Legacy.Contract.Diagnoses.IDiagnosesService service = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Diagnoses.IDiagnosesService>() )
                {
                    EmergencyDiagnosisOps[] opsList = service.GetAllEmergencyDiagnosesOfPatient(this._PatientId);
                    if (opsList.Length != 0)
                    {
                        this.ultraTreeCatalog.Nodes.Add(SR.DiagnosesView_EmergencyDiagnoses, SR.DiagnosesView_EmergencyDiagnoses);
                    }
                }
            }
            else
            {
                this.ultraTreeCatalog.Nodes.Add(SR.DiagnosesView_AllPatientOps, SR.DiagnosesView_AllPatientOps);
                using ( Dorrezo.Evlerio.Services.Legacy.Contract.Diagnoses.IOpsService service = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Diagnoses.IOpsService>() )
                {
                    EmergencyDiagnosisOps[] opsList = service.GetAllEmergencyOpsOfPatient(this._PatientId);
                    bool isOperation = false;
                    bool isOpsProcedure = false;
                    foreach (EmergencyDiagnosisOps ops in opsList)
                    {
                        if (ops.Type == EmergencyDiagnosisOps.EmergencyDiagnosisOpsType.Operation)
                        {
                            isOperation = true;
                        }
                        else if (ops.Type == EmergencyDiagnosisOps.EmergencyDiagnosisOpsType.Procedure)
                        {
                            isOpsProcedure = true;
                        }
                    }
                    if (isOperation)
                    {
                        this.ultraTreeCatalog.Nodes.Add(SR.DiagnosesView_EmergencyOperations, SR.DiagnosesView_EmergencyOperations);
                    }
                    if (isOpsProcedure)
                    {
                        this.ultraTreeCatalog.Nodes.Add(SR.DiagnosesView_EmergencyProcedures, SR.DiagnosesView_EmergencyProcedures);
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the tree with a single message node; lines are hidden, and labels may wrap at
        /// up to 375 pixels so the long text spans several lines.
        /// </summary>
        private void AddInformationToTree()
        {
            this.ultraTreeCatalog.Nodes.Clear();
            this.ultraTreeCatalog.Nodes.Add(string.Format(SR.DiagnosesView_NoPatientAvailable, SR.DiagnosesView_PatientBasedSearch));
            this.ultraTreeCatalog.ShowLines = false; // don't display
            this.ultraTreeCatalog.Nodes.Override.Multiline = Infragistics.Win.DefaultableBoolean.True;
            this.ultraTreeCatalog.Nodes.Override.MaxLabelWidth = 375;
        }

        /// <summary>
        /// Screen coordinates from the event are converted to client coordinates before the hit
        /// test. A link effect is offered only over the permanent diagnoses root while a patient is
        /// loaded; anywhere else the drop is refused.
        /// </summary>
        private void UltraTreeCatalog_DragOver(object sender, DragEventArgs e)
        {
            Point loc = this.PointToClient(new Point(e.X, e.Y));
            UltraTreeNode nodeOnPoint = this.ultraTreeCatalog.GetNodeFromPoint(loc);
            if ((nodeOnPoint != null) && (nodeOnPoint.Key.Equals(SR.DiagnosesView_PermanentDiagnoses)) && (this._PatientId > 0))
                e.Effect = DragDropEffects.Link;
            else
                e.Effect = DragDropEffects.None;
        }

        private void UltraTreeCatalog_DragDrop(object sender, DragEventArgs e)
        {
            // Only tree-node payloads are handled. The drop acts only when the dragged node
            // carries a ScheinDiagnosis, lands on the permanent diagnoses node, and a patient is
            // loaded.
            if (e.Data.GetDataPresent(typeof(UltraTreeNode)))
            {
                UltraTreeNode srcNode = e.Data.GetData(typeof(UltraTreeNode)) as UltraTreeNode;

                Point loc = this.PointToClient(new Point(e.X, e.Y));
                UltraTreeNode nodeOnPoint = this.ultraTreeCatalog.GetNodeFromPoint(loc);
                if ((srcNode.Tag is ScheinDiagnosis) && (nodeOnPoint.Key.Equals(SR.DiagnosesView_PermanentDiagnoses)) && (this._PatientId > 0))
                {
                    this.SelectAsPermanent(srcNode);
                }
            }
        }

        /// <summary>
        /// Entries coded UUU are rejected with a message. Otherwise a new CustomDiagnosis is built
        /// from the dragged one's fields and passed to DiagnosesTools.SelectDiagnosisAsPermanent.
        /// The call also gets the Schein-level FK values, the current time, the patient, the
        /// permanent-diagnosis settings and the user.
        /// </summary>
        private void SelectAsPermanent(UltraTreeNode node)
        {
            ScheinDiagnosis schein = node.Tag as ScheinDiagnosis;
            if (schein.CustomDiagnosis.Diagnosis.FK6001.Equals("UUU"))
            {
                MessageDialog.Show(this, SR.DiagnosesView_ReplacementValueContinuousDiagnosis);
            }
            else
            {
                PatientRecordEntry[] phrs =
                    DiagnosesTools.SelectDiagnosisAsPermanent(new CustomDiagnosis(
                    schein.CustomDiagnosis.CustomId
                    , schein.CustomDiagnosis.CustomText
                    , schein.CustomDiagnosis.FK6003
                    , schein.CustomDiagnosis.FK6004
                    , schein.CustomDiagnosis.FK6006
                    , schein.CustomDiagnosis.FK6008
                    , schein.CustomDiagnosis.PatientId
                    , schein.CustomDiagnosis.ScheinId
                    , schein.CustomDiagnosis.UserId
                    , schein.CustomDiagnosis.CreateDate
                    , schein.CustomDiagnosis.Diagnosis)
                    , schein.FK6003
                    , schein.FK6004
                    , schein.FK6006
                    , schein.FK6008
                    , DateTime.Now
                    , this._PatientId
                    , DiagnosesTools.GetPermanentDiagnosisScheinSettings()
                    , this._UserId
                    , this);

                if (phrs != null)
                {
                    IPatientRecordService service = ServiceManager.GetService<IPatientRecordService>();
                    IUserManagementService service2 = ServiceManager.GetService<IUserManagementService>();
                    if ((service != null) && (service2 != null))
                    {
                        foreach (PatientRecordEntry phr in phrs)
                        {
                            // Only returned entries belonging to the currently selected cost
                            // center are written back to the health record.
                            if (phr.CostCenterId == service2.GetSelectedCostCenter().ID)
                            {
                                service.UpdateElectronicHealthRecord(phr);
                            }
                        }
                    }
                }

                // The result is accepted and the permanent node reselected whether or not any
                // entries came back.
                this.AcceptResult(null);

                this.ultraTreeCatalog.GetNodeByKey(SR.DiagnosesView_PermanentDiagnoses).Selected = true;
            }
        }

        /// <summary>
        /// Clears the selection and reselects the default root for the mode: Current Schein or All
        /// patient OPS. When that node is missing, as in the no-patient message tree, nothing stays
        /// selected.
        /// </summary>
        internal void SelectFirstNode()
        { 
            // Reset the node selection
            this.ultraTreeCatalog.SelectedNodes.Clear();

            if (this._IsDiagnosis)
            {
                if(this.ultraTreeCatalog.Nodes.Count > 0)
                    if(this.ultraTreeCatalog.Nodes.Exists(SR.DiagnosesView_CurrentSchein ))
                        this.ultraTreeCatalog.Nodes[SR.DiagnosesView_CurrentSchein].Selected = true;
            }
            else
            {
                if(this.ultraTreeCatalog.Nodes.Count > 0)
                    if(this.ultraTreeCatalog.Nodes.Exists(SR.DiagnosesView_AllPatientOps))
                        this.ultraTreeCatalog.Nodes[SR.DiagnosesView_AllPatientOps].Selected = true;
            }
        }

        #endregion
	}
}
