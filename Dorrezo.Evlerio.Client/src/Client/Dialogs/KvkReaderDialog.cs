using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Client.Dialogs
{
	/// <summary>
	/// Summary description for KvkReaderDialog.
	/// </summary>
	class KvkReaderDialog : Dorrezo.Evlerio.Client.Dialogs.LengthyOperationDialogBase
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lblDes;
		private System.Windows.Forms.PictureBox pictureBox1;

		/// <summary>
		/// This is a layout-only dialog. The label and picture take their content from resources,
		/// and both show the wait cursor.
		/// </summary>
		public KvkReaderDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KvkReaderDialog));
			this.lblDes = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// lblDes
			// 
			resources.ApplyResources(this.lblDes, "lblDes");
			this.lblDes.Name = "lblDes";
			this.lblDes.UseWaitCursor = true;
			// 
			// pictureBox1
			// 
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			this.pictureBox1.UseWaitCursor = true;
			// 
			// KvkReaderDialog
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.lblDes);
			this.Name = "KvkReaderDialog";
			this.Controls.SetChildIndex(this.lblDes, 0);
			this.Controls.SetChildIndex(this.pictureBox1, 0);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
