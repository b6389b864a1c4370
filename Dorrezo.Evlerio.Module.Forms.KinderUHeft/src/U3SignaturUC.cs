/*
 * Signature panel for the U3 examination: it shows the doctor's title, first name and last name
 * read-only from U3BO and lets the user pick the examination date. The document constructor binds
 * the panel to the document's U3BO instance and routes the error provider through the same binding
 * source. It also limits the date to the range from the patient's birth date to just past today.
 * Each date change calls U3BO.FillSignature while a date is set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;


using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Services.Legacy.Contract;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    public class U3SignaturUC : Mutterpass.UI.ErrorProviderControl
    {
        private System.ComponentModel.IContainer components = null;
        internal System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.GroupBox _gbU3Signatur;
        internal System.Windows.Forms.TextBox _tbU3ArztVorname;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpU3Datum;
        internal System.Windows.Forms.TextBox _tbU3ArztTitel;
        private Infragistics.Win.Misc.UltraLabel _ulU3Datum;
        internal System.Windows.Forms.TextBox _tbU3Arzt;
        internal System.Windows.Forms.Label _ulU3Arzt;

        public U3SignaturUC()
        {
            InitializeComponent();
        }

        public U3SignaturUC(KinderuntersuchungsheftBO doc)
        {
            InitializeComponent();

            bindingSource1.DataSource = doc.U3BOInstanz;
            // _errorProvider is inherited from the base control; giving it bindingSource1 lets it
            // report errors for the same U3BO object the fields are bound to.
            _errorProvider.DataSource = bindingSource1;

            // Worked example: if today is at 00:00, the final upper limit is 01:00 today, and the
            // lower limit is the birth date.
            _dtpU3Datum.MaxDate = DateTime.Today;
            _dtpU3Datum.ResetDateTime();
            _dtpU3Datum.MinDate = doc.PatientBirthDate;
            _dtpU3Datum.MaxDate = DateTime.Today + new TimeSpan(1, 0, 0);
            
        }

        private void FillSignature()
        {            
            // Value starts out null, as InitializeComponent sets it, so FillSignature runs only
            // once a date has been chosen.
            if (_dtpU3Datum.Value != null)
            {
                U3BO _U3BoInstanz = (U3BO)bindingSource1.DataSource;              
                _U3BoInstanz.FillSignature();
            }
        }

        private void _dtpU3Datum_ValueChanged(object sender, EventArgs e)
        {
            FillSignature();
        }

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
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._gbU3Signatur = new System.Windows.Forms.GroupBox();
            this._tbU3ArztVorname = new System.Windows.Forms.TextBox();
            this._dtpU3Datum = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._tbU3ArztTitel = new System.Windows.Forms.TextBox();
            this._ulU3Datum = new Infragistics.Win.Misc.UltraLabel();
            this._tbU3Arzt = new System.Windows.Forms.TextBox();
            this._ulU3Arzt = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this._gbU3Signatur.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpU3Datum)).BeginInit();
            this.SuspendLayout();
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(U3BO);
            // 
            // _gbU3Signatur
            // 
            this._gbU3Signatur.Controls.Add(this._tbU3ArztVorname);
            this._gbU3Signatur.Controls.Add(this._dtpU3Datum);
            this._gbU3Signatur.Controls.Add(this._tbU3ArztTitel);
            this._gbU3Signatur.Controls.Add(this._ulU3Datum);
            this._gbU3Signatur.Controls.Add(this._tbU3Arzt);
            this._gbU3Signatur.Controls.Add(this._ulU3Arzt);
            this._gbU3Signatur.Dock = System.Windows.Forms.DockStyle.Fill;
            this._gbU3Signatur.Location = new System.Drawing.Point(0, 0);
            this._gbU3Signatur.Name = "_gbU3Signatur";
            this._gbU3Signatur.Size = new System.Drawing.Size(755, 58);
            this._gbU3Signatur.TabIndex = 2;
            this._gbU3Signatur.TabStop = false;
            this._gbU3Signatur.Text = "Signatur";
            // 
            // _tbU3ArztVorname
            // 
            this._tbU3ArztVorname.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbU3ArztVorname.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "AuthorFirstName", true));
            this._tbU3ArztVorname.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbU3ArztVorname.Location = new System.Drawing.Point(210, 21);
            this._tbU3ArztVorname.MaxLength = 14;
            this._tbU3ArztVorname.Name = "_tbU3ArztVorname";
            this._tbU3ArztVorname.ReadOnly = true;
            this._tbU3ArztVorname.Size = new System.Drawing.Size(132, 20);
            this._tbU3ArztVorname.TabIndex = 1;
            this._tbU3ArztVorname.Tag = "Integer";
            // 
            // _dtpU3Datum
            // 
            this._dtpU3Datum.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Date", true));
            this._dtpU3Datum.Location = new System.Drawing.Point(666, 21);
            this._dtpU3Datum.Name = "_dtpU3Datum";
            this._dtpU3Datum.Size = new System.Drawing.Size(86, 21);
            this._dtpU3Datum.TabIndex = 3;
            this._dtpU3Datum.Value = null;
            this._dtpU3Datum.ValueChanged += new System.EventHandler(this._dtpU3Datum_ValueChanged);
            // 
            // _tbU3ArztTitel
            // 
            this._tbU3ArztTitel.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbU3ArztTitel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "AuthorTitle", true));
            this._tbU3ArztTitel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbU3ArztTitel.Location = new System.Drawing.Point(144, 21);
            this._tbU3ArztTitel.MaxLength = 6;
            this._tbU3ArztTitel.Name = "_tbU3ArztTitel";
            this._tbU3ArztTitel.ReadOnly = true;
            this._tbU3ArztTitel.Size = new System.Drawing.Size(64, 20);
            this._tbU3ArztTitel.TabIndex = 0;
            this._tbU3ArztTitel.Tag = "Integer";
            // 
            // _ulU3Datum
            // 
            this._ulU3Datum.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._ulU3Datum.Location = new System.Drawing.Point(563, 25);
            this._ulU3Datum.Name = "_ulU3Datum";
            this._ulU3Datum.Size = new System.Drawing.Size(101, 16);
            this._ulU3Datum.TabIndex = 3;
            this._ulU3Datum.Text = "Untersuchung vom";
            // 
            // _tbU3Arzt
            // 
            this._tbU3Arzt.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbU3Arzt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "AuthorLastName", true));
            this._tbU3Arzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbU3Arzt.Location = new System.Drawing.Point(344, 21);
            this._tbU3Arzt.MaxLength = 23;
            this._tbU3Arzt.Name = "_tbU3Arzt";
            this._tbU3Arzt.ReadOnly = true;
            this._tbU3Arzt.Size = new System.Drawing.Size(213, 20);
            this._tbU3Arzt.TabIndex = 2;
            this._tbU3Arzt.Tag = "Integer";
            // 
            // _ulU3Arzt
            // 
            this._ulU3Arzt.AutoSize = true;
            this._ulU3Arzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU3Arzt.Location = new System.Drawing.Point(6, 25);
            this._ulU3Arzt.Name = "_ulU3Arzt";
            this._ulU3Arzt.Size = new System.Drawing.Size(139, 13);
            this._ulU3Arzt.TabIndex = 13;
            this._ulU3Arzt.Text = "Arzt  (Titel, Vorname, Name)";
            // 
            // U3SignaturUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._gbU3Signatur);
            this.Name = "U3SignaturUC";
            this.Size = new System.Drawing.Size(755, 58);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this._gbU3Signatur.ResumeLayout(false);
            this._gbU3Signatur.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpU3Datum)).EndInit();
            this.ResumeLayout(false);
        }
    }    
}
