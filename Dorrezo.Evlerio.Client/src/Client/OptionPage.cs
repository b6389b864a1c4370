/*
 * Base control for a settings page, the type OptionPageInfo requires when a page is registered.
 * The internal wrappers let code in this assembly drive the protected virtual hooks that derived
 * pages override to initialize the page, apply changes, activate and deactivate. Each hook does
 * nothing by default, except that deactivation clears Cancel so the page may be left.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Dorrezo.Evlerio.Client.UI;

namespace Dorrezo.Evlerio.Client.DocumentView
{
	/// <summary>
	/// Summary description for OptionPage.
	/// </summary>
	[
	ToolboxItem(false)
	]
	public class OptionPage : UserControl
	{
		#region Private Declarations

		private System.ComponentModel.IContainer components = null;
		
		#endregion	

		#region Class Constructor Region

		public OptionPage()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		#endregion
		#region Class Public methods

		/// <summary>
		/// These internal entry points let code in this assembly call the protected hooks without
		/// making them public.
		/// </summary>
		internal void InitializePageInternal()
		{
			this.InitializePage();
		}

		internal void ApplyChangesInternal()
		{
			this.ApplyChanges();
		}

		internal void OnActivateInternal(EventArgs e)
		{
			this.OnActivate(e);
		}

		internal void OnDeactivateInternal(CancelEventArgs e)
		{
			this.OnDeactivate(e);
		}

		#endregion

		#region Class Public methods
		protected virtual void InitializePage()
		{
		}

		protected virtual void ApplyChanges()
		{
		}

		protected virtual void OnActivate(EventArgs e)
		{
		}

		/// <summary>
		/// An override that sets Cancel after calling the base keeps that value, but calling the
		/// base last resets any earlier cancel.
		/// </summary>
		protected virtual void OnDeactivate(CancelEventArgs e)
		{
			// Indicate no cancel and continue ...
			e.Cancel = false;
		}
		#endregion

		#region Class Overridden methods

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionPage));
			this.SuspendLayout();
			// 
			// OptionPage
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "OptionPage";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
