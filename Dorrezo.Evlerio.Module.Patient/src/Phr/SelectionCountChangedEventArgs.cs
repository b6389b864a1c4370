/*
 * Event data giving the number of selected entries and whether the detail can be edited. Both
 * values are fixed in the constructor and only readable afterward.
 */
using System;

namespace Dorrezo.Evlerio.Module.Patient.Phr
{
    public class SelectionCountChangedEventArgs : EventArgs
    {
        private int _SelectionCount;
        private bool _IsDetailEditable;
        public SelectionCountChangedEventArgs(int selectionCount, bool isDetailEditable)
        {
            _SelectionCount = selectionCount;
            _IsDetailEditable = isDetailEditable;
        }
        public int SelectionCount
        {
            get { return _SelectionCount; }
        }
        public bool IsDetailEditable
        {
            get { return _IsDetailEditable; }
        }
    }
}
