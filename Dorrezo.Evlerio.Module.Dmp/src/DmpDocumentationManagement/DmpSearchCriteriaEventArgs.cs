/*
 * Carries the index of the selected indication to event handlers; the field is readonly, so it is
 * fixed at construction.
 */
using System;

namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentationManagement
{
    public class DmpSearchCriteriaEventArgs : EventArgs
    {
        public readonly int SelectedIndicationIndex;

        public DmpSearchCriteriaEventArgs(int selectedIndicationIndex)
        {
            this.SelectedIndicationIndex = selectedIndicationIndex;
        }
    }
}
