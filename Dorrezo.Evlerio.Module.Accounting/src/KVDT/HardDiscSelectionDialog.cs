/*
 * Dialog that embeds one StorrageMediumSelectionControl in its content panel. HardDiscDestination
 * reads and writes that control's destination text, so the chosen folder lives only in the
 * embedded control.
 */
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.Dialogs;


namespace Dorrezo.Evlerio.Module.Accounting.KVDT
{
	[global::System.Runtime.InteropServices.ComVisible(false)]
	public class HardDiscSelectionDialog : DialogBase
	{
		private ToolTip toolTip1;
		private StorrageMediumSelectionControl _StorrageMediumSelectionControl;
		public string HardDiscDestination
		{
			get { return _StorrageMediumSelectionControl.HardDiscDestination; }
			set { _StorrageMediumSelectionControl.HardDiscDestination = value; }
		}
		private System.ComponentModel.IContainer components = null;

		public HardDiscSelectionDialog()
		{
			InitializeComponent();

		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HardDiscSelectionDialog));
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this._StorrageMediumSelectionControl = new Dorrezo.Evlerio.Module.Accounting.KVDT.StorrageMediumSelectionControl();
			this.ContentPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// ContentPanel
			// 
			resources.ApplyResources(this.ContentPanel, "ContentPanel");
			this.ContentPanel.Controls.Add(this._StorrageMediumSelectionControl);
			// 
			// BtnPanel
			// 
			resources.ApplyResources(this.BtnPanel, "BtnPanel");
			// 
			// _StorrageMediumSelectionControl
			// 
			resources.ApplyResources(this._StorrageMediumSelectionControl, "_StorrageMediumSelectionControl");
			this._StorrageMediumSelectionControl.HardDiscDestination = "";
			this._StorrageMediumSelectionControl.Name = "_StorrageMediumSelectionControl";
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "HardDiscSelectionDialog";
			this.ContentPanel.ResumeLayout(false);
			this.ContentPanel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
