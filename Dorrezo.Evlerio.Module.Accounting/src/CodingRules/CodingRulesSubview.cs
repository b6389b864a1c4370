/*
 * Lets the user pick a quarter and a status filter, asks the diagnosis service for the coding-rule
 * findings of all patients of the currently selected cost center, and lists them in a grid with
 * one row per message. The constructor fills both combo boxes and binds an empty table. The start
 * button clears the grid, runs the query inside a progress dialog and rebinds the result. Every
 * fill builds a fresh DataTable, restyles the grid and reapplies the column widths through the
 * resize handler, which also runs whenever the grid itself is resized. Showing and hiding the view
 * enable and disable the shared cancel command.
 */
namespace Dorrezo.Evlerio.Module.Accounting.CodingRules
{
    #region Using
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;
    using Dorrezo.Evlerio.Beo.Diagnoses;
    using Dorrezo.Evlerio.Beo.ScheinManagement;
    using Dorrezo.Evlerio.Client.DocumentView;
    using Dorrezo.Evlerio.Client.Services;
    using Dorrezo.Evlerio.Client.UI;
    using Dorrezo.Evlerio.Module.Accounting.DailyStatistic;
    using Dorrezo.Evlerio.Module.Accounting.DailyStatistic.ListItems;
    using Dorrezo.Common.DataContainer;
    #endregion

    #region CodingRulesSubView
    /// <summary>
    /// Hidden from the designer toolbox; the view is built in code and fills itself in its
    /// constructor.
    /// </summary>
    [ToolboxItem(false)]
    public class CodingRulesSubview : SubView
    {
        #region members
        /// <summary>
        /// Bound to a new DataTable on each fill; its Resize handler splits the available width
        /// among the seven columns.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGridCodingRules;
        private GroupBox groupBox1;
        private Button buttonStart;
        private ComboBox comboBoxStatus;
        private Label label2;
        private Label label1;
        private ComboBox comboBoxQuarter;
        /// <summary>
        /// Dispose only disposes this container when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region ctor
        /// <summary>
        /// ctor
        /// </summary>
        public CodingRulesSubview()
        {
            // InitializeComponent must run first, because InitializeControls fills the combo boxes
            // and binds the grid that it creates.
            this.InitializeComponent();
            InitializeControls();
        }

        /// <summary>
        /// Initialises the controls.
        /// </summary>
        private void InitializeControls()
        {
            // Eight quarter entries, newest first. With i running from 1 to 8, slot 8 - i gets the
            // date two years back plus 3 * i months. So i = 8 fills slot 0 with today, and i = 1
            // fills slot 7 with today minus 21 months, stepping back three months per entry.
            var quarterCollection = new QuarterItem[8];
            DateTime actualQuarterStart = DateTime.Today.AddYears(-2);
            for (int i = 1; i <= quarterCollection.Length; i++)
            {
                quarterCollection[quarterCollection.Length - i] = new QuarterItem(actualQuarterStart.AddMonths(3 * i));
            }

            this.comboBoxQuarter.Items.AddRange(quarterCollection);
            // Preselects the newest entry, so a quarter is selected before the first search.
            this.comboBoxQuarter.SelectedIndex = 0;

            // The selected text of this list is passed to the service as the status filter, so
            // these localized strings are also the filter values. Index 0 (All) is the default.
            comboBoxStatus.Items.Add(SR.All);
            comboBoxStatus.Items.Add(SR.Error);
            comboBoxStatus.Items.Add(SR.Warning);
            comboBoxStatus.Items.Add(SR.Advice);
            comboBoxStatus.SelectedIndex = 0;

            // Binds an empty table so the grid has its columns and captions before any search.
            FillCodingRules(null);
        }
        #endregion

