/*
 * Holds four integer form margins that can be changed after construction; the parameterless
 * constructor chains to the four-argument one with all zeros.
 */
namespace Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings
{
    public class FormMargins
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FormMargins"/> class.
        /// </summary>
        public FormMargins() : this(0, 0, 0, 0)
        { }

        /// <summary>
        /// Argument order is top, bottom, left, right, so new FormMargins(5, 10, 0, 0) sets Top 5
        /// and Bottom 10.
        /// </summary>
        public FormMargins(int top, int bottom, int left, int right)
        {         
            Top = top;
            Left = left;
            Bottom = bottom;
            Right = right;
        }

        public int Top { get; set; }
        public int Bottom { get; set; }
        public int Left { get; set; }
        public int Right { get; set; }
    }
}
