/*
 * Orders form entries by their Sequence values for sorting, placing null entries before any
 * non-null one and treating two nulls as equal.
 */
using System;
using System.Collections.Generic;

namespace Bellanix.URRMap
{
    public class FormEntryComparer : IComparer<FormEntry>
    {
        public FormEntryComparer()
        { }

        int IComparer<FormEntry>.Compare(FormEntry fe1, FormEntry fe2)
        {
            if (fe1 == null && fe2 == null)
                return 0;
            if (fe1 == null && fe2 != null)
                return -1;
            if (fe1 != null && fe2 == null)
                return 1;
            return fe1.Sequence.CompareTo(fe2.Sequence);
        }
    }
}
