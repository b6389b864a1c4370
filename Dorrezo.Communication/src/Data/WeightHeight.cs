using System.Xml.Serialization;

namespace Dorrezo.Communication.Data
{
    /// <summary>
    /// Diese Klasse reprtäsentiert die 'Gewicht & Größe' Messung eines Patienten.
    /// </summary>
    public class WeightHeight : BaseHealthRecordEntry
    {
        public override HealthRecordEntryType EntryType
        {
            get { return HealthRecordEntryType.WeightHeight; }
        }
    }
}
