namespace SOLVORO.Evlerio.Module.MediaImport.Videocapture
{
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>
    /// Bildaufnahme mit Win32-API
    /// </summary>
    internal class Snapshot
    {
        /// <summary>
        /// Raster operation code passed to BitBlt; this value copies the source pixels unchanged
        /// into the destination.
        /// </summary>
        private static int SRCCOPY = 0xCC0020;

        /// <summary>
        /// API-Aufruf von CreateDC.
        /// </summary>
        /// <param name="lpszDriver">
        /// The lpsz driver.
        /// </param>
        /// <param name="lpszDevice">
        /// The lpsz device.
        /// </param>
        /// <param name="lpszOutput">
        /// The lpsz output.
        /// </param>
        /// <param name="lpInitData">
        /// The lp init data.
        /// </param>
        /// <returns>
        /// The <see cref="IntPtr"/>.
        /// </returns>
        [DllImport("gdi32.dll", SetLastError = true)]
        private static extern IntPtr CreateDC(string lpszDriver, string lpszDevice, string lpszOutput, IntPtr lpInitData);

        /// <summary>
        /// API-Aufruf von BitBlt.
        /// </summary>
        /// <param name="hdcDest">
        /// The hdc dest.
        /// </param>
        /// <param name="nXDest">
        /// The n x dest.
        /// </param>
        /// <param name="nYDest">
        /// The n y dest.
        /// </param>
        /// <param name="nWidth">
        /// The n width.
        /// </param>
        /// <param name="nHeight">
        /// The n height.
        /// </param>
        /// <param name="hdcSrc">
        /// The hdc src.
        /// </param>
        /// <param name="nXSrc">
        /// The n x src.
        /// </param>
        /// <param name="nYSrc">
        /// The n y src.
        /// </param>
        /// <param name="dwRop">
        /// The dw rop.
        /// </param>
        /// <returns>
        /// The <see cref="int"/>.
        /// </returns>
        [DllImport("gdi32.dll", SetLastError = true)]
        private static extern int BitBlt(IntPtr hdcDest, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, int dwRop);

        /// <summary>
        /// Erstellt einen Bitmap des gespeicherten Bilds.
        /// </summary>
        /// <param name="previewCrtl">
        /// The preview Crtl.
        /// </param>
        /// <returns>
        /// Das Bitmap
        /// </returns>
        internal static Bitmap TakeSnapshot(Control previewCrtl)
        {
            // The control's own graphics are the copy source, so the snapshot holds whatever is
            // currently painted in its client area, including the live video overlay.
            Graphics screenGraphics = previewCrtl.CreateGraphics();
            // The bitmap takes the control's client size and the screen graphics' resolution, so
            // the copy is one to one without scaling.
            Bitmap frame = new Bitmap(previewCrtl.ClientRectangle.Width, previewCrtl.ClientRectangle.Height, screenGraphics);
            Graphics frameGraphics = Graphics.FromImage(frame);
            // Both device contexts must be taken before BitBlt and handed back afterwards; while a
            // context is held, the Graphics object cannot draw.
            var hdcFrame = screenGraphics.GetHdc();
            var hdcBitmap = frameGraphics.GetHdc();
            // BitBlt returns zero on failure; the error code must be read straight away, before
            // other API calls overwrite it.
            if (BitBlt(hdcBitmap, 0, 0, previewCrtl.ClientRectangle.Width, previewCrtl.ClientRectangle.Height, hdcFrame, 0, 0, SRCCOPY) == 0)
            {
                // The contexts are released on both paths so that neither Graphics object stays
                // locked.
                screenGraphics.ReleaseHdc(hdcFrame);
                frameGraphics.ReleaseHdc(hdcBitmap);
                Trace.TraceError("API-Fehler beim Aufruf von BitBlt: {0}", Marshal.GetLastWin32Error());
                frameGraphics.Dispose();
                frame.Dispose();
                screenGraphics.Dispose();

                // Callers receive null instead of an exception when the copy fails.
                return null;
            }
            else
            {
                screenGraphics.ReleaseHdc(hdcFrame);
                frameGraphics.ReleaseHdc(hdcBitmap);
                frameGraphics.Dispose();
                screenGraphics.Dispose();
                return frame;
            }
        }
    }
}
