/*
 * Shows a status summary of the LDT import held by the shared LDTImportDocument.
 * MoreInitialization assigns _Document and subscribes to the completed, discarded, saved and
 * finding-mapped events, and each handler rebuilds the display through BindStatusInfo. Without a
 * data package header, the document's status message fills the group box. With a header, one line
 * names lab, creation date, physician and customer number, a second gives finding counts, and an
 * icon marks whether unmapped findings remain. A completed import with unmapped findings also
 * raises a warning box.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Dorrezo.Evlerio.Beo.Lab;
using Dorrezo.Evlerio.Client.Tools;

using Infragistics.Win;

namespace Dorrezo.Evlerio.Module.Lab.UI.LDTImport
{
	/// <summary>
    /// Designer-Element, repraesentiert die Status-Area des LDT-Imports
    /// </summary>
	[ToolboxItem(false)]
	public class LDTImportStatusUC : BaseLabControl
	{
		#region Members

		private System.ComponentModel.IContainer components = null;
		private Infragistics.Win.Misc.UltraGroupBox _gbStatus;
		private Infragistics.Win.Misc.UltraLabel _ulFindingInfo;
		private Infragistics.Win.Misc.UltraLabel _ulLdtInfo;
		private Infragistics.Win.UltraWinEditors.UltraPictureBox _pbStatusInfo;

		private LDTImportDocument _Document;
		/// <summary>
		/// Backing field for ResultCounter; it changes only through the property, so the label
		/// stays in step.
		/// </summary>
		private int _ResultCounter;
		#endregion Members

		#region Properties
		public int ResultCounter
		{
			get { return _ResultCounter; }
			set 
			{
				_ResultCounter = value;
				// Writes the same label that BindStatusInfo fills, so whichever runs last decides
				// its text.
				_ulFindingInfo.Text = string.Format(SR.OrderSearchCounterText, _ResultCounter);
			}
		}
		#endregion Properties

		#region CTORs
		/// <summary>
		/// CTOR
		/// </summary>
		public LDTImportStatusUC()
		{
			InitializeComponent();
		}
		#endregion CTORs

		#region Exposed functionality

		/// <summary>
		/// Show and/or hide and/or move control elements and prepare various settings
		/// </summary>
		internal override void MoreInitialization()
		{
			base.MoreInitialization();

			// Unlike the settings control, events are registered in every display mode, including
			// Undefined; the cast must succeed or RegisterEvents throws.
			_Document = Document as LDTImportDocument;
			RegisterEvents();
			EnableDisableControls();
		}

		/// <summary>
		/// Checkt den Displaymodus in dem die View geoefnet wurde und schaltet Controls um
		/// </summary>
		public void EnableDisableControls()
		{
			// Only New and Read enable; Undefined and any other mode disable.
			switch (_Document.CurrentDisplayMode)
			{
				case LabHelper.DisplayMode.Undefined:
					EnableDisableControls(false);
					break;
				case LabHelper.DisplayMode.New:
				case LabHelper.DisplayMode.Read:
					EnableDisableControls(true);
					break;
				default:
					EnableDisableControls(false);
					break;
			}
		}

		#endregion Exposed functionality

		#region Protected properties and methods

		/// <summary>
		/// Overrides the Refresh-Method for extra-handling
		/// </summary>
		public override void Refresh()
		{
			base.Refresh();
			EnableDisableControls();
		}

		/// <summary>
		/// Registers events
		/// </summary>
		internal override void RegisterEvents()
		{
			this._Document.LdtImportCompleted += OnLdtImportCompleted;
			this._Document.LdtImportDataDiscarded += OnLdtImportDiscarded;
			this._Document.LdtImportDataSaved += OnLdtImportDataSaved;
			this._Document.AfterFindingIsMapped += OnAfterFindingIsMapped;
		}
		#endregion Exposed functionality

		#region Protected properties and methods

		/// <summary>
		/// Deregisters events
		/// </summary>
		internal override void DeRegisterEvents()
		{
			this._Document.LdtImportCompleted -= OnLdtImportCompleted;
			this._Document.LdtImportDataDiscarded -= OnLdtImportDiscarded;
			this._Document.LdtImportDataSaved -= OnLdtImportDataSaved;
			this._Document.AfterFindingIsMapped -= OnAfterFindingIsMapped;
		}

		/// <summary>
		/// Bindet die Statusinfo
		/// </summary>
		private void BindStatusInfo()
		{
			// With no header, the message label is docked to fill the box and brought to the
			// front, while the counts and the icon are cleared.
			if(this._Document.DataPackageHeader == null)
			{
				this._ulLdtInfo.Text = this._Document.StatusMessage;
				this._ulLdtInfo.Dock = DockStyle.Fill;
				this._ulFindingInfo.Text = string.Empty;
				this._pbStatusInfo.Image = null;
				this._ulLdtInfo.BringToFront();
				return;
			}

			DataPackageHeader dph = this._Document.DataPackageHeader;
			// Undocking returns the label to its designer position above the counts line.
			this._ulLdtInfo.Dock = DockStyle.None;
			// Prefers LabIdent and falls back to LabName when LabIdent is null or empty.
			this._ulLdtInfo.Text = string.Format(SR.LDTImportInfoLine1,
				string.IsNullOrEmpty(dph.LabIdent) ? dph.LabName : dph.LabIdent,
				dph.CreationDateAsDate.ToShortDateString(),
				dph.ArztName,
				dph.CustomerNumber);

			// Variant 2a puts the unmapped count first. Example: 3 unmapped of 20 findings with 2
			// boundary results gives arguments (3, 20, 2); with none unmapped, 2b gets (20, 2).
			if(dph.HasUnmappedFindings)
				this._ulFindingInfo.Text = string.Format(SR.LDTImportInfoLine2a, dph.UnmappedFindings, dph.FindingList.Count, dph.FindingsWithBoundaryResults);
			else
				this._ulFindingInfo.Text = string.Format(SR.LDTImportInfoLine2b, dph.FindingList.Count, dph.FindingsWithBoundaryResults);

			this._pbStatusInfo.Image = dph.HasUnmappedFindings ? SR.import_Error_16 : SR.import_ok_16;
		}

		private void OnLdtImportCompleted(object sender, EventArgs e)
		{
			// update status
			this.BindStatusInfo();

			// The status is already bound at this point; without a header there is nothing to warn
			// about.
			if(this._Document.DataPackageHeader == null)
				return;

			if(this._Document.DataPackageHeader.HasUnmappedFindings)
				System.Windows.Forms.MessageBox.Show(SR.LDTImportInfoPopUp, SR.CaptionWarning, 
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
		}

		/// <summary>
		/// Mapping a finding changes the unmapped count, so rebinding refreshes the counts and can
		/// switch the icon to ok.
		/// </summary>
		private void OnAfterFindingIsMapped(object sender, EventArgs e)
		{
			// update status
			this.BindStatusInfo();
		}

		private void OnLdtImportDiscarded(object sender, EventArgs e)
		{
			// update status
			this.BindStatusInfo();

		}

		private void OnLdtImportDataSaved(object sender, EventArgs e)
		{
			// update status
			this.BindStatusInfo();

		}

		#endregion Protected properties and methods

		#region Component Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only the designer container is disposed; document subscriptions are removed through
			// DeRegisterEvents.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Designer
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this._gbStatus = new Infragistics.Win.Misc.UltraGroupBox();
			this._pbStatusInfo = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this._ulLdtInfo = new Infragistics.Win.Misc.UltraLabel();
			this._ulFindingInfo = new Infragistics.Win.Misc.UltraLabel();
			((System.ComponentModel.ISupportInitialize)(this._gbStatus)).BeginInit();
			this._gbStatus.SuspendLayout();
			this.SuspendLayout();
			// 
			// _gbStatus
			// 
			this._gbStatus.Controls.Add(this._pbStatusInfo);
			this._gbStatus.Controls.Add(this._ulLdtInfo);
			this._gbStatus.Controls.Add(this._ulFindingInfo);
			this._gbStatus.Dock = System.Windows.Forms.DockStyle.Fill;
			this._gbStatus.Location = new System.Drawing.Point(0, 0);
			this._gbStatus.Name = "_gbStatus";
			this._gbStatus.Size = new System.Drawing.Size(800, 105);
			this._gbStatus.TabIndex = 0;
			this._gbStatus.Text = "Status";
			// 
			// _pbStatusInfo
			// 
			this._pbStatusInfo.BorderShadowColor = System.Drawing.Color.Empty;
			this._pbStatusInfo.Cursor = System.Windows.Forms.Cursors.Default;
			this._pbStatusInfo.Location = new System.Drawing.Point(11, 62);
			this._pbStatusInfo.Name = "_pbStatusInfo";
			this._pbStatusInfo.Size = new System.Drawing.Size(20, 20);
			this._pbStatusInfo.TabIndex = 1;
			// 
			// _ulLdtInfo
			// 
			this._ulLdtInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._ulLdtInfo.Location = new System.Drawing.Point(11, 19);
			this._ulLdtInfo.Name = "_ulLdtInfo";
			this._ulLdtInfo.Size = new System.Drawing.Size(783, 37);
			this._ulLdtInfo.TabIndex = 0;
			// 
			// _ulFindingInfo
			// 
			this._ulFindingInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._ulFindingInfo.Location = new System.Drawing.Point(37, 60);
			this._ulFindingInfo.Name = "_ulFindingInfo";
			this._ulFindingInfo.Size = new System.Drawing.Size(379, 37);
			this._ulFindingInfo.TabIndex = 2;
			// 
			// LDTImportStatusUC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this._gbStatus);
			this.Name = "LDTImportStatusUC";
			this.Size = new System.Drawing.Size(800, 105);
			((System.ComponentModel.ISupportInitialize)(this._gbStatus)).EndInit();
			this._gbStatus.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
