namespace Dorrezo.Evlerio.Module.Patient.PatientManagement
{
	partial class LinkControl
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LinkControl));
			this._buttonFP = new System.Windows.Forms.FlowLayoutPanel();
			this.SuspendLayout();
			// 
			// _buttonFP
			// 
			resources.ApplyResources(this._buttonFP, "_buttonFP");
			this._buttonFP.Name = "_buttonFP";
			// 
			// LinkControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._buttonFP);
			this.Name = "LinkControl";
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.FlowLayoutPanel _buttonFP;
	}
}
