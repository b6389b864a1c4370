/*
 * A task pane view holding a list bar with two items keyed A1 and A2, a picture box and a panel.
 * Their texts, images and layout come from the class's resources. Outside the designer, the
 * constructor sets the default pane width to zero.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.DataExchange;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Services.Legacy.Contract;
using Infragistics.Win.UltraWinListBar;
using Infragistics.Win;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace Dorrezo.Evlerio.Module.General
{
	/// <summary>
	/// Summary description for TaskPaneView.
	/// </summary>
	[System.ComponentModel.ToolboxItem(false)]
	public class GeneralTaskPaneView : Dorrezo.Evlerio.Client.DocumentView.TaskPaneView
	{
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Created with the components container, so disposing that container in Dispose also
        /// disposes this image list.
        /// </summary>
        private ImageList imageList1;
        private UltraListBar ultraListBar1;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;
        private Panel panel2;

		public GeneralTaskPaneView()
		{
            // This call is required by the Windows Form Designer.
            InitializeComponent();
            if (this.DesignMode)
                return;

            this.DefaultTaskPaneWidth = 0;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are disposed only on an explicit Dispose call, not from a
			// finalizer.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeneralTaskPaneView));
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinListBar.Group group3 = new Infragistics.Win.UltraWinListBar.Group(true);
            Infragistics.Win.UltraWinListBar.Item item9 = new Infragistics.Win.UltraWinListBar.Item();
            Infragistics.Win.UltraWinListBar.Item ultraListBarItem2 = new Infragistics.Win.UltraWinListBar.Item();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.ultraListBar1 = new Infragistics.Win.UltraWinListBar.UltraListBar();
            this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Fuchsia;
            this.imageList1.Images.SetKeyName(0, "AufnahmeMitKarte.bmp");
            this.imageList1.Images.SetKeyName(1, "AufnahmeOhneKarte.bmp");
            this.imageList1.Images.SetKeyName(2, "woman4.png");
            this.imageList1.Images.SetKeyName(3, "Patient.bmp");
            this.imageList1.Images.SetKeyName(4, "Diagnosis.bmp");
            this.imageList1.Images.SetKeyName(5, "Form.bmp");
            this.imageList1.Images.SetKeyName(6, "Prescription.bmp");
            this.imageList1.Images.SetKeyName(7, "form_yellow.png");
            this.imageList1.Images.SetKeyName(8, "form_blue.png");
            this.imageList1.Images.SetKeyName(9, "form_green.png");
            this.imageList1.Images.SetKeyName(10, "form_red.png");
            this.imageList1.Images.SetKeyName(11, "Dorrezo.ico");
            // 
            // ultraListBar1
            // 
            appearance15.BackColor = System.Drawing.Color.Transparent;
            this.ultraListBar1.Appearance = appearance15;
            this.ultraListBar1.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraListBar1.GroupHeadersVisible = false;
            item9.Key = "A1";
            item9.LargeImageIndex = 0;
            resources.ApplyResources(item9, "item1");
            ultraListBarItem2.Key = "A2";
            ultraListBarItem2.LargeImageIndex = 1;
            resources.ApplyResources(ultraListBarItem2, "item2");
            group3.Items.Add(item9);
            group3.Items.Add(ultraListBarItem2);
            this.ultraListBar1.Groups.AddRange(new Infragistics.Win.UltraWinListBar.Group[] {
            group3});
            this.ultraListBar1.LargeImageList = this.imageList1;
            resources.ApplyResources(this.ultraListBar1, "ultraListBar1");
            this.ultraListBar1.Name = "ultraListBar1";
            this.ultraListBar1.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // ultraPictureBox1
            // 
            this.ultraPictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox1.Image = ((object)(resources.GetObject("ultraPictureBox1.Image")));
            this.ultraPictureBox1.ImageTransparentColor = System.Drawing.Color.White;
            resources.ApplyResources(this.ultraPictureBox1, "ultraPictureBox1");
            this.ultraPictureBox1.Name = "ultraPictureBox1";
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BackColor = System.Drawing.SystemColors.ControlText;
            this.panel2.Name = "panel2";
            // 
            // GeneralTaskPaneView
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.ultraListBar1);
            this.Controls.Add(this.ultraPictureBox1);
            this.Name = "GeneralTaskPaneView";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
