using System.Drawing;
using System.Drawing.Printing;
using System.Reflection;
using Dorrezo.Evlerio.Beo.Forms;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Module.Forms.UI;
using System.ComponentModel;
using System.Windows.Forms;
using System;
using System.Diagnostics;

namespace Dorrezo.Evlerio.Module.Forms.Print
{
    /// <summary>
    /// A class for printing an existing formular instance.
    /// </summary>
    [ToolboxItem(false)]
    public class FormularPrintDocument : System.Drawing.Printing.PrintDocument
    {
        #region Fields

        /// <summary>
        /// Number of cm per inch.
        /// </summary>
        public const float CM_PER_INCH = 2.54F;

        private FormularContainer _FormularData;
        private int _CurrentPageIndex;
        private PageSettingsCache _PageSettingsCache;
        private bool _IgnoreDefaultPageSettings;

        #endregion //Fields

        #region Constructors

        /// <summary>
        /// Prints the formular instance
        /// </summary>
        /// <param name="formularData"></param>
        public FormularPrintDocument(FormularContainer formularData)
            : this(formularData, false)
        { }
        /// <summary>
        /// Prints the formular instance
        /// </summary>
        /// <param name="formularData"></param>
        public FormularPrintDocument(FormularContainer formularData, bool ignoreDefaultPageSettings)
        {
            this._FormularData = formularData;
            this._IgnoreDefaultPageSettings = ignoreDefaultPageSettings;

            // Elements come from the container twice; a null container or a null element list
            // becomes an empty array, so the loop below is skipped.
            FormularElement[] element = formularData == null || formularData.GetAllElements() == null 
                ? new FormularElement[0] 
                : formularData.GetAllElements();
            for (int idx = 0; idx < element.Length; idx++) {
                if (element[idx] != null) {
                    // The "labelKvkDatum" element is moved to (262, 94) in both its print location
                    // and its layout location only when the container fulfils Vaendg; names are
                    // compared case-insensitively.
                    if (formularData.FulfilsVaendg && string.Compare(element[idx].Name, "labelKvkDatum", true) == 0 && element[idx].PrintSettings != null) {
                        element[idx].PrintSettings.PrintLocation = new Point(262, 94);
                        element[idx].Location = new Point(262, 94);
                    }

                    // Without Vaendg the "labelLANR" text is suppressed; its print settings are
                    // changed in place on the shared element, not on a copy.
                    if (!formularData.FulfilsVaendg && string.Compare(element[idx].Name, "labelLANR", true) == 0 && element[idx].PrintSettings != null) {
                        element[idx].PrintSettings.PrintElementText = false;
                    }
                }
            }
        }

        #endregion //Constructors

        #region Base class overrides

        protected override void OnPrintPage(System.Drawing.Printing.PrintPageEventArgs e)
        {
            base.OnPrintPage(e);

            // The page list is rebuilt for every printed page, so the page index must stay in
            // range of this freshly built array.
            FormularPage[] formularPages = ContainerTools.GetFormularPages(_FormularData).ToArray();

            // The index starts at 0 and is reset after the last page, so the same document can be
            // printed again (for example after a preview) from the first page.
            PrintFormularPage(formularPages[_CurrentPageIndex], e.Graphics);

            this._CurrentPageIndex += 1;
            if (_CurrentPageIndex < formularPages.Length)
                e.HasMorePages = true;
            else {
                e.HasMorePages = false;
                _CurrentPageIndex = 0;
            }
        }

        /// <summary>
        /// Abort print job if not installed printers are available
        /// </summary>
        /// <param name="e"></param>
        protected override void OnBeginPrint(System.Drawing.Printing.PrintEventArgs e)
        {
            // An exception here aborts the job before any page is rendered when the workstation
            // has no printers at all.
            if (FormularPrinterAccess.GetInstalledPrinters().Count < 1)
                throw new FormularPrintException(SR.FormularPrinterAccess_NoPrintersInstalled);

            // The printable area is captured once per job so every page uses the same hardware
            // margin offset, even if the default page settings change mid-job.
            this._PageSettingsCache = new PageSettingsCache();
            this._PageSettingsCache.PrintableArea = this.DefaultPageSettings.PrintableArea;
            this._CurrentPageIndex = 0;

            base.OnBeginPrint(e);
        }

