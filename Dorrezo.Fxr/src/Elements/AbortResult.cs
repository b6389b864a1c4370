/*
 * Three outcomes an abort request can return; Nothing is zero and so the default value.
 */
namespace Dorrezo.Fxr.Elements
{
    public enum AbortResult
    {
        Nothing,
        CancelAbort,
        DontAskForSaving
    }
}
