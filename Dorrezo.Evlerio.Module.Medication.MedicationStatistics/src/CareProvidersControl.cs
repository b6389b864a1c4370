/*
 * Combo box of care providers bound by ID and shown by DisplayText, with a synthetic entry of ID
 * -1 for all providers added when there is more than one provider. Every change of the selected
 * index raises Changed with the selected provider. Load rebinds the list and restores the previous
 * selection by ID, and any selection that matches no item falls back to the first item.
 */
namespace Dorrezo.Evlerio.Module.Medication.MedicationStatistics
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Security.Permissions;
    using System.Windows.Forms;
    using Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract;

    [ToolboxItem( false )]
    public class CareProvidersControl : ComboBox, ICareProvidersControl
    {
        public class SelectedCareProviderEventArgs : EventArgs
        {
            private CareProvider _SelectedCareProvider;

            public CareProvider SelectedCareProvider
            {
                get
                {
                    return _SelectedCareProvider;
                }
            }

            public SelectedCareProviderEventArgs(CareProvider careProvider)
            {
                _SelectedCareProvider = careProvider;
            }
        }

        public event EventHandler<SelectedCareProviderEventArgs> Changed;

        public CareProvidersControl()
        {
        }

        /// <summary>
        /// Selection goes through ValueMember "ID"; if nothing matches, for example -1 when there
        /// is only one provider and so no all-providers entry, the first item is selected instead.
        /// </summary>
        internal void SetSelectedCareProvider(long id )
        {
            this.SelectedValue = id;
            if (SelectedItem == null && Items.Count > 0)
            {
                this.SelectedIndex = 0;
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);

            // The handler is copied to a local so that it cannot become null between the check and
            // the call.
            EventHandler<SelectedCareProviderEventArgs> handler = this.Changed;
            if (handler != null)
            {
                handler(this, new SelectedCareProviderEventArgs(this.SelectedCareProvider));
            }
        }

        #region Properties

        [Browsable( false )]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        public CareProvider SelectedCareProvider
        {
            get
            {
                return SelectedItem as CareProvider;
            }
            set
            {
                // A null provider maps to -1, the ID of the all-providers entry.
                SetSelectedCareProvider( ( value == null ) ? -1 : value.ID );
            }
        }
        #endregion

        #region ICareProvidersControl implementation

        public void Load(CareProviderCollection items)
        {
            if (items == null)
            {
                throw new ArgumentNullException("items");
            }
            if (items.Items == null)
            {
                throw new ArgumentNullException("items.Items");
            }

            // Read before rebinding, because assigning a new DataSource replaces the selection.
            CareProvider savedCareProvider = SelectedItem as CareProvider;

            List<CareProvider> list = new List<CareProvider>(items.Items);
            // Sorting happens before the all-providers entry is inserted, so that entry stays at
            // index 0.
            list.Sort(new CareProvider.Comparer());
            // Three providers give four items and an enabled box; one provider gives a single
            // disabled item; none give an empty, disabled box.
            if (list.Count > 1)
            {
                CareProvider allCareProviders = new CareProvider();
                allCareProviders.DisplayText = allCareProviders.Name = SR.Settings_AllCareProviders;
                allCareProviders.ID = -1;
                list.Insert(0, allCareProviders);
            }
            this.DataSource = list;
            this.ValueMember = "ID";
            this.DisplayMember = "DisplayText";
            this.Enabled = (list.Count > 1);

            // On the first load the saved value is null, which maps to -1 and selects the
            // all-providers entry if present, or else the first item.
            SelectedCareProvider = savedCareProvider;
        }

        #endregion
    }
}
