/*
 * Shows the findings of a lab import for one import date chosen from a combo box, in a paged grid
 * with an expand/collapse-all button. MoreInitialization binds the document's import dates to the
 * combo box, builds the FindingGridUC and PagingControl inside their panels, then wires events and
 * sets up paging. Clicking the show button asks the document for the findings of the chosen date
 * and reloads the grid and paging. The page size is stored per user and workstation in the
 * property service and is written back whenever the paging control reports a different
 * rows-per-page value.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;


using Dorrezo.Evlerio.DataExchange;
using Dorrezo.Evlerio.Win;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Beo.Forms;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.PropertyService.Common;
namespace Dorrezo.Evlerio.Module.Lab.UI.LDTImport
{
    /// <summary>
    /// UI Gruppe, in der die importierten Findings eines Lab Imports je Importdatum dargestellt werden.
    /// </summary>
    [ToolboxItem(false)]
    public partial class ImportProtocolUC : BaseLabControl
    {
        #region private

        /// <summary>
        /// Set in MoreInitialization from the base Document; every other member reads it, so none
        /// of them may run before initialization.
        /// </summary>
        ImportProtocolDocument _Document;
        FindingGridUC _GridUC;
        PagingControl _PagingUC;
        /// <summary>
        /// Rows per page, loaded from the property service with a default of 10 and kept in step
        /// with the paging control.
        /// </summary>
        int _PagingMaxRowCount;

        /// <summary>
        /// true, wenn alle Einträge aufgeklappt werden müssen beim Klick auf Button _btExpandAll; false, wenn alle zugeklappt werden sollen
        /// </summary>
        private bool _Expand;

        private LabHelper _LabHelper = LabHelper.GetInstance();
        #endregion

        public ImportProtocolUC()
        {
            InitializeComponent();
            
        }


        /// <summary>
        /// Aktiviert bzw. deaktiviert die Controls je nach Anzeigemodus des Dokuments.
        /// </summary>
        public void EnableDisableControls()
        {
            // Read mode and any unknown mode disable the controls; only New and Edit enable them.
            switch (_Document.CurrentDisplayMode)
            {
                case LabHelper.DisplayMode.Read:
                    this.EnableDisableControls(false);
                    break;
                case LabHelper.DisplayMode.New:
                case LabHelper.DisplayMode.Edit:
                    this.EnableDisableControls(true);
                    break;
                default:
                    this.EnableDisableControls(false);
                    break;
            }

            // The expand button is enabled only when the document holds at least one finding, so a
            // null or empty list leaves it disabled whatever the display mode.
            this._btExpandAll.Enabled = ((_Document.FindingList != null) && (_Document.FindingList.Count > 0)) ? true : false;
        }

        #region overrides

        internal override void MoreInitialization()
        {
            base.MoreInitialization();

            // _Document must be assigned first, because the combo box, grid and paging setup below
            // all read from it.
            _Document = Document as ImportProtocolDocument;
            _Expand = true;

            //Combobox
            BindingList<ComboBoxItem> thisValues = new BindingList<ComboBoxItem>();
            // Index 0 is a placeholder entry carrying DateTime.MinValue; GetFindings ignores it,
            // so a real date has to be picked before anything loads.
            thisValues.Add(new ComboBoxItem(SR.ImportProtocolNoSelection, DateTime.MinValue));
            foreach (DateTime laborImport in _Document.ImportDates)
            {
                thisValues.Add(new ComboBoxItem(laborImport.ToShortDateString(), laborImport));
            }
            cmbImportDate.DataSource = thisValues;
            cmbImportDate.DisplayMember = "Text";
            cmbImportDate.ValueMember = "Tag";
            cmbImportDate.SelectedIndex = 0;
            // With no import dates only the placeholder exists, giving one item, so the combo box
            // stays disabled.
            cmbImportDate.Enabled = cmbImportDate.Items.Count > 1;

            //Grid
            _GridUC = new FindingGridUC();
            _GridUC.BaseInit4UC(this, _Document);
            _GridUC.MoreInitialization();
            _pnlGridContainer.Controls.Add(_GridUC);
            _GridUC.Dock = DockStyle.Fill;
            // The grid reports its expansion state back, so the expand button's text and _Expand
            // follow what the user does in the grid.
            _GridUC.GridExpansionStateChanged += OnGridExpansionStateChanged;

            
            _PagingUC = new PagingControl();
            _pnlPaging.Controls.Add(_PagingUC);
            _PagingUC.Dock = DockStyle.Fill;

            // The paging control must exist before events are registered and before InitPaging
            // sets its row counts.
            RegisterEvents();
            InitPaging();
            EnableDisableControls();
        }

        internal override void RegisterEvents()
        {
            // A page change and a rows-per-page change both go to the same handler, which reslices
            // the grid and saves a new page size.
            _PagingUC.PagingChanged += new EventHandler<PagingChangedEventArgs>(OnPagingChanged);
            _PagingUC.RowCountPerPageChanged += new EventHandler<PagingChangedEventArgs>(OnPagingChanged);
        }

        internal override void DeRegisterEvents()
        {
            _PagingUC.PagingChanged -= OnPagingChanged;
            _PagingUC.RowCountPerPageChanged -= OnPagingChanged;
            // The grid handler is removed only if the grid was created.
            if (_GridUC != null)
            {
                _GridUC.GridExpansionStateChanged -= OnGridExpansionStateChanged;
            }
        }

        /// <summary>
        /// Aktualisiert alle untergeordneten Controls (Grid)
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();
            if (_GridUC != null)
            {
                _GridUC.Refresh();
            }            
            EnableDisableControls();
        }

        public void ReloadData()
        {
            // Calls the base Refresh rather than this override, so the grid is refreshed once,
            // after ReloadData has fetched the new findings.
            base.Refresh();
            if (_GridUC != null)
            {
                _GridUC.ReloadData();
                _GridUC.Refresh();
            }
            // Paging is rebuilt because the finding list may now have a different length.
            InitPaging();
            EnableDisableControls();
        }
        #endregion


        #region private
        private void InitPaging()
        {
            LoadPagingMaxRowCount();
            _PagingUC.RowCountPerPage = _PagingMaxRowCount;

            // A null list and an empty list both give a total of zero rows.
            if ((_Document.FindingList == null) || (_Document.FindingList.Count == 0))
            {
                _PagingUC.TotalRowCount = 0;
            }
            else
            {
                _PagingUC.TotalRowCount = _Document.FindingList.Count;
            }
        }

        private void LoadPagingMaxRowCount()
        {
            // The container path includes the workstation name, so each user keeps a separate page
            // size per workstation.
            var pc = AppRuntime.PropertyService.GetPropertyContainer(World.Instance.CurrentUser.ID, UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath("/Lab/ImportProtocol/" + AppRuntime.GetWorkStationName() + "/")), false);
            if (pc == null)
            {
                throw new ArgumentNullException("pc");
            }
            // Falls back to 10 rows per page when no value is stored.
            _PagingMaxRowCount = pc.GetInt32(UncPathHelper.ExtractKey("PagingRowCount"), 10);
        }

        private void SavePagingMaxRowCount()
        {            
            var pc = AppRuntime.PropertyService.GetPropertyContainer(World.Instance.CurrentUser.ID, UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath("/Lab/ImportProtocol/" + AppRuntime.GetWorkStationName() + "/")), false);
            if (pc == null)
            {
                throw new ArgumentNullException("pc");
            }
            // Written back to the same per-user, per-workstation container that
            // LoadPagingMaxRowCount reads.
            pc.SetInt32("PagingRowCount", _PagingMaxRowCount);
            AppRuntime.PropertyService.SaveProperties(pc);
        }

        private void GetFindings()
        {
            if (cmbImportDate.SelectedIndex > 0)  // an erste Stelle steht "-" -> keine Selektion! wird also NICHT für die Anzeige genommen
            {
                this.Cursor = Cursors.WaitCursor;
                // The selected item's Tag holds the import date, which the document uses to load
                // its findings before the grid is reloaded.
                _Document.GetFindings((DateTime)((ComboBoxItem)cmbImportDate.SelectedItem).Tag);
                this.ReloadData();
                this.Cursor = Cursors.Default;
            }
            
        }
        #endregion

        #region EventHandling

        private void _btExpandAll_Click(object sender, EventArgs e)
        {
            // _Expand is not toggled here; it changes only when the grid raises
            // GridExpansionStateChanged, which also updates the button text.
            _GridUC.ExpandOrCollapseAll(_Expand);
        }

        private void OnPagingChanged(object sender, PagingChangedEventArgs pArgs)
        {
            if (_GridUC != null)
            {
                // The paging control's indices are one-based and the grid takes zero-based ones,
                // e.g. start 11 and end 20 become 10 and 19.
                _GridUC.HandlePaging(this, pArgs.PageStartIndex - 1, pArgs.PageEndIndex - 1);
                // Only a changed page size is saved, so plain page navigation does not write to
                // the property service.
                if (_PagingMaxRowCount != pArgs.RowCountPerPage)
                {
                    _PagingMaxRowCount = pArgs.RowCountPerPage;
                    SavePagingMaxRowCount();
                }
            }
        }

        private void OnGridExpansionStateChanged(object sender, GridExpansionStateChangedEventArgs pArgs)
        {
            // Events from any grid other than the current one are ignored.
            if ((FindingGridUC)sender == _GridUC)
            {
                if (pArgs.AllCollapsed == true)
                {
                    _btExpandAll.Text = "Alle aufklappen";
                    _Expand = true;
                }
                else
                {
                    // A mixed state, neither all collapsed nor all expanded, leaves the button
                    // text and _Expand unchanged.
                    if (pArgs.AllExpanded == true)
                    {
                        _btExpandAll.Text = "Alle zuklappen";
                        _Expand = false;
                    }
                    
                }
            }   
        }

        private void btShow_Click(object sender, EventArgs e)
        {
            GetFindings();
        }

        #endregion
    }
}
