using System;
using Dorrezo.Common.FHIRSerializable.DiGa;

namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.Classes
{
    /// <summary>
    /// Data of a digital health app taken from the FHIR server: app, module, catalogue entry,
    /// manufacturer and price resources.
    /// </summary>
    public class PackageDataDiGaData
    {
        /// <summary>
        /// Gets or sets the DigaModulname
        /// </summary>
        public string DigaModulname { get; set; }

        /// <summary>
        /// Gets or sets the DigaVEName
        /// </summary>
        public string DigaVEName { get; set; }

        /// <summary>
        /// Gets or sets the Name der DiGA
        /// </summary>
        public string DiGAName { get; set; }

        /// <summary>
        /// Gets or sets the HealthApp vom FHIR-Server
        /// </summary>
        public DeviceDefinition HealthApp { get; set; }

        /// <summary>
        /// Gets or sets the HealthAppModule vom FHIR-Server
        /// </summary>
        public DeviceDefinition HealthAppModule { get; set; }

        /// <summary>
        /// Gets or sets the Produktbeschreibung der DiGA vom FHIR-Server
        /// </summary>
        public Dorrezo.Common.FHIRSerializable.DiGa.CatalogEntry HealthAppCatalogEntry { get; set; }

        /// <summary>
        /// Gets or sets the Hersteller der DiGA vom FHIR-Server
        /// </summary>
        public Organization HealthAppManufacturer { get; set; }


        /// <summary>
        /// Gets or sets the Preis der HealthApp vom FHIR-Server
        /// </summary>
        public ChargeItemDefinition HealthAppPrescriptionUnit { get; set; }

        /// <summary>
        /// Gets or sets HealthAppQuestionnaireResponse für Datenschutz
        /// </summary>
        public string HealthAppQuestionnaireResponseDatenschutz { get; set; }

        /// <summary>
        /// Gets or sets HealthAppQuestionnaireResponse für Versorgung
        /// </summary>
        public string HealthAppQuestionnaireResponseVersorgung { get; set; }

        /// <summary>
        /// Momentan-Zeitpunkt der Suchergebnis-Anfrage (Cache!) beim FHIR-Server
        /// </summary>
        public DateTime CacheTimestamp { get; set; }

        /// <summary>
        /// Zeit, die die Einzelsuchanfrage (für jede DiGa einzeln!) beim FHIR-Server gedauert h angt
        /// </summary>
        public DateTime SingelEntryTimestamp { get; set; }        
    }
}