        #endregion //Base class overrides

        #region Methods

        /// <summary>
        /// Example: 827 hundredths of an inch * 2.54 * 10 / 100 = 210.058 mm.
        /// </summary>
        internal static float GetMMFromHundredthsOfInch(float hundredthsOfInch)
        {
            return hundredthsOfInch * CM_PER_INCH * 10 / 100;
        }

        /// <summary>
        /// Truncates toward zero; 210 mm gives 826, not 827, so a round trip can lose one hundredth
        /// of an inch.
        /// </summary>
        internal static int GetHundredthsOfInchFromMM(float mm)
        {
            return (int)((mm / 10 / CM_PER_INCH * 100));
        }

        /// <summary>
        /// Prints a single page from a given formular.
        /// </summary>
        /// <param name="page">The page to print</param>
        /// <param name="graphics">The graphics space of the page to print</param>
        private void PrintFormularPage(FormularPage page, Graphics graphics)
        {
            //Get the number of millimeters per each pixel used in the printers resolution
            SizeF factorMmPerPx = GetMilimetersPerPixelFromPrinter(this.PrinterSettings);

            //Print the background image
            graphics.PageUnit = GraphicsUnit.Display;

            // With ignoreDefaultPageSettings the page margins are not added, and elements are
            // placed relative to the paper edge.
            float deviationLeft = this._IgnoreDefaultPageSettings ? 0 : this.DefaultPageSettings.Margins.Left;
            float deviationUp = this._IgnoreDefaultPageSettings ? 0 : this.DefaultPageSettings.Margins.Top;

            //Multiply with the number of pixels per cm to compensate the unit conversion to pixel of DrawImage-method
            PaperKind paperKind = UI.FormularControl.GetPaperKindFromFormularSize(this._FormularData.FormularSize);

            // Printer paper size is in hundredths of an inch; converted to mm and divided by mm
            // per pixel it gives printer pixels, then divided by the form page size it gives the
            // scale from form units to print units. Landscape pages swap width and height of the
            // form page.
            PaperSize printerPaperSize = GetPaperSizeFromPrinter(paperKind, this.PrinterSettings);
            SizeF factorFormPagePerDisplayPage = new SizeF(
                (GetMMFromHundredthsOfInch(printerPaperSize.Width) / factorMmPerPx.Width) / (page.IsLandscape ? page.Size.Height : page.Size.Width),
                (GetMMFromHundredthsOfInch(printerPaperSize.Height) / factorMmPerPx.Height) / (page.IsLandscape ? page.Size.Width : page.Size.Height));

            // Without form print settings no background is printed.
            if (this._FormularData.PrintSettings != null && this._FormularData.PrintSettings.PrintBackground)
            {
                if (page.BackgroundImage != null)
                {
                    float deviationImageLeft = 0.0f;
                    float deviationImageUp = 0.0f;
                    // On a real printer the origin lies at the printable area, so the image is
                    // shifted up-left by the hardware margin; the preview origin is already the
                    // paper corner.
                    if (!this._FormularData.PrintSettings.IsPrintPreview)
                    {
                        deviationImageLeft += (GetMMFromHundredthsOfInch(this._PageSettingsCache.PrintableArea.X) / factorMmPerPx.Width) * factorFormPagePerDisplayPage.Width;
                        deviationImageUp += (GetMMFromHundredthsOfInch(this._PageSettingsCache.PrintableArea.Y) / factorMmPerPx.Height) * factorFormPagePerDisplayPage.Height;
                    }
                    graphics.DrawImage(
                        page.BackgroundImage,
                        -deviationImageLeft,
                        -deviationImageUp,
                        page.Size.Width * factorFormPagePerDisplayPage.Width,
                        page.Size.Height * factorFormPagePerDisplayPage.Height);
                }
            }

            //Print all elements of the page
            foreach (FormularElement element in page.Elements)
            {
                // Top-level elements start with a zero offset; children get their parents'
                // accumulated location.
                this.PrintFormularElement(element, new Point(0, 0), factorFormPagePerDisplayPage,
                    factorMmPerPx, deviationLeft, deviationUp, graphics);
            }
        }

