/*
 * Holds a diagnosis entry linked to one patient, with its own id, an FK-numbered code string,
 * sureness and side values, two string lists, a date and an optional CustomDiagnosis. The
 * nine-argument constructor forwards to the ten-argument one with PermanentlyAccountable set to
 * true, so both paths and the field initializer agree on true as the default. The expiry flag
 * DiagnoseIstAbgelaufen is set by no constructor, starts false and changes only through its
 * setter.
 */
using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Diagnoses
{
    public class PermanentDiagnosis
    {
        private long _PermanentDiagnosisId;
        private string _FK3673;
        /// <summary>
        /// No initializer, so the parameterless constructor leaves this at the enum's zero value,
        /// whereas CustomDiagnosis sets its sureness to None explicitly.
        /// </summary>
        private DiagnosticSureness _FK3674;
        private SideLocalization _FK3675;
        private List<string> _FK3676;
        private List<string> _FK3677;
        private DateTime? _Date;
        private long _PatientId;
        private CustomDiagnosis _CustomDiagnosis;
        /// <summary>
        /// The initializer matters only for the parameterless constructor; both other constructors
        /// assign this field from their argument.
        /// </summary>
        private bool _isPermanentlyAccountable = true;
        private bool _diagnoseIstAbgelaufen = false;

        public PermanentDiagnosis()
        {
        }

        /// <summary>
        /// Passing true here makes the nine-argument form equal to calling the full constructor
        /// with PermanentlyAccountable true.
        /// </summary>
        public PermanentDiagnosis(long permanentDiagnosisId, string fk3673, DiagnosticSureness fk3674,
            SideLocalization fk3675, List<string> fk3676, List<string> fk3677, DateTime? date, long patientId,
            CustomDiagnosis customDiagnosis)
            : this(permanentDiagnosisId, fk3673, fk3674, fk3675, fk3676, fk3677, date, patientId, customDiagnosis, true)
        {
        }

        public PermanentDiagnosis(long permanentDiagnosisId, string fk3673, DiagnosticSureness fk3674,
            SideLocalization fk3675, List<string> fk3676, List<string> fk3677, DateTime? date, long patientId,
            CustomDiagnosis customDiagnosis, bool PermanentlyAccountable)
        {
            _PermanentDiagnosisId = permanentDiagnosisId;
            _FK3673 = fk3673;
            _FK3674 = fk3674;
            _FK3675 = fk3675;
            // Null lists become empty lists, as in CustomDiagnosis; the parameterless constructor
            // skips this, and the setters accept null, so FK3676 and FK3677 can still be null.
            _FK3676 = fk3676 == null ? new List<string>() : fk3676;
            _FK3677 = fk3677 == null ? new List<string>() : fk3677;
            _Date = date;
            _PatientId = patientId;
            // Stored by reference without a check, so a null CustomDiagnosis is kept as given.
            _CustomDiagnosis = customDiagnosis;
            _isPermanentlyAccountable = PermanentlyAccountable;
        }

        public long PermanentDiagnosisId
        {
            get { return _PermanentDiagnosisId; }
            set { _PermanentDiagnosisId = value; }
        }

        public string FK3673
        {
            get { return _FK3673; }
            set { _FK3673 = value; }
        }

        public DiagnosticSureness FK3674
        {
            get { return _FK3674; }
            set { _FK3674 = value; }
        }

        public SideLocalization FK3675
        {
            get { return _FK3675; }
            set { _FK3675 = value; }
        }

        public List<string> FK3676
        {
            get { return _FK3676; }
            set { _FK3676 = value; }
        }

        public List<string> FK3677
        {
            get { return _FK3677; }
            set { _FK3677 = value; }
        }

        public DateTime? Date
        {
            get { return _Date; }
            set { _Date = value; }
        }

        public long PatientId
        {
            get { return _PatientId; }
            set { _PatientId = value; }
        }

        public CustomDiagnosis CustomDiagnosis
        {
            get { return _CustomDiagnosis; }
            set { _CustomDiagnosis = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="PermanentDiagnosis"/> is permanently accountable.
        /// </summary>
        /// <value>
        ///   <c>true</c> if permanently accountable; otherwise, <c>false</c>.
        /// </value>
        public bool IsPermanentlyAccountable
        {
            get { return _isPermanentlyAccountable; }
            set { _isPermanentlyAccountable = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="PermanentDiagnosis"/> has expired.
        /// </summary>
        /// <value>
        ///   <c>true</c> if expired; otherwise, <c>false</c>.
        /// </value>
        public bool DiagnoseIstAbgelaufen
        {
            get { return _diagnoseIstAbgelaufen; }
            set { _diagnoseIstAbgelaufen = value; }
        }

    }
}
