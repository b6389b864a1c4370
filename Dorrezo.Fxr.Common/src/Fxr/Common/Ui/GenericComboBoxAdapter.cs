/*
 * Exposes a ComboBox as a typed IListElement, re-raising its selection and double-click events
 * with the adapter as sender.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Dorrezo.Fxr.Common.Ui
{
    public class GenericComboBoxAdapter<TItem> : GenericAdapter<ComboBox>, IListElement<TItem> where TItem : class
    {
        /// <summary>
        /// Empty default handlers let the lambdas raise both events without a null check.
        /// </summary>
        public event EventHandler ItemDoubleClicked = delegate { };
        public event EventHandler SelectionChanged = delegate { };

        public GenericComboBoxAdapter(ComboBox control) : base(control)
        {
            control.SelectedValueChanged += (sender, e) => SelectionChanged(this, EventArgs.Empty);
            control.DoubleClick += (sender, e) => ItemDoubleClicked(this, EventArgs.Empty);
        }

        public IList<TItem> DataSource
        {
            get { return (IList<TItem>)Control.DataSource; }
            set { Control.DataSource = value; }
        }

        public TItem SelectedItem
        {
            // Null when nothing is selected or the selected item is not a TItem.
            get { return Control.SelectedItem as TItem; }
            set { Control.SelectedItem = value; }
        }

    }
}
