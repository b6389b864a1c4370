/*
 * Shows a single checkbox labelled Fehlbildung des Ohres whose CheckState binds two-way through
 * bindingSource1 to a U2BO property.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
	/// <summary>
	/// The checkbox binds to U2BodyFehlbildungDesOhres, which does not match its own name, so
	/// search by the binding string.
	/// </summary>
	public class BOhrenU2UC : Mutterpass.UI.ErrorProviderControl
	{
		private System.ComponentModel.IContainer components = null;
		private CheckBox _chU2BodyFehlbildung;

		public BOhrenU2UC()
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
			this._chU2BodyFehlbildung = new System.Windows.Forms.CheckBox();
			this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
			this.SuspendLayout();
			// 
			// _chU2BodyFehlbildung
			// 
			this._chU2BodyFehlbildung.AutoSize = true;
			this._chU2BodyFehlbildung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U2BodyFehlbildungDesOhres", true));
			this._chU2BodyFehlbildung.Location = new System.Drawing.Point(0, 0);
			this._chU2BodyFehlbildung.Name = "_chU2BodyFehlbildung";
			this._chU2BodyFehlbildung.Size = new System.Drawing.Size(131, 17);
			this._chU2BodyFehlbildung.TabIndex = 0;
			this._chU2BodyFehlbildung.Text = "Fehlbildung des Ohres";
			this._chU2BodyFehlbildung.UseVisualStyleBackColor = true;
			// 
			// bindingSource1
			// 
			this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U2BO);
			// 
			// BOhrenU2UC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._chU2BodyFehlbildung);
			this.Name = "BOhrenU2UC";
			this.Size = new System.Drawing.Size(210, 17);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		/// <summary>
		/// Its DataSource is only the U2BO type, so the checkbox shows no stored finding until a
		/// U2BO instance is assigned.
		/// </summary>
		internal System.Windows.Forms.BindingSource bindingSource1;

		#endregion

	}
}
