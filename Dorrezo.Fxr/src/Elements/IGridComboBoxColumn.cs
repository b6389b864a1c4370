/*
 * Width, binding index and selection flag of one grid combo box column.
 */
namespace Dorrezo.Fxr.Elements
{
    public interface IGridComboBoxColumn
    {
        string Name { get; set; }
        int Width { get; set; }
        bool SelectedColumn { get; set; }
        int BindingIndex { get; set; }
    }
}
