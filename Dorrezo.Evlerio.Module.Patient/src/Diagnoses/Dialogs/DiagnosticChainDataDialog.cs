/*
 * Lets the user build or change a named list of diagnoses picked from an ICD catalog tree, then
 * saves it through IDiagnosesService when OK is pressed. The constructor stores the catalog, mode
 * and chain, fills the name box and assigned list from the service in edit mode, and builds the
 * catalog tree. Diagnosis nodes in the tree carry an empty placeholder child, so expanding one
 * loads further diagnoses from the service on demand. The assign and delete buttons move diagnoses
 * into and out of the list view, whose items hold the Diagnosis objects in Additive.
 * OnOkButtonClick validates that list and the name before creating or updating the chain.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Infragistics.Win.Misc;

using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Common;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Common.Services;
using Dorrezo.Evlerio.Services.Legacy.Contract.Diagnoses;

namespace Dorrezo.Evlerio.Module.Patient.Diagnoses.Dialogs
{
    /// <summary>
    /// A dialog for creating and editing a diagnostic chain
    /// </summary>
    public class DiagnosticChainDataDialog : DialogBase
    {
        #region fields

        /// <summary>
        /// Owner id passed into a newly created chain; only the create path reads it.
        /// </summary>
        private long _UserId;
        /// <summary>
        /// Sections of the catalog, each holding groups that hold diagnoses; read once by
        /// InitDiagnosesTree.
        /// </summary>
        private ICollection<IcdSection> _IcdCatalog;
        /// <summary>
        /// Chooses both the window title and which of CreateDiagnosticChain or EditDiagnosticChain
        /// runs on OK.
        /// </summary>
        private DialogMode _Mode;
        /// <summary>
        /// Chain being edited, null in create mode; in edit mode this same object is changed in
        /// place and sent to the service.
        /// </summary>
        private DiagnosticChain _DiagnosticChain;
        /// <summary>
        /// Scratch text for validation messages, reset at the start of each OK attempt.
        /// </summary>
        private string _ErrorMessage;

        #endregion
        #region girder

        private Label l_DiagnosticChain;
        private TreeView tv_Diagnoses;
        /// <summary>
        /// Holds one item per assigned diagnosis, with the Diagnosis object in each item's
        /// Additive; these items are what gets saved.
        /// </summary>
        private SortedListView lv_AssignedDiagnoses;
        private TextBox tb_DiagnosticChain;
        private System.ComponentModel.IContainer components = null;
        private ColumnHeader ch_AssignedDiagnoses;

        private Button btn_DeleteDiagnoses;
        private Button btn_AssignDiagnoses;

        #endregion

        #region init

        /// <summary>
        /// Constructor
        /// </summary>
        public DiagnosticChainDataDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="owner">The form that owns this dialog, or null if it is not owned.</param>
        /// <param name="userId">user id</param>
        /// <param name="icdCatalog">icd-10 catalog</param>
        /// <param name="mode">create/edit mode</param>
        /// <param name="diagnosticChain">diagnostic chain to edit or null</param>
        public DiagnosticChainDataDialog(IWin32Window owner, long userId, ICollection<IcdSection> icdCatalog, DialogMode mode, DiagnosticChain diagnosticChain)
            : this()
        {
            // Any mode other than Create gets the edit title.
            if (mode == DialogMode.Create)
                this.Text = SR.DiagnosesView_CreateDiagnosticChain;
            else
                this.Text = SR.DiagnosesView_EditDiagnosticChain;

            this._UserId = userId;
            this._IcdCatalog = icdCatalog;
            this._Mode = mode;
            this._DiagnosticChain = diagnosticChain;

            // Only edit mode preloads the name and the assigned diagnoses; in create mode both
            // start empty.
            if (mode == DialogMode.Edit)
                this.InitDiagnosticChain();

            this.InitDiagnosesTree();
        }

        /// <summary>
        /// Fills in the data of the diagnostic chain when editing
        /// </summary>
        private void InitDiagnosticChain()
        {
            // A null chain in edit mode leaves the name box and list empty instead of failing
            // here.
            if (this._DiagnosticChain != null)
            {
                this.tb_DiagnosticChain.Text = this._DiagnosticChain.Name;

                ICollection<Diagnosis> diagnoses;

                // The assigned diagnoses come from the service rather than from the chain object,
                // and the service is disposed right after the call.
                using (IDiagnosesService service = ServiceManager.GetService<IDiagnosesService>())
                {
                    diagnoses = service.GetDiagnosesOfDiagnosticChain(this._DiagnosticChain);
                }

                // BeginUpdate and EndUpdate wrap the clear and refill so the list repaints once.
                this.lv_AssignedDiagnoses.BeginUpdate();
                this.lv_AssignedDiagnoses.Items.Clear();

                foreach (Diagnosis diagnosis in diagnoses)
                {
                    // Each item shows only FK6001 as text, while Additive keeps the whole
                    // Diagnosis for saving and for the duplicate check.
                    DiagnosisListViewItem item = new DiagnosisListViewItem(diagnosis.FK6001);
                    item.Additive = diagnosis;
                    this.lv_AssignedDiagnoses.Items.Add(item);
                }

                this.lv_AssignedDiagnoses.LastSortedColumn = 0;
                this.lv_AssignedDiagnoses.EndUpdate();
            }
        }

        /// <summary>
        /// Initializes the catalog tree
        /// </summary>
        private void InitDiagnosesTree()
        {
            // Builds three levels, section, group and diagnosis; each node keeps its source object
            // in Additive, which the assign button and AfterExpand rely on.
            foreach (IcdSection section in this._IcdCatalog)
            {
                // Sections whose FK6110 equals "UUU" are left out of the tree together with all
                // their groups.
                if (!"UUU".Equals(section.FK6110))
                {
                    DiagnosisTreeNode preListItem = new DiagnosisTreeNode(section.FK6112);
                    preListItem.Additive = section;
                    this.tv_Diagnoses.Nodes.Add(preListItem);

                    foreach (IcdGroup group in section.Groups)
                    {
                        // The group label joins FK6113, FK6114 and FK6115 with
                        // SR.DiagnosesView_Separator; the string.Empty adds nothing.
                        DiagnosisTreeNode preGroupItem = new DiagnosisTreeNode(group.FK6113 + SR.DiagnosesView_Separator + group.FK6114 + SR.DiagnosesView_Separator + string.Empty + group.FK6115);
                        preGroupItem.Additive = group;
                        preListItem.Nodes.Add(preGroupItem);

                        foreach (Diagnosis diagnosis in group.Diagnoses)
                        {
                            DiagnosisTreeNode preDiagnosisItem = new DiagnosisTreeNode(diagnosis.FK6001 + SR.DiagnosesView_Separator + diagnosis.FK6100);
                            preDiagnosisItem.Additive = diagnosis;
                            // The empty-text child makes the node expandable;
                            // Tv_Diagnoses_AfterExpand treats an empty first child as the signal
                            // to load the real children.
                            preDiagnosisItem.Nodes.Add("");
                            preGroupItem.Nodes.Add(preDiagnosisItem);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creates a new diagnostic chain
        /// </summary>
        private void CreateDiagnosticChain(CancelEventArgs e)
        {
            // Reset to null so messages from an earlier failed attempt do not pile up; += on a
            // null string starts from empty.
            this._ErrorMessage = null;

            // Both checks run before reporting, so an empty name and an empty list give two lines,
            // each ending in a newline, in one message.
            if (String.IsNullOrEmpty(this.tb_DiagnosticChain.Text))
                this._ErrorMessage += SR.DiagnosesView_DiagnosticChainNameException + "\n";

            if (this.lv_AssignedDiagnoses.Items.Count == 0)
                this._ErrorMessage += SR.DiagnosesView_DiagnosticChainNoDiagnoses + "\n";

            if (!String.IsNullOrEmpty(this._ErrorMessage))
            {
                // Setting e.Cancel marks the OK as failed, and no service call is made.
                MessageDialog.ShowError(this, this._ErrorMessage);
                e.Cancel = true;
                return;
            }

            // The diagnoses are collected from the list view's items in display order.
            List<Diagnosis> diagnoses = new List<Diagnosis>();

            foreach (DiagnosisListViewItem item in this.lv_AssignedDiagnoses.Items)
            {
                diagnoses.Add((Diagnosis)item.Additive);
            }

            // A fresh chain object is built from 0, the entered name, the stored user id and the
            // collected diagnoses.
            DiagnosticChain diagnosticChain = new DiagnosticChain(0, this.tb_DiagnosticChain.Text, this._UserId, diagnoses);

            // Any service exception is shown as its message and cancels the event, so it does not
            // escape the handler.
            try
            {
                using (IDiagnosesService service = ServiceManager.GetService<IDiagnosesService>())
                {
                    service.SaveDiagnosticChain(diagnosticChain);
                }
            }
            catch (Exception exc)
            {
                MessageDialog.ShowError(this, exc.Message);
                e.Cancel = true;
                return;
            }
        }

        /// <summary>
        /// Edit an existing diagnostic chain
        /// </summary>
        private void EditDiagnosticChain(CancelEventArgs e)
        {
            this._ErrorMessage = null;

            if (String.IsNullOrEmpty(this.tb_DiagnosticChain.Text))
                this._ErrorMessage += SR.DiagnosesView_DiagnosticChainNameException + "\n";

            if (this.lv_AssignedDiagnoses.Items.Count == 0)
                this._ErrorMessage += SR.DiagnosesView_DiagnosticChainNoDiagnoses + "\n";

            if (!String.IsNullOrEmpty(this._ErrorMessage))
            {
                MessageDialog.ShowError(this, this._ErrorMessage);
                e.Cancel = true;
                return;
            }

            // The chain's diagnoses and name are replaced in place before the service call, so the
            // caller's object keeps these changes even if UpdateDiagnosticChain throws.
            this._DiagnosticChain.Diagnoses.Clear();

            foreach (DiagnosisListViewItem item in this.lv_AssignedDiagnoses.Items)
            {
                this._DiagnosticChain.Diagnoses.Add((Diagnosis)item.Additive);
            }

            this._DiagnosticChain.Name = this.tb_DiagnosticChain.Text;

            try
            {
                using (IDiagnosesService service = ServiceManager.GetService<IDiagnosesService>())
                {
                    service.UpdateDiagnosticChain(this._DiagnosticChain);
                }
            }
            catch (Exception exc)
            {
                MessageDialog.ShowError(this, exc.Message);
                e.Cancel = true;
                return;
            }
        }

        #endregion
        #region event handling

        /// <summary>
        /// Handles the "Btn_AssignDiagnoses" click event.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">An EventArgs that contains the event data.</param>
        private void Btn_AssignDiagnoses_Click(object sender, EventArgs e)
        {
            // Only a selected node whose Additive is a Diagnosis can be assigned; selecting a
            // section or group node does nothing.
            if (tv_Diagnoses.SelectedNode != null)
            {
                DiagnosisTreeNode preDiagnosisItem = (DiagnosisTreeNode)tv_Diagnoses.SelectedNode;

                if (preDiagnosisItem.Additive is Diagnosis)
                {
                    Diagnosis diagnosis = (Diagnosis)preDiagnosisItem.Additive;

                    // Compares with == against each assigned item and stops with an error at the
                    // first match, so that comparison never lets a duplicate in.
                    foreach (DiagnosisListViewItem item in this.lv_AssignedDiagnoses.Items)
                    {
                        if ((Diagnosis)item.Additive == diagnosis)
                        {
                            MessageDialog.ShowError(this, SR.DiagnosesView_DiagnosisAlreadyAssigned);
                            return;
                        }

                    }

                    // New items are appended at the end of the list.
                    DiagnosisListViewItem listItem = new DiagnosisListViewItem(diagnosis.FK6001);
                    listItem.Additive = diagnosis;
                    this.lv_AssignedDiagnoses.Items.Add(listItem);
                }
            }
        }

        /// <summary>
        /// Handles the "Btn_DeleteDiagnoses" click event
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">An EventArgs that contains the event data.</param>
        private void Btn_DeleteDiagnoses_Click(object sender, EventArgs e)
        {
            if (lv_AssignedDiagnoses.SelectedItems.Count != 0)
            {
                this.lv_AssignedDiagnoses.BeginUpdate();

                // Removes every selected item inside one BeginUpdate/EndUpdate pair.
                foreach (DiagnosisListViewItem item in this.lv_AssignedDiagnoses.SelectedItems)
                {
                    this.lv_AssignedDiagnoses.Items.Remove(item);
                }

                this.lv_AssignedDiagnoses.EndUpdate();
            }
        }

        /// <summary>
        /// Handles the "Tv_Diagnoses_AfterExpand" event
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void Tv_Diagnoses_AfterExpand(object sender, TreeViewEventArgs e)
        {
            // Only a node whose first child has empty text is loaded; section and group nodes, and
            // diagnosis nodes already loaded, have text in their first child and are left
            // unchanged.
            if (String.IsNullOrEmpty(e.Node.Nodes[0].Text))
            {
                // The placeholder is removed before the real children are added, so a later expand
                // finds text and skips the service call.
                e.Node.Nodes.Clear();

                ICollection<Diagnosis> diagnoses;

                using (IDiagnosesService service = ServiceManager.GetService<IDiagnosesService>())
                {
                    // The expanded node's Diagnosis is sent to the service; each returned
                    // diagnosis becomes a child labeled FK6001 + " - " + FK6100, and an empty
                    // result leaves the node with no children.
                    diagnoses = service.GetAccountableDiagnosisByNonAccountable((Diagnosis)((DiagnosisTreeNode)e.Node).Additive);
                }

                foreach (Diagnosis diagnosis in diagnoses)
                {
                    DiagnosisTreeNode item = new DiagnosisTreeNode(diagnosis.FK6001 + " - " + diagnosis.FK6100);
                    item.Additive = diagnosis;
                    e.Node.Nodes.Add(item);
                }
            }
        }
        
        #endregion
        #region overriden methods

        /// <summary>
        /// Raises event
        /// </summary>
        /// <param name="e">The event arguments.</param>
        protected override void OnOkButtonClick(CancelEventArgs e)
        {
            // The base handler runs first, then the path matching _Mode; either path may set
            // e.Cancel.
            base.OnOkButtonClick(e);

            if (this._Mode == DialogMode.Create)
                this.CreateDiagnosticChain(e);

            if (this._Mode == DialogMode.Edit)
                this.EditDiagnosticChain(e);
        }
        
        /// <summary>
        /// Releases the unmanaged resources used by the System.Windows.Forms.Form and
        /// optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">Disposing is true, if managed resources should be
        /// disposed; otherwise false</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only on explicit disposal, then lets the base form
            // release the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion 
        #region Designer

        /// <summary>
        /// Initializes designer components
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiagnosticChainDataDialog));
            this.tv_Diagnoses = new System.Windows.Forms.TreeView();
            this.l_DiagnosticChain = new System.Windows.Forms.Label();
            this.tb_DiagnosticChain = new System.Windows.Forms.TextBox();
            this.lv_AssignedDiagnoses = new SortedListView();
            this.ch_AssignedDiagnoses = new System.Windows.Forms.ColumnHeader();
            this.btn_AssignDiagnoses = new System.Windows.Forms.Button();
            this.btn_DeleteDiagnoses = new System.Windows.Forms.Button();
            this.ContentPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.Controls.Add(this.btn_DeleteDiagnoses);
            this.ContentPanel.Controls.Add(this.btn_AssignDiagnoses);
            this.ContentPanel.Controls.Add(this.lv_AssignedDiagnoses);
            this.ContentPanel.Controls.Add(this.tb_DiagnosticChain);
            this.ContentPanel.Controls.Add(this.l_DiagnosticChain);
            this.ContentPanel.Controls.Add(this.tv_Diagnoses);
            resources.ApplyResources(this.ContentPanel, "ContentPanel");
            // 
            // BtnPanel
            // 
            resources.ApplyResources(this.BtnPanel, "BtnPanel");
            // 
            // tv_Diagnoses
            // 
            resources.ApplyResources(this.tv_Diagnoses, "tv_Diagnoses");
            this.tv_Diagnoses.Name = "tv_Diagnoses";
            this.tv_Diagnoses.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.Tv_Diagnoses_AfterExpand);
            // 
            // l_DiagnosticChain
            // 
            resources.ApplyResources(this.l_DiagnosticChain, "l_DiagnosticChain");
            this.l_DiagnosticChain.Name = "l_DiagnosticChain";
            // 
            // tb_DiagnosticChain
            // 
            resources.ApplyResources(this.tb_DiagnosticChain, "tb_DiagnosticChain");
            this.tb_DiagnosticChain.Name = "tb_DiagnosticChain";
            // 
            // lv_AssignedDiagnoses
            // 
            this.lv_AssignedDiagnoses.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ch_AssignedDiagnoses});
            this.lv_AssignedDiagnoses.FullRowSelect = true;
            this.lv_AssignedDiagnoses.GridLines = true;
            resources.ApplyResources(this.lv_AssignedDiagnoses, "lv_AssignedDiagnoses");
            this.lv_AssignedDiagnoses.Name = "lv_AssignedDiagnoses";
            this.lv_AssignedDiagnoses.UseCompatibleStateImageBehavior = false;
            this.lv_AssignedDiagnoses.View = System.Windows.Forms.View.Details;
            // 
            // ch_AssignedDiagnoses
            // 
            resources.ApplyResources(this.ch_AssignedDiagnoses, "ch_AssignedDiagnoses");
            // 
            // btn_AssignDiagnoses
            // 
            resources.ApplyResources(this.btn_AssignDiagnoses, "btn_AssignDiagnoses");
            this.btn_AssignDiagnoses.Name = "btn_AssignDiagnoses";
            this.btn_AssignDiagnoses.UseVisualStyleBackColor = true;
            this.btn_AssignDiagnoses.Click += new System.EventHandler(this.Btn_AssignDiagnoses_Click);
            // 
            // btn_DeleteDiagnoses
            // 
            resources.ApplyResources(this.btn_DeleteDiagnoses, "btn_DeleteDiagnoses");
            this.btn_DeleteDiagnoses.Name = "btn_DeleteDiagnoses";
            this.btn_DeleteDiagnoses.UseVisualStyleBackColor = true;
            this.btn_DeleteDiagnoses.Click += new System.EventHandler(this.Btn_DeleteDiagnoses_Click);
            // 
            // DiagnosticChainDataDialog
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "DiagnosticChainDataDialog";
            this.ContentPanel.ResumeLayout(false);
            this.ContentPanel.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
