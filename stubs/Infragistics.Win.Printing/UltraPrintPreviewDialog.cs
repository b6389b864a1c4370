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

        /// <summary>Raised before the document goes to the printer; Cancel stops the print.</summary>
        public event PrintingEventHandler Printing;

        /// <summary>Raised after the document went to the printer.</summary>
        public event System.EventHandler Printed;

        private PrintDocument watched;

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            watched = Document;
            if (watched != null) { watched.BeginPrint += OnBeginPrint; watched.EndPrint += OnEndPrint; }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (watched != null) { watched.BeginPrint -= OnBeginPrint; watched.EndPrint -= OnEndPrint; watched = null; }
            base.OnFormClosed(e);
        }

        // The preview renders the document too; only a print to the printer raises the events.
        private void OnBeginPrint(object sender, PrintEventArgs e)
        {
            if (e.PrintAction != PrintAction.PrintToPrinter) return;
            PrintingEventArgs args = new PrintingEventArgs();
            Printing?.Invoke(this, args);
            e.Cancel = args.Cancel;
        }

        private void OnEndPrint(object sender, PrintEventArgs e)
        {
            if (e.PrintAction == PrintAction.PrintToPrinter && !e.Cancel) Printed?.Invoke(this, System.EventArgs.Empty);
        }
    }

    /// <summary>A print preview of a document inside a form: the plain preview control.</summary>
    public class UltraPrintPreviewControl : PrintPreviewControl { }

    public class PrintingEventArgs : CancelEventArgs { }

    public delegate void PrintingEventHandler(object sender, PrintingEventArgs e);
}
