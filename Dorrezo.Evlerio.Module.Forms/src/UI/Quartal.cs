namespace Dorrezo.Evlerio.Module.Forms.UI
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Dorrezo.Evlerio.Beo.PatientManagement;
    using Dorrezo.Evlerio.Beo.ScheinManagement;

    /// <summary>
    /// The quarter field of a receipt ("quarter/year"): the quarter of the schein, else of today.
    /// </summary>
    [ToolboxItem(false)]
    public class Quartal : Label, IContextSensitiveControl
    {
        /// <summary>
        /// A new formular shows the quarter of the schein's start (or of today); a stored one keeps
        /// its text.
        /// </summary>
        public void Initiate(Dorrezo.Evlerio.Beo.PatientManagement.Patient patient, KVK kvk, Schein schein, bool isNewFormular)
        {
            if (!isNewFormular) return;
            DateTime date = schein != null ? schein.ValidFrom : DateTime.Today;
            this.Text = string.Format("{0}/{1:yyyy}", (date.Month - 1) / 3 + 1, date);
        }
    }
}
