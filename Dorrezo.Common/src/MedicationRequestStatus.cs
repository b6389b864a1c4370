public enum MedicationRequestStatus
{
    /// <summary>
    /// 0 means not set. on_hold and entered_in_error stand for the hyphenated FHIR codes. The
    /// explicit numbers do not follow any single order, so new members need new values.
    /// </summary>
    undefined = 0,      // Undefined status - FHIR: not set.  
    active = 1,         // The prescription is 'actionable', but not all actions that are implied by it have occurred yet 
    on_hold = 2,        // Actions implied by the prior have occurred, but additional actions are deferred
    cancelled = 3,      // The prescription is no longer active. None of the as-of-yet unperformed parts of it should be performed
    completed = 4,       // All activities have been completed (the dose have been administered)
    entered_in_error = 5,// entered in error
    stopped = 6,        // Actions implied by the prescription are to be permanently halted
    draft = 7,          // The prescription is not yet 'actionable'
    unknown = 8         // The authoring/source system does not know which of the status values currently applies for this Request.Note: This concept is not to be used for "other" - one of the listed statuses is presumed to apply it's just not known which one.

}
