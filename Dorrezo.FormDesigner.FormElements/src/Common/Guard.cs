namespace Dorrezo.FormDesigner.Common
{
    /// <summary>
    /// The form designer's argument checks: those of Dorrezo.Common.Guard.
    /// </summary>
    internal sealed class Guard : Dorrezo.Common.Guard
    {
    }
}
