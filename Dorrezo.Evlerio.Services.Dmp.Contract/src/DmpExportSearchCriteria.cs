using System;
using Dorrezo.Evlerio.Services.Dmp.Contract.Dto;

namespace Dorrezo.Evlerio.Services.Dmp.Contract
{
    /// <summary>
    /// What the export search looks for.
    /// </summary>
    public class DmpExportSearchCriteria
    {
        public long? CostCenterId { get; set; }

        public long? CareProviderId { get; set; }

        public long? PatientId { get; set; }

        public string PatientSearchText { get; set; }

        public string PatientBirhDate { get; set; }

        public string Gender { get; set; }

        public DateTime? DateFrom { get; set; }

        public DateTime? DateUntil { get; set; }

        public DmpDocumentStatus? Status { get; set; }

        public string DmpFallNummer { get; set; }

        public int? KbvIdentifierDmp { get; set; }

        public string Ik { get; set; }

        public DmpDatenannahmestelle Datenannahmestelle { get; set; }

        public eMDExportType eMDExportType { get; set; }
    }
}
