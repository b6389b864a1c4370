using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Lab
{
    [Serializable]
    public partial class DataPackageHeader : IComparer<Finding>
    {
        /// <summary>Orders the findings of a package as an order does (by order, then finding rank).</summary>
        public int Compare(Finding x, Finding y) { return new Order().Compare(x, y); }

        public void AddFinding(Finding finding)
        {
            if (FindingList == null)
                FindingList = new List<Finding>();
            FindingList.Add(finding);
        }
        /// <summary>A general information line of the package header (it can occur several times).</summary>
        public void AddInformation(string information) { Information.Add(information); }
        public List<string> Information { get; } = new List<string>();
        public string ArztName { get; set; }
        public string ASVTeamnumber { get; set; }
        public string Checksum { get; set; }
        /// <summary>Keeps a copy of each finding's mapping (Finding.MakeCopy), so a changed mapping can be reverted.</summary>
        public void CopyAllFindings()
        {
            if (FindingList != null)
                foreach (Finding finding in FindingList)
                    finding.MakeCopy();
        }
        public bool CostCenterForFindingsComplete { get; set; }
        public string CreationDate { get; set; }
        /// <summary>CreationDate (LDT form ddMMyyyy) as a date; DateTime.MinValue when it is none.</summary>
        public DateTime CreationDateAsDate
        {
            get
            {
                DateTime date;
                return DateTime.TryParseExact(CreationDate, "ddMMyyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out date) ? date : DateTime.MinValue;
            }
        }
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
        /// <summary>Gives each finding the package's customer number.</summary>
        public void SetCustomerNumberOnFindings()
        {
            if (FindingList != null)
                foreach (Finding finding in FindingList)
                    finding.CustomerNumber = CustomerNumber;
        }
        public string SurgeryCity { get; set; }
        public string SurgeryPostalCode { get; set; }
        public string SurgeryStreet { get; set; }
        public object UnmappedFindings { get; set; }
        /// <summary>The rule violations of all findings (Finding.Verify, with their results).</summary>
        public System.Collections.ArrayList Verify(bool tolerateLDTErrors)
        {
            System.Collections.ArrayList errors = new System.Collections.ArrayList();
            if (FindingList != null)
                foreach (Finding finding in FindingList)
                    errors.AddRange(finding.Verify(tolerateLDTErrors));
            return errors;
        }
        public string Version { get; set; }
    }
}
