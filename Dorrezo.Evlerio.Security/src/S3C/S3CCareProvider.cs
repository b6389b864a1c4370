using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Security.Wrapper;

namespace Dorrezo.Evlerio.Security.S3C
{
    /// <summary>
    /// Wrapper class for Care Provider contract data (sometimes also called contact / supplier data - Adressdatensatz / Beas Verzeichnis).
    /// </summary>
    [Serializable]
    public class S3CCareProvider : S3CContactBase
    {
        /// <summary>
        /// Description for the contract data (identifying name)
        /// </summary>
        public string Description
        {
            get { return this.Name; }
            set { this.Name = value; }
        }

        /// <summary>
        /// The registration status of the care provider
        /// </summary>
        public S3CKindOfRegistration Registration { get; set; }

        /// <summary>
        /// The first date at which the contract is active
        /// </summary>
        public DateTime ContractStart { get; set; }

        /// <summary>
        /// The care provider's doctor reference numbers. A care provider may have multiple references for each doctor, e.g. per speciality group.
        /// </summary>
        public List<string> LANR { get; set; }

        /// <summary>
        /// The care provider's hospital reference number
        /// </summary>
        public string BSNR { get; set; }

        /// <summary>
        /// The doctor's speciality reference numbers for the care provider (subset of LANR).
        /// </summary>
        public List<string> SpecialityDigits
        {
            // The last two characters of each LANR are taken as speciality digits, without
            // duplicates. For example, "12345601" and "98765401" both give "01". An entry shorter
            // than two characters throws.
            get
            {
                List<string> result = new List<string>();

                if (this.LANR != null && this.LANR.Count > 0)
                {
                    foreach (string currLANR in this.LANR)
                    {
                        // This check uses Contains, not Equals, so a suffix is also skipped when
                        // it appears inside an entry already in the list.
                        if (!result.Exists(delegate(string p) { return p.Contains(currLANR.Substring(currLANR.Length - 2)); }))
                            result.Add(currLANR.Substring(currLANR.Length - 2));
                    }
                }
                return result;
            }
        }
    }
}
