/*
 * Shows six check boxes for U4 abdominal findings bound by CheckState to U4BO properties. The
 * right and left hernia boxes can be used only while the Hernie box is checked. The constructor
 * applies that rule once after InitializeComponent, and the Hernie CheckedChanged handler applies
 * it again on each change.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
	public class BBauchorganeU4UC : Mutterpass.UI.ErrorProviderControl
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.CheckBox _chU4BodyHernieRechts;
		private System.Windows.Forms.CheckBox _chU4BodyHernieLinks;
		private System.Windows.Forms.CheckBox _chU4BodyAndererPathBefund;
		private System.Windows.Forms.CheckBox _chU4BodyMilzvergroesserung;
		private System.Windows.Forms.CheckBox _chU4BodyLebervergroesserung;
		private System.Windows.Forms.CheckBox _chU4BodyHernie;
		internal System.Windows.Forms.BindingSource bindingSource1;

		public BBauchorganeU4UC()
		{
			InitializeComponent();
			// Without this call, the side boxes would stay enabled until Hernie first changes.
			EnableDisableHernie();
		}

        /// <summary>
        /// Disabling only greys the side boxes out: their checked state and bound U4BO values stay
        /// as they were, so a side ticked before Hernie is cleared keeps its value.
        /// </summary>
        private void EnableDisableHernie()
        {
            if (!_chU4BodyHernie.Checked)
            {
                _chU4BodyHernieLinks.Enabled = false;
                _chU4BodyHernieRechts.Enabled = false;
            }
            else
            {
                _chU4BodyHernieLinks.Enabled = true;
                _chU4BodyHernieRechts.Enabled = true;
            }
        }

        private void _chU4BodyHernie_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisableHernie();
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
			this._chU4BodyHernieRechts = new System.Windows.Forms.CheckBox();
			this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			this._chU4BodyHernieLinks = new System.Windows.Forms.CheckBox();
			this._chU4BodyAndererPathBefund = new System.Windows.Forms.CheckBox();
			this._chU4BodyMilzvergroesserung = new System.Windows.Forms.CheckBox();
			this._chU4BodyLebervergroesserung = new System.Windows.Forms.CheckBox();
			this._chU4BodyHernie = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
			this.SuspendLayout();
			// 
			// _chU4BodyHernieRechts
			// 
			this._chU4BodyHernieRechts.AutoSize = true;
			this._chU4BodyHernieRechts.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U4BodyHernieRechts", true));
			this._chU4BodyHernieRechts.Location = new System.Drawing.Point(140, 0);
			this._chU4BodyHernieRechts.Name = "_chU4BodyHernieRechts";
			this._chU4BodyHernieRechts.Size = new System.Drawing.Size(38, 17);
			this._chU4BodyHernieRechts.TabIndex = 1;
			this._chU4BodyHernieRechts.Text = "re.";
			this._chU4BodyHernieRechts.UseVisualStyleBackColor = true;
			// 
			// bindingSource1
			// 
			this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U4BO);
			// 
			// _chU4BodyHernieLinks
			// 
			this._chU4BodyHernieLinks.AutoSize = true;
			this._chU4BodyHernieLinks.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U4BodyHernieLinks", true));
			this._chU4BodyHernieLinks.Location = new System.Drawing.Point(180, 0);
			this._chU4BodyHernieLinks.Name = "_chU4BodyHernieLinks";
			this._chU4BodyHernieLinks.Size = new System.Drawing.Size(33, 17);
			this._chU4BodyHernieLinks.TabIndex = 2;
			this._chU4BodyHernieLinks.Text = "li.";
			this._chU4BodyHernieLinks.UseVisualStyleBackColor = true;
			// 
			// _chU4BodyAndererPathBefund
			// 
			this._chU4BodyAndererPathBefund.AutoSize = true;
			this._chU4BodyAndererPathBefund.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U4BodyAndererPathBefund", true));
			this._chU4BodyAndererPathBefund.Location = new System.Drawing.Point(0, 51);
			this._chU4BodyAndererPathBefund.Name = "_chU4BodyAndererPathBefund";
			this._chU4BodyAndererPathBefund.Size = new System.Drawing.Size(126, 17);
			this._chU4BodyAndererPathBefund.TabIndex = 5;
			this._chU4BodyAndererPathBefund.Text = "anderer path. Befund";
			this._chU4BodyAndererPathBefund.UseVisualStyleBackColor = true;
			// 
			// _chU4BodyMilzvergroesserung
			// 
			this._chU4BodyMilzvergroesserung.AutoSize = true;
			this._chU4BodyMilzvergroesserung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U4BodyMilzvergroesserung", true));
			this._chU4BodyMilzvergroesserung.Location = new System.Drawing.Point(0, 34);
			this._chU4BodyMilzvergroesserung.Name = "_chU4BodyMilzvergroesserung";
			this._chU4BodyMilzvergroesserung.Size = new System.Drawing.Size(107, 17);
			this._chU4BodyMilzvergroesserung.TabIndex = 4;
			this._chU4BodyMilzvergroesserung.Text = "Milzvergrößerung";
			this._chU4BodyMilzvergroesserung.UseVisualStyleBackColor = true;
			// 
			// _chU4BodyLebervergroesserung
			// 
			this._chU4BodyLebervergroesserung.AutoSize = true;
			this._chU4BodyLebervergroesserung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U4BodyLebervergroesserung", true));
			this._chU4BodyLebervergroesserung.Location = new System.Drawing.Point(0, 17);
			this._chU4BodyLebervergroesserung.Name = "_chU4BodyLebervergroesserung";
			this._chU4BodyLebervergroesserung.Size = new System.Drawing.Size(116, 17);
			this._chU4BodyLebervergroesserung.TabIndex = 3;
			this._chU4BodyLebervergroesserung.Text = "Lebervergrößerung";
			this._chU4BodyLebervergroesserung.UseVisualStyleBackColor = true;
			// 
			// _chU4BodyHernie
			// 
			this._chU4BodyHernie.AutoSize = true;
			this._chU4BodyHernie.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U4BodyHernie", true));
			this._chU4BodyHernie.Location = new System.Drawing.Point(0, 0);
			this._chU4BodyHernie.Name = "_chU4BodyHernie";
			this._chU4BodyHernie.Size = new System.Drawing.Size(57, 17);
			this._chU4BodyHernie.TabIndex = 0;
			this._chU4BodyHernie.Text = "Hernie";
			this._chU4BodyHernie.UseVisualStyleBackColor = true;
			this._chU4BodyHernie.CheckedChanged += new System.EventHandler(this._chU4BodyHernie_CheckedChanged);
			// 
			// BBauchorganeU4UC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._chU4BodyHernieRechts);
			this.Controls.Add(this._chU4BodyHernieLinks);
			this.Controls.Add(this._chU4BodyAndererPathBefund);
			this.Controls.Add(this._chU4BodyMilzvergroesserung);
			this.Controls.Add(this._chU4BodyLebervergroesserung);
			this.Controls.Add(this._chU4BodyHernie);
			this.Name = "BBauchorganeU4UC";
			this.Size = new System.Drawing.Size(210, 68);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
