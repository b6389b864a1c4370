/*
 * Shows print previews for a list of shipping protocol documents that the caller sets before the
 * dialog loads. On load it builds one preview control per document. A single document is shown
 * directly in the content panel in place of the tab control. Several documents each get their own
 * tab.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using Dorrezo.Evlerio.Client.Dialogs;
using Infragistics.Win.Printing;

namespace Dorrezo.Evlerio.Module.HausarztPlus.Accounting
{
	/// <summary>
	/// Zeigt ein Druckvorschau der zu druckeden ShippingProtocolPrintDocument-Objekte an.
	/// Enthält ein UltraTabControl, welches für jedes ShippingProtocolPrintDocument-Objektes
	/// ein UltraPrintPreviewControl beinhaltet.
	/// </summary>
	public class ShippingProtocolPrintPreview : DialogBase
	{
		/// <summary>
		/// Read in OnLoad, so it must be assigned before the dialog is shown.
		/// </summary>
		private List<ShippingProtocolPrintDocument> _ShippingProtocols;
		private System.ComponentModel.IContainer components;
		private UltraTabControl ultraTabControl1;
		private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private ProgressBar progressBar1;
		#region Properties
		[DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public List<ShippingProtocolPrintDocument> ShippingProtocols
		{
			get { return this._ShippingProtocols; }
			set { this._ShippingProtocols = value; }
		}
		#endregion

		public ShippingProtocolPrintPreview()
		{
			InitializeComponent();
			base.CancelButtonVisible = false;
		}

		protected override void OnLoad(System.EventArgs e)
		{
			base.OnLoad(e);

			// With no protocols, the dialog stays as the designer built it.
			if (base.DesignMode || this.ShippingProtocols.Count <= 0)
				return;

			// One fill-docked preview per document, in list order. With several documents, tab
			// keys are zero-based and captions one-based, so the third document gets key "2" and a
			// caption ending in "3".
			List<UltraPrintPreviewControl> upprCtls = new List<UltraPrintPreviewControl>(this.ShippingProtocols.Count);
			foreach (ShippingProtocolPrintDocument doc in this.ShippingProtocols)
			{
				UltraPrintPreviewControl upprCtl = new UltraPrintPreviewControl();
				upprCtl.Dock = DockStyle.Fill;
				upprCtl.Document = doc;
				upprCtls.Add(upprCtl);
			}

			// A single protocol replaces the tab control, which Clear removes from the panel.
			if (upprCtls.Count == 1)
			{
				// ohne TabControl direkt anzeigen:
				this.ContentPanel.Controls.Clear();
				// Clear has already taken the tab control out of the panel, so it is disposed here
				// rather than left unowned.
				this.ultraTabControl1.Dispose();
				this.ContentPanel.Controls.Add(upprCtls[0]);
			}
			else
			{
				// für jede Seite ein Tab:
				for (int i = 0; i < upprCtls.Count; i++)
					this.ultraTabControl1.Tabs.Add(i.ToString(), string.Format("{0} {1}",
						SR.ShippingProtocol_CentralPrintCaption, i + 1)).TabPage.Controls.Add(upprCtls[i]);
			} // Ende if
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components is null unless the designer created components that need disposing.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShippingProtocolPrintPreview));
            this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.ContentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
            this.ultraTabControl1.SuspendLayout();
            this.ultraTabSharedControlsPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.Controls.Add(this.ultraTabControl1);
            resources.ApplyResources(this.ContentPanel, "ContentPanel");
            // 
            // BtnPanel
            // 
            resources.ApplyResources(this.BtnPanel, "BtnPanel");
            // 
            // ultraTabControl1
            // 
            this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
            resources.ApplyResources(this.ultraTabControl1, "ultraTabControl1");
            this.ultraTabControl1.Name = "ultraTabControl1";
            // 
            // Shared Controls
            // 
            this.ultraTabControl1.SharedControls.AddRange(new System.Windows.Forms.Control[] {
            this.progressBar1});
            this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Controls.Add(this.progressBar1);
            resources.ApplyResources(this.ultraTabSharedControlsPage1, "ultraTabSharedControlsPage1");
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Name = "progressBar1";
            // 
            // ShippingProtocolPrintPreview
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MaximizeBox = true;
            this.Name = "ShippingProtocolPrintPreview";
            this.ContentPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
            this.ultraTabControl1.ResumeLayout(false);
            this.ultraTabSharedControlsPage1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
