namespace Dorrezo.Common.FHIR.DiMus_Common
{
public enum ConditionClinicalStatus
{
    /// <summary>
    /// Clinical status axis of a FHIR condition. 0 means not set, and the numbers 1 to 6 follow the
    /// order of the FHIR codes. resolved is the terminal state. Keep values stable if they are
    /// stored.
    /// </summary>
    Undefined = 0,      // Nicht gesetzt
    active = 1,         // active : the subject is currently experiencing the symptoms of the condition or there is evidence of the condition.
    recurrence = 2,     // recurrence : the subject is experiencing a re-occurrence or repeating of a previous finding.For example, "Migraine, recurrent." or "Urinary Tract Infection, recurrent."
    relapse = 3,        // relapse : the subject is experiencing a return of a condition, or signs and symptoms after a period of improvement or remission.For example, "Relapsing Remitting Multiple Sclerosis."
    inactive = 4,       // inactive : the subject is no longer experiencing the symptoms of the condition or there is no longer evidence of the condition.
    remission = 5,      // remission : the subject is no longer experiencing the symptoms of the condition, but there is a risk of the symptoms returning.For example, "Cancer in remission."
    resolved = 6        // resolved : the subject is no longer experiencing the symptoms of the condition and there is no risk of the symptoms returning. This is the termination state for the 'clinicalstatus' axis.
}
}