        /// <summary>
        /// Prints a single element of a formular page.
        /// </summary>
        /// <param name="element">The element to print</param>
        /// <param name="elementOffset">The offset of the element caused by parent elements</param>
        /// <param name="formPagePerDisplayPage">Factor to convert display to form page values</param>
        /// <param name="factorMmPerPx">The screen resolutions' millimeters per pixel</param>
        /// <param name="deviationLeftCorner">The horizontal offset caused by the default setting of the printer</param>
        /// <param name="deviationUpCorner">The vertical offset caused by the default setting of the printer</param>
        /// <param name="graphics">The graphics space of the page to print on</param>
        private void PrintFormularElement(FormularElement element, Point elementOffset, SizeF formPagePerDisplayPage,
            SizeF factorMmPerPx, float deviationLeftCorner, float deviationUpCorner, Graphics graphics)
        {
           
            //Remove prints for empty selections
            if (element.ClassName == typeof(Dorrezo.Evlerio.Module.Forms.UI.MedicamentSelection).FullName)
            {
                // A medicament selection prints either the free-text fields or the pharma labels,
                // decided by whether the child "textBoxTakingPlan" has text; if that child is
                // missing, hasContent stays false.
                bool hasContent = false;
                foreach (FormularElement childElement in element.ChildElements)
                {
                    if (childElement.Name == "textBoxTakingPlan")
                    {
                        hasContent = !string.IsNullOrEmpty(childElement.Text);
                        break;
                    }
                }

                foreach (FormularElement childElement in element.ChildElements)
                {
                    if(childElement.Name == "customTextBoxSelection" || childElement.Name == "textBoxTakingPlan")
                    {
                        // These flags are written into the element's own print settings, so they
                        // persist on the element after printing.
                        childElement.PrintSettings.PrintElementText = !hasContent;
                    }
                    else if (childElement.Name == "labelPharmaName" || childElement.Name == "labelTakingPlan")
                    {
                        childElement.PrintSettings.PrintElementText = hasContent;
                    }
                }
            }

            //Check for either the printSettings of the formular element itself or of the formular
            if (this._FormularData.PrintSettings == null && element.PrintSettings == null)
                return;

            // An element without its own settings gets the form font and an unbounded print area,
            // so it is never shrunk to fit.
            FormularElementPrintSettings printSettings = null;
            if (element.PrintSettings == null)
            {
                if (this._FormularData.PrintSettings == null)
                    return;
                else
                {
                    printSettings = new FormularElementPrintSettings();
                    printSettings.Font = this._FormularData.PrintSettings.Font;
                    printSettings.PrintArea = new Size(int.MaxValue, int.MaxValue);
                }
            }
            else
                printSettings = element.PrintSettings;

            if (!printSettings.PrintElementText)
                return;
            else
            {
                //Fitting the text to line
                StringFormat StringFormat = new StringFormat();
                StringFormat.Alignment = printSettings.Alignment;
                // NoWrap keeps the text on one line; overflow is handled by the horizontal scale
                // below instead of wrapping.
                StringFormat.FormatFlags |= StringFormatFlags.NoWrap;
                StringFormat.FormatFlags |= StringFormatFlags.FitBlackBox;
                StringFormat.Trimming = StringTrimming.None;

                // Measured with unlimited width so the returned width is the full single-line
                // width used for the fit factor.
                var stringWidthExtension = graphics.MeasureString(element.Text, printSettings.Font, int.MaxValue, StringFormat);
                //anpassung des Scales in X - Richtung 
                float width_factor = 1;
                //einschränkung scalierten Wert in Y - Richtung auf max 1 
                float height_factor = 1;

                //Ist Breite der Rückgabe breiter als vorgesehene Breite im Formular? dann anpassung der scalierten Wert und Scalieren des Graphics- Object!
                if (stringWidthExtension.Width > printSettings.PrintArea.Width)
                    width_factor = printSettings.PrintArea.Width / stringWidthExtension.Width;


                // A zero or negative print area width gives a non-positive factor, which would
                // make ScaleTransform invalid or divide by zero below, so the element is skipped.
                if (width_factor <= 0 || height_factor <= 0)
                {
                    StringFormat.Dispose();
                    return;
                }

                // Only X is shrunk; height_factor stays 1, so fitted text keeps its height.
                // Example: a 300-unit text in a 200-unit area gives factor 0.667.
                graphics.ScaleTransform(width_factor, height_factor);

                //Calculate the new formular element coordinates for printing. The printable area x- and y margin have to be added.
                float x = ((element.Location.X + elementOffset.X) * formPagePerDisplayPage.Width);
                // Location is in form units; the page factor turns it into print units before
                // margins are applied.
                float y = ((element.Location.Y + elementOffset.Y) * formPagePerDisplayPage.Height);

                x += deviationLeftCorner;
                y += deviationUpCorner;

                // The printable area offset is subtracted here for the same reason the background
                // image is shifted, so text and background stay aligned.
                if (this._FormularData.PrintSettings == null || !this._FormularData.PrintSettings.IsPrintPreview)
                {
                    x -= GetMMFromHundredthsOfInch(this._PageSettingsCache.PrintableArea.X) / factorMmPerPx.Width;
                    y -= GetMMFromHundredthsOfInch(this._PageSettingsCache.PrintableArea.Y) / factorMmPerPx.Height;
                }
                RectangleF rectangle = new RectangleF();
                // Position and width are divided by the scale factor because the scaled graphics
                // multiplies them back; with factor 0.5 an x of 100 is drawn at 200 in scaled
                // space and lands at 100.
                rectangle.X = (x / width_factor);
                rectangle.Y = (y / height_factor);

                rectangle.Width = printSettings.PrintArea.Width / width_factor;
                rectangle.Height = stringWidthExtension.Height;

                using (SolidBrush brush = new SolidBrush(Color.Black))
                    graphics.DrawString(element.Text, printSettings.Font, brush, rectangle, StringFormat);
                StringFormat.Dispose();
                //reset graphic transformation, because of element consists following child elements 
                //and with next printing could result in wrong size
                graphics.ResetTransform();
            }

            //Print all child elements
            foreach (FormularElement childElement in element.ChildElements)
            {
                // Child offsets accumulate the parent's location in form units; scaling is applied
                // only once, at print time.
                Point childElementOffset = new Point();
                childElementOffset.X = element.Location.X + elementOffset.X;
                childElementOffset.Y = element.Location.Y + elementOffset.Y;
                this.PrintFormularElement(childElement, childElementOffset, formPagePerDisplayPage,
                    factorMmPerPx, deviationLeftCorner, deviationUpCorner, graphics);
            }
        }

