using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    partial class PatientHeaderUC
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private IContainer components;
        private TextBox _tbHeaderVgtKorrigiert;
        private Label _ulHeaderVgtKorrigiert;
        private TextBox _tbHeaderVgtRechnerisch;
        private TextBox _tbHeaderPara;
        private Label _ulHeaderVgtRechnerisch;
        private TextBox _tbHeaderBlutgruppe;
        private TextBox _tbHeaderAntikoerperSuchtest;
        private Label _ulHeaderBlutgruppe;
        private Label _ulHeaderPara;
        private Label _ulHeaderAntikoerperSuchtest;
        private TextBox _tbHeaderGravida;
        private Label _ulHeaderGravida;
        private TextBox _tbHeaderRoetelschutz;
        private Label _ulHeaderRoetelschutz;
        private TextBox _tbAntiDErforderlich;
        private Label _ulAntiDErforderlich;
        private CheckBox _chHeaderRisikoschwangerschaft;
        internal BindingSource _bsMutterpass;
        internal BindingSource _bsTermin;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen.</param>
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
        /// Initialize the component
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PatientHeaderUC));
            this._tbHeaderVgtKorrigiert = new System.Windows.Forms.TextBox();
            this._bsTermin = new System.Windows.Forms.BindingSource(this.components);
            this._bsMutterpass = new System.Windows.Forms.BindingSource(this.components);
            this._ulHeaderVgtKorrigiert = new System.Windows.Forms.Label();
            this._tbHeaderVgtRechnerisch = new System.Windows.Forms.TextBox();
            this._tbHeaderPara = new System.Windows.Forms.TextBox();
            this._ulHeaderVgtRechnerisch = new System.Windows.Forms.Label();
            this._tbHeaderBlutgruppe = new System.Windows.Forms.TextBox();
            this._tbHeaderAntikoerperSuchtest = new System.Windows.Forms.TextBox();
            this._ulHeaderBlutgruppe = new System.Windows.Forms.Label();
            this._ulHeaderPara = new System.Windows.Forms.Label();
            this._ulHeaderAntikoerperSuchtest = new System.Windows.Forms.Label();
            this._tbHeaderGravida = new System.Windows.Forms.TextBox();
            this._ulHeaderGravida = new System.Windows.Forms.Label();
            this._tbHeaderRoetelschutz = new System.Windows.Forms.TextBox();
            this._ulHeaderRoetelschutz = new System.Windows.Forms.Label();
            this._tbAntiDErforderlich = new System.Windows.Forms.TextBox();
            this._ulAntiDErforderlich = new System.Windows.Forms.Label();
            this._chHeaderRisikoschwangerschaft = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this._bsTermin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._bsMutterpass)).BeginInit();
            this.SuspendLayout();
            // 
            // _tbHeaderVgtKorrigiert
            // 
            this._tbHeaderVgtKorrigiert.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbHeaderVgtKorrigiert.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsTermin, "TerminEntbindungsterminKorrigiert", true));
            resources.ApplyResources(this._tbHeaderVgtKorrigiert, "_tbHeaderVgtKorrigiert");
            this._tbHeaderVgtKorrigiert.Name = "_tbHeaderVgtKorrigiert";
            this._tbHeaderVgtKorrigiert.ReadOnly = true;
            this._tbHeaderVgtKorrigiert.Tag = "Double";
            // 
            // _bsTermin
            // 
            this._bsTermin.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.Terminbestimmung);
            // 
            // _bsMutterpass
            // 
            this._bsMutterpass.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.MutterpassDocument);
            // 
            // _ulHeaderVgtKorrigiert
            // 
            resources.ApplyResources(this._ulHeaderVgtKorrigiert, "_ulHeaderVgtKorrigiert");
            this._ulHeaderVgtKorrigiert.Name = "_ulHeaderVgtKorrigiert";
            // 
            // _tbHeaderVgtRechnerisch
            // 
            this._tbHeaderVgtRechnerisch.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbHeaderVgtRechnerisch.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsTermin, "TerminBerechneterEntbindungstermin", true));
            resources.ApplyResources(this._tbHeaderVgtRechnerisch, "_tbHeaderVgtRechnerisch");
            this._tbHeaderVgtRechnerisch.ForeColor = System.Drawing.SystemColors.WindowText;
            this._tbHeaderVgtRechnerisch.Name = "_tbHeaderVgtRechnerisch";
            this._tbHeaderVgtRechnerisch.ReadOnly = true;
            this._tbHeaderVgtRechnerisch.Tag = "Double";
            // 
            // _tbHeaderPara
            // 
            this._tbHeaderPara.BackColor = System.Drawing.SystemColors.Window;
            this._tbHeaderPara.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsMutterpass, "HeaderPara", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null, "N0"));
            resources.ApplyResources(this._tbHeaderPara, "_tbHeaderPara");
            this._tbHeaderPara.Name = "_tbHeaderPara";
            this._tbHeaderPara.Tag = "Double";
            this._tbHeaderPara.Validating += new System.ComponentModel.CancelEventHandler(this._tbHeaderPara_Validating);
            // 
            // _ulHeaderVgtRechnerisch
            // 
            resources.ApplyResources(this._ulHeaderVgtRechnerisch, "_ulHeaderVgtRechnerisch");
            this._ulHeaderVgtRechnerisch.Name = "_ulHeaderVgtRechnerisch";
            // 
            // _tbHeaderBlutgruppe
            // 
            this._tbHeaderBlutgruppe.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbHeaderBlutgruppe.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsMutterpass, "HeaderBlutgruppe", true));
            resources.ApplyResources(this._tbHeaderBlutgruppe, "_tbHeaderBlutgruppe");
            this._tbHeaderBlutgruppe.Name = "_tbHeaderBlutgruppe";
            this._tbHeaderBlutgruppe.ReadOnly = true;
            this._tbHeaderBlutgruppe.Tag = "Double;RangeOfValuesB";
            // 
            // _tbHeaderAntikoerperSuchtest
            // 
            this._tbHeaderAntikoerperSuchtest.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbHeaderAntikoerperSuchtest.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsMutterpass, "HeaderAntikoerper", true));
            resources.ApplyResources(this._tbHeaderAntikoerperSuchtest, "_tbHeaderAntikoerperSuchtest");
            this._tbHeaderAntikoerperSuchtest.Name = "_tbHeaderAntikoerperSuchtest";
            this._tbHeaderAntikoerperSuchtest.ReadOnly = true;
            this._tbHeaderAntikoerperSuchtest.Tag = "Double;RangeOfValuesB";
            // 
            // _ulHeaderBlutgruppe
            // 
            resources.ApplyResources(this._ulHeaderBlutgruppe, "_ulHeaderBlutgruppe");
            this._ulHeaderBlutgruppe.Name = "_ulHeaderBlutgruppe";
            // 
            // _ulHeaderPara
            // 
            resources.ApplyResources(this._ulHeaderPara, "_ulHeaderPara");
            this._ulHeaderPara.Name = "_ulHeaderPara";
            // 
            // _ulHeaderAntikoerperSuchtest
            // 
            resources.ApplyResources(this._ulHeaderAntikoerperSuchtest, "_ulHeaderAntikoerperSuchtest");
            this._ulHeaderAntikoerperSuchtest.Name = "_ulHeaderAntikoerperSuchtest";
            // 
            // _tbHeaderGravida
            // 
            this._tbHeaderGravida.BackColor = System.Drawing.SystemColors.Window;
            this._tbHeaderGravida.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsMutterpass, "HeaderGravida", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null, "N0"));
            resources.ApplyResources(this._tbHeaderGravida, "_tbHeaderGravida");
            this._tbHeaderGravida.Name = "_tbHeaderGravida";
            this._tbHeaderGravida.Tag = "";
            this._tbHeaderGravida.Validating += new System.ComponentModel.CancelEventHandler(this._tbHeaderGravida_Validating);
            // 
            // _ulHeaderGravida
            // 
            resources.ApplyResources(this._ulHeaderGravida, "_ulHeaderGravida");
            this._ulHeaderGravida.Name = "_ulHeaderGravida";
            // 
            // _tbHeaderRoetelschutz
            // 
            this._tbHeaderRoetelschutz.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbHeaderRoetelschutz.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsMutterpass, "HeaderRoeteln", true));
            resources.ApplyResources(this._tbHeaderRoetelschutz, "_tbHeaderRoetelschutz");
            this._tbHeaderRoetelschutz.Name = "_tbHeaderRoetelschutz";
            this._tbHeaderRoetelschutz.ReadOnly = true;
            this._tbHeaderRoetelschutz.Tag = "Double;RangeOfValuesB";
            // 
            // _ulHeaderRoetelschutz
            // 
            resources.ApplyResources(this._ulHeaderRoetelschutz, "_ulHeaderRoetelschutz");
            this._ulHeaderRoetelschutz.Name = "_ulHeaderRoetelschutz";
            // 
            // _tbAntiDErforderlich
            // 
            this._tbAntiDErforderlich.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbAntiDErforderlich.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsMutterpass, "HeaderAntiDProphylaxe", true));
            resources.ApplyResources(this._tbAntiDErforderlich, "_tbAntiDErforderlich");
            this._tbAntiDErforderlich.Name = "_tbAntiDErforderlich";
            this._tbAntiDErforderlich.ReadOnly = true;
            this._tbAntiDErforderlich.Tag = "Double;RangeOfValuesB";
            // 
            // _ulAntiDErforderlich
            // 
            resources.ApplyResources(this._ulAntiDErforderlich, "_ulAntiDErforderlich");
            this._ulAntiDErforderlich.Name = "_ulAntiDErforderlich";
            // 
            // _chHeaderRisikoschwangerschaft
            // 
            resources.ApplyResources(this._chHeaderRisikoschwangerschaft, "_chHeaderRisikoschwangerschaft");
            this._chHeaderRisikoschwangerschaft.BackColor = System.Drawing.Color.Transparent;
            this._chHeaderRisikoschwangerschaft.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bsMutterpass, "HeaderRisikoschwangerschaft", true));
            this._chHeaderRisikoschwangerschaft.Name = "_chHeaderRisikoschwangerschaft";
            this._chHeaderRisikoschwangerschaft.UseVisualStyleBackColor = false;
            // 
            // PatientHeaderUC
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this._chHeaderRisikoschwangerschaft);
            this.Controls.Add(this._tbAntiDErforderlich);
            this.Controls.Add(this._ulAntiDErforderlich);
            this.Controls.Add(this._tbHeaderRoetelschutz);
            this.Controls.Add(this._ulHeaderRoetelschutz);
            this.Controls.Add(this._tbHeaderVgtKorrigiert);
            this.Controls.Add(this._ulHeaderVgtKorrigiert);
            this.Controls.Add(this._tbHeaderVgtRechnerisch);
            this.Controls.Add(this._tbHeaderPara);
            this.Controls.Add(this._ulHeaderVgtRechnerisch);
            this.Controls.Add(this._tbHeaderBlutgruppe);
            this.Controls.Add(this._tbHeaderAntikoerperSuchtest);
            this.Controls.Add(this._ulHeaderBlutgruppe);
            this.Controls.Add(this._ulHeaderPara);
            this.Controls.Add(this._ulHeaderAntikoerperSuchtest);
            this.Controls.Add(this._tbHeaderGravida);
            this.Controls.Add(this._ulHeaderGravida);
            this.Name = "PatientHeaderUC";
            ((System.ComponentModel.ISupportInitialize)(this._bsTermin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._bsMutterpass)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
