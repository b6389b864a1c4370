/*
 * Checks one coded diagnosis against its coding rules and returns the findings as a list of
 * ErrorMessage objects. It also carries the record data that links the diagnosis to a patient, a
 * schein and a user. CheckDiagnosisRules is the only entry point: it runs the flag checks, the sex
 * check and the age check, and may add a coding-principles note. The age check turns a birth date
 * string into two coded ages, "j" plus three digits for years or "t" plus three digits for days.
 * These are taken at the start and at the end of the calendar quarter that holds the treatment
 * date. It then compares those ages with the diagnosis limits, which use the same coding. Two
 * nested serializable classes wrap arrays of cost center and user identifiers for XML
 * serialization.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Xml.Serialization;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Common.DataContainer;



namespace Dorrezo.Evlerio.Beo.Diagnoses
{
    /// <summary>
    /// The total information, that can be noted about a diagnose.
    /// 
    /// Note    : A diagnose without a diagnosis is not possible.
    /// </summary>
    public class CustomBase : ICustomBase
    {
        #region Fields

        /// <summary>
        /// Type = long
        /// 
        /// Customer related diagnosis identifier.</summary>
        private long _CustomId;

        /// <summary>
        /// Type = string
        ///  
        /// Diagnosis text copied from the diagnosis.</summary>
        private string _CustomText;

        /// <summary>
        /// Type = DiagnosticSureness
        /// 
        /// Type and security of diagnosis.</summary>
        private DiagnosticSureness _FK6003;

        /// <summary>
        /// Type = SideLocalization
        /// 
        /// Left or right affect of the diagnosis.</summary>
        private SideLocalization _FK6004;

        /// <summary>
        /// Type = List of strings
        /// 
        /// Aids e.g. wheelchairs, walking aid</summary>
        private List<string> _FK6006;

        /// <summary>
        /// Type = List of strings
        /// 
        /// Mobility gear e.g. crutches, cane</summary>
        private List<string> _FK6008;

        /// <summary>
        /// Type = Nullable long
        /// 
        /// The identifier of the patient.</summary>
        private long? _PatientId;

        /// <summary>
        /// Type = Nullable long
        /// 
        /// The identifier of the schein.</summary>
        private long? _ScheinId;

        /// <summary>
        /// Type = long
        /// 
        /// The identifier of the user.</summary>
        private long _UserId;

        /// <summary>
        /// Type = Nullable DateTime
        /// 
        /// The date of creation.</summary>
        private DateTime? _CreateDate;

        /// <summary>
        /// Type = Diagnosis
        /// 
        /// the diagnosis</summary>
        private Diagnosis _Diagnosis;

        /// <summary>
        /// Type = Ops.Ops
        /// 
        /// the ops (Diagnosis and OPS are exclusive)</summary>
        private Dorrezo.Evlerio.Beo.Ops.Ops _Ops;

        /// <summary>
        /// Type = const string
        /// 
        /// Constant for Diagnosis.Identification = j124.</summary>
        private const string _J124 = "j124";

        #endregion


        /// <summary>
        /// Constructor for serialization
        /// </summary>
        public CustomBase()
        {
        }

        /// <summary>
        /// Builds a record from all stored values. Ops is optional and defaults to null.
        /// </summary>
        public CustomBase(long customId, string customText, DiagnosticSureness fk6003, SideLocalization fk6004,
                  List<string> fk6006, List<string> fk6008, long? patientId, long? scheinId, long userId,
                  DateTime? createDate, Diagnosis diagnosis, Dorrezo.Evlerio.Beo.Ops.Ops ops = null)
        {
            _CustomId = customId;
            _CustomText = customText;
            _FK6003 = fk6003;
            _FK6004 = fk6004;
            // Null lists become empty lists, so FK6006 and FK6008 are never null after this
            // constructor. The parameterless constructor and the setters do not give this
            // guarantee.
            _FK6006 = fk6006 == null ? new List<string>() : fk6006;
            _FK6008 = fk6008 == null ? new List<string>() : fk6008;
            _PatientId = patientId;
            _ScheinId = scheinId;
            _UserId = userId;
            _CreateDate = createDate;
            _Diagnosis = diagnosis;
            _Ops = ops;
        }

        #region Properties

        /// <summary>
        /// Sets or returns the customer related diagnosis identifier
        /// </summary>
        public long CustomId
        {
            get { return _CustomId; }
            set { _CustomId = value; }
        }

        /// <summary>
        /// Sets or returns the diagnosis text
        /// </summary>
        public string CustomText
        {
            get { return _CustomText; }
            set { _CustomText = value; }
        }

        /// <summary>
        /// Sets or returns the certainty of the diagnosis
        /// </summary>
        public DiagnosticSureness FK6003
        {
            get
            {
                return DiagnosticSureness.None;
            }

            set
            {
                _FK6003 = DiagnosticSureness.None;
            }
        }

        /// <summary>
        /// Sets or returns the localization of the diagnosis
        /// </summary>
        public SideLocalization FK6004
        {
            get
            {
                return SideLocalization.None;
            }

            set
            {
                _FK6004 = SideLocalization.None;
            }
        }

        /// <summary>
        /// Sets or returns the mobility aids used by the patient
        /// </summary>
        public List<string> FK6006
        {
            get { return _FK6006; }
            set { _FK6006 = value; }
        }

        /// <summary>
        /// Sets or returns the gear used by the patient
        /// </summary>
        public List<string> FK6008
        {
            get { return _FK6008; }
            set { _FK6008 = value; }
        }

        /// <summary>
        /// Sets or returns the identifier of the patient
        /// </summary>
        public long? PatientId
        {
            get { return _PatientId; }
            set { _PatientId = value; }
        }

        /// <summary>
        /// Sets or returns the identifier of the schein
        /// </summary>
        public long? ScheinId
        {
            get { return _ScheinId; }
            set { _ScheinId = value; }
        }

        /// <summary>
        /// Sets or returns the identifier of the user
        /// </summary>
        public long UserId
        {
            get { return _UserId; }
            set { _UserId = value; }
        }

        /// <summary>
        /// Sets or returns the date of creation
        /// </summary>
        public DateTime? CreateDate
        {
            get { return _CreateDate; }
            set { _CreateDate = value; }
        }

        /// <summary>
        /// Sets or returns the diagnosis
        /// </summary>
        public Diagnosis Diagnosis
        {
            get { return _Diagnosis; }
            set { _Diagnosis = value; }
        }

        /// <summary>
        /// Sets or returns the OPS signature
        /// </summary>
        public Dorrezo.Evlerio.Beo.Ops.Ops Ops
        {
            get { return _Ops; }
            set { _Ops = value; }
        }

        /// <summary>
        /// Check Diagnose rules - Serverbased!
        /// </summary>
        /// <param name="ds">Diagnosticsureness</param>
        /// <param name="patient">Patient data object for sex and birthdate</param>
        /// <param name="date">Date of treatment</param>
        /// <param name="costCenterId">Tenant Identifier</param>
        /// <param name="identifyingName">identifying Name</param>
        /// <param name="useAkr">Common Coding Principles (Ambulante Kodierrichtlinien - AKR) - Check = true, Not Check =false</param>
        /// <param name="existingDiagnoses">existing Diagnoses of the actual SCHEIN/BELEG-Object</param>
        /// <param name="asPermanentDiagnosis">if true the check for H2 and AV*G is also performed</param>
        /// <returns>List of ErrorMessage and WarningMessages</returns>
        public List<ErrorMessage> CheckDiagnosisRules(DiagnosticSureness ds, Dorrezo.Evlerio.Beo.PatientManagement.Patient patient, DateTime date, long costCenterId, string identifyingName, bool useAkr, ScheinDiagnosis[] existingDiagnoses = null, bool asPermanentDiagnosis = false)
        {
            // The list starts empty and is returned as it is when no Diagnosis is set, so callers
            // never get null. Messages are appended in the order the checks run below.
            List<ErrorMessage> errorMessages = new List<ErrorMessage>();

            if (this.Diagnosis != null)
            {
                IntegratedCareContract integratedCareContract = null;

                if (!String.IsNullOrEmpty(identifyingName))
                {
                    // The contract is looked up by name through the shared World instance. An
                    // empty name skips the lookup, and then the contract-specific warning below
                    // cannot be raised.
                    integratedCareContract = Dorrezo.Evlerio.Security.World.Instance.IntegratedCareContracts.getIntegratedCareContract(identifyingName);
                }

                // This warning needs a contract, a diagnosis code in FK6001 that ends with "-",
                // and a contract that reports no HIB diagnoses for this cost center. When a
                // contract is found, FK6001 must not be null, because EndsWith is called on it.
                if (integratedCareContract != null && this._Diagnosis.FK6001.EndsWith("-") && !integratedCareContract.HasHIBDiagnoses(costCenterId))
                {
                    // The software function "ABRD612" takes precedence over "ABRD1035", so at most
                    // one of the two warnings is added. If the contract has neither function, no
                    // message is added.
                    if (integratedCareContract != null && integratedCareContract.hasSoftwareFunction(costCenterId, "ABRD612"))
                        errorMessages.Add(new ErrorMessage(Dorrezo.Evlerio.Beo.Constant.ErrorMessageTypes.DiaRuleCheckMessage, ErrorSeverity.Warning, 9999, SR.DiagnosisRules_WarningHzvRuleABRD612));
                    else if (integratedCareContract != null && integratedCareContract.hasSoftwareFunction(costCenterId, "ABRD1035"))
                        errorMessages.Add(new ErrorMessage(Dorrezo.Evlerio.Beo.Constant.ErrorMessageTypes.DiaRuleCheckMessage, ErrorSeverity.Warning, 9999, SR.DiagnosisRules_WarningHzvRuleABRD1035));
                }

                // Each getter builds a new ErrorMessage. The instance that is added therefore
                // comes from the second read, not from the one that was tested.
                if (IsAccountableDiagnosis != null)
                    errorMessages.Add(IsAccountableDiagnosis);

                // The permanent-diagnosis check runs only when the caller asks for it with
                // asPermanentDiagnosis.
                if (asPermanentDiagnosis && IsInappropriatePermanent != null)
                    errorMessages.Add(IsInappropriatePermanent);

                if (IsIcdCodeWithoutContent != null)
                    errorMessages.Add(IsIcdCodeWithoutContent);

                // The notation warning is held back when the schein already holds at least one
                // diagnosis without a notation characteristic. For example, if the existing
                // diagnoses are one coded "*" and one with no FK6103, the second one sets the flag
                // and no warning is added. A null or empty array always lets the warning through.
                if (HasNotationCharacteristic != null)
                {
                    bool hasNotSuboptimalDiagnoses = false;

                    if (existingDiagnoses != null && existingDiagnoses.Length > 0)
                    {
                        foreach (var diag in existingDiagnoses)
                        {
                            // This reads the same property on each existing diagnosis, so each
                            // entry must have a CustomDiagnosis.
                            if (diag.CustomDiagnosis.HasNotationCharacteristic == null)
                            {
                                hasNotSuboptimalDiagnoses = true;
                                break;
                            }
                        }
                    }

                    if (!hasNotSuboptimalDiagnoses)
                        errorMessages.Add(HasNotationCharacteristic);
                }

                // patient must not be null. A null or undefined Gender makes CheckSexRelative
                // throw, and the exception leaves this method without a result list. Only the four
                // SexRelative cases add a note, all with the number 6126. None adds nothing.
                switch (CheckSexRelative(patient.Gender))
                {
                    case SexRelative.Mk:
                        errorMessages.Add(new ErrorMessage(Dorrezo.Evlerio.Beo.Constant.ErrorMessageTypes.DiaRuleCheckMessage, ErrorSeverity.Note, 6126, SR.DiagnosisRules_WarningFK6126MK));
                        break;

                    case SexRelative.Wk:
                        errorMessages.Add(new ErrorMessage(Dorrezo.Evlerio.Beo.Constant.ErrorMessageTypes.DiaRuleCheckMessage, ErrorSeverity.Note, 6126, SR.DiagnosisRules_WarningFK6126WK));
                        break;

                    case SexRelative.Mm:
                        errorMessages.Add(new ErrorMessage(Dorrezo.Evlerio.Beo.Constant.ErrorMessageTypes.DiaRuleCheckMessage, ErrorSeverity.Note, 6126, SR.DiagnosisRules_WarningFK6126MM));
                        break;

                    case SexRelative.Wm:
                        errorMessages.Add(new ErrorMessage(Dorrezo.Evlerio.Beo.Constant.ErrorMessageTypes.DiaRuleCheckMessage, ErrorSeverity.Note, 6126, SR.DiagnosisRules_WarningFK6126WM));
                        break;
                }

                string lowerAge = null;
                string upperAge = null;

                // lowerAge and upperAge hold text only when the result is not None. They are the
                // formatted limit strings that go into the message templates.
                switch (CheckAgeRelative(patient.BirthDate, ds, date, out lowerAge, out upperAge))
                {
                    case AgeRelative.OnlyLower:
                        // CheckAgeRelative returns a non-None result only when FK6129 is "k" or
                        // "m". So "m" selects the M-variant texts and "k" falls through to the
                        // plain texts.
                        if (_Diagnosis.FK6129.Equals("m"))
                        {
                            errorMessages.Add(new ErrorMessage(Dorrezo.Evlerio.Beo.Constant.ErrorMessageTypes.DiaRuleCheckMessage, ErrorSeverity.Note, 6129, string.Format(SR.DiagnosisRules_WarningFK6129LowerM, lowerAge)));

                        }
                        else
                        {
                            errorMessages.Add(new ErrorMessage(Dorrezo.Evlerio.Beo.Constant.ErrorMessageTypes.DiaRuleCheckMessage, ErrorSeverity.Note, 6129, string.Format(SR.DiagnosisRules_WarningFK6129Lower, lowerAge)));
                        }
                        break;

                    case AgeRelative.LowerAndUpper:
                        if (_Diagnosis.FK6129.Equals("m"))
                        {
                            errorMessages.Add(new ErrorMessage(Dorrezo.Evlerio.Beo.Constant.ErrorMessageTypes.DiaRuleCheckMessage, ErrorSeverity.Note, 6129, string.Format(SR.DiagnosisRules_WarningFK6129M, lowerAge, upperAge)));
                        }
                        else
                        {
                            errorMessages.Add(new ErrorMessage(Dorrezo.Evlerio.Beo.Constant.ErrorMessageTypes.DiaRuleCheckMessage, ErrorSeverity.Note, 6129, string.Format(SR.DiagnosisRules_WarningFK6129, lowerAge, upperAge)));
                        }
                        break;

                    // When both limits are equal, the template gets only the lower text.
                    case AgeRelative.SameLowerAndUpper:
                        if (_Diagnosis.FK6129.Equals("m"))
                        {
                            errorMessages.Add(new ErrorMessage(Dorrezo.Evlerio.Beo.Constant.ErrorMessageTypes.DiaRuleCheckMessage, ErrorSeverity.Note, 6129, string.Format(SR.DiagnosisRules_WarningSameFK6127AndFK6128M, lowerAge)));
                        }
                        else
                        {
                            errorMessages.Add(new ErrorMessage(Dorrezo.Evlerio.Beo.Constant.ErrorMessageTypes.DiaRuleCheckMessage, ErrorSeverity.Note, 6129, string.Format(SR.DiagnosisRules_WarningSameFK6127AndFK6128, lowerAge)));
                        }
                        break;
                }

                if (IsRareIllness != null)
                    errorMessages.Add(IsRareIllness);

                // The method is called twice, once to test and once to add, so two messages are
                // built. Both calls see the same state and give the same result.
                if (HasIfSGMessage(ds) != null)
                    errorMessages.Add(HasIfSGMessage(ds));

                if (DiagnosisHasIfSGAccountCharacteristic(ds) != null)
                    errorMessages.Add(DiagnosisHasIfSGAccountCharacteristic(ds));

                // The coding-principles note is checked last and only when useAkr is true, so it
                // always ends the list when present.
                if (useAkr)
                {
                    ErrorMessage akrMessage = CheckAkr();

                    if (akrMessage != null)
                    {
                        errorMessages.Add(akrMessage);
                    }
                }
            }
            return errorMessages;
        }
        #endregion

        #region DiagnosisCheckRules

        /// <summary>
        /// Must the diagnosis asserted to the treatment
        /// </summary>
        private ErrorMessage IsAccountableDiagnosis
        {
            get
            {
                // The warning (number 6105) is raised when the diagnosis is not marked
                // accountable.
                if (_Diagnosis.AccountableDiagnosis)
                    return null;
                else
                    return new ErrorMessage(Dorrezo.Evlerio.Beo.Constant.ErrorMessageTypes.DiaRuleCheckMessage, ErrorSeverity.Warning, 6105, SR.DiagnosisRules_NoAccountableDiagnosis);
            }
        }

        /// <summary>
        /// Is not suit for permanent diagnosis
        /// </summary>
        private ErrorMessage IsInappropriatePermanent
        {
            get
            {
                // A note (number 9999) is raised when the diagnosis is flagged as unsuitable for
                // permanent use. CheckDiagnosisRules reads this only when asPermanentDiagnosis is
                // true.
                if (_Diagnosis.InappropriateAsPermanent)
                    return new ErrorMessage(Dorrezo.Evlerio.Beo.Constant.ErrorMessageTypes.DiaRuleCheckMessage, ErrorSeverity.Note, 9999, SR.DiagnosisRules_WarningInappropriatePermanent);
                else
                    return null;
            }
        }

        /// <summary>
        /// Is icd without serious content
        /// </summary>
        public ErrorMessage IsIcdCodeWithoutContent
        {
            get
            {
                // Only a null FK6131 or the exact value "J" passes. Any other value, including an
                // empty string or a lower-case "j", gives warning 6131, because Equals is
                // case-sensitive.
                if (_Diagnosis.FK6131 == null || _Diagnosis.FK6131.Equals("J"))
                    return null;
                else
                    return new ErrorMessage(Dorrezo.Evlerio.Beo.Constant.ErrorMessageTypes.DiaRuleCheckMessage, ErrorSeverity.Warning, 6131, SR.DiagnosisRules_ErrorFK6131);
            }
        }

        /// <summary>
        /// Property for the NotationCheck
        /// </summary>
        public ErrorMessage HasNotationCharacteristic
        {
            get
            {
                // An empty or null FK6103 means no notation characteristic. Only the exact values
                // "*" and "!" produce warning 6103. CheckDiagnosisRules also reads this property
                // on existing diagnoses to decide whether to hold the warning back.
                if (!String.IsNullOrEmpty(_Diagnosis.FK6103))
                {
                    if (_Diagnosis.FK6103.Equals("*") || _Diagnosis.FK6103.Equals("!"))
                        return new ErrorMessage(Dorrezo.Evlerio.Beo.Constant.ErrorMessageTypes.DiaRuleCheckMessage, ErrorSeverity.Warning, 6103, SR.DiagnosisRules_ErrorFK6103);
                }
                return null;
            }
        }

        /// <summary>
        /// Is rare ilness
        /// </summary>
        private ErrorMessage IsRareIllness
        {
            get
            {
                // Only the exact value "J" in FK6130 produces note 6130. Empty, null and any other
                // value give null.
                if (!String.IsNullOrEmpty(_Diagnosis.FK6130))
                {
                    if (_Diagnosis.FK6130.Equals("J"))
                        return new ErrorMessage(Dorrezo.Evlerio.Beo.Constant.ErrorMessageTypes.DiaRuleCheckMessage, ErrorSeverity.Note, 6130, SR.DiagnosisRules_WarningFK6130);
                }
                return null;
            }
        }

        /// <summary>
        /// Diagnosis has a note for infection reporting
        /// </summary>
        /// <param name="ds">State of the diagnosis</param>
        /// <returns>ErrorMessage</returns>
        private ErrorMessage HasIfSGMessage(DiagnosticSureness ds)
        {
            // Only SuspicionOf and Assured qualify here. Any other sureness returns null whatever
            // FK6132 holds.
            if (ds.Equals(DiagnosticSureness.SuspicionOf) || ds.Equals(DiagnosticSureness.Assured))
            {
                if (!String.IsNullOrEmpty(_Diagnosis.FK6132))
                {
                    if (_Diagnosis.FK6132.Equals("J"))
                        return new ErrorMessage(Dorrezo.Evlerio.Beo.Constant.ErrorMessageTypes.DiaRuleCheckMessage, ErrorSeverity.Note, 6132, SR.DiagnosisRules_WarningFK6132);
                }
                return null;
            }
            else
                return null;
        }

        /// <summary>
        /// Diagnosis has a account note for infection reporting
        /// </summary>
        /// <param name="ds">State of the diagnosis</param>
        /// <returns>ErrorMessage</returns>
        private ErrorMessage DiagnosisHasIfSGAccountCharacteristic(DiagnosticSureness ds)
        {
            // This check also accepts ExclusionOf, so it covers one more sureness state than
            // HasIfSGMessage. It uses FK6133 with the same rule: only "J" gives a note.
            if (ds.Equals(DiagnosticSureness.ExclusionOf) || ds.Equals(DiagnosticSureness.SuspicionOf) || ds.Equals(DiagnosticSureness.Assured))
            {
                if (!String.IsNullOrEmpty(_Diagnosis.FK6133))
                {
                    if (_Diagnosis.FK6133.Equals("J"))
                        return new ErrorMessage(Dorrezo.Evlerio.Beo.Constant.ErrorMessageTypes.DiaRuleCheckMessage, ErrorSeverity.Note, 6133, SR.DiagnosisRules_WarningFK6133);
                }
                return null;
            }
            else
                return null;
        }

        /// <summary>
        /// Calculates whether a diagnose is sex-related
        /// </summary>
        /// <param name="gender">Gender of the patient</param>
        /// <returns></returns>
        public SexRelative CheckSexRelative(Dorrezo.Evlerio.Beo.PatientManagement.GenderDef? gender)
        {
            //parameter checks
            if (!gender.HasValue)
                throw new ArgumentNullException("gender");
            // Enum.IsDefined rejects gender values cast from integers that name no GenderDef
            // member, and throws NotSupportedException for them.
            if (!Enum.IsDefined(typeof(Dorrezo.Evlerio.Beo.PatientManagement.GenderDef), gender))
                throw new NotSupportedException();

            // An empty FK6126 means the diagnosis has no sex rule, and the method returns None
            // before the enum parse.
            if (string.IsNullOrEmpty(_Diagnosis.FK6126))
                return SexRelative.None;
            else
            {
                // FK6126 is parsed case-insensitively, so "mk" matches Mk. Enum.Parse throws
                // ArgumentException for text that names no SexRelative member. A member other than
                // the four handled below reaches the final return of None.
                switch ((SexRelative)Enum.Parse(typeof(SexRelative), _Diagnosis.FK6126, true))
                {
                    case SexRelative.Mk:
                        // Mk and Mm are reported only for a Female or Empty gender. Any other
                        // defined gender gives None, and then no note is added.
                        if (gender.Equals(Dorrezo.Evlerio.Beo.PatientManagement.GenderDef.Female) || gender.Equals(Dorrezo.Evlerio.Beo.PatientManagement.GenderDef.Empty))
                            return SexRelative.Mk;
                        else
                            return SexRelative.None;

                    case SexRelative.Mm:
                        if (gender.Equals(Dorrezo.Evlerio.Beo.PatientManagement.GenderDef.Female) || gender.Equals(Dorrezo.Evlerio.Beo.PatientManagement.GenderDef.Empty))
                            return SexRelative.Mm;
                        else
                            return SexRelative.None;

                    // Wk and Wm mirror the Mk and Mm cases: they are reported only for a Male or
                    // Empty gender.
                    case SexRelative.Wk:
                        if (gender.Equals(Dorrezo.Evlerio.Beo.PatientManagement.GenderDef.Male) || gender.Equals(Dorrezo.Evlerio.Beo.PatientManagement.GenderDef.Empty))
                            return SexRelative.Wk;
                        else
                            return SexRelative.None;

                    case SexRelative.Wm:
                        if (gender.Equals(Dorrezo.Evlerio.Beo.PatientManagement.GenderDef.Male) || gender.Equals(Dorrezo.Evlerio.Beo.PatientManagement.GenderDef.Empty))
                            return SexRelative.Wm;
                        else
                            return SexRelative.None;
                }
                return SexRelative.None;
            }
        }

        /// <summary>
        /// Age relative CheckDiagnosisRules
        /// </summary>
        /// <param name="birthDate">Birthdate</param>
        /// <param name="ds">Diagnosissureness</param>
        /// <param name="date">The date of the treatment</param>
        /// <param name="lowerLimit">Lower limit of diagnosis</param>
        /// <param name="upperLimit">Uper limit of diagnosis</param>
        /// <returns>AgeRelative</returns>
        private AgeRelative CheckAgeRelative(string birthDate, DiagnosticSureness ds, DateTime date, out string lowerLimit, out string upperLimit)
        {
            // A diagnosis without FK6129 has no age rule. Every None result sets both limits to
            // null, which satisfies the out parameters.
            if (string.IsNullOrEmpty(_Diagnosis.FK6129))
            {
                lowerLimit = null;
                upperLimit = null;
                return AgeRelative.None;
            }
            else if (_Diagnosis.FK6129.Equals("k") || _Diagnosis.FK6129.Equals("m"))
            {
                // birthDate must have at least eight characters of digits in day, month, year
                // order. GetAgeFromBirthDate parses it without any checks.
                string[] age = GetAgeFromBirthDate(birthDate, date);

                // Both ages are set together or not at all. An empty first age means the birth
                // date had a zero day, month or year, so no age check is possible.
                if (!string.IsNullOrEmpty(age[0]))
                {
                    // For ConditionAfter, only the lower limit FK6127 is checked. FK6128 is not
                    // read on this path.
                    if (ds.Equals(DiagnosticSureness.ConditionAfter))
                    {
                        if (IsOutOfAgeLimit(_Diagnosis.FK6127, age))
                        {
                            lowerLimit = GetStringOfLimit(_Diagnosis.FK6127, false);
                            upperLimit = null;
                            return AgeRelative.OnlyLower;
                        }
                        else
                        {
                            lowerLimit = null;
                            upperLimit = null;
                            return AgeRelative.None;
                        }
                    }
                    else
                    {
                        // FK6128 must not be null on this path, because Equals is called on it. An
                        // upper limit equal to _J124 is not enforced, and only the lower limit is
                        // checked.
                        if (_Diagnosis.FK6128.Equals(_J124))
                        {
                            if (IsOutOfAgeLimit(_Diagnosis.FK6127, age))
                            {
                                lowerLimit = GetStringOfLimit(_Diagnosis.FK6127, false);
                                upperLimit = null;
                                return AgeRelative.OnlyLower;
                            }
                            else
                            {
                                lowerLimit = null;
                                upperLimit = null;
                                return AgeRelative.None;
                            }
                        }
                        else
                        {
                            // FK6127 and FK6128 are compared with the quarter-start age and the
                            // quarter-end age. The result is "out" only when the whole quarter
                            // lies outside the range.
                            if (IsOutOfAgeLimits(_Diagnosis.FK6127, _Diagnosis.FK6128, age))
                            {
                                // Equal limits are reported as one value, and both texts use the
                                // plain format. Different limits render the upper one with
                                // GetStringOfLimit(upper: true), which adds one and the Under
                                // prefix.
                                if (_Diagnosis.FK6127.Equals(_Diagnosis.FK6128))
                                {
                                    lowerLimit = GetStringOfLimit(_Diagnosis.FK6127, false);
                                    upperLimit = GetStringOfLimit(_Diagnosis.FK6128, false);
                                    return AgeRelative.SameLowerAndUpper;
                                }
                                else
                                {
                                    lowerLimit = GetStringOfLimit(_Diagnosis.FK6127, false);
                                    upperLimit = GetStringOfLimit(_Diagnosis.FK6128, true);
                                    return AgeRelative.LowerAndUpper;
                                }
                            }
                            else
                            {
                                lowerLimit = null;
                                upperLimit = null;
                                return AgeRelative.None;
                            }
                        }
                    }
                }
                else
                {
                    lowerLimit = null;
                    upperLimit = null;
                    return AgeRelative.None;
                }
            }
            else
            {
                lowerLimit = null;
                upperLimit = null;
                return AgeRelative.None;
            }
        }

        /// <summary>
        /// Returns the age of the patient
        /// </summary>
        /// <param name="birthDate">Birthdate</param>
        /// <param name="date">Relative date to the birthdate</param>
        /// <returns>String array of the age</returns>
        private static string[] GetAgeFromBirthDate(string birthDate, DateTime date)
        {
            // Both entries stay null when any birth date part is zero. CheckAgeRelative reads that
            // as "no age check". Index 0 is the age at the start of the quarter and index 1 is the
            // age at its end.
            string[] ages = new string[2];

            // Fixed positions: day at 0–1, month at 2–3, year at 4–7. Convert.ToInt32 throws
            // FormatException on non-digits, and Substring throws on strings shorter than eight
            // characters.
            int day = Convert.ToInt32(birthDate.Substring(0, 2));
            int month = Convert.ToInt32(birthDate.Substring(2, 2));
            int year = Convert.ToInt32(birthDate.Substring(4, 4));

            if (day != 0 && month != 0 && year != 0)
            {
                // DateTime throws ArgumentOutOfRangeException for impossible non-zero dates, such
                // as day 31 in a 30-day month.
                DateTime birth = new DateTime(year, month, day);

                // This starts as the plain difference in years. It is then lowered by one where
                // the birthday falls after the moment being measured.
                int dAgeDayCeil = date.Year - birth.Year;
                int dAgeDayFloor = 0;

                // The quarter comes back in the birth year. So the comparisons below test only the
                // month and day of the birthday against the quarter's start and end.
                DateTime[] quarter = GetQuarter(date, birth);

                // The birthday falls before the quarter starts, so both ages equal the difference
                // in years.
                if (birth.Date < quarter[0].Date)
                {
                    dAgeDayFloor = dAgeDayCeil;
                }
                else
                {
                    // The birthday falls inside the quarter, so the age at the start is one less
                    // than at the end. For example, treatment on 10 May 2024 and a birth on 20 May
                    // 2010 give 13 and 14, coded "j013" and "j014".
                    if ((birth.Date >= quarter[0].Date) && (birth.Date <= quarter[1].Date))
                    {
                        dAgeDayFloor = dAgeDayCeil;
                        dAgeDayCeil--;
                    }
                    else
                    {
                        // The birthday falls after the quarter ends, so both ages are one less
                        // than the difference in years.
                        dAgeDayCeil--;
                        dAgeDayFloor = dAgeDayCeil;
                    }
                }

                // Ages of one year or more are coded "j" plus the value padded to three digits: 7
                // becomes "j007", 42 becomes "j042", 105 becomes "j105". Zero or less switches to
                // day counting.
                if (dAgeDayCeil > 0)
                {
                    if (dAgeDayCeil < 10) ages[0] = "j00" + dAgeDayCeil.ToString(CultureInfo.CurrentCulture);
                    if (dAgeDayCeil >= 10 && dAgeDayCeil < 100) ages[0] = "j0" + dAgeDayCeil.ToString(CultureInfo.CurrentCulture);
                    if (dAgeDayCeil >= 100) ages[0] = "j" + dAgeDayCeil.ToString(CultureInfo.CurrentCulture);
                }
                else
                {
                    // Under one year, the age is the day count from the birthday to the quarter
                    // start, as "t" plus three digits. The fixed 365 ignores leap years. A zero
                    // difference becomes 365 in a later year, and a birthday later in the same year becomes 0.
                    int iDiff = quarter[0].DayOfYear - birth.DayOfYear;

                    // For example, treatment on 15 February 2024 and a birth on 10 November 2023
                    // give 1 − 314 = −313. The later treatment year makes this 365 − 313 = 52,
                    // coded "t052".
                    if (iDiff < 0)
                    {
                        if (date.Year > birth.Year)
                        {
                            iDiff = 365 + iDiff;
                        }
                        else
                        {
                            iDiff = 0;
                        }
                    }
                    else if (iDiff == 0 && date.Year > birth.Year)
                        iDiff = 365;

                    if (iDiff < 10) ages[0] = "t00" + iDiff.ToString(CultureInfo.CurrentCulture);
                    if (iDiff >= 10 && iDiff < 100) ages[0] = "t0" + iDiff.ToString(CultureInfo.CurrentCulture);
                    if (iDiff >= 100) ages[0] = "t" + iDiff.ToString(CultureInfo.CurrentCulture);
                }

                if (dAgeDayFloor > 0)
                {
                    if (dAgeDayFloor < 10) ages[1] = "j00" + dAgeDayFloor.ToString(CultureInfo.CurrentCulture);
                    if (dAgeDayFloor >= 10 && dAgeDayFloor < 100) ages[1] = "j0" + dAgeDayFloor.ToString(CultureInfo.CurrentCulture);
                    if (dAgeDayFloor >= 100) ages[1] = "j" + dAgeDayFloor.ToString(CultureInfo.CurrentCulture);
                }
                else
                {
                    // The end age in days counts from the birthday to the quarter end and wraps
                    // negatives by 365. Continuing the example: 90 − 314 = −224, then 141, coded
                    // "t141". Unlike the start age, a zero difference stays zero here.
                    int iDiff = quarter[1].DayOfYear - birth.DayOfYear;

                    if (iDiff < 0)
                        iDiff = 365 + iDiff;

                    if (iDiff < 10) ages[1] = "t00" + iDiff.ToString(CultureInfo.CurrentCulture);
                    if (iDiff >= 10 && iDiff < 100) ages[1] = "t0" + iDiff.ToString(CultureInfo.CurrentCulture);
                    if (iDiff >= 100) ages[1] = "t" + iDiff.ToString(CultureInfo.CurrentCulture);
                }
            }

            // Both entries are filled in the non-zero branch, because each "j" or "t" chain covers
            // every value.
            return ages;
        }

        /// <summary>
        /// Calcs the Quarter of a year.
        /// </summary>
        /// <param name="date">Actual Date</param>
        /// <returns>2 Datetimes: Start and End</returns>
        private static DateTime[] GetQuarter(DateTime date, DateTime birthDate)
        {
            // The quarter boundaries are found in the treatment year but built in the birth year.
            // GetAgeFromBirthDate uses them only to place the birthday inside, before or after the
            // quarter. The fixed dates avoid 29 February, so this construction cannot fail for a
            // leap birth year.
            DateTime[] datums = new DateTime[2];

            DateTime x1 = new DateTime(date.Year, 1, 1);
            DateTime x2 = new DateTime(date.Year, 4, 1);
            DateTime x3 = new DateTime(date.Year, 7, 1);
            DateTime x4 = new DateTime(date.Year, 10, 1);

            // A treatment date from January to March maps to 1 January to 31 March of the birth
            // year.
            if (date.Date >= x1.Date && date.Date < x2.Date)
            {
                datums[0] = new DateTime(birthDate.Year, x1.Month, x1.Day);
                datums[1] = new DateTime(birthDate.Year, 3, 31);
                return datums;
            }

            if (date.Date >= x2 && date.Date < x3.Date)
            {
                datums[0] = new DateTime(birthDate.Year, x2.Month, x2.Day);
                datums[1] = new DateTime(birthDate.Year, 6, 30);
                return datums;
            }

            if (date.Date >= x3.Date && date.Date < x4.Date)
            {
                datums[0] = new DateTime(birthDate.Year, x3.Month, x3.Day);
                datums[1] = new DateTime(birthDate.Year, 9, 30);
                return datums;
            }
            else
            {
                // Any date not caught above is in October to December.
                datums[0] = new DateTime(birthDate.Year, x4.Month, x4.Day);
                datums[1] = new DateTime(birthDate.Year, 12, 31);
                return datums;
            }
        }

        /// <summary>
        /// Returns if patients age is inside the limits
        /// </summary>
        /// <param name="lowerLimit">Lower age limit</param>
        /// <param name="upperLimit">Upper age limit</param>
        /// <param name="ages">age to compare</param>
        /// <returns></returns>
        private static bool IsOutOfAgeLimits(string lowerLimit, string upperLimit, string[] ages)
        {
            //check for days
            if (lowerLimit.Contains("t"))
            {
                //we have something in day period limits
                if (ages[1].Contains("t"))
                {
                    //both of the patient ages are in day rates
                    if (Convert.ToInt32(lowerLimit.Substring(1)) > Convert.ToInt32(ages[1].Substring(1)))
                        return true;
                    else
                        return false;
                }
                else
                {
                    // The lower limit is in days, but the patient is already counted in years at
                    // quarter end, so the lower bound is met. Only the upper limit decides. A
                    // day-based upper limit with a year-based start age returns true, because the
                    // patient is older than any day count.
                    if (upperLimit.Contains("t"))
                    {
                        // Both values are day counts. The patient is out when the upper number is
                        // below the start age: an upper limit "t028" with a start age "t052" gives
                        // 28 < 52, which is true.
                        if (ages[0].Contains("t"))
                        {
                            //upper age only in rate day
                            if (Convert.ToInt32(upperLimit.Substring(1)) < Convert.ToInt32(ages[0].Substring(1)))
                                return true;
                            else
                                return false;
                        }
                        else
                            return true;
                    }
                    else
                    {
                        // Here the upper limit is in years. A patient still counted in days at
                        // quarter start is under any year limit and so inside.
                        if (ages[0].Contains("t"))
                            return false;
                        else
                        {
                            //one of the patent page limits is in day period
                            if (Convert.ToInt32(upperLimit.Substring(1)) < Convert.ToInt32(ages[0].Substring(1)))
                                return true;
                            else
                                return false;
                        }
                    }
                }
            }
            else
            {
                // The lower limit is in years. A patient still counted in days at quarter end has
                // not reached any year limit and is out.
                if (ages[1].Contains("t"))
                {
                    return true;
                }
                else
                {
                    // Too young when the lower limit is above the age at quarter end. For example,
                    // "j018" against an end age of "j017" gives 18 > 17, which is true.
                    if (Convert.ToInt32(lowerLimit.Substring(1)) > Convert.ToInt32(ages[1].Substring(1)))
                        return true;
                    else
                    {
                        // Here upperLimit is still read through Contains and Substring when the
                        // start age is in years, so it must not be null on that path.
                        if (ages[0].Contains("t"))
                            return false;
                        else
                        {
                            // Too old when the upper limit is below the age at quarter start. With
                            // limits "j018" and "j065", a start age of "j066" gives 65 < 66, which
                            // is true. Start age "j017" with end age "j018" passes both tests and
                            // returns false.
                            if (Convert.ToInt32(upperLimit.Substring(1)) < Convert.ToInt32(ages[0].Substring(1)))
                                return true;
                            else
                                return false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns if patients age is above a defined lower limit
        /// </summary>
        /// <param name="lowerLimit">Lower age limit</param>
        /// <param name="ages">Age to compare</param>
        /// <returns>true or false</returns>
        private static bool IsOutOfAgeLimit(string lowerLimit, string[] ages)
        {
            // Only the lower bound is checked, against the age at quarter end. The age reached
            // during the quarter is what must meet the limit.
            if (ages[1].Contains("t"))
            {
                if (lowerLimit.Contains("t"))
                {
                    // Both values are in days. For example, a lower limit "t028" with an end age
                    // "t014" gives 28 > 14, which is true, so the patient is out.
                    if (Convert.ToInt32(lowerLimit.Substring(1)) > Convert.ToInt32(ages[1].Substring(1)))
                        return true;
                    else
                        return false;
                }
                else
                {
                    // The patient is still counted in days, so a year-based lower limit has not
                    // been reached.
                    return true;
                }
            }
            else
            {
                // The patient is counted in years, so only a "j" limit is compared numerically.
                // Any other limit, such as one in days, counts as met and returns false.
                if (lowerLimit.Contains("j"))
                {
                    if (Convert.ToInt32(lowerLimit.Substring(1)) > Convert.ToInt32(ages[1].Substring(1)))
                        return true;
                    else
                        return false;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Returns patiens generated age as written text delimeted with " ".
        /// </summary>
        /// <param name="limit">String of age</param>
        /// <param name="upper">Upper Limit</param>
        /// <returns>Text for checkinformation</returns>
        private static string GetStringOfLimit(string limit, bool upper)
        {
            // The prefix letter is dropped and the rest parsed as a number. The prefix then picks
            // the Days or Years text.
            int age = 0;

            if (upper)
            {
                // Upper limits are shown as "Under" one more than the stored value. For example,
                // "j017" becomes the Under text, then 18, then the Years text. This matches
                // IsOutOfAgeLimits, which only flags values strictly above the limit.
                age = Convert.ToInt32(limit.Substring(1)) + 1;

                if (limit.Contains("t"))
                    return SR.DiagnosisRules_Under + " " + age.ToString(CultureInfo.CurrentCulture) + " " + SR.DiagnosisRules_Days;
                else
                    return SR.DiagnosisRules_Under + " " + age.ToString(CultureInfo.CurrentCulture) + " " + SR.DiagnosisRules_Years;
            }
            else
            {
                // Lower limits are shown as stored: "t028" becomes 28 followed by the Days text.
                age = Convert.ToInt32(limit.Substring(1));
                if (limit.Contains("t"))
                    return age.ToString(CultureInfo.CurrentCulture) + " " + SR.DiagnosisRules_Days;
                else
                    return age.ToString(CultureInfo.CurrentCulture) + " " + SR.DiagnosisRules_Years;
            }
        }

        #endregion

        #region Public functions

        /// <summary>
        /// Builds a CustomDiagnosis from the current property values, including the current
        /// Diagnosis. Ops is not passed on.
        /// </summary>
        public CustomDiagnosis ToCustomDiagnosis()
        {
            return new CustomDiagnosis(CustomId, CustomText, FK6003, FK6004, FK6006, FK6008, PatientId, ScheinId, UserId, CreateDate, this.Diagnosis);
        }

        public Dorrezo.Evlerio.Beo.Ops.CustomOps ToCustomOps()
        {
            // Builds a CustomOps from the shared identifying fields, the FK6004 property and the
            // current Ops. FK6003, FK6006, FK6008 and Diagnosis are not passed on.
            return new Dorrezo.Evlerio.Beo.Ops.CustomOps(CustomId, CustomText, FK6004, PatientId, ScheinId, UserId, CreateDate, this.Ops);
        }

        #region CheckAKR

        /// <summary>
        /// Returns a single note (number 0) that lists all coding-principles entries of the
        /// diagnosis, or null when the collection is null or empty.
        /// </summary>
        private ErrorMessage CheckAkr()
        {
            //Does diagnosis has AKR or no
            if (_Diagnosis.AmbulantCodingConventions != null && _Diagnosis.AmbulantCodingConventions.Count > 0)
            {
                //Prepear message;
                StringBuilder akrNotes = new StringBuilder();
                // The counter starts at 2, so it always equals the position of the next entry plus
                // one. "< Count" is therefore true for every entry before the second-to-last, and
                // those get ", ". The second-to-last gets " und ". The last matches Count + 1 and
                // gets nothing. For example, [a, b, c] gives "a, b und c", [a, b] gives "a und b",
                // and [a] gives "a".
                int counter = 2;
                foreach (string akrNote in _Diagnosis.AmbulantCodingConventions)
                {
                    akrNotes.Append(akrNote);

                    if (counter < _Diagnosis.AmbulantCodingConventions.Count)
                    {
                        akrNotes.Append(", ");
                    }
                    else if (_Diagnosis.AmbulantCodingConventions.Count > 1 && counter != _Diagnosis.AmbulantCodingConventions.Count + 1)
                    {
                        akrNotes.Append(" und ");
                    }
                    counter++;
                }

                // Trim removes any leading or trailing whitespace from the joined text.
                string message = akrNotes.ToString().Trim();

                // A single entry uses the singular template and more than one entry uses the
                // plural template. The joined text is the only format argument.
                if (_Diagnosis.AmbulantCodingConventions.Count == 1)
                {
                    message = string.Format(SR.DiagnosisRules_AkrInformation, message);
                }
                else
                {
                    message = string.Format(SR.DiagnosisRules_AkrInformations, message);
                }

                return new ErrorMessage(Dorrezo.Evlerio.Beo.Constant.ErrorMessageTypes.DiaRuleCheckMessage, ErrorSeverity.Note, 0, message);
            }
            else
            {
                //No AKR for this diagnosis -> do nothing.
                return null;
            }
        }
        #endregion
        #endregion

        #region Subclasses

        /// <summary>
        /// Cost centers.
        /// </summary>
        [Serializable]
        public class CostCenters
        {
            #region Fields
            /// <summary>
            /// Unique cost center identifier.</summary>
            private long[] _CostCenter;
            #endregion

            #region Constructor

            /// <summary>
            /// Constructor for serialization.
            /// </summary>
            public CostCenters()
            {
            }

            /// <summary>
            /// Keeps the caller's array reference. The parameterless constructor leaves the array
            /// null.
            /// </summary>
            public CostCenters(long[] costCenterIds)
            {
                _CostCenter = costCenterIds;
            }
            #endregion

            #region Properties
            /// <summary>
            /// Get or set simple list of Cost center Ids.
            ///
            /// Note: Must not contain empty elements at the end of the collection.</summary>
            [XmlArrayItem("CostCenter")]
            public long[] CostCenter
            {
                // XmlArrayItem writes each identifier as a "CostCenter" element inside the array
                // element.
                get
                {
                    return _CostCenter;
                }

                set
                {
                    _CostCenter = value;
                }
            }
            #endregion
        }

        /// <summary>
        /// Users.
        /// </summary>
        [Serializable]
        public class Users
        {
            #region Fields
            /// <summary>
            /// Unique user identifier.</summary>
            private long[] _User;
            #endregion


            #region Constructor

            /// <summary>
            /// Constructor for serialization.
            /// </summary>
            public Users()
            {
            }

            /// <summary>
            /// Keeps the caller's array reference. The parameterless constructor leaves the array
            /// null.
            /// </summary>
            public Users(long[] userIds)
            {
                _User = userIds;
            }
            #endregion

            #region Properties

            /// <summary>
            /// Get or set simple list of User Ids.
            ///
            /// Note: Must not contain empty elements at the end of the collection.</summary>
            [XmlArrayItem("User")]
            public long[] User
            {
                // XmlArrayItem writes each identifier as a "User" element inside the array
                // element.
                get
                {
                    return _User;
                }

                set
                {
                    _User = value;
                }
            }
            #endregion
        }
        #endregion
    }
}
