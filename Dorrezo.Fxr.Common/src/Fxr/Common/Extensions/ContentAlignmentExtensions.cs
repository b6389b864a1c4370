/*
 * Converts a ContentAlignment into the top-left point where a component of the given size sits
 * inside a container, using integer halves to center it.
 */
using System.Drawing;

namespace Dorrezo.Fxr.Common.Extensions
{
    public static class ContentAlignmentExtensions
    {
        #region Methods

        public static Point ToPoint(this ContentAlignment contentAlignment, Size componentSize, Size containerSize)
        {
            // Default point is at top-left hand corner.
            Point point = Point.Empty;

            // Right and bottom edges subtract the component size from the container size, and
            // centers subtract half the component from half the container.
            switch (contentAlignment)
            {
                case ContentAlignment.BottomRight:
                    // A component larger than its container gets negative coordinates, because no
                    // clamping is done.
                    point = new Point(containerSize.Width - componentSize.Width, containerSize.Height - componentSize.Height);
                    break;
                case ContentAlignment.BottomCenter:
                    // Example: a container 101 wide and a component 40 wide give 50 - 20 = 30,
                    // because integer division drops the remainder.
                    point = new Point((containerSize.Width / 2) - (componentSize.Width / 2), containerSize.Height - componentSize.Height);
                    break;
                case ContentAlignment.BottomLeft:
                    point = new Point(0, containerSize.Height - componentSize.Height);
                    break;
                case ContentAlignment.MiddleRight:
                    point = new Point(containerSize.Width - componentSize.Width, (containerSize.Height / 2) - (componentSize.Height / 2));
                    break;
                case ContentAlignment.MiddleCenter:
                    point = new Point((containerSize.Width / 2) - (componentSize.Width / 2), (containerSize.Height / 2) - (componentSize.Height / 2));
                    break;
                case ContentAlignment.MiddleLeft:
                    point = new Point(0, (containerSize.Height / 2) - (componentSize.Height / 2));
                    break;
                case ContentAlignment.TopRight:
                    point = new Point(containerSize.Width - componentSize.Width, 0);
                    break;
                case ContentAlignment.TopCenter:
                    point = new Point((containerSize.Width / 2) - (componentSize.Width / 2), 0);
                    break;
                case ContentAlignment.TopLeft:
                    point = new Point(0, 0);
                    break;
                // Any value outside the nine named alignments, such as a combination of flags,
                // falls back to the origin.
                default:
                    point = Point.Empty;
                    break;
            }

            return point;
        }

        #endregion
    }
}
