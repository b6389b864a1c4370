using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Gui;
using Dorrezo.Evlerio.Gui.WinForms;
using Dorrezo.Evlerio.Module.General.Print.PrintingSettings.Gui;
using Dorrezo.Evlerio.Module.General.Print.PrintingSettings.PrinterProfilesSettings.Gui;

namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings.PrinterProfilesSettings
{
    /// <summary>
    /// Darstellung der Druckerprofiltabelle
    /// </summary>
    [ToolboxItem(false)]
    public partial class PrinterProfilesTableView : UserControl, IPrinterProfilesTable
    {
        /// <summary>
        /// Initialisiert eine neue Instanz des <see cref="PrinterProfilesTableView"/>-Klasse.
        /// </summary>
        public PrinterProfilesTableView()
        {
            // InitializeComponent must run first. The adapters below wrap controls it creates, and
            // it sets the group box text whose {0} placeholder the presenter fills in.
            InitializeComponent();

            // The presenter reads and rewrites the title through this adapter, so it must exist
            // before the presenter is created.
            _GroupBoxTitle = new GenericAdapter<Infragistics.Win.Misc.UltraGroupBox> ( _GbPrintProfileTable );
            _PrinterProfilesTable = new DataGridViewAdapter<PrinterProfileTableObject>(_PrinterProfilesDataGrid);

            _InfoProvider = new PrinterProfilesTableInfoProvider();

            // The presenter is created last because its constructor already reads GroupBoxAdapter
            // from this view. Moving it above the adapter assignments would hand it null fields.
            _Presenter = new PrinterProfilesTablePresenter(this, _InfoProvider);

            // Forwards the adapter's selection changes as this view's event. SelectionChanged
            // starts with an empty delegate, so it can be raised without a null check.
            _PrinterProfilesTable.SelectionChanged += delegate { SelectionChanged(this, EventArgs.Empty); };
        }

        /// <summary>
        /// Wird ausgelöst, wenn die Selektion der ProfileLitem im UI geändert wird.
        /// </summary>
        public event EventHandler SelectionChanged = delegate { };

        /// <summary>
        /// Liefert den GroupBox-Titel.
        /// </summary>
        public IViewElement GroupBoxAdapter
        {
            get { return _GroupBoxTitle; }
        }

        /// <summary>
        /// Liefert den InfoProvider.
        /// </summary>
        public IInfoProvider InfoProvider
        {
            get { return _InfoProvider; }
        }

        /// <summary>
        /// Druckerprofiltabelle
        /// </summary>
        public IDataGridElement<PrinterProfileTableObject> PrinterProfilesTable
        {
            get { return _PrinterProfilesTable; }
        }

        /// <summary>
        /// Füllt die Druckerprofiltabelle
        /// </summary>
        public void FillTable()
        {
            _Presenter.FillTable();
        }

        /// <summary>
        /// Schaut nach, ob der selektierte Druckerprofil entfernt werden darf.
        /// </summary>
        /// <returns></returns>
        public bool ValidateItemToRemove()
        {
            return _Presenter.ValidateItemToRemove();
        }

        /// <summary>
        /// Holt die Fehlermeldung
        /// </summary>
        /// <returns></returns>
        public string GetValidatingError()
        {
            return _Presenter.GetValidatingError();
        }

        /// <summary>
        /// Fügt einen neue Druckerprofiletabelle hinzu.
        /// </summary>
        public void AddNewItem()
        {
            _Presenter.AddNewItem();
        }

        /// <summary>
        /// Entfernt die ausgewählte Druckerprofiletabelle  
        /// </summary>
        /// <param name="printerProfile">Der zu entfernenden PrinterProfile</param>
        public void RemoveItem(Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.PrinterProfile printerProfile)
        {
            _Presenter.RemoveItem(printerProfile);
        }

        /// <summary>
        /// Aktualisiert die ausgewählte Druckerprofiletabelle
        /// </summary>
        /// <param name="printerProfile">Der zu aktualisierende printerProfile</param>
        public void RefreshSelectedItem(Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.PrinterProfile printerProfile)
        {
             _Presenter.RefreshSelectedItem(printerProfile);
        }           

        /// <summary>
        /// Wählt die angegebene Druckerprofiletabelle aus.
        /// </summary>
        /// <param name="printerProfile"> zu selektierende printerProfile</param>
        public void SelectItem(Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.PrinterProfile printerProfile)
        {
            _Presenter.SelectItem(printerProfile);
        }

        /// <summary>
        /// Holt ausgewählter Drukcerprofil
        /// </summary>
        /// <returns>den zu selektierende PrinterProfile</returns>
        public Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.PrinterProfile GetSelectedItem()
        {
           return _Presenter.GetSelectedItem();
        }

        /// <summary>
        /// Eventhandler für die Funktion Formularzauzuordnungen für Profil löschen.
        /// </summary>
        /// <param name="sender">Absender</param>
        /// <param name="e">EventArgs</param>
        private void tsmiDeleteAllFormularAssignment_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            _Presenter.DeleteAllFormularAssignment();

            Cursor = Cursors.Default;
        }

        private void tsmiFormularAssistent_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            _Presenter.ShowFormularAssistant();

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// A right click selects the row under the pointer, so the context menu actions work on
        /// that row. They act on the selected item, and MultiSelect is off.
        /// </summary>
        private void _PrinterProfilesDataGrid_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                DataGridView.HitTestInfo hitTestInfo = _PrinterProfilesDataGrid.HitTest(e.X, e.Y);

                // The cell-type test must come first. For headers or empty space RowIndex is not a
                // row, and Rows[RowIndex] would throw. A click outside a cell, or on a row already
                // selected, leaves the selection as it is.
                if ((hitTestInfo.Type == DataGridViewHitTestType.Cell) && (!_PrinterProfilesDataGrid.Rows[hitTestInfo.RowIndex].Selected))
                {
                    // Clears first so that only the clicked row ends up selected.
                    _PrinterProfilesDataGrid.ClearSelection();
                    _PrinterProfilesDataGrid.Rows[hitTestInfo.RowIndex].Selected = true;
                }
            }
        }
    }
}
