/// <summary>
/// Light states; ResponseHelper adds 2 to parsed ImpfAmpel values 0 to 3.
/// </summary>
public enum ImpfdocNEAmpelStatus
{
    NoConnection = 0,
    ResponseWithoutSuccess = 1,
    Unknown_Blue = 2,
    NeedsAction_Red = 3,
    NeedsActionInNearFuture_Yellow = 4,
    NoActionNeeded_Green = 5
}
