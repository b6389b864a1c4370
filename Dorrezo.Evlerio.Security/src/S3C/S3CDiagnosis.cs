using System;

namespace Dorrezo.Evlerio.Security.S3C
{
    /// <summary>
    /// A patient's diagnosis as the S3C rules check it: ICD code, certainty (DS), side (SL) and whether it is permanent (DD).
    /// </summary>
    [Serializable]
    public partial class S3CDiagnosis : S3CBaseInformation
    {
        public S3CDiagnosis()
        {
        }

        public S3CDiagnosis(string id, DateTime date, string icd, string ds, string sl, bool dd)
        {
            ID = id;
            Date = date;
            ICD = icd;
            DS = ds;
            SL = sl;
            DD = dd;
        }

        public string ICD { get; set; }
        public string DS { get; set; }
        public string SL { get; set; }
        public bool DD { get; set; }
    }
}
