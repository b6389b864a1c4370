using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using Dorrezo.Evlerio.Services.Dmp.Contract.Export;

namespace Dorrezo.Evlerio.Services.Dmp.Contract
{
    /// <summary>
    /// Base of every DMP documentation: the administrative data all programmes share (participation,
    /// dates, status, version, care provider, receiving office) and the general findings. Each
    /// programme names its DocumentationType. The service's calls carry the programmes' types
    /// under this base, so the XML serializer is told of each.
    /// </summary>
    [XmlInclude(typeof(DmpDocumentationDiabetes)), XmlInclude(typeof(DmpDocumentationKhk)),
     XmlInclude(typeof(DmpDocumentationOsteoporose)), XmlInclude(typeof(DmpDocumentationAsthma)),
     XmlInclude(typeof(DmpDocumentationCopd)), XmlInclude(typeof(DmpDocumentationBrustkrebs)),
     XmlInclude(typeof(HksDocumentation))]
    public abstract class DmpDocumentation : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected DmpDocumentation()
        {
            DmpPatientParticipation = new DmpPatientParticipation();
            DocumentationGeneral = new DmpDocumentationGeneral();
        }

        /// <summary>
        /// The type key of the programme, e.g. "DMP_OST".
        /// </summary>
        public abstract string DocumentationType { get; }

        public long DmpDocumentationId { get; set; }

        public DmpPatientParticipation DmpPatientParticipation { get; set; }

        public DmpDocumentationGeneral DocumentationGeneral { get; set; }

        public long? CostCenterBaseID { get; set; }

        public long CareProviderId { get; set; }

        public long CareProviderContractId { get; set; }

        public long? ScheinId { get; set; }

        public string LANR { get; set; }

        public string OrganizationIK { get; set; }

        public int? KV { get; set; }

        public int? KbvIdentifierDmp { get; set; }

        public int? KTGruppe { get; set; }

        public int? SddaKV { get; set; }

        public int? SddaKTGruppe { get; set; }

        public int? SddaKbvIdentifierDmp { get; set; }

        public DateTime? CreatedDate { get; set; }

        public DateTime? UpdatedDate { get; set; }

        public DateTime? SignatureDate { get; set; }

        public DateTime? PrintedDate { get; set; }

        public DateTime? ValidationDate { get; set; }

        public bool IsValid { get; set; }

        public bool? IsFirstDocumentation { get; set; }

        public bool? Arztwechsel { get; set; }

        public bool Deputy { get; set; }

        public DmpDocumentStatus? Status { get; set; }

        public int? DocumentVersion { get; set; }

        /// <summary>
        /// The exports of this documentation, loaded where the query asks for export details.
        /// </summary>
        public List<DmpDocumentationExport> Exports { get; set; }

        /// <summary>
        /// A documentation exported before is sent again as an amendment.
        /// </summary>
        public bool IsAmendment
        {
            get { return Exports != null && Exports.Count > 0; }
        }

        /// <summary>
        /// The date the documentation's rules are judged by: its signature date, else its
        /// creation date, else today.
        /// </summary>
        public DateTime CompareDate
        {
            get { return SignatureDate ?? CreatedDate ?? DateTime.Today; }
        }

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
