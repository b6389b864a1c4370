/*
 * Groups the option sub-views of the medication settings into one contract: search, statistics,
 * prescription, taking plan, S3C and data source information. Each is exposed as a read-only
 * property.
 */
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
using Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract;

namespace Dorrezo.Evlerio.Module.Medication.Presenter
{
    internal interface IMedicationOptionsView
    {
        IMedicationSearchOptionsView SearchOptionsView { get; }

        IMedicationStatisticsOptionsView StatisticsOptionsView { get; }

        /// <summary>
        /// This one is typed as a lookup from the prescription contract, not as one of this
        /// module's view interfaces.
        /// </summary>
        IPrescriptionOptionsLookup PrescriptionOptionsView { get; }

        IMedicamentTakingPlanOptionsView TakingPlanOptionsView { get; }

        IS3COptionsView S3COptionsView { get; }

        IDataSourceInformationView DataSourceInformationView { get; }
    }
}
