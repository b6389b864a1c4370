/*
 * Extends a catalogue Diagnosis with the data of a user-entered diagnosis: its own id and text, a
 * sureness and a side value, two string lists, patient, Schein and user ids and a creation date.
 * The full constructor copies every base field from a supplied Diagnosis and also keeps that
 * instance in the Diagnosis property, so the catalogue values live both as inherited fields and
 * behind that reference. ConvertToCustomBase packs the stored fields into a new CustomBase.
 */
using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Diagnoses
{
    public class CustomDiagnosis : Diagnosis, ICustomBase
    {
        private long _CustomDiagnosisId;
        private string _CustomDiagnosisText;
        /// <summary>
        /// Only the parameterless constructor leaves this at None; the full constructor always
        /// overwrites it with its argument.
        /// </summary>
        private DiagnosticSureness _FK6003 = DiagnosticSureness.None;
        private SideLocalization _FK6004;
        private List<string> _FK6006;
        private List<string> _FK6008;
        private long? _PatientId;
        private long? _ScheinId;
        private long _UserId;
        private bool _AnamnesticDiagnosis;
        private DateTime? _CreateDate;
        private Diagnosis _Diagnosis;
        private const string _J124 = "j124";

        public CustomDiagnosis()
        {
        }

        /// <summary>
        /// dia must not be null: its members are read in the base call before the body runs, so a
        /// null throws NullReferenceException there. Because dia.Thesaurus is a
        /// List&lt;ThesaurusInfo&gt;, overload resolution picks the Diagnosis constructor that
        /// stores that list as given, so this object and dia share the same thesaurus and
        /// coding-convention lists.
        /// </summary>
        public CustomDiagnosis(long customDiagnosisId, string customDiagnosisText, DiagnosticSureness fk6003,
                                        SideLocalization fk6004, List<string> fk6006, List<string> fk6008,
                                        long? patientId, long? scheinId, long userId, DateTime? createDate, Diagnosis dia)
            : base(dia.DiagnosisId, dia.FK6001, dia.FK6100, dia.FK6103, dia.FK6126, dia.FK6127, dia.FK6128,
                    dia.FK6129, dia.FK6130, dia.FK6131, dia.FK6132, dia.FK6133, dia.AccountableDiagnosis,
                    dia.InappropriateAsPermanent, dia.GroupId, dia.Thesaurus, dia.Date, dia.Anzahl,
                    dia.AmbulantCodingConventions, dia.EncodingGuideChapters)
        {
            _CustomDiagnosisId = customDiagnosisId;
            _CustomDiagnosisText = customDiagnosisText;
            _FK6003 = fk6003;
            _FK6004 = fk6004;
            // Null lists become empty ones here, but the parameterless constructor leaves both
            // null, so code reading FK6006 or FK6008 must still allow for null.
            _FK6006 = fk6006 == null ? new List<string>() : fk6006;
            _FK6008 = fk6008 == null ? new List<string>() : fk6008;
            _PatientId = patientId;
            _ScheinId = scheinId;
            _UserId = userId;
            _CreateDate = createDate;
            // The scalar base fields were copied in the base call, so later changes to dia's
            // strings or flags do not reach the inherited properties, while this reference still
            // sees them.
            _Diagnosis = dia;
        }

        public long CustomId
        {
            get { return _CustomDiagnosisId; }
            set { _CustomDiagnosisId = value; }
        }

        public SideLocalization FK6004
        {
            get { return _FK6004; }
            set { _FK6004 = value; }
        }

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

        public Diagnosis Diagnosis
        {
            get { return _Diagnosis; }
            set { _Diagnosis = value; }
        }

        public string CustomText
        {
            get { return _CustomDiagnosisText; }
            set { _CustomDiagnosisText = value; }
        }

        public DiagnosticSureness FK6003
        {
            get { return _FK6003; }
            set { _FK6003 = value; }
        }

        public long? PatientId
        {
            get { return _PatientId; }
            set { _PatientId = value; }
        }

        public long? ScheinId
        {
            get { return _ScheinId; }
            set { _ScheinId = value; }
        }

        public long UserId
        {
            get { return _UserId; }
            set { _UserId = value; }
        }

        public DateTime? CreateDate
        {
            get { return _CreateDate; }
            set { _CreateDate = value; }
        }

        public bool AnamnesticDiagnosis
        {
            get { return _AnamnesticDiagnosis; }
            set { _AnamnesticDiagnosis = value; }
        }

        public Dorrezo.Evlerio.Beo.Ops.Ops Ops
        {
            get { return null; }
            set { }
        }

        public CustomBase ConvertToCustomBase()
        {
            // Reads the private fields, so the result reflects any values assigned through the
            // setters since construction.
            return new CustomBase(_CustomDiagnosisId, _CustomDiagnosisText, _FK6003, _FK6004, _FK6006, _FK6008,
                                _PatientId, _ScheinId, _UserId, _CreateDate, _Diagnosis, null);
        }
    }
}
