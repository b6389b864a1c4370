/*
 * Prints a form through the System.Drawing.Printing event sequence. OnBeginPrint selects the pages
 * once, then the framework calls OnQueryPageSettings and OnPrintPage for each page until
 * HasMorePages is false. _PagesToPrint and _CurrentIndex are the shared state: the index is reset
 * at begin, read by both per-page handlers and advanced at the end of OnPrintPage. Each page is
 * represented by the first part of a document page. That part's printable components and the
 * document's printable managers are drawn either straight onto the printer graphics or into a
 * background image that is then placed on the page.
 */
using Dorrezo.Evlerio.Services.Printing.Common.PrintDocumentObjects;
using Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;
using Dorrezo.Common;using Dorrezo.Fxr.Common.Extensions;using Dorrezo.Fxr.Extensibility;using Dorrezo.Fxr.Foundation;using Dorrezo.Fxr.Interaction;using System;using System.Collections.Generic;using System.Drawing;using System.Drawing.Printing;
using System.Linq;

namespace Dorrezo.Fxr.Elements
{
    internal class FormPrintDocument : FormularPrintDocument
    {
        /// <summary>
        /// Set in OnQueryPageSettings and then used by OnPrintPage and PerformPrint, so those rely
        /// on the framework querying settings before printing each page.
        /// </summary>
        private Part _ActivePart;
        private IForm _Form;
        /// <summary>
        /// Index into _PagesToPrint, not into the document's page list.
        /// </summary>
        private int _CurrentIndex;
        private IList<Part> _PagesToPrint = new List<Part>();


        public FormPrintDocument(IForm formToPrint)
        {
            Guard.ArgumentNotNull(formToPrint, nameof(formToPrint));
            _Form = formToPrint;
        }

        #region Overrides
        /// <summary>
        /// An empty selection cancels the job before any page event is raised.
        /// </summary>
        protected override void OnBeginPrint(PrintEventArgs e)
        {
            _CurrentIndex = 0;
            _PagesToPrint = this.GetPagesToPrint();

            if (_PagesToPrint.Count == 0)
            {
                e.Cancel = true;
            }

            base.OnBeginPrint(e);
        }

        /// <summary>
        /// Takes the first part of every document page, in order. In blank-form mode hidden parts
        /// are made visible on the model itself, so the change outlives the print run. A part is
        /// kept only if it is not intercepted for FormPrint and PrintIt is true. With blank-form
        /// mode off, a hidden part whose PrintIt is true is therefore skipped.
        /// </summary>
        IList<Part> GetPagesToPrint()
        {
            int countPages = this.GetDocument().Count;
            // Forms without page settings fall back to the default blank-form setting.
            bool bPrintAsBlankoFormular = this.PrintAsBlankoFormular;
            if (this.FormularProfileSettings != null)
            {
                bPrintAsBlankoFormular = this.FormularProfileSettings.PrintAsBlankoFormular;
            }
            IList<Part> lstPages = new List<Part>();
            for (int i = 0; i < countPages; ++i)
            {
                var activPart = this.GetPartForIndex(i);
                if (!activPart.Visible && bPrintAsBlankoFormular)
                {
                    activPart.Visible = true;
                }
                if (!IsPartInterceptedForPrinting(activPart) &&
                   activPart.PrintIt == true &&
                   (activPart.Visible || (!activPart.Visible && bPrintAsBlankoFormular)))
                {
                    lstPages.Add(activPart);
                }
            }
            return lstPages;
        }

        /// <summary>
        /// Landscape is switched only for the part with this Id, and only by the document's own
        /// PrintAsBlankoFormular flag, not the profile's.
        /// </summary>
        protected override void OnQueryPageSettings(QueryPageSettingsEventArgs e)
        {
            _ActivePart = _PagesToPrint[_CurrentIndex];
            if (string.Compare(_ActivePart.Id, "Krankenbefoerderung") == 0 && PrintAsBlankoFormular)
            {
                e.PageSettings.Landscape = _ActivePart.PrintAsLandscape;
            }
            base.OnQueryPageSettings(e);
        }

        /// <summary>
        /// Page numbers passed to PrintSettings are one-based: the third selected page, index 2, is
        /// page 3. Without profile margins the page margins are zeroed.
        /// </summary>
        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            PrintSettings settings;

            var bPrintAsBlankoFormular = this.PrintAsBlankoFormular;
            if (this.FormularProfileSettings != null)
            {
                bPrintAsBlankoFormular = this.FormularProfileSettings.PrintAsBlankoFormular;
            }

            if (this.FormularProfileMargins != null)
            {
                settings = new PrintSettings(_CurrentIndex + 1, e.PageSettings, e.PageSettings.PrinterSettings, this.FormularProfileMargins);
            }
            else
            {
                e.PageSettings.Margins = new Margins(0, 0, 0, 0);

                settings = new PrintSettings(_CurrentIndex + 1, e.PageSettings, e.PageSettings.PrinterSettings);
            }

            // Blank-form output needs a background print image; without one the page prints in
            // normal mode even when blank-form printing was requested.
            if (bPrintAsBlankoFormular && _ActivePart.HasBackgroundImagePrint)
            {
                _ActivePart.PrintBackground = true;
                _ActivePart.Visible = true;
                settings.PrintAsBlankoFormular = true;
            }
            else
            {
                settings.PrintAsBlankoFormular = false;
            }

            settings.ApplyICFPrintOffset = this.ApplyICFPrintOffset;

