namespace Dorrezo.Evlerio.Module.Forms.UI
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Windows.Forms;
    using Dorrezo.Evlerio.Beo.PatientManagement;
    using Dorrezo.Evlerio.Beo.ScheinManagement;
    using Dorrezo.Evlerio.Client.Services;
    using Dorrezo.Evlerio.Security;

    /// <summary>
    /// The practice stamp field of a formular: shows the stamp lines of the selected cost center.
    /// </summary>
    [ToolboxItem(false)]
    public class SurgeryStamp : Label, IContextSensitiveControl
    {
        /// <summary>
        /// A new formular gets the stamp of the selected cost center; a stored one keeps its text.
        /// </summary>
        public void Initiate(Dorrezo.Evlerio.Beo.PatientManagement.Patient patient, KVK kvk, Schein schein, bool isNewFormular)
        {
            if (!isNewFormular) return;
            try
            {
                IUserManagementService svc = ServiceManager.GetService<IUserManagementService>();
                CostCenterBase costCenter = svc?.GetSelectedCostCenter();
                this.Text = costCenter?.StampLines == null ? string.Empty : string.Join(Environment.NewLine, costCenter.StampLines);
            }
            catch (Exception ex)
            {
                Trace.TraceWarning(ex.Message);
            }
        }
    }
}
