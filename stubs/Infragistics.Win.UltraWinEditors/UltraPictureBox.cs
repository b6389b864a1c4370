// Stand-in for the Infragistics.Win.UltraWinEditors assembly (UltraPictureBox): written from this
// project's callers; shows its image in a plain PictureBox.
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public class UltraPictureBox : UltraControlBase
    {
        private readonly PictureBox picture = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom };

        public UltraPictureBox() { Controls.Add(picture); }

        public Color BorderShadowColor { get; set; }
        public Color ImageTransparentColor { get; set; }

        /// <summary>The image shown; anything that is no Image shows nothing.</summary>
        public object Image
        {
            get { return picture.Image; }
            set { picture.Image = value as System.Drawing.Image; }
        }
    }
}
