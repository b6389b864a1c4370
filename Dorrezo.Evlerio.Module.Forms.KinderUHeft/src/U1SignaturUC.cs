/*
 * Shows the doctor's title, first name and last name as read-only text boxes and an editable
 * examination date, all bound to a U1BO. The document constructor puts the document's U1BO into
 * the binding source and points the inherited error provider at the same source. It also limits
 * the date to the range from the patient's birth date to today. Changing the date asks the U1BO to
 * fill in its signature.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using DorrezoMuPaket = Dorrezo.Evlerio.Beo.MutterKindPaket;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
	public class U1SignaturUC : Mutterpass.UI.ErrorProviderControl
	{    
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.BindingSource bindingSource1;
		private System.Windows.Forms.GroupBox _gbU1Signatur;
		internal System.Windows.Forms.TextBox _tbU1ArztVorname;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpU1Datum;
		internal System.Windows.Forms.TextBox _tbU1ArztTitel;
		private Infragistics.Win.Misc.UltraLabel _ulU1Datum;
		internal System.Windows.Forms.TextBox _tbU1Arzt;
		internal System.Windows.Forms.Label _ulU1Arzt;

		#region Initialisierung

		public U1SignaturUC()
		{
			InitializeComponent();
		}

		public U1SignaturUC(DorrezoMuPaket.KinderuntersuchungsheftBO doc)
		{
			InitializeComponent();

			bindingSource1.DataSource = doc.U1BOInstanz;
			_errorProvider.DataSource = bindingSource1;

			_dtpU1Datum.MaxDate = DateTime.Today;
			_dtpU1Datum.ResetDateTime();

			_dtpU1Datum.MinDate = doc.PatientBirthDate;
			// The final upper limit is one o'clock in the morning of the current day, because
			// DateTime.Today is midnight plus a one-hour TimeSpan.
			_dtpU1Datum.MaxDate = DateTime.Today + new TimeSpan(1,0,0);
			
		}
		#endregion

		#region Events
		private void _dtpU1Datum_ValueChanged(object sender, System.EventArgs e)
		{
			FillSignature();
		}


		#endregion

		private void FillSignature()
		{
			// Only the document constructor puts a U1BO instance into the binding source, and the
			// cast below relies on that.
			if (_dtpU1Datum.Value!=null)
			{
				((DorrezoMuPaket.U1BO)bindingSource1.DataSource).FillSignature();
			}
		}


		#region Vom Designer generierter Code
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			this._gbU1Signatur = new System.Windows.Forms.GroupBox();
			this._tbU1ArztVorname = new System.Windows.Forms.TextBox();
			this._dtpU1Datum = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this._tbU1ArztTitel = new System.Windows.Forms.TextBox();
			this._ulU1Datum = new Infragistics.Win.Misc.UltraLabel();
			this._tbU1Arzt = new System.Windows.Forms.TextBox();
			this._ulU1Arzt = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
			this._gbU1Signatur.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._dtpU1Datum)).BeginInit();
			this.SuspendLayout();
			// 
			// bindingSource1
			// 
			this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U1BO);
			// 
			// _gbU1Signatur
			// 
			this._gbU1Signatur.Controls.Add(this._tbU1ArztVorname);
			this._gbU1Signatur.Controls.Add(this._dtpU1Datum);
			this._gbU1Signatur.Controls.Add(this._tbU1ArztTitel);
			this._gbU1Signatur.Controls.Add(this._ulU1Datum);
			this._gbU1Signatur.Controls.Add(this._tbU1Arzt);
			this._gbU1Signatur.Controls.Add(this._ulU1Arzt);
			this._gbU1Signatur.Dock = System.Windows.Forms.DockStyle.Fill;
			this._gbU1Signatur.Location = new System.Drawing.Point(0, 0);
			this._gbU1Signatur.Name = "_gbU1Signatur";
			this._gbU1Signatur.Size = new System.Drawing.Size(755, 58);
			this._gbU1Signatur.TabIndex = 1;
			this._gbU1Signatur.TabStop = false;
			this._gbU1Signatur.Text = "Signatur";
			// 
			// _tbU1ArztVorname
			// 
			this._tbU1ArztVorname.BackColor = System.Drawing.Color.WhiteSmoke;
			this._tbU1ArztVorname.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "AuthorFirstName", true));
			this._tbU1ArztVorname.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this._tbU1ArztVorname.Location = new System.Drawing.Point(210, 21);
			this._tbU1ArztVorname.MaxLength = 14;
			this._tbU1ArztVorname.Name = "_tbU1ArztVorname";
			this._tbU1ArztVorname.ReadOnly = true;
			this._tbU1ArztVorname.Size = new System.Drawing.Size(132, 20);
			this._tbU1ArztVorname.TabIndex = 1;
			this._tbU1ArztVorname.Tag = "Integer";
			// 
			// _dtpU1Datum
			// 
			this._dtpU1Datum.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Date", true));
			this._dtpU1Datum.Location = new System.Drawing.Point(666, 21);
			this._dtpU1Datum.Name = "_dtpU1Datum";
			this._dtpU1Datum.Size = new System.Drawing.Size(86, 21);
			this._dtpU1Datum.TabIndex = 3;
			this._dtpU1Datum.Value = null;
			this._dtpU1Datum.ValueChanged += new System.EventHandler(this._dtpU1Datum_ValueChanged);
			// 
			// _tbU1ArztTitel
			// 
			this._tbU1ArztTitel.BackColor = System.Drawing.Color.WhiteSmoke;
			this._tbU1ArztTitel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "AuthorTitle", true));
			this._tbU1ArztTitel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this._tbU1ArztTitel.Location = new System.Drawing.Point(144, 21);
			this._tbU1ArztTitel.MaxLength = 6;
			this._tbU1ArztTitel.Name = "_tbU1ArztTitel";
			this._tbU1ArztTitel.ReadOnly = true;
			this._tbU1ArztTitel.Size = new System.Drawing.Size(64, 20);
			this._tbU1ArztTitel.TabIndex = 0;
			this._tbU1ArztTitel.Tag = "Integer";
			// 
			// _ulU1Datum
			// 
			this._ulU1Datum.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this._ulU1Datum.Location = new System.Drawing.Point(563, 25);
			this._ulU1Datum.Name = "_ulU1Datum";
			this._ulU1Datum.Size = new System.Drawing.Size(101, 16);
			this._ulU1Datum.TabIndex = 3;
			this._ulU1Datum.Text = "Untersuchung vom";
			// 
			// _tbU1Arzt
			// 
			this._tbU1Arzt.BackColor = System.Drawing.Color.WhiteSmoke;
			this._tbU1Arzt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "AuthorLastName", true));
			this._tbU1Arzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this._tbU1Arzt.Location = new System.Drawing.Point(344, 21);
			this._tbU1Arzt.MaxLength = 23;
			this._tbU1Arzt.Name = "_tbU1Arzt";
			this._tbU1Arzt.ReadOnly = true;
			this._tbU1Arzt.Size = new System.Drawing.Size(213, 20);
			this._tbU1Arzt.TabIndex = 2;
			this._tbU1Arzt.Tag = "Integer";
			// 
			// _ulU1Arzt
			// 
			this._ulU1Arzt.AutoSize = true;
			this._ulU1Arzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._ulU1Arzt.Location = new System.Drawing.Point(6, 25);
			this._ulU1Arzt.Name = "_ulU1Arzt";
			this._ulU1Arzt.Size = new System.Drawing.Size(139, 13);
			this._ulU1Arzt.TabIndex = 13;
			this._ulU1Arzt.Text = "Arzt  (Titel, Vorname, Name)";
			// 
			// U1SignaturUC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._gbU1Signatur);
			this.Name = "U1SignaturUC";
			this.Size = new System.Drawing.Size(755, 58);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
			this._gbU1Signatur.ResumeLayout(false);
			this._gbU1Signatur.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._dtpU1Datum)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

	}
}
