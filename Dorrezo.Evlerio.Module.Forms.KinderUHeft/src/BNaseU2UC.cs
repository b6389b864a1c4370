/*
 * Shows a nose checkbox with right and left side boxes beside it, all bound to U2BO properties.
 * The side boxes are enabled only while the nose box is ticked. InitializeComponent wires
 * CheckedChanged, and both that handler and the constructor go through
 * EnableDisableNaseUndurchgaengig, so the rule lives in one place.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
	public class BNaseU2UC : Mutterpass.UI.ErrorProviderControl
	{
		private System.ComponentModel.IContainer components = null;
		private CheckBox _chBNaseNaseUndurchgaengigU2;
		private CheckBox _chU2BodyNaseUndurchgaengigLinks;
		private CheckBox _chU2BodyNaseUndurchgaengigRechts;

		public BNaseU2UC()
		{
			InitializeComponent();
			// CheckedChanged fires only when the value changes, so the side boxes get their first
			// enabled state here.
			EnableDisableNaseUndurchgaengig();
		}

		/// <summary>
		/// Left and right are only disabled, never cleared, so their bound values are kept when the
		/// nose box is unticked.
		/// </summary>
		private void EnableDisableNaseUndurchgaengig()
		{
			if (!_chBNaseNaseUndurchgaengigU2.Checked)
			{
				this._chU2BodyNaseUndurchgaengigLinks.Enabled = false;
				this._chU2BodyNaseUndurchgaengigRechts.Enabled = false;
				return;
			}
			this._chU2BodyNaseUndurchgaengigLinks.Enabled = true;
			this._chU2BodyNaseUndurchgaengigRechts.Enabled = true;
		}

		/// <summary>
		/// This also runs when a bound U2BO value changes the nose box's CheckState, so loading
		/// data updates the side boxes as well.
		/// </summary>
		private void _chBNaseNaseUndurchgaengigU2_CheckedChanged(object sender, EventArgs e)
		{
			EnableDisableNaseUndurchgaengig();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Komponenten-Designer generierter Code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this._chBNaseNaseUndurchgaengigU2 = new System.Windows.Forms.CheckBox();
			this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			this._chU2BodyNaseUndurchgaengigLinks = new System.Windows.Forms.CheckBox();
			this._chU2BodyNaseUndurchgaengigRechts = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
			this.SuspendLayout();
			// 
			// _chBNaseNaseUndurchgaengigU2
			// 
			this._chBNaseNaseUndurchgaengigU2.AutoSize = true;
			this._chBNaseNaseUndurchgaengigU2.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U2BodyNaseUndurchgaengig", true));
			this._chBNaseNaseUndurchgaengigU2.Location = new System.Drawing.Point(0, 0);
			this._chBNaseNaseUndurchgaengigU2.Name = "_chBNaseNaseUndurchgaengigU2";
			this._chBNaseNaseUndurchgaengigU2.Size = new System.Drawing.Size(125, 17);
			this._chBNaseNaseUndurchgaengigU2.TabIndex = 0;
			this._chBNaseNaseUndurchgaengigU2.Text = "Nase undurchgängig";
			this._chBNaseNaseUndurchgaengigU2.UseVisualStyleBackColor = true;
			this._chBNaseNaseUndurchgaengigU2.CheckedChanged += new System.EventHandler(this._chBNaseNaseUndurchgaengigU2_CheckedChanged);
			// 
			// bindingSource1
			// 
			this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U2BO);
			// 
			// _chU2BodyNaseUndurchgaengigLinks
			// 
			this._chU2BodyNaseUndurchgaengigLinks.AutoSize = true;
			this._chU2BodyNaseUndurchgaengigLinks.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U2BodyNaseUndurchgaengigLinks", true));
			this._chU2BodyNaseUndurchgaengigLinks.Location = new System.Drawing.Point(180, 0);
			this._chU2BodyNaseUndurchgaengigLinks.Name = "_chU2BodyNaseUndurchgaengigLinks";
			this._chU2BodyNaseUndurchgaengigLinks.Size = new System.Drawing.Size(33, 17);
			this._chU2BodyNaseUndurchgaengigLinks.TabIndex = 2;
			this._chU2BodyNaseUndurchgaengigLinks.Text = "li.";
			this._chU2BodyNaseUndurchgaengigLinks.UseVisualStyleBackColor = true;
			// 
			// _chU2BodyNaseUndurchgaengigRechts
			// 
			this._chU2BodyNaseUndurchgaengigRechts.AutoSize = true;
			this._chU2BodyNaseUndurchgaengigRechts.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U2BodyNaseUndurchgaengigRechts", true));
			this._chU2BodyNaseUndurchgaengigRechts.Location = new System.Drawing.Point(140, 0);
			this._chU2BodyNaseUndurchgaengigRechts.Name = "_chU2BodyNaseUndurchgaengigRechts";
			this._chU2BodyNaseUndurchgaengigRechts.Size = new System.Drawing.Size(38, 17);
			this._chU2BodyNaseUndurchgaengigRechts.TabIndex = 1;
			this._chU2BodyNaseUndurchgaengigRechts.Text = "re.";
			this._chU2BodyNaseUndurchgaengigRechts.UseVisualStyleBackColor = true;
			// 
			// BNaseU2UC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._chU2BodyNaseUndurchgaengigRechts);
			this.Controls.Add(this._chU2BodyNaseUndurchgaengigLinks);
			this.Controls.Add(this._chBNaseNaseUndurchgaengigU2);
			this.Name = "BNaseU2UC";
			this.Size = new System.Drawing.Size(210, 17);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		internal System.Windows.Forms.BindingSource bindingSource1;

		#endregion
	}
}
