/*
 * Lets the user build a patient's incompatibility list by choosing entries from a WHO ICD
 * catalogue tree, then saves the changes through the emergency management service when OK is
 * pressed. OnLoad fills the left tree recursively from the diagnosis service. The assign buttons
 * copy the selected entry into the right tree as a flat text node, the emergency variant adding
 * the emergency-relevant label. On OK the right tree's node texts are compared with the keys of
 * _PatientIncompatibilities: keys with no matching node are deleted, and texts with no matching
 * key are inserted as new records. Patient must be set before OK, because each new record takes
 * its PatientID.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.EmergencyManagement;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;

namespace Dorrezo.Evlerio.Module.EmergencyManagement.Dialogs
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    [System.ComponentModel.ToolboxItem(false)]
    public class IncompatibilityDialog : DialogBase
    {
        /// <summary>
        /// Limit on emergency-tagged nodes in the right tree; only the emergency assign button
        /// checks it, not plain assignment.
        /// </summary>
        private const int MaxEmergencyIncompatibilities = 20;

        private System.ComponentModel.IContainer components = null;

        private SplitContainer splitContainer1;
        private SplitContainer splitContainer2;
        private SplitContainer splitContainer3;
        private SplitContainer splitContainer4;

        private TreeView tv_AllIncompatibilities;
        private TreeView tv_PatientIncompatibilities;
        private Label l_AllIncompatibilities;
        private Label l_PatientIncompatibilities;
        private Button btn_DeleteAll;
        private Button btn_Delete;
        private Button btn_Assign;
        private Button btn_AssignEmergency;

        /// <summary>
        /// Read in OnOkButtonClick for the PatientId of each inserted record, so it must be
        /// non-null by then.
        /// </summary>
        private Patient _Patient;
        public Patient Patient
        {
            set { _Patient = value; }
            get { return _Patient; }
        }

        private IEmergencyManagementService _EmService;
        /// <summary>
        /// Resolved lazily on first use and cached; throws if the service manager has none, which
        /// only happens once OK has records to delete or insert.
        /// </summary>
        protected IEmergencyManagementService EmService
        {
            get
            {
                if (_EmService == null)
                {
                    _EmService = ServiceManager.GetService<IEmergencyManagementService>();

                    if (_EmService == null)
                    throw new Exception("em service not found.");
                }
                return _EmService;
            }
        }

        /// <summary>
        /// Existing records keyed by the exact text of their right-tree node; OnOkButtonClick
        /// matches node texts against these keys, so any change to the display format makes
        /// existing records look removed and new ones added.
        /// </summary>
        private Dictionary<string, Incompatibility> _PatientIncompatibilities = new Dictionary<string, Incompatibility>();

        public IncompatibilityDialog()
        {
            InitializeComponent();
        }

        private void InitIncompatibilities()
        {
            IDiagnosisService diagnosisService = ServiceManager.GetService<IDiagnosisService>();

            // Without a diagnosis service the catalogue tree stays empty, leaving nothing to
            // select or assign.
            if (diagnosisService == null)
                return;

            WhoDiagnosis whoDiagnosis = diagnosisService.GetWhoIcdCatalog(this);

            TreeNode topNode = tv_AllIncompatibilities.Nodes.Add(string.Format("{0} - {1}", whoDiagnosis.Code, whoDiagnosis.Name));
            topNode.Tag = whoDiagnosis;

            LoadWhoIcdCalaogue(whoDiagnosis, topNode);
        }

        private void LoadWhoIcdCalaogue(WhoDiagnosis whoDiagnosis, TreeNode node)
        {
            // Leaves end the recursion; every level below the root gets the same code-and-name
            // text format.
            if (whoDiagnosis.ChildWhoDiagnoses.Count == 0)
                return;

            foreach (WhoDiagnosis whoChild in whoDiagnosis.ChildWhoDiagnoses)
            {
                // Text up to and including the first colon is dropped, so a name "Group:Cholera"
                // shows as "Cholera"; both assign handlers repeat this format and must stay in
                // step with it.
                TreeNode childNode = node.Nodes.Add(string.Format("{0} - {1}", whoChild.Code,
                    whoChild.Name.Contains(":") ? whoChild.Name.Remove(0, whoChild.Name.IndexOf(":") + 1) : whoChild.Name));
                childNode.Tag = whoChild;

                LoadWhoIcdCalaogue(whoChild, childNode);
            }
        }

        protected override void OnOkButtonClick(System.ComponentModel.CancelEventArgs e)
        {
            base.OnOkButtonClick(e);

            // The right tree is flat, so its top-level node texts are the whole record of the
            // user's choices.
            List<string> patientIncompatibilities = new List<string>();
            foreach (TreeNode treeNode in tv_PatientIncompatibilities.Nodes)
            {
                patientIncompatibilities.Add(treeNode.Text);
            }
            
            List<Incompatibility> incompatibilitiesToDelete = new List<Incompatibility>();
            foreach (string name in _PatientIncompatibilities.Keys)
	        {
                if(!patientIncompatibilities.Contains(name))
                    incompatibilitiesToDelete.Add(_PatientIncompatibilities[name]);
	        }

            List<Incompatibility> incompatibilitiesToAdd = new List<Incompatibility>();
            foreach (string value in patientIncompatibilities)
            {
                if (_PatientIncompatibilities.ContainsKey(value))
                    continue;

                Incompatibility patientIncomp = new Incompatibility();
                if (value.Contains(SR.IncompatibilityDialog_EmergencyRelevant))
                {
                    // Strips the label and the opening bracket before it: with label L, "A00 -
                    // Cholera (L)" gives the index of "(", Remove keeps "A00 - Cholera " and
                    // TrimEnd leaves "A00 - Cholera". Name and code both receive this same text.
                    patientIncomp.IncompatibilityName = value.Remove(value.IndexOf(SR.IncompatibilityDialog_EmergencyRelevant) - 1).TrimEnd();
                    patientIncomp.WhoDiagnosisCode = value.Remove(value.IndexOf(SR.IncompatibilityDialog_EmergencyRelevant) - 1).TrimEnd();
                    patientIncomp.IsEmergency = true;
                }
                else
                {
                    patientIncomp.IncompatibilityName = value;
                    patientIncomp.WhoDiagnosisCode = value;
                    patientIncomp.IsEmergency = false;
                }

                patientIncomp.PatientId = _Patient.PatientID;

                incompatibilitiesToAdd.Add(patientIncomp);
            }


            // Deletes are issued before inserts; an exception from any call stops the remaining
            // ones.
            foreach (Incompatibility incompatibility in incompatibilitiesToDelete)
            {
                EmService.DeleteIncompatibility(incompatibility.IncompatibilityId, this);
            }

            foreach (Incompatibility incompatibility in incompatibilitiesToAdd)
            {
                // The id returned by the service is written back onto the new record.
                incompatibility.IncompatibilityId = EmService.InsertIncompatibility(incompatibility, this);
            }
        }

        private void btn_Assign_Click(object sender, EventArgs e)
        {
            WhoDiagnosis whoDiagnosis = tv_AllIncompatibilities.SelectedNode.Tag as WhoDiagnosis;

            if (whoDiagnosis == null)
                return;
            
            tv_PatientIncompatibilities.Nodes.Add(string.Format("{0} - {1}", whoDiagnosis.Code, whoDiagnosis.Name.Contains(":") ? 
                whoDiagnosis.Name.Remove(0, whoDiagnosis.Name.IndexOf(":") + 1) : whoDiagnosis.Name));
        }

        private void btn_AssignEmergency_Click(object sender, EventArgs e)
        {
            WhoDiagnosis whoDiagnosis = tv_AllIncompatibilities.SelectedNode.Tag as WhoDiagnosis;

            if (whoDiagnosis == null)
                return;

            // The emergency count is only taken once the tree holds at least 20 nodes: with 25
            // nodes of which 20 are tagged the assignment is refused, while with 19 tagged it goes
            // ahead.
            if (tv_PatientIncompatibilities.Nodes.Count >= MaxEmergencyIncompatibilities)
            {
                int count = 0;
                foreach (TreeNode node in tv_PatientIncompatibilities.Nodes)
                {
                    if (node.Text.Contains(SR.IncompatibilityDialog_EmergencyRelevant))
                        count++;
                }

                if (count >= MaxEmergencyIncompatibilities)
                {
                    MessageDialog.Show(this, SR.EmergencyInc_MaxCountReached);
                    return;
                }
            }

            string nodeText = string.Format("{0} - {1} ({2})", whoDiagnosis.Code, whoDiagnosis.Name.Contains(":") ? 
                whoDiagnosis.Name.Remove(0, whoDiagnosis.Name.IndexOf(":") + 1) : whoDiagnosis.Name, SR.IncompatibilityDialog_EmergencyRelevant);

            // A substring match on the full tagged text skips an entry that is already assigned as
            // emergency-relevant.
            foreach (TreeNode node in tv_PatientIncompatibilities.Nodes)
            {
                if(node.Text.Contains(nodeText))
                    return;
            }

            tv_PatientIncompatibilities.Nodes.Add(nodeText);
        }

        /// <summary>
        /// Removes only the selected node; the deletion reaches the service only when OK is
        /// pressed.
        /// </summary>
        private void btn_Delete_Click(object sender, EventArgs e)
        {
            if (tv_PatientIncompatibilities.SelectedNode != null)
                tv_PatientIncompatibilities.SelectedNode.Remove();
        }

        private void btn_DeleteAll_Click(object sender, EventArgs e)
        {
            tv_PatientIncompatibilities.Nodes.Clear();
        }

        /// <summary>
        /// Both assign buttons become usable only once a catalogue node is selected, which the
        /// click handlers rely on for SelectedNode.
        /// </summary>
        private void tv_AllIncompatibilities_AfterSelect(object sender, TreeViewEventArgs e)
        {
            btn_Assign.Enabled = tv_AllIncompatibilities.SelectedNode != null;
            btn_AssignEmergency.Enabled = tv_AllIncompatibilities.SelectedNode != null;
        }

        private void tv_PatientIncompatibilities_AfterSelect(object sender, TreeViewEventArgs e)
        {
            btn_Delete.Enabled = tv_PatientIncompatibilities.SelectedNode != null;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The catalogue is fetched and the left tree rebuilt each time the dialog loads.
            InitIncompatibilities();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout and texts come from the resource file, with layout suspended until all controls
        /// are placed; this is also where the tree selection and button click handlers are wired.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IncompatibilityDialog));
            splitContainer1 = new SplitContainer();
            splitContainer3 = new SplitContainer();
            l_AllIncompatibilities = new Label();
            tv_AllIncompatibilities = new TreeView();
            splitContainer2 = new SplitContainer();
            btn_AssignEmergency = new Button();
            btn_DeleteAll = new Button();
            btn_Delete = new Button();
            btn_Assign = new Button();
            splitContainer4 = new SplitContainer();
            l_PatientIncompatibilities = new Label();
            tv_PatientIncompatibilities = new TreeView();
            ContentPanel.SuspendLayout();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            splitContainer3.Panel1.SuspendLayout();
            splitContainer3.Panel2.SuspendLayout();
            splitContainer3.SuspendLayout();
            splitContainer2.Panel1.SuspendLayout();
            splitContainer2.Panel2.SuspendLayout();
            splitContainer2.SuspendLayout();
            splitContainer4.Panel1.SuspendLayout();
            splitContainer4.Panel2.SuspendLayout();
            splitContainer4.SuspendLayout();
            SuspendLayout();
            // 
            // ContentPanel
            // 
            ContentPanel.Controls.Add(splitContainer1);
            resources.ApplyResources(ContentPanel, "ContentPanel");
            // 
            // BtnPanel
            // 
            resources.ApplyResources(BtnPanel, "BtnPanel");
            // 
            // splitContainer1
            // 
            resources.ApplyResources(splitContainer1, "splitContainer1");
            splitContainer1.Name = "splitContainer1";
            splitContainer1.Panel1.Controls.Add(splitContainer3);
            splitContainer1.Panel2.Controls.Add(splitContainer2);
            // 
            // splitContainer3
            // 
            resources.ApplyResources(splitContainer3, "splitContainer3");
            splitContainer3.Name = "splitContainer3";
            splitContainer3.Panel1.Controls.Add(l_AllIncompatibilities);
            splitContainer3.Panel2.Controls.Add(tv_AllIncompatibilities);
            // 
            // l_AllIncompatibilities
            // 
            resources.ApplyResources(l_AllIncompatibilities, "l_AllIncompatibilities");
            l_AllIncompatibilities.Name = "l_AllIncompatibilities";
            // 
            // tv_AllIncompatibilities
            // 
            resources.ApplyResources(tv_AllIncompatibilities, "tv_AllIncompatibilities");
            tv_AllIncompatibilities.Name = "tv_AllIncompatibilities";
            tv_AllIncompatibilities.AfterSelect += new TreeViewEventHandler(tv_AllIncompatibilities_AfterSelect);
            // 
            // splitContainer2
            // 
            resources.ApplyResources(splitContainer2, "splitContainer2");
            splitContainer2.Name = "splitContainer2";
            splitContainer2.Panel1.Controls.Add(btn_AssignEmergency);
            splitContainer2.Panel1.Controls.Add(btn_DeleteAll);
            splitContainer2.Panel1.Controls.Add(btn_Delete);
            splitContainer2.Panel1.Controls.Add(btn_Assign);
            splitContainer2.Panel2.Controls.Add(splitContainer4);
            // 
            // btn_AssignEmergency
            // 
            resources.ApplyResources(btn_AssignEmergency, "btn_AssignEmergency");
            btn_AssignEmergency.Name = "btn_AssignEmergency";
            btn_AssignEmergency.UseVisualStyleBackColor = true;
            btn_AssignEmergency.Click += new EventHandler(btn_AssignEmergency_Click);
            // 
            // btn_DeleteAll
            // 
            resources.ApplyResources(btn_DeleteAll, "btn_DeleteAll");
            btn_DeleteAll.Name = "btn_DeleteAll";
            btn_DeleteAll.UseVisualStyleBackColor = true;
            btn_DeleteAll.Click += new EventHandler(btn_DeleteAll_Click);
            // 
            // btn_Delete
            // 
            resources.ApplyResources(btn_Delete, "btn_Delete");
            btn_Delete.Name = "btn_Delete";
            btn_Delete.UseVisualStyleBackColor = true;
            btn_Delete.Click += new EventHandler(btn_Delete_Click);
            // 
            // btn_Assign
            // 
            resources.ApplyResources(btn_Assign, "btn_Assign");
            btn_Assign.Name = "btn_Assign";
            btn_Assign.UseVisualStyleBackColor = true;
            btn_Assign.Click += new EventHandler(btn_Assign_Click);
            // 
            // splitContainer4
            // 
            resources.ApplyResources(splitContainer4, "splitContainer4");
            splitContainer4.Name = "splitContainer4";
            splitContainer4.Panel1.Controls.Add(l_PatientIncompatibilities);
            splitContainer4.Panel2.Controls.Add(tv_PatientIncompatibilities);
            // 
            // l_PatientIncompatibilities
            // 
            resources.ApplyResources(l_PatientIncompatibilities, "l_PatientIncompatibilities");
            l_PatientIncompatibilities.Name = "l_PatientIncompatibilities";
            // 
            // tv_PatientIncompatibilities
            // 
            resources.ApplyResources(tv_PatientIncompatibilities, "tv_PatientIncompatibilities");
            tv_PatientIncompatibilities.Name = "tv_PatientIncompatibilities";
            tv_PatientIncompatibilities.AfterSelect += new TreeViewEventHandler(tv_PatientIncompatibilities_AfterSelect);
            // 
            // IncompatibilityDialog
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Name = "IncompatibilityDialog";
            ContentPanel.ResumeLayout(false);
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            splitContainer1.ResumeLayout(false);
            splitContainer3.Panel1.ResumeLayout(false);
            splitContainer3.Panel1.PerformLayout();
            splitContainer3.Panel2.ResumeLayout(false);
            splitContainer3.ResumeLayout(false);
            splitContainer2.Panel1.ResumeLayout(false);
            splitContainer2.Panel2.ResumeLayout(false);
            splitContainer2.ResumeLayout(false);
            splitContainer4.Panel1.ResumeLayout(false);
            splitContainer4.Panel1.PerformLayout();
            splitContainer4.Panel2.ResumeLayout(false);
            splitContainer4.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
