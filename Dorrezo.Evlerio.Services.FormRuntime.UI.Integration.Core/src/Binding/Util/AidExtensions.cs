using Dorrezo.Evlerio.Client.Services.Aids;
using Dorrezo.Evlerio.Client.Services.Medication;
using Aids = Dorrezo.Evlerio.Client.Services.Aids;
using PrescriptionFormularType = Dorrezo.Evlerio.Client.Services.Medication.PrescriptionFormularType;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Util
{
    /// <summary>
    /// Maps aid items onto medication packages so that aids can go through the same apply path as
    /// medications.
    /// </summary>
    internal static class AidExtensions
    {
        internal static Package ConvertToMedicationPackage(this AidItem aid)
        {
            if (aid == null)
            {
                return null;
            }
            // The aid ID becomes the Pcn text, and the type is marked Auxiliary so that later
            // marshalling keeps it apart from medications.
            return new Package
            {
                Amount = aid.Amount,
                Description = aid.Name,
                Pcn = aid.ID.ToString(),
                RequestedFormularInstanceID = aid.RequestedFormularInstanceID,
                RequestedFormularType = aid.RequestedFormularType.ConvertToMedicationPrescriptionFormularType(),
                Type = PrescriptionPackageType.Auxiliary
            };
        }

        /// <summary>
        /// Only None and Kv have a counterpart; any other aid form type throws
        /// NotImplementedException.
        /// </summary>
        internal static PrescriptionFormularType ConvertToMedicationPrescriptionFormularType(
            this Aids.PrescriptionFormularType aidPrescriptionFormularType)
        {
            switch (aidPrescriptionFormularType)
            {
                case Aids.PrescriptionFormularType.None:
                    return PrescriptionFormularType.None;
                case Aids.PrescriptionFormularType.Kv:
                    return PrescriptionFormularType.Kv;
            }

            throw new System.NotImplementedException("new type?");
        }
    }
}
