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

    /// <summary>A print preview of a document, shown in the plain preview dialog.</summary>
    public class UltraPrintPreviewDialog : Component
    {
        public UltraPrintPreviewDialog() { }
        public UltraPrintPreviewDialog(IContainer container) : this() { container?.Add(this); }

        public PrintDocument Document { get; set; }
        public string Text { get; set; }
        /// <summary>The look of the dialog's toolbar; the plain dialog has one look.</summary>
        public Infragistics.Win.UltraWinToolbars.ToolbarStyle Style { get; set; }

        public DialogResult ShowDialog() { return ShowDialog(null); }
        public DialogResult ShowDialog(IWin32Window owner)
        {
            using (PrintPreviewDialog dialog = new PrintPreviewDialog())
            {
                dialog.Document = Document;
                dialog.Text = Text ?? Resources.Customizer.GetString("PrintPreview_DialogCaption", "Print Preview");
                return dialog.ShowDialog(owner);
            }
        }
    }
}