        #region event handling
        /// <summary>
        /// Handles the Click event of the buttonStart control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void buttonStart_Click(object sender, EventArgs e)
        {
            // Clears the previous results before the search starts.
            this.FillCodingRules(null);

            var userManagementService = ServiceManager.GetService<IUserManagementService>();
            // The cost center is read from the user management service at click time, not from a
            // value held by this view.
            long costCenterId = userManagementService.GetSelectedCostCenter().ID;
            QuarterItem selectedQuarter = comboBoxQuarter.SelectedItem as QuarterItem;
            // Encodes the quarter as quarter number times 10000 plus the year. A start month of 11
            // gives (11 + 2) / 3 = 4, so the value is 40000 plus the year. GetScheinDescription
            // repeats the same formula.
            var quarter = (selectedQuarter.StartDate.Month + 2) / 3 * 10000 + selectedQuarter.StartDate.Year;
            string status = comboBoxStatus.SelectedItem as string;

            var diaService = ServiceManager.GetService<IDiagnosisService>();
            List<CodingRuleData> codingRules = null;
            // The service call runs inside the dialog's Start delegate. codingRules is set only if
            // the dialog invokes that delegate; otherwise it stays null, which the check below
            // treats like an empty result.
            using (var dialog = new CodingRuleInProgressDialog())
            {
                dialog.Start = delegate { codingRules = diaService.GetCodingRulesOfAllPatients(costCenterId, quarter, status); };
                dialog.ShowDialog(this);
            }

            // A null result and an empty result both show the no-results message and leave the
            // grid with empty columns.
            if (codingRules == null || codingRules.Count == 0)
            {
                MessageDialog.Show(this, DailyStatistic.SR.NoSearchResults);
                this.FillCodingRules(null);
            }
            else
            {
                this.FillCodingRules(codingRules);
            }
        }
        #endregion

        #region member functions
        /// <summary>
        /// Fills the coding rules.
        /// </summary>
        /// <param name="codingRules">The coding rules.</param>
        private void FillCodingRules(List<CodingRuleData> codingRules)
        {
            // A new table with seven string columns is built on every call. The captions come from
            // the resources, and the column names are the keys used below and in the resize
            // handler.
            var table = new DataTable();
            table.Columns.Add("Status", typeof(string)).Caption = SR.State;
            table.Columns.Add("PatientNumber", typeof(string)).Caption = SR.PatientNumber;
            table.Columns.Add("PatientName", typeof(string)).Caption = SR.PatientName;
            table.Columns.Add("PatientFirstName", typeof(string)).Caption = SR.PatientFirstName;
            table.Columns.Add("Schein", typeof(string)).Caption = SR.Schein;
            table.Columns.Add("Fehler", typeof(string)).Caption = SR.CodingRule;
            table.Columns.Add("Korrektur", typeof(string)).Caption = SR.Korrektur;
            // With null the table stays empty, which is how the view clears itself.
            if (codingRules != null)
            {
                // Flattens patient, then Schein, then message into one row per message, repeating
                // the patient fields on each row.
                foreach (var codingRuleData in codingRules)
                {
                    foreach (var scheinCodingRuleData in codingRuleData.ScheinCodingRules)
                    {
                        foreach (ErrorMessage errorMessage in scheinCodingRuleData.Messages)
                        {
                            var row = table.NewRow();
                            row["Status"] = this.GetErrorSeverityText(errorMessage.Serverity);
                            row["PatientNumber"] = codingRuleData.PatientNumber.ToString();
                            row["PatientName"] = codingRuleData.Name;
                            row["PatientFirstName"] = codingRuleData.FirstName;
                            row["Schein"] = this.GetScheinDescription(scheinCodingRuleData);
                            // Each message is read at AdditionalInfos indexes 0 and 1, so it needs
                            // at least two entries. The first fills the coding-rule column and the
                            // second fills the correction column.
                            row["Fehler"] = errorMessage.AdditionalInfos[0];
                            row["Korrektur"] = errorMessage.AdditionalInfos[1];
                            table.Rows.Add(row);
                        }
                    }
                }
            }
            // Rebinding creates the grid's columns anew, which is why styling and widths are
            // applied after this line.
            ultraGridCodingRules.DataSource = table;

            this.StyleUltraGrid();

            // expand all rows
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in ultraGridCodingRules.Rows)
            {
                // Auto-sizing each row lets multi-line cell text take its full height.
                row.Expanded = true;
                row.PerformAutoSize();
            }

