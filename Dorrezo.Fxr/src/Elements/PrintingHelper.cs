using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Text;
using Dorrezo.Common;
using Dorrezo.Common.Util;
using Dorrezo.Fxr.Common.Extensions;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Fxr.Elements
{
    /// <summary>
    /// Provide Functionalty for printing Elements more easily.
    /// </summary>
    static class PrintingHelper
    {
        /// <summary>
        /// Print text to specified graphics. The text will be printed to the targetRectangle location anchored at the upper left corner.
        /// </summary>
        /// <param name="textToPrint">The text to print.</param>
        /// <param name="gfx">The Graphics object.</param>
        /// <param name="font">The font to use.</param>
        /// <param name="targetRectangle">The target rectangle (anchor point of the text by absolute positioning)</param>
        public static void PrintText(string textToPrint, Graphics gfx, Font font, RectangleF targetRectangle)
        {
            Guard.ArgumentNotNull(textToPrint, "textToPrint");
            Guard.ArgumentNotNull(gfx, "gfx");
            Guard.ArgumentNotNull(font, "font");

            using (StringFormat format = new StringFormat())
            {
                format.FormatFlags = StringFormatFlags.NoClip;
                format.Trimming = StringTrimming.Character;
                
                try
                {
                    gfx.DrawString(textToPrint, font, Brushes.Black, targetRectangle, format);
                }
                catch (ArgumentException ex)
                {
                   throw ex;
                }
            }
        }

        /// <summary>
        /// For the printing of the newly needed prescription form with 7 columns 
        /// (for each medication 5 fields: identif., dosing, add. remarks, add. info, and )
        /// especially the ability to print on multiple lines
        /// </summary>
        /// <param name="medication"></param>
        /// <param name="DisplayType"></param>
        /// <param name="gfx"></param>
        /// <param name="font"></param>
        /// <param name="targetRectangle"></param>
        /// <returns></returns>
        public static List<string> PrintMedication(Medication medication, string DisplayType, Graphics gfx, Font font, RectangleF targetRectangle)
        {
            Guard.ArgumentNotNull(medication, "medication");
            Guard.ArgumentNotNull(gfx, "gfx");
            Guard.ArgumentNotNull(font, "font");

            // The target sizes initially are calculated for Windows printing (e.g. 370 width), now we need to virtually print for Linux.
            // Priting for Linux requires a factor of about 2 to compensate the Linux printer
            double factor = 1;
            // A width of exactly 370 keeps factor 1; any other width gives factor = 370 / width,
            // e.g. a width of 185 gives factor 2.
            if (targetRectangle.Width != 370)
            {
                // Division by a zero width yields infinity here, making size 0 on the next line.
                factor = 370 / targetRectangle.Width;
            }

            // The wrap length in characters shrinks with the target width: 50 at width 370, 25 at
            // width 185. It is doubled before splitting the medication text.
            var size = (int)(50 / factor);

            using (StringFormat format = new StringFormat())
            {
                format.FormatFlags = StringFormatFlags.NoClip;
                format.Trimming = StringTrimming.Character;

                if (medication.IsNotNull())
                {
                    bool DoNotInsertLinefeed = true;
                    Font callerFont = font;

                    try
                    {
                        List<string> linesOfMedication = new List<string>();

                        // Handle PCN
                        if (!DisplayType.Equals("Pcn"))
                        {
                            // Because the [identification field, dosing field etc.] may contain several lines of texts, we need to split them into an array
                            linesOfMedication = medication.EvenlyDistributeContentOnSeveralLinesIfNecessary(size * 2, true, DoNotInsertLinefeed);

                            // Only the first line is measured and drawn here; DiGA medications get
                            // a larger minimum font size (9.5 instead of 8.5).
                            font = ScaleFontToFitsTargetRectangle(linesOfMedication[0], gfx, font, targetRectangle, (medication.Type == MedicationType.DiGA) ? 9.5f : 8.5f, 11.5f, true);
                        }
                        else
                        {
                            // A Pcn of "-1" (compared case-insensitively) means no number is set,
                            // so the regular medication content is printed instead.
                            if (String.Compare(medication.Pcn, "-1", true) != 0)
                            {
                                linesOfMedication.Add(medication.Pcn);
                            }
                            else
                            {
                                linesOfMedication = medication.EvenlyDistributeContentOnSeveralLinesIfNecessary(size * 2, true, DoNotInsertLinefeed);
                            }

                            // PZN numbers of length 5-8 are printed on the prescription with their characters separated by blanks,
                            // e.g. "9246832" is printed as "9 2 4 6 8 3 2".
                            if (!Dorrezo.Common.Util.EnumerableExtensions.IsNullOrEmpty(linesOfMedication) && linesOfMedication[0].Length > 4 && linesOfMedication[0].Length < 9) // Note: small PZN numbers are not affected by this
                            {
                                // Only first lines of 5 to 8 characters are spaced out; shorter or
                                // longer values are printed as they are.
                                string tempSplittedPZN = linesOfMedication[0];
                                StringBuilder sb = new StringBuilder();
                                for (int i = 0; i < tempSplittedPZN.Length; i++)
                                {
                                    if (i > 0)
                                    {
                                        sb.Append(" ");
                                    }
                                    sb.Append(tempSplittedPZN.Substring(i, 1));
                                }
                                linesOfMedication[0] = sb.ToString();
                            }

                            // Minimum and maximum are both 11.5, so the font is never shrunk and
                            // is always rebuilt at 11.5 points.
                            font = ScaleFontToFitsTargetRectangle(linesOfMedication[0], gfx, font, targetRectangle, 11.5f, 11.5f, true);
                        }

                        if (medication.Type == MedicationType.DiGA)
                        {
                            // A DiGA line holding exactly two non-empty parts is drawn as two rows
                            // in the upper and lower halves of the rectangle. Any other count is
                            // drawn as one string.
                            if(linesOfMedication[0].Contains(Environment.NewLine))
                            {
                                String[] linesSplitted = linesOfMedication[0].Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                                if (linesSplitted.Length==2)
                                {
                                    // Shifts up one unit so the first row sits slightly above the
                                    // rectangle top. The next line moves down from this shifted Y,
                                    // not from the original one.
                                    targetRectangle.Y = targetRectangle.Location.Y - 1;
                                    gfx.DrawString(linesSplitted[0], font, Brushes.Black, targetRectangle, format);
                                    // For a height of 20 with Y at 100, the first row is drawn at
                                    // 99 and the second at 99 + 10 + 1 = 110.
                                    targetRectangle.Y = targetRectangle.Location.Y + ((targetRectangle.Height / 2) + 1);
                                    gfx.DrawString(linesSplitted[1], font, Brushes.Black, targetRectangle, format);
                                }
                                else
                                {
                                    gfx.DrawString(linesOfMedication[0], font, Brushes.Black, targetRectangle, format);
                                }
                            }
                            else
                            {
                                gfx.DrawString(linesOfMedication[0], font, Brushes.Black, targetRectangle, format);
                            }                        
                        }
                        else
                        {
                            gfx.DrawString(linesOfMedication[0], font, Brushes.Black, targetRectangle, format);
                        }

                        // Transfer back the printed text, that is needed on multiple lines
                        if (linesOfMedication.Count > 1)
                        {
                            // The caller receives every line after the first to print elsewhere;
                            // null means everything fit on one line.
                            List<string> linesNotPrinted = new List<string>();
                            for (int i = 1; i < linesOfMedication.Count; i++)
                            {
                                linesNotPrinted.Add(linesOfMedication[i]);
                            }
                            return linesNotPrinted;
                        }
                        else
                        {
                            return null;
                        }
                    }
                    catch (ArgumentException ex)
                    {
                        throw ex;
                    }
                    finally
                    {
                        if (font != callerFont)
                        {
                            font.Dispose();
                        }
                    }
                }
            }
            // Reached only when medication is null, and that case is already rejected by the
            // guard.
            return null;
        }

        /// <summary>
        /// This method inserts line feed into the original text after every character number set by index parameter. Note : This method doesn't insert
        /// a line feed if the index is not being respected by the given text. (like no empty space for example)
        /// </summary>
        /// <param name="text">Text new line feed</param>
        /// <param name="index">Character index the line feed will be inserted</param>
        /// <returns>Text with line feeds </returns>
        private static string InsertLinefeed(string text, int index)
        {
            Guard.ArgumentNotNullOrEmptyString(text, "text");

            // This trimmed text is returned only when ChunkString yields null; otherwise the
            // untrimmed text is chunked.
            string result = text.TrimEnd();
            List<string> chunks = text.ChunkString(index, true);
            StringBuilder sb = new StringBuilder();
            if (chunks != null)
            {
                foreach (string chunk in chunks)
                {
                    sb.Append(chunk);
                    // Every chunk, including the last, is followed by a line break, so the result
                    // ends with a newline.
                    sb.Append(Environment.NewLine);
                }
                result = sb.ToString();
            }
            return result;
        }

        /// <summary>
        /// Scales a string to a maximum/minimum size and fits it to a specified rectangle.
        /// </summary>
        /// <param name="text">Text</param>
        /// <param name="gfx">Graphics</param>
        /// <param name="font">Font</param>
        /// <param name="targetRectangle">Target Rectangle</param>
        /// <param name="fontMinimum">Font mimimum</param>
        /// <param name="fontMaximum">Font Maximum</param>
        /// <param name="doNotInsertLinefeed">Do not insert line feeds into the given text</param>
        /// <returns>Scaled Font</returns>
        public static Font ScaleFontToFitsTargetRectangle(string text, Graphics gfx, Font font, RectangleF targetRectangle, float fontMinimum, float fontMaximum, bool doNotInsertLinefeed = false)
        {
            // The target sizes initially are calculated for Windows printing (e.g. 370 width), now we need to virtually print for Linux.
            // Printing for Linux requires a factor of about 2 to compensate the Linux printer
            double factor = 1;
            // Uses the same width factor as PrintMedication so that the wrap length matches when
            // line feeds are inserted.
            if (targetRectangle.Width != 370)
            {
                factor = 370 / targetRectangle.Width;
            }

            var size = (int)(50 / factor);

            Font fontMax = new Font(font.FontFamily, fontMaximum, font.Style);
            // Callers that already split the text pass true, which skips inserting a second set of
            // line feeds.
            string textToPrint = doNotInsertLinefeed ? text : InsertLinefeed(text, size);
            // Only the width is compared; the height of the measured text is ignored.
            SizeF txtSize = gfx.MeasureString(textToPrint, fontMax);

            // Shrinks in 0.25 pt steps from the maximum and stops before going below the minimum.
            // The text can therefore still be wider than the rectangle at the minimum size.
            while (txtSize.Width > targetRectangle.Size.Width)
            {
                if (fontMax.Size - 0.25f < fontMinimum)
                {
                    break;
                }
                else
                {
                    // Each step allocates a new Font and disposes the previous one.
                    Font smallerFont = new Font(fontMax.FontFamily, fontMax.Size - 0.25f, fontMax.Style);
                    fontMax.Dispose();
                    fontMax = smallerFont;
                    txtSize = gfx.MeasureString(textToPrint, fontMax);
                }
            }
            return fontMax;
        }

        /// <summary>
        /// Print a 'X' in a rectangle which is x lines wide.
        /// </summary>
        /// <param name="lineWidth">The width of the lines.</param>
        /// <param name="gfx"></param>
        /// <param name="targetRectangle"></param>
        public static void PrintX(float lineWidth, Graphics gfx, RectangleF targetRectangle)
        {
            Guard.ArgumentNotNull(gfx, "gfx");

            // A margin of zero makes the X run exactly corner to corner.
            float margin = 0.0f;

            using (Pen p = new Pen(Color.Black, lineWidth))
            {
                gfx.DrawLine(p,
                        new PointF( targetRectangle.Left + margin, targetRectangle.Top + margin ),
                        new PointF( targetRectangle.Right - margin, targetRectangle.Bottom - margin));
                
                gfx.DrawLine(p,
                        new PointF( targetRectangle.Left + margin, targetRectangle.Bottom - margin ),
                        new PointF( targetRectangle.Right - margin, targetRectangle.Top + margin));
            }
        }

        /// <summary>
        /// Prints a filled black rectangle.     
        /// </summary>
        /// <param name="gfx">The <see cref="System.Drawing.Graphics"/> to be printed.</param>
        /// <param name="targetRectangle">The <see cref="System.Drawing.Rectangle"/> to print the <paramref name="gfx"/> to.</param>
        public static void PrintFilledRectangle(Graphics gfx, RectangleF targetRectangle)
        {
            Guard.ArgumentNotNull(gfx, "gfx");

            gfx.FillRectangle(Brushes.Black, targetRectangle);
        }

        /// <summary>
        /// Prints an image inside the target rectangle by resizing it to fit.
        /// </summary>
        /// <param name="image">The image to be printed.</param>
        /// <param name="gfx">The <see cref="System.Drawing.Graphics"/> to be printed.</param>
        /// <param name="targetRectangle">The <see cref="System.Drawing.Rectangle"/> to print the <paramref name="gfx"/> to.</param> 
        public static void PrintImageScaledToFit(Image image, Graphics gfx, RectangleF targetRectangle)
        {
            Guard.ArgumentNotNull(image, "image");
            Guard.ArgumentNotNull(gfx, "gfx");

            gfx.DrawImage(image, ScaleToFit(targetRectangle, image));
        }


        /// <summary>
        /// Prints an image inside the target rectangle without manipulating it ( unscaled ).
        /// </summary>
        /// <param name="image">The image to be printed.</param>
        /// <param name="gfx">The <see cref="System.Drawing.Graphics"/> to be printed.</param>
        /// <param name="targetRectangle">The <see cref="System.Drawing.Rectangle"/> to print the <paramref name="gfx"/> to.</param> 
        public static void PrintImageUnscaled(Image image, Graphics gfx, RectangleF targetRectangle)
        {
            Guard.ArgumentNotNull(image, "image");
            Guard.ArgumentNotNull(gfx, "gfx");

            gfx.DrawImageUnscaled(image, (int)targetRectangle.X, (int)targetRectangle.Y);
        }

        /// <summary>
        /// Resizes and adjusts the begin point of an image so that it optimally fits into the target rectangle without clipping.
        /// </summary>
        /// <param name="targetArea">The target rectangle.</param>
        /// <param name="img">The image.</param>
        /// <returns>The adjusted image rectangle.</returns>
        public static RectangleF ScaleToFit(RectangleF targetArea, Image img)
        {
            RectangleF temp = new RectangleF(targetArea.Location, targetArea.Size);

            // Compares aspect ratios by cross-multiplying, which avoids division. When the target
            // is relatively taller, the width is kept and the height shrinks, anchored at the top.
            if (temp.Height * img.Width > temp.Width * img.Height)
            {
                temp.Height = temp.Width * img.Height / img.Width;
            }
            else
            {
                temp.Width = (temp.Height * img.Width) / img.Height;
                // Otherwise the height is kept and the image is centred horizontally. For a 100x50
                // target and a 40x40 image, the width becomes 50 and X moves by 25.
                temp.X += (targetArea.Width - temp.Width) / 2;
            }
            return temp;
        }

        /// <summary>
        /// Converts the location (point) in millimeters to a location in 1/100 inches and beginning from the upper left of the printing page.
        /// </summary>
        /// <param name="locationInMM">Location (point) in millimeters.</param>
        /// <param name="sizeInMm">Size in millimeters of the element to be printed.</param>
        /// <returns>The calculated point in 1/100 inches.</returns>
        public static RectangleF ConvertToOneHundredOfInch(Point locationInMM, Size sizeInMm)
        {
            // Millimetres times 10 give tenths of a millimetre, the input unit for
            // PrinterUnitConvert. Display units are 1/100 inch.
            int xLocInOneTenOfAMillimeter = locationInMM.X * 10;
            int yLocInOneTenOfAMillimeter = locationInMM.Y * 10;
            int widthInOneTenOfAMillimeter = sizeInMm.Width * 10;
            int heightInOneTenOfAMillimeter = sizeInMm.Height * 10;


            Rectangle convertResult = PrinterUnitConvert.Convert(new Rectangle(xLocInOneTenOfAMillimeter, yLocInOneTenOfAMillimeter, widthInOneTenOfAMillimeter, heightInOneTenOfAMillimeter), PrinterUnit.TenthsOfAMillimeter, PrinterUnit.Display);

            return new RectangleF(convertResult.X, convertResult.Y, convertResult.Width, convertResult.Height);
        }

        /// <summary>
        /// Calculates the target rectangle to print to.
        /// </summary>
        /// <param name="element">The element to print.</param>
        /// <param name="settings">The print settings, e.g. whether the element gets printed as blank form, scale, margins and offsets.</param>
        /// <returns>
        /// A rectangle either from the printing locaton and size of the element or nessesary conversions from the elements size and location.
        /// </returns>
        public static RectangleF DetermineTargetRectangle(FormElement element, PrintSettings settings)
        {           
            RectangleF rect = new RectangleF();

            // The check number and bar code elements are only visible and printed
            // when printing as blank form
            if (element.Id.Contains("KBVPrfNr") || element.Id.Contains("BarCode"))
            {
                // This visibility change is a side effect on the element itself and persists after
                // the rectangle is computed.
                element.Visible = settings.PrintAsBlankoFormular;
                element.PrintIt = settings.PrintAsBlankoFormular;
            }

            float scale = settings.Scale;

            // At first we check if we're printing blanko forms which have their own print offset
            // otherwise we print as usual
            if (settings.PrintAsBlankoFormular)
            {
                // if there are custom print values for BFB try to use them
                // but only if they are not 0,0 because that indicates that they
                // are not initialized yet
                if (element.CustomizedPrinting && (element.PrintLocationBFB.X != 0 || element.PrintLocationBFB.Y != 0))
                {
                    Size elementSize = new Size((int)(element.PrintSizeBFB.Width * scale), (int)(element.PrintSizeBFB.Height * scale));
                    // Elements with no BFB width get default sizes matched by full type name: 4x4
                    // mm for check boxes and radio buttons, and 15x4 mm for text boxes. Renaming
                    // these types disables the fallback.
                    if(element.PrintSizeBFB.Width == 0 && ( element.GetType().ToString() == "Dorrezo.Fxr.Elements.CheckBox" || element.GetType().ToString() == "Dorrezo.Fxr.Elements.RadioButton"))
                    {
                        elementSize = new Size((int)(4 * scale), (int)(4 * scale));
                    }
                    else if(element.PrintSizeBFB.Width == 0 && element.GetType().ToString() == "Dorrezo.Fxr.Elements.TextBox")
                    {
                        elementSize = new Size((int)(15 * scale), (int)(4 * scale));
                    }
                    // Scale is applied in millimetres and truncated to int before conversion, so
                    // fractional millimetres are lost.
                    rect = ConvertToOneHundredOfInch(new Point((int)(element.PrintLocationBFB.X * scale), (int)(element.PrintLocationBFB.Y * scale)),
                                                                                elementSize);
                }
                // otherwise we take the size of the element itself
                else
                {
                    rect = new RectangleF(element.Location.X * scale,
                                          element.Location.Y * scale,
                                          element.Size.Width * scale,
                                          element.Size.Height * scale);
                }
            }
            // print as normal i.e. print the normal element
            else
            {
                // The PrintAsBlankoFormular test is always true in this branch. Only the two
                // customized-printing flags decide between screen geometry and
                // PrintLocation/PrintSize.
                if ((!element.CustomizedPrinting || !settings.ApplyCustomizedPrinting) && !settings.PrintAsBlankoFormular)
                {
                    rect = new RectangleF(element.Location.X * scale,
                                          element.Location.Y * scale,
                                          element.Size.Width * scale,
                                          element.Size.Height * scale);
                }
                // if there's special printing for the page do it
                else
                {
                    rect = ConvertToOneHundredOfInch(element.PrintLocation, element.PrintSize);
                }
            }
            // Use Margins?
            if (settings.ApplyMargins)
            {
                Margins m = settings.PageSettings.Margins;
                // Adds both the page margins and the extra margins from the settings.
                rect.X += m.Left + settings.MarginLeft;
                rect.Y += m.Top + settings.MarginTop;
            }

            // Use shift of print offset?
            if (settings.ApplyICFPrintOffset)
            {
                // The offset is applied after margins, so it shifts the final position.
                rect.Location = AddPrintLocation(rect.Location, element);
            }
            return rect;
        }

        /// <summary>
        /// Calculates a new print location depending on the current offset of the sheet to be printed to.
        /// </summary>
        /// <param name="element">The element to print.</param>
        /// <returns></returns>
        private static PointF CalculatePrintLocation(FormElement element)
        {
            Point calculatedPRintLocation = element.PrintLocation;

            if (element.Parent != null)
            {
                // The cast throws an InvalidCastException if the parent is not a Part.
                Point printOffset = ((Part)element.Parent).PrintOffset;
                //NB only positive shifts are allowed.
                if (calculatedPRintLocation.X > 0 && (calculatedPRintLocation.X + printOffset.X) >= 0)
                {
                    calculatedPRintLocation.X += printOffset.X;
                }
                if (calculatedPRintLocation.Y > 0 && (calculatedPRintLocation.Y + printOffset.Y) >= 0)
                {
                    calculatedPRintLocation.Y += printOffset.Y;
                }
            }

            return calculatedPRintLocation;
        }

        private static PointF AddPrintLocation(PointF currentLocation, FormElement element)
        {

            // The location is rounded to whole units before the offset is added.
            PointF calculatedPRintLocation = new Point(currentLocation.X.ConvertTo<int>(), currentLocation.Y.ConvertTo<int>());

            if (element.Parent != null)
            {
                // ICF offset is in force
                RectangleF printOffset = ConvertToOneHundredOfInch(((Part)element.Parent).PrintOffset, new Size(0, 0));
                PointF shiftOffSet = printOffset.Location;

                //NB only positive shifts are allowed.
                if ((calculatedPRintLocation.X + shiftOffSet.X) >= 0 )
                {
                    calculatedPRintLocation.X += shiftOffSet.X;                   
                }

                if ((calculatedPRintLocation.Y + shiftOffSet.Y ) >= 0 )
                {
                    calculatedPRintLocation.Y += shiftOffSet.Y;                    
                }
            }

            return calculatedPRintLocation;
        }
    }
}
