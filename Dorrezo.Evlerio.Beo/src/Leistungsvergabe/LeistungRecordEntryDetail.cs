using System;
using Dorrezo.Evlerio.Beo.Phr;

namespace Dorrezo.Evlerio.Beo.Leistungsvergabe
{
    /// <summary>
    /// The patient record entry of a service (Leistung): the record shows the fee number and its
    /// text, the detail id is the service's id.
    /// </summary>
    [Serializable]
    public class LeistungRecordEntryDetail : AbstractPatientRecordEntryDetail
    {
        public Leistung AssignedLeistung { get; set; }

        public override long IdDetail
        {
            get { return AssignedLeistung == null ? 0 : AssignedLeistung.LeistungId; }
            set
            {
                if (AssignedLeistung != null)
                    AssignedLeistung.LeistungId = value;
            }
        }

        public override SystemEntryType SystemEntryType
        {
            get { return SystemEntryType.Leistung; }
            set { }
        }

        /// <summary>
        /// Fee number, a multiple as "2x", then the service text.
        /// </summary>
        public override string ToPatientRecordString()
        {
            if (AssignedLeistung == null)
                return string.Empty;
            string text = AssignedLeistung.FK5001;
            if (AssignedLeistung.Quantity > 1)
                text = AssignedLeistung.Quantity + "x " + text;
            if (!string.IsNullOrEmpty(AssignedLeistung.Leistungstext))
                text += " " + AssignedLeistung.Leistungstext;
            return text;
        }

        public override string ToPatientRecordStringShort()
        {
            return AssignedLeistung == null ? string.Empty : AssignedLeistung.FK5001;
        }

        /// <summary>
        /// Services are edited in the service assignment, not in the record.
        /// </summary>
        public override void ShowAndEdit()
        {
            throw new NotSupportedException("Leistungen werden in der Leistungsvergabe bearbeitet.");
        }

        public override AbstractPatientRecordEntryDetail ParseText(string text)
        {
            throw new NotSupportedException("Leistungen werden in der Leistungsvergabe bearbeitet.");
        }

        public override bool IsModified
        {
            get { return false; }
        }

        public override bool Editable
        {
            get { return false; }
        }
    }
}
