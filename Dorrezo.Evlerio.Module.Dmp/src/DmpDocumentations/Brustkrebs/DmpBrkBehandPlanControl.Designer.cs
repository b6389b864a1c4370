#pragma warning disable CS1591

namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.Brustkrebs
{
    partial class DmpBrkBehandPlanControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._gpBehandlungsPlanung = new System.Windows.Forms.GroupBox();
            this._bsGeneral = new System.Windows.Forms.BindingSource(this.components);
            this.lblDokumentationsintervall = new System.Windows.Forms.Label();
            this.rbHalbjaehrlich = new System.Windows.Forms.RadioButton();
            this.rbJaehrlich = new System.Windows.Forms.RadioButton();
            this._gpBehandlungsPlanung.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bsGeneral)).BeginInit();
            this.SuspendLayout();
            // 
            // _gpBehandlungsPlanung
            // 
            this._gpBehandlungsPlanung.Controls.Add(this.rbJaehrlich);
            this._gpBehandlungsPlanung.Controls.Add(this.rbHalbjaehrlich);
            this._gpBehandlungsPlanung.Controls.Add(this.lblDokumentationsintervall);
            this._gpBehandlungsPlanung.Dock = System.Windows.Forms.DockStyle.Fill;
            this._gpBehandlungsPlanung.Location = new System.Drawing.Point(3, 3);
            this._gpBehandlungsPlanung.Name = "_gpBehandlungsPlanung";
            this._gpBehandlungsPlanung.Size = new System.Drawing.Size(679, 58);
            this._gpBehandlungsPlanung.TabIndex = 0;
            this._gpBehandlungsPlanung.TabStop = false;
            this._gpBehandlungsPlanung.Text = "Behandlungsplanung";
            // 
            // _bsGeneral
            // 
            this._bsGeneral.DataSource = typeof(Dorrezo.Evlerio.Services.Dmp.Contract.DmpDocumentationGeneral);
            // 
            // lblDokumentationsintervall
            // 
            this.lblDokumentationsintervall.AutoSize = true;
            this.lblDokumentationsintervall.Location = new System.Drawing.Point(20, 28);
            this.lblDokumentationsintervall.Name = "lblDokumentationsintervall";
            this.lblDokumentationsintervall.Size = new System.Drawing.Size(123, 13);
            this.lblDokumentationsintervall.TabIndex = 0;
            this.lblDokumentationsintervall.Text = "Dokumentationsintervall:";
            // 
            // rbHalbjaehrlich
            // 
            this.rbHalbjaehrlich.AutoSize = true;
            this.rbHalbjaehrlich.Location = new System.Drawing.Point(171, 26);
            this.rbHalbjaehrlich.Name = "rbHalbjaehrlich";
            this.rbHalbjaehrlich.Size = new System.Drawing.Size(145, 17);
            this.rbHalbjaehrlich.TabIndex = 1;
            this.rbHalbjaehrlich.TabStop = true;
            this.rbHalbjaehrlich.Text = "Halbjährlich oder häufiger";
            this.rbHalbjaehrlich.UseVisualStyleBackColor = true;
            this.rbHalbjaehrlich.CheckedChanged += new System.EventHandler(this.rbHalbjaehrlich_CheckedChanged);
            // 
            // rbJaehrlich
            // 
            this.rbJaehrlich.AutoSize = true;
            this.rbJaehrlich.Location = new System.Drawing.Point(353, 24);
            this.rbJaehrlich.Name = "rbJaehrlich";
            this.rbJaehrlich.Size = new System.Drawing.Size(61, 17);
            this.rbJaehrlich.TabIndex = 2;
            this.rbJaehrlich.TabStop = true;
            this.rbJaehrlich.Text = "Jährlich";
            this.rbJaehrlich.UseVisualStyleBackColor = true;
            this.rbJaehrlich.CheckedChanged += new System.EventHandler(this.rbJaehrlich_CheckedChanged);
            // 
            // DmpBrkBehandPlanControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._gpBehandlungsPlanung);
            this.Name = "DmpBrkBehandPlanControl";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(685, 64);
            this._gpBehandlungsPlanung.ResumeLayout(false);
            this._gpBehandlungsPlanung.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bsGeneral)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox _gpBehandlungsPlanung;
        private System.Windows.Forms.Label lblDokumentationsintervall;
        private System.Windows.Forms.RadioButton rbJaehrlich;
        private System.Windows.Forms.RadioButton rbHalbjaehrlich;
        private System.Windows.Forms.BindingSource _bsGeneral;

    }
}
#pragma warning restore CS1591