            if ((_ActivePart.Visible) || (settings.PrintAsBlankoFormular))
            {
                Graphics gfx = e.Graphics;
                gfx.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                gfx.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

                // Background path: components are drawn into the image the part supplies for
                // printing, which is disposed after it has been placed on the page.
                if (_ActivePart.PrintBackground)
                {
                    using (var buffer = _ActivePart.GetImageOptimizedForPrinting())
                    {
                        using (Graphics cGfx = Graphics.FromImage(buffer))
                        {
                            var pr = new PrinterResolution 
                            {
                                    Kind = PrinterResolutionKind.High,
                                    X = (int)Math.Round(buffer.HorizontalResolution, 0),
                                    Y = (int)Math.Round(buffer.VerticalResolution, 0)
                            };

                            // The printer resolution follows the image's DPI, and Scale converts
                            // 96-DPI layout units to it: a 300 DPI image gives 300 / 96 = 3.125.
                            e.PageSettings.PrinterResolution = pr;

                            cGfx.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                            cGfx.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

                            // With a non-zero margin, the margin is instead applied through the
                            // position at which the buffer is drawn below.
                            if (settings.MarginLeft != 0 ||
                                settings.MarginTop != 0)
                            {
                                settings.ApplyMargins = false;
                            }
                            settings.ApplyICFPrintOffset = false;

                            settings.Scale = settings.PageSettings.PrinterResolution.X / (float)96;
                            cGfx.PageScale = 1;
                            this.PerformPrint(settings, cGfx);
                            // Subtracting the printable area origin places the buffer relative to
                            // the paper edge, and the margins then shift it.
                            gfx.DrawImageUnscaled(buffer, -((int)(e.PageSettings.PrintableArea.X)) + settings.MarginLeft, -((int)(e.PageSettings.PrintableArea.Y)) + settings.MarginTop);
                        }
                    }
                }
                else
                {
                    // Direct path: unless the part handles its own printing, drawing uses a page
                    // scale of 1.042 and is shifted by the printable area origin so coordinates
                    // start at the paper edge.
                    if (!_ActivePart.CustomizedPrinting)
                    {
                        settings.Scale = 1;
                        gfx.PageScale = 1.042F;
                        gfx.TranslateTransform(-e.PageSettings.PrintableArea.Left, -e.PageSettings.PrintableArea.Top);
                    }

                    this.PerformPrint(settings, gfx);
                }
            }

            // Advances after every page, whether or not anything was drawn.
            _CurrentIndex++;

           // Stops early when the document page after the current one starts with a part of this
           // Id and the profile asks to print without the practice document. The following page
           // comes from the document's page order, not from the filtered list.
           if (_CurrentIndex < _PagesToPrint.Count)
           {
               e.HasMorePages = true;
               Document doc = _ActivePart.Parent.Parent as Document;
               if (doc != null)
               {
                   Page activPage = _ActivePart.Parent as Page;
                   if (activPage != null)
                   {
                       Page followingPage = doc.GetFollowingPage(activPage);
                       if (followingPage != null && followingPage.Count > 0)
                       {
                           Part followingPart = followingPage[0];
                           if (this.FormularProfileSettings != null)
                           {
                               if(followingPart.Id == "NichtDrucken" && this.FormularProfileSettings.PrintWithoutPracticeDocument)
                                   e.HasMorePages = false;
                           }
                       }
                   }
               }
           }
        }
        #endregion

        #region Private
        /// <summary>
        /// Parts intercepted at the FormPrint point are left out of the selection.
        /// </summary>
        private static bool IsPartInterceptedForPrinting(Part part) => part.IsIntercepted(FormInterceptorPoints.FormPrint.ToString());

        /// <summary>
        /// Drops the references to the form and the part; neither is disposed here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    _ActivePart = null;
                    _Form = null;
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Draws every printable component below the active part, then every printable manager of
        /// the document, so the managers are drawn again on each page.
        /// </summary>
        private void PerformPrint(PrintSettings settings, Graphics gfx)
        {
            var interaction = new Interaction<Component>(_ActivePart);
            interaction.ForEachMatch(
              DirectionKind.Down,
              Filters.Printable,
              c => ((IPrintable)c).Print(gfx, settings)
            );

            Document doc = _Form.FindAndCast<Document>(Filters.Document);

            foreach (IComponentManager manager in doc.Managers)
            {
                if (manager is IPrintable printable)
                {
                    printable.Print(gfx, settings);
                }
            }


        }

        private RectangleF DetermineTargetRectangleForImage(PrintSettings settings, Graphics gfx)
        {
            var bounds = _ActivePart.PrintAsLandscape ? new RectangleF(gfx.VisibleClipBounds.X, gfx.VisibleClipBounds.Y, gfx.VisibleClipBounds.Height, gfx.VisibleClipBounds.Width) : gfx.VisibleClipBounds;

            Margins margins = settings.PageSettings.Margins;

            float temp;

            bounds.X = temp = bounds.X + margins.Left + settings.MarginLeft;
            float x = temp;

            bounds.Y = temp = bounds.Y + margins.Top + settings.MarginTop;

            return new RectangleF(
              x,
              temp,
              bounds.Width - margins.Left - settings.MarginLeft,
              bounds.Height - margins.Top - settings.MarginTop
            );
        }

        private Part GetPartForIndex()
        {
            Document doc = GetDocument();

            Page page = doc[_CurrentIndex];

            return page[0];
        }

        private Part GetPartForIndex(int index)
        {
            Document doc = GetDocument();

            Page page = doc[index];

            return page[0];
        }

        /// <summary>
        /// Looks the document up through the form on every call instead of caching it.
        /// </summary>
        private Document GetDocument() => _Form.FindAndCast<Document>(Filters.Document);
        #endregion
    }
}
