// Stand-in for the Infragistics.Win.UltraWinGrid assembly: written from this project's callers,
// runs on plain Windows Forms under Mono.
using System;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinGrid
{
    public class RowEventArgs : EventArgs
    {
        public RowEventArgs(UltraGridRow row) { Row = row; }
        public UltraGridRow Row { get; private set; }
    }
    public delegate void RowEventHandler(object sender, RowEventArgs e);

    public class ClickCellEventArgs : CellEventArgs
    {
        public ClickCellEventArgs(UltraGridCell cell) : base(cell) { }
    }
    public delegate void ClickCellEventHandler(object sender, ClickCellEventArgs e);

    /// <summary>A value the user typed that the cell cannot take.</summary>
    public class CellDataErrorEventArgs : EventArgs
    {
        public bool RaiseErrorEvent { get; set; } = true;
        public bool StayInEditMode { get; set; }
        public bool RestoreOriginalValue { get; set; } = true;
    }
    public delegate void CellDataErrorEventHandler(object sender, CellDataErrorEventArgs e);

    /// <summary>A cell about to take NewValue; Cancel keeps the old value.</summary>
    public class BeforeCellUpdateEventArgs : CancelEventArgs
    {
        public BeforeCellUpdateEventArgs(UltraGridCell cell, object newValue) { Cell = cell; NewValue = newValue; }
        public UltraGridCell Cell { get; private set; }
        public object NewValue { get; private set; }
    }
    public delegate void BeforeCellUpdateEventHandler(object sender, BeforeCellUpdateEventArgs e);

    public class AfterColPosChangedEventArgs : EventArgs { }
    public delegate void AfterColPosChangedEventHandler(object sender, AfterColPosChangedEventArgs e);
}
