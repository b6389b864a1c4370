using System.Drawing;

namespace Dorrezo.Evlerio.Services.Communication.TelematicsModule
{
    /// <summary>
    /// The look the module's controls share: the border colour of the communication view's tree
    /// and panels (CommunicationView), which the grids draw their border in too.
    /// </summary>
    internal static class The
    {
        public static readonly Color BorderColor = Color.FromArgb(127, 157, 185);
    }
}
