/*
 * Shows nine check boxes bound by CheckState to U2BO properties, and keeps the left and right
 * hernia boxes usable only while the hernia box is ticked. The constructor sets that enabled state
 * once after the designer code has run. The CheckedChanged handler sets it again whenever the
 * hernia box changes, including changes that come from the binding.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using DorrezoMuPaket = Dorrezo.Evlerio.Beo.MutterKindPaket;	

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
	/// <summary>
	/// BBauchorgane ist ein UserControl zur Erfassung der Untersuchungsbefunde Abschnitt B2 (Bauchorgane) im Formular U2 
	/// (Kap. 'BBauchorgane')
	/// </summary>
	public class BBauchorganeU2UC : Mutterpass.UI.ErrorProviderControl
	{
		private System.ComponentModel.IContainer components;
		private CheckBox _chU2BodyMeteorismus;
		private CheckBox _chU2BodyNabelveraenderung;
		private CheckBox _chU2BodyHernie;
		private CheckBox _chU2BodyLebervergroesserung;
		private CheckBox _chU2BodyMilzvergroesserung;
		private CheckBox _chU2BodyAnusAbnorm;
		private CheckBox _chU2BodyAndererPathBefund;
		private CheckBox _chU2BodyHernieLinks;
		private CheckBox _chU2BodyHernieRechts;
		internal BindingSource bindingSource1;

		#region Initialisierung

		public BBauchorganeU2UC()
		{
			InitializeComponent();
			// Needed because the designer code never assigns Checked, so CheckedChanged is not
			// raised at start. Without this call the side boxes would start enabled while the
			// hernia box is unchecked.
			EnableDisableHernie();
		}

		#endregion

		#region Methoden
		/// <summary>
		/// Only the Enabled state changes here: the side boxes keep their ticks and bound values
		/// when the hernia box is cleared.
		/// </summary>
		private void EnableDisableHernie()
		{
			if (!_chU2BodyHernie.Checked)
			{
				_chU2BodyHernieLinks.Enabled = false;
				_chU2BodyHernieRechts.Enabled = false;
			}
			else
			{
				_chU2BodyHernieLinks.Enabled = true;
				_chU2BodyHernieRechts.Enabled = true;
			}
		}
		#endregion


		#region Events

		#region C_EventReadOnlyCheckbox
		private void _chU2BodyHernie_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableDisableHernie();
		}
	

		#endregion
		#endregion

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

		#region Komponenten-Designer generierter Code
		/// <summary> 
		/// Designer-Unterstützung - Ändern Sie nicht den Inhalt dieser Methode
		/// mit dem Code-Editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this._chU2BodyMeteorismus = new System.Windows.Forms.CheckBox();
			this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			this._chU2BodyNabelveraenderung = new System.Windows.Forms.CheckBox();
			this._chU2BodyHernie = new System.Windows.Forms.CheckBox();
			this._chU2BodyLebervergroesserung = new System.Windows.Forms.CheckBox();
			this._chU2BodyMilzvergroesserung = new System.Windows.Forms.CheckBox();
			this._chU2BodyAnusAbnorm = new System.Windows.Forms.CheckBox();
			this._chU2BodyAndererPathBefund = new System.Windows.Forms.CheckBox();
			this._chU2BodyHernieLinks = new System.Windows.Forms.CheckBox();
			this._chU2BodyHernieRechts = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
			this.SuspendLayout();
			// 
			// _chU2BodyMeteorismus
			// 
			this._chU2BodyMeteorismus.AutoSize = true;
			this._chU2BodyMeteorismus.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U2BodyMeteorismus", true));
			this._chU2BodyMeteorismus.Location = new System.Drawing.Point(0, 0);
			this._chU2BodyMeteorismus.Name = "_chU2BodyMeteorismus";
			this._chU2BodyMeteorismus.Size = new System.Drawing.Size(85, 17);
			this._chU2BodyMeteorismus.TabIndex = 0;
			this._chU2BodyMeteorismus.Text = "Meteorismus";
			this._chU2BodyMeteorismus.UseVisualStyleBackColor = true;
			// 
			// bindingSource1
			// 
			this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U2BO);
			// 
			// _chU2BodyNabelveraenderung
			// 
			this._chU2BodyNabelveraenderung.AutoSize = true;
			this._chU2BodyNabelveraenderung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U2BodyNabelveraenderung", true));
			this._chU2BodyNabelveraenderung.Location = new System.Drawing.Point(0, 17);
			this._chU2BodyNabelveraenderung.Name = "_chU2BodyNabelveraenderung";
			this._chU2BodyNabelveraenderung.Size = new System.Drawing.Size(114, 17);
			this._chU2BodyNabelveraenderung.TabIndex = 1;
			this._chU2BodyNabelveraenderung.Text = "Nabelveränderung";
			this._chU2BodyNabelveraenderung.UseVisualStyleBackColor = true;
			// 
			// _chU2BodyHernie
			// 
			this._chU2BodyHernie.AutoSize = true;
			this._chU2BodyHernie.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U2BodyHernie", true));
			this._chU2BodyHernie.Location = new System.Drawing.Point(0, 34);
			this._chU2BodyHernie.Name = "_chU2BodyHernie";
			this._chU2BodyHernie.Size = new System.Drawing.Size(57, 17);
			this._chU2BodyHernie.TabIndex = 2;
			this._chU2BodyHernie.Text = "Hernie";
			this._chU2BodyHernie.UseVisualStyleBackColor = true;
			this._chU2BodyHernie.CheckedChanged += new System.EventHandler(this._chU2BodyHernie_CheckedChanged);
			// 
			// _chU2BodyLebervergroesserung
			// 
			this._chU2BodyLebervergroesserung.AutoSize = true;
			this._chU2BodyLebervergroesserung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U2BodyLebervergroesserung", true));
			this._chU2BodyLebervergroesserung.Location = new System.Drawing.Point(0, 51);
			this._chU2BodyLebervergroesserung.Name = "_chU2BodyLebervergroesserung";
			this._chU2BodyLebervergroesserung.Size = new System.Drawing.Size(116, 17);
			this._chU2BodyLebervergroesserung.TabIndex = 5;
			this._chU2BodyLebervergroesserung.Text = "Lebervergrößerung";
			this._chU2BodyLebervergroesserung.UseVisualStyleBackColor = true;
			// 
			// _chU2BodyMilzvergroesserung
			// 
			this._chU2BodyMilzvergroesserung.AutoSize = true;
			this._chU2BodyMilzvergroesserung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U2BodyMilzvergroesserung", true));
			this._chU2BodyMilzvergroesserung.Location = new System.Drawing.Point(0, 68);
			this._chU2BodyMilzvergroesserung.Name = "_chU2BodyMilzvergroesserung";
			this._chU2BodyMilzvergroesserung.Size = new System.Drawing.Size(107, 17);
			this._chU2BodyMilzvergroesserung.TabIndex = 6;
			this._chU2BodyMilzvergroesserung.Text = "Milzvergrößerung";
			this._chU2BodyMilzvergroesserung.UseVisualStyleBackColor = true;
			// 
			// _chU2BodyAnusAbnorm
			// 
			this._chU2BodyAnusAbnorm.AutoSize = true;
			this._chU2BodyAnusAbnorm.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U2BodyAnusAbnorm", true));
			this._chU2BodyAnusAbnorm.Location = new System.Drawing.Point(0, 85);
			this._chU2BodyAnusAbnorm.Name = "_chU2BodyAnusAbnorm";
			this._chU2BodyAnusAbnorm.Size = new System.Drawing.Size(88, 17);
			this._chU2BodyAnusAbnorm.TabIndex = 7;
			this._chU2BodyAnusAbnorm.Text = "Anus abnorm";
			this._chU2BodyAnusAbnorm.UseVisualStyleBackColor = true;
			// 
			// _chU2BodyAndererPathBefund
			// 
			this._chU2BodyAndererPathBefund.AutoSize = true;
			this._chU2BodyAndererPathBefund.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U2BodyAndererPathBefund", true));
			this._chU2BodyAndererPathBefund.Location = new System.Drawing.Point(0, 102);
			this._chU2BodyAndererPathBefund.Name = "_chU2BodyAndererPathBefund";
			this._chU2BodyAndererPathBefund.Size = new System.Drawing.Size(126, 17);
			this._chU2BodyAndererPathBefund.TabIndex = 8;
			this._chU2BodyAndererPathBefund.Text = "anderer path. Befund";
			this._chU2BodyAndererPathBefund.UseVisualStyleBackColor = true;
			// 
			// _chU2BodyHernieLinks
			// 
			this._chU2BodyHernieLinks.AutoSize = true;
			this._chU2BodyHernieLinks.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U2BodyHernieLinks", true));
			this._chU2BodyHernieLinks.Location = new System.Drawing.Point(180, 34);
			this._chU2BodyHernieLinks.Name = "_chU2BodyHernieLinks";
			this._chU2BodyHernieLinks.Size = new System.Drawing.Size(33, 17);
			this._chU2BodyHernieLinks.TabIndex = 4;
			this._chU2BodyHernieLinks.Text = "li.";
			this._chU2BodyHernieLinks.UseVisualStyleBackColor = true;
			// 
			// _chU2BodyHernieRechts
			// 
			this._chU2BodyHernieRechts.AutoSize = true;
			this._chU2BodyHernieRechts.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U2BodyHernieRechts", true));
			this._chU2BodyHernieRechts.Location = new System.Drawing.Point(140, 34);
			this._chU2BodyHernieRechts.Name = "_chU2BodyHernieRechts";
			this._chU2BodyHernieRechts.Size = new System.Drawing.Size(38, 17);
			this._chU2BodyHernieRechts.TabIndex = 3;
			this._chU2BodyHernieRechts.Text = "re.";
			this._chU2BodyHernieRechts.UseVisualStyleBackColor = true;
			// 
			// BBauchorganeU2UC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._chU2BodyHernieRechts);
			this.Controls.Add(this._chU2BodyHernieLinks);
			this.Controls.Add(this._chU2BodyAndererPathBefund);
			this.Controls.Add(this._chU2BodyAnusAbnorm);
			this.Controls.Add(this._chU2BodyMilzvergroesserung);
			this.Controls.Add(this._chU2BodyLebervergroesserung);
			this.Controls.Add(this._chU2BodyHernie);
			this.Controls.Add(this._chU2BodyNabelveraenderung);
			this.Controls.Add(this._chU2BodyMeteorismus);
			this.Name = "BBauchorganeU2UC";
			this.Size = new System.Drawing.Size(210, 119);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#endregion
	}
}
