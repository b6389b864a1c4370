/*
 * Shows one two-line checkbox that binds through bindingSource1 to the U2BO property
 * U2BodyRachitisFluoridprophylBespr.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
	public class CErgaenzendeAngabenU2UC : Mutterpass.UI.ErrorProviderControl
	{
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Its label contains a line break, so AutoSize gives it a height of 30 pixels, and the
		/// control is made 33 pixels high to fit it.
		/// </summary>
		private CheckBox _chU2BodyRachitisFluoridprophylBespr;

		public CErgaenzendeAngabenU2UC()
		{
			InitializeComponent();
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
			this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			this._chU2BodyRachitisFluoridprophylBespr = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
			this.SuspendLayout();
			// 
			// bindingSource1
			// 
			this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U2BO);
			// 
			// _chU2BodyRachitisFluoridprophylBespr
			// 
			this._chU2BodyRachitisFluoridprophylBespr.AutoSize = true;
			this._chU2BodyRachitisFluoridprophylBespr.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U2BodyRachitisFluoridprophylBespr", true));
			this._chU2BodyRachitisFluoridprophylBespr.Location = new System.Drawing.Point(0, 1);
			this._chU2BodyRachitisFluoridprophylBespr.Name = "_chU2BodyRachitisFluoridprophylBespr";
			this._chU2BodyRachitisFluoridprophylBespr.Size = new System.Drawing.Size(140, 30);
			this._chU2BodyRachitisFluoridprophylBespr.TabIndex = 2;
			this._chU2BodyRachitisFluoridprophylBespr.Text = "Rachitis/Fluoridprophyl. \r\nbesprochen";
			this._chU2BodyRachitisFluoridprophylBespr.UseVisualStyleBackColor = true;
			// 
			// CErgaenzendeAngabenU2UC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._chU2BodyRachitisFluoridprophylBespr);
			this.Name = "CErgaenzendeAngabenU2UC";
			this.Size = new System.Drawing.Size(218, 33);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		/// <summary>
		/// Each U2 section control has its own binding source, so each one has to be given the U2BO
		/// instance separately.
		/// </summary>
		internal System.Windows.Forms.BindingSource bindingSource1;

		#endregion
	}
}
