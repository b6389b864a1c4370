// Stand-in for the Infragistics.Win.UltraWinGrid assembly: written from this project's callers,
// runs on plain Windows Forms under Mono.
using System;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinGrid
{

    public class ClickCellEventArgs : CellEventArgs
    {
        public ClickCellEventArgs(UltraGridCell cell) : base(cell) { }
    }
    public delegate void ClickCellEventHandler(object sender, ClickCellEventArgs e);



    public class AfterColPosChangedEventArgs : EventArgs { }
    public delegate void AfterColPosChangedEventHandler(object sender, AfterColPosChangedEventArgs e);
}