            // recalc column widths
            this.ultraGridCodingRules_Resize(this, EventArgs.Empty);
        }

        /// <summary>
        /// Gets the schein description.
        /// </summary>
        /// <param name="scheinRule">The schein rule.</param>
        /// <returns>Readable description of the given schein coding rule.</returns>
        private string GetScheinDescription(ScheinCodingRules scheinRule)
        {
            // Reads whichever quarter is selected in the combo box at call time and encodes it the
            // same way as buttonStart_Click.
            QuarterItem selectedQuarter = comboBoxQuarter.SelectedItem as QuarterItem;
            var quarter = (selectedQuarter.StartDate.Month + 2) / 3 * 10000 + selectedQuarter.StartDate.Year;
            string quarterString = quarter.ToString();
            // The encoded value is at least 10000 plus the year, so with a four-digit year it
            // already has five digits. The padding only acts on shorter values.
            if (quarterString.Length < 5)
            {
                quarterString = quarterString.PadLeft(5, '0');
            }
            // Inserting a slash after the first digit yields quarter/year; for example, 40000 plus
            // the year becomes "4/" followed by the year.
            quarterString = quarterString.Insert(1, "/");

            // Schein types not listed below leave the short name empty. IvSchein uses the
            // HzvSchein text, and DmpKostenerstattung shares the Kostenerstattung text.
            var scheinType = string.Empty;
            switch (scheinRule.ScheinType)
            {
                case ScheinType.AmbulanteBehandlung:
                    scheinType = SR.AmbulanteBehandlung_Short;
                    break;
                case ScheinType.Ueberweisung:
                    scheinType = SR.Ueberweisung_Short;
                    break;
                case ScheinType.BelegaerztlicheBehandlung:
                    scheinType = SR.BelegaerztlicheBehandlung_Short;
                    break;
                case ScheinType.Notfall:
                    scheinType = SR.Notfall_Short;
                    break;
                case ScheinType.PrivatSchein:
                    scheinType = SR.PrivatSchein_Short;
                    break;
                case ScheinType.IGel:
                    scheinType = SR.IGelSchein_Short;
                    break;
                case ScheinType.Kostenerstattung:
                    scheinType = SR.Kostenerstattung_Short;
                    break;
                case ScheinType.BGSchein:
                    scheinType = SR.BGSchein_Short;
                    break;
                case ScheinType.CommunicationSchein:
                    scheinType = SR.CommunicationSchein_Short;
                    break;
                case ScheinType.IvSchein:
                    scheinType = SR.HzvSchein;
                    break;
                case ScheinType.DmpKostenerstattung:
                    scheinType = SR.Kostenerstattung_Short;
                    break;
            }

            // The result has the form quarter/year - short type (Schein id).
            return string.Format("{0} - {1} ({2})", quarterString, scheinType, scheinRule.ScheinId);
        }

        /// <summary>
        /// Styles the ultra grid.
        /// </summary>
        private void StyleUltraGrid()
        {
            Infragistics.Win.UltraWinGrid.UltraGridLayout ultragridLayout = this.ultraGridCodingRules.DisplayLayout;
            Infragistics.Win.UltraWinGrid.UltraGridBand headerBand = ultragridLayout.Bands[0];

            ultragridLayout.Appearance.BorderColor = System.Drawing.Color.Silver;

            // Row selectors are turned off and the colors are set again after every rebind.
            ultragridLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            ultragridLayout.Appearance.BackColor = System.Drawing.Color.White;

            // enable multiline of cells
            ultragridLayout.Override.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
        }

