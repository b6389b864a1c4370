/*
 * Base user control for user management pages: hidden from the designer toolbox, it keeps a
 * description, a change flag, a read-only flag and a public PageWasInitialized marker for derived
 * pages to use.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.UserManagement
{
	[ToolboxItem(false)]
	public class ViewPageBase : UserControl
	{
		protected System.ComponentModel.IContainer components;


		protected string description;
		protected bool hasChanged;
		protected bool readOnly;
		public bool PageWasInitialized;

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewPageBase));
			this.SuspendLayout();
			// 
			// ViewPageBase
			// 
			this.Name = "ViewPageBase";
			this.Size = new System.Drawing.Size(269, 275);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// New pages start read-only and unchanged, with an empty description.
		/// </summary>
		public ViewPageBase()
		{
			description = String.Empty;
			hasChanged = false;
			readOnly = true;
		}

		/// <summary>
		/// Sets the change flag only; derived pages that notify listeners do so in their own override.
		/// </summary>
		protected void SetHasChanged(bool value)
		{
			hasChanged = value;
		}
	}
}
