/*
 * Renders each page of a form's document into its own bitmap, drawing the page's printable
 * components and then the document's printable managers, and returns the bitmaps in page order.
 */
using Dorrezo.Evlerio.Services.Printing.Common.PrintDocumentObjects;using Dorrezo.Common;using Dorrezo.Fxr.Common.Extensions;using Dorrezo.Fxr.Foundation;using Dorrezo.Fxr.Interaction;using System.Collections.Generic;using System.Collections.ObjectModel;using System.Drawing;using System.Drawing.Drawing2D;using System.Drawing.Printing;

namespace Dorrezo.Fxr.Elements
{
    internal static class ImageWriter
    {
        public static ReadOnlyCollection<Image> GenerateImages(IForm form)
        {
            Guard.ArgumentNotNull(form, nameof(form));
            var addedImages = new List<Image>();
            Document document = form.FindAndCast<Document>(Filters.Document);

            var currentPage = 1;
                        
            foreach (Page page in document)
            {
                // Page numbers start at 1, and each page gets new default page and printer
                // settings with margins and customized printing turned off.
                var printSettings = new PrintSettings(currentPage, new PageSettings(), new PrinterSettings());

                printSettings.ApplyMargins = false;
                printSettings.ApplyCustomizedPrinting = false;
                
                Image imageToRenderTo = CreateImageForPage(page);
                
                using (Graphics gfx = Graphics.FromImage(imageToRenderTo))
                {
                    gfx.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    gfx.PixelOffsetMode = PixelOffsetMode.HighQuality;

                    var pageInteraction = new Interaction<Component>(page);
                    pageInteraction.ForEachMatch(DirectionKind.Down, Filters.Printable, component => ((IPrintable) component).Print(gfx, printSettings));

                    // Managers belong to the whole document, so each one is drawn onto every page
                    // image.
                    foreach (IComponentManager manager in document.Managers)
                    {
                        if (manager is IPrintable printable)
                        {
                            printable.Print(gfx, printSettings);
                        }
                    }
                }

                // The bitmaps are not disposed here; the caller owns them.
                addedImages.Add(imageToRenderTo);
                currentPage++;                                  
            }

            return new ReadOnlyCollection<Image>(addedImages);
        }

        /// <summary>
        /// Sizes the image from the page's first part. When the part has a background image the
        /// bitmap is a new copy of it, so drawing leaves the original untouched; otherwise it is a
        /// blank bitmap of the part's size.
        /// </summary>
        private static Image CreateImageForPage(Page page)
        {
            Part part = page[0];

            Image result = null;

            // We create an image in the size of this page
            if (part.BackgroundImage != null)
            {
                result = new Bitmap(part.BackgroundImage);
            }
            else
            {
                result = new Bitmap(part.Size.Width, part.Size.Height);
            }

            return result;
        }
     }
}
