/*
 * Describes one data grid column's layout, binding and sort settings; columns compare with each
 * other through IComparable.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Dorrezo.Fxr.Elements
{
    public interface IDataGridColumn : IComparable<IDataGridColumn>
    {
        string Name { get; set; }
        int Width { get; set; }
        bool SelectedColumn { get; set; }
        int BindingIndex { get; set; }
        ContentAlignment ContentAlignment { get; set; }
        int SortOrder { get; set; }
        /// <summary>
        /// The type here is the System.Windows.Forms SortOrder enum, not the int property of the
        /// same name above.
        /// </summary>
        SortOrder SortDirection { get; set; }
    }
}
