using System;
using System.Drawing;
using Dorrezo.Common;

namespace Dorrezo.Fxr.Elements
{
    /// <summary>
    /// Hands a print device context and the target rectangle to whoever draws an element's image.
    /// </summary>
    public class GraphicsEventArgs : EventArgs
    {
        private readonly Graphics _Graphics;
        private readonly RectangleF _TargetRectangle;

        public GraphicsEventArgs(Graphics graphics, RectangleF targetRectangle)
        {
            Guard.ArgumentNotNull(graphics, nameof(graphics));
            _Graphics = graphics;
            _TargetRectangle = targetRectangle;
        }

        public Graphics GetGraphics()
        {
            return _Graphics;
        }

        public RectangleF GetTargetRectangle()
        {
            return _TargetRectangle;
        }
    }
}
