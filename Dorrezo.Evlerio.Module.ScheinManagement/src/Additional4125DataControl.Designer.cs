namespace Dorrezo.Evlerio.Module.ScheinManagement
{
	partial class Additional4125DataControl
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
			System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(global::Dorrezo.Evlerio.Module.ScheinManagement.Additional4125DataControl));
			this.labelInputDescription = new global::System.Windows.Forms.Label();
			this.ultraDateTimeEditor4125From = new global::Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.label1 = new global::System.Windows.Forms.Label();
			this.label2 = new global::System.Windows.Forms.Label();
			this.ultraDateTimeEditor4125Until = new global::Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.txtFK4126 = new global::System.Windows.Forms.TextBox();
			this.lblFK4126 = new global::System.Windows.Forms.Label();
			this.toolTip1 = new global::System.Windows.Forms.ToolTip(this.components);
			((global::System.ComponentModel.ISupportInitialize)(this.ultraDateTimeEditor4125From)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.ultraDateTimeEditor4125Until)).BeginInit();
			this.SuspendLayout();
			// 
			// labelInputDescription
			// 
			resources.ApplyResources(this.labelInputDescription, "labelInputDescription");
			this.labelInputDescription.Name = "labelInputDescription";
			// 
			// ultraDateTimeEditor4125From
			// 
			resources.ApplyResources(this.ultraDateTimeEditor4125From, "ultraDateTimeEditor4125From");
			this.ultraDateTimeEditor4125From.Name = "ultraDateTimeEditor4125From";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// ultraDateTimeEditor4125Until
			// 
			resources.ApplyResources(this.ultraDateTimeEditor4125Until, "ultraDateTimeEditor4125Until");
			this.ultraDateTimeEditor4125Until.Name = "ultraDateTimeEditor4125Until";
			// 
			// txtFK4126
			// 
			resources.ApplyResources(this.txtFK4126, "txtFK4126");
			this.txtFK4126.Name = "txtFK4126";
			// 
			// lblFK4126
			// 
			resources.ApplyResources(this.lblFK4126, "lblFK4126");
			this.lblFK4126.Name = "lblFK4126";
			this.toolTip1.SetToolTip(this.lblFK4126, resources.GetString("lblFK4126.ToolTip"));
			// 
			// Additional4125DataControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lblFK4126);
			this.Controls.Add(this.ultraDateTimeEditor4125Until);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.ultraDateTimeEditor4125From);
			this.Controls.Add(this.labelInputDescription);
			this.Controls.Add(this.txtFK4126);
			this.Name = "Additional4125DataControl";
			((global::System.ComponentModel.ISupportInitialize)(this.ultraDateTimeEditor4125From)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.ultraDateTimeEditor4125Until)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private global::System.Windows.Forms.Label labelInputDescription;
		private global::Infragistics.Win.UltraWinEditors.UltraDateTimeEditor ultraDateTimeEditor4125From;
		private global::System.Windows.Forms.Label label1;
		private global::System.Windows.Forms.Label label2;
		private global::Infragistics.Win.UltraWinEditors.UltraDateTimeEditor ultraDateTimeEditor4125Until;
		private global::System.Windows.Forms.TextBox txtFK4126;
		private global::System.Windows.Forms.Label lblFK4126;
		private global::System.Windows.Forms.ToolTip toolTip1;
	}
}
