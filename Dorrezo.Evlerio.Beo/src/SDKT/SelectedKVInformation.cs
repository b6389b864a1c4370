using System;

namespace Dorrezo.Evlerio.Beo.SDKT
{
    /// <summary>
    /// The health insurer picked for a patient (from the card or the cost-unit search): billing IK,
    /// VKNR, the insurer's search name and its cost-unit group. The patient view keeps it in the
    /// insurer box's Tag and writes it to the card data on save.
    /// </summary>
    [Serializable]
    public class SelectedKVInformation
    {
        public SelectedKVInformation(string selectedIK, string selectedVKNR, string selectedKVName, string selectedKtGruppe, string selectedKtab)
        {
            SelectedIK = selectedIK;
            SelectedVKNR = selectedVKNR;
            SelectedKVName = selectedKVName;
            SelectedKtGruppe = selectedKtGruppe;
            SelectedKtab = selectedKtab;
        }

        public string SelectedIK { get; set; }

        public string SelectedVKNR { get; set; }

        public string SelectedKVName { get; set; }

        /// <summary>The cost-unit group code of the insurer (from the cost-unit master record).</summary>
        public string SelectedKtGruppe { get; set; }

        /// <summary>The billing area of the cost unit, where one was picked (none from a card).</summary>
        public string SelectedKtab { get; set; }
    }
}
