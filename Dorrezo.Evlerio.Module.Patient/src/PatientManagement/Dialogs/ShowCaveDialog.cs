/*
 * Shows a text message in a dialog that hides the cancel button, so only OK remains.
 */
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Patient.PatientManagement.Dialogs
{
	public class ShowCaveDialog : Dorrezo.Evlerio.Client.Dialogs.DialogBase
	{
		private System.Windows.Forms.Label _lblCaveText;
		private System.ComponentModel.IContainer components = null;

		public ShowCaveDialog()
		{
			InitializeComponent();
			base.CancelButtonVisible = false;
		}

		internal string CaveText
		{
			get
			{
				return _lblCaveText.Text;
			}
			set
			{
				// Assigning null leaves the current text unchanged instead of clearing the label.
				_lblCaveText.Text = value ?? _lblCaveText.Text;
			}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShowCaveDialog));
            this._lblCaveText = new System.Windows.Forms.Label();
            this.ContentPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.Controls.Add(this._lblCaveText);
            resources.ApplyResources(this.ContentPanel, "ContentPanel");
            // 
            // _lblCaveText
            // 
            resources.ApplyResources(this._lblCaveText, "_lblCaveText");
            this._lblCaveText.Name = "_lblCaveText";
            // 
            // ShowCaveDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ShowCaveDialog";
            this.ContentPanel.ResumeLayout(false);
            this.ResumeLayout(false);

		}
	}
}
