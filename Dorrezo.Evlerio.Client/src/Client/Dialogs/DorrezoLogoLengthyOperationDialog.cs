using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using Infragistics.Win.Misc.CommonControls;
using Infragistics.Win;

namespace Dorrezo.Evlerio.Client.Dialogs
{
	internal class DorrezoLogoLengthyOperationDialog : LengthyOperationDialogBase
	{
		/// <summary>
		/// These are manifest resource names and must match the embedded resources exactly.
		/// </summary>
		private const string _DORREZO = "Dorrezo.Evlerio.Client.Resources.AnimatedDorrezoLogo.avi";
		private const string _PDF = "Dorrezo.Evlerio.Client.Resources.AnimatedPdfLogo.avi";

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lblDescription;
		private AnimationControl animationControl1;
		private string _AnimationTempFilename = string.Empty;

		public DorrezoLogoLengthyOperationDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public DorrezoLogoLengthyOperationDialog(LogoType logo) : this()
		{
			this._OperationType = logo;
		}

		/// <summary>
		/// Playback is stopped and the file detached before it is deleted. Any failure is ignored
		/// so closing still completes, though the temp file may then remain.
		/// </summary>
		protected override void OnClosed(System.EventArgs e)
		{
			if (_AnimationTempFilename.Length > 0)
			{
				try
				{
					this.animationControl1.Stop();
					this.animationControl1.FileName = string.Empty;
					File.Delete(this._AnimationTempFilename);
				}
				catch (System.Exception)
				{
					// Catch and Eat
				}
			}

			base.OnClosed(e);
		}

		/// <summary>
		/// Any logo value other than PDF plays the Dorrezo animation. The file is written before
		/// FileName is set, because the control plays it from disk.
		/// </summary>
		protected override void InitializeDialog()
		{
			base.InitializeDialog ();

			switch (_OperationType)
			{
				case LogoType.DORREZO:
					{
						this._AnimationTempFilename = SaveResourceToTempFile(_DORREZO);
						break;
					}

				case LogoType.PDF:
					{
						this._AnimationTempFilename = SaveResourceToTempFile(_PDF);
						break;
					}

				default:
					{
						// Default to DORREZO
						this._AnimationTempFilename = SaveResourceToTempFile(_DORREZO);
						break;
					}
			}

			this.lblDescription.Text = base.Description;
			this.animationControl1.FileName = this._AnimationTempFilename;
		}

		/// <summary>
		/// This copies the named resource into a new temp file in 8192-byte chunks. For example,
		/// 20000 bytes take reads of 8192, 8192 and 3616. The caller deletes the file.
		/// </summary>
		private string SaveResourceToTempFile(string name)
		{
			string filename;

			// Create the tempfile
			filename = Path.GetTempFileName();

			//Open a stream from the resource
			using(Stream resource = this.GetType().Assembly.GetManifestResourceStream(name))
			{
				byte[] buf = new byte[8192]; // 8kb at a time
				using(Stream file = File.Create(filename))
				{
					int size;
					while((size = resource.Read(buf, 0, buf.Length)) > 0)
					{
						file.Write(buf, 0, size);
					}
				}
			}

			return filename;
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DorrezoLogoLengthyOperationDialog));
			this.lblDescription = new System.Windows.Forms.Label();
			this.animationControl1 = new Infragistics.Win.Misc.CommonControls.AnimationControl();
			this.SuspendLayout();
			// 
			// lblDescription
			// 
			resources.ApplyResources(this.lblDescription, "lblDescription");
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.UseMnemonic = false;
			// 
			// animationControl1
			// 
			this.animationControl1.AutoCenter = true;
			this.animationControl1.AutoPlay = true;
			this.animationControl1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.animationControl1, "animationControl1");
			this.animationControl1.Name = "animationControl1";
			this.animationControl1.UseTimer = true;
			// 
			// DorrezoLogoLengthyOperationDialog
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.animationControl1);
			this.Controls.Add(this.lblDescription);
			this.Name = "DorrezoLogoLengthyOperationDialog";
			this.Controls.SetChildIndex(this.lblDescription, 0);
			this.Controls.SetChildIndex(this.animationControl1, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
