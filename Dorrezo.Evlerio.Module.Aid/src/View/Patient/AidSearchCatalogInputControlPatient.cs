/*
 * Catalog tree for the patient aid search. It has two root nodes: one for the patient's aids, and
 * one with a child node per historic aid prescription. A right-click menu offers a
 * repeat-prescription button. Selecting a node calls the patient presenter, which reads the chosen
 * prescription back through this control's lookup implementation, meaning the Tag of the active
 * node. Right-clicking activates the node under the cursor and enables the button only for child
 * nodes, so the button always acts on a prescription.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using Dorrezo.Evlerio.Module.Aid.Model;
using Dorrezo.Evlerio.Module.Aid.Presenter.Patient;
using Dorrezo.Evlerio.Module.Aid.Presenter;
using Dorrezo.Evlerio.Module.Aid.Presenter.Surgery;
using Dorrezo.Evlerio.Services.Medication.Common;
using Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract;
using Dorrezo.Evlerio.Win;
using Dorrezo.Common.Services;
using FormInfo = Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormInfo;
using SR = Dorrezo.Evlerio.Module.Aid.View.Patient.SR;

namespace Dorrezo.Evlerio.Module.Aid.View.Patient
{
    [ToolboxItem(false)]
    internal class AidSearchCatalogInputControlPatient : SearchCatalogInputControl, IPatientHistoricAidPrescriptionsLookup
    {
        #region Constructor

        public AidSearchCatalogInputControlPatient()
        {            
            InitializeComponent();
            // Runs after InitializeComponent, because the tool only exists once the designer code
            // has registered it.
            ultraToolbarsManager.Tools["buttonToolRepeatPrescription"].SharedProps.Caption = "Als Wiederholungsrezept übernehmen";
        }

        #endregion Constructor
        #region Fields
        UltraTreeNode _AidPrescriptionsOfPatientNode;
        UltraTreeNode _AidsOfPatientNode;
        #endregion Fields
        #region Protected Methods

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The root nodes must exist before the presenter fills the prescriptions node with its
            // children.
            InitializeTreeRootNodes();
            GetPatientContextSpecificPresenter().OnLoadCatalogInputControl();
        }  

        private void InitializeTreeRootNodes()
        {
            // Clearing first means a repeated load does not duplicate the root nodes.
            ClearTree();

            InitializeAidsOfPatientNode();
            InitializeAidPrescriptionsOfPatientNode();
        }

        private void ClearTree()
        {
            ultraTreeCatalog.Nodes.Clear();
        }

        /// <summary>
        /// Adds the root node captioned AuxiliariesOfPatient and stores it in _AidsOfPatientNode.
        /// It runs second, so this node comes after the prescriptions node.
        /// </summary>
        private void InitializeAidPrescriptionsOfPatientNode()
        {
            _AidsOfPatientNode = ultraTreeCatalog.Nodes.Add(SR.AuxiliariesOfPatient, SR.AuxiliariesOfPatient);
        }

        /// <summary>
        /// Adds the root node captioned AuxiliaryPrescriptionsOfPatient and stores it in
        /// _AidPrescriptionsOfPatientNode. The historic prescriptions are added under this node.
        /// </summary>
        private void InitializeAidsOfPatientNode()
        {
            _AidPrescriptionsOfPatientNode = ultraTreeCatalog.Nodes.Add(SR.AuxiliaryPrescriptionsOfPatient, SR.AuxiliaryPrescriptionsOfPatient);
        }

        #endregion Protected Methods

        #region Protected Properties

        protected AidSearchPresenterPatient GetPatientContextSpecificPresenter()
        {
            return this.GetPresenter<AidSearchPresenterPatient>();
        }

        protected override void UltraTreeCatalog_AfterSelect(object sender, SelectEventArgs e)
        {
            UltraTreeNode activeNode = ultraTreeCatalog.ActiveNode;
            AidSearchPresenterPatient pres = GetPatientContextSpecificPresenter();

            // The null check comes first, so the later Parent access never sees a null node.
            // Activating the prescriptions root node itself clears the results.
            if ((activeNode == null) || (activeNode == _AidPrescriptionsOfPatientNode))
            {
                pres.OnClearResults();
            }
            else if (ultraTreeCatalog.ActiveNode == _AidsOfPatientNode)
            {
                pres.OnAidsOfPatientNodeActivated();
            }
            else if (activeNode.Parent == _AidPrescriptionsOfPatientNode)
            {
                pres.OnAidPrescriptionsOfPatientChildNodeActivated();
            }
            else
            {
                // Any other node, such as a child of the aids root, throws.
                throw new NotImplementedException("new content node?");
            }
        }

        #region IHistoricAidPrescriptionsLookup Member

        /// <summary>
        /// Rebuilds the prescription children from scratch. Each child uses the prescription ID as
        /// its key, the Description as its text, and the prescription as its Tag, which GetSelected
        /// reads back.
        /// </summary>
        void IPatientHistoricAidPrescriptionsLookup.Set(AidPrescription[] prescriptions)
        {
            _AidPrescriptionsOfPatientNode.Nodes.Clear();

            prescriptions.DoForEachNotNull((int aidPrescriptionIndex, AidPrescription aidPrescription) =>
            {
                _AidPrescriptionsOfPatientNode.Nodes.Add(aidPrescription.ID.ToString(), aidPrescription.Description).Tag = aidPrescription;
                return;
            }
            );

            // The prescriptions node is expanded so the children are visible without a click.
            _AidPrescriptionsOfPatientNode.ExpandAll();
        }

        AidPrescription IPatientHistoricAidPrescriptionsLookup.GetSelected()
        {
            if (ultraTreeCatalog.ActiveNode == null)
            {
                return null;
            }

            // Root nodes carry no prescription Tag, so the cast returns null for them.
            return ultraTreeCatalog.ActiveNode.Tag as AidPrescription;
        }

        #endregion IHistoricAidPrescriptionsLookup Member

        #endregion Protected Properties

        #region Component Designer generated code

        /// <summary>
        /// The context menu holds a second button with the same key as the button registered with
        /// the manager. Captions and the enabled state set through the manager's Tools collection
        /// therefore also apply to the menu entry.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("ultraToolbar");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("buttonToolRepeatPrescription");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PopupMenuToolAid");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("buttonToolRepeatPrescription");
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeCatalog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTreeCatalog
            // 
            this.ultraToolbarsManager.SetContextMenuUltra(this.ultraTreeCatalog, "PopupMenuToolAid");
            this.ultraTreeCatalog.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ultraTreeCatalog_MouseDown);
            // 
            // ultraToolbarsManager
            // 
            this.ultraToolbarsManager.MenuSettings.ForceSerialization = true;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.Text = "ultraToolbar";
            this.ultraToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            this.ultraToolbarsManager.ToolbarSettings.ForceSerialization = true;
            buttonTool1.SharedPropsInternal.Caption = "buttonToolRepeatPrescription";
            popupMenuTool1.SharedPropsInternal.Caption = "PopupMenuToolAid";
            popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool2});
            this.ultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            popupMenuTool1});
            this.ultraToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager_ToolClick);
            // 
            // AidSearchCatalogInputControlPatient
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "AidSearchCatalogInputControlPatient";
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeCatalog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion Component Designer generated code

        private void ultraToolbarsManager_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            base.UltraToolbarsManager_ToolClick(sender, e);

            if (e.Tool == null)
            {
                return;
            }

            // This check runs before the key is read, so any tool click without an
            // AidSearchChildWindow or presenter throws.
            AidSearchChildWindow childWindow = this.SearchInputControl.SearchChildWindow as AidSearchChildWindow;
            if (childWindow == null ||
                childWindow.Presenter == null)
                throw new InvalidOperationException("missing presenter.");

            string key = e.Tool.Key;

            // The presenter creates the prescription from the tree's active node, which the
            // right-click handler has just set.
            if (key == "buttonToolRepeatPrescription")
            {
                GetPatientContextSpecificPresenter().CreateRepeatPrescription();
            }
        }

        /// <summary>
        /// Only the right button is handled. The node under the cursor is made active before the
        /// context menu opens, so the menu acts on the clicked node.
        /// </summary>
        private void ultraTreeCatalog_MouseDown(object sender, MouseEventArgs e)
        {            
            if (e.Button != MouseButtons.Right || ultraTreeCatalog == null)
            {
                return;
            }

            UltraTreeNode node = ultraTreeCatalog.GetNodeFromPoint(e.Location);

            if (node != null)
            {
                ultraTreeCatalog.ActiveNode = node;
                node.Selected = true;
            }
            // Enabled only for a node with a parent, meaning a prescription child. Clicking empty
            // space or a root node disables the button, even if a child node stays active.
            ultraToolbarsManager.Tools["buttonToolRepeatPrescription"].SharedProps.Enabled = node != null &&
                                                                                                                                    node.Parent != null;
        }

    }
}
