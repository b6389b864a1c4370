/*
 * Adapts a WinForms ListControl to a typed list element. It re-raises selection changes and double
 * clicks from the adapter with empty arguments and passes DataSource and the selected item through
 * to the control.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Gui.WinForms
{
    public class ListAdapter<TItem> : GenericAdapter<ListControl>, IListElement<TItem> where TItem : class
    {
        public event System.EventHandler ItemDoubleClicked = delegate { };
        public event System.EventHandler SelectionChanged = delegate { };

        public ListAdapter(ListControl control) : base(control)
        {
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

        /// <summary>
        /// Direct cast: a data source that is not an IList&lt;TItem&gt; throws, while a null source
        /// returns null.
        /// </summary>
        public IList<TItem> DataSource
        {
            get { return (IList<TItem>)Control.DataSource; }
            set { Control.DataSource = value; }
        }

        public TItem SelectedItem
        {
            // Works on SelectedValue, not the selected object: when ValueMember is set, the value
            // is a member of the item and reads as null here unless it is itself a TItem.
            get { return Control.SelectedValue as TItem; }
            set { Control.SelectedValue = value; }
        }

        #endregion
    }
}
