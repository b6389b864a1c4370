/*
 * Shows seven check boxes, each with its CheckState bound through bindingSource1 to the U8BO
 * property of the matching name. The side boxes "re." and "li." can be used only while the
 * Einbeinstand box is ticked. The constructor applies that rule once after InitializeComponent,
 * and the CheckedChanged handler wired there applies it again on each later change.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Dorrezo.Evlerio.Win;
using Dorrezo.Evlerio.Beo.MutterKindPaket;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
	public class BMotorikU8UC : Mutterpass.UI.ErrorProviderControl
	{
		#region Designer generated code

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.CheckBox _chU8BodyEinbeinstandWenigerAls3SekRechts;
		private System.Windows.Forms.CheckBox _chU8BodyEinbeinstandWenigerAls3SekLinks;
		private System.Windows.Forms.CheckBox _chU8BodyEinbeinstandWenigerAls3Sek;
		private System.Windows.Forms.CheckBox _chU8BodyGangasymmetrie;
		private System.Windows.Forms.CheckBox _chU8BodyUnsicheresGleichgewicht;
		private System.Windows.Forms.CheckBox _chU8BodyKonstanteAsymmetrie;
		private System.Windows.Forms.CheckBox _chU8BodyMuskelschwaeche;
		internal System.Windows.Forms.BindingSource bindingSource1;

		

		public BMotorikU8UC()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			EnableDisableEinbeinstand();

		}

		/// <summary>
		/// Enables both side boxes when the main box is checked and disables them otherwise.
		/// Disabling leaves their checked state and bound values as they are, so a side that was
		/// ticked earlier stays stored.
		/// </summary>
		private void EnableDisableEinbeinstand()
		{
			if (!this._chU8BodyEinbeinstandWenigerAls3Sek.Checked)
			{
				this._chU8BodyEinbeinstandWenigerAls3SekLinks.Enabled = false;
				this._chU8BodyEinbeinstandWenigerAls3SekRechts.Enabled = false;
			}
			else
			{
				this._chU8BodyEinbeinstandWenigerAls3SekLinks.Enabled = true;
				this._chU8BodyEinbeinstandWenigerAls3SekRechts.Enabled = true;
			}

		}

		/// <summary>
		/// This also fires when the binding writes a new value into the main box, so loaded data
		/// updates the side boxes too.
		/// </summary>
		private void _chU8BodyEinbeinstandWenigerAls3Sek_CheckedChanged(object sender, EventArgs e)
		{
			EnableDisableEinbeinstand();
		}


		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this._chU8BodyEinbeinstandWenigerAls3SekRechts = new System.Windows.Forms.CheckBox();
			this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			this._chU8BodyEinbeinstandWenigerAls3SekLinks = new System.Windows.Forms.CheckBox();
			this._chU8BodyEinbeinstandWenigerAls3Sek = new System.Windows.Forms.CheckBox();
			this._chU8BodyGangasymmetrie = new System.Windows.Forms.CheckBox();
			this._chU8BodyUnsicheresGleichgewicht = new System.Windows.Forms.CheckBox();
			this._chU8BodyKonstanteAsymmetrie = new System.Windows.Forms.CheckBox();
			this._chU8BodyMuskelschwaeche = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
			this.SuspendLayout();
			// 
			// _chU8BodyEinbeinstandWenigerAls3SekRechts
			// 
			this._chU8BodyEinbeinstandWenigerAls3SekRechts.AutoSize = true;
			this._chU8BodyEinbeinstandWenigerAls3SekRechts.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U8BodyEinbeinstandWenigerAls3SekRechts", true));
			this._chU8BodyEinbeinstandWenigerAls3SekRechts.Location = new System.Drawing.Point(140, 57);
			this._chU8BodyEinbeinstandWenigerAls3SekRechts.Name = "_chU8BodyEinbeinstandWenigerAls3SekRechts";
			this._chU8BodyEinbeinstandWenigerAls3SekRechts.Size = new System.Drawing.Size(38, 17);
			this._chU8BodyEinbeinstandWenigerAls3SekRechts.TabIndex = 3;
			this._chU8BodyEinbeinstandWenigerAls3SekRechts.Text = "re.";
			this._chU8BodyEinbeinstandWenigerAls3SekRechts.UseVisualStyleBackColor = true;
			// 
			// bindingSource1
			// 
			this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U8BO);
			// 
			// _chU8BodyEinbeinstandWenigerAls3SekLinks
			// 
			this._chU8BodyEinbeinstandWenigerAls3SekLinks.AutoSize = true;
			this._chU8BodyEinbeinstandWenigerAls3SekLinks.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U8BodyEinbeinstandWenigerAls3SekLinks", true));
			this._chU8BodyEinbeinstandWenigerAls3SekLinks.Location = new System.Drawing.Point(180, 57);
			this._chU8BodyEinbeinstandWenigerAls3SekLinks.Name = "_chU8BodyEinbeinstandWenigerAls3SekLinks";
			this._chU8BodyEinbeinstandWenigerAls3SekLinks.Size = new System.Drawing.Size(33, 17);
			this._chU8BodyEinbeinstandWenigerAls3SekLinks.TabIndex = 4;
			this._chU8BodyEinbeinstandWenigerAls3SekLinks.Text = "li.";
			this._chU8BodyEinbeinstandWenigerAls3SekLinks.UseVisualStyleBackColor = true;
			// 
			// _chU8BodyEinbeinstandWenigerAls3Sek
			// 
			this._chU8BodyEinbeinstandWenigerAls3Sek.AutoSize = true;
			this._chU8BodyEinbeinstandWenigerAls3Sek.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U8BodyEinbeinstandWenigerAls3Sek", true));
			this._chU8BodyEinbeinstandWenigerAls3Sek.Location = new System.Drawing.Point(0, 50);
			this._chU8BodyEinbeinstandWenigerAls3Sek.Name = "_chU8BodyEinbeinstandWenigerAls3Sek";
			this._chU8BodyEinbeinstandWenigerAls3Sek.Size = new System.Drawing.Size(130, 30);
			this._chU8BodyEinbeinstandWenigerAls3Sek.TabIndex = 2;
			this._chU8BodyEinbeinstandWenigerAls3Sek.Text = "Einbeinstand weniger \r\nals 3 Sek.";
			this._chU8BodyEinbeinstandWenigerAls3Sek.UseVisualStyleBackColor = true;
			this._chU8BodyEinbeinstandWenigerAls3Sek.CheckedChanged += new System.EventHandler(this._chU8BodyEinbeinstandWenigerAls3Sek_CheckedChanged);
			// 
			// _chU8BodyGangasymmetrie
			// 
			this._chU8BodyGangasymmetrie.AutoSize = true;
			this._chU8BodyGangasymmetrie.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U8BodyGangasymmetrie", true));
			this._chU8BodyGangasymmetrie.Location = new System.Drawing.Point(0, 0);
			this._chU8BodyGangasymmetrie.Name = "_chU8BodyGangasymmetrie";
			this._chU8BodyGangasymmetrie.Size = new System.Drawing.Size(104, 17);
			this._chU8BodyGangasymmetrie.TabIndex = 0;
			this._chU8BodyGangasymmetrie.Text = "Gangasymmetrie";
			this._chU8BodyGangasymmetrie.UseVisualStyleBackColor = true;
			// 
			// _chU8BodyUnsicheresGleichgewicht
			// 
			this._chU8BodyUnsicheresGleichgewicht.AutoSize = true;
			this._chU8BodyUnsicheresGleichgewicht.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U8BodyUnsicheresGleichgewicht", true));
			this._chU8BodyUnsicheresGleichgewicht.Location = new System.Drawing.Point(0, 17);
			this._chU8BodyUnsicheresGleichgewicht.Name = "_chU8BodyUnsicheresGleichgewicht";
			this._chU8BodyUnsicheresGleichgewicht.Size = new System.Drawing.Size(196, 30);
			this._chU8BodyUnsicheresGleichgewicht.TabIndex = 1;
			this._chU8BodyUnsicheresGleichgewicht.Text = "bei Stand mit geschlossenen Augen\r\n (10 Sek.) unsicheres Gleichgewicht";
			this._chU8BodyUnsicheresGleichgewicht.UseVisualStyleBackColor = true;
			// 
			// _chU8BodyKonstanteAsymmetrie
			// 
			this._chU8BodyKonstanteAsymmetrie.AutoSize = true;
			this._chU8BodyKonstanteAsymmetrie.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U8BodyKonstanteAsymmetrie", true));
			this._chU8BodyKonstanteAsymmetrie.Location = new System.Drawing.Point(0, 80);
			this._chU8BodyKonstanteAsymmetrie.Name = "_chU8BodyKonstanteAsymmetrie";
			this._chU8BodyKonstanteAsymmetrie.Size = new System.Drawing.Size(189, 30);
			this._chU8BodyKonstanteAsymmetrie.TabIndex = 5;
			this._chU8BodyKonstanteAsymmetrie.Text = "konstante Asymmetrie von Tonus, \r\nBewegungen, Reflexen";
			this._chU8BodyKonstanteAsymmetrie.UseVisualStyleBackColor = true;
			// 
			// _chU8BodyMuskelschwaeche
			// 
			this._chU8BodyMuskelschwaeche.AutoSize = true;
			this._chU8BodyMuskelschwaeche.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U8BodyMuskelschwaeche", true));
			this._chU8BodyMuskelschwaeche.Location = new System.Drawing.Point(0, 110);
			this._chU8BodyMuskelschwaeche.Name = "_chU8BodyMuskelschwaeche";
			this._chU8BodyMuskelschwaeche.Size = new System.Drawing.Size(109, 17);
			this._chU8BodyMuskelschwaeche.TabIndex = 6;
			this._chU8BodyMuskelschwaeche.Text = "Muskelschwäche";
			this._chU8BodyMuskelschwaeche.UseVisualStyleBackColor = true;
			// 
			// BMotorikU8UC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._chU8BodyMuskelschwaeche);
			this.Controls.Add(this._chU8BodyKonstanteAsymmetrie);
			this.Controls.Add(this._chU8BodyUnsicheresGleichgewicht);
			this.Controls.Add(this._chU8BodyEinbeinstandWenigerAls3SekRechts);
			this.Controls.Add(this._chU8BodyEinbeinstandWenigerAls3SekLinks);
			this.Controls.Add(this._chU8BodyEinbeinstandWenigerAls3Sek);
			this.Controls.Add(this._chU8BodyGangasymmetrie);
			this.Name = "BMotorikU8UC";
			this.Size = new System.Drawing.Size(210, 132);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}		
		#endregion
		#endregion
	}
}
