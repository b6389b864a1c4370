/*
 * Shows a participation list document in a modal print preview that is the size of the main window
 * and centred on its parent. When the dialog loads, it reads a non-public toolbar manager field of
 * the base preview dialog through reflection and disables its "Page Setup" tool, so the page
 * settings cannot be changed from the preview.
 */
using System;
using System.Diagnostics;
using System.Drawing.Printing;
using System.Windows.Forms;
using Infragistics.Win.Printing;
using Infragistics.Win.UltraWinToolbars;
using Dorrezo.Evlerio.Client;

namespace Dorrezo.Evlerio.Module.HausarztPlus.PatientContractManagement
{
	/// <summary>
	/// Helper class for the PatientParticipationPrintControl.
	/// </summary>
	internal abstract class PatientParticipationPrinterAccess
	{
		// no instances necessary
		protected PatientParticipationPrinterAccess() { }

		#region Internal methods and nested types ---
		internal static void PreviewPrintDocument(PatientParticipationListDocument doc)
		{
			PatientParticipationPreviewDialog pp = new PatientParticipationPreviewDialog();
            pp.Size = AppRuntime.MainWindow.Size;
			pp.StartPosition = FormStartPosition.CenterParent;
			pp.Document = doc;
			pp.ShowDialog();
			// A form shown with ShowDialog is not disposed when it closes, so it is released here.
			pp.Dispose();
		}

		private class PatientParticipationPreviewDialog : UltraPrintPreviewDialog
		{
			#region Constructor ------
			internal PatientParticipationPreviewDialog() : base() { }
			#endregion

            #region Protected methods ---
            protected override void OnLoad(EventArgs e)
            {
                base.OnLoad(e);

                try
                {
                    // GetType returns the runtime dialog type, and its BaseType is
                    // UltraPrintPreviewDialog, which declares the private field. GetField does not
                    // find private fields of a base class through a derived type, which is why the
                    // lookup goes through BaseType.
                    System.Reflection.FieldInfo field = 
                        base.GetType().BaseType.GetField("ultraToolbarsManager1", 
                                          System.Reflection.BindingFlags.NonPublic | 
                                          System.Reflection.BindingFlags.Instance);
                    // If the field is not found, or the tool does not exist, the preview is left
                    // unchanged.
                    if (field == null) return;

                    UltraToolbarsManager toolbarsManager = field.GetValue(this) as UltraToolbarsManager;
                    if ((toolbarsManager != null) &&
                          (toolbarsManager.Tools.Exists("Page Setup") == false)) return;

                    toolbarsManager.Tools["Page Setup"].SharedProps.Enabled = false;
                }
                catch (Exception ex)
                {
                    // Any exception from the reflection or the tool access is only written to
                    // trace, so the preview still opens.
                    Trace.WriteLine(ex.Message);
                }
            }
            #endregion Protected methods
        }
		#endregion Internal methods and nested types -----
	}
}
