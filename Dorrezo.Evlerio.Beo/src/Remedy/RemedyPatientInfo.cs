/*
 * Extends RemedyBaseInfo with patient, care provider, record entry, date, diagnosis and
 * blank-prescription data as plain settable properties with no logic of its own. The
 * DebuggerDisplay attribute shows the main values when an instance is inspected in a debugger.
 */
using System;
using Dorrezo.Evlerio.Beo.Phr;

namespace Dorrezo.Evlerio.Beo.Remedy
{
  [System.Diagnostics.DebuggerDisplay("RemedyPatientInfo-> Patient: {Patient}, Date: {Date}, Diagnosis: {Diagnosis}, DiagnosisGroup: {DiagnosisGroup}, Remedy: {Remedy}, Quantity: {Quantity}, Frequency: {Frequency}, Costs: {Costs}, IsBlanko: {IsBlanko}, FullVOPrice: {FullVOPrice}")]
  public class RemedyPatientInfo : RemedyBaseInfo
  {
    public PatientRecordEntry RecordEntry { get; set; }

    public long CareProviderId { get; set; }

    public string Patient { get; set; }

    public long PatientId { get; set; }

    public string BirthDate { get; set; }

    public DateTime Date { get; set; }

    public string Diagnosis { get; set; }

    public string DiagnosisGroup { get; set; }

    public bool IsBlanko { get; set; }

    public decimal FullVOPrice { get; set; }
  }
}
