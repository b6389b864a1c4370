using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Services.Dmp.Contract.Dmp;
using Dorrezo.Evlerio.Services.Dmp.Contract.Export;

namespace Dorrezo.Evlerio.Services.Dmp.Contract
{
    /// <summary>
    /// One programme a patient can be documented in: whether a first or a follow-up
    /// documentation is due, the case numbers at hand and the one selected, and the
    /// documentation of each programme loaded for it.
    /// </summary>
    public class DmpDocumentationSelection
    {
        public string DocumentationType { get; set; }

        public string DocumentationIndicationName { get; set; }

        public long DmpDocumentationId { get; set; }

        public DmpDocumentStatus Status { get; set; }

        public bool FirstDocumentation { get; set; }

        public bool FollowupDocumentation { get; set; }

        public bool HasFollowupDocumentation { get; set; }

        public bool HasPriorDocumentations { get; set; }

        public bool PnpDocumentation { get; set; }

        public bool? ModuleParticipation { get; set; }

        public bool? Arztwechsel { get; set; }

        public bool Deputy { get; set; }

        public string SelectedDmpFallnummer { get; set; }

        public List<string> DmpFallnummern { get; set; }

        public bool DmpNumberAlreadyUsed { get; set; }

        public bool HasIndicationBeenExported { get; set; }

        public bool HasSelectedDmpFallnummerBeenExported { get; set; }

        public DateTime? RevisionValidFrom { get; set; }

        public DmpPatientParticipation DmpPatientParticipation { get; set; }

        public DmpExportedCaseNumberIndication[] Indications { get; set; }

        public FirstDocumentationPresent FirstDocumentationPresent { get; set; }

        public DmpDocumentationDiabetes DocumentationDiabetes { get; set; }

        public DmpDocumentationKhk DocumentationKhk { get; set; }

        public DmpDocumentationOsteoporose DocumentationOsteoporose { get; set; }

        public DmpDocumentationAsthma DocumentationAsthma { get; set; }

        public DmpDocumentationCopd DocumentationCopd { get; set; }
    }
}
