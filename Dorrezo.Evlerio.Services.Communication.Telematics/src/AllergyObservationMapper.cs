/*
 * Turns one patient record entry whose detail is an allergy into a single AllergyObservation. Map
 * builds a one-element array and fills it through FillAllergyObservation with the container stored
 * by the constructor. The care provider is resolved from that container's System plus the entry's
 * care provider and cost center ids.
 */
using System.Linq;
using Dorrezo.Evlerio.Beo.Vaccination;
using Dorrezo.Evlerio.Services.Communications;
using Dorrezo.Common;
using Dorrezo.Communication;
using Dorrezo.Common.Diagnostics;
using Dorrezo.Communication.Data;
using Dorrezo.Communication.Data.AllergyObservation;
using Dorrezo.Communication.Data.Vaccination;
using Dorrezo.Evlerio.Beo.Phr;

namespace Dorrezo.Evlerio.Services.Communication.Telematics
{
    public class AllergyObservationMapper : PhrMapperBase, IMapper<PatientRecordEntry, BaseHealthRecordEntry[]>
    {
        public BaseHealthRecordEntry[] Map(PatientRecordEntry from)
        {
            var result = new AllergyObservation[]
            {
                new AllergyObservation()
            };

            FillAllergyObservation(this.TeleCont, from, result[0]);

            return result;
        }

        public AllergyObservationMapper(TelematicsContainer TeleCont)
        {
            this.TeleCont = TeleCont;
        }

        private void FillAllergyObservation(TelematicsContainer TeleCont, PatientRecordEntry pre, AllergyObservation allergyObservation)
        {
            // The detail must be an Allergy: any other type gives null here, and the first member
            // access below throws.
            var allergy = pre.EntryDetail as Dorrezo.Evlerio.Beo.Allergy.Allergy;
            var carePro = MappingUtils.ConvertCareProvider(TeleCont.System, pre.CareProviderId, pre.CostCenterId);
           
            allergyObservation.DiagnosedBy = carePro;
            allergyObservation.FirstObservedDate = new Dorrezo.Common.PartialDate(allergy.Date);
            allergyObservation.Code = new Code();
            // Only the code value is set; the rest of the new Code keeps its defaults.
            allergyObservation.Code.Value = allergy.Code;
            allergyObservation.AllergyIdentifier = allergy.Name;
            allergyObservation.Text = allergy.Description; 
        }
    }
}
