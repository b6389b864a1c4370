using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Beo.Common;

namespace Dorrezo.Evlerio.Beo.HausarztPlus
{
    /// <summary>
    /// The log of one audit (check) run of a care provider's contract accounting: who audited,
    /// when, for which quarter, and the results found.
    /// </summary>
    [Serializable]
    public class AuditResultLog
    {
        private List<AuditResult> _AuditResults = new List<AuditResult>();

        public DateTime AuditDateTime { get; set; }

        public string AuditorMemberID { get; set; }

        public string AuditorName { get; set; }

        public long CareProviderID { get; set; }

        public long CostCenterID { get; set; }

        public string ContractIdentifyingName { get; set; }

        public bool HasSchemaValidationErrors { get; set; }

        public QuarterIndex Quarter { get; set; }

        public int Year { get; set; }

        public string SystemOid { get; set; }

        /// <summary>What the audited accounting carries (services or prescriptions).</summary>
        public AccountContent AccountContent { get; set; }

        public List<DiagnosisEntry> DiagnosisEntries { get; set; } = new List<DiagnosisEntry>();

        public List<ReferralEntry> ReferralEntries { get; set; } = new List<ReferralEntry>();

        public List<PrescriptionEntry> PrescriptionEntries { get; set; } = new List<PrescriptionEntry>();

        public AccountingDocumentationCount[] DocumentationCounts { get; set; }

        public List<AuditResult> AuditResults
        {
            get { return _AuditResults; }
            set { _AuditResults = value ?? new List<AuditResult>(); }
        }

        /// <summary>The results of the run for the service.</summary>
        public AuditResult[] this[long leistungId]
        {
            get { return _AuditResults.FindAll(r => r.LeistungID == leistungId).ToArray(); }
        }

        /// <summary>The Scheine that a fatal error was found for as a whole.</summary>
        public List<long> GetAllScheinIdsWithErrors()
        {
            List<long> ids = new List<long>();
            foreach (AuditResult r in _AuditResults)
                if (r.Type == AuditResultType.Schein && r.ErrorType == AuditErrorType.Fatal && !ids.Contains(r.ScheinID)) ids.Add(r.ScheinID);
            return ids;
        }

        /// <summary>True when a fatal error was found for the service.</summary>
        public bool CheckLeistungHasAnyErrors(long leistungId)
        {
            return _AuditResults.Exists(r => r.LeistungID == leistungId && r.ErrorType == AuditErrorType.Fatal);
        }

        /// <summary>True when the run failed schema validation or found a fatal error.</summary>
        public bool HasErrors
        {
            get { return HasSchemaValidationErrors || _AuditResults.Exists(r => r.ErrorType == AuditErrorType.Fatal); }
        }
    }
}
