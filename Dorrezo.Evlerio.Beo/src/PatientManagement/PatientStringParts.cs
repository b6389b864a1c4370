using System;

namespace Dorrezo.Evlerio.Beo.PatientManagement
{
    /// <summary>
    /// Parts of a patient that <see cref="Patient.ToCustomString(PatientStringParts, CustomStringOrder)"/> puts into its text.
    /// Name and LastName both mean the family name (it is written once).
    /// </summary>
    [Flags]
    public enum PatientStringParts
    {
        None = 0,
        Name = 1,
        LastName = 2,
        FirstName = 4,
        Birthday = 8,
        InsuranceID = 16,
        InsuranceNumber = 32,
        Street = 64,
        ZipCity = 128,
        AltName = 256,
        AltFirstName = 512,
        AltStreet = 1024,
        AltZiPCode = 2048,
        AltCity = 4096,
        AllParts = Name | FirstName | Birthday | Street | ZipCity | InsuranceID | InsuranceNumber
    }

    /// <summary>
    /// Order of the name parts in <see cref="Patient.ToCustomString(PatientStringParts, CustomStringOrder)"/>.
    /// </summary>
    public enum CustomStringOrder
    {
        /// <summary>Name, Vorname</summary>
        Default,
        /// <summary>Vorname Name</summary>
        NormalOrder
    }
}
