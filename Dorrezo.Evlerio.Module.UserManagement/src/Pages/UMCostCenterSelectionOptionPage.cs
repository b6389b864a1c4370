/*
 * Lets the user pick how a cost center is preselected: either the last one used, or always one
 * fixed entry chosen from a combo. The constructor fills the combo from the current user's cost
 * centers and their annexes. OnLoad then reads the stored preference and preferred BSNR and
 * applies them to the radio buttons and the combo. ApplyChanges writes both values back and saves
 * them. The load and save methods must use the same container path and the same keys,
 * "SelectionPreference" and "PreferredBSNR", or the stored settings will not round-trip.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Infragistics.Win;

namespace Dorrezo.Evlerio.Module.UserManagement.Pages
{
    using Infragistics.Win.UltraWinEditors;

    public partial class UMCostCenterSelectionOptionPage : OptionPage
    {
        public UMCostCenterSelectionOptionPage()
        {
            InitializeComponent();

            // The combo is filled here, before OnLoad runs, because LoadAndApplySettings searches
            // the combo items for the stored BSNR. If the list is still empty at that point, no
            // item is selected.
            FillCostCenterCombo();
        }

        protected override void InitializePage()
        {
            base.InitializePage();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            LoadAndApplySettings();
        }

        protected override void ApplyChanges()
        {
            base.ApplyChanges();

            IPropertyContainer myContainer = AppRuntime.PropertyService.GetPropertyContainer(0, UncPathHelper.BuildDbsWorkstationUncPath("/System/CostCenters/"), false);

            // Any state other than rbSelectLast being checked is saved as SpecificCostCenter,
            // including when neither radio button is checked.
            CostCenterSelectionPreference preference = rbSelectLast.Checked
                                                           ? CostCenterSelectionPreference.SelectLast
                                                           : CostCenterSelectionPreference.SpecificCostCenter;

            // The enum is stored as its integer in string form; LoadAndApplySettings reads it back
            // with GetInt32.
            myContainer.SetProperty("SelectionPreference", ((int)preference).ToString());

            // PreferredBSNR is written whenever the combo has a selection, even when SelectLast is
            // chosen. With no selection, this call leaves the stored value as it was.
            if (cboCostCenterList.SelectedItem != null)
            {
                CostCenterBase myBase = cboCostCenterList.Value as CostCenterBase;

                if (myBase != null)
                {
                    myContainer.SetProperty("PreferredBSNR", myBase.BSNR);
                }
            }

            // Nothing reaches the property service until SaveProperties is called with the
            // container.
            AppRuntime.PropertyService.SaveProperties(myContainer);
        }

        private void FillCostCenterCombo()
        {
            cboCostCenterList.Items.Clear();

            foreach (CostCenter myCC in World.Instance.CurrentUser.CostCenters)
            {
                // Each cost center is followed directly by its annexes, which are shown with a
                // leading space, a suffix and an italic font, so the list reads as a two-level
                // tree.
                cboCostCenterList.Items.Add(myCC, myCC.Name);

                if (myCC.HasAnnexes())
                {
                    foreach (CostCenterAnnex myBSAnnex in myCC.CostCenterAnnexes)
                    {
                        cboCostCenterList.Items.Add(myBSAnnex,
                            " " + myBSAnnex.Name + " (NBS)").Appearance.FontData.Italic = DefaultableBoolean.True;
                    }
                }
            }

            // With fewer than two entries there is nothing to choose from. For example, one cost
            // center without annexes gives a Count of 1, so the combo is disabled.
            if (cboCostCenterList.Items.Count < 2)
            {
                cboCostCenterList.Enabled = false;
            }
        }       

        private void LoadAndApplySettings()
        {
            IPropertyContainer myContainer =
                AppRuntime.PropertyService.GetPropertyContainer(0, UncPathHelper.BuildDbsWorkstationUncPath("/System/CostCenters/"), false);

            // When no value is stored, the preference falls back to SelectLast.
            int preference = myContainer.GetInt32("SelectionPreference", (int)CostCenterSelectionPreference.SelectLast);

            if (preference == (int)CostCenterSelectionPreference.SelectLast)
            {
                rbSelectLast.Checked = true;
            }
            else
            {
                rbSpecificBS.Checked = true;
            }

            string bsnr = myContainer.GetString("PreferredBSNR", string.Empty);

            if (!string.IsNullOrEmpty(bsnr) && cboCostCenterList.Items.Count > 0)
            {
                // If no item matches the stored BSNR, the index stays at 0, so the first entry is
                // selected.
                int selectedIndex = 0;

                foreach (ValueListItem myItem in cboCostCenterList.Items)
                {
                    CostCenterBase myBase = myItem.DataValue as CostCenterBase;

                    if (myBase == null)
                    {
                        continue;
                    }

                    // The first item whose BSNR matches wins; the comparison uses the current
                    // culture.
                    if (string.Compare(myBase.BSNR, bsnr, StringComparison.CurrentCulture) == 0)
                    {
                        selectedIndex = cboCostCenterList.Items.IndexOf(myItem);
                        break;
                    }
                }

                cboCostCenterList.SelectedIndex = selectedIndex;
            }
        }
    }
}
