/*
 * Holds a data grid adapter for typed list elements and the generic adapter base that exposes the
 * wrapped control as its concrete type. The grid's selection and double-click events are re-raised
 * from the adapter with empty arguments. The selected item is read from the bound item of the
 * first selected row.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Gui.WinForms
{
    public class DataGridAdapter<TItem> : GenericAdapter<DataGridView>, IListElement<TItem> where TItem : class
    {
        public event System.EventHandler ItemDoubleClicked = delegate { };
        public event System.EventHandler SelectionChanged = delegate { };

        public DataGridAdapter(DataGridView control) : base(control)
        {
            // Subscribers receive the adapter as sender; the grid's own arguments are dropped.
            control.SelectionChanged += delegate(object sender, System.EventArgs e)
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
            get { return (IList<TItem>)Control.DataSource; }
            set { Control.DataSource = value; }
        }

        public TItem SelectedItem
        {
            get
            {
                // Only whole selected rows count here, so a selection made of single cells yields
                // null, as does having no selected row.
                if (Control.SelectedRows.Count > 0)
                {
                    // A bound item of another type reads as null through "as".
                    return Control.SelectedRows[0].DataBoundItem as TItem;
                }

                return null;
            }
            // The setter is empty, so assigning SelectedItem leaves the grid's selection
            // unchanged.
            set { }
        }

        #endregion
    }

    public class GenericAdapter<TControl> : ControlAdapter where TControl : Control
    {
        public GenericAdapter(TControl control) : base(control)
        {
        }

        /// <summary>
        /// Hides the base Control with the concrete type; the stored control came in as a TControl,
        /// so the cast recovers that type.
        /// </summary>
        public virtual new TControl Control
        {
            get { return (TControl)base.Control; }
        }
    }
}