        /// <summary>The paper size of the given kind that the printer lists, or null.</summary>
        private static PaperSize FindPaperSize(PaperKind paperKind, PrinterSettings printerSettings)
        {
            foreach (PaperSize papersize in printerSettings.PaperSizes)
            {
                if (papersize.Kind == paperKind)
                    return papersize;
            }
            return null;
        }

        /// <summary>
        /// Gets a paper size from an existing printer setup.
        /// </summary>
        /// <param name="paperKind">The paper kind to get</param>
        /// <param name="printerSettings">The printer settings to get the paper kind from</param>
        /// <returns>The paper size in hundredths of inches.</returns>
        private PaperSize GetPaperSizeFromPrinter(PaperKind paperKind, PrinterSettings printerSettings)
        {
            // An exact paper kind offered by the printer is preferred over the calculated
            // fallback.
            PaperSize listedSize = FindPaperSize(paperKind, printerSettings);
            if (listedSize != null)
                return listedSize;

            SizeF printerResolution = GetMilimetersPerPixelFromPrinter(printerSettings);
            // The fallback relies on FormularSize having a member with the same name as the
            // PaperKind; otherwise Enum.Parse throws outside the try block.
            Size collectionPaperSize = GetPhysicalSizeFromFormularSize(
                    (FormularSize)System.Enum.Parse(typeof(FormularSize),
                    System.Enum.GetName(typeof(PaperKind), paperKind)));
            try
            {
                // Width and height are truncated to whole units; the PaperSize constructor failure
                // is wrapped as unsupported paper kind.
                PaperSize ret = new PaperSize(
                                System.Enum.GetName(typeof(PaperKind), paperKind),
                                (int)(collectionPaperSize.Width / printerResolution.Width),
                                (int)(collectionPaperSize.Height / printerResolution.Height));

                return ret;
            }
            catch (Exception ex)
            {
                throw new FormularPrintException(SR.FormularPrintDocument_PaperKindNotSupportedException, ex);
            }

        }

