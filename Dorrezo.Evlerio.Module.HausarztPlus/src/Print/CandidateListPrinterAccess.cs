/*
 * Shows a candidate list document in a modal print preview that takes the main window's size and
 * has its page setup tool switched off. The static entry point owns the dialog and disposes it
 * after it closes. The nested dialog disables the tool once the base dialog has loaded its
 * toolbar.
 */
#region
using System;
using System.Diagnostics;
using System.Drawing.Printing;
using Dorrezo.Evlerio.Beo.Common;
using static Dorrezo.Evlerio.Client.AppRuntime;
using Dorrezo.Evlerio.Client.Services;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.Printing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.HausarztPlus;
#endregion

namespace Dorrezo.Evlerio.Module.HausarztPlus.Print
{

    internal abstract class CandidateListPrinterAccess
    {
        internal static void PreviewPrintDocument(CandidateListDocument doc)
        {
            Form f = new CandidateListPrintPreviewDialog();
            f.Size = Dorrezo.Evlerio.Client.AppRuntime.MainWindow.Size;
            f.StartPosition = FormStartPosition.CenterParent;

            (f as CandidateListPrintPreviewDialog).Document = doc;

            try
            {
                // Modal; the finally block disposes the form whether ShowDialog returns or throws.
                f.ShowDialog();
            }
            finally
            {
                f.Dispose();
            }
        }

        /// <summary>
        /// Preview dialog whose only addition is switching off the page setup tool on load.
        /// </summary>
        class CandidateListPrintPreviewDialog : UltraPrintPreviewDialog
        {
            internal CandidateListPrintPreviewDialog()
                : base()
            {
            }

            protected override void OnLoad(EventArgs e)
            {
                base.OnLoad(e);
                try
                {
                    // GetType yields the runtime type, so BaseType is UltraPrintPreviewDialog, and
                    // its non-public toolbar field is read by reflection. If that field does not
                    // exist, the method leaves the toolbar untouched, and any exception is only
                    // written to the trace.
                    var p = base.GetType().BaseType.GetField("ultraToolbarsManager1", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                    if (p == null) return;
                    var tbm = p.GetValue(this) as UltraToolbarsManager;
                    if (tbm != null && !tbm.Tools.Exists("Page Setup")) return;
                    
                    tbm.Tools["Page Setup"].SharedProps.Enabled = false;
                }
                catch (System.Exception x)
                {
                    Trace.WriteLine(x.Message);
                }
            }
        }
    }
}
