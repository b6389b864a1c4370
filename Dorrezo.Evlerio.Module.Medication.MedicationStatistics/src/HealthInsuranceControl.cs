/*
 * A TextBox that holds one selected HealthInsurance and shows its Description as text. Every
 * assignment, through SelectedHealthInsurance or Load, stores the value, updates the text and
 * raises Changed with the new value. This happens even when the same value or null is assigned.
 */
using System;
using System.ComponentModel;
using System.Security;
using System.Security.Permissions;
using System.Windows.Forms;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Module.Medication.MedicationStatistics
{
    [
    ToolboxItem(false)
    ]
    public class HealthInsuranceControl : TextBox, IHealthInsuranceControl
    {
        private HealthInsurance _SelectedHealthInsurance;

        public event EventHandler<HealthInsuranceControl.SelectedHealthInsuranceChangedEventArgs> Changed;

        public HealthInsuranceControl()
        {
        }

        [
        Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public HealthInsurance SelectedHealthInsurance
        {
            get
            {
                return this._SelectedHealthInsurance;
            }
            set
            {
                this._SelectedHealthInsurance = value;
                // null clears the text. The text follows the object and never the reverse, so
                // typing into the box leaves the selection unchanged.
                this.Text = (value == null ? string.Empty : value.Description);
                // The handler is copied to a local before the null check, so a handler removed in
                // between is not invoked as null.
                EventHandler<HealthInsuranceControl.SelectedHealthInsuranceChangedEventArgs> changed = this.Changed;
                if (changed != null)
                {
                    changed(this, new HealthInsuranceControl.SelectedHealthInsuranceChangedEventArgs(this.SelectedHealthInsurance));
                }
            }
        }

        /// <summary>
        /// Routes through the property setter, so loading also raises Changed.
        /// </summary>
        public void Load(HealthInsurance item)
        {
            this.SelectedHealthInsurance = item;
        }

        /// <summary>
        /// HealthInsurance is settable, and all handlers share one args instance, so a handler can
        /// change what later handlers see without touching the control's selection.
        /// </summary>
        public class SelectedHealthInsuranceChangedEventArgs : EventArgs
        {
            private HealthInsurance _HealthInsurance;

            public HealthInsurance HealthInsurance
            {
                get
                {
                    return this._HealthInsurance;
                }
                set
                {
                    this._HealthInsurance = value;
                }
            }

            public SelectedHealthInsuranceChangedEventArgs(HealthInsurance hi)
            {
                this._HealthInsurance = hi;
            }
        }
    }
}
