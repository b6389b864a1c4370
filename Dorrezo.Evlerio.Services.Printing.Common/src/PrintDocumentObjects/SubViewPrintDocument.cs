using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Services.Printing.Common.PrintDocumentObjects
{
    /// <summary>
    /// Druckobjekt für die Subview-Drucke im kitu.
    /// </summary>
    [ToolboxItem(false)]
    public class SubViewPrintDocument : PrintDocument
    {
        #region Fields (3)

        private int _Printedheight = 0;
        private const int _Inbetween = 10;
        private Bitmap _ControlImage;                
     
        #endregion Fields

        #region Constructors (2) 

        /// <summary>
        /// Initializes a new instance of the SubViewPrintDocument class.
        /// </summary>     
        public SubViewPrintDocument(Control userControl)
        {
            this.CreateImageFromControl(userControl);
        }

        public SubViewPrintDocument(byte[] image)
        {
            using (MemoryStream bmpMemStream = new MemoryStream(image, 0, image.Length))
            {
                bmpMemStream.Write(image, 0, image.Length);
                bmpMemStream.Position = 0;
                using (Image loadedImage = Image.FromStream(bmpMemStream, true))
                {
                    _ControlImage = new Bitmap(loadedImage);
                }
            }
        }

        #endregion Constructors 

        /// <summary>
        /// Returns the image of usercontrol in form of byte array
        /// </summary>
        /// <returns>Image file of usercontrol</returns>
        public byte[] GetImateAsByteArray()
        {
            try
            {
                byte[] imgInByteArray = null;

                using (MemoryStream imgToByteArrayStream = new MemoryStream())
                {
                    _ControlImage.Save(imgToByteArrayStream, ImageFormat.Bmp);
                    imgInByteArray = imgToByteArrayStream.ToArray();
                }

                return imgInByteArray;
            }
            catch (Exception ex)
            {
                throw new Exception("Cannot convert to byte array", ex);
            }

        }
        #region Methods (5)

        #region Private Methods (5)

        private void CreateImageFromControl(Control userControl)
        {//Größe des Subviews ermitteln Das größte Controlelement darf nicht von den Ausmaßen des Subviews abhängig sein
            System.Drawing.Size size = CalculateSize(userControl);

            DockStyle tempDockStyle = userControl.Dock;
            Size prevUserControlSize = new Size(userControl.Width, userControl.Height);
            //Größe des UserControle auf den ermittelten Preferred size ändern
            Size prevSize = new System.Drawing.Size(size.Width, size.Height);
            Control tempControl = userControl;
            //Umliegende Controls speichern um Größenänderungen rückgängig zu machen           
            List<Control> controlParents = new List<Control>();
            List<Size> sizePrent = new List<Size>();

            while (tempControl.Parent != null)
            {
                controlParents.Add(tempControl.Parent);
                sizePrent.Add(tempControl.Parent.Size);
                tempControl = tempControl.Parent;
            }

            userControl.Dock = DockStyle.None;

            //Control kann immer nur in ganzen Pixeln vergrößert werden
            //Größe so lange erhöhen, bsi sich Größe ändert.
            userControl.Size = prevSize;
            while (userControl.Size == prevUserControlSize)
            {
                foreach (Control par in controlParents)
                {
                    par.Size = new System.Drawing.Size(par.Width + 100, par.Height + 100);
                }

                prevSize = new System.Drawing.Size(prevSize.Width + 1, prevSize.Height + 1);
                userControl.Size = prevSize;
            }

            //Image erstellen
            _ControlImage = new Bitmap(size.Width, size.Height);
            userControl.DrawToBitmap(_ControlImage, new Rectangle(0, 0, size.Width, size.Height));
            //letzte Size zurücksetzen
            for (int i = 0; i < controlParents.Count; i++)
            {
                controlParents[i].Size = sizePrent[i];
            }

            userControl.Size = new Size(prevUserControlSize.Width, prevUserControlSize.Height);
            userControl.Dock = tempDockStyle;
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            this.PrintControlPage(e);
        }

        private void PrintControlPageCore(PrintPageEventArgs e)
        {
            int imageWidth = _ControlImage.Width;
            int imageHeight = _ControlImage.Height;
            if (imageWidth > e.MarginBounds.Width)
            {
                imageHeight = (int)(((float)e.MarginBounds.Width / (float)imageWidth) * (float)imageHeight);
                imageWidth = e.MarginBounds.Width;
            }
            //Prüfen, ob die Höhe der Image größer ist, als der Anteil der bereits bedruckt wurde + dem Anteil, der nicht mehr auf die Seite paßt -> 
            //2 Seiten sind notwendig zum Drucken
            if ((imageHeight - _Printedheight) > e.MarginBounds.Height)
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
            }

            //Berechnung des Faktors, mit der die Control-Size verkleinert wurde, um effizient auf eine Seite zu drucken
            float scaleFactor = (float)_ControlImage.Height / (float)imageHeight;

            imageHeight -= _Printedheight;
            if (imageHeight > e.MarginBounds.Height)
            {
                imageHeight = e.MarginBounds.Height;
            }
            
            System.Drawing.Rectangle cloneRectangle = new Rectangle(0, (int)(_Printedheight * scaleFactor), _ControlImage.Width, (int)(imageHeight * scaleFactor));
            Bitmap cloneBitmap = _ControlImage.Clone(cloneRectangle, System.Drawing.Imaging.PixelFormat.Undefined);

            //Graphics ensprechend der RasterEinstellungen im Printer-Dialog drucken, PrintController-Prinzip wird jedoch nicht verwendet
            e.Graphics.DrawImage(cloneBitmap, new Rectangle(e.MarginBounds.Left, e.MarginBounds.Top, imageWidth, imageHeight));
            cloneBitmap.Dispose();

            if (e.HasMorePages)
            {
                //previous height ist die gesamt-Printedheight
                _Printedheight += e.MarginBounds.Height - _Inbetween;
            }
            else
            {
                _Printedheight = 0;
            }
        }

        private delegate void PrintControlPageDelegate(PrintPageEventArgs e);

        private void PrintControlPage(PrintPageEventArgs e)
        {        
            this.PrintControlPageCore(e);
        }

        /// <summary>
        /// Funkton, um die Größe des Subviews zu ermitteln. Das größte Control, das im als Subview-Control eingesetzt wurde bestimmt die Größe der Mini-Druckansicht
        /// </summary>
        /// <param name="userControl">UserControl von welchem die Groesse berechnet werden soll</param>
        /// <returns>Size des UserControls</returns>
        private System.Drawing.Size CalculateSize(Control userControl)
        {
            if (userControl.Controls.Count > 0)
            {
                int tempWidth = 1;
                int tempHeight = 1;
                //Subview.Controls kann größer sein, als die Ausmaße des Subview
                foreach (Control c in userControl.Controls)
                {
                    if (c.Bounds.Right > tempWidth)
                        tempWidth = c.Bounds.Right;

                    if (c.Bounds.Bottom > tempHeight)
                        tempHeight = c.Bounds.Bottom;
                }
                return new System.Drawing.Size(tempWidth, tempHeight);
            }
            else
            {
                return new Size(userControl.PreferredSize.Width, userControl.PreferredSize.Height);
            }
        }
        #endregion Methods 

        #endregion Methods
    }
}
