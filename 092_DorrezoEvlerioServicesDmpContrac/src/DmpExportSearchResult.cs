using System;

namespace Dorrezo.Evlerio.Services.Dmp.Contract
{
    /// <summary>
    /// One documentation found by the export search, with its patient, insurance card and
    /// the receiving office it goes to.
    /// </summary>
    public class DmpExportSearchResult
    {
        public long DmpDocumentationId { get; set; }

        public long PatientId { get; set; }

        public string PatientName { get; set; }

        public string PatientFirstName { get; set; }

        public DateTime? PatientBirhDate { get; set; }

        public long? CareProviderId { get; set; }

        public string CareProviderName { get; set; }

        public DateTime? CreatedDate { get; set; }

        public DateTime? PrintedDate { get; set; }

        public DateTime? SignatureDate { get; set; }

        public DateTime? ExportedDate { get; set; }

        public DateTime? NextDocumentationDate { get; set; }

        public long? ExportedUserId { get; set; }

        public string OrganizationIK { get; set; }

        public int? KbvIdentifierDmp { get; set; }

        public int? KV { get; set; }

        public int? KTGruppe { get; set; }

        public string IdentifyingName { get; set; }

        public DmpDocumentStatus Status { get; set; }

        public bool? IsFirstDocumentation { get; set; }

        public string DmpFallNummer { get; set; }

        public DmpDocumentationInterval? DocumentationInterval { get; set; }

        public string MembershipID { get; set; }

        public string InsurantState { get; set; }

        public string HealthInsurance { get; set; }

        public string InsuranceCardStatusergaenzung { get; set; }

        public bool? InsuranceCardIsApproved { get; set; }

        public DateTime? InsuranceCardApprovalDate { get; set; }

        public DateTime? InsuranceCardLastRead { get; set; }

        public string InsuranceCardVKNR { get; set; }

        public string DatenannahmestelleName { get; set; }

        public bool MoreThan1DasProvided { get; set; }

        public bool DatenannahmestelleManuallySelected { get; set; }
    }
}
