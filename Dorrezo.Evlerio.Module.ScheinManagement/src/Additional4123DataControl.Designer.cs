namespace Dorrezo.Evlerio.Module.ScheinManagement
{
	partial class Additional4123DataControl
	{
		/// <summary> 
		/// Erforderliche Designervariable.
		/// </summary>
		private global::System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Komponenten-Designer generierter Code

		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(global::Dorrezo.Evlerio.Module.ScheinManagement.Additional4123DataControl));
			this.label1 = new global::System.Windows.Forms.Label();
			this.comboBox4123Values = new global::System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// comboBox4123Values
			// 
			this.comboBox4123Values.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox4123Values.FormattingEnabled = true;
			resources.ApplyResources(this.comboBox4123Values, "comboBox4123Values");
			this.comboBox4123Values.Name = "comboBox4123Values";
			// 
			// Additional4123DataControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.comboBox4123Values);
			this.Controls.Add(this.label1);
			this.Name = "Additional4123DataControl";
			this.ResumeLayout(false);

		}

		#endregion

		private global::System.Windows.Forms.Label label1;
		private global::System.Windows.Forms.ComboBox comboBox4123Values;
	}
}
