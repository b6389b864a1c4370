namespace Dorrezo.Evlerio.Module.Medication.MedicationStatistics
{
    using System.ComponentModel;
    using System.Globalization;
    using System.Text;
    using System.Windows.Forms;

    using Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract;

    /// <summary>
    /// Summary of a contract's prescriptions: full costs, patients, the estimated payment level and
    /// payment, and the costs per prescription category. Amounts come in cents.
    /// </summary>
    [ToolboxItem(false)]
    public class SummaryControl : AbstractSummaryControl, ISummaryControl
    {
        private readonly Label _Text = new Label();

        public SummaryControl()
        {
            _Text.Dock = DockStyle.Fill;
            _Text.Padding = new Padding(6);
            Controls.Add(_Text);
        }

        void ISummaryControl.Load(Summary summary)
        {
            CurrentSummary = summary;
            if (summary == null)
            {
                _Text.Text = string.Empty;
                return;
            }
            CultureInfo culture = CultureInfo.CurrentUICulture;
            StringBuilder text = new StringBuilder();
            text.AppendLine("Verordnungskosten gesamt: " + (summary.FullCosts / 100.0).ToString("c", culture));
            text.AppendLine("Patienten: " + summary.PatientsCount.ToString(culture));
            text.AppendLine("Geschätzte Vergütungsstufe: " + summary.EstimatedPaymentLevel.ToString(culture));
            text.AppendLine("Geschätzte Vergütung: " + (summary.EstimatedPayment / 100.0).ToString("c", culture));
            if (summary.PrescriptionParts != null && summary.PrescriptionParts.Items != null)
            {
                text.AppendLine();
                foreach (PrescriptionPart part in summary.PrescriptionParts.Items)
                {
                    text.AppendLine(string.Format(culture, "{0}: {1} Verordnungen, {2} ({3:P1})",
                        part.Category, part.Amount, (part.AbsoluteCosts / 100.0).ToString("c", culture), part.PercentageCosts));
                }
            }
            _Text.Text = text.ToString();
        }
    }
}
