/*
 * Shows the doctor's signature for the U3 hip ultrasound entry of a child examination booklet. It
 * has read-only title and name boxes and a date picker, bound through bindingSource1 to the
 * booklet's U3HueftsonographieBO. The booklet constructor replaces the binding source's type
 * placeholder with that object and hands the same source to the error provider. A non-null date
 * change in the picker makes the object fill its signature, and the author fields then flow back
 * to the boxes through their bindings.
 */
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using System;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    public class U3HueftsonoSignatur : Mutterpass.UI.ErrorProviderControl
    {
        public U3HueftsonoSignatur()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Konstrucktor zum Öffnen einer Signatur
        /// </summary>
        /// <param name="doc">KinderuntersuchungsheftBO</param>
        public U3HueftsonoSignatur(KinderuntersuchungsheftBO doc)
        {
            InitializeComponent();

            bindingSource1.DataSource = doc.U3HueftsonographieBOInstanz;
            _errorProvider.DataSource = bindingSource1;

            // Sets the picker range from the patient's birth date to today plus one hour. Today at
            // 00:00 yields a limit of 01:00 today, which keeps today selectable while tomorrow is
            // not.
            _dtpU3HueftsonoDatum.MaxDate = DateTime.Today;
            _dtpU3HueftsonoDatum.ResetDateTime();

            _dtpU3HueftsonoDatum.MinDate = doc.PatientBirthDate;
            _dtpU3HueftsonoDatum.MaxDate = DateTime.Today + new TimeSpan(1, 0, 0);
        }

        /// <summary>
        /// Signatur befüllen
        /// </summary>
        private void FillSignature()
        {
            // The picker starts with a null Value, so the signature is only filled once a date has
            // been picked.
            if (_dtpU3HueftsonoDatum.Value != null)
                ((U3HueftsonographieBO)bindingSource1.DataSource).FillSignature();
        }

        /// <param name="sender">Objekt <see cref="object"/></param>
        /// <param name="e">EventArg <see cref="EventArgs"/></param>
        private void _dtpU3HueftsonoDatum_ValueChanged(object sender, EventArgs e)
        {
            FillSignature();
        }

        #region Controlvariablen
        // Benötigt für den Designer.

        private System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.GroupBox _gbU3HueftsonoSignatur;
        internal System.Windows.Forms.TextBox _tbU3HueftsonoArztVorname;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpU3HueftsonoDatum;
        internal System.Windows.Forms.TextBox _tbU3HueftsonoArztTitel;
        private Infragistics.Win.Misc.UltraLabel _ulU3HueftsonoDatum;
        internal System.Windows.Forms.TextBox _tbU3HueftsonoArzt;
        internal System.Windows.Forms.Label _ulU3HueftsonoArzt;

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
            // bindingSource1 was created inside components, so disposing the container releases it
            // as well.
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
            this._gbU3HueftsonoSignatur = new System.Windows.Forms.GroupBox();
            this._tbU3HueftsonoArztVorname = new System.Windows.Forms.TextBox();
            this._dtpU3HueftsonoDatum = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._tbU3HueftsonoArztTitel = new System.Windows.Forms.TextBox();
            this._ulU3HueftsonoDatum = new Infragistics.Win.Misc.UltraLabel();
            this._tbU3HueftsonoArzt = new System.Windows.Forms.TextBox();
            this._ulU3HueftsonoArzt = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this._gbU3HueftsonoSignatur.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpU3HueftsonoDatum)).BeginInit();
            this.SuspendLayout();
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U3HueftsonographieBO);
            // 
            // _gbU3HueftsonoSignatur
            // 
            this._gbU3HueftsonoSignatur.Controls.Add(this._tbU3HueftsonoArztVorname);
            this._gbU3HueftsonoSignatur.Controls.Add(this._dtpU3HueftsonoDatum);
            this._gbU3HueftsonoSignatur.Controls.Add(this._tbU3HueftsonoArztTitel);
            this._gbU3HueftsonoSignatur.Controls.Add(this._ulU3HueftsonoDatum);
            this._gbU3HueftsonoSignatur.Controls.Add(this._tbU3HueftsonoArzt);
            this._gbU3HueftsonoSignatur.Controls.Add(this._ulU3HueftsonoArzt);
            this._gbU3HueftsonoSignatur.Dock = System.Windows.Forms.DockStyle.Fill;
            this._gbU3HueftsonoSignatur.Location = new System.Drawing.Point(0, 0);
            this._gbU3HueftsonoSignatur.Name = "_gbU3HueftsonoSignatur";
            this._gbU3HueftsonoSignatur.Size = new System.Drawing.Size(755, 58);
            this._gbU3HueftsonoSignatur.TabIndex = 2;
            this._gbU3HueftsonoSignatur.TabStop = false;
            this._gbU3HueftsonoSignatur.Text = "Signatur";
            // 
            // _tbU3HueftsonoArztVorname
            // 
            this._tbU3HueftsonoArztVorname.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbU3HueftsonoArztVorname.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "AuthorFirstName", true));
            this._tbU3HueftsonoArztVorname.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbU3HueftsonoArztVorname.Location = new System.Drawing.Point(210, 21);
            this._tbU3HueftsonoArztVorname.MaxLength = 14;
            this._tbU3HueftsonoArztVorname.Name = "_tbU3HueftsonoArztVorname";
            this._tbU3HueftsonoArztVorname.ReadOnly = true;
            this._tbU3HueftsonoArztVorname.Size = new System.Drawing.Size(132, 20);
            this._tbU3HueftsonoArztVorname.TabIndex = 1;
            this._tbU3HueftsonoArztVorname.Tag = "Integer";
            // 
            // _dtpU3HueftsonoDatum
            // 
            this._dtpU3HueftsonoDatum.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Date", true));
            this._dtpU3HueftsonoDatum.Location = new System.Drawing.Point(666, 21);
            this._dtpU3HueftsonoDatum.Name = "_dtpU3HueftsonoDatum";
            this._dtpU3HueftsonoDatum.Size = new System.Drawing.Size(86, 21);
            this._dtpU3HueftsonoDatum.TabIndex = 3;
            this._dtpU3HueftsonoDatum.Value = null;
            this._dtpU3HueftsonoDatum.ValueChanged += new System.EventHandler(this._dtpU3HueftsonoDatum_ValueChanged);
            // 
            // _tbU3HueftsonoArztTitel
            // 
            this._tbU3HueftsonoArztTitel.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbU3HueftsonoArztTitel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "AuthorTitle", true));
            this._tbU3HueftsonoArztTitel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbU3HueftsonoArztTitel.Location = new System.Drawing.Point(144, 21);
            this._tbU3HueftsonoArztTitel.MaxLength = 6;
            this._tbU3HueftsonoArztTitel.Name = "_tbU3HueftsonoArztTitel";
            this._tbU3HueftsonoArztTitel.ReadOnly = true;
            this._tbU3HueftsonoArztTitel.Size = new System.Drawing.Size(64, 20);
            this._tbU3HueftsonoArztTitel.TabIndex = 0;
            this._tbU3HueftsonoArztTitel.Tag = "Integer";
            // 
            // _ulU3HueftsonoDatum
            // 
            this._ulU3HueftsonoDatum.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._ulU3HueftsonoDatum.Location = new System.Drawing.Point(563, 25);
            this._ulU3HueftsonoDatum.Name = "_ulU3HueftsonoDatum";
            this._ulU3HueftsonoDatum.Size = new System.Drawing.Size(101, 16);
            this._ulU3HueftsonoDatum.TabIndex = 3;
            this._ulU3HueftsonoDatum.Text = "Untersuchung vom";
            // 
            // _tbU3HueftsonoArzt
            // 
            this._tbU3HueftsonoArzt.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbU3HueftsonoArzt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "AuthorLastName", true));
            this._tbU3HueftsonoArzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbU3HueftsonoArzt.Location = new System.Drawing.Point(344, 21);
            this._tbU3HueftsonoArzt.MaxLength = 23;
            this._tbU3HueftsonoArzt.Name = "_tbU3HueftsonoArzt";
            this._tbU3HueftsonoArzt.ReadOnly = true;
            this._tbU3HueftsonoArzt.Size = new System.Drawing.Size(213, 20);
            this._tbU3HueftsonoArzt.TabIndex = 2;
            this._tbU3HueftsonoArzt.Tag = "Integer";
            // 
            // _ulU3HueftsonoArzt
            // 
            this._ulU3HueftsonoArzt.AutoSize = true;
            this._ulU3HueftsonoArzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU3HueftsonoArzt.Location = new System.Drawing.Point(6, 25);
            this._ulU3HueftsonoArzt.Name = "_ulU3HueftsonoArzt";
            this._ulU3HueftsonoArzt.Size = new System.Drawing.Size(139, 13);
            this._ulU3HueftsonoArzt.TabIndex = 13;
            this._ulU3HueftsonoArzt.Text = "Arzt  (Titel, Vorname, Name)";
            // 
            // U3HueftsonoSignatur
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._gbU3HueftsonoSignatur);
            this.Name = "U3HueftsonoSignatur";
            this.Size = new System.Drawing.Size(755, 58);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this._gbU3HueftsonoSignatur.ResumeLayout(false);
            this._gbU3HueftsonoSignatur.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpU3HueftsonoDatum)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
