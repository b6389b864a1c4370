/*
 * Edits the lab-management settings kept in the property container at "System/LabManagement/":
 * three boolean flags and a LastXMonth range. Fill loads these values into the controls while
 * _ChangedByPrg is set, so the change handlers do not mark the view dirty. A user edit sets
 * _Changed, which enables Save only for users with the LaborManagement right. OnShowUI points the
 * shared Save and Cancel commands at SaveGeneralOptions and the document's CloseLab and binds them
 * to the ribbon, and OnHideUI disables and unlinks those ribbon buttons. InitializeControls must
 * be called to load the stored values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.PropertyService.Common;

namespace Dorrezo.Evlerio.Module.Lab
{
    [ToolboxItem(false)]
    public class LabManagementGeneralOptions : SubView
    {
        /// <summary>
        /// Supplies the SaveLab and CloseLab handlers that the shared commands are wired to.
        /// </summary>
        private LabManagementDocument _Document = null;
        private ApplicationCommand _SaveCommand = null;
        private ApplicationCommand _CancelCommand = null;
        /// <summary>
        /// Both services are resolved during construction, before the constructor body runs.
        /// </summary>
        private IUIService _UIService = ServiceManager.GetService<IUIService>();
        private IUserManagementService _UmService = ServiceManager.GetService<IUserManagementService>();
        /// <summary>
        /// _Changed marks unsaved user edits, and _ChangedByPrg tells the change handlers to ignore
        /// assignments made by Fill.
        /// </summary>
        private bool _Changed = false;
        private bool _ChangedByPrg = false;

        private IContainer components = null;
        private GroupBox groupBox1;
        private CheckBox cbSortByOrderDate;
        private Label label3;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbLabSlipTimeRange;
        private Label label4;
        private CheckBox cbDontShowEmptyLines;
        private CheckBox cbDontPrintColorRed;

        /// <summary>
        /// pDoc must be non-null, because InitUICommands builds delegates to its methods.
        /// </summary>
        public LabManagementGeneralOptions(LabManagementDocument pDoc)
            : base()
        {
            InitializeComponent();
            this._Document = pDoc;
            InitUICommands();
        }

        /// <summary>
        /// Save is enabled only when the user has the right and there are unsaved edits; Cancel
        /// depends on the right alone.
        /// </summary>
        private void EnableDisableCommands()
        {
            if (World.Instance.CurrentUser.Rights.LaborManagement == true)
            {
                _SaveCommand.Enabled = _Changed;
                _CancelCommand.Enabled = true;
            }
            else
            {
                _SaveCommand.Enabled = false;
                _CancelCommand.Enabled = false;
            }
        }

        private void Fill()
        {
            this.SetWaitCursor(true);
            _ChangedByPrg = true;

            // Path and keys must match those in SaveGeneralOptions, or the saved values are never
            // read back.
            IPropertyContainer pc = AppRuntime.PropertyService.GetPropertyContainer(0, UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath(@"System/LabManagement/")), false);
            if (pc == null)
                throw new ArgumentNullException("property container");

            cbSortByOrderDate.Checked = pc.GetBoolean(UncPathHelper.ExtractKey("SortByOrderDate"), false);
            cbDontShowEmptyLines.Checked = pc.GetBoolean(UncPathHelper.ExtractKey("DontShowEmptyLines"), false);
            cbDontPrintColorRed.Checked = pc.GetBoolean(UncPathHelper.ExtractKey("DontPrintColorRed"), false);

            // A missing, zero or out-of-range value falls back to 24; for example, 36 becomes 24.
            // A value in range but not offered, such as 18, matches no item, so the current
            // selection is left as it is.
            int iLastXMonth = pc.GetInt32("LastXMonth", 24);
            if (iLastXMonth <= 0 || iLastXMonth > 24)
                iLastXMonth = 24;

            foreach (Infragistics.Win.ValueListItem vi in cmbLabSlipTimeRange.Items)
            {
                if (((int)vi.DataValue).Equals(iLastXMonth))
                {
                    cmbLabSlipTimeRange.SelectedItem = vi;
                    break;
                }
            }
            // Reset after loading so the control assignments above do not count as edits.
            _ChangedByPrg = false;
            _Changed = false;

            this.SetWaitCursor(false);
        }

        /// <summary>
        /// Suspends layout so loading all the controls does not relayout after each assignment.
        /// </summary>
        public void InitializeControls()
        {
            this.SuspendLayout();
            this.Fill();
            this.ResumeLayout();
        }

        /// <summary>
        /// Initial handlers target the document; OnShowUI later swaps the Save handler for
        /// SaveGeneralOptions.
        /// </summary>
        private void InitUICommands()
        {
            this._SaveCommand = _UIService["Patient.RootData.Save"];
            this._SaveCommand.CommandHandler = new CommandEventHandler(this._Document.SaveLab);
            this._CancelCommand = _UIService["Patient.RootData.Cancel"];
            this._CancelCommand.CommandHandler = new CommandEventHandler(this._Document.CloseLab);
        }

        public override void Refresh()
        {
            base.Refresh();
            this.EnableDisableCommands();
        }

        internal void SaveGeneralOptions(object sender, CommandEventArgs e)
        {
            IPropertyContainer pc = AppRuntime.PropertyService.GetPropertyContainer(0, UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath(@"System/LabManagement/")), false);
            if (pc == null)
                throw new ArgumentNullException("property container");

            pc.SetBoolean(UncPathHelper.ExtractKey("SortByOrderDate"), cbSortByOrderDate.Checked);
            pc.SetBoolean(UncPathHelper.ExtractKey("DontShowEmptyLines"), cbDontShowEmptyLines.Checked);
            pc.SetBoolean(UncPathHelper.ExtractKey("DontPrintColorRed"), cbDontPrintColorRed.Checked);
            // With nothing selected, 24 is stored, which matches the fallback in Fill.
            pc.SetInt32("LastXMonth", (cmbLabSlipTimeRange.SelectedItem != null) ? (int)cmbLabSlipTimeRange.SelectedItem.DataValue : 24);
            AppRuntime.PropertyService.SaveProperties(pc);
            _Changed = false;
            // Clearing the dirty flag disables Save until the next edit.
            EnableDisableCommands();
        }

        internal void SetWaitCursor(bool set)
        {
            if (set)
            {
                Cursor = Cursors.WaitCursor;
                this.UseWaitCursor = true;
            }
            else
            {
                Cursor = Cursors.Default;
                this.UseWaitCursor = false;
            }
        }

        protected override void OnClosing(System.Windows.Forms.FormClosingEventArgs e)
        {
            base.OnClosing(e);
        }

        protected override void OnShowUI(EventArgs e)
        {
            base.OnShowUI(e);

            // Handlers are reassigned on every show, because other views may point these shared
            // commands elsewhere.
            this._SaveCommand.CommandHandler = new CommandEventHandler(this.SaveGeneralOptions);
            this._UIService.BindCommand("ribbon.save", this._SaveCommand.Name);

            this._CancelCommand.CommandHandler = new CommandEventHandler(this._Document.CloseLab);
            this._UIService.BindCommand("ribbon.cancel", this._CancelCommand.Name);

            this.EnableDisableCommands();
        }

        protected override void OnHideUI(EventArgs e)
        {
            base.OnHideUI(e);

            //disable command buttons...
            this._UIService.GetButton("ribbon.save").Enabled = false;
            this._UIService.GetButton("ribbon.save").LinkedCommand = null;
            this._UIService.GetButton("ribbon.cancel").Enabled = false;
            this._UIService.GetButton("ribbon.cancel").LinkedCommand = null;
        }

        /// <summary>
        /// All four change handlers follow the same rule: ignore changes made during Fill,
        /// otherwise mark the view dirty and refresh the command state.
        /// </summary>
        private void cbSortByOrderDate_CheckedChanged(object sender, EventArgs e)
        {
            if (!this._ChangedByPrg)
            {
                this._Changed = true;
                this.EnableDisableCommands();
            }
        }

        private void cmbLabSlipTimeRange_ValueChanged(object sender, EventArgs e)
        {
            if (!this._ChangedByPrg)
            {
                this._Changed = true;
                this.EnableDisableCommands();
            }
        }

        private void cbDontShowEmptyLines_CheckedChanged(object sender, EventArgs e)
        {
            if (!this._ChangedByPrg)
            {
                this._Changed = true;
                this.EnableDisableCommands();
            }
        }

        private void cbDontPrintColorRed_CheckedChanged(object sender, EventArgs e)
        {
            if (!this._ChangedByPrg)
            {
                this._Changed = true;
                this.EnableDisableCommands();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The combo items carry int DataValues of 6, 12 and 24, which Fill and SaveGeneralOptions
        /// cast straight to int.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbDontShowEmptyLines = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbLabSlipTimeRange = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label4 = new System.Windows.Forms.Label();
            this.cbSortByOrderDate = new System.Windows.Forms.CheckBox();
            this.cbDontPrintColorRed = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLabSlipTimeRange)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbDontPrintColorRed);
            this.groupBox1.Controls.Add(this.cbDontShowEmptyLines);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.cmbLabSlipTimeRange);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.cbSortByOrderDate);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(838, 547);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Allgemeine Einstellungen";
            // 
            // cbDontShowEmptyLines
            // 
            this.cbDontShowEmptyLines.AutoSize = true;
            this.cbDontShowEmptyLines.Location = new System.Drawing.Point(6, 54);
            this.cbDontShowEmptyLines.Name = "cbDontShowEmptyLines";
            this.cbDontShowEmptyLines.Size = new System.Drawing.Size(301, 17);
            this.cbDontShowEmptyLines.TabIndex = 1;
            this.cbDontShowEmptyLines.Text = "Leere Zeilen aus der Importdatei ausblenden (ohne Daten)";
            this.cbDontShowEmptyLines.UseVisualStyleBackColor = true;
            this.cbDontShowEmptyLines.CheckedChanged += new System.EventHandler(this.cbDontShowEmptyLines_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label3.Location = new System.Drawing.Point(290, 104);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(38, 13);
            this.label3.TabIndex = 49;
            this.label3.Text = "zeigen";
            // 
            // cmbLabSlipTimeRange
            // 
            this.cmbLabSlipTimeRange.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem1.DataValue = 6;
            valueListItem1.DisplayText = "die letzten 6 Monate";
            valueListItem2.DataValue = 12;
            valueListItem2.DisplayText = "die letzten 12 Monate";
            valueListItem3.DataValue = 24;
            valueListItem3.DisplayText = "die letzten 24 Monate";
            this.cmbLabSlipTimeRange.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.cmbLabSlipTimeRange.Location = new System.Drawing.Point(78, 100);
            this.cmbLabSlipTimeRange.Name = "cmbLabSlipTimeRange";
            this.cmbLabSlipTimeRange.Size = new System.Drawing.Size(206, 21);
            this.cmbLabSlipTimeRange.TabIndex = 2;
            this.cmbLabSlipTimeRange.ValueChanged += new System.EventHandler(this.cmbLabSlipTimeRange_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label4.Location = new System.Drawing.Point(4, 104);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 13);
            this.label4.TabIndex = 48;
            this.label4.Text = "Im Laborblatt";
            // 
            // cbSortByOrderDate
            // 
            this.cbSortByOrderDate.AutoSize = true;
            this.cbSortByOrderDate.Location = new System.Drawing.Point(6, 31);
            this.cbSortByOrderDate.Name = "cbSortByOrderDate";
            this.cbSortByOrderDate.Size = new System.Drawing.Size(299, 17);
            this.cbSortByOrderDate.TabIndex = 0;
            this.cbSortByOrderDate.Text = "Anzeige der Laborwerte im Laborblatt nach Auftragsdatum";
            this.cbSortByOrderDate.UseVisualStyleBackColor = true;
            this.cbSortByOrderDate.CheckedChanged += new System.EventHandler(this.cbSortByOrderDate_CheckedChanged);
            // 
            // cbDontPrintColorRed
            // 
            this.cbDontPrintColorRed.AutoSize = true;
            this.cbDontPrintColorRed.Location = new System.Drawing.Point(6, 77);
            this.cbDontPrintColorRed.Name = "cbDontPrintColorRed";
            this.cbDontPrintColorRed.Size = new System.Drawing.Size(308, 17);
            this.cbDontPrintColorRed.TabIndex = 50;
            this.cbDontPrintColorRed.Text = "Beim Drucken des Laborblattes keine Farbe mit ausdrucken";
            this.cbDontPrintColorRed.UseVisualStyleBackColor = true;
            this.cbDontPrintColorRed.CheckedChanged += new System.EventHandler(this.cbDontPrintColorRed_CheckedChanged);
            // 
            // LabManagementGeneralOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "LabManagementGeneralOptions";
            this.Size = new System.Drawing.Size(838, 547);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLabSlipTimeRange)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
