/*
 * Scales a bitmap by drawing it stretched onto a new bitmap of the requested size. The source
 * stays unchanged, and the caller owns the returned bitmap.
 */
using System.Windows.Forms;
using System.Drawing;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Module.Patient.Diagnoses;

namespace Dorrezo.Evlerio.Module.Patient.Phr
{
    public static class PhrHelper
    {
        public static Bitmap ResizeBitmap(Bitmap b, int width, int height)
        {
            Bitmap result = new Bitmap(width, height);

            using (Graphics g = System.Drawing.Graphics.FromImage((Image)result))
            {
                g.DrawImage(b, 0, 0, width, height);
            }

            return result;
        }
    }
}