        /// <summary>
        /// Gets the name of the error severity level as string.
        /// </summary>
        /// <param name="severity">The severity.</param>
        /// <returns>severity as string</returns>
        private string GetErrorSeverityText(ErrorSeverity severity)
        {
            // Error and Warning map to their own texts; every other severity is shown as Advice.
            switch (severity)
            {
                case ErrorSeverity.Error: return SR.Error;
                case ErrorSeverity.Warning: return SR.Warning;
                default: return SR.Advice;
            }
        }

        /// <summary>
        /// Handles the Resize event of the ultraGridCodingRules control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ultraGridCodingRules_Resize(object sender, EventArgs e)
        {
            // severity flag
            int severityWidth = 50;
            // Fixed widths in pixels: 50 for Status, 30 for the patient number, and 100 each for
            // name and first name. codingRuleWidth goes to the Schein column and korrekturWidth to
            // the Fehler column, while Korrektur receives whatever width is left.
            int patientNoWidth = 30;
            int patientNameWidth = 100;
            int patientFirstNameWidth = 100;

            // schein
            int codingRuleWidth = 100;

            // coding rule
            int korrekturWidth = 500;

            // Resize can fire before any table is bound, while the grid has no band or columns
            // yet; the by-name column lookups below need them to exist.
            if (this.ultraGridCodingRules.DisplayLayout.Bands.Count == 0
                || this.ultraGridCodingRules.DisplayLayout.Bands[0].Columns.Count == 0)
            {
                return;
            }

            // Remaining width for Korrektur. A 1000-pixel grid gives 1000 - 380 fixed - 500 = 120,
            // less the scroll bar width plus 3; with a 17-pixel scroll bar that leaves 100.
            int gridWidth = ultraGridCodingRules.Width - severityWidth - patientNoWidth - patientNameWidth - patientFirstNameWidth - codingRuleWidth;
            gridWidth -= korrekturWidth;
            gridWidth -= SystemInformation.VerticalScrollBarWidth + 3;

            // When no width is left, no column width is changed and the grid keeps its previous
            // widths.
            if (gridWidth <= 0)
            {
                return;
            }
            this.ultraGridCodingRules.DisplayLayout.Bands[0].Columns["Status"].Width = severityWidth;
            this.ultraGridCodingRules.DisplayLayout.Bands[0].Columns["PatientNumber"].Width = patientNoWidth;
            this.ultraGridCodingRules.DisplayLayout.Bands[0].Columns["PatientName"].Width = patientNameWidth;
            this.ultraGridCodingRules.DisplayLayout.Bands[0].Columns["PatientFirstName"].Width = patientFirstNameWidth;
            this.ultraGridCodingRules.DisplayLayout.Bands[0].Columns["Schein"].Width = codingRuleWidth;
            this.ultraGridCodingRules.DisplayLayout.Bands[0].Columns["Fehler"].Width = korrekturWidth;
            this.ultraGridCodingRules.DisplayLayout.Bands[0].Columns["Korrektur"].Width = gridWidth;
        }
        #endregion

        #region SubView Overrides
        /// <summary>
        /// Clears all results in the subview.
        /// </summary>
        internal void ClearResults()
        {
            // Passing null rebinds an empty table, which keeps the columns.
            this.FillCodingRules(null);
        }

        /// <summary>
        /// Called if the <see cref="Document.ActiveSubView"/> property was changed and this view is the new active view.
        /// </summary>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected override void OnShowUI(EventArgs e)
        {
            base.OnShowUI(e);
            // The cancel command is shared through the UI service. This view enables it while
            // active, and OnHideUI disables it again.
            IUIService uiService = ServiceManager.GetService<IUIService>();

            // Cancel button
            uiService["Patient.RootData.Cancel"].Enabled = true;

            //Focus start button
            this.buttonStart.Select();
        }

