/*
 * Shows three checkboxes and a comment box, all bound through bindingSource1 to U3BO properties,
 * and lets the user edit the comment only while the parents-dissatisfied checkbox is checked. The
 * constructor builds the controls and sets the box's first state, and each later change of that
 * checkbox sets it again.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Win;


namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
	public class CErgaenzendeAngabenU3UC : Mutterpass.UI.ErrorProviderControl
	{
		private System.Windows.Forms.CheckBox _chU3BodyElternUnzufrieden;
		private System.Windows.Forms.CheckBox _chU3BodyRachitisFluoridprophyl;
		private System.Windows.Forms.CheckBox _chU3BodyKeineAltersgemErnaehrung;
		private System.Windows.Forms.RichTextBox _tbU3BodyKommentarZuElternUnzufrieden;
		/// <summary>
		/// Typed to U3BO at design time, so the four data bindings read and write that type's
		/// properties through this source.
		/// </summary>
		internal System.Windows.Forms.BindingSource bindingSource1;
		private System.ComponentModel.IContainer components;

		public CErgaenzendeAngabenU3UC()
		{
			InitializeComponent();
			// Needs the controls from InitializeComponent, and sets the starting state because the
			// event only reacts to later changes.
			EnableDisableElternUnzufrieden();

		}


		#region EnableDisable
		/// <summary>
		/// Enables or Disables the Kommentar Field in U3 module.
		/// </summary>
		private void EnableDisableElternUnzufrieden()
		{
			// Locking the box leaves its bound text as it is, so an existing comment stays in the
			// record.
			if (_chU3BodyElternUnzufrieden.Checked == false)
			{
				_tbU3BodyKommentarZuElternUnzufrieden.ReadOnly = true;
				_tbU3BodyKommentarZuElternUnzufrieden.BackColor = Color.WhiteSmoke;
			}
			else
			{
				_tbU3BodyKommentarZuElternUnzufrieden.ReadOnly = false;
				_tbU3BodyKommentarZuElternUnzufrieden.BackColor = Color.White;						
			}
		}

		/// <summary>
		/// Verursacht die Aktivierung/Deaktivierung des Kommentarfeldes, je nachdem ob die Eltern unzufrieden sind.
		/// </summary>
		private void _chU3BodyElternUnzufrieden_CheckedChanged(object sender, EventArgs e)
		{
			EnableDisableElternUnzufrieden();
		}
		#endregion EnableDisable

		#region Dispose, Component Designer generierter Code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// The container also holds bindingSource1, so this disposes it too.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
     #region Verschoben

     private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this._chU3BodyElternUnzufrieden = new System.Windows.Forms.CheckBox();
			this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			this._chU3BodyRachitisFluoridprophyl = new System.Windows.Forms.CheckBox();
			this._chU3BodyKeineAltersgemErnaehrung = new System.Windows.Forms.CheckBox();
			this._tbU3BodyKommentarZuElternUnzufrieden = new System.Windows.Forms.RichTextBox();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
			this.SuspendLayout();
			// 
			// _chU3BodyElternUnzufrieden
			// 
			this._chU3BodyElternUnzufrieden.AutoSize = true;
			this._chU3BodyElternUnzufrieden.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U3BodyElternUnzufrieden", true));
			this._chU3BodyElternUnzufrieden.Location = new System.Drawing.Point(0, 34);
			this._chU3BodyElternUnzufrieden.Name = "_chU3BodyElternUnzufrieden";
			this._chU3BodyElternUnzufrieden.Size = new System.Drawing.Size(191, 30);
			this._chU3BodyElternUnzufrieden.TabIndex = 2;
			this._chU3BodyElternUnzufrieden.Text = "Eltern unzufrieden mit Entwicklung \r\nund Verhalten des Kindes weil";
			this._chU3BodyElternUnzufrieden.UseVisualStyleBackColor = true;
			this._chU3BodyElternUnzufrieden.CheckedChanged += new System.EventHandler(this._chU3BodyElternUnzufrieden_CheckedChanged);
			// 
			// bindingSource1
			// 
			this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U3BO);
			// 
			// _chU3BodyRachitisFluoridprophyl
			// 
			this._chU3BodyRachitisFluoridprophyl.AutoSize = true;
			this._chU3BodyRachitisFluoridprophyl.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U3BodyRachitisFluoridprophyl", true));
			this._chU3BodyRachitisFluoridprophyl.Location = new System.Drawing.Point(0, 17);
			this._chU3BodyRachitisFluoridprophyl.Name = "_chU3BodyRachitisFluoridprophyl";
			this._chU3BodyRachitisFluoridprophyl.Size = new System.Drawing.Size(214, 17);
			this._chU3BodyRachitisFluoridprophyl.TabIndex = 1;
			this._chU3BodyRachitisFluoridprophyl.Text = "Rachitis/Fluoridprophyl. nicht eingeleitet";
			this._chU3BodyRachitisFluoridprophyl.UseVisualStyleBackColor = true;
			// 
			// _chU3BodyKeineAltersgemErnaehrung
			// 
			this._chU3BodyKeineAltersgemErnaehrung.AutoSize = true;
			this._chU3BodyKeineAltersgemErnaehrung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U3BodyKeineAltersgemErnaehrung", true));
			this._chU3BodyKeineAltersgemErnaehrung.Location = new System.Drawing.Point(0, 0);
			this._chU3BodyKeineAltersgemErnaehrung.Name = "_chU3BodyKeineAltersgemErnaehrung";
			this._chU3BodyKeineAltersgemErnaehrung.Size = new System.Drawing.Size(155, 17);
			this._chU3BodyKeineAltersgemErnaehrung.TabIndex = 0;
			this._chU3BodyKeineAltersgemErnaehrung.Text = "keine altersgem. Ernährung";
			this._chU3BodyKeineAltersgemErnaehrung.UseVisualStyleBackColor = true;
			// 
			// _tbU3BodyKommentarZuElternUnzufrieden
			// 
			this._tbU3BodyKommentarZuElternUnzufrieden.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U3BodyKommentarZuElternUnzufrieden", true));
			this._tbU3BodyKommentarZuElternUnzufrieden.Font = new System.Drawing.Font("Courier New", 11.25F);
			this._tbU3BodyKommentarZuElternUnzufrieden.Location = new System.Drawing.Point(14, 70);
			this._tbU3BodyKommentarZuElternUnzufrieden.MaxLength = 60;
			this._tbU3BodyKommentarZuElternUnzufrieden.Name = "_tbU3BodyKommentarZuElternUnzufrieden";
			this._tbU3BodyKommentarZuElternUnzufrieden.Size = new System.Drawing.Size(190, 60);
			this._tbU3BodyKommentarZuElternUnzufrieden.TabIndex = 3;
			this._tbU3BodyKommentarZuElternUnzufrieden.Text = "";
			// 
			// CErgaenzendeAngabenU3UC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._tbU3BodyKommentarZuElternUnzufrieden);
			this.Controls.Add(this._chU3BodyElternUnzufrieden);
			this.Controls.Add(this._chU3BodyRachitisFluoridprophyl);
			this.Controls.Add(this._chU3BodyKeineAltersgemErnaehrung);
			this.Name = "CErgaenzendeAngabenU3UC";
			this.Size = new System.Drawing.Size(218, 138);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

     #endregion Verschoben
     #endregion Dispose, Component Designer generierter Code
   }
}
