/*
 * Shows the author's title, first name and last name read-only beside an editable examination date
 * for one U9 record, all bound through a single binding source to the document's U9 object.
 * Picking a date asks that object to fill in its signature.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Infragistics.Win.UltraWinEditors;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
	public class U9SignaturUC : Mutterpass.UI.ErrorProviderControl
	{
		#region designer generated code

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.BindingSource bindingSource1;
		private System.Windows.Forms.GroupBox _gbU9Signatur;
		internal System.Windows.Forms.TextBox _tbU9ArztVorname;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpU9Datum;
		internal System.Windows.Forms.TextBox _tbU9ArztTitel;
		private Infragistics.Win.Misc.UltraLabel _ulU9Datum;
		internal System.Windows.Forms.TextBox _tbU9Arzt;
		internal System.Windows.Forms.Label _ulU9Arzt;

		#endregion

		public U9SignaturUC()
			: base()
		{
			InitializeComponent();
		}

		public U9SignaturUC(KinderuntersuchungsheftBO doc)
			: this()
		{
			// The error provider reads the same binding source, so its errors line up with the
			// bound fields.
			bindingSource1.DataSource = doc.U9BOInstanz;
			_errorProvider.DataSource = bindingSource1;

			_dtpU9Datum.MaxDate = DateTime.Today;
            _dtpU9Datum.ResetDateTime();

			// The final range runs from the patient's birth date to today at 00:00 plus one hour,
			// so today can be picked but no later day.
			_dtpU9Datum.MinDate = doc.PatientBirthDate;
			_dtpU9Datum.MaxDate = DateTime.Today + new TimeSpan(1, 0, 0);
		}

		private void FillSignature()
		{
			// A cleared editor gives null and leaves the U9 object untouched; any date makes it
			// fill its signature.
			if (_dtpU9Datum.Value != null)
			{
				((U9BO)this.bindingSource1.DataSource).FillSignature();
			}
		}

		/// <summary>
		/// Wired up in InitializeComponent, so every date change goes through FillSignature.
		/// </summary>
		private void _dtpU9Datum_ValueChanged(object sender, EventArgs e)
		{
			FillSignature();
		}


		#region Component Designer generated code

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			this._gbU9Signatur = new System.Windows.Forms.GroupBox();
			this._tbU9ArztVorname = new System.Windows.Forms.TextBox();
			this._dtpU9Datum = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this._tbU9ArztTitel = new System.Windows.Forms.TextBox();
			this._ulU9Datum = new Infragistics.Win.Misc.UltraLabel();
			this._tbU9Arzt = new System.Windows.Forms.TextBox();
			this._ulU9Arzt = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
			this._gbU9Signatur.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._dtpU9Datum)).BeginInit();
			this.SuspendLayout();
			// 
			// bindingSource1
			// 
			this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U9BO);
			// 
			// _gbU9Signatur
			// 
			this._gbU9Signatur.Controls.Add(this._tbU9ArztVorname);
			this._gbU9Signatur.Controls.Add(this._dtpU9Datum);
			this._gbU9Signatur.Controls.Add(this._tbU9ArztTitel);
			this._gbU9Signatur.Controls.Add(this._ulU9Datum);
			this._gbU9Signatur.Controls.Add(this._tbU9Arzt);
			this._gbU9Signatur.Controls.Add(this._ulU9Arzt);
			this._gbU9Signatur.Dock = System.Windows.Forms.DockStyle.Fill;
			this._gbU9Signatur.Location = new System.Drawing.Point(0, 0);
			this._gbU9Signatur.Name = "_gbU9Signatur";
			this._gbU9Signatur.Size = new System.Drawing.Size(755, 58);
			this._gbU9Signatur.TabIndex = 2;
			this._gbU9Signatur.TabStop = false;
			this._gbU9Signatur.Text = "Signatur";
			// 
			// _tbU9ArztVorname
			// 
			this._tbU9ArztVorname.BackColor = System.Drawing.Color.WhiteSmoke;
			this._tbU9ArztVorname.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "AuthorFirstName", true));
			this._tbU9ArztVorname.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this._tbU9ArztVorname.Location = new System.Drawing.Point(210, 21);
			this._tbU9ArztVorname.MaxLength = 14;
			this._tbU9ArztVorname.Name = "_tbU9ArztVorname";
			this._tbU9ArztVorname.ReadOnly = true;
			this._tbU9ArztVorname.Size = new System.Drawing.Size(132, 20);
			this._tbU9ArztVorname.TabIndex = 1;
			this._tbU9ArztVorname.Tag = "Integer";
			// 
			// _dtpU9Datum
			// 
			this._dtpU9Datum.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Date", true));
			this._dtpU9Datum.Location = new System.Drawing.Point(666, 21);
			this._dtpU9Datum.Name = "_dtpU9Datum";
			this._dtpU9Datum.Size = new System.Drawing.Size(86, 21);
			this._dtpU9Datum.TabIndex = 3;
			this._dtpU9Datum.Value = null;
			this._dtpU9Datum.ValueChanged += new System.EventHandler(this._dtpU9Datum_ValueChanged);
			// 
			// _tbU9ArztTitel
			// 
			this._tbU9ArztTitel.BackColor = System.Drawing.Color.WhiteSmoke;
			this._tbU9ArztTitel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "AuthorTitle", true));
			this._tbU9ArztTitel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this._tbU9ArztTitel.Location = new System.Drawing.Point(144, 21);
			this._tbU9ArztTitel.MaxLength = 6;
			this._tbU9ArztTitel.Name = "_tbU9ArztTitel";
			this._tbU9ArztTitel.ReadOnly = true;
			this._tbU9ArztTitel.Size = new System.Drawing.Size(64, 20);
			this._tbU9ArztTitel.TabIndex = 0;
			this._tbU9ArztTitel.Tag = "Integer";
			// 
			// _ulU9Datum
			// 
			this._ulU9Datum.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this._ulU9Datum.Location = new System.Drawing.Point(563, 25);
			this._ulU9Datum.Name = "_ulU9Datum";
			this._ulU9Datum.Size = new System.Drawing.Size(101, 16);
			this._ulU9Datum.TabIndex = 3;
			this._ulU9Datum.Text = "Untersuchung vom";
			// 
			// _tbU9Arzt
			// 
			this._tbU9Arzt.BackColor = System.Drawing.Color.WhiteSmoke;
			this._tbU9Arzt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "AuthorLastName", true));
			this._tbU9Arzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this._tbU9Arzt.Location = new System.Drawing.Point(344, 21);
			this._tbU9Arzt.MaxLength = 23;
			this._tbU9Arzt.Name = "_tbU9Arzt";
			this._tbU9Arzt.ReadOnly = true;
			this._tbU9Arzt.Size = new System.Drawing.Size(213, 20);
			this._tbU9Arzt.TabIndex = 2;
			this._tbU9Arzt.Tag = "Integer";
			// 
			// _ulU9Arzt
			// 
			this._ulU9Arzt.AutoSize = true;
			this._ulU9Arzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._ulU9Arzt.Location = new System.Drawing.Point(6, 25);
			this._ulU9Arzt.Name = "_ulU9Arzt";
			this._ulU9Arzt.Size = new System.Drawing.Size(139, 13);
			this._ulU9Arzt.TabIndex = 13;
			this._ulU9Arzt.Text = "Arzt  (Titel, Vorname, Name)";
			// 
			// U9SignaturUC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._gbU9Signatur);
			this.Name = "U9SignaturUC";
			this.Size = new System.Drawing.Size(755, 58);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
			this._gbU9Signatur.ResumeLayout(false);
			this._gbU9Signatur.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._dtpU9Datum)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
