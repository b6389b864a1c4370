/*
 * Combo box of contracts keyed by IdentifyingName and shown by ContractName, with a
 * default-constructed Contract always placed first. Every change of the selected index raises
 * Changed with the selected contract. Load rebinds the list and restores the previous selection,
 * falling back to index 0 whenever nothing is selected.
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
    public class ContractsControl : ComboBox, IContractsControl
    {
        public ContractsControl()
        {

        }

        public class SelectedContractEventArgs : EventArgs
        {
            private Contract _SelectedContract;

            public Contract SelectedContract
            {
                get
                {
                    return _SelectedContract;
                }
            }

            public SelectedContractEventArgs(Contract contract)
            {
                _SelectedContract = contract;
            }
        }

        public event EventHandler<SelectedContractEventArgs> Changed;

        /// <summary>
        /// A null name clears the selection, and so does a name that matches no item; either way,
        /// the fallback below then selects index 0, which after Load is the default-constructed
        /// entry.
        /// </summary>
        internal void SetSelectedContract(string identifyingName, bool suspendEvent )
        {
            if( identifyingName == null )
            {
                SelectedItem = null;
            }
            else
            {
                this.SelectedValue = identifyingName;
            }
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
            EventHandler<SelectedContractEventArgs> handler = this.Changed;
            if (handler != null)
            {
                handler(this, new SelectedContractEventArgs(this.SelectedContract));
            }
        }

        #region Properties

        [Browsable( false )]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        public Contract SelectedContract
        {
            get
            {
                return SelectedItem as Contract;
            }
            set
            {
                SetSelectedContract( ( value == null ) ? null : value.IdentifyingName, false );
            }
        }

        #endregion

        #region IContractsControl implementation

        public void Load(ContractCollection items)
        {
            if (items == null)
            {
                throw new ArgumentNullException("items");
            }
            if (items.Items == null)
            {
                throw new ArgumentNullException("items.Items");
            }

            Contract savedContract = SelectedItem as Contract;

            List<Contract> list = new List<Contract>(1);

            // The default-constructed contract is added first so that it sits at index 0, where
            // the fallback selection lands.
            list.Add(new Contract());
            for (int i = 0; i < items.Items.Length; i++)
            {
                list.Add(items.Items[i]);
            }
            this.DataSource = list.ToArray();
            this.ValueMember = "IdentifyingName";
            this.DisplayMember = "ContractName";

            // On the first load the saved value is null, so the default entry at index 0 ends up
            // selected.
            SelectedContract = savedContract;
        }

        #endregion
    }
}
