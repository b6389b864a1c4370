using System;

namespace Dorrezo.Evlerio.Beo.Analyses.SmartObjects
{
  /// <summary>
  /// Parts for building formatted patient string representation
  /// </summary>
  [Flags]
  public enum PatientStringParts
  {
    /// <summary>
    /// No Content
    /// </summary>
    none = 0,
    /// <summary>
    /// Patient Name
    /// </summary>
    Name = 1,
    /// <summary>
    /// Patient FirstName
    /// </summary>
    FirstName = 2,
    /// <summary>
    /// Patient Birthday
    /// </summary>
    BirthDate = 4,
    /// <summary>
    /// Patient BirthDate within parentheses
    /// </summary>
    BirthDateWithParentheses = 8,
    /// <summary>
    /// Alternative Patient Name
    /// </summary>
    AltName = 16,
    /// <summary>
    /// Alternative Patient FirstName
    /// </summary>
    AltFirstName = 32,
    /// <summary>
    /// Patient ID
    /// </summary>
    PatientID = 64,
    /// <summary>
    /// Patient number
    /// </summary>
    PatientNumber = 128,
    /// <summary>
    /// Patient Title
    /// </summary>
    Title = 256,
    /// <summary>
    /// Patient Namesuffix
    /// </summary>
    NameAffix = 512,
    /// <summary>
    /// Vorsatzwort
    /// </summary>
    VorsatzWort = 1024,
    /// <summary>
    /// ExternePatientennummer
    /// </summary>
    ExternalPatientNumber = 2048
  }
}
