/*
 * Decides whether aids may be prescribed on a given prescription formular type.
 */
using Dorrezo.Evlerio.Client.Services.Medication;
using PrescriptionFormularType = Dorrezo.Evlerio.Client.Services.Medication.PrescriptionFormularType;

namespace Dorrezo.Evlerio.Module.Aid.Presenter
{
    internal static class PrescriptionFormularTypeExtensions
    {
        /// <summary>
        /// None, Private and SUTPrescriptionFormular return false. Every other value, including
        /// ones not listed, returns true.
        /// </summary>
        internal static bool IsAllowedForAidPrescripting(this PrescriptionFormularType prescriptionFormularType)
        {
            switch (prescriptionFormularType)
            {
                case Dorrezo.Evlerio.Client.Services.Medication.PrescriptionFormularType.None:
                case PrescriptionFormularType.Private:
                case PrescriptionFormularType.SUTPrescriptionFormular:
                    return false;
            }
            return true;
        }
    }
}
