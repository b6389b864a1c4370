/*
 * Wraps an array of Medication items as one health record entry for XML serialization, and always
 * reports the Medications entry type.
 */
namespace Dorrezo.Evlerio.Services.Communication.Telematics {

  using System.Xml.Serialization;

  [XmlRoot(Namespace = "http://healthvendor.example/sdk"), XmlType(Namespace = "http://healthvendor.example/sdk")]
  public class Medications : Dorrezo.Communication.BaseHealthRecordEntry {

    private Dorrezo.Communication.Data.Medication[] _Medications;

    /// <summary>
    /// The property hands out and stores the backing array itself.
    /// </summary>
    public Dorrezo.Communication.Data.Medication[] MedicationsArray { get { return _Medications; } set { _Medications = value; } }

    public override Dorrezo.Communication.Data.HealthRecordEntryType EntryType {
      get { return Dorrezo.Communication.Data.HealthRecordEntryType.Medications; }
    }
  }
}
