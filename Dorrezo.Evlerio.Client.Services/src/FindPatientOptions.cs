using System;

namespace Dorrezo.Evlerio.Client.Services
{
    /// <summary>
    /// Options for finding a patient.
    /// </summary>
    [Flags]
    public enum FindPatientOptions
    {
        /// <summary>No options.</summary>
        None = 0,

        /// <summary>Create a new patient.</summary>
        CreateNew = 1,

        /// <summary>Select the patient.</summary>
        Select = 2,

        /// <summary>Check the patient.</summary>
        Check = 4,

        /// <summary>Use the external patient key.</summary>
        UseExternalPatientKey = 8,

        /// <summary>Use the external flag.</summary>
        UseExternalFlag = 16,
        UseNameFilter = 32,
        UseSexFilter = 64,
        UseDateOfAdmissionFilter = 128,
        UseDateOfExaminationFilter = 256
    }
}
