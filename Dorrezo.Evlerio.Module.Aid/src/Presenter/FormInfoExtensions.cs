using Dorrezo.Evlerio.Client.Services.Medication;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Common.Services;

namespace Dorrezo.Evlerio.Module.Aid.Presenter
{
    internal static class FormInfoExtensions
    {
        /// <summary>
        /// A null form, or a name the formular service cannot resolve, gives None, so
        /// IsAllowedForAidPrescripting returns false for it.
        /// </summary>
        internal static PrescriptionFormularType GetPrescriptionFormularType(this FormInfo formInfo)
        {
            if (formInfo == null)
            {
                return Dorrezo.Evlerio.Client.Services.Medication.PrescriptionFormularType.None;
            }

            return formInfo.UniqueName.ResolvePrescriptionFormularType();
        }

        private static Dorrezo.Evlerio.Client.Services.Medication.PrescriptionFormularType ResolvePrescriptionFormularType(this string formularIdentifier)
        {
            PrescriptionFormularType result;
            // A failed lookup is mapped to None rather than using whatever was
            // written to result.
            if (GetPrescriptionFormularService().TryResolvePrescriptionFormularTypeFromMetaData(formularIdentifier, out result) == false)
            {
                return Dorrezo.Evlerio.Client.Services.Medication.PrescriptionFormularType.None;
            }

            return result;
        }

        private static IPrescriptionFormularService GetPrescriptionFormularService()
        {
            return ServiceManager.GetService<IPrescriptionFormularService>();
        }
    }
}
