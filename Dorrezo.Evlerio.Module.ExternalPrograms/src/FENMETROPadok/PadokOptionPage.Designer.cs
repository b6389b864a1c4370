using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace Dorrezo.Evlerio.Module.ExternalPrograms.FENMETROPadok
{
    partial class PadokOptionPage
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Die verwendeten Ressourcen wird beim Abschließen bereinigt
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen 
        /// gelöscht werden; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. Der Inhalt der Methode darf nicht 
        /// mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PadokOptionPage));
            this.gbSettings = new System.Windows.Forms.GroupBox();
            this.buttonOpenFileDialog = new System.Windows.Forms.Button();
            this.textBoxFileName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cbUsePEDV = new System.Windows.Forms.CheckBox();
            this.gbSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbSettings
            // 
            this.gbSettings.Controls.Add(this.cbUsePEDV);
            this.gbSettings.Controls.Add(this.buttonOpenFileDialog);
            this.gbSettings.Controls.Add(this.textBoxFileName);
            this.gbSettings.Controls.Add(this.label1);
            this.gbSettings.Location = new System.Drawing.Point(0, 0);
            this.gbSettings.Name = "gbSettings";
            this.gbSettings.Size = new System.Drawing.Size(423, 84);
            this.gbSettings.TabIndex = 0;
            this.gbSettings.TabStop = false;
            this.gbSettings.Text = "Einstellungen für FENMETRO Padok";
            // 
            // buttonOpenFileDialog
            // 
            this.buttonOpenFileDialog.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonOpenFileDialog.BackgroundImage")));
            this.buttonOpenFileDialog.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonOpenFileDialog.Location = new System.Drawing.Point(391, 20);
            this.buttonOpenFileDialog.Name = "buttonOpenFileDialog";
            this.buttonOpenFileDialog.Size = new System.Drawing.Size(25, 23);
            this.buttonOpenFileDialog.TabIndex = 2;
            this.toolTip1.SetToolTip(this.buttonOpenFileDialog, "Dateiauswahl");
            this.buttonOpenFileDialog.UseVisualStyleBackColor = true;
            this.buttonOpenFileDialog.Click += new System.EventHandler(this.ButtonOpenFileDialog_Click);
            // 
            // textBoxFileName
            // 
            this.textBoxFileName.Location = new System.Drawing.Point(65, 22);
            this.textBoxFileName.Name = "textBoxFileName";
            this.textBoxFileName.ReadOnly = true;
            this.textBoxFileName.Size = new System.Drawing.Size(322, 20);
            this.textBoxFileName.TabIndex = 1;
            this.textBoxFileName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBoxFileName_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Dateipfad:";
            // 
            // cbUsePEDV
            // 
            this.cbUsePEDV.AutoSize = true;
            this.cbUsePEDV.Location = new System.Drawing.Point(9, 49);
            this.cbUsePEDV.Name = "cbUsePEDV";
            this.cbUsePEDV.Size = new System.Drawing.Size(398, 17);
            this.cbUsePEDV.TabIndex = 3;
            this.cbUsePEDV.Text = "Bei der Ausgabe der PNR die PEDV-Nummer statt der Patienten-ID verwenden";
            this.cbUsePEDV.UseVisualStyleBackColor = true;
            // 
            // PadokOptionPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbSettings);
            this.Name = "PadokOptionPage";
            this.gbSettings.ResumeLayout(false);
            this.gbSettings.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox gbSettings;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxFileName;
        private System.Windows.Forms.Button buttonOpenFileDialog;
        private ToolTip toolTip1;
        private CheckBox cbUsePEDV;

        #endregion
    }
}
