/*
 * A ComboBox listing quarters from a QuarterCollection, bound by Value and showing DisplayText.
 * SetSelectedQuarter sets _SettingQuarter to mute the SelectedIndexChanged path while it selects,
 * then raises Changed itself, so one selection raises the event once. Selections the user makes go
 * through OnSelectedIndexChanged. Load keeps the previous selection across rebinding, or picks the
 * current calendar quarter when none was selected.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract;

namespace Dorrezo.Evlerio.Module.Medication.MedicationStatistics
{
    [
    ToolboxItem(false)
    ]
    public class QuartersControl : ComboBox, IQuartersControl
    {
        public event EventHandler<QuartersControl.SelectedQuarterEventArgs> Changed;

        /// <summary>
        /// True only while SetSelectedQuarter assigns the selection, so OnSelectedIndexChanged does
        /// not raise a second Changed.
        /// </summary>
        private bool _SettingQuarter;

        public QuartersControl()
        {
        }

        private void SetSelectedQuarter(int value)
        {
            this._SettingQuarter = true;
            try
            {
                // If no item has that value, the first item is selected, provided the list is not
                // empty.
                this.SelectedValue = value;
                if (base.SelectedItem == null && base.Items.Count > 0)
                {
                    this.SelectedIndex = 0;
                }
            }
            finally
            {
                this._SettingQuarter = false;
            }
            // Raised after the flag is reset, even when the selection did not actually change.
            EventHandler<QuartersControl.SelectedQuarterEventArgs> changed = this.Changed;
            if (changed != null)
            {
                changed(this, new QuartersControl.SelectedQuarterEventArgs(this.SelectedQuarter));
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            EventHandler<QuartersControl.SelectedQuarterEventArgs> changed = this.Changed;
            if (changed != null && !this._SettingQuarter)
            {
                changed(this, new QuartersControl.SelectedQuarterEventArgs(this.SelectedQuarter));
            }
        }

        [
        Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public Quarter SelectedQuarter
        {
            get
            {
                return base.SelectedItem as Quarter;
            }
            set
            {
                // A null quarter is passed as -1, so unless an item has Value -1 the first item is
                // selected.
                this.SetSelectedQuarter((value == null ? -1 : value.Value));
            }
        }

        public void Load(QuarterCollection items)
        {
            if (items == null)
            {
                throw new ArgumentNullException("items");
            }
            if (items.Items == null)
            {
                throw new ArgumentNullException("items.Items");
            }
            // The selection is read before DataSource is replaced, so it can be restored
            // afterwards by value.
            Quarter selectedQuarter = this.SelectedQuarter;
            base.DataSource = items.Items;
            this.ValueMember = "Value";
            this.DisplayMember = "DisplayText";
            if (selectedQuarter == null)
            {
                // With no prior selection, builds a Quarter from the quarter index and year of the
                // current date. If the list lacks it, SetSelectedQuarter falls back to the first
                // item.
                Dorrezo.Evlerio.Beo.Common.Quarter quarter = new Dorrezo.Evlerio.Beo.Common.Quarter(DateTime.Now);
                selectedQuarter = new Quarter();
                selectedQuarter.Index = (int)quarter.QuarterIndex;
                selectedQuarter.Year = quarter.Year;
            }
            if (selectedQuarter != null)
            {
                this.SetSelectedQuarter(selectedQuarter.Value);
            }
        }

        public class SelectedQuarterEventArgs : EventArgs
        {
            private Quarter _SelectedQuarter;

            public Quarter SelectedQuarter
            {
                get
                {
                    return this._SelectedQuarter;
                }
            }

            public SelectedQuarterEventArgs(Quarter quarter)
            {
                this._SelectedQuarter = quarter;
            }
        }
    }
}
