using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Lab
{
    [Serializable]
    public partial class SpecialistFinding
    {
        public string Abrechnungstyp { get; set; }
        public void AddOrderInfo(string p0) { throw new NotImplementedException(); }
        public string AnforderungsIdent { get; set; }
        public object CurrentMappingState { get; set; }
        public string FindingDate { get; set; }
        public string FindingTime { get; set; }
        public string FindingTypeAsRead { get; set; }
        public string Gebuehrenordnung { get; set; }
        public Dorrezo.Evlerio.Beo.Lab.Order Order { get; set; }
        public string OrderDate { get; set; }
        public System.DateTime OrderDateAsDate { get; set; }
        public string OrderNumber { get; set; }
        public string PatientBirthDate { get; set; }
        public string PatientFamilyName { get; set; }
        public string PatientFirstName { get; set; }
        public string PatientGender { get; set; }
        public string PatientHouseNumber { get; set; }
        public string PatientInformation { get; set; }
        public string PatientNameAffix { get; set; }
        public string PatientPostfach { get; set; }
        public string PatientPostfachOrt { get; set; }
        public string PatientPostfachPLZ { get; set; }
        public string PatientPostfachWLC { get; set; }
        public string PatientTitle { get; set; }
        public string PatientVorsatzWort { get; set; }
        public int? RecordLength { get; set; }
        public int SequenceNumber { get; set; }
    }
}
