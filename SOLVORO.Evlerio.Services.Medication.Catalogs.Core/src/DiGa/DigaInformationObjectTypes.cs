namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Core.DiGa
{
    /// <summary>
    /// Defines the informationObjectType of DiGas
    /// </summary>
    internal enum DigaInformationObjectTypes
    {
        /// <summary>
        /// Values are explicit and run from 0 to 6 without gaps; add new kinds at 7 so existing
        /// numbers keep their meaning.
        /// </summary>
        HealthApps = 0, // Digitale Gesundheitsanwendungen

        HealthAppModules = 1, // Module Digitale Gesundheitsanwendungen

        HealthAppCatalogEntries = 2, // Katalogeinträge DiGas

        HealthAppPrescriptionUnits = 3, // Verordnungseinheiten DiGas

        HealthAppManufacturers = 4, // Hersteller der Digitale Gesundheitsanwendungen

        HealthAppQuestionnaires = 5, // Questionnaires der Digitalen Gesundheitsanwendungen

        HealthAppQuestionnaireResponses = 6, // Questionnaires responses der Digitalen Gesundheitsanwendungen
    }
}