        /// <summary>
        /// Called if the <see cref="Document.ActiveSubView"/> property was changed and this view is not longer the active view.
        /// </summary>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected override void OnHideUI(EventArgs e)
        {
            base.OnHideUI(e);
            IUIService uiService = ServiceManager.GetService<IUIService>();

            // Cancel button
            uiService["Patient.RootData.Cancel"].Enabled = false;
        }
        #endregion

        #region misc
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; base.Dispose disposes the child
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region form designer stuff
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonStart = new System.Windows.Forms.Button();
            this.comboBoxStatus = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxQuarter = new System.Windows.Forms.ComboBox();
            this.ultraGridCodingRules = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridCodingRules)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.buttonStart);
            this.groupBox1.Controls.Add(this.comboBoxStatus);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.comboBoxQuarter);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(775, 73);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Einstellungen";
            // 
            // buttonStart
            // 
            this.buttonStart.Location = new System.Drawing.Point(438, 31);
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.Size = new System.Drawing.Size(75, 23);
            this.buttonStart.TabIndex = 4;
            this.buttonStart.Text = "Starten";
            this.buttonStart.UseVisualStyleBackColor = true;
            this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
            // 
            // comboBoxStatus
            // 
            this.comboBoxStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxStatus.FormattingEnabled = true;
            this.comboBoxStatus.Location = new System.Drawing.Point(253, 33);
            this.comboBoxStatus.Name = "comboBoxStatus";
            this.comboBoxStatus.Size = new System.Drawing.Size(148, 21);
            this.comboBoxStatus.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(207, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Status:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Quartal:";
            // 
            // comboBoxQuarter
            // 
            this.comboBoxQuarter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxQuarter.FormattingEnabled = true;
            this.comboBoxQuarter.Location = new System.Drawing.Point(57, 33);
            this.comboBoxQuarter.Name = "comboBoxQuarter";
            this.comboBoxQuarter.Size = new System.Drawing.Size(121, 21);
            this.comboBoxQuarter.TabIndex = 0;
            // 
            // ultraGridCodingRules
            // 
            this.ultraGridCodingRules.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGridCodingRules.DisplayLayout.GroupByBox.Hidden = true;
            this.ultraGridCodingRules.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGridCodingRules.DisplayLayout.MaxRowScrollRegions = 1;
            this.ultraGridCodingRules.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ultraGridCodingRules.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.ultraGridCodingRules.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            this.ultraGridCodingRules.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridCodingRules.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ultraGridCodingRules.DisplayLayout.Override.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
            appearance1.TextTrimming = Infragistics.Win.TextTrimming.EllipsisPath;
            this.ultraGridCodingRules.DisplayLayout.Override.RowAppearance = appearance1;
            this.ultraGridCodingRules.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFree;
            this.ultraGridCodingRules.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.None;
            this.ultraGridCodingRules.DisplayLayout.Scrollbars = Infragistics.Win.UltraWinGrid.Scrollbars.Automatic;
            this.ultraGridCodingRules.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraGridCodingRules.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraGridCodingRules.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.ultraGridCodingRules.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ultraGridCodingRules.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ultraGridCodingRules.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGridCodingRules.Location = new System.Drawing.Point(0, 73);
            this.ultraGridCodingRules.Name = "ultraGridCodingRules";
            this.ultraGridCodingRules.Size = new System.Drawing.Size(775, 511);
            this.ultraGridCodingRules.TabIndex = 7;
            this.ultraGridCodingRules.Resize += new System.EventHandler(this.ultraGridCodingRules_Resize);
            // 
            // CodingRulesSubview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraGridCodingRules);
            this.Controls.Add(this.groupBox1);
            this.Name = "CodingRulesSubview";
            this.Size = new System.Drawing.Size(775, 584);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridCodingRules)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion        
    }
    #endregion
}
