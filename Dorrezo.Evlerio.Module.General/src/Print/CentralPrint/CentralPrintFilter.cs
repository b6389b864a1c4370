/*
 * Filter panel for central print jobs: state (all, open, finished), document type, care provider
 * and patient name. InitCentralPrintFilter refills the combo boxes from the current jobs and the
 * user's selected cost center, then restores earlier choices held in the _Sel fields. While
 * refilling, _IsInitialized is false so that the SelectedIndexChanged handlers don't overwrite
 * those choices with values from the rebinding. The owner handles FilterStartClick and reads the
 * criteria through the Get methods.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Dorrezo.Evlerio.Security;
using SR = Dorrezo.Evlerio.Module.General.Print.SR;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using Dorrezo.Evlerio.Services.Printing.Common.CentralPrint;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client;

namespace Dorrezo.Evlerio.Module.General.Print.CentralPrint
{
    [ToolboxItem(false)]
    public partial class CentralPrintFilter : UserControl
    {
        /// <summary>
        /// Stays null until the first InitFilterOptions, which sets it to the first state entry.
        /// </summary>
        string _SelState;
        string _SelCareProvider = SR.StatusAll;
        string _SelDocType = SR.StatusAll;
        private bool _IsInitialized;

        public CentralPrintFilter()
        {
            InitializeComponent();
        }

        internal void InitCentralPrintFilter(CentralPrintItem[] cpdObjects)
        {
            // The handlers ignore the selection changes that the refill triggers, so the
            // remembered values carry over to the new lists.
            _IsInitialized = false;
            InitFilterOptions(cpdObjects);
            _IsInitialized = true;
        }

        private void InitCareProvider()
        {
            _CmbCareProvider.Items.Clear();
            _CmbCareProvider.Items.Add(SR.StatusAll);

            // With no cost center, or no user management service, the list holds only the "all"
            // entry, and the method returns before setting a selection.
            if (GetSelectedCostCenter() == null)
                return;

            // Entries are deduplicated by their string form. For example, two billing infos naming
            // the same care provider produce one entry.
            foreach (var item in GetSelectedCostCenter().GetAllAbrechnungsInfos())
            {
                foreach (var abrechnungsInfo in item.AbrechnungsInfos)
                {
                    if (!_CmbCareProvider.Items.Contains(abrechnungsInfo.RelatedCareProvider.ToString()))
                    {
                        _CmbCareProvider.Items.Add(abrechnungsInfo.RelatedCareProvider.ToString());
                    }
                }
            }

            // A remembered provider that no longer appears falls back to "all" instead of leaving
            // the selection empty.
            if (!_CmbCareProvider.Items.Contains(_SelCareProvider))
                _SelCareProvider = SR.StatusAll;
            _CmbCareProvider.SelectedItem = _SelCareProvider;
        }

        private void InitDocType(CentralPrintItem[] cpdObjects)
        {
            // The binding is removed first because WinForms does not allow Items to be changed
            // while DataSource is set.
            _CmbDocTypeSearch.DataSource = null;
            _CmbDocTypeSearch.Items.Clear();

            var types = new List<string>();
            types.Add(SR.StatusAll);

            foreach (var item in cpdObjects)
            {
                if (!types.Contains(item.DocumentTypeCaption))
                {
                    types.Add(item.DocumentTypeCaption);
                }
            }

            // The "all" entry is sorted with the captions, so it sits wherever its text sorts and
            // not necessarily at index 0.
            types.Sort();

            _CmbDocTypeSearch.DataSource = types;

            if (string.IsNullOrEmpty(_SelDocType))
                _SelDocType = SR.StatusAll;

            // Restores the previous document type if it still occurs among the current jobs;
            // otherwise falls back to the "all" entry.
            if (_CmbDocTypeSearch.Items.Contains(_SelDocType))
                _CmbDocTypeSearch.SelectedIndex = _CmbDocTypeSearch.Items.IndexOf(_SelDocType);
            else
                _CmbDocTypeSearch.SelectedIndex = _CmbDocTypeSearch.Items.IndexOf(SR.StatusAll);
        }

        internal void InitFilterOptions(CentralPrintItem[] cpdObjects)
        {
            InitCareProvider();
            InitDocType(cpdObjects);

            // A new three-entry list is bound on every call. Because the strings stay the same,
            // the remembered state can always be found again.
            _cmbFormTypeSearch.DataSource = new object[] {
                SR.StatusAll,
                SR.StatusOpen,
                SR.StatusFinished
            };

            if(string.IsNullOrEmpty(_SelState))
            {
                // On the first call the first entry, "all", is chosen and remembered.
                _cmbFormTypeSearch.SelectedIndex = 0;
                _SelState = (string)_cmbFormTypeSearch.SelectedItem;
            }

            _cmbFormTypeSearch.SelectedItem = _SelState;
        }

        internal string GetPatientName()
        {
            return _txtPatientSearch.Text;
        }

        /// <summary>
        /// Unlike the document type and state getters, this returns the remembered field rather
        /// than the combo's current item. The field changes only through the handler or the
        /// fallback in InitCareProvider.
        /// </summary>
        internal string GetSelectedCareProvider()
        {
            return _SelCareProvider;
        }

        internal CostCenterBase GetSelectedCostCenter()
        {
            var service = ServiceManager.GetService<IUserManagementService>();
            // Returns null when no user management service is registered, which callers here treat
            // as "no cost center".
            return service != null ? service.GetSelectedCostCenter() : null;
        }

        internal string GetSelectedFormType()
        {
            return (string)_cmbFormTypeSearch.SelectedItem;
        }

        internal string GetSelectedDocType()
        {
            return (string)_CmbDocTypeSearch.SelectedItem;
        }

        public void ShowDataInOtherCCs(string ccs)
        {
            // The label shows only for a non-empty list of cost centers, but its text is formatted
            // either way.
            lblDataInOtherCCs.Visible = !String.IsNullOrEmpty(ccs);
            lblDataInOtherCCs.Text = String.Format(SR.CentralPrint_DataInOtherCCs, ccs);
        }
        #region Filter Start Search

        /// <summary>
        /// Fired if the user clicks the filter start button.
        /// </summary>
        public event EventHandler FilterStartClick;

        protected virtual void OnbtnStartSearchClick(EventArgs e)
        {
            if (FilterStartClick != null)
                FilterStartClick(this, e);
        }

        private void _BtnStartSearch_Click(object sender, EventArgs e)
        {
            OnbtnStartSearchClick(e);
        }
        #endregion

        #region Selection Changed Handlers
        private void _cmbFormTypeSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changes raised during a refill are ignored, so the value restored afterwards stays
            // in effect.
            if (!_IsInitialized)
                return;

            _SelState = (string)_cmbFormTypeSearch.SelectedItem;
        }

        private void _CmbDocTypeSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_IsInitialized)
                return;

            _SelDocType = (string)_CmbDocTypeSearch.SelectedItem;
        }

        private void _CareProviderSelection_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_IsInitialized)
                return;

            // The selection is stored only while the list has entries, so clearing the list cannot
            // null out the remembered provider.
            if (_CmbCareProvider.Items != null && _CmbCareProvider.Items.Count > 0)
                _SelCareProvider = (string)_CmbCareProvider.SelectedItem;
        }
        #endregion
    }
}
