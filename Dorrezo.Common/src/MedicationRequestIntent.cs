public enum MedicationRequestIntent
{
    /// <summary>
    /// 0 means not set. The underscores in the names stand for the hyphens in the FHIR codes, such
    /// as original-order. Values 1 to 8 follow the FHIR code order and must stay stable.
    /// </summary>
    undefined = 0,      //  Intent not set
    proposal = 1,       // The request is a suggestion made by someone/something that doesn't have an intention to ensure it occurs and without providing an authorization to act
    plan = 2,           // The request represents an intention to ensure something occurs without providing an authorization for others to act.
    order = 3,          // The request represents a request/demand and authorization for action
    original_order = 4, // The request represents the original authorization for the medication request.
    reflex_order = 5,   // The request represents an automatically generated supplemental authorization for action based on a parent authorization together with initial results of the action taken against that parent authorization.
    filler_order = 6,   // The request represents the view of an authorization instantiated by a fulfilling system representing the details of the fulfiller's intention to act upon a submitted order.
    instance_order = 7, // The request represents an instance for the particular order, for example a medication administration record.
    option = 8          // The request represents a component or option for a RequestGroup that establishes timing, conditionality and/or other constraints among a set of requests
}
