using System;
using System.Collections.Generic;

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

        /// <summary>
        /// The receiving office the documentation was printed for, and the offices the insurer
        /// names for it.
        /// </summary>
        public DmpDatenannahmestelle Datenannahmestelle { get; set; }

        public List<DmpDatenannahmestelle> DatenannahmestelleCollection { get; set; }

        /// <summary>
        /// The insurer's name as printed, with its cost carrier complement.
        /// </summary>
        public string HealthInsurancePrintable { get; set; }

        /// <summary>
        /// The quarter of the signature date, "index/year".
        /// </summary>
        public string Quarter { get; set; }

        public DateTime? DueDate { get; set; }

        /// <summary>
        /// The name of the user who exported the documentation.
        /// </summary>
        public string ExportedFromUser { get; set; }

        /// <summary>
        /// Whether the row is checked in the client's result grid (for printing or export).
        /// </summary>
        public bool Checked { get; set; }

        public DateTime? PatientBirthDayAsDateTime
        {
            get { return PatientBirhDate; }
        }

        /// <summary>
        /// The programme's short name: the identifying name without its "DMP_" prefix (DM2, KHK,
        /// HKSD ...).
        /// </summary>
        public string IndicationShort
        {
            get
            {
                if (string.IsNullOrEmpty(IdentifyingName))
                {
                    return string.Empty;
                }
                return IdentifyingName.StartsWith("DMP_", StringComparison.Ordinal) ? IdentifyingName.Substring(4) : IdentifyingName;
            }
        }

        /// <summary>
        /// The programme's full name, by its KBV identifier (the short name where none is known).
        /// </summary>
        public string Indication
        {
            get
            {
                switch ((Dto.DmpKbvIdentifier)KbvIdentifierDmp.GetValueOrDefault())
                {
                    case Dto.DmpKbvIdentifier.DM1: return "Diabetes mellitus Typ 1";
                    case Dto.DmpKbvIdentifier.DM2: return "Diabetes mellitus Typ 2";
                    case Dto.DmpKbvIdentifier.BRK: return "Brustkrebs";
                    case Dto.DmpKbvIdentifier.KHK: return "Koronare Herzkrankheit";
                    case Dto.DmpKbvIdentifier.Asthma: return "Asthma bronchiale";
                    case Dto.DmpKbvIdentifier.COPD: return "COPD";
                    case Dto.DmpKbvIdentifier.HI: return "Herzinsuffizienz";
                    case Dto.DmpKbvIdentifier.Osteoporose: return "Osteoporose";
                    case Dto.DmpKbvIdentifier.HKSD: return "Hautkrebs-Screening (Dermatologe)";
                    case Dto.DmpKbvIdentifier.HKSND: return "Hautkrebs-Screening";
                    default: return IndicationShort;
                }
            }
        }

        public long? GetExportedUserId()
        {
            return ExportedUserId;
        }
    }
}
