using System.Drawing;

using Dorrezo.Evlerio.Module.Forms.WoundDocumentation.Properties;

namespace Dorrezo.Evlerio.Module.Forms.WoundDocumentation.Print
{
    /// <summary>
    /// Forces to start printing on a new page. 
    /// </summary>
    public class NewPagePrintItem : AbstractPrintItem
    {
        /// <summary>
        /// Toggles on each call, so the item first requests a new page and then lets printing continue.
        /// </summary>
        private bool _HasBeenCalled;

        public NewPagePrintItem(Graphics gfx) : base(gfx)
        {
        }

        public override bool Print(System.Drawing.RectangleF printRectangle, out float positionAfterDrawing)
        {
            positionAfterDrawing = printRectangle.Y;

            // The first call returns true and ends the page. The document then calls the same item
            // again on the new page, where it returns false and printing continues.
            _HasBeenCalled = !_HasBeenCalled;

            return _HasBeenCalled;
        }
    }
}
