using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Security.Wrapper
{
    [Serializable]
    public partial class ContractDocument
    {
        public bool CareProviderDocument { get; set; }
        public int CareProviderSortNumber { get; set; }
        public string IcfName { get; set; }
        public System.DateTime IcfValidFrom { get; set; }
        public string IdentifyingName { get; set; }
        public bool IsIcf { get; set; }
        public bool IsPdf { get; set; }
        public bool IsURL { get; set; }
        public string Name { get; set; }
        public long OKV { get; set; }
        public bool PatientDocument { get; set; }
        public int PatientSortNumber { get; set; }
        public string PDFFileName { get; set; }
        public string Type { get; set; }
        public bool Visible { get; set; }
    }
}
