namespace Dorrezo.Evlerio.Module.Medication.MedicationStatistics
{
    using System;

    using Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract;

    /// <summary>
    /// The contract the user picked in a <see cref="SettingsControl"/>.
    /// </summary>
    internal class SelectedContractChangedEventArgs : EventArgs
    {
        public SelectedContractChangedEventArgs(Contract selectedContract)
        {
            SelectedContract = selectedContract;
        }

        public Contract SelectedContract { get; private set; }
    }
}
