using System;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract
{
    /// <summary>
    /// Diagnosis data with string fields; no format is enforced.
    /// </summary>
    public class VerifierDiagnose
    {
        /// <summary>
        /// existing documented safety
        /// </summary>
        public string Sicherheit
        {
            get;
            set;
        }

        /// <summary>
        /// indicates whether the diagnosis is a permanent diagnosis
        /// </summary>
        public bool IstDauerDiagnose
        {
            get;
            set;
        }
        /// <summary>
        /// documented diagnosis
        /// </summary>
        public string Code
        {
            get;
            set;
        }

        public DateTime DocumentationDate
        {
            get;
            set;
        }
    }
}
