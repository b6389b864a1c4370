// Stand-in for the Infragistics.Win.Printing assembly: written from this project's callers, runs on
// plain Windows Forms under Mono.
using System.ComponentModel;
using System.Drawing.Printing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.Printing
{
    /// <summary>The texts the print preview shows; ResourceCustomizer replaces them.</summary>
    public static class Resources
    {
        public static ResourceCustomizer Customizer { get; } = new ResourceCustomizer();
    }

    /// <summary>A print preview of a document: the plain preview dialog, which subclasses may adjust when it loads.</summary>
    public class UltraPrintPreviewDialog : PrintPreviewDialog
    {
        public UltraPrintPreviewDialog() { Text = Resources.Customizer.GetString("PrintPreview_DialogCaption", "Print Preview"); }
        public UltraPrintPreviewDialog(IContainer container) : this() { container?.Add(this); }

        /// <summary>The look of the dialog's toolbar; the plain dialog has one look.</summary>
        public Infragistics.Win.UltraWinToolbars.ToolbarStyle Style { get; set; }
    }
}
