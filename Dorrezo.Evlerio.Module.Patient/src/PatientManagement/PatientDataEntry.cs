/*
 * A ContactDataItem that also stores the ID of the patient it belongs to and always reports
 * IsContact as false, which sets it apart from contact entries.
 */
namespace Dorrezo.Evlerio.Module.Patient.PatientManagement
{
    using System;

    [Serializable]
    public class PatientDataEntry : ContactDataItem
    {
        private long _PatientID;

        public long PatientID
        {
            get
            {
                return _PatientID;
            }
            set
            {
                _PatientID = value;
            }
        }

        public override bool IsContact
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Passes a null tag to the full constructor, which hands everything but the patient ID to
        /// the base.
        /// </summary>
        public PatientDataEntry(string caption, string buttonText, ContactDataEntryType dataType, long patientID, bool isDefault) : this(caption, buttonText, dataType, patientID, isDefault, null)
        {
        }

        public PatientDataEntry(string caption, string buttonText, ContactDataEntryType dataType, long patientID, bool isDefault, object tag) : base(caption, buttonText, dataType, isDefault, tag)
        {
            _PatientID = patientID;
        }
    }
}