        /// <summary>
        /// Calculates the number of millimeters per pixel the screen showing the printer setup has.
        /// </summary>
        /// <returns>The number of millimeters per pixel</returns>
        private SizeF GetMilimetersPerPixelFromPrinter(PrinterSettings printerSettings)
        {
            // The printer's A4 paper size is used when listed; otherwise the form's A4 size,
            // converted to hundredths of an inch, is taken as the printer size.
            SizeF factor = new SizeF();
            try
            {
                //The default printer paper size is an A4, since the std form paper also is an A4
                Size formularPaperSize = GetPhysicalSizeFromFormularSize(FormularSize.A4);
                PaperSize listedA4 = FindPaperSize(PaperKind.A4, printerSettings);
                Size printerPaperSize = listedA4 != null
                    ? new Size(listedA4.Width, listedA4.Height)
                    : new Size(GetHundredthsOfInchFromMM(formularPaperSize.Width), GetHundredthsOfInchFromMM(formularPaperSize.Height));
                // Ratio of the form's A4 size to the printer's A4 size, both from their own unit
                // sources.
                factor.Height = (float)(formularPaperSize.Height / (float)printerPaperSize.Height);
                factor.Width = (float)(formularPaperSize.Width / (float)printerPaperSize.Width);
                return factor;
            }
            catch (Exception ex)
            {
                throw new FormularPrintException(SR.FormularPrintDocument_CalcMMPerPixelFailedException, ex);
            }
        }

        /// <summary>
        /// Returns a string for a possible value of a control on a formular.
        /// </summary>
        /// <param name="control">The control instance to get the value from</param>
        /// <returns>A printable string</returns>
        public static string GetPrintTextFromControl(Control control, FormularContainer formularTemplateData)
        {
            if (control is DiagnosisSelection)
            {
                if (((DiagnosisSelection)control).SelectedDiagnosis != null)
                {
                    string result = string.Empty;
                    // Without template print settings or for other form types, the diagnosis text
                    // is printed followed by the ICD code.
                    DiagnosisTextPrinting printing = DiagnosisTextPrinting.PlainTextWithIcd;
                    if (formularTemplateData.PrintSettings != null)
                        switch (formularTemplateData.FormularType)
                        {
                            case FormularType.BG:
                                printing = formularTemplateData.PrintSettings.DiagnosisTextBG;
                                break;
                            case FormularType.KV:
                                printing = formularTemplateData.PrintSettings.DiagnosisTextKV;
                                break;
                            case FormularType.Private:
                                printing = formularTemplateData.PrintSettings.DiagnosisTextPriv;
                                break;
                        }

                    var formDiagnosis = ((DiagnosisSelection)control).SelectedDiagnosis;
                    // An unlisted printing mode leaves the result empty rather than falling back.
                    switch (printing)
                    {
                        case DiagnosisTextPrinting.IcdOnly:
                            result = formDiagnosis.IcdCode;
                            break;
                        case DiagnosisTextPrinting.IcdWithPlainText:
                            result = $"{formDiagnosis.IcdCode} {formDiagnosis.DiagnosisText}";
                            break;
                        case DiagnosisTextPrinting.PlainTextOnly:
                            result = formDiagnosis.DiagnosisText;
                            break;
                        case DiagnosisTextPrinting.PlainTextWithIcd:
                            result = $"{formDiagnosis.DiagnosisText} {formDiagnosis.IcdCode}";
                            break;
                    }

                    return result;
                }
            }
            // Controls other than a diagnosis selection with a selected diagnosis use the generic
            // conversion.
            return GetPrintTextFromControl(control);
        }

