/*
 * Options page that hosts a single ServerOptions control and passes the page's apply and
 * deactivate steps on to it. Leaving the page is cancelled while the control's ValidateData
 * reports invalid input. ApplyChanges writes the control's settings after the base page has
 * applied its own.
 */
using System.ComponentModel;
using System.Windows.Forms;

using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Module.General.Proxies;


namespace Dorrezo.Evlerio.Module.General
{
	[ToolboxItem(false)]
	public class NetworkOptionsPage : OptionPage
	{
		#region Event handlers

        #endregion Event handlers

		#region Constructors

		public NetworkOptionsPage()
		{
			InitializeComponent();
		}
		#endregion

		#region Event handlers

		protected override void ApplyChanges()
		{
			base.ApplyChanges();
			serverOptions1.ApplyChanges();
		}

		protected override void OnDeactivate(CancelEventArgs e)
		{
			base.OnDeactivate (e);

			// This runs after the base handler, so the validation result overrides whatever Cancel
			// value the base set. On failure the control has already shown its message and focused
			// the bad field.
			e.Cancel = !serverOptions1.ValidateData();
		}

		#endregion Event handlers

		#region Windows Form Designer generated code

		private ServerOptions serverOptions1;
		private System.ComponentModel.IContainer components;
        
		

		#region Component Designer generated code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing && components != null) 
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#endregion Component Designer generated code

	
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dorrezo.Evlerio.Module.General.NetworkOptionsPage));
            this.serverOptions1 = new Dorrezo.Evlerio.Module.General.ServerOptions();
            this.SuspendLayout();
            // 
            // serverOptions1
            // 
            resources.ApplyResources(this.serverOptions1, "serverOptions1");
            this.serverOptions1.Name = "serverOptions1";
            // 
            // NetworkOptionsPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.serverOptions1);
            this.Name = "NetworkOptionsPage";
            this.ResumeLayout(false);

        }
		#endregion
	}
}
