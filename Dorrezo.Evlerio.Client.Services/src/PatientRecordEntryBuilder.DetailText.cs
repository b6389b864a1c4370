using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Beo.Gdt;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Client.Services
{
    internal partial class PatientRecordEntryBuilder
    {
        /// <summary>
        /// The detail text of an entry written from a form: the medications the form's selectors
        /// hold, one a line. A form without medications keeps the stored text.
        /// </summary>
        private string OverrideDetailText(IComponentQueryable queryable, string detailText, GdtClient gdtClient)
        {
            List<Dorrezo.Fxr.Elements.Medication> medications = GetMedications(queryable);
            if (medications.Count == 0)
            {
                return detailText;
            }
            List<string> lines = new List<string>();
            foreach (Dorrezo.Fxr.Elements.Medication medication in medications)
            {
                lines.Add(medication.DisplayText);
            }
            return string.Join(Environment.NewLine, lines.ToArray());
        }
    }
}
