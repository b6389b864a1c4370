namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.Medications
{
    using Dorrezo.Evlerio.Services.Dmp.Contract;

    partial class MedicationOstControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._grpMedication = new System.Windows.Forms.GroupBox();
            this._layout = new System.Windows.Forms.TableLayoutPanel();
            this._lblCurrentMedication = CreateLabel("Aktuelle osteoporosespezifische Medikation:");
            this._lblMedicationDuration = CreateLabel("Dauer der osteoporosespezifischen Medikation:");
            this._pnlCurrentMedication = CreatePanel("_pnlOstCurrentMedication");
            this._pnlMedicationDuration = CreatePanel("_pnlOstMedicationDuration");

            this._pnlCurrentMedication.Controls.Add(CreateRadio("Bisphosphonate", DmpOstMedication.Bisphosphonate, this._currentMedication_CheckedChanged));
            this._pnlCurrentMedication.Controls.Add(CreateRadio("Denosumab", DmpOstMedication.Denosumab, this._currentMedication_CheckedChanged));
            this._pnlCurrentMedication.Controls.Add(CreateRadio("Raloxifen", DmpOstMedication.Raloxifen, this._currentMedication_CheckedChanged));
            this._pnlCurrentMedication.Controls.Add(CreateRadio("Teriparatid", DmpOstMedication.Teriparatid, this._currentMedication_CheckedChanged));
            this._pnlCurrentMedication.Controls.Add(CreateRadio("Keine osteoporosespezifische Medikation", DmpOstMedication.None, this._currentMedication_CheckedChanged));
            this._pnlCurrentMedication.Controls.Add(CreateRadio("Patientin mit Hormonersatztherapie", DmpOstMedication.HormoneReplacementTherapy, this._currentMedication_CheckedChanged));

            this._pnlMedicationDuration.Controls.Add(CreateRadio("Vor dem abgeschlossenen 3. Jahr abgebrochen", DmpOstMedicationDuration.AbortedBeforeThreeYears, this._medicationDuration_CheckedChanged));
            this._pnlMedicationDuration.Controls.Add(CreateRadio("Nach drei Jahren abgeschlossen", DmpOstMedicationDuration.CompletedAfterThreeYears, this._medicationDuration_CheckedChanged));
            this._pnlMedicationDuration.Controls.Add(CreateRadio("Aktuell andauernd, seit weniger als drei Jahren", DmpOstMedicationDuration.OngoingLessThanThreeYears, this._medicationDuration_CheckedChanged));
            this._pnlMedicationDuration.Controls.Add(CreateRadio("Aktuell andauernd, Fortführung über drei Jahre hinaus", DmpOstMedicationDuration.OngoingBeyondThreeYears, this._medicationDuration_CheckedChanged));
            this._pnlMedicationDuration.Controls.Add(CreateRadio("Keine osteoporosespezifische Medikation durchgeführt", DmpOstMedicationDuration.NeverPerformed, this._medicationDuration_CheckedChanged));

            this._layout.ColumnCount = 2;
            this._layout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 310F));
            this._layout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._layout.Dock = System.Windows.Forms.DockStyle.Fill;
            this._layout.AutoSize = true;
            this._layout.Controls.Add(this._lblCurrentMedication, 0, 0);
            this._layout.Controls.Add(this._pnlCurrentMedication, 1, 0);
            this._layout.Controls.Add(this._lblMedicationDuration, 0, 1);
            this._layout.Controls.Add(this._pnlMedicationDuration, 1, 1);

            this._grpMedication.Text = "Osteoporosespezifische Medikation";
            this._grpMedication.Dock = System.Windows.Forms.DockStyle.Top;
            this._grpMedication.AutoSize = true;
            this._grpMedication.Controls.Add(this._layout);

            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this._grpMedication);
            this.Dock = System.Windows.Forms.DockStyle.Top;
            this.AutoSize = true;
            this.Name = "MedicationOstControl";
        }

        private System.Windows.Forms.GroupBox _grpMedication;
        private System.Windows.Forms.TableLayoutPanel _layout;
        private System.Windows.Forms.Label _lblCurrentMedication;
        private System.Windows.Forms.Label _lblMedicationDuration;
        private System.Windows.Forms.FlowLayoutPanel _pnlCurrentMedication;
        private System.Windows.Forms.FlowLayoutPanel _pnlMedicationDuration;
    }
}
