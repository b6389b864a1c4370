// Stand-in for the Infragistics.Win.UltraDataGridView assembly: written from this project's
// callers, runs on plain Windows Forms under Mono.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public enum DropDownListAlignment { Default, Left, Right, Center }
    public enum SpinButtonDisplayStyle { None, OnLeft, OnRight }
}

namespace Infragistics.Win.UltraDataGridView
{
    /// <summary>
    /// A DataGridView column of dates: its cells take a date typed in the short date form and show
    /// it so; a new row starts with DefaultNewRowValue.
    /// </summary>
    public class UltraDateTimeEditorColumn : DataGridViewTextBoxColumn
    {
        public UltraDateTimeEditorColumn() { ValueType = typeof(DateTime); DefaultCellStyle.Format = "d"; }
        public UltraDateTimeEditorColumn(IContainer container) : this() { }

        public object DefaultNewRowValue { get; set; }
        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }
        public DropDownListAlignment DropDownCalendarAlignment { get; set; }
        public string MaskInput { get; set; }
        public SpinButtonDisplayStyle SpinButtonAlignment { get; set; }

        private DataGridView grid;

        protected override void OnDataGridViewChanged()
        {
            base.OnDataGridViewChanged();
            if (grid != null) grid.DefaultValuesNeeded -= Grid_DefaultValuesNeeded;
            grid = DataGridView;
            if (grid != null) grid.DefaultValuesNeeded += Grid_DefaultValuesNeeded;
        }

        private void Grid_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
        {
            if (DefaultNewRowValue != null && Index >= 0)
                e.Row.Cells[Index].Value = DefaultNewRowValue;
        }
    }
}
