/*
 * Wraps a WinForms ComboBox behind IComboBoxAdapter. It re-raises the control's TextChanged event
 * with the adapter as sender, and passes selection start, drop-down style and items straight
 * through to the control.
 */
using System;
using System.Windows.Forms;
using Dorrezo.Fxr.Common.Extensions;

namespace Dorrezo.Fxr.Common.Ui
{
    public class ComboBoxAdapter : GenericAdapter<ComboBox>, IComboBoxAdapter
    {
        /// <summary>
        /// Starts with an empty handler, so the forwarding lambda can raise it without a null check
        /// even when nobody has subscribed.
        /// </summary>
        public event EventHandler TextChanged = delegate { };

        public ComboBoxAdapter(ComboBox control) : base(control)
        {
            control.TextChanged += (sender, e) =>
            {
                TextChanged(this, e);
            };
        }

        public int SelectionStart
        {
            get { return Control.SelectionStart; }
            set { Control.SelectionStart = value; }
        }

        public ComboBoxStyle DropDownStyle
        {
            get
            {
                return Control.DropDownStyle;
            }
            set
            {
                Control.DropDownStyle = value;
            }
        }

        public string[] Items
        {
            get { return Control.Items.ToStringArray(); }
            set
            {
                Control.Items.Clear();

                // Assigning null or an empty array just leaves the list cleared; AddRange runs
                // only when there is at least one entry.
                if (value != null && value.Length != 0)
                {
                    Control.Items.AddRange(value);
                }
            }
        }
    }
}
