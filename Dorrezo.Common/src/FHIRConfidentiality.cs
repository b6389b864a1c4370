public enum FHIRConfidentiality
{
    Undefined = 0,
    /// <summary>
    /// Names are the single-letter codes of the HL7 v3 Confidentiality code system. Values 1 to 6
    /// follow that list in alphabetical order, and 0 means not set. Parsing by name needs the exact
    /// capital letter.
    /// </summary>
    U = 1,  // http://terminology.hl7.org/CodeSystem/v3-Confidentiality - Code U - Display: unrestricted    - Definition: None
    L = 2,  // http://terminology.hl7.org/CodeSystem/v3-Confidentiality - Code L - Display: low           - Definition: Restricted to those with a low level of confidentiality. None as per HL7
    M = 3,  // http://terminology.hl7.org/CodeSystem/v3-Confidentiality - Code M - Display: moderate      - Definition: Restricted to those with a moderate level of confidentiality. None as per HL7
    N = 4,  // http://terminology.hl7.org/CodeSystem/v3-Confidentiality - Code N - Display: normal        - Definition: None
    R = 5,  // http://terminology.hl7.org/CodeSystem/v3-Confidentiality - Code R - Display: restricted    - Definition: None
    V = 6  // http://terminology.hl7.org/CodeSystem/v3-Confidentiality - Code V - Display: very restrictive -Definition: Restricted to those with a very high level of confidentiality. None as per HL7
}
