/*
 * Fills and drives a table of form profiles shown by an IFormProfilesTable view, with data from a
 * form profile settings service. FillTable builds rows by matching each profile to a form identity
 * on unique name and valid-from date. Each row gets a group, taken either from an integrated care
 * contract that is in region for the selected cost center today or from the identity's form group,
 * and profiles left without a group are not shown. The view's Enter and Leave events switch the
 * table's background between the active and inactive caption colors. AddNewFormProfile, SelectItem
 * and RemoveItem work on the data source that FillTable sets.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Drawing;

using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Gui;
using Dorrezo.Evlerio.Module.General.Print.PrintingSettings.FormProfilesSettings.Gui;
using Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;
using Dorrezo.Evlerio.Security;
using Dorrezo.Common;

#endregion

namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings.FormProfilesSettings
{
    public class FormProfilesTablePresenter
    {
        private readonly IFormProfilesTable _View;
        private readonly IFormProfilesSettingsService _Service;

        /// <summary>
        /// Resolves the settings service through ServiceManager; the two-argument constructor takes
        /// a service from the caller instead.
        /// </summary>
        public FormProfilesTablePresenter(IFormProfilesTable view)
            : this(view, ServiceManager.GetService<IFormProfilesSettingsService>()) { }

        public FormProfilesTablePresenter(IFormProfilesTable view, IFormProfilesSettingsService service)
        {
            Guard.ArgumentNotNull(view, "view");
            _View = view;
            _Service = service;

            // Entering the view gives the table the active caption color, and leaving it restores
            // the inactive one.
            _View.Enter += (sender, e) => EnableUI(true);
            _View.Leave += (sender, e) => EnableUI(false);
        }

        public void FillTable()
        {
            SortedBindingList<FormProfileTableObject> list = CreateFormProfileTableObjects();
            _View.FormProfilesTableAdapter.DataSource = list;
            // A freshly filled table starts with the unfocused look.
            EnableUI(false);
        }

        private void EnableUI(bool enable)
        {
            _View.FormProfilesTableAdapter.BackColor = (enable ? SystemColors.ActiveCaption : SystemColors.InactiveCaption);
        }

        private SortedBindingList<FormProfileTableObject> CreateFormProfileTableObjects()
        {
            SortedBindingList<FormProfileTableObject> tableObjects = new SortedBindingList<FormProfileTableObject>();
            // The cast yields null when the service returns an IList that is not a
            // List<FormProfile>, and that case is treated as no profiles, because ForEach below
            // needs a List.
            List<FormProfile> formProfiles = _Service.GetFormProfiles() as List<FormProfile>;
            if (formProfiles == null)
                formProfiles = new List<FormProfile>();

            IList<FormIdentity> formIdentities = _Service.GetFormIdentities();
            if (formIdentities == null)
                formIdentities = new List<FormIdentity>();

            // The cost center is read once and used for every contract region check in the loop.
            IUserManagementService userService = ServiceManager.GetService<IUserManagementService>();
            CostCenterBase selectedCostCenter = userService.GetSelectedCostCenter();

            formProfiles.ForEach(formProfile =>
            {
                string group = string.Empty;
                string toolTipText = string.Empty;
                // The first identity that matches on both unique name and valid-from date decides
                // the row, and any later match is ignored.
                foreach (FormIdentity formIdentity in formIdentities)
                {
                    if (formIdentity.UniqueName.Equals(formProfile.FormUniqueName) && formIdentity.ValidFrom.Equals(formProfile.FormValidFrom))
                    {
                        if (!string.IsNullOrEmpty(formIdentity.IdentifyingNames))
                        {
                            // Wrapping the names in semicolons and dropping empty entries gives
                            // only real names, e.g. "A;;B" becomes ";A;;B;" and splits to A and B;
                            // the first name whose contract is in region today sets the group.
                            string[] names = (";" + formIdentity.IdentifyingNames + ";").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                            foreach (string name in names)
                            {
                                Security.Wrapper.IntegratedCareContract contract = World.Instance.IntegratedCareContracts.getIntegratedCareContract(name);
                                if (contract != null && contract.IsInRegion(selectedCostCenter, DateTime.Today))
                                {
                                    group = contract.Name;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // An identity without identifying names falls back to its form group.
                            group = formIdentity.FormGroup;
                        }
                        // The tooltip comes from the matched identity even when no contract was in
                        // region, but such a row is still dropped below if its group is empty.
                        toolTipText = formIdentity.FormDisplayToolTip;
                        break;
                    }
                }
                // Profiles with no matching identity, or whose contracts are all out of region,
                // get no row.
                if (!string.IsNullOrEmpty(group))
                    tableObjects.Add(new FormProfileTableObject(formProfile, group, toolTipText));
            });
            return tableObjects;
        }

        public void SelectTable(bool select)
        {
            // False clears the selection, while true assigns the current selection back to itself.
            _View.FormProfilesTableAdapter.SelectedItem = (select ? _View.FormProfilesTableAdapter.SelectedItem : null);
        }

        public FormProfile GetSelectedItem()
        {
            FormProfileTableObject item = _View.FormProfilesTableAdapter.SelectedItem;
            // With no row selected the result is null.
            if (item == null)
                return null;
            return item.GetFormProfile();
        }

        public bool HasSelectedItems()
        {
            return _View.HasSelectedItems();
        }

        public List<FormProfile> GetSelectedItems()
        {
            return _View.GetSelectedItems();
        }

        public void AddNewFormProfile(FormIdentity identity)
        {
            Guard.ArgumentNotNull(identity, "identity");

            FormProfile formProfile = new FormProfile(identity, _Service.GetClientName(), null);
            // A new profile prints the stamp by default.
            formProfile.PrintStamp = true;

            // The profile becomes the standard one only if the service has no standard profile yet
            // for this unique name and valid-from date.
            if (_Service.GetStandardFormProfileByUniqueName(identity.UniqueName, identity.ValidFrom) == null)
                formProfile.IsStandardFormProfile = true;

            var item = new FormProfileTableObject(formProfile);
            item.FormularGroup = identity.FormGroup;
            // The row is appended to the bound list and made current, and the view is given focus
            // and the active look.
            _View.FormProfilesTableAdapter.DataSource.Add(item);
            _View.FormProfilesTableAdapter.SelectedItem = item;
            EnableUI(true);
            _View.Select();
        }

        public void SelectItem(FormProfile selectedProfile)
        {
            // A null profile is ignored and leaves the selection as it is.
            if (selectedProfile == null)
                return;

            // If no row matches, the selection becomes null.
            _View.FormProfilesTableAdapter.SelectedItem = GetItemFromTable(selectedProfile);
            EnableUI(true);
        }

        public void RemoveItem(FormProfile valideFormProfile)
        {
            FormProfileTableObject item = GetItemFromTable(valideFormProfile);
            RemoveTableItem(item);
        }

        private void RemoveTableItem(FormProfileTableObject item)
        {
            if (item == null)
                return;

            // The index is read before removal so the row that moves into that slot is selected
            // next, e.g. removing index 4 of 5 leaves 4 rows and the index is clamped to 3, the
            // new last row; an emptied list keeps its selection untouched.
            int itemListIndex = _View.FormProfilesTableAdapter.DataSource.IndexOf(item);
            _View.FormProfilesTableAdapter.DataSource.Remove(item);
            if (_View.FormProfilesTableAdapter.DataSource.Count > 0)
            {
                if (_View.FormProfilesTableAdapter.DataSource.Count <= itemListIndex)
                    itemListIndex = _View.FormProfilesTableAdapter.DataSource.Count - 1;

                _View.FormProfilesTableAdapter.SelectedItem = _View.FormProfilesTableAdapter.DataSource[itemListIndex];
            }
        }

        private FormProfileTableObject GetItemFromTable(FormProfile valideFormProfile)
        {
            if (valideFormProfile == null)
                return null;

            FormProfileTableObject objectToSelect = null;
            // New profiles match only new rows with equal ToString text, and other profiles match
            // on ID; the first match is returned, or null if there is none.
            foreach (FormProfileTableObject item in _View.FormProfilesTableAdapter.DataSource)
            {
                if (valideFormProfile.IsNew)
                {
                    if (item.GetFormProfile().IsNew && valideFormProfile.ToString() == item.GetFormProfile().ToString())
                    {
                        objectToSelect = item;
                        break;
                    }
                    continue;
                }
                if (valideFormProfile.ID == item.GetFormProfile().ID)
                {
                    objectToSelect = item;
                    break;
                }
            }
            return objectToSelect;
        }
    }
}
