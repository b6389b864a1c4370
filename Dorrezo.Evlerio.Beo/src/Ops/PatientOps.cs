using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Ops
{
    [Serializable]
    public partial class PatientOps : Dorrezo.Evlerio.Beo.Phr.AbstractPatientRecordEntryDetail
    {
        public PatientOps() { }

        /// <summary>An OPS code documented for a patient on a day, with its side.</summary>
        public PatientOps(long patientOpsId, long userId, long patientId, System.DateTime date,
            Dorrezo.Evlerio.Beo.Diagnoses.SideLocalization fk6004, Dorrezo.Evlerio.Beo.Diagnoses.CustomBase customOps)
        {
            PatientOpsId = patientOpsId;
            UserId = userId;
            PatientId = patientId;
            Date = date;
            FK6004 = fk6004;
            CustomOps = customOps;
        }

        public Dorrezo.Evlerio.Beo.Diagnoses.CustomBase CustomOps { get; set; }
        public System.DateTime Date { get; set; }
        public Dorrezo.Evlerio.Beo.Diagnoses.SideLocalization FK6004 { get; set; }
        public long PatientId { get; set; }
        public long PatientOpsId { get; set; }
        public long UserId { get; set; }

        /// <summary>
        /// The record-level detail ID is the PatientOpsId.
        /// </summary>
        public override long IdDetail
        {
            get { return PatientOpsId; }
            set { PatientOpsId = value; }
        }

        // Always the OperationProcedureKey entry type; the setter ignores assigned values.
        public override Dorrezo.Evlerio.Beo.Phr.SystemEntryType SystemEntryType
        {
            get { return Dorrezo.Evlerio.Beo.Phr.SystemEntryType.OperationProcedureKey; }
            set { }
        }

        /// <summary>
        /// OPS key with side letter, then the procedure text.
        /// </summary>
        public override string ToPatientRecordString()
        {
            string text = CustomOps == null ? string.Empty : CustomOps.CustomText;
            return (ToPatientRecordStringShort() + " " + text).Trim();
        }

        public override string ToPatientRecordStringShort()
        {
            string key = CustomOps == null || CustomOps.Ops == null ? string.Empty : CustomOps.Ops.Key;
            return (key + " " + Dorrezo.Evlerio.Beo.Common.ContainerTools.GetDisplayText(FK6004)).Trim();
        }

        public override bool IsModified { get { return false; } }

        public override bool Editable { get { return true; } }

        public override void ShowAndEdit()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override Dorrezo.Evlerio.Beo.Phr.AbstractPatientRecordEntryDetail ParseText(string text)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
