/*
 * Shows the examining doctor's signature for the U2 entry of a child examination booklet. It has
 * read-only boxes for title, first name and last name, plus an examination date picker, all bound
 * through bindingSource1 to the booklet's U2BO. The booklet constructor replaces the binding
 * source's type placeholder with that object and gives the same source to the error provider.
 * Whenever the picker changes to a non-null date, the U2BO fills its signature, and its author
 * fields reach the three boxes through their bindings.
 */
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using System;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    public class U2SignaturUC : Mutterpass.UI.ErrorProviderControl
    {
        /// <summary>
        /// Leaves bindingSource1 holding only the U2BO type set in InitializeComponent, so the
        /// bound controls know their properties but show no data.
        /// </summary>
        public U2SignaturUC()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Konstrucktor zum Öffnen einer Signatur
        /// </summary>
        /// <param name="doc">KinderuntersuchungsheftBO</param>
        public U2SignaturUC(KinderuntersuchungsheftBO doc)
        {
            InitializeComponent();

            bindingSource1.DataSource = doc.U2BOInstanz;
            _errorProvider.DataSource = bindingSource1;

            // MaxDate is capped at today before the birth date becomes MinDate. After the reset,
            // the cap is raised to today plus one hour: today at 00:00 gives a limit of 01:00, so
            // today's date stays selectable.
            _dtpU2Datum.MaxDate = DateTime.Today;
            _dtpU2Datum.ResetDateTime();

            _dtpU2Datum.MinDate = doc.PatientBirthDate;
            _dtpU2Datum.MaxDate = DateTime.Today + new TimeSpan(1, 0, 0);
        }

        /// <summary>
        /// Signatur befüllen
        /// </summary>
        private void FillSignature()
        {
            if (_dtpU2Datum.Value != null)
                ((U2BO)bindingSource1.DataSource).FillSignature();
        }

        /// <param name="sender">Objekt <see cref="object"/></param>
        /// <param name="e">EventArg <see cref="EventArgs"/></param>
        private void _dtpU2Datum_ValueChanged(object sender, EventArgs e)
        {
            FillSignature();
        }

        #region Controlvariablen
        // Benötigt für den Designer.

        private System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.GroupBox _gbU2Signatur;
        internal System.Windows.Forms.TextBox _tbU2ArztVorname;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpU2Datum;
        internal System.Windows.Forms.TextBox _tbU2ArztTitel;
        private Infragistics.Win.Misc.UltraLabel _ulU2Datum;
        internal System.Windows.Forms.TextBox _tbU2Arzt;
        internal System.Windows.Forms.Label _ulU2Arzt;

        #endregion

        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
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
            this.components = new System.ComponentModel.Container();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._gbU2Signatur = new System.Windows.Forms.GroupBox();
            this._tbU2ArztVorname = new System.Windows.Forms.TextBox();
            this._dtpU2Datum = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._tbU2ArztTitel = new System.Windows.Forms.TextBox();
            this._ulU2Datum = new Infragistics.Win.Misc.UltraLabel();
            this._tbU2Arzt = new System.Windows.Forms.TextBox();
            this._ulU2Arzt = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this._gbU2Signatur.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpU2Datum)).BeginInit();
            this.SuspendLayout();
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U2BO);
            // 
            // _gbU2Signatur
            // 
            this._gbU2Signatur.Controls.Add(this._tbU2ArztVorname);
            this._gbU2Signatur.Controls.Add(this._dtpU2Datum);
            this._gbU2Signatur.Controls.Add(this._tbU2ArztTitel);
            this._gbU2Signatur.Controls.Add(this._ulU2Datum);
            this._gbU2Signatur.Controls.Add(this._tbU2Arzt);
            this._gbU2Signatur.Controls.Add(this._ulU2Arzt);
            this._gbU2Signatur.Dock = System.Windows.Forms.DockStyle.Fill;
            this._gbU2Signatur.Location = new System.Drawing.Point(0, 0);
            this._gbU2Signatur.Name = "_gbU2Signatur";
            this._gbU2Signatur.Size = new System.Drawing.Size(755, 58);
            this._gbU2Signatur.TabIndex = 2;
            this._gbU2Signatur.TabStop = false;
            this._gbU2Signatur.Text = "Signatur";
            // 
            // _tbU2ArztVorname
            // 
            this._tbU2ArztVorname.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbU2ArztVorname.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "AuthorFirstName", true));
            this._tbU2ArztVorname.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbU2ArztVorname.Location = new System.Drawing.Point(210, 21);
            this._tbU2ArztVorname.MaxLength = 14;
            this._tbU2ArztVorname.Name = "_tbU2ArztVorname";
            this._tbU2ArztVorname.ReadOnly = true;
            this._tbU2ArztVorname.Size = new System.Drawing.Size(132, 20);
            this._tbU2ArztVorname.TabIndex = 1;
            this._tbU2ArztVorname.Tag = "Integer";
            // 
            // _dtpU2Datum
            // 
            this._dtpU2Datum.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Date", true));
            this._dtpU2Datum.Location = new System.Drawing.Point(666, 21);
            this._dtpU2Datum.Name = "_dtpU2Datum";
            this._dtpU2Datum.Size = new System.Drawing.Size(86, 21);
            this._dtpU2Datum.TabIndex = 3;
            this._dtpU2Datum.Value = null;
            this._dtpU2Datum.ValueChanged += new System.EventHandler(this._dtpU2Datum_ValueChanged);
            // 
            // _tbU2ArztTitel
            // 
            this._tbU2ArztTitel.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbU2ArztTitel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "AuthorTitle", true));
            this._tbU2ArztTitel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbU2ArztTitel.Location = new System.Drawing.Point(144, 21);
            this._tbU2ArztTitel.MaxLength = 6;
            this._tbU2ArztTitel.Name = "_tbU2ArztTitel";
            this._tbU2ArztTitel.ReadOnly = true;
            this._tbU2ArztTitel.Size = new System.Drawing.Size(64, 20);
            this._tbU2ArztTitel.TabIndex = 0;
            this._tbU2ArztTitel.Tag = "Integer";
            // 
            // _ulU2Datum
            // 
            this._ulU2Datum.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._ulU2Datum.Location = new System.Drawing.Point(563, 25);
            this._ulU2Datum.Name = "_ulU2Datum";
            this._ulU2Datum.Size = new System.Drawing.Size(101, 16);
            this._ulU2Datum.TabIndex = 3;
            this._ulU2Datum.Text = "Untersuchung vom";
            // 
            // _tbU2Arzt
            // 
            this._tbU2Arzt.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbU2Arzt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "AuthorLastName", true));
            this._tbU2Arzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbU2Arzt.Location = new System.Drawing.Point(344, 21);
            this._tbU2Arzt.MaxLength = 23;
            this._tbU2Arzt.Name = "_tbU2Arzt";
            this._tbU2Arzt.ReadOnly = true;
            this._tbU2Arzt.Size = new System.Drawing.Size(213, 20);
            this._tbU2Arzt.TabIndex = 2;
            this._tbU2Arzt.Tag = "Integer";
            // 
            // _ulU2Arzt
            // 
            this._ulU2Arzt.AutoSize = true;
            this._ulU2Arzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU2Arzt.Location = new System.Drawing.Point(6, 25);
            this._ulU2Arzt.Name = "_ulU2Arzt";
            this._ulU2Arzt.Size = new System.Drawing.Size(139, 13);
            this._ulU2Arzt.TabIndex = 13;
            this._ulU2Arzt.Text = "Arzt  (Titel, Vorname, Name)";
            // 
            // U2SignaturUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._gbU2Signatur);
            this.Name = "U2SignaturUC";
            this.Size = new System.Drawing.Size(755, 58);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this._gbU2Signatur.ResumeLayout(false);
            this._gbU2Signatur.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpU2Datum)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
