/*
 * Wraps a WinForms DataGridView as a typed list element. It passes on the grid's selection,
 * double-click and row-validation events with itself as sender, reads and writes the bound list,
 * and maps rows back to TItem through each row's DataBoundItem. There are two kinds of selection
 * here: SelectedItem follows the grid's row selection, while SelectedItems and HasSelectedItems
 * follow a boolean cell column named "selected".
 */
namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings.Gui
{
    public class DataGridViewAdapter<TItem> : Dorrezo.Evlerio.Gui.WinForms.GenericAdapter<System.Windows.Forms.DataGridView>, Dorrezo.Evlerio.Module.General.Print.PrintingSettings.Gui.IDataGridElement<TItem>, Dorrezo.Evlerio.Gui.IListElement<TItem>, Dorrezo.Evlerio.Gui.IViewElement where TItem : class
    {
        public event System.EventHandler ItemDoubleClicked = delegate { };
        public event System.EventHandler SelectionChanged = delegate { };
        public event System.Windows.Forms.DataGridViewCellCancelEventHandler ItemValidating = delegate { };
        public DataGridViewAdapter(System.Windows.Forms.DataGridView control) : base(control)
        {
            control.SelectionChanged += delegate
                                            { SelectionChanged(this, System.EventArgs.Empty); };
            control.DoubleClick += delegate
                                       { ItemDoubleClicked(this, System.EventArgs.Empty); };
            // The grid's own event args are passed on, so a handler that sets Cancel keeps the
            // user in the row being validated.
            control.RowValidating += delegate(object sender, System.Windows.Forms.DataGridViewCellCancelEventArgs e)
                                         { ItemValidating(this, e); };
        }
        
        public System.Collections.Generic.IList<TItem> DataSource
        {
            get
            {
                // The cast throws InvalidCastException if the grid's DataSource is something other
                // than an IList<TItem>. A null DataSource comes back as null.
                return (System.Collections.Generic.IList<TItem>)Control.DataSource;
            }
            set
            {
                Control.DataSource = value;
            }
        }
        
        public TItem SelectedItem
        {
            get
            {
                // Only the first selected row counts. If its bound item is not a TItem, the getter
                // returns null.
                if (Control.SelectedRows.Count > 0) return Control.SelectedRows[0].DataBoundItem as TItem;
                return null;
            }
            set
            {
                if (Control.Rows == null)
                    return;
                // Each row up to the match is deselected. On a match that row is selected and the
                // loop stops, so rows after it keep their current selection state.
                foreach (System.Windows.Forms.DataGridViewRow row in Control.Rows)
                {
                    row.Selected = false;
                    if (((TItem)row.DataBoundItem).Equals(value))
                    {
                        row.Selected = true;
                        return;
                    }
                }
            }
        }
        
        public bool HasSelectedItems()
        {
            return this.SelectedItems.Count > 0;
        }
        
        public System.Collections.Generic.IList<TItem> SelectedItems
        {
            get
            {
                System.Collections.Generic.IList<TItem> selectedItems = new System.Collections.Generic.List<TItem>();
                foreach (System.Windows.Forms.DataGridViewRow row in Control.Rows)
                {
                    try
                    {
                        // A row whose "selected" cell is missing or does not hold a bool throws
                        // here, and the empty catch skips that row.
                        if ((bool)row.Cells["selected"].Value)
                            selectedItems.Add(row.DataBoundItem as TItem);
                    }
                    catch (System.Exception)
                    {
                    }
                }
                return selectedItems;
            }
        }
        
        public void Refresh()
        {
            Control.Refresh();
        }
        
        public override System.Drawing.Color BackColor
        {
            get
            {
                // BackColor maps to the selection highlight colour of the default cell style, not
                // to the grid background.
                return Control.DefaultCellStyle.SelectionBackColor;
            }
            set
            {
                Control.DefaultCellStyle.SelectionBackColor = value;
            }
        }
    }
}
