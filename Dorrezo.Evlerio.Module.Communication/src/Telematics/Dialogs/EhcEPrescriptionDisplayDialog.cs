using System.Windows.Forms;

using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Dialogs;

namespace Dorrezo.Evlerio.Module.Communication.Telematics.Dialogs
{
	/// <summary>
	/// Shows an electronic prescription passed in as HTML in a browser control that fills the
	/// content area.
	/// </summary>
	public class EhcEPrescriptionDisplayDialog : DialogBase
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public EhcEPrescriptionDisplayDialog( string title, string html )
		{
			InitializeComponent();

			this.Text = title;
			// There is nothing to confirm, so only the remaining dialog button is shown.
			base.CancelButtonVisible = false;

			// Created after InitializeComponent so ContentPanel exists. Once added to the panel,
			// it is disposed together with the dialog.
			WebBrowser browser = new WebBrowser();
			browser.DocumentText = html;
			browser.Dock = System.Windows.Forms.DockStyle.Fill;

			this.ContentPanel.Controls.Add( browser );
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EhcEPrescriptionDisplayDialog));
			this.SuspendLayout();
			// 
			// ContentPanel
			// 
			resources.ApplyResources(this.ContentPanel, "ContentPanel");
			// 
			// BtnPanel
			// 
			resources.ApplyResources(this.BtnPanel, "BtnPanel");
			// 
			// EhcEPrescriptionDisplayDialog
			// 
			resources.ApplyResources(this, "$this");
			this.Name = "EhcEPrescriptionDisplayDialog";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
