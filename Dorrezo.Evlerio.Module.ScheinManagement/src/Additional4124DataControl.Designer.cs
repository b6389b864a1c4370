namespace Dorrezo.Evlerio.Module.ScheinManagement
{
	partial class Additional4124DataControl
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
			this.components = new global::System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(global::Dorrezo.Evlerio.Module.ScheinManagement.Additional4124DataControl));
			this.labelInputDescription = new global::System.Windows.Forms.Label();
			this.textBoxInput = new global::System.Windows.Forms.TextBox();
			this.cboOptionalDescriptions = new global::System.Windows.Forms.ComboBox();
			this.errorProvider1 = new global::System.Windows.Forms.ErrorProvider(this.components);
			((global::System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
			this.SuspendLayout();
			// 
			// labelInputDescription
			// 
			resources.ApplyResources(this.labelInputDescription, "labelInputDescription");
			this.labelInputDescription.Name = "labelInputDescription";
			// 
			// textBoxInput
			// 
			resources.ApplyResources(this.textBoxInput, "textBoxInput");
			this.textBoxInput.Name = "textBoxInput";
			this.textBoxInput.TextChanged += new global::System.EventHandler(this.textBoxInput_TextChanged);
			// 
			// cboOptionalDescriptions
			// 
			this.cboOptionalDescriptions.FormattingEnabled = true;
			resources.ApplyResources(this.cboOptionalDescriptions, "cboOptionalDescriptions");
			this.cboOptionalDescriptions.Name = "cboOptionalDescriptions";
			// 
			// errorProvider1
			// 
			this.errorProvider1.ContainerControl = this;
			// 
			// Additional4124DataControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.cboOptionalDescriptions);
			this.Controls.Add(this.textBoxInput);
			this.Controls.Add(this.labelInputDescription);
			this.Name = "Additional4124DataControl";
			((global::System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private global::System.Windows.Forms.Label labelInputDescription;
		private global::System.Windows.Forms.TextBox textBoxInput;
		private global::System.Windows.Forms.ComboBox cboOptionalDescriptions;
		private global::System.Windows.Forms.ErrorProvider errorProvider1;
	}
}