        /// <summary>
        /// Returns a string from the value of a control on a formular sheet for printing.
        /// </summary>
        /// <param name="control">The control instance</param>
        /// <returns>A printable string</returns>
        public static string GetPrintTextFromControl(Control control)
        {
            // Null marks "no special conversion yet"; checks below run in order, and later matches
            // overwrite earlier ones.
            string printText = null;

            if (control is CheckBox)
                printText = ((CheckBox)control).Checked ? "X" : string.Empty;

            if (control is DateTimePicker)
            {
                DateTimePicker control_DTP = control as DateTimePicker;

				if (control_DTP.Format == DateTimePickerFormat.Custom)
					printText = control_DTP.Value.ToString(control_DTP.CustomFormat);
				else
					printText = control_DTP.Value.ToString("dd.MM.yy");
            }

            if (control is CurrentDateTime)
                printText = ((CurrentDateTime)control).Value.ToString("dd.MM.yy");

            if (control is RadioButton)
                printText = ((RadioButton)control).Checked ? "X" : string.Empty;

            if (control is CustomRadioButton)
                printText = ((CustomRadioButton)control).Checked ? ((CustomRadioButton)control).CheckedStateText : string.Empty;

            if (control is MedicamentSelection)
            {
                // An empty medicament selection prints a fixed dash filler instead of its text.
                if (((MedicamentSelection)control).SelectedPharmaceuticalOccurence == null)
                    printText = "            - - - - - - - - - - ";
            }

            // The Text value is read via reflection; a null Text value makes ToString throw.
            if (printText == null && control.GetType().GetProperty("Text") != null)
            {
                printText = control.GetType().GetProperty("Text").GetValue(control, null).ToString();
            }

            return printText;
        }

        /// <summary>
        /// Sets a value from a printed formular back to its original control's value on the formular.
        /// </summary>
        /// <param name="control"></param>
        /// <param name="printText"></param>
        public static void SetControlValueFromPrintText(Control control, string printText)
        {
            // Mirrors GetPrintTextFromControl: "X" in any case and with surrounding blanks counts
            // as checked.
            if (control is CheckBox)
                ((CheckBox)control).Checked = printText.Trim().ToUpper() == "X" ? true : false;
            else if (control is DateTimePicker)
            {
                var picker = (DateTimePicker)control;
                DateTime dt;

                if (DateTime.TryParse(printText, out dt))
                {
                    // Dates beyond MaxDate are clamped; dates below MinDate are not checked here.
                    if (dt <= picker.MaxDate)
                        picker.Value = dt;
                    else
                        picker.Value = picker.MaxDate;
                }
            }
            else if (control is RadioButton)
            {
                ((RadioButton)control).Checked = printText.Trim().ToUpper() == "X" ? true : false;

                // A CustomRadioButton is checked by any non-empty text, since it prints its
                // CheckedStateText rather than "X"; this overrides the check above.
                if (control is CustomRadioButton)
                    ((CustomRadioButton)control).Checked = !string.IsNullOrEmpty(printText) ? true : false;
            }
            else
                if (control.GetType().GetProperty("Text") != null)
                    try
                    {
                        control.GetType().GetProperty("Text").SetValue(control, printText, null);
                    }
                    catch (Exception e)
                    {
                        // Failures setting Text are only traced, so a bad value leaves the control
                        // unchanged.
                        System.Diagnostics.Trace.WriteLine(e.Message);
                    }
        }

        #endregion //Methods

        #region Helper methods

        /// <summary>
        /// Gets the physical size of a formular size
        /// </summary>
        /// <param name="formularSize">The formular size to look up</param>
        /// <returns>The physical size in hundredth of inches</returns>
        private static Size GetPhysicalSizeFromFormularSize(FormularSize formularSize)
        {
            Type formularSizeType = formularSize.GetType();

            object[] physicalSizänge = formularSizeType.GetField(formularSize.ToString()).GetCustomAttributes(typeof(FormularSizeAttribute), false);

            // A size without FormularSizeAttribute yields 0 x 0, which later causes division by
            // zero in scale factors.
            if (physicalSizänge.Length < 1)
                return new Size(0, 0);

            FormularSizeAttribute physicalSize = physicalSizänge[0] as FormularSizeAttribute;
            return new Size(physicalSize.Width, physicalSize.Heigth);
        }
        #endregion //Helper methods

        #region Subclasses

        private class PageSettingsCache
        {
            private RectangleF _PrintableArea;
            internal RectangleF PrintableArea
            {
                get { return this._PrintableArea; }
                set { this._PrintableArea = value; }
            }
        }

        #endregion
    }
}
