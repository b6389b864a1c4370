/*
 * A one-box U6 panel: InitializeComponent creates the box and bindingSource1 inside components,
 * binds the box's CheckState to the U6BO property and sizes the control to a single 17-pixel row.
 */
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using System.ComponentModel;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
	/// <summary>
	/// Limb finding for U6: one box bound to U6BodyFehlbildungFehlhaltungGliedmassen on U6BO, with
	/// no dependent options.
	/// </summary>
	public class BGliedmassenU6UC : Mutterpass.UI.ErrorProviderControl
	{
		private IContainer components;

		private CheckBox _chU6BodyFehlbildungFehlhaltungGliedmassen;

		/// <summary>
		/// This is internal, so code in the same assembly can reach it. Here its DataSource is only
		/// the U6BO type, which supplies the property list but no record.
		/// </summary>
		internal BindingSource bindingSource1;

		public BGliedmassenU6UC()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				// This also disposes bindingSource1, which was created inside components.
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			_chU6BodyFehlbildungFehlhaltungGliedmassen = new System.Windows.Forms.CheckBox();
			bindingSource1 = new System.Windows.Forms.BindingSource(components);
			((System.ComponentModel.ISupportInitialize)bindingSource1).BeginInit();
			SuspendLayout();
			_chU6BodyFehlbildungFehlhaltungGliedmassen.AutoSize = true;
			_chU6BodyFehlbildungFehlhaltungGliedmassen.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", bindingSource1, "U6BodyFehlbildungFehlhaltungGliedmassen", true));
			_chU6BodyFehlbildungFehlhaltungGliedmassen.Location = new System.Drawing.Point(0, 0);
			_chU6BodyFehlbildungFehlhaltungGliedmassen.Name = "_chU6BodyFehlbildungFehlhaltungGliedmassen";
			_chU6BodyFehlbildungFehlhaltungGliedmassen.Size = new System.Drawing.Size(162, 17);
			_chU6BodyFehlbildungFehlhaltungGliedmassen.TabIndex = 0;
			_chU6BodyFehlbildungFehlhaltungGliedmassen.Text = "Fehlbildung oder Fehlhaltung";
			_chU6BodyFehlbildungFehlhaltungGliedmassen.UseVisualStyleBackColor = true;
            bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U6BO);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.Controls.Add(_chU6BodyFehlbildungFehlhaltungGliedmassen);
			base.Name = "BGliedmassenU6UC";
			base.Size = new System.Drawing.Size(210, 17);
			((System.ComponentModel.ISupportInitialize)bindingSource1).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
