/*
 * Shows the controller's vaccination plan entries in a read-only grid and connects the ribbon
 * print and cancel commands to the controller while the view is visible. FillGrid copies the
 * controller's entries into a DataSet, adding a hidden, zero-padded SortOrder column. Assigning
 * that DataSet makes the grid raise InitializeLayout, where GridInitializeLayout sets captions,
 * widths and the default sort, using the column keys FillGrid created. OnShowUI binds and enables
 * the commands, and OnHideUI disables them again before the base class hides the view.
 */
using System;
using System.Windows.Forms;

using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;

using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using SR = Dorrezo.Evlerio.Module.Patient.StringResources.SR;
using Dorrezo.Common.Print;

namespace Dorrezo.Evlerio.Module.Patient.Vaccination
{
    /// <summary>
    /// Takes a required controller, which supplies both the displayed data and every command
    /// handler.
    /// </summary>
    public class VaccinationPlanView : SubView
    {
        private VaccinationPlanController _Controller;

        /// <summary>
        /// Obtained when the field initializes, before the constructor body runs, so it is
        /// available to InitUICommands.
        /// </summary>
        private Dorrezo.Evlerio.Client.Services.IUIService _UIService =
            Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IUIService>();

        // Commands
        private ApplicationCommand _CancelCommand;

        private System.Windows.Forms.Panel panel2;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugData;
        private System.Windows.Forms.GroupBox groupBox1;

        internal VaccinationPlanView(VaccinationPlanController controller)
            : base()
        {
            // The controls are created before the argument check, so they exist even when the
            // constructor then throws.
            InitializeComponent();

            if (controller == null)
            {
                throw new ArgumentNullException("controller");
            }
            _Controller = controller;

            // This must follow the assignment of _Controller, because it creates a delegate to a
            // method on the controller.
            InitUICommands();
        }


        /// <summary>
        /// Rebuilds the grid from scratch on each call, replacing any previous data source.
        /// </summary>
        public void FillGrid()
        {
            SetWaitCursor(true);

            System.Data.DataSet ds = new System.Data.DataSet("VaccinationPlan");

            System.Data.DataTable table = new System.Data.DataTable("Data");
            table.Columns.Add("SortOrder", typeof(System.String));
            table.Columns.Add("Age", typeof(System.String));
            table.Columns.Add("Vaccination", typeof(System.String));
            table.Columns.Add("MonthYear", typeof(System.String));

            // SortOrder holds the list position as six padded digits: 0 becomes "000000" and 12
            // becomes "000012". Because the column is a string, padding keeps text order equal to
            // numeric order; unpadded, "10" would sort before "9".
            int rowOrder = 0;
            foreach (Dorrezo.Evlerio.Beo.Vaccination.VaccinationPlanEntry item in _Controller.Data)
            {
                System.Data.DataRow row = table.NewRow();
                row["SortOrder"] = rowOrder.ToString("000000");
                row["Age"] = item.Age;
                row["Vaccination"] = item.Vaccination;
                row["MonthYear"] = item.MonthYear;
                table.Rows.Add(row);
                rowOrder++;
            }

            ds.Tables.Add(table);
            // Setting the data source raises InitializeLayout, which relies on the column keys
            // defined above.
            ugData.DataSource = ds;

            // With an empty plan, no row is selected and the grid does not get focus.
            if (ugData.Rows.Count > 0)
            {
                ugData.Rows[0].Selected = true;
                ugData.ActiveRow = ugData.Rows[0];
                // Workaround: Tastatur-Navigation steht sonst nicht zur Verfügung
                SetFocusToGrid();
            }
            SetWaitCursor(false);
        }


        protected override void OnClosing(System.Windows.Forms.FormClosingEventArgs e)
        {
            base.OnClosing(e);
        }


