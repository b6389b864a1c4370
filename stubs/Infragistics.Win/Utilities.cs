// Stand-in for Infragistics.Win: Utilities, the shared helpers; here the timer factory the
// controls' keyboard search uses.
using System.Windows.Forms;

namespace Infragistics.Win
{
    public static class Utilities
    {
        /// <summary>A Windows Forms timer, stopped, with the default interval.</summary>
        public static Timer CreateTimer()
        {
            return new Timer();
        }
    }
}
