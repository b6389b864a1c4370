namespace Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// List of formular prescriptions returned for a Filter.
    /// </summary>
    [Serializable()]
    public class GetFormularPrescriptionsResponse : MedicamentPrescriptionResponse
    {
        public GetFormularPrescriptionResponse[] Prescriptions { get; set; }

        /// <summary>
        /// Collects PCNs across all prescriptions, skipping null entries and empty values.
        /// </summary>
        public String[] GetPcns()
        {
            int prescriptionCount = Prescriptions == null ? 0 : Prescriptions.Length;

            List<String> allPcns = new List<String>(prescriptionCount);
            // Go through each prescription and pull out each pcn. Add if not already in the list
            for (int i = 0; i < prescriptionCount; i++)
            {
                GetFormularPrescriptionResponse resp = Prescriptions[i];
                if (resp == null)
                {
                    continue;
                }
                String[] pcns = resp.GetPcns();
                if (pcns == null)
                {
                    continue;
                }
                int thisCount = pcns.Length;
                for (int j = 0; j < thisCount; j++)
                {
                    string pcn;
                    // A PCN is skipped only when the same value is already present; for example
                    // "0012345" and "12345" are both kept, in either order.
                    if (String.IsNullOrEmpty(pcn = pcns[j]) || allPcns.Contains(pcn))
                    {
                        continue;
                    }
                    allPcns.Add(pcn);
                }
            }
            return allPcns.ToArray();
        }
    }
}
