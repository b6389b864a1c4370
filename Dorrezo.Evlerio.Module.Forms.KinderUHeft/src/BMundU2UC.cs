/*
 * Shows two stacked checkboxes, 17 pixels apart, for U2BodyLippenKieferGaumenspalte and
 * U2BodyGrosseZunge. Each binds CheckState two-way to the U2BO property of that name through
 * bindingSource1.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
	public class BMundU2UC : Mutterpass.UI.ErrorProviderControl
	{
		private System.ComponentModel.IContainer components = null;
		private CheckBox _chU2BodyLippenKieferGaumenspalte;
		private CheckBox _chU2BodyGrosseZunge;

		public BMundU2UC()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Disposing components also releases bindingSource1, since it was created inside that
		/// container.
		/// </summary>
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
			this._chU2BodyLippenKieferGaumenspalte = new System.Windows.Forms.CheckBox();
			this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			this._chU2BodyGrosseZunge = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
			this.SuspendLayout();
			// 
			// _chU2BodyLippenKieferGaumenspalte
			// 
			this._chU2BodyLippenKieferGaumenspalte.AutoSize = true;
			this._chU2BodyLippenKieferGaumenspalte.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U2BodyLippenKieferGaumenspalte", true));
			this._chU2BodyLippenKieferGaumenspalte.Location = new System.Drawing.Point(0, 0);
			this._chU2BodyLippenKieferGaumenspalte.Name = "_chU2BodyLippenKieferGaumenspalte";
			this._chU2BodyLippenKieferGaumenspalte.Size = new System.Drawing.Size(159, 17);
			this._chU2BodyLippenKieferGaumenspalte.TabIndex = 0;
			this._chU2BodyLippenKieferGaumenspalte.Text = "Lippen-Kiefer-Gaumenspalte";
			this._chU2BodyLippenKieferGaumenspalte.UseVisualStyleBackColor = true;
			// 
			// bindingSource1
			// 
			this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U2BO);
			// 
			// _chU2BodyGrosseZunge
			// 
			this._chU2BodyGrosseZunge.AutoSize = true;
			this._chU2BodyGrosseZunge.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U2BodyGrosseZunge", true));
			this._chU2BodyGrosseZunge.Location = new System.Drawing.Point(0, 17);
			this._chU2BodyGrosseZunge.Name = "_chU2BodyGrosseZunge";
			this._chU2BodyGrosseZunge.Size = new System.Drawing.Size(87, 17);
			this._chU2BodyGrosseZunge.TabIndex = 1;
			this._chU2BodyGrosseZunge.Text = "große Zunge";
			this._chU2BodyGrosseZunge.UseVisualStyleBackColor = true;
			// 
			// BMundU2UC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._chU2BodyGrosseZunge);
			this.Controls.Add(this._chU2BodyLippenKieferGaumenspalte);
			this.Name = "BMundU2UC";
			this.Size = new System.Drawing.Size(210, 34);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		/// <summary>
		/// DataSource is only the U2BO type, so nothing is shown until a U2BO instance is assigned
		/// to this binding source.
		/// </summary>
		internal System.Windows.Forms.BindingSource bindingSource1;

		#endregion

	}
}
