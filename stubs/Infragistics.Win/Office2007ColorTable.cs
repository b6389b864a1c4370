// Stand-in for the Infragistics.Win assembly: written from this project's callers, runs on plain
// Windows Forms under Mono.
using System.Drawing;

namespace Infragistics.Win
{
    public enum Office2007ColorScheme { Blue, Black, Silver, Custom }

    /// <summary>The colour scheme that the Office 2007 styled controls draw with.</summary>
    public static class Office2007ColorTable
    {
        public static Office2007ColorScheme ColorScheme { get; set; }

        public static class Colors
        {
            public static Color RibbonTabAreaBackColorGradientLight
            {
                get { return ColorScheme == Office2007ColorScheme.Black ? Color.FromArgb(83, 83, 83) : ColorScheme == Office2007ColorScheme.Silver ? Color.FromArgb(235, 238, 242) : Color.FromArgb(219, 230, 244); }
            }
            public static Color RibbonTabAreaBackColorGradientDark
            {
                get { return ColorScheme == Office2007ColorScheme.Black ? Color.FromArgb(53, 53, 53) : ColorScheme == Office2007ColorScheme.Silver ? Color.FromArgb(208, 212, 221) : Color.FromArgb(191, 219, 255); }
            }
        }
    }
}
