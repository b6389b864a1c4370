using System;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    public class U6SignaturUC : Mutterpass.UI.ErrorProviderControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.GroupBox _gbU6Signatur;
        internal TextBox _tbU6ArztVorname;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpU6Datum;
        internal TextBox _tbU6ArztTitel;
        private Infragistics.Win.Misc.UltraLabel _ulU6Datum;
        internal TextBox _tbU6Arzt;
        internal Label _ulU6Arzt;

        public U6SignaturUC()
        {
            this.InitializeComponent();
        }

        public U6SignaturUC(Dorrezo.Evlerio.Beo.MutterKindPaket.KinderuntersuchungsheftBO doc)
        {
            this.InitializeComponent();
            this.bindingSource1.DataSource = doc.U6BOInstanz;
            this._errorProvider.DataSource = this.bindingSource1;
            this._dtpU6Datum.MaxDate = DateTime.Today;
            this._dtpU6Datum.ResetDateTime();
            _dtpU6Datum.MinDate = doc.PatientBirthDate;
            this._dtpU6Datum.MaxDate = DateTime.Today + new TimeSpan(1, 0, 0);
        }

        private void FillSignature()
        {
            if (this._dtpU6Datum.Value != null)
            {
                ((Dorrezo.Evlerio.Beo.MutterKindPaket.U6BO)this.bindingSource1.DataSource).FillSignature();
            }
        }

        private void _dtpU6Datum_ValueChanged(object sender, EventArgs e)
        {
            FillSignature();
        }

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

        #region Component Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._gbU6Signatur = new System.Windows.Forms.GroupBox();
            this._tbU6ArztVorname = new System.Windows.Forms.TextBox();
            this._dtpU6Datum = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._tbU6ArztTitel = new System.Windows.Forms.TextBox();
            this._ulU6Datum = new Infragistics.Win.Misc.UltraLabel();
            this._tbU6Arzt = new System.Windows.Forms.TextBox();
            this._ulU6Arzt = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this._gbU6Signatur.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpU6Datum)).BeginInit();
            this.SuspendLayout();
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U6BO);
            // 
            // _gbU6Signatur
            // 
            this._gbU6Signatur.Controls.Add(this._tbU6ArztVorname);
            this._gbU6Signatur.Controls.Add(this._dtpU6Datum);
            this._gbU6Signatur.Controls.Add(this._tbU6ArztTitel);
            this._gbU6Signatur.Controls.Add(this._ulU6Datum);
            this._gbU6Signatur.Controls.Add(this._tbU6Arzt);
            this._gbU6Signatur.Controls.Add(this._ulU6Arzt);
            this._gbU6Signatur.Dock = System.Windows.Forms.DockStyle.Fill;
            this._gbU6Signatur.Location = new System.Drawing.Point(0, 0);
            this._gbU6Signatur.Name = "_gbU6Signatur";
            this._gbU6Signatur.Size = new System.Drawing.Size(755, 58);
            this._gbU6Signatur.TabIndex = 2;
            this._gbU6Signatur.TabStop = false;
            this._gbU6Signatur.Text = "Signatur";
            // 
            // _tbU6ArztVorname
            // 
            this._tbU6ArztVorname.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbU6ArztVorname.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "AuthorFirstName", true));
            this._tbU6ArztVorname.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbU6ArztVorname.Location = new System.Drawing.Point(210, 21);
            this._tbU6ArztVorname.MaxLength = 14;
            this._tbU6ArztVorname.Name = "_tbU6ArztVorname";
            this._tbU6ArztVorname.ReadOnly = true;
            this._tbU6ArztVorname.Size = new System.Drawing.Size(132, 20);
            this._tbU6ArztVorname.TabIndex = 1;
            this._tbU6ArztVorname.Tag = "Integer";
            // 
            // _dtpU6Datum
            // 
            this._dtpU6Datum.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Date", true));
            this._dtpU6Datum.Location = new System.Drawing.Point(666, 21);
            this._dtpU6Datum.Name = "_dtpU6Datum";
            this._dtpU6Datum.Size = new System.Drawing.Size(86, 21);
            this._dtpU6Datum.TabIndex = 3;
            this._dtpU6Datum.Value = null;
            this._dtpU6Datum.ValueChanged += new System.EventHandler(this._dtpU6Datum_ValueChanged);
            // 
            // _tbU6ArztTitel
            // 
            this._tbU6ArztTitel.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbU6ArztTitel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "AuthorTitle", true));
            this._tbU6ArztTitel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbU6ArztTitel.Location = new System.Drawing.Point(144, 21);
            this._tbU6ArztTitel.MaxLength = 6;
            this._tbU6ArztTitel.Name = "_tbU6ArztTitel";
            this._tbU6ArztTitel.ReadOnly = true;
            this._tbU6ArztTitel.Size = new System.Drawing.Size(64, 20);
            this._tbU6ArztTitel.TabIndex = 0;
            this._tbU6ArztTitel.Tag = "Integer";
            // 
            // _ulU6Datum
            // 
            this._ulU6Datum.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._ulU6Datum.Location = new System.Drawing.Point(563, 25);
            this._ulU6Datum.Name = "_ulU6Datum";
            this._ulU6Datum.Size = new System.Drawing.Size(101, 16);
            this._ulU6Datum.TabIndex = 3;
            this._ulU6Datum.Text = "Untersuchung vom";
            // 
            // _tbU6Arzt
            // 
            this._tbU6Arzt.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbU6Arzt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "AuthorLastName", true));
            this._tbU6Arzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbU6Arzt.Location = new System.Drawing.Point(344, 21);
            this._tbU6Arzt.MaxLength = 23;
            this._tbU6Arzt.Name = "_tbU6Arzt";
            this._tbU6Arzt.ReadOnly = true;
            this._tbU6Arzt.Size = new System.Drawing.Size(213, 20);
            this._tbU6Arzt.TabIndex = 2;
            this._tbU6Arzt.Tag = "Integer";
            // 
            // _ulU6Arzt
            // 
            this._ulU6Arzt.AutoSize = true;
            this._ulU6Arzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU6Arzt.Location = new System.Drawing.Point(6, 25);
            this._ulU6Arzt.Name = "_ulU6Arzt";
            this._ulU6Arzt.Size = new System.Drawing.Size(139, 13);
            this._ulU6Arzt.TabIndex = 13;
            this._ulU6Arzt.Text = "Arzt  (Titel, Vorname, Name)";
            // 
            // U6SignaturUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._gbU6Signatur);
            this.Name = "U6SignaturUC";
            this.Size = new System.Drawing.Size(755, 58);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this._gbU6Signatur.ResumeLayout(false);
            this._gbU6Signatur.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpU6Datum)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
