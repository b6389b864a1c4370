/*
 * Shows a caller-supplied list of Gebuehrennummer objects in an Infragistics grid and lets the
 * user pick one. The constructor copies each item into a DataTable row that keeps the object
 * itself in a hidden "container" column next to its Gebuehrenziffer and Quittungstext, binds the
 * grid and optionally makes the row whose code equals preSelect the active row. Binding raises
 * GridInitializeLayout, which sets captions, widths and sorting. OK or a left double-click on a
 * row is refused while no row is active, and Result later reads the object back from the active
 * row's hidden cell unless the dialog was cancelled.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System.Data;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Ebm;
using Dorrezo.Evlerio.Client.Tools;
using System.Windows;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.View.Dialogs
{
    /// <summary>
    /// Dialog zur Abrechnung von Terminvermittelten Fällen
    /// </summary>
    public class CypherSelectionDialog : DialogBase
    {
        /// <summary>
        /// Set only by the Cancel button; once true, Result returns null even if a row is still
        /// active.
        /// </summary>
        private bool _Cancelled;
        /// <summary>
        /// has the dialog been cancelled?
        /// </summary>
        public bool Cancelled
        {
            get { return _Cancelled; }
        }

        /// <summary>
        /// get the selected Cypher
        /// </summary>
        public Gebuehrennummer Result
        {
            get
            {
                Gebuehrennummer result = null;

                // Both conditions are needed: a row can stay active after Cancel, and an empty or
                // unfilled grid has no active row.
                if (!_Cancelled && HasSelectedCypher())
                {
                    result = GetSelectedRow();
                }

                return result;
            }
        }

        private List<Gebuehrennummer> _ListCypher;

        IUserManagementService _UMService;



        /// <summary>
        /// Erstellt den Auswahldialog für die übergebenen Gebührennummern
        /// </summary>
        /// <param name="listgebNr"></param>
        /// <param name="preSelect"></param>
        public CypherSelectionDialog(List<Gebuehrennummer> listgebNr, string preSelect)
        {
            InitializeComponent();
            // The service is fetched once at construction and held for the dialog's lifetime.
            _UMService = ServiceManager.GetService<IUserManagementService>();
            _ListCypher = listgebNr;

            // Runs after InitializeComponent so that ugCyphers exists; binding data here raises
            // GridInitializeLayout before the dialog is shown.
            FillData(preSelect);
        }

        private bool HasSelectedCypher()
        {
            // Selection is judged by the active row, not by the grid's Selected collection, so a
            // row activated in code counts as chosen.
            return ugCyphers.ActiveRow != null;
        }



        private Gebuehrennummer GetSelectedRow()
        {
            Gebuehrennummer result = null;

            if (ugCyphers.ActiveRow != null)
            {
                UltraGridRow selectedRow = ugCyphers.ActiveRow;
                // The grid is bound to a single table, so band 0 holds every data row; the check
                // keeps the cast below limited to rows built by FillData.
                if (selectedRow != null && selectedRow.Band.Index == 0)
                {
                    // The hidden cell holds the original list element, so the caller gets back the
                    // same instance it passed in, not a copy built from the visible columns.
                    result = (Gebuehrennummer)selectedRow.Cells["container"].Value;
                }

            }

            return result;
        }

        private void FillData(string preSelect)
        {
            // Without an IDiagnosisService the grid is left unbound, so the dialog shows no rows
            // and OK is always refused.
            if (ServiceManager.GetService<IDiagnosisService>() != null)
            {
                // A null or empty list also leaves the grid unbound, with the same effect.
                if (_ListCypher != null && _ListCypher.Count > 0)
                {
                    DataSet list = new DataSet("List");
                    DataTable tTable = new DataTable("TableList");
                    // Column names "container", "fk5001" and "beschreibung" are the keys used by
                    // GridInitializeLayout, GetSelectedRow and the preselect loop, so renaming one
                    // means changing all of them.
                    tTable.Columns.Add("container", typeof(Gebuehrennummer));
                    tTable.Columns.Add("fk5001", typeof(string));
                    tTable.Columns.Add("beschreibung", typeof(string));


                    DataRow r = null;
                    foreach (Gebuehrennummer gebNr in _ListCypher)
                    {
                        r = tTable.NewRow();
                        r["container"] = gebNr;
                        r["fk5001"] = gebNr.Gebuehrenziffer;
                        r["beschreibung"] = gebNr.Quittungstext;
                        tTable.Rows.Add(r);
                    }

                    list.Tables.Add(tTable);
                    ugCyphers.DataSource = list;

                    // With no preSelect value the grid keeps whatever row it activates by default.
                    if (!String.IsNullOrEmpty(preSelect))
                    {
                        UltraGridRow pRow = null;
                        foreach (UltraGridRow row in ugCyphers.Rows)
                        {
                            // The comparison is exact and case-sensitive; for example, preSelect
                            // "01234" does not match a code stored as "1234".
                            if (((string)row.Cells["fk5001"].Value).Equals(preSelect))
                            {
                                // Stops at the first match, so when codes repeat only the earliest
                                // matching row is preselected.
                                pRow = row;
                                break;
                            }
                        }

                        // If nothing matched, pRow is still null and any active row is cleared,
                        // leaving the user to choose.
                        ugCyphers.ActiveRow = pRow;

                        if(ugCyphers.ActiveRow != null)
                            ugCyphers.ActiveRow.Selected = true;
                    }
                }

            }
        }

        /// <summary>
        /// OnLoad
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        /// <summary>
        /// OnCancel
        /// </summary>
        /// <param name="e"></param>
        protected override void OnCancelButtonClick(EventArgs e)
        {
            // Must be set before the base call, which may close the dialog, so Result already
            // reflects the cancellation.
            _Cancelled = true;

            base.OnCancelButtonClick(e);
        }

        /// <summary>
        /// OnClose
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
        }

        /// <summary>
        /// OnOkButtonClick
        /// </summary>
        /// <param name="e"></param>
        protected override void OnOkButtonClick(CancelEventArgs e)
        {
            if (!HasSelectedCypher())
            {
                MessageDialog.ShowError(AppRuntime.MainWindow, "Bitte wählen Sie eine Leistung für die Übernahme aus.");
                // Setting Cancel lets the base handler know that the OK action is refused; the
                // double-click handler reads the same flag.
                e.Cancel = true;
            }
            base.OnOkButtonClick(e);
        }

        #region Infragistics Events
        /// <summary>
        /// GridInitializeLayout - Layout Grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GridInitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                // These overrides apply to the whole layout; band 0 then refines them for its own
                // columns.
                e.Layout.Override.AllowRowSummaries = AllowRowSummaries.True;
                e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
                e.Layout.Override.ExpansionIndicator = ShowExpansionIndicator.CheckOnExpand;
                e.Layout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
                e.Layout.Override.MergedCellStyle = MergedCellStyle.Always;
                e.Layout.Override.MergedCellContentArea = MergedCellContentArea.VisibleRect;
                e.Layout.Override.RowAlternateAppearance.BackColor = Color.FromArgb(222, 231, 245);
                e.Layout.Override.SelectTypeCell = SelectType.Single;
                e.Layout.Override.SelectTypeRow = SelectType.Single;
                
                e.Layout.AutoFitStyle = AutoFitStyle.None;

                UltraGridBand idBand = e.Layout.Bands[0];
                idBand.Override.RowSelectors = DefaultableBoolean.False;


                idBand.Summaries.Clear();


                #region Cypherband
                // The column stays in the data source so GetSelectedRow can read the object, but
                // it is not shown to the user.
                idBand.Columns["container"].Hidden = true;
                idBand.Columns["container"].Header.Caption = "cypher";


                idBand.Columns["fk5001"].Header.Caption = "Ziffer";
                idBand.Columns["beschreibung"].Header.Caption = "Beschreibung";

                idBand.Columns["fk5001"].MinWidth = 50;
                idBand.Columns["fk5001"].MaxWidth = 50;
                idBand.Columns["fk5001"].CellAppearance.TextHAlign = HAlign.Right;

                idBand.Columns["beschreibung"].MinWidth = 200;
                idBand.Columns["beschreibung"].MaxWidth = 600;
                idBand.Columns["beschreibung"].CellMultiLine =DefaultableBoolean.True;


                // Sortieren Band1
                idBand.SortedColumns.Clear();
                // Sorts the rows ascending by code; false means not descending.
                idBand.SortedColumns.Add("fk5001", false);

                // Resize all columns to fit the column values
                foreach (UltraGridColumn column in idBand.Columns)
                {
                    column.PerformAutoResize(PerformAutoSizeType.VisibleRows);
                    // Disabled cells cannot be edited, while CellClickAction.RowSelect still lets
                    // a click select the whole row.
                    column.CellActivation = Activation.Disabled;
                }

                e.Layout.AutoFitStyle = AutoFitStyle.None;
                #endregion
            }
            catch (Exception ex)
            {
                // Any failure while setting up the layout is written to the trace output only, and
                // the grid keeps the layout it had so far.
                Trace.WriteLine(ex.Message);
            }


        }
        #endregion

        private void ugCyphers_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // Double-clicks on headers or empty space are ignored; only a hit on a data row
                // counts as a choice.
                if (GridHelper.GetRowAtPoint(ugCyphers, e.Location) != null)
                {
                    System.ComponentModel.CancelEventArgs args = new CancelEventArgs();
                    // Runs the same check as the OK button, so a double-click with no active row
                    // shows the same error.
                    this.OnOkButtonClick(args);
                    if (!args.Cancel)
                    {
                        // Close is reached only when the check passed; Cancelled stays false, so
                        // Result returns the active row's object.
                        this.Close();
                    }
                }
            }
        }

        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugCyphers;
        private System.Windows.Forms.Label label1;


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose call, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this.ugCyphers = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.label1 = new System.Windows.Forms.Label();
            this.ContentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugCyphers)).BeginInit();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.Controls.Add(this.label1);
            this.ContentPanel.Controls.Add(this.ugCyphers);
            this.ContentPanel.Location = new System.Drawing.Point(6, 5);
            this.ContentPanel.Size = new System.Drawing.Size(563, 355);
            // 
            // BtnPanel
            // 
            this.BtnPanel.Location = new System.Drawing.Point(0, 0);
            this.BtnPanel.Size = new System.Drawing.Size(407, 36);
            // 
            // ugCyphers
            // 
            this.ugCyphers.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugCyphers.DisplayLayout.GroupByBox.Hidden = true;
            this.ugCyphers.DisplayLayout.MaxColScrollRegions = 1;
            this.ugCyphers.DisplayLayout.MaxRowScrollRegions = 1;
            this.ugCyphers.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ugCyphers.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.ugCyphers.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            this.ugCyphers.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugCyphers.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ugCyphers.DisplayLayout.Override.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
            appearance5.TextTrimming = Infragistics.Win.TextTrimming.EllipsisPath;
            this.ugCyphers.DisplayLayout.Override.RowAppearance = appearance5;
            this.ugCyphers.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFree;
            this.ugCyphers.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.None;
            this.ugCyphers.DisplayLayout.Scrollbars = Infragistics.Win.UltraWinGrid.Scrollbars.Horizontal;
            this.ugCyphers.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.ugCyphers.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugCyphers.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.ugCyphers.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ugCyphers.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ugCyphers.Location = new System.Drawing.Point(5, 33);
            this.ugCyphers.Name = "ugCyphers";
            this.ugCyphers.Size = new System.Drawing.Size(806, 319);
            this.ugCyphers.TabIndex = 7;
            this.ugCyphers.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridInitializeLayout);
            this.ugCyphers.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(ugCyphers_MouseDoubleClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(6, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(489, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Bitte wählen Sie den Zuschlag aus, welcher auf den Schein übernommen werden soll";
            // 
            // CypherSelectionDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(578, 402);
            this.Name = "CypherSelectionDialog";
            this.Text = "Zuschläge aufgrund vermittelter Termine";
            this.ContentPanel.ResumeLayout(false);
            this.ContentPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugCyphers)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }


}
