/*
 * Opens a benefit list document in a modal print preview sized like the application's main window.
 * The preview subclass turns off the Page Setup tool once the dialog has loaded, reaching the base
 * dialog's private toolbar manager through reflection.
 */
namespace Dorrezo.Evlerio.Module.Accounting.DailyStatistic
{
    #region Using

    using System;
    using System.Diagnostics;
    using System.Drawing.Printing;
    using System.Reflection;
    using Dorrezo.Evlerio.Security;
    using Dorrezo.Evlerio.Services.Printing.Common;
    using Dorrezo.Evlerio.Services.Printing.UI.Contract;
    using Dorrezo.Evlerio.Client;
    using Infragistics.Win.Printing;
    using Infragistics.Win.UltraWinToolbars;

    #endregion

    /// <summary>
    /// Provides the standard entry points for printing benefit lists.
    /// </summary>
    internal abstract class BenefitListPrinterAccess
    {
        #region Methods

        /// <summary>
        /// The using block disposes the dialog as soon as the modal ShowDialog call returns.
        /// </summary>
        internal static void PreviewPrintDocument(BenefitListDocument doc)
        {
            using (BenefitListPrintPreviewDialog preview = new BenefitListPrintPreviewDialog())
            {
                preview.Size = AppRuntime.MainWindow.Size;
                preview.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                preview.Document = doc;
                ((System.Windows.Forms.Form)preview).ShowDialog();
            }
        }

        #endregion

        #region BenefitListPrintPreviewDialog Class

        /// <summary>
        /// Exists only to change the base preview dialog's toolbar after it loads.
        /// </summary>
        private class BenefitListPrintPreviewDialog : UltraPrintPreviewDialog
        {
            #region CTOR

            internal BenefitListPrintPreviewDialog() { }

            #endregion

            #region Overidden Methods

            protected override void OnLoad(System.EventArgs e)
            {
                // The base OnLoad has to run first, so that the toolbar and its tools exist before
                // they are changed.
                base.OnLoad(e);

                try
                {
                    // Reads the private field ultraToolbarsManager1 declared on the base dialog
                    // type. If it is not found, the dialog keeps its default tools.
                    FieldInfo fi = this.GetType().BaseType.GetField("ultraToolbarsManager1", BindingFlags.Instance | BindingFlags.NonPublic);
                    if (fi == null) return;

                    UltraToolbarsManager ts = fi.GetValue(this) as UltraToolbarsManager;

                    if (ts != null && !ts.Tools.Exists("Page Setup"))
                        return;

                    ts.Tools["Page Setup"].SharedProps.Enabled = false;
                }
                catch (Exception ex)
                {
                    // Reflection or toolbar errors are only traced, so the preview still opens.
                    Trace.WriteLine(ex.Message);
                }
            }

            #endregion
        }

        #endregion
    }
}