        protected override void OnShowUI(EventArgs e)
        {
            // The base class runs first; the command bindings follow.
            base.OnShowUI(e);

            // The cancel handler is set again on each showing. The command is then bound by its
            // name to the ribbon cancel button.
            _CancelCommand.CommandHandler = new CommandEventHandler(_Controller.CloseVaccinationPlanView);            _UIService.BindCommand("ribbon.cancel", _CancelCommand.Name);

            // Preview and settings are made visible here and hidden again in OnHideUI. Print has
            // no visibility change in either method.
            _UIService["CPV.Preview"].Visible = true;
            _UIService["CPV.Settings"].Visible = true;

            // Each BindCommand connects a ribbon entry to a controller handler and enables the
            // returned command right away.
            _UIService.BindCommand("ribbon.print", "CPV.Print", 
                new CommandEventHandler(_Controller.PrintVaccinationCalendar)).Enabled = true;

            _UIService.BindCommand("ribbon.cpv.printpreview", "CPV.Preview", 
                new CommandEventHandler(_Controller.PrintPreviewVaccinationCalendar)).Enabled = true;
            _UIService.BindCommand("ribbon.cpv.printsettings", "CPV.Settings", 
                new CommandEventHandler(_Controller.PrintSettingsVaccinationCalendar)).Enabled = true;

            //CentePrint Support
            _UIService.BindCommand("ribbon.print.centralprint", "ribbon.print.centralprint",
                new CommandEventHandler(_Controller.PrintVaccinationCalendar2CentralPrint)).Enabled = true;

            // Cancel is enabled last, after all print commands are bound.
            _CancelCommand.Enabled = true;
        }

        protected override void OnHideUI(EventArgs e)
        {
            // The commands are disabled before the base class runs, the reverse of the order in
            // OnShowUI.
            _UIService["CPV.Print"].Enabled = false;
            _UIService["CPV.Preview"].Enabled = false;
            _UIService["CPV.Settings"].Enabled = false;

            _UIService["CPV.Preview"].Visible = false;
            _UIService["CPV.Settings"].Visible = false;

            _UIService["ribbon.print.centralprint"].Enabled = false;

            base.OnHideUI(e);
        }

        /// <summary>
        /// Der Focus wird in die Infragistics Auslastungsgrid gesetzt. 
        /// Sofern die Grid mehr als 0 Einträge aufweist wird die Grid mit Focus versehen. 
        /// </summary>
        internal void SetFocusToGrid()
        {
            // Focus is given only when the grid exists and holds at least one row.
            if (ugData != null &&
                ugData.Rows.Count > 0)
                ugData.Focus();
        }

        #region UI Commands

        private void InitUICommands()
        {
            // Creates the cancel command once per view. OnShowUI later rebinds it, by name, to the
            // ribbon cancel button.
            _CancelCommand =
                _UIService.BindCommand("Patient.RootData.Cancel", new CommandEventHandler(_Controller.CloseVaccinationPlanView));
        }

        #endregion


        /// <summary>
        /// Workaround für den "!"-Cursor, der in der float-View verbleibt, obwohl nicht mehr nötig.
        /// Zusätzlich wird die globale WaitCursor-Property gesetzt (wird benötigt beim ersten Aufruf nach Start der
        /// Anwendung, vmtl. durch das Hinzuschalten weiterer ClientServices)
        /// </summary>
        internal void SetWaitCursor(bool set)
        {
            // Sets both the control's own cursor and its UseWaitCursor flag, in the same way for
            // on and off.
            if (set)
            {
                this.Cursor = Cursors.WaitCursor;
                this.UseWaitCursor = true;
            }
            else
            {
                this.Cursor = Cursors.Default;
                this.UseWaitCursor = false;
            }
        }

        #region Grid Events

