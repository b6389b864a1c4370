using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Beo.Diagnoses;

namespace Dorrezo.Evlerio.Beo.Ops
{
    /// <summary>
    /// An OPS code adapted for one patient or user, copying every catalogue field of its base
    /// code and also keeping a reference to it. The counterpart of CustomDiagnosis.
    /// </summary>
    [Serializable]
    public class CustomOps : Ops, ICustomBase
    {
        private List<string> _FK6006 = new List<string>();
        private List<string> _FK6008 = new List<string>();

        public CustomOps()
        {
        }

        /// <summary>
        /// ops must not be null because its catalogue fields are copied.
        /// </summary>
        public CustomOps(long customId, string customText, SideLocalization fk6004, long? patientId, long? scheinId,
                         long userId, DateTime? createDate, Ops ops)
        {
            Advice = ops.Advice;
            Count = ops.Count;
            Exclusive = ops.Exclusive;
            Inclusive = ops.Inclusive;
            Key = ops.Key;
            Level = ops.Level;
            Name = ops.Name;
            Official = ops.Official;
            Opes = ops.Opes;
            OpsID = ops.OpsID;
            SideLocalization = ops.SideLocalization;
            SubdivisionCharacteristic = ops.SubdivisionCharacteristic;
            TableEntry = ops.TableEntry;

            CustomId = customId;
            CustomText = customText;
            FK6004 = fk6004;
            PatientId = patientId;
            ScheinId = scheinId;
            UserId = userId;
            CreateDate = createDate;
            Ops = ops;
        }

        public long CustomId { get; set; }

        public string CustomText { get; set; }

        /// <summary>
        /// OPS codes carry no diagnostic sureness; it stays None.
        /// </summary>
        public DiagnosticSureness FK6003 { get; set; } = DiagnosticSureness.None;

        public SideLocalization FK6004 { get; set; }

        public List<string> FK6006
        {
            get { return _FK6006; }
            set { _FK6006 = value; }
        }

        public List<string> FK6008
        {
            get { return _FK6008; }
            set { _FK6008 = value; }
        }

        public long? PatientId { get; set; }

        public long? ScheinId { get; set; }

        public long UserId { get; set; }

        public DateTime? CreateDate { get; set; }

        /// <summary>
        /// OPS codes carry no diagnosis; the getter always returns null and assignments are ignored.
        /// </summary>
        public Diagnosis Diagnosis
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// The catalogue code this one is adapted from.
        /// </summary>
        public Ops Ops { get; set; }

        /// <summary>
        /// Passes null for the diagnosis slot of the common base record.
        /// </summary>
        public CustomBase ConvertToCustomBase()
        {
            return new CustomBase(CustomId, CustomText, FK6003, FK6004, FK6006, FK6008,
                                  PatientId, ScheinId, UserId, CreateDate, null, Ops);
        }
    }
}
