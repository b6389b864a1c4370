using System.ComponentModel;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Patient.PrintPatientList
{
    partial class PatientListPrintDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"><c>true</c> if managed resources should be disposed; otherwise, <c>false</c>.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PatientListPrintDialog));

            Druckauswahl = new Infragistics.Win.Misc.UltraGroupBox();
            radioButton3 = new RadioButton();
            radioButton2 = new RadioButton();
            radioButton1 = new RadioButton();

            ContentPanel.SuspendLayout();
            ((ISupportInitialize)(Druckauswahl)).BeginInit();
            ((Control)(Druckauswahl)).SuspendLayout();
            SuspendLayout();
            // 
            // ContentPanel
            // 
            ContentPanel.Controls.Add(Druckauswahl);
            resources.ApplyResources(ContentPanel, "ContentPanel");
            // 
            // BtnPanel
            // 
            resources.ApplyResources(BtnPanel, "BtnPanel");
            // 
            // Druckauswahl
            // 
            ((Control)(Druckauswahl)).Controls.Add(radioButton3);
            ((Control)(Druckauswahl)).Controls.Add(radioButton2);
            ((Control)(Druckauswahl)).Controls.Add(radioButton1);
            resources.ApplyResources(Druckauswahl, "Druckauswahl");
            ((Control)(Druckauswahl)).Name = "Druckauswahl";
            // 
            // radioButton3
            // 
            resources.ApplyResources(radioButton3, "radioButton3");
            radioButton3.Name = "radioButton3";
            radioButton3.UseVisualStyleBackColor = true;
            // 
            // radioButton2
            // 
            resources.ApplyResources(radioButton2, "radioButton2");
            radioButton2.Name = "radioButton2";
            radioButton2.UseVisualStyleBackColor = true;
            // 
            // radioButton1
            // 
            resources.ApplyResources(radioButton1, "radioButton1");
            radioButton1.Checked = true;
            radioButton1.Name = "radioButton1";
            radioButton1.TabStop = true;
            radioButton1.UseVisualStyleBackColor = true;
            // 
            // PatientListPrintDialog
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Name = "PatientListPrintDialog";
            ContentPanel.ResumeLayout(false);
            ((ISupportInitialize)(Druckauswahl)).EndInit();
            ((Control)(Druckauswahl)).ResumeLayout(false);
            ((Control)(Druckauswahl)).PerformLayout();
            ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraGroupBox Druckauswahl;
        private RadioButton radioButton3;
        private RadioButton radioButton2;
        private RadioButton radioButton1;

    }
}
