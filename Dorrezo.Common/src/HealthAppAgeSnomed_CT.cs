/// <summary>
/// Age stages with explicit large values; no member equals 0, the default.
/// </summary>
public enum HealthAppAgeSnomed_CT
{
    Infancy = 3_658_006,
    Childhood = 255_398_004,
    Adolescence = 263_659_003,
    Adulthood = 41_847_000,
    Old_age = 271_872_005
}
