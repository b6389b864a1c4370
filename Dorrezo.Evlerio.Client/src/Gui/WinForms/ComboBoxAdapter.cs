/*
 * Adapts a WinForms combo box to a typed list element. Selection changes and double clicks are
 * re-raised from the adapter with empty event arguments. DataSource and SelectedItem pass straight
 * through to the control, with a conversion to the item type.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Gui.WinForms
{
    public class ComboBoxAdapter<TItem> : GenericAdapter<ComboBox>, IListElement<TItem> where TItem : class
    {
        /// <summary>
        /// Both events start with an empty handler so they can be raised without a null check.
        /// </summary>
        public event System.EventHandler ItemDoubleClicked = delegate { };
        public event System.EventHandler SelectionChanged = delegate { };

        public ComboBoxAdapter(ComboBox control) : base(control)
        {
            // SelectedValueChanged serves as the selection signal; subscribers get the adapter as
            // sender and lose the control's arguments.
            control.SelectedValueChanged += delegate(object sender, System.EventArgs e)
                                             {
                                                 SelectionChanged(this, System.EventArgs.Empty);
                                             };
            control.DoubleClick += delegate(object sender, System.EventArgs e)
                                   {
                                       ItemDoubleClicked(this, System.EventArgs.Empty);
                                   };
        }

        #region IListElement<TItem> Members

        public IList<TItem> DataSource
        {
            // Direct cast: a data source that is not an IList<TItem> throws here, while a null
            // source returns null.
            get { return (IList<TItem>)Control.DataSource; }
            set { Control.DataSource = value; }
        }

        public TItem SelectedItem
        {
            // With "as", a selected object of another type reads as null instead of throwing.
            get { return Control.SelectedItem as TItem; }
            set { Control.SelectedItem = value; }
        }

        #endregion
    }
}
