// Stand-in for the Infragistics.Win assembly: written from this project's callers, runs on plain
// Windows Forms under Mono.
using System.Windows.Forms;

namespace Infragistics.Win.IGControls
{
    public enum MenuStyle { Standard, Office2003, VisualStudio2005, Office2007 }

    /// <summary>A context menu with a drawing style.</summary>
    public class IGContextMenu : ContextMenu
    {
        public MenuStyle Style { get; set; }
    }
}
