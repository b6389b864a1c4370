using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Lab
{
    [Serializable]
    public partial class DataPackageHeader : IComparer<Finding>
    {
        /// <summary>Orders the findings of a package as an order does (by order, then finding rank).</summary>
        public int Compare(Finding x, Finding y) { return new Order().Compare(x, y); }

        public void AddFinding(Dorrezo.Evlerio.Beo.Lab.Finding p0) { throw new NotImplementedException(); }
        public void AddInformation(string p0) { throw new NotImplementedException(); }
        public string ArztName { get; set; }
        public string ASVTeamnumber { get; set; }
        public string Checksum { get; set; }
        public void CopyAllFindings() { throw new NotImplementedException(); }
        public bool CostCenterForFindingsComplete { get; set; }
        public string CreationDate { get; set; }
        public object CreationDateAsDate { get; set; }
        public string CryptoKey { get; set; }
        public string CustomerNumber { get; set; }
        public long? DataPackageID { get; set; }
        public string Encoding { get; set; }
        public System.Collections.Generic.List<Dorrezo.Evlerio.Beo.Lab.Finding> FindingList { get; set; }
        public object FindingsWithBoundaryResults { get; set; }
        public bool HasUnmappedFindings { get; set; }
        public string KBVPruefnummer { get; set; }
        public string LabCity { get; set; }
        public string LabIdent { get; set; }
        public string LabName { get; set; }
        public string LabPostalCode { get; set; }
        public string LabStreet { get; set; }
        public string Lanr { get; set; }
        public string Nbsnr { get; set; }
        public string NbsnrBezeichnung { get; set; }
        public Dorrezo.Evlerio.Beo.Lab.DataPackageFooter PackageFooter { get; set; }
        public int? RecordLengthHeader { get; set; }
        public void SetCustomerNumberOnFindings() { throw new NotImplementedException(); }
        public string SurgeryCity { get; set; }
        public string SurgeryPostalCode { get; set; }
        public string SurgeryStreet { get; set; }
        public object UnmappedFindings { get; set; }
        public System.Collections.ArrayList Verify(bool p0) { throw new NotImplementedException(); }
        public string Version { get; set; }
    }
}
