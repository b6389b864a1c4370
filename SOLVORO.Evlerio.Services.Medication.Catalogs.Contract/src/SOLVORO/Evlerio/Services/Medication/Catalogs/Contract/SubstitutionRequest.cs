/*
 * Defines a substitution request whose Pcn setter does two things. It stores the value in the base
 * request, and then it passes the same value to the inherited AddPcn. Every assignment therefore
 * goes through AddPcn, including assigning the same value again.
 */
using System;
using System.Diagnostics;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.Classes;
using Dorrezo.Evlerio.Services.Medication.Common;

namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Contract
{
    #region Definition der Serialisierbare Klasse(n)

    [Serializable]
    [DebuggerDisplay("SubstitutionRequest-> PatientAge: {PatientAge}, Pcn: {Pcn}, AtcCode: {AtcCode}")]
    public class SubstitutionRequest : BaseRequest
    {
        public override string Pcn
        {
            get
            {
                return base.Pcn;
            }
            set
            {
                base.Pcn = value;
                AddPcn(value);
            }
        }
    }

    #endregion
}
