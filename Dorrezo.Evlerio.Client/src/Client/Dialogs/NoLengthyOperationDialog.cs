/*
 * Variant of the wait dialog whose window is borderless, zero-sized and placed far off screen. The
 * operation still runs on the background thread behind a modal dialog, but nothing visible
 * appears.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.Versioning;
using System.Windows.Forms;
using Dorrezo;
using Dorrezo.Evlerio.Client.UI;

namespace Dorrezo.Evlerio.Client.Dialogs
{
	public class NoLengthyOperationDialog : LengthyOperationDialogBase
	{
		public NoLengthyOperationDialog()
		{
			this.InitializeComponent();
			// A manual start position is required for the Location below to take effect when the
			// form is shown.
			base.StartPosition = FormStartPosition.Manual;
			base.Size = new Size(0, 0);
			base.Location = new Point(int.MinValue, int.MinValue);
			this.FormBorderStyle = FormBorderStyle.None;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(NoLengthyOperationDialog));
			base.SuspendLayout();
			resources.ApplyResources(this, "$this");
			base.Name = "NoLengthyOperationDialog";
			base.ResumeLayout(false);
		}

		private IContainer components;
	}
}
