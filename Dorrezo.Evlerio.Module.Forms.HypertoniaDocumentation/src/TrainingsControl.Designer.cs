using Resources = Dorrezo.Evlerio.Module.Forms.HypertoniaDocumentation.SR;

namespace Dorrezo.Evlerio.Module.Forms.HypertoniaDocumentation
{
    partial class TrainingsControl
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TrainingsControl));
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.cbPreOther = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbPreHypertony = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbPreDiabetis = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbPreSmoker = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbPreFitLine = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.cbOther = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbHypertony = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbDiabetis = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbSmoker = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbFitLine = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.cbPreOther);
            this.ultraGroupBox1.Controls.Add(this.cbPreHypertony);
            this.ultraGroupBox1.Controls.Add(this.cbPreDiabetis);
            this.ultraGroupBox1.Controls.Add(this.cbPreSmoker);
            this.ultraGroupBox1.Controls.Add(this.cbPreFitLine);
            resources.ApplyResources(this.ultraGroupBox1, "ultraGroupBox1");
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.SupportThemes = false;
            // 
            // cbPreOther
            // 
            resources.ApplyResources(this.cbPreOther, "cbPreOther");
            this.cbPreOther.Name = "cbPreOther";
            // 
            // cbPreHypertony
            // 
            resources.ApplyResources(this.cbPreHypertony, "cbPreHypertony");
            this.cbPreHypertony.Name = "cbPreHypertony";
            // 
            // cbPreDiabetis
            // 
            resources.ApplyResources(this.cbPreDiabetis, "cbPreDiabetis");
            this.cbPreDiabetis.Name = "cbPreDiabetis";
            // 
            // cbPreSmoker
            // 
            resources.ApplyResources(this.cbPreSmoker, "cbPreSmoker");
            this.cbPreSmoker.Name = "cbPreSmoker";
            // 
            // cbPreFitLine
            // 
            resources.ApplyResources(this.cbPreFitLine, "cbPreFitLine");
            this.cbPreFitLine.Name = "cbPreFitLine";
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Controls.Add(this.cbOther);
            this.ultraGroupBox2.Controls.Add(this.cbHypertony);
            this.ultraGroupBox2.Controls.Add(this.cbDiabetis);
            this.ultraGroupBox2.Controls.Add(this.cbSmoker);
            this.ultraGroupBox2.Controls.Add(this.cbFitLine);
            resources.ApplyResources(this.ultraGroupBox2, "ultraGroupBox2");
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.SupportThemes = false;
            // 
            // cbOther
            // 
            resources.ApplyResources(this.cbOther, "cbOther");
            this.cbOther.Name = "cbOther";
            // 
            // cbHypertony
            // 
            resources.ApplyResources(this.cbHypertony, "cbHypertony");
            this.cbHypertony.Name = "cbHypertony";
            // 
            // cbDiabetis
            // 
            resources.ApplyResources(this.cbDiabetis, "cbDiabetis");
            this.cbDiabetis.Name = "cbDiabetis";
            // 
            // cbSmoker
            // 
            resources.ApplyResources(this.cbSmoker, "cbSmoker");
            this.cbSmoker.Name = "cbSmoker";
            // 
            // cbFitLine
            // 
            resources.ApplyResources(this.cbFitLine, "cbFitLine");
            this.cbFitLine.Name = "cbFitLine";
            // 
            // TrainingsControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraGroupBox1);
            this.Controls.Add(this.ultraGroupBox2);
            this.Name = "TrainingsControl";
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbPreHypertony;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbPreDiabetis;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbPreSmoker;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbPreFitLine;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbPreOther;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbOther;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbHypertony;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbDiabetis;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbSmoker;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbFitLine;
    }
}
