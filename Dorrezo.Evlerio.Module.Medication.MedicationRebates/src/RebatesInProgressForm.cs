/*
 * Borderless progress form that plays an animation while rebates processing runs. On load it
 * writes the SR.MedInProgress bytes to a new temp file and points the animation control at it; on
 * close it stops playback, clears the file name and deletes the file, writing any failure to the
 * trace instead of throwing.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client;
using Infragistics.Win.Misc.CommonControls;

namespace Dorrezo.Evlerio.Module.Medication.MedicationRebates
{
    /// <summary>
    /// This form announces the and waites until the home plus rebates processing has finished.
    /// </summary>
    [ToolboxItem(false)]
    public partial class RebatesInProgressForm : Form
    {
        /// <summary>
        /// Constructs an instance of RebatesInProgressForm.
        /// </summary>
        public RebatesInProgressForm()
        {
            InitializeComponent();

            if (AppRuntime.ContentManager != null)
            {
                Icon = AppRuntime.ContentManager.ApplicationIcon;
            }
        }

        /// <inheritdoc />
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // In the designer no temp file is made, so _TempFileName stays null and the delete on
            // close fails into the trace.
            if (DesignMode) return;

            _TempFileName = Path.GetTempFileName();

            File.WriteAllBytes(_TempFileName, SR.MedInProgress);

            animationControl1.FileName = _TempFileName;
        }

        /// <inheritdoc />
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);

            try
            {
                animationControl1.Stop();
                animationControl1.FileName = string.Empty;
                File.Delete(_TempFileName);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Set only in OnLoad; null if the form closes without having loaded at runtime.
        /// </summary>
        private string _TempFileName;
    }
}
