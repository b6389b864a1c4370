/*
 * Shows the findings of an LDT lab import in a paged grid, with buttons to apply, discard, and
 * expand or collapse all. The grid is not built during MoreInitialization: it is created when the
 * document raises LdtImportCompleted while a data package header exists, and it is removed and
 * disposed when the document reports the import data as saved or discarded. Apply and discard only
 * call the document, so the control's own state changes in the event handlers that answer those
 * document events. Button states are recalculated from the data package header after each of these
 * events and after a cost center change, and the page size is stored per user in the property
 * service.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

using Infragistics.Win;
using Dorrezo.Evlerio.DataExchange;
using Dorrezo.Evlerio.Win;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Beo.Forms;
using Dorrezo.Evlerio.Client.Tools;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.PropertyService.Common;
namespace Dorrezo.Evlerio.Module.Lab.UI.LDTImport
{
    /// <summary>
    /// UI Gruppe, in der die unmapped Findings eines Lab Imports dargestellt werden.
    /// </summary>
    [ToolboxItem(false)]
    public partial class LDTImportFindingUC : BaseLabControl
    {
        #region private

        /// <summary>
        /// Assigned in MoreInitialization; RegisterEvents and all handlers read it, so it must be
        /// set before either runs.
        /// </summary>
        LDTImportDocument _Document;
        /// <summary>
        /// Null until an import completes and again after save or discard; the handlers that touch
        /// it check for null, except the expand click, which relies on its button being enabled
        /// only while a data package header exists.
        /// </summary>
        FindingGridUC _GridUC;
        PagingControl _PagingUC;
        /// <summary>
        /// Rows per page, loaded with a default of 10 and updated when the paging control reports a
        /// new size.
        /// </summary>
        int _PagingMaxRowCount;

        /// <summary>
        /// true, wenn alle Einträge aufgeklappt werden müssen beim Klick auf Button _btExpandAll; false, wenn alle zugeklappt werden sollen
        /// </summary>
        private bool _Expand;

        private LabHelper _LabHelper = LabHelper.GetInstance();
        #endregion

        public LDTImportFindingUC()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Aktiviert bzw. deaktiviert die Controls je nach Anzeigemodus des Dokuments.
        /// </summary>
        public void EnableDisableControls()
        {
            // Only New and Edit enable the controls; Read and unknown modes disable them. The
            // apply, discard and expand buttons are set separately in EnableDisableButtons.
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
        }

        #region overrides

        internal override void MoreInitialization()
        {
            base.MoreInitialization();

            // No grid is created here; it appears only after the document raises
            // LdtImportCompleted.
            _Document = Document as LDTImportDocument;
            _Expand = true;

            _PagingUC = new PagingControl();
            _pnlPaging.Controls.Add(_PagingUC);
            _PagingUC.Dock = DockStyle.Fill;

            // The paging control must exist before RegisterEvents subscribes to it and InitPaging
            // sets its counts.
            RegisterEvents();
            InitPaging();

            EnableDisableControls();
            EnableDisableButtons();
        }

        internal override void RegisterEvents()
        {
            // The document's events drive the grid's lifecycle: completion builds it, discard and
            // save tear it down, and a cost center change re-evaluates the buttons.
            _Document.LdtImportCompleted += new System.EventHandler(OnLdtImportCompleted);
            _Document.LdtImportDataDiscarded += new System.EventHandler(OnLdtImportDiscarded);
            _Document.LdtImportDataSaved += new System.EventHandler(OnLdtImportDataSaved);
            _Document.AfterCostCenterChanged += new System.EventHandler(OnAfterCostCenterChanged);

            _PagingUC.PagingChanged += new EventHandler<PagingChangedEventArgs>(OnPagingChanged);
            _PagingUC.RowCountPerPageChanged += new EventHandler<PagingChangedEventArgs>(OnPagingChanged);
        }

        internal override void DeRegisterEvents()
        {
            _Document.LdtImportCompleted -= OnLdtImportCompleted;
            _Document.LdtImportDataDiscarded -= OnLdtImportDiscarded;
            _Document.LdtImportDataSaved -= OnLdtImportDataSaved;
            _Document.AfterCostCenterChanged -= OnAfterCostCenterChanged;

            _PagingUC.PagingChanged -= OnPagingChanged;
            _PagingUC.RowCountPerPageChanged -= OnPagingChanged;
            // The grid may not exist at this point, so its handler is removed only when it does.
            if (_GridUC != null)
            {
                _GridUC.GridExpansionStateChanged -= OnGridExpansionStateChanged;
            }
        }
        #endregion
        #region private

        private void EnableDisableButtons()
        {
            // A data package header alone enables discard and expand; apply additionally needs
            // CostCenterForFindingsComplete to be true.
            bool pDataPackageAvailable = _Document.DataPackageHeader != null ? true : false;
            bool pSaveEnabled = false;

            if ((_Document.DataPackageHeader != null) && (_Document.DataPackageHeader.CostCenterForFindingsComplete == true))
            {
                pSaveEnabled = true;                
            }


            _btApply.Enabled = pSaveEnabled;

            _btDiscard.Enabled = pDataPackageAvailable;
            _btExpandAll.Enabled = pDataPackageAvailable;
            
        }


        private void RefreshAfterImport()
        {
            _pnlGridContainer.SuspendLayout();

            // The grid is taken out of the panel while layout is suspended, so the panel lays out
            // once after the removal.
            _pnlGridContainer.Controls.Remove(_GridUC);
            if (_GridUC != null)
            {
                // The handler is detached before disposal so this control keeps no link to the old
                // grid; setting the field to null then makes the paging handler skip the grid
                // until a new import completes.
                _GridUC.GridExpansionStateChanged -= OnGridExpansionStateChanged;
                _GridUC.Dispose();
            }
            _GridUC = null;

            _pnlGridContainer.ResumeLayout(true);

            // Paging and buttons are recomputed from the document's current header, which gives a
            // total of zero and disabled buttons when the header is null.
            InitPaging();

            EnableDisableButtons();

            // _Expand and the button text return to the state set in MoreInitialization, ready for
            // the next grid.
            _Expand = true;
            SetButtonText();
        }

        private void InitPaging()
        {
            LoadPagingMaxRowCount();
            _PagingUC.RowCountPerPage = _PagingMaxRowCount;

            // The header is checked before its FindingList is read; an empty list also gives a
            // total of zero.
            if ((_Document.DataPackageHeader == null) || (_Document.DataPackageHeader.FindingList.Count == 0))
            {
                _PagingUC.TotalRowCount = 0;
            }
            else
            {
                _PagingUC.TotalRowCount = _Document.DataPackageHeader.FindingList.Count;
            }
        }

        private void SetButtonText()
        {
            String btText = String.Empty;
            // true shows the expand-all label and false the collapse-all label, matching what the
            // next click of _btExpandAll does with _Expand.
            if (_Expand == true)
            {
                btText = "Alle aufklappen";
            }
            else
            {
                btText = "Alle zuklappen";
            }
            _btExpandAll.Text = btText;
        }

        private void LoadPagingMaxRowCount()
        {
            // Unlike the import protocol view, this path has no workstation part, so the page size
            // is kept per user only.
            var pc = AppRuntime.PropertyService.GetPropertyContainer(World.Instance.CurrentUser.ID, UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath("/Lab/LDTImportFinding/")), false);
            if (pc == null)
            {
                throw new ArgumentNullException("pc");
            }
            // Falls back to 10 rows per page when nothing is stored.
            _PagingMaxRowCount = pc.GetInt32(UncPathHelper.ExtractKey("PagingRowCount"), 10);
        }

        private void SavePagingMaxRowCount()
        {            
            var pc = AppRuntime.PropertyService.GetPropertyContainer(World.Instance.CurrentUser.ID, UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath("/Lab/LDTImportFinding/")), false);
            if (pc == null)
            {
                throw new ArgumentNullException("pc");
            }
            pc.SetInt32("PagingRowCount", _PagingMaxRowCount);
            AppRuntime.PropertyService.SaveProperties(pc);
        }
        #endregion

        #region EventHandling

        private void OnLdtImportCompleted(object sender, EventArgs e)
        {
            // Without a data package header no grid is created, but paging and buttons are still
            // reset, giving a total of zero and all three buttons disabled.
            if (_Document.DataPackageHeader != null)
            {
                //Grid
                _GridUC = new FindingGridUC();
                _GridUC.BaseInit4UC(this, _Document);
                _GridUC.MoreInitialization();
                _pnlGridContainer.Controls.Add(_GridUC);
                _GridUC.Dock = DockStyle.Fill;
                // Subscribed so the expand button follows the grid's expansion state;
                // RefreshAfterImport and DeRegisterEvents unsubscribe it.
                _GridUC.GridExpansionStateChanged += OnGridExpansionStateChanged;
            }
            InitPaging();
            EnableDisableButtons();
        }

        private void _btApply_Click(object sender, EventArgs e)
        {
            try
            {
                // The control itself is not updated here; that happens in OnLdtImportDataSaved
                // when the document raises LdtImportDataSaved.
                using (new CursorControl())
                {
                    _Document.SaveImportData();
                }
            }
            catch (Exception ex)
            {
                // Any failure is rethrown as an ApplicationException with the localized import
                // failure message, keeping the original exception as the inner one.
                throw new System.ApplicationException(SR.LDTImportFailureMsg, ex);
            }
        }

        private void _btDiscard_Click(object sender, EventArgs e)
        {
            using (new CursorControl())
            {
                // As with apply, the grid is removed later in OnLdtImportDiscarded when the
                // document raises LdtImportDataDiscarded.
                _Document.DiscardImportData();
            }
        }

        private void _btExpandAll_Click(object sender, EventArgs e)
        {
            // _Expand is not flipped here; OnGridExpansionStateChanged updates it and the button
            // text once the grid reports its new state.
            _GridUC.ExpandOrCollapseAll(_Expand);
        }


        private void OnLdtImportDiscarded(object sender, System.EventArgs e)
        {
            RefreshAfterImport();
        }

        private void OnLdtImportDataSaved(object sender, System.EventArgs e)
        {
            RefreshAfterImport();
        }

        private void OnAfterCostCenterChanged(object sender, System.EventArgs e)
        {
            // The apply button depends on CostCenterForFindingsComplete, so it is re-evaluated
            // whenever a cost center changes.
            EnableDisableButtons();
        }

        private void OnPagingChanged(object sender, PagingChangedEventArgs pArgs)
        {
            if (_GridUC != null)
            {
                // The paging control's indices are one-based and the grid takes zero-based ones,
                // e.g. start 11 and end 20 become 10 and 19.
                _GridUC.HandlePaging(this, pArgs.PageStartIndex - 1, pArgs.PageEndIndex - 1);
                // Only a different page size is saved, so moving between pages does not write to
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
                    _Expand = true;
                    SetButtonText();
                }
                else
                {
                    // A mixed state, neither all collapsed nor all expanded, leaves _Expand and
                    // the button text as they were.
                    if (pArgs.AllExpanded == true)
                    {
                        _Expand = false;
                        SetButtonText();
                    }
                    
                }
            }            
        }
        #endregion
    }
}
