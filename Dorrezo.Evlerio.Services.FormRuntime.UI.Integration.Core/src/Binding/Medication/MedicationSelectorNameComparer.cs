using System;
using System.Collections.Generic;
using Dorrezo.Fxr.Elements;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Medication
{
    /// <summary>
    /// Orders medication selectors by their name (the id the form gives them).
    /// </summary>
    internal class MedicationSelectorNameComparer : IComparer<MedicationSelector>
    {
        public int Compare(MedicationSelector x, MedicationSelector y)
        {
            return string.Compare(x?.Id, y?.Id, StringComparison.Ordinal);
        }
    }
}
