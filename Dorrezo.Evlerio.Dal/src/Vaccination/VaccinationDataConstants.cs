/*
 * Holds the stored-procedure names and the column and parameter names used by the vaccination data
 * access. One name serves as both the reader column and the command parameter.
 */
namespace Dorrezo.Evlerio.Dal.Vaccination
{
    /// <summary>
    /// A private constructor and sealed class leave these constants as the only members in use.
    /// </summary>
    internal sealed class VaccinationDataConstants
    {
        internal const string GetVaccinationById = "Vac_GetVaccinationById";
        internal const string InsertVaccination  = "Vac_InsertVaccination";
        internal const string UpdateVaccination  = "Vac_UpdateVaccination";
        internal const string DeleteVaccination  = "Vac_DeleteVaccination";

        /// <summary>
        /// Each of these names is passed both to AddInParameter and to the DataReaderHelper
        /// getters. Renaming one changes both the parameters sent and the columns expected back.
        /// </summary>
        internal const string VaccinationId      = "VaccinationId";
        internal const string Date               = "Date";
        internal const string Reasons            = "Reasons";
        internal const string Name               = "Name";
        internal const string Number             = "Number";
        internal const string Reaction           = "Reaction";
        internal const string Description        = "Description";
        internal const string PatientId          = "PatientId";
        internal const string CostCenterId       = "CostCenterId";
        internal const string CareProviderId     = "CareProviderId";
        internal const string ReasonId           = "ReasonId";
        internal const string Code               = "Code";

        private VaccinationDataConstants()
        {
        }
    }
}
