/*
 * Shows all saved diagnostic chains as a two-level tree and lets the user create, edit or delete
 * them. Create and Edit open DiagnosticChainDataDialog with the stored user id and catalog, and
 * Delete calls the service after a yes/no prompt; each rebuilds the whole tree from the service
 * when it succeeds. The edit and delete buttons start disabled and are switched by AfterSelect,
 * which enables them only while a chain node is selected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Common.Services;
using Dorrezo.Evlerio.Services.Legacy.Contract.Diagnoses;

namespace Dorrezo.Evlerio.Module.Patient.Diagnoses.Dialogs
{
    /// <summary>
    /// A dialog for creating, editing or deleting diagnostic chains
    /// </summary>
    public class DiagnosticChainDialog : DialogBase
    {
        #region fields

        /// <summary>
        /// Passed unchanged to each DiagnosticChainDataDialog opened from here.
        /// </summary>
        private long _UserId;
        /// <summary>
        /// Catalog handed to the data dialog for its selection tree; this dialog does not read it
        /// itself.
        /// </summary>
        private ICollection<IcdSection> _IcdCatalog;

        #endregion
        #region gridder

        private Button btn_DeleteDiagnosticChain;
        private Button btn_EditDiagnosticChain;
        private Button btn_CreateDiagnosticChain;
        /// <summary>
        /// Top-level nodes hold DiagnosticChain objects in Additive, and their children hold
        /// Diagnosis objects.
        /// </summary>
        private TreeView tv_diagnosticChains;

        private System.ComponentModel.IContainer components = null;

        #endregion 

        #region init

        /// <summary>
        /// Constructor
        /// </summary>
        public DiagnosticChainDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="owner">The form that owns this dialog, or null if it is not owned.</param>
        /// <param name="userId">user id</param>
        /// <param name="icdCatalog">diagnose catalog</param>
        public DiagnosticChainDialog(IWin32Window owner, long userId, ICollection<IcdSection> icdCatalog)
            : this()
        {
            // Gives the create button the initial focus.
            this.btn_CreateDiagnosticChain.Select();
            this._UserId = userId;
            this._IcdCatalog = icdCatalog;

            // No node is selected after loading, so edit and delete stay off until AfterSelect
            // enables them.
            this.InitDiagnosticChains();
            this.btn_DeleteDiagnosticChain.Enabled = false;
            this.btn_EditDiagnosticChain.Enabled = false;
        }

        /// <summary>
        /// Initializes the diagnostic chain
        /// </summary>
        private void InitDiagnosticChains()
        {
            // Clears and refills the whole tree, so any earlier selection and expansion is lost.
            this.tv_diagnosticChains.BeginUpdate();
            this.tv_diagnosticChains.Nodes.Clear();

            ICollection<DiagnosticChain> diagnosticChains;

            using (IDiagnosesService service = ServiceManager.GetService<IDiagnosesService>())
            {
                // One service call fetches all chains, and that service is disposed before the
                // tree is filled.
                diagnosticChains = service.GetAllDiagnosticChains();
            }

            foreach (DiagnosticChain worklistItem in diagnosticChains)
            {
                DiagnosisTreeNode preDiagnosticChain = new DiagnosisTreeNode(worklistItem.Name);
                preDiagnosticChain.Additive = worklistItem;
                this.tv_diagnosticChains.Nodes.Add(preDiagnosticChain);

                ICollection<Diagnosis> diagnoses;

                // A new service instance is opened for each chain to fetch its diagnoses, so n
                // chains mean n + 1 service calls.
                using (IDiagnosesService service = ServiceManager.GetService<IDiagnosesService>())
                {
                    diagnoses = service.GetDiagnosesOfDiagnosticChain(worklistItem);
                }

                foreach (Diagnosis diagnosis in diagnoses)
                {
                    // Child label is FK6001 and FK6100 joined by " - ".
                    DiagnosisTreeNode preDiagnosis = new DiagnosisTreeNode(diagnosis.FK6001 + " - " + diagnosis.FK6100);
                    preDiagnosis.Additive = diagnosis;
                    preDiagnosticChain.Nodes.Add(preDiagnosis);
                }
            }
            this.tv_diagnosticChains.EndUpdate();
        }

        #endregion
        #region event handling

        /// <summary>
        /// Handles the "Btn_CreateDiagnosticChain" event
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void Btn_CreateDiagnosticChain_Click(object sender, EventArgs e)
        {
            // Passes a null chain in create mode; the tree is rebuilt only when the data dialog
            // ends with OK, and the using block disposes the dialog either way.
            using (DiagnosticChainDataDialog dialog = new DiagnosticChainDataDialog(this, this._UserId, this._IcdCatalog, DialogMode.Create, null))
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    this.InitDiagnosticChains();
            }
        }

        /// <summary>
        /// Hanldes the "Btn_EditDiagnosticChain" event
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void Btn_EditDiagnosticChain_Click(object sender, EventArgs e)
        {
            // The cast below relies on a chain node being selected, which AfterSelect ensures by
            // enabling this button only for chain nodes; this check covers the case with no
            // selection at all.
            if (this.tv_diagnosticChains.SelectedNode == null)
            {
                MessageDialog.Show(this, SR.DiagnosesView_EditDiagnosticChainException);
                return;
            }

            DiagnosticChain worklistItem = (DiagnosticChain)((DiagnosisTreeNode)this.tv_diagnosticChains.SelectedNode).Additive;
            
            // Passes the selected chain object itself, which the data dialog changes in place; on
            // OK the tree is rebuilt from the service.
            using(DiagnosticChainDataDialog dialog = new DiagnosticChainDataDialog(this, this._UserId, this._IcdCatalog, DialogMode.Edit, worklistItem))
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    this.InitDiagnosticChains();
            }
        }

        /// <summary>
        /// Handles the "Btn_DeleteDiagnosticChain" event
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void Btn_DeleteDiagnosticChain_Click(object sender, EventArgs e)
        {
            if (this.tv_diagnosticChains.SelectedNode == null)
            {
                MessageDialog.Show(this, SR.DiagnosesView_DeleteDiagnosticChainException);
                return;
            }

            // The confirmation defaults to its second button, and nothing is deleted unless the
            // answer is Yes.
            if (MessageDialog.YesNo(this, SR.DiagnosesView_ReallyDelete, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                // No exception is caught here; the tree is rebuilt only after
                // DeleteDiagnosticChain returns.
                using (IDiagnosesService service = ServiceManager.GetService<IDiagnosesService>())
                {
                    DiagnosticChain worklistItem = (DiagnosticChain)((DiagnosisTreeNode)this.tv_diagnosticChains.SelectedNode).Additive;
                    service.DeleteDiagnosticChain(worklistItem);
                }

                this.InitDiagnosticChains();
            }
        }
        
        /// <summary>
        /// Handles the "Tv_diagnosticChains_AfterSelect" event
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void Tv_diagnosticChains_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Selecting a diagnosis child disables both buttons, so edit and delete are offered
            // only for chain nodes.
            if (((DiagnosisTreeNode)e.Node).Additive is DiagnosticChain)
            {
                this.btn_DeleteDiagnosticChain.Enabled = true;
                this.btn_EditDiagnosticChain.Enabled = true;
            }
            else
            {
                this.btn_DeleteDiagnosticChain.Enabled = false;
                this.btn_EditDiagnosticChain.Enabled = false;
            }
        }
   
        #endregion
        #region overriden methods

        /// <summary>
        /// Releases the unmanaged resources used by the System.Windows.Forms.Form and
        /// optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">Disposing is true, if managed resources should be
        /// disposed; otherwise false</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only on explicit disposal, before the base form
            // releases the rest.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiagnosticChainDialog));
            this.btn_CreateDiagnosticChain = new System.Windows.Forms.Button();
            this.btn_EditDiagnosticChain = new System.Windows.Forms.Button();
            this.btn_DeleteDiagnosticChain = new System.Windows.Forms.Button();
            this.tv_diagnosticChains = new System.Windows.Forms.TreeView();
            this.ContentPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.Controls.Add(this.tv_diagnosticChains);
            this.ContentPanel.Controls.Add(this.btn_DeleteDiagnosticChain);
            this.ContentPanel.Controls.Add(this.btn_EditDiagnosticChain);
            this.ContentPanel.Controls.Add(this.btn_CreateDiagnosticChain);
            resources.ApplyResources(this.ContentPanel, "ContentPanel");
            // 
            // BtnPanel
            // 
            resources.ApplyResources(this.BtnPanel, "BtnPanel");
            // 
            // btn_CreateDiagnosticChain
            // 
            resources.ApplyResources(this.btn_CreateDiagnosticChain, "btn_CreateDiagnosticChain");
            this.btn_CreateDiagnosticChain.Name = "btn_CreateDiagnosticChain";
            this.btn_CreateDiagnosticChain.UseVisualStyleBackColor = true;
            this.btn_CreateDiagnosticChain.Click += new System.EventHandler(this.Btn_CreateDiagnosticChain_Click);
            // 
            // btn_EditDiagnosticChain
            // 
            resources.ApplyResources(this.btn_EditDiagnosticChain, "btn_EditDiagnosticChain");
            this.btn_EditDiagnosticChain.Name = "btn_EditDiagnosticChain";
            this.btn_EditDiagnosticChain.UseVisualStyleBackColor = true;
            this.btn_EditDiagnosticChain.Click += new System.EventHandler(this.Btn_EditDiagnosticChain_Click);
            // 
            // btn_DeleteDiagnosticChain
            // 
            resources.ApplyResources(this.btn_DeleteDiagnosticChain, "btn_DeleteDiagnosticChain");
            this.btn_DeleteDiagnosticChain.Name = "btn_DeleteDiagnosticChain";
            this.btn_DeleteDiagnosticChain.UseVisualStyleBackColor = true;
            this.btn_DeleteDiagnosticChain.Click += new System.EventHandler(this.Btn_DeleteDiagnosticChain_Click);
            // 
            // tv_diagnosticChains
            // 
            resources.ApplyResources(this.tv_diagnosticChains, "tv_diagnosticChains");
            this.tv_diagnosticChains.Name = "tv_diagnosticChains";
            this.tv_diagnosticChains.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.Tv_diagnosticChains_AfterSelect);
            // 
            // DiagnosticChainDialog
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "DiagnosticChainDialog";
            this.ContentPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
