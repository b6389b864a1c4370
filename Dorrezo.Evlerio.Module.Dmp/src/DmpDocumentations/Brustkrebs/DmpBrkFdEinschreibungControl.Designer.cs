namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.Brustkrebs
{
    partial class DmpBrkFdEinschreibungControl
    {
        /// <summary>
        ///     Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._gpEinschreibung = new System.Windows.Forms.GroupBox();
            this._pnlEinschreibungWegen = new System.Windows.Forms.Panel();
            this._optEinschreibungWegen_Fernmetastasen = new DeselectableRadioButton();
            this._optEinschreibungWegen_LokoregionaerenRezidivs = new DeselectableRadioButton();
            this._optEinschreibungWegen_KontralateralenBrustkrebses = new DeselectableRadioButton();
            this._optEinschreibungWegen_Primaertumors = new DeselectableRadioButton();
            this._lblEEW_EinschreibungWegen = new System.Windows.Forms.Label();
            this._bsGeneral = new System.Windows.Forms.BindingSource(this.components);
            this._gpEinschreibung.SuspendLayout();
            this._pnlEinschreibungWegen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bsGeneral)).BeginInit();
            this.SuspendLayout();
            // 
            // _gpEinschreibung
            // 
            this._gpEinschreibung.Controls.Add(this._pnlEinschreibungWegen);
            this._gpEinschreibung.Controls.Add(this._lblEEW_EinschreibungWegen);
            this._gpEinschreibung.Dock = System.Windows.Forms.DockStyle.Fill;
            this._gpEinschreibung.Location = new System.Drawing.Point(3, 3);
            this._gpEinschreibung.Name = "_gpEinschreibung";
            this._gpEinschreibung.Size = new System.Drawing.Size(679, 127);
            this._gpEinschreibung.TabIndex = 0;
            this._gpEinschreibung.TabStop = false;
            this._gpEinschreibung.Text = "Einschreibung";
            // 
            // _pnlEinschreibungWegen
            // 
            this._pnlEinschreibungWegen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._pnlEinschreibungWegen.Controls.Add(this._optEinschreibungWegen_Fernmetastasen);
            this._pnlEinschreibungWegen.Controls.Add(this._optEinschreibungWegen_LokoregionaerenRezidivs);
            this._pnlEinschreibungWegen.Controls.Add(this._optEinschreibungWegen_KontralateralenBrustkrebses);
            this._pnlEinschreibungWegen.Controls.Add(this._optEinschreibungWegen_Primaertumors);
            this._pnlEinschreibungWegen.Location = new System.Drawing.Point(214, 21);
            this._pnlEinschreibungWegen.Name = "_pnlEinschreibungWegen";
            this._pnlEinschreibungWegen.Size = new System.Drawing.Size(196, 95);
            this._pnlEinschreibungWegen.TabIndex = 1;
            // 
            // _optEinschreibungWegen_Fernmetastasen
            // 
            this._optEinschreibungWegen_Fernmetastasen.AutoCheck = false;
            this._optEinschreibungWegen_Fernmetastasen.AutoSize = true;
            this._optEinschreibungWegen_Fernmetastasen.Location = new System.Drawing.Point(3, 70);
            this._optEinschreibungWegen_Fernmetastasen.Name = "_optEinschreibungWegen_Fernmetastasen";
            this._optEinschreibungWegen_Fernmetastasen.Size = new System.Drawing.Size(100, 17);
            this._optEinschreibungWegen_Fernmetastasen.TabIndex = 3;
            this._optEinschreibungWegen_Fernmetastasen.Text = "Fernmetastasen";
            this._optEinschreibungWegen_Fernmetastasen.UseVisualStyleBackColor = true;
            // 
            // _optEinschreibungWegen_LokoregionaerenRezidivs
            // 
            this._optEinschreibungWegen_LokoregionaerenRezidivs.AutoCheck = false;
            this._optEinschreibungWegen_LokoregionaerenRezidivs.AutoSize = true;
            this._optEinschreibungWegen_LokoregionaerenRezidivs.Location = new System.Drawing.Point(3, 47);
            this._optEinschreibungWegen_LokoregionaerenRezidivs.Name = "_optEinschreibungWegen_LokoregionaerenRezidivs";
            this._optEinschreibungWegen_LokoregionaerenRezidivs.Size = new System.Drawing.Size(142, 17);
            this._optEinschreibungWegen_LokoregionaerenRezidivs.TabIndex = 2;
            this._optEinschreibungWegen_LokoregionaerenRezidivs.Text = "Lokoregionären Rezidivs";
            this._optEinschreibungWegen_LokoregionaerenRezidivs.UseVisualStyleBackColor = true;
            // 
            // _optEinschreibungWegen_KontralateralenBrustkrebses
            // 
            this._optEinschreibungWegen_KontralateralenBrustkrebses.AutoCheck = false;
            this._optEinschreibungWegen_KontralateralenBrustkrebses.AutoSize = true;
            this._optEinschreibungWegen_KontralateralenBrustkrebses.Location = new System.Drawing.Point(3, 24);
            this._optEinschreibungWegen_KontralateralenBrustkrebses.Name = "_optEinschreibungWegen_KontralateralenBrustkrebses";
            this._optEinschreibungWegen_KontralateralenBrustkrebses.Size = new System.Drawing.Size(160, 17);
            this._optEinschreibungWegen_KontralateralenBrustkrebses.TabIndex = 1;
            this._optEinschreibungWegen_KontralateralenBrustkrebses.Text = "Kontralateralen Brustkrebses";
            this._optEinschreibungWegen_KontralateralenBrustkrebses.UseVisualStyleBackColor = true;
            // 
            // _optEinschreibungWegen_Primaertumors
            // 
            this._optEinschreibungWegen_Primaertumors.AutoCheck = false;
            this._optEinschreibungWegen_Primaertumors.AutoSize = true;
            this._optEinschreibungWegen_Primaertumors.Location = new System.Drawing.Point(3, 1);
            this._optEinschreibungWegen_Primaertumors.Name = "_optEinschreibungWegen_Primaertumors";
            this._optEinschreibungWegen_Primaertumors.Size = new System.Drawing.Size(85, 17);
            this._optEinschreibungWegen_Primaertumors.TabIndex = 0;
            this._optEinschreibungWegen_Primaertumors.Text = "Primärtumors";
            this._optEinschreibungWegen_Primaertumors.UseVisualStyleBackColor = true;
            // 
            // _lblEEW_EinschreibungWegen
            // 
            this._lblEEW_EinschreibungWegen.AutoSize = true;
            this._lblEEW_EinschreibungWegen.Location = new System.Drawing.Point(6, 24);
            this._lblEEW_EinschreibungWegen.Name = "_lblEEW_EinschreibungWegen";
            this._lblEEW_EinschreibungWegen.Size = new System.Drawing.Size(150, 13);
            this._lblEEW_EinschreibungWegen.TabIndex = 0;
            this._lblEEW_EinschreibungWegen.Text = "Einschreibung erfolgte wegen:";
            // 
            // _bsGeneral
            // 
            this._bsGeneral.DataSource = typeof(Dorrezo.Evlerio.Services.Dmp.Contract.DmpDocumentationGeneral);
            // 
            // DmpBrkFdEinschreibungControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._gpEinschreibung);
            this.Name = "DmpBrkFdEinschreibungControl";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(685, 133);
            this._gpEinschreibung.ResumeLayout(false);
            this._gpEinschreibung.PerformLayout();
            this._pnlEinschreibungWegen.ResumeLayout(false);
            this._pnlEinschreibungWegen.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bsGeneral)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox _gpEinschreibung;
        private System.Windows.Forms.Label _lblEEW_EinschreibungWegen;
        private System.Windows.Forms.BindingSource _bsGeneral;
        private System.Windows.Forms.Panel _pnlEinschreibungWegen;
        private DeselectableRadioButton _optEinschreibungWegen_KontralateralenBrustkrebses;
        private DeselectableRadioButton _optEinschreibungWegen_Primaertumors;
        private DeselectableRadioButton _optEinschreibungWegen_Fernmetastasen;
        private DeselectableRadioButton _optEinschreibungWegen_LokoregionaerenRezidivs;
    }
}
