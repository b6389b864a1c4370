using System;
using System.Drawing;
using Dorrezo.Evlerio.Module.Forms.WoundDocumentation.Properties;

namespace Dorrezo.Evlerio.Module.Forms.WoundDocumentation.Print
{
    /// <summary>
    /// Defines the items to be printed
    /// </summary>
    public abstract class AbstractPrintItem : IDisposable
    {
        /// <summary>
        /// Base for all print items. Print reports whether the item needs a new page and how far
        /// down it wrote.
        /// </summary>
        private bool _Disposed;
        private Graphics _Gfx;

        /// <summary>Instantiates a new <see cref="AbstractPrintItem"/>
        /// </summary>
        public AbstractPrintItem(Graphics gfx)
        {
            if (gfx == null)
                throw new ArgumentNullException("gfx");

            _Gfx = gfx;
        }

        /// <summary>
        /// Prints the item, returns true when the item could not be printed entirely or not at all, false otherwise.
        /// </summary>
        /// <param name="printRectangle">The available position-space</param>
        /// <param name="positionAfterDrawing">The <see cref="AbstractPrintItem"/> can return a position after the object has been printed. 
        /// In this way subsequent objects can be printed on the same page.
        /// </param>
        public virtual bool Print(RectangleF printRectangle, out float positionAfterDrawing)
        {
            // With the default behaviour, the item takes no space and never asks for a new page.
            positionAfterDrawing = printRectangle.Y;

            return false;
        }

        /// <summary>
        /// The <see cref="Graphics"/> context to be used by print methods
        /// </summary>
        protected internal Graphics Graphics
        {
            get { return _Gfx; }
            set { _Gfx = value; }     
        }

        /// <summary>
        /// Releases all resources used by this <see cref="AbstractPrintItem"/>.
        /// </summary>
        public void Dispose()
        {
            // Releases the reference to the Graphics given in the constructor, which is shared with the document's
            // page event and is left to its owner. After disposal the item can't draw any more.
            if (!_Disposed)
            {
                _Gfx = null;

                _Disposed = true;
            }
        }
    }
}
