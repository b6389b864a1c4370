/// <summary>
/// Reasons a value is missing, numbered 1 to 15; zero, DataIsNotAbsent, is also the default and
/// means the value is present.
/// </summary>
public enum DataAbsentReason
{
    DataIsNotAbsent = 0,// Die Daten sind nicht abwesend 
    unknown = 1,
    asked_unknown = 2,
    temp_unknown = 3,
    not_asked = 4,
    asked_declined = 5,
    masked = 6,
    not_applicable = 7,
    unsupported = 8,
    as_text = 9,
    error = 10,
    not_a_number = 11,
    negative_infinity = 12,
    positive_infinity = 13,
    not_performed = 14,
    not_permitted = 15
}
