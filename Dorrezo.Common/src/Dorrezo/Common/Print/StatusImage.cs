using System.Drawing;
using System.Drawing.Drawing2D;

namespace Dorrezo.Common.Print
{
    /// <summary>
    /// The status sign that a list shows and prints in a cell of a row: a green tick when the row
    /// is in order, a red exclamation mark when it needs attention.
    /// </summary>
    public class StatusImage
    {
        private const int SIZE = 16;

        /// <param name="isOk">Whether the row is in order.</param>
        /// <param name="showOk">Whether a row in order shows its tick (otherwise its sign is blank).</param>
        public StatusImage(bool isOk, bool showOk)
        {
            IsOk = isOk;
            Picture = Draw(isOk, showOk);
        }

        public bool IsOk { get; private set; }

        /// <summary>The sign, 16 by 16 pixels on white.</summary>
        public Image Picture { get; private set; }

        public override string ToString() { return IsOk ? string.Empty : "!"; }

        private static Image Draw(bool isOk, bool showOk)
        {
            Bitmap bitmap = new Bitmap(SIZE, SIZE);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.White);
                g.SmoothingMode = SmoothingMode.AntiAlias;
                if (isOk)
                {
                    if (showOk)
                        using (Pen pen = new Pen(Color.Green, 2.5f))
                            g.DrawLines(pen, new[] { new Point(3, 8), new Point(7, 12), new Point(13, 4) });
                }
                else
                {
                    g.FillEllipse(Brushes.Red, 1, 1, SIZE - 2, SIZE - 2);
                    g.FillRectangle(Brushes.White, 7, 3, 2, 7);
                    g.FillRectangle(Brushes.White, 7, 11, 2, 2);
                }
            }
            return bitmap;
        }
    }
}