        /// <summary>
        /// Makes the grid read-only with row selection, single-column sort on header click, and
        /// alternating row colors. If any step throws, for example a missing column key, the
        /// remaining settings are not applied and the error is only traced.
        /// </summary>
        private void GridInitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            try
            {
                e.Layout.Override.AllowColMoving = AllowColMoving.NotAllowed;
                e.Layout.Override.ColumnSizingArea = ColumnSizingArea.HeadersOnly;
                e.Layout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
                e.Layout.Override.AllowRowSummaries = AllowRowSummaries.False;
                e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
                e.Layout.Override.ExpansionIndicator = ShowExpansionIndicator.CheckOnExpand;
                e.Layout.Override.HeaderClickAction = HeaderClickAction.SortSingle;
                // Adjacent cells with equal values are merged, so an age shared by consecutive
                // vaccinations appears once.
                e.Layout.Override.MergedCellStyle = MergedCellStyle.Always;
                e.Layout.Override.MergedCellContentArea = MergedCellContentArea.VisibleRect;
                // Höhe für einen Data-Record: Bis zu 3 Zeilen für unbeschränkt viel Inhalt anzeigen
                e.Layout.Override.RowSizingAutoMaxLines = 3;
                e.Layout.Override.RowSizing = RowSizing.AutoFree;
                e.Layout.Override.RowAlternateAppearance.BackColor = System.Drawing.Color.FromArgb(222, 231, 245);
                e.Layout.Override.SelectTypeCell = SelectType.Single;
                e.Layout.Override.SelectTypeRow = SelectType.Single;

                e.Layout.AutoFitStyle = AutoFitStyle.None;

                // The row selector column on the left edge is turned off.
                e.Layout.Bands[0].Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;

                // Hidden columns setzen
                e.Layout.Bands[0].Columns["SortOrder"].Hidden = true;

                // Headeranpassung
                e.Layout.Bands[0].Columns["Age"].Header.Caption = "Alter";
                e.Layout.Bands[0].Columns["Vaccination"].Header.Caption = "Impfung";
                e.Layout.Bands[0].Columns["MonthYear"].Header.Caption = "Ab Monat/Jahr";

                // Gridspaltengröße ändern
                e.Layout.Bands[0].Columns["Age"].MinWidth = 100;
                e.Layout.Bands[0].Columns["Age"].MaxWidth = 200;

                e.Layout.Bands[0].Columns["Vaccination"].MinWidth = 200;
                e.Layout.Bands[0].Columns["Vaccination"].MaxWidth = 400;

                e.Layout.Bands[0].Columns["MonthYear"].MinWidth = 200;
                e.Layout.Bands[0].Columns["MonthYear"].MaxWidth = 300;

                // Defaultsortierung
                e.Layout.Bands[0].SortedColumns.Clear();
                // The initial sort is SortOrder ascending (false means not descending), which
                // restores the controller's list order. A header click can change this sort.
                e.Layout.Bands[0].SortedColumns.Add("SortOrder", false);

                // Gridspaltenbreiteanpassung
                foreach (UltraGridColumn column in e.Layout.Bands[0].Columns)
                {
                    // Each column is sized to its visible rows, and its cells are made
                    // non-activatable so they cannot be entered.
                    column.PerformAutoResize(Infragistics.Win.UltraWinGrid.PerformAutoSizeType.VisibleRows);
                    column.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                }
                // AutoFitStyle is set to None again after the per-column resizing.
                e.Layout.AutoFitStyle = AutoFitStyle.None;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
        }

        private void GridResize(object sender, EventArgs e)
        {
            if (ugData.DisplayLayout == null)
                return;
        }

        private void ugData_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (this.ugData.ActiveRow != null)
            {
                Infragistics.Win.UIElement _currentElement = this.ugData.DisplayLayout.UIElement.ElementFromPoint(e.Location);
                
                if (!(_currentElement is Infragistics.Win.UltraWinScrollBar.ScrollThumbUIElement) && !(_currentElement is Infragistics.Win.UltraWinScrollBar.ScrollArrowUIElement)
                    && !(_currentElement is Infragistics.Win.UltraWinScrollBar.ScrollBarUIElement) && !(_currentElement is Infragistics.Win.UltraWinScrollBar.ScrollTrackSubAreaUIElement)
                    && !(_currentElement is Infragistics.Win.UltraWinScrollBar.ScrollTrackUIElement))
                {
                }
            }
        }

        #endregion


        #region Component Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on explicit disposal and only when it was
            // created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialize the view's components
        /// </summary>
        private void InitializeComponent()
        {
            this.panel2 = new System.Windows.Forms.Panel();
            this.ugData = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugData)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ugData);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 16);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(739, 446);
            this.panel2.TabIndex = 1;
            // 
            // ugData
            // 
            this.ugData.DisplayLayout.MaxColScrollRegions = 1;
            this.ugData.DisplayLayout.MaxRowScrollRegions = 1;
            this.ugData.DisplayLayout.Override.TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.ugData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugData.Location = new System.Drawing.Point(0, 0);
            this.ugData.Name = "ugData";
            this.ugData.Size = new System.Drawing.Size(739, 446);
            this.ugData.TabIndex = 1;
            this.ugData.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridInitializeLayout);
            this.ugData.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ugData_MouseDoubleClick);
            this.ugData.Resize += new System.EventHandler(this.GridResize);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel2);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(745, 465);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Impfplan";
            // 
            // VaccinationPlanView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "VaccinationPlanView";
            this.Size = new System.Drawing.Size(745, 465);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugData)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
