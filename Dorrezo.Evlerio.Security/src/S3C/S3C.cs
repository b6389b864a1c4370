using Dorrezo.Evlerio.Beo.Common;
namespace Dorrezo.Evlerio.Security.S3C
{
    #region Enums

    /// <summary>
    /// Values start at 1, so default(S3CType) is 0 and matches no named member.
    /// </summary>
    public enum S3CType
    {
        VD = 1,
        AM = 2,
        BQ = 3,
        KL = 4
    }

    public enum S3CContext
    {
        Undefined = 0,
        // An information lookup (numbered clear of the members after IMM).
        Information = 6,
        VD = 1,
        BQ = 2,
        AM = 3,
        IMM = 4,
        /// <summary>Prefill when a form is loaded</summary>
        Formular,
        /// <summary>Bullets of the medication search: a package, an ATC, and the inpatient physician's context.</summary>
        AMBullet = 7,
        AMAtcBullet,
        PhysicianInpatientContext,
    }

    public enum S3CAMContextType
    {
        PCN = 0,
        ATC4 = 1,
        ATC5 = 2,
        Agent = 3,
        AgentGroup = 4,
        PrescriptionGroup = 5
    }

    public enum S3CConjunction
    {
        /// <summary>
        /// Members carry implicit values 0 to 4 in declaration order, so inserting or reordering
        /// them changes stored numbers.
        /// </summary>
        undefined,
        and,
        or,
        not,
        eq
    }

    public enum S3CGender
    {
        /// <summary>
        /// No member has value 0, so an unset field holds a value outside the named set.
        /// </summary>
        m = 1, f = 2, d = 3, u = 4, x = 5
    }

    public enum S3CTimeUnit
    {
        None = 0,
        Day = 1,
        Week = 2,
        Month = 3,
        Year = 4,
        Quarter = 5,
        Endless = 6
    }

    public enum S3CAlternatives
    {
        None = 0,
        ATC4 = 1,
        ATC5 = 2,
        PZN = 3
    }

    public enum S3CAlternativeType
    {
        None = 0,
        Add = 1,
        AddMultiple = 2,
        ReplacePCNATC = 3
    }

    public enum S3CDoctorType
    {
        FamilyDoctor = 1,
        Consultant = 2
    }

    public enum S3CKindOfRegistration
    {
        None = 0,
        WithConfirmation = 1,
        WithLE = 2,
        Automatically = 3,
        WithoutConfirmation = 4,
        // Registration states 049's contract views check: the patient takes part, a cancellation
        // is proposed, the provider takes part for patients in need of care.
        Participate = 5,
        CancelProposition = 6,
        PflegebeduerftigeTeilnehmen = 7
    }

    public enum S3CKindOfInfo
    {
        Info = 1,
        SilentQuestion = 2,
        Error = 3,
        /// <summary>
        /// Error and Question share the value 3, so a stored 3 converts back to a single name and
        /// the two cannot be told apart.
        /// </summary>
        Question = 3,
        Hint = 4,
        // The contract-ending notice of 100's contract views.
        ContractEnding = 5
    }

    #endregion Enums
}
