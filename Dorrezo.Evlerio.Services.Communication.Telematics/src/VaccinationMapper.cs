/*
 * Turns one patient record entry whose detail is a vaccination into a single Vaccination for the
 * outgoing health record. Map creates a one-element array, and FillVaccination copies the detail's
 * reaction, date, description, name and lot number into it. It also adds the care provider,
 * resolved through the container given to the constructor. MapVaccinationTypes adds one
 * VaccinationType for each vaccination reason.
 */
using System.Collections.ObjectModel;
using Dorrezo.Evlerio.Beo.Vaccination;
using Dorrezo.Evlerio.Services.Communications;
using Dorrezo.Common;
using Dorrezo.Common.Diagnostics;
using Dorrezo.Communication;
using Dorrezo.Communication.Data;
using Dorrezo.Communication.Data.Vaccination;
using Dorrezo.Evlerio.Beo.Phr;

namespace Dorrezo.Evlerio.Services.Communication.Telematics
{
    using VaccinationType = Dorrezo.Communication.Data.Vaccination.VaccinationType;
    /// <summary>
    /// Klasse stellt Funktionen zur Umwandlung der DORREZO.Evlerio Datenstruktur Impfung (Vaccination) auf die
    /// Datenstruktur der TDAO Schnittstelle (Vaccination) zur Verfügung.
    /// </summary>
    public class VaccinationMapper : PhrMapperBase, IMapper<PatientRecordEntry, BaseHealthRecordEntry[]>
    {

        public BaseHealthRecordEntry[] Map(PatientRecordEntry from)
        {
            var result = new Dorrezo.Communication.Data.Vaccination.Vaccination[]
                             {
                                 new Dorrezo.Communication.Data.Vaccination.Vaccination()
                             };

            // The array holds one Vaccination even when FillVaccination leaves it untouched, so
            // the result never comes back empty.
            FillVaccination(from, result[0]);

            return result;
        }

        /// <summary>
        /// Constructor des VaccinationMappers.
        /// </summary>
        public VaccinationMapper(TelematicsContainer telematicsContainer)
        {
            this.TeleCont = telematicsContainer;
        }

        private void FillVaccination(PatientRecordEntry pre, Dorrezo.Communication.Data.Vaccination.Vaccination vacc)
        {
            Dorrezo.Evlerio.Beo.Vaccination.Vaccination evlerioVacc = (pre.EntryDetail as Dorrezo.Evlerio.Beo.Vaccination.Vaccination);

            // Entries whose detail is not a Vaccination return here, leaving the element with its
            // default values.
            if(evlerioVacc == null) return;

            // Needs TeleCont to be set; its System plus the entry's care provider and cost center
            // ids select the performer.
            var carePro = MappingUtils.ConvertCareProvider(this.TeleCont.System, pre.CareProviderId, pre.CostCenterId);

            vacc.AdverseReaction = evlerioVacc.Reaction;
            vacc.Date = new Dorrezo.Common.PartialDate(evlerioVacc.Date);
            vacc.Note = evlerioVacc.Description;
            vacc.PerformedBy = carePro;
            vacc.Product = new MedicationProduct();
            vacc.Product.Name = evlerioVacc.Name;
            vacc.Product.LotNumber = evlerioVacc.Number;
            // The code value is filled with the name as well, so both carry the same text.
            vacc.Product.CodeValue = evlerioVacc.Name;

            vacc.VaccinationType = MapVaccinationTypes(evlerioVacc.Reasons);
        }

        /// <summary>
        /// Reasons must not be null, since foreach on null throws; an empty list yields an empty
        /// collection, and the output keeps the list's order.
        /// </summary>
        private Collection<VaccinationType> MapVaccinationTypes(System.Collections.Generic.List<VaccinationReason> reasons)
        {
            Collection<VaccinationType> vaccTypes = new Collection<VaccinationType>();

            foreach (VaccinationReason reason in reasons)
            {
                VaccinationType type = new VaccinationType
                                           {
                                               Code = new Code() {Value=reason.Code},
                                               Description = reason.Name
                                           };

                vaccTypes.Add(type);
            }

            return vaccTypes;
        }
    }
}
