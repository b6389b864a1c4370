/*
 * Shows a patient's continuous medications, fetched from IMedicationService, in a sorted list
 * view, with a hidden toolbars manager supplying the right-click menu. InitContinuousMedications
 * loads the rows and remembers the patient, and UpdateListView reloads them for that stored
 * patient. Each row keeps its ContinuousMedication in Tag, and GetSelectedContinuousMedication
 * reads it back for the delete path. Deleting through the menu or the D key removes the entry
 * through the service. It then has the service refresh the list views and refreshes the medicament
 * search window inputs.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;

using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Beo.Medication;
using Dorrezo.Evlerio.Module.Medication.Search;
using Dorrezo.Evlerio.Win;

namespace Dorrezo.Evlerio.Module.Medication
{
    /// <summary>
    /// Lists a patient's continuous medications; the selected entry can be deleted from the context
    /// menu or with the D key.
    /// </summary>
    [ToolboxItem(false)]
    public class ContinuousMedicationListControl : UserControl
    {
        /// <summary>
        /// This is -1 when the service returned no list. It keeps its previous value when no
        /// medication service is registered. It counts entries skipped for lacking an occurrence,
        /// so it can exceed the number of rows.
        /// </summary>
        internal int ContinuosMedicationsCount
        {
            get { return _ContinuousMedicationsCount; }
        }

        public ContinuousMedicationListControl()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // A null patient ID marks the control as not yet loaded, and UpdateListView tests for
            // exactly that.
            _PatientID = null;
        }

        /// <summary>
        /// The patient ID is stored before the service lookup, so UpdateListView can reload later
        /// even if this call returns early.
        /// </summary>
        internal void InitContinuousMedications(Int64 patientID)
        {
            _PatientID = patientID;

            // The service is looked up again on every load, and the as cast gives null when none
            // is registered or it has another type.
            IMedicationService medicationService = ServiceManager.GetService(typeof(IMedicationService)) as IMedicationService;
            if (medicationService == null)
            {
                return;
            }

            List<ContinuousMedication> contMeds = medicationService.FindContinuousMedicationsByPatientID(patientID);
            // With no list, the rows and columns already shown are left untouched.
            if (contMeds == null)
            {
                _ContinuousMedicationsCount = -1;
                return;
            }

            // The count is taken before filtering, so if 5 entries come back and 2 lack an
            // occurrence, 3 rows are shown but the count is 5.
            _ContinuousMedicationsCount = contMeds.Count;

            // Columns are re-added on every call, so they must be cleared too or each reload would
            // append another set.
            sortedListViewContMeds.Items.Clear();
            sortedListViewContMeds.Columns.Clear();

            // The columns are added in the same order as the item text and sub-items below:
            // central number, short name, then notice.
            sortedListViewContMeds.Columns.Add("pcn", SR.ContinuousMedicationsPZN);
            sortedListViewContMeds.Columns.Add("name", SR.ContinuousMedicationsName);
            sortedListViewContMeds.Columns.Add("notice", SR.ContinuousMedicationsComment);

            foreach (ContinuousMedication contMed in contMeds)
            {
                // The name column needs PharmaceuticalOccurence.ShortName, so entries without an
                // occurrence are not shown.
                if (contMed != null &&
                    contMed.PharmaceuticalOccurence != null)
                {
                    ListViewItem item = new ListViewItem();
                    item.Text = contMed.PharmaceuticalCentralNumber;
                    item.SubItems.Add(contMed.PharmaceuticalOccurence.ShortName);
                    // A missing notice is shown as an empty cell so each row still has three
                    // cells.
                    item.SubItems.Add(contMed.Notice ?? string.Empty);
                    // GetSelectedContinuousMedication reads the entity back from Tag.
                    item.Tag = contMed;
                    sortedListViewContMeds.Items.Add(item);
                }
            }

            // Resizing runs after the rows are added, so ColumnContent can measure the new cell
            // texts.
            foreach (ColumnHeader ch in sortedListViewContMeds.Columns)
            {
                try
                {
                    // With no entries there is no content to size to, so the header text sets the
                    // width. Sizing failures are only traced and do not stop the remaining
                    // columns.
                    ch.AutoResize(sortedListViewContMeds.Items.Count < 1 ? ColumnHeaderAutoResizeStyle.HeaderSize : ColumnHeaderAutoResizeStyle.ColumnContent);
                }
                catch (Exception e)
                {
                    Trace.TraceWarning(e.Message);
                }
            }
        }

        /// <summary>
        /// Every tool click of the manager arrives here, and keys other than the delete tool are
        /// ignored.
        /// </summary>
        private void UltraToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            if (e.Tool == null)
            {
                return;
            }

            switch (e.Tool.Key)
            {
                // This key must match the ButtonTool key created in InitializeComponent.
                case "buttonToolDeleteContMed":
                    OnButtonToolDeleteContMed();
                    break;
            }
        }

        private void UpdateAllContinuousMedicationListControls()
        {
            IMedicationService ms = ServiceManager.GetService(typeof(IMedicationService)) as IMedicationService;
            if (ms == null)
            {
                return;
            }

            // The refresh is left to the service, and this control does not reload itself here.
            ms.UpdateContinuousMedicationListViews();
        }

        /// <summary>
        /// Does nothing without a selection or when the selected medication has no ID. After
        /// deleting, every list control is refreshed through the service, and so are the medicament
        /// search window inputs.
        /// </summary>
        private void OnButtonToolDeleteContMed()
        {
            IMedicationService ms = ServiceManager.GetService(typeof(IMedicationService)) as IMedicationService;
            if (ms == null)
            {
                return;
            }

            ContinuousMedication contMed = GetSelectedContinuousMedication();
            if (contMed == null ||
                contMed.ContinuousMedicationID == null)
            {
                return;
            }

            // The cast holds because a null ID returned above, and the delete runs before any
            // refresh so that the reloads no longer see the entry.
            ms.DeleteContinousMedication((Int64)contMed.ContinuousMedicationID);
            UpdateAllContinuousMedicationListControls();
            // The catalog inputs are refreshed by window type, not by one window instance.
            SearchWindow.RefreshCatalogInputs(typeof(MedicamentSearchWindow));
        }

        /// <summary>
        /// This does nothing until InitContinuousMedications has set a patient.
        /// </summary>
        internal void UpdateListView()
        {
            if (_PatientID == null)
            {
                return;
            }

            // The reload uses the last stored patient, and with no service registered the rows
            // stay as they are.
            InitContinuousMedications((Int64)_PatientID);
        }

        private ContinuousMedication GetSelectedContinuousMedication()
        {
            if (sortedListViewContMeds.SelectedItems.Count < 1)
            {
                // Without a selection this yields null, as it also does when a row's Tag does not
                // hold a ContinuousMedication.
                return null;
            }

            // MultiSelect is off, so at most one item is selected.
            return sortedListViewContMeds.SelectedItems[0].Tag as ContinuousMedication;
        }

        private void SortedListViewContMeds_MouseDown(object sender, MouseEventArgs e)
        {
            // Left and middle clicks keep the list view's normal selection handling.
            if (e.Button != MouseButtons.Right)
            {
                return;
            }

            // A right click selects the row under the cursor first, so delete acts on the clicked
            // row; clicking empty space keeps the earlier selection.
            ListViewItem lvi = sortedListViewContMeds.GetItemAt(e.X, e.Y);
            if (lvi != null)
            {
                lvi.Selected = true;
            }

            // Delete is enabled only when a medication is actually selected.
            ultraToolbarsManager.Tools["buttonToolDeleteContMed"].SharedProps.Enabled = (GetSelectedContinuousMedication() != null);
            // The menu is shown only after the Enabled state is set, so it reflects the row just
            // selected.
            sortedListViewContMeds.OnShowContextMenu(e);
        }

        private void SortedListViewContMeds_KeyDown(object sender, KeyEventArgs e)
        {
            // Modifiers are not checked, so Ctrl+D or Shift+D also delete.
            if (e.KeyCode == Keys.D)
            {
                // This shares the same guards as the menu command, so with no selection the key
                // does nothing.
                this.OnButtonToolDeleteContMed();
            }
        }

        #region dispose
        protected override void Dispose(bool disposing)
        {
            // A second Dispose call is ignored. base.Dispose runs in finally so it still happens
            // if clearing the list throws.
            if (!_Disposed)
            {
                try
                {
                    if (disposing)
                    {
                        sortedListViewContMeds.Items.Clear();
                        sortedListViewContMeds.Columns.Clear();
                        sortedListViewContMeds.Dispose();
                        // The field is cleared after disposing, so the control holds no reference
                        // to the disposed list view.
                        sortedListViewContMeds = null;

                        if (components != null)
                        {
                            components.Dispose();
                        }
                    }
                }
                finally
                {
                    base.Dispose(disposing);
                }
                // The flag is set only after base.Dispose returns, so if that throws, a later
                // Dispose call will run again.
                _Disposed = true;
            }
        }
        #endregion

        #region private member

        /// <summary>
        /// This stays null until the first InitContinuousMedications call and is reused by
        /// UpdateListView.
        /// </summary>
        private Nullable<Int64> _PatientID = null;

        /// <summary>
        /// This is 0 before any load has counted entries.
        /// </summary>
        private int _ContinuousMedicationsCount = 0;

        // Required designer variable.
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// This makes repeated Dispose calls skip all cleanup.
        /// </summary>
        private bool _Disposed = false;
        #endregion

        #region designer code

        /// <summary>
        /// The rows are filled by InitContinuousMedications, and each Tag holds the entity shown in
        /// that row.
        /// </summary>
        private SortedListView sortedListViewContMeds;
        /// <summary>
        /// The manager is made invisible, so its context menu tool is the only part the user sees,
        /// attached to the list view.
        /// </summary>
        private UltraToolbarsManager ultraToolbarsManager;
        /// <summary>
        /// The four dock areas are all bound to the toolbars manager and added as child controls of
        /// this control.
        /// </summary>
        private UltraToolbarsDockArea _ContinuousMedicationListControl_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _ContinuousMedicationListControl_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _ContinuousMedicationListControl_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _ContinuousMedicationListControl_Toolbars_Dock_Area_Bottom;
        #region InitializeComponent

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar = new Infragistics.Win.UltraWinToolbars.UltraToolbar("ultraToolbar");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("popupMenuTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolDeleteContMed = new Infragistics.Win.UltraWinToolbars.ButtonTool("buttonToolDeleteContMed");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("buttonToolDeleteContMed");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContinuousMedicationListControl));
            this.sortedListViewContMeds = new Dorrezo.Evlerio.Client.UI.SortedListView();
            this.ultraToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._ContinuousMedicationListControl_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ContinuousMedicationListControl_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ContinuousMedicationListControl_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ContinuousMedicationListControl_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // sortedListViewContMeds
            // 
            this.ultraToolbarsManager.SetContextMenuUltra(this.sortedListViewContMeds, "popupMenuTool");
            resources.ApplyResources(this.sortedListViewContMeds, "sortedListViewContMeds");
            this.sortedListViewContMeds.FullRowSelect = true;
            this.sortedListViewContMeds.GridLines = true;
            this.sortedListViewContMeds.HideSelection = false;
            this.sortedListViewContMeds.MultiSelect = false;
            this.sortedListViewContMeds.Name = "sortedListViewContMeds";
            this.sortedListViewContMeds.UseCompatibleStateImageBehavior = false;
            this.sortedListViewContMeds.View = System.Windows.Forms.View.Details;
            this.sortedListViewContMeds.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SortedListViewContMeds_MouseDown);
            this.sortedListViewContMeds.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SortedListViewContMeds_KeyDown);
			// 
			// ultraToolbarsManager
			// 
			this.ultraToolbarsManager.DesignerFlags = 1;
			this.ultraToolbarsManager.DockWithinContainer = this;
            this.ultraToolbarsManager.ShowFullMenusDelay = 500;
            ultraToolbar.DockedColumn = 0;
            ultraToolbar.DockedRow = 0;
            resources.ApplyResources(ultraToolbar, "ultraToolbar1");
            this.ultraToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar});
            resources.ApplyResources(popupMenuTool.SharedPropsInternal, "popupMenuTool1.SharedPropsInternal");
            popupMenuTool.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolDeleteContMed});
            popupMenuTool.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool2.SharedPropsInternal, "buttonTool2.SharedPropsInternal");
            buttonTool2.ForceApplyResources = "SharedPropsInternal";
            this.ultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool,
            buttonTool2});
            this.ultraToolbarsManager.Visible = false;
            this.ultraToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.UltraToolbarsManager_ToolClick);
            // 
            // _ContinuousMedicationListControl_Toolbars_Dock_Area_Left
            // 
            this._ContinuousMedicationListControl_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ContinuousMedicationListControl_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._ContinuousMedicationListControl_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ContinuousMedicationListControl_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._ContinuousMedicationListControl_Toolbars_Dock_Area_Left, "_ContinuousMedicationListControl_Toolbars_Dock_Area_Left");
            this._ContinuousMedicationListControl_Toolbars_Dock_Area_Left.Name = "_ContinuousMedicationListControl_Toolbars_Dock_Area_Left";
            this._ContinuousMedicationListControl_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // _ContinuousMedicationListControl_Toolbars_Dock_Area_Right
            // 
            this._ContinuousMedicationListControl_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ContinuousMedicationListControl_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._ContinuousMedicationListControl_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ContinuousMedicationListControl_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._ContinuousMedicationListControl_Toolbars_Dock_Area_Right, "_ContinuousMedicationListControl_Toolbars_Dock_Area_Right");
            this._ContinuousMedicationListControl_Toolbars_Dock_Area_Right.Name = "_ContinuousMedicationListControl_Toolbars_Dock_Area_Right";
            this._ContinuousMedicationListControl_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // _ContinuousMedicationListControl_Toolbars_Dock_Area_Top
            // 
            this._ContinuousMedicationListControl_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ContinuousMedicationListControl_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._ContinuousMedicationListControl_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._ContinuousMedicationListControl_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._ContinuousMedicationListControl_Toolbars_Dock_Area_Top, "_ContinuousMedicationListControl_Toolbars_Dock_Area_Top");
            this._ContinuousMedicationListControl_Toolbars_Dock_Area_Top.Name = "_ContinuousMedicationListControl_Toolbars_Dock_Area_Top";
            this._ContinuousMedicationListControl_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // _ContinuousMedicationListControl_Toolbars_Dock_Area_Bottom
            // 
            this._ContinuousMedicationListControl_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ContinuousMedicationListControl_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._ContinuousMedicationListControl_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ContinuousMedicationListControl_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._ContinuousMedicationListControl_Toolbars_Dock_Area_Bottom, "_ContinuousMedicationListControl_Toolbars_Dock_Area_Bottom");
            this._ContinuousMedicationListControl_Toolbars_Dock_Area_Bottom.Name = "_ContinuousMedicationListControl_Toolbars_Dock_Area_Bottom";
            this._ContinuousMedicationListControl_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // ContinuousMedicationListControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.sortedListViewContMeds);
            this.Controls.Add(this._ContinuousMedicationListControl_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._ContinuousMedicationListControl_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._ContinuousMedicationListControl_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._ContinuousMedicationListControl_Toolbars_Dock_Area_Bottom);
            this.Name = "ContinuousMedicationListControl";
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #endregion
    }
}
