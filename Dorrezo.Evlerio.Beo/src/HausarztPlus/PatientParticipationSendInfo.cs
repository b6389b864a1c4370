using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.HausarztPlus
{
    [Serializable]
    public partial class PatientParticipationSendInfo
    {
        public string BirthDate { get; set; }
        public long CareProviderId { get; set; }
        public string Lanr { get; set; }
        public string ContractName { get; set; }
        public System.DateTime CreationDate { get; set; }
        public string ErrorText { get; set; }
        public object FirstName { get; set; }
        public Dorrezo.Evlerio.Beo.PatientManagement.GenderDef Gender { get; set; }
        public bool HasFirstSignature { get; set; }
        public bool HasSecondSignature { get; set; }
        public string IdentifyingName { get; set; }
        public object Name { get; set; }
        public long PatientId { get; set; }
        public long PatientParticipationId { get; set; }
        public long PatientRecordEntryId { get; set; }
        public System.DateTime? SendDate { get; set; }
        public long SendInfoId { get; set; }
        public Dorrezo.Evlerio.Beo.HausarztPlus.PatientParticipationSendState SendState { get; set; }
        public string TECode { get; set; }
        public string TEID { get; set; }
        public long? UserId { get; set; }
    }
}
