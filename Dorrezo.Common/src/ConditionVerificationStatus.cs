namespace Dorrezo.Common.FHIR.DiMus_Common
{
public enum ConditionVerificationStatus
{
    /// <summary>
    /// 0 means not set. entered_in_error stands for the hyphenated code.
    /// </summary>
    Undefined = 0,          // nicht gesetzt
    unconfirmed = 1,        // unconfirmed : there is not sufficient diagnostic and/or clinical evidence to treat this as a confirmed condition
    provisional = 2,
    differential = 3,
    confirmed = 4,
    refuted = 5,
    entered_in_error = 6
}
}
