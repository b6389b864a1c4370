/*
 * Holds one diagnosis or OPS entry of a patient's admission data and works out whether its key is
 * a diagnosis, an operation or a procedure. Setting EmergencyDiagnosisOpsName runs the description
 * through _OpsIcdRegex, takes the key group and classifies it with ExtractTypeFromKey, so Type
 * follows the name. The static helpers can also be called on their own to split a "key - name"
 * text into its key and its name.
 */
using System;
using System.Text.RegularExpressions;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Diagnoses;

namespace Dorrezo.Evlerio.Beo.EmergencyManagement
{
    /// <summary>
    /// Datenobjekt für DIA und OPS der Aufnahmedaten
    /// </summary>
    public class EmergencyDiagnosisOps
    {
        /// <summary>
        /// A letter, two digits and an optional dot, then optionally one or two digits, a hyphen,
        /// or a digit and a hyphen; J45, J45.9 and J45.- all match.
        /// </summary>
        public static readonly string IcdRegex = @"[a-zA-Z]{1}[0-9]{2}\.?([0-9]{1,2}|[-]|([0-9][-]))?";
        public static readonly string OpsRegex = @"[0-9]-[0-9]{1,2}[0-9a-zA-Z]?";
        /// <summary>
        /// Operation keys start with "5-". ProcedureRegex accepts any other single character before
        /// the hyphen, so the two patterns never overlap.
        /// </summary>
        public static readonly string OperationRegex = @"[5]-[0-9]{1,2}[0-9a-zA-Z]?([.][0-9a-zA-Z]{1,2})?";
        public static readonly string ProcedureRegex = @"[^5]-[0-9]{1,2}[0-9a-zA-Z]?([.][0-9a-zA-Z]{1,2})?";

        /// <summary>
        /// The pattern is the key, one or more spaces, a hyphen, exactly one space, then the name
        /// to the end. For example, "5-790.1 - Reposition" gives the key "5-790.1" and the name
        /// "Reposition". The doubled braces keep {1} literal through String.Format.
        /// </summary>
        private static string _OpsIcdRegex = String.Format("^(?<key>({0})|({1})|({2})) +- {{1}}(?<name>.*)$", IcdRegex,
            OperationRegex, ProcedureRegex);

        private long _EmergencyDiagnosisOpsId;
        private EmergencyDiagnosisOpsGroups _EmergencyDiagnosisOpsGroup;
        private string _EmergencyDiagnosisOpsName;
        private string _EmergencyDiagnosisOpsDate;
        private bool? _ExternalFinding;
        private int? _Sorting;
        private long _PatientId;
        private EmergencyDiagnosisOpsType _Type;
        private string _DiaOpsKey;
        private string _DiaOpsName;
        private DiagnosticSureness _FK6003;
        private SideLocalization _FK6004;
        private bool _IsDiagnosis; // helper field

        public long EmergencyDiagnosisOpsId
        {
            get { return _EmergencyDiagnosisOpsId; }
            set { _EmergencyDiagnosisOpsId = value; }
        }

        public EmergencyDiagnosisOpsGroups EmergencyDiagnosisOpsGroup
        {
            get { return _EmergencyDiagnosisOpsGroup; }
            set { _EmergencyDiagnosisOpsGroup = value; }
        }

        public string EmergencyDiagnosisOpsName
        {
            get { return _EmergencyDiagnosisOpsName; }
            set
            {
                _EmergencyDiagnosisOpsName = value;
                // A null name leaves Type as it was, but a non-null name overwrites any Type set
                // earlier, so set Type after the name if the two must differ.
                if (value != null)
                {
                    Type = ExtractTypeFromDescription(value);
                }
            }
        }

        public string EmergencyDiagnosisOpsDate
        {
            get { return _EmergencyDiagnosisOpsDate; }
            set { _EmergencyDiagnosisOpsDate = value; }
        }

        public bool? ExternalFinding
        {
            get { return _ExternalFinding; }
            set { _ExternalFinding = value; }
        }

        public int? Sorting
        {
            get { return _Sorting; }
            set { _Sorting = value; }
        }

        public long PatientId
        {
            get { return _PatientId; }
            set { _PatientId = value; }
        }

        /// <summary>
        /// Diagnose, Operation or Procedure
        /// </summary>
        public EmergencyDiagnosisOpsType Type
        {
            get { return _Type; }
            set { _Type = value; }
        }

        /// <summary>
        /// the ICD-number
        /// </summary>
        public string DiaOpsKey
        {
            get { return _DiaOpsKey; }
            set { _DiaOpsKey = value; }
        }

        /// <summary>
        /// the Diagnosis-name
        /// </summary>
        public string DiaOpsName
        {
            get { return _DiaOpsName; }
            set { _DiaOpsName = value; }
        }

        /// <summary>
        /// Diagnosedetails: sicher, Verdacht, Ausschluss
        /// </summary>
        public DiagnosticSureness FK6003
        {
            get { return _FK6003; }
            set { _FK6003 = value; }
        }

        public SideLocalization FK6004
        {
            get { return _FK6004; }
            set { _FK6004 = value; }
        }

        public bool IsDiagnosis
        {
            get { return _IsDiagnosis; }
            set { _IsDiagnosis = value; }
        }
        public static EmergencyDiagnosisOpsType ExtractTypeFromKey(string key)
        {
            if (key == null)
            {
                throw new ArgumentNullException("key");
            }
            
            // Each test is anchored and allows surrounding spaces, and the tests run in this
            // order: ICD, operation, procedure. For "5-790.1" the ICD test fails on the leading
            // digit and the operation test matches.
            if (Regex.IsMatch(key, String.Format("^ *{0} *$", IcdRegex)))
            {
                return EmergencyDiagnosisOpsType.Diagnosis;
            }
            if (Regex.IsMatch(key, String.Format("^ *{0} *$", OperationRegex)))
            {
                return EmergencyDiagnosisOpsType.Operation;
            }
            if (Regex.IsMatch(key, String.Format("^ *{0} *$", ProcedureRegex)))
            {
                return EmergencyDiagnosisOpsType.Procedure;
            }
            // Keys that match none of the patterns fall back to Diagnosis.
            return EmergencyDiagnosisOpsType.Diagnosis;
        }

        public static EmergencyDiagnosisOpsType ExtractTypeFromDescription(string description)
        {
            if (description == null)
            {
                throw new ArgumentNullException("description");
            }
            
            // A description that doesn't fit _OpsIcdRegex yields no key text here, and
            // ExtractTypeFromKey then falls back to Diagnosis.
            string opsOrIcdKey = ExtractKeyFromDescription(description);
            if (opsOrIcdKey == null) return EmergencyDiagnosisOpsType.Diagnosis;
            return ExtractTypeFromKey(opsOrIcdKey);
        }

        public static string ExtractKeyFromDescription(string description)
        {
            if (description == null)
            {
                throw new ArgumentNullException("description");
            }
            
            // No Multiline option is passed, so both anchors apply to the whole description.
            return Regex.Match(description, _OpsIcdRegex).Groups["key"].Value;
        }

        public static string ExtractNameFromDescription(string description)
        {
            if (description == null)
            {
                throw new ArgumentNullException("description");
            }

            // Uses the same pattern as the key, so the name and the key come from one split. The
            // name keeps all text after the separator, including any further hyphens.
            return Regex.Match(description, _OpsIcdRegex).Groups["name"].Value;
        }

        public enum EmergencyDiagnosisOpsType
        {
            Diagnosis,
            Operation,
            Procedure
        }
    }
}
