using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.HausarztPlus
{
    /// <summary>
    /// Outcome of sending a pre-enrolment service (VEL) for a patient: whether the transfer went
    /// through, and else the verifier's and the accounting's error messages.
    /// </summary>
    [Serializable]
    public class VorEinschreibeLeistungResult
    {
        public VorEinschreibeLeistungResult()
        {
            VerifierErrors = new List<string>();
            AccountingErrors = new List<VorEinschreibeLeistungError>();
        }

        public bool TransferSucceeded { get; set; }

        public List<string> VerifierErrors { get; set; }

        public List<VorEinschreibeLeistungError> AccountingErrors { get; set; }
    }

    /// <summary>One error the accounting side reported for a sent pre-enrolment service.</summary>
    [Serializable]
    public class VorEinschreibeLeistungError
    {
        public string ErrorMessage { get; set; }
    }
}
