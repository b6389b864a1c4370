using System.Windows.Forms;
using System.ComponentModel;

using Dorrezo.Evlerio.Client.Dialogs;
using System.Drawing;

namespace Dorrezo.Evlerio.Module.Forms.Print {
	/// <summary>
	/// Dialog that can be used to display a "lengthy operation" progress dialog
	/// </summary>
	[ToolboxItem(false)]
	public class FormPrintDataRequestLengthyOperationDialog : LengthyOperationDialogBase {

		private PictureBox pictureBox1;
		private Label labelDescription;

		#region ***** Constructor *****
		/// <summary>
		/// The constructor
		/// </summary>
		public FormPrintDataRequestLengthyOperationDialog() {

			InitializeComponent();
		}
		#endregion

		/// <summary>
		/// Initializes the dialog
		/// </summary>
		protected override void InitializeDialog() {

			Bitmap bmpMarked = null;
            // The resource is looked up by full manifest name in the assembly of DialogBase. If it
            // is not found the stream is null, no image is set, and only the description shows.
            using (var iconStream = typeof(DialogBase).Assembly.GetManifestResourceStream("Dorrezo.Evlerio.Client.Resources.DorrezoLargeToolbarImages.Print.bmp")) {
				if (iconStream != null) {
					using (var streamImage = System.Drawing.Image.FromStream(iconStream)) {
						bmpMarked = new Bitmap(streamImage);
					}
				}
			}
			if (bmpMarked != null) {
				var transparentColour = Color.FromArgb(255, 255, 0, 255);// Pixels with that color are rendered transparent.	

				// Replace transparent pixels with the background color	to avoid colour mismatch.
				for (int width = 0; width < bmpMarked.Width; width++) {
					for (int height = 0; height < bmpMarked.Height; height++) {
						var pixel = bmpMarked.GetPixel(width, height);

						// Color equality also compares how a colour was built. Both sides here are
						// ARGB-built, so only the channel values decide the match.
						if (pixel == transparentColour) {
							// Uses BackColor as it is at this moment; a later BackColor change
							// does not repaint these pixels.
							bmpMarked.SetPixel(width, height, this.BackColor);
						}
					}
				}
				pictureBox1.Image = bmpMarked;
			}
			labelDescription.Text = Description;
		}

		/// <summary>
		/// Ensures that all resources associated with this FormPrintDataRequestLengthyOperationDialog instance
		/// are released.
		/// </summary>
		/// <param name="disposing">Whether the class is being disposed directly or via a call
		/// from a Finalizer (ie, during Garbage Collection). When this value is set to false, the
		/// class should not attempt to clean-up managed references.</param>
		protected override void Dispose(bool disposing) {

			base.Dispose(disposing);
		}
				
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPrintDataRequestLengthyOperationDialog));
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.labelDescription = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			// 
			// labelDescription
			// 
			resources.ApplyResources(this.labelDescription, "labelDescription");
			this.labelDescription.Name = "labelDescription";
			// 
			// FormPrintDataRequestLengthyOperationDialog
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.labelDescription);
			this.Controls.Add(this.pictureBox1);
			this.Name = "FormPrintDataRequestLengthyOperationDialog";
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
		}
    }
}
