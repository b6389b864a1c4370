/*
 * Builds PDF417 barcode images for blank forms from form field values and hooks this into the form
 * runtime through plugins. OnInitialize registers one installer each for the loaded, before-saving
 * and printing plugin points under every key in _FormResolutionKeys. Each handler runs
 * SetKBVPrfNr, SetValuesForFollowingPages and SetBarcodeImage in that order. The ConvertField
 * family turns strings, numbers, gender values, check boxes and dates into fixed-width fields or
 * into fields ended by the _TabCharPDF417 marker. CreateImagevonString swaps those markers for tab
 * bytes, encodes the text as ISO-8859-15 and hands it to CreateDrawingImage, which paints the
 * barcode modules into a 300 dpi bitmap.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.Text;

using iTextSharp.text.pdf;
using BarcodePDF417 = iTextSharp.text.pdf.BarcodePdf417;

using Dorrezo.Fxr;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Extensibility.Dsl;

using Dorrezo.Fxr.Foundation;
using Dorrezo.Fxr.Extensibility;

using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Common;

using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.PatientManagement;

using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Plugins
{
    public partial class BlankoFormularPluginSet : FormPluginSet
    {
        /// <summary>
        /// Placeholder that ends a field in converted output; CreateImagevonString replaces each
        /// occurrence with a single tab byte (0x09) before encoding, and CutOffLastTab strips one
        /// from the end.
        /// </summary>
        private const string _TabCharPDF417 = "###@@@###";
        private const string _ibBarCode = "ibBarCode";
        private const string _lblKBVPrfNr = "lblKBVPrfNr";

        #region Plugin Registrations
        /// <summary>
        /// The same keys receive all three registrations, so each form listed in
        /// _FormResolutionKeys gets load, save and print handling together.
        /// </summary>
        protected override void OnInitialize(IFormFactoryService formService)
        {
            RegisterLoadPlugin(formService);
            RegisterBeforeSavingPlugin(formService);
            RegisterPrintingPlugin(formService);
        }

        private void RegisterLoadPlugin(IFormFactoryService formService)
        {
            // One installer object is created and then cached under every resolution key, so all
            // listed forms share it.
            IPluginContextInstaller plugin = At.FormLoadedPluginPoint().Plugin(OnFormularLoaded);

            foreach (FormResolutionKey key in _FormResolutionKeys)
                formService.CachePlugin(key, plugin);
        }
        private void RegisterBeforeSavingPlugin(IFormFactoryService formService)
        {
            IPluginContextInstaller plugin = At.FormBeforeSavingPluginPoint().Plugin(OnBeforeSaving);

            foreach (FormResolutionKey key in _FormResolutionKeys)
                formService.CachePlugin(key, plugin);
        }
        private void RegisterPrintingPlugin(IFormFactoryService formService)
        {
            IPluginContextInstaller plugin = At.FormPrintingPluginPoint().Plugin(OnPrinting);

            foreach (FormResolutionKey key in _FormResolutionKeys)
                formService.CachePlugin(key, plugin);
        }
        #endregion

        #region Plugins
        private void OnFormularLoaded(FormEventArgs args)
        {
            // Load, print and before-saving run the identical three steps in the same order, so
            // the same values are recomputed whenever the form is loaded, printed or about to be
            // saved.
            SetKBVPrfNr(args);
            SetValuesForFollowingPages(args);
            SetBarcodeImage(args);
        }
        private void OnPrinting(FormEventArgs args)
        {
            SetKBVPrfNr(args);
            SetValuesForFollowingPages(args);
            SetBarcodeImage(args);
        }
        private void OnBeforeSaving(FormEventArgs args)
        {
            SetKBVPrfNr(args);
            SetValuesForFollowingPages(args);
            SetBarcodeImage(args);
        }
        #endregion

        #region ConvertField
        /// <summary>
        /// Konvertiert ein String-Feld in das vorbestimmte PDF417 Format
        /// </summary>
        /// <param name="field">Der zu konvertierende Feldinhalt</param>
        /// <param name="fieldLength">Die Länge das Wertes in der Ausgabe</param>
        /// <param name="withTab">Das Feld wird mit Tab getrennt</param>
        private string ConvertField(string field, int fieldLength, bool withTab)
        {
            // Null and empty input both become an empty string, and padding uses spaces: "AB" with
            // length 4 and no tab gives "  AB", while with a tab it gives "AB" plus the marker.
            return ConvertField(field != null && field.Length > 0 ? field : string.Empty, fieldLength, withTab, ' ');
        }

        /// <summary>
        /// Konvertiert ein Int Wert in das vorbestimmte PDF417 Format
        /// </summary>
        /// <param name="field">Das in das Feld zu konvertierende Datum</param>
        /// <param name="fieldLength">Die Länge das Wertes in der Ausgabe</param>
        /// <param name="withTab">Das Feld wird mit Tab getrennt</param>
        /// <param name="leadingChar">Nullstring oder 0</param>
        private string ConvertField(int field, int fieldLength, bool withTab, string leadingChar = "")
        {
            // Even with an empty leadingChar, the string overload still left-pads with '0' when
            // withTab is false, so 42 with length 5 gives "00042".
            string result = field.ToString();

            if (!string.IsNullOrEmpty(leadingChar))
            {
                string leading = String.Empty;
                // A value already as long as fieldLength, or longer, gets no padding here; the
                // string overload then keeps the leftmost digits, so 123456 with length 4 becomes
                // "1234".
                int valueLength = fieldLength - result.Length;

                if (valueLength > 0)
                    leading = new string(char.Parse(leadingChar), valueLength);

                result = leading + result;
            }

            return ConvertField(result, fieldLength, withTab, '0');
        }

        /// <summary>
        /// Konvertiert ein Gendertype Feld in das vorbestimmte PDF417 Format
        /// </summary>
        /// <param name="field">Das in das Feld zu konvertierende Datum</param>
        /// <param name="fieldLength">Die Länge das Wertes in der Ausgabe</param>
        /// <param name="withTab">Das Feld wird mit Tab getrennt</param>
        /// <param name="undef">leeres Feld oder U</param>
        private string ConvertField(GenderDef field, int fieldLength, bool withTab, bool undef)
        {
            // Any value not matched by a case falls to default, where undef chooses "U" or an
            // empty field; an empty field without a tab becomes fieldLength spaces.
            switch (field)
            {
                case GenderDef.Female:
                    return ConvertField("W", fieldLength, withTab);
                case GenderDef.Male:
                    return ConvertField("M", fieldLength, withTab);
                case GenderDef.Diverse:
                    return ConvertField("X", fieldLength, withTab);
                case GenderDef.Inter:
                    return ConvertField("D", fieldLength, withTab);
                default:
                    return undef ? ConvertField("U", fieldLength, withTab) : ConvertField(string.Empty, fieldLength, withTab);
            }
        }

        /// <summary>
        /// Konvertiert ein CheckBox Feld in das vorbestimmte PDF417 Format
        /// Ist das Feld wahr, wird eine 1 im ausgegeben andernfalls ein ein beliebiger Wert der Ausgabe
        /// </summary>
        /// <param name="field">Das in das Feld zu konvertierende Datum</param>
        /// <param name="withTab">Das Feld wird mit Tab getrennt</param>
        /// <param name="valueforFalse">Wert für das Feld wenn die Auswertung negativ war</param>
        private string ConvertField(bool field, bool withTab, string valueforFalse = "")
        {
            // Without a tab the flag becomes "1" or "0" and valueforFalse is ignored. With a tab,
            // true gives "1" plus the marker, and false gives the first character of valueforFalse
            // plus the marker, or the marker alone when it is empty.
            if (!withTab)
                return ConvertField(Convert.ToInt16(field).ToString(), 1, withTab, '0');

            if (field)
                return ConvertField(1, 1, withTab);

            return ConvertField(valueforFalse, 1, withTab);
        }

        private string ConvertField(string field, int fieldLength, bool withTab, char leadingChar)
        {
            string result = field;
            // Truncation keeps the leftmost characters, e.g. "ABCDEF" with length 4 becomes
            // "ABCD".
            if (result.Length > fieldLength)
                result = result.Substring(0, fieldLength);

            // Tab-separated fields keep their natural width and are not padded; only fixed-width
            // output (withTab false) is left-padded to exactly fieldLength.
            if (withTab)
                result += _TabCharPDF417;
            else
            {
                string leading = string.Empty;
                // Measured on the original field; for a field longer than fieldLength this is
                // negative, so no padding is added to the truncated result.
                int valueLength = fieldLength - field.Length;

                if (valueLength > 0)
                    leading = new string(leadingChar, valueLength);

                result = leading + result;
            }

            return result;
        }

        /// <summary>
        /// Reads each semicolon-separated text box, trims it, drops blank ones and joins the rest
        /// with ", ". For example, names "a;b;c" holding "X", " " and "Y" give "X, Y". An empty
        /// name list gives an empty field, and ConvertField then cuts the joined text to
        /// fieldLength.
        /// </summary>
        private string ConvertFields(FormEventArgs args, string fieldNames, int fieldLength, bool withTab)
        {
            string fieldValues = string.Empty;
            if (fieldNames.Length > 0)
            {
                string[] fieldArray = fieldNames.Split(new [] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < fieldArray.Length; i++)
                {
                    string value = FormPluginSet.GetValueOfTextBox(args, fieldArray[i], null, null);
                    value = value.Trim();
                    if (value.Length > 0)
                        fieldValues = fieldValues + (fieldValues.Length > 0 ? ", " : string.Empty) + value;
                }
            }
            return ConvertField(fieldValues, fieldLength, withTab);
        }

        /// <summary>
        /// Unlike ConvertFields, values are not trimmed, and alsoWriteEmptyFields keeps empty
        /// diagnoses as positions, so "A", "" and "B" give "A, , B" instead of "A, B".
        /// </summary>
        private string ConvertDiagnoses(FormEventArgs args, string fieldNames, int fieldLength, bool withTab, bool alsoWriteEmptyFields = false)
        {
            string fieldValues = string.Empty;
            if (fieldNames.Length > 0)
            {
                string[] fieldArray = fieldNames.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < fieldArray.Length; i++)
                {
                    string value = FormPluginSet.GetFormattedValueOfDiagnosisSelector(args, fieldArray[i]);
                    if (value.Length > 0 || alsoWriteEmptyFields)
                        fieldValues = fieldValues + (fieldValues.Length > 0 ? ", " : string.Empty) + value;
                }
            }
            return ConvertField(fieldValues, fieldLength, withTab);
        }

        /// <summary>
        /// Datum holen
        /// </summary>
        private string ConvertFieldLabelDate(FormEventArgs args, string fieldName, int fieldLength, bool withTab)
        {
            DateTime? date = null;

            // The label text takes precedence over the date picker. Non-empty label text goes
            // through DateTime.Parse with the current culture, so it must hold a parsable date or
            // an exception is thrown.
            string value = FormPluginSet.GetValueOfLabel(args, fieldName);
            if (value != "")
                date = DateTime.Parse(value);
            else
            {
                if (FormPluginSet.GetValueOfDateTimePicker(args, fieldName).HasValue)
                    date = FormPluginSet.GetValueOfDateTimePicker(args, fieldName).Value;
            }
            // A date becomes eight digits, year then month then day. With neither source the field
            // is empty, which ConvertField pads with spaces when withTab is false.
            return ConvertField(date.HasValue ? date.Value.ToString("yyyyMMdd") : string.Empty, fieldLength, withTab);
        }

        /// <summary>
        /// Datum holen
        /// </summary>
        private string ConvertFieldDatetimePicker(FormEventArgs args, string fieldName, int fieldLength, bool withTab, string dateTimeFormatHint = null, string outputformat = "yyyyMMdd")
        {
            // The order is the reverse of ConvertFieldLabelDate: the picker value wins, and the
            // label text is parsed only when the picker is empty.
            DateTime? date = FormPluginSet.GetValueOfDateTimePicker(args, fieldName);

            if (!date.HasValue)
            {
                var dateInput = FormPluginSet.GetValueOfLabel(args, fieldName);
                DateTime tryGetDate = DateTime.MinValue;

                // With a format hint, unparsable text leaves the date null and the field empty.
                if (!string.IsNullOrEmpty(dateTimeFormatHint))
                {
                    try
                    {
                        date = DateTime.ParseExact(dateInput, dateTimeFormatHint, CultureInfo.CurrentCulture);
                    }
                    catch
                    {
                        date = null;
                    }
                }
                else
                {
                    // Without a hint, TryParse uses the current culture and leaves the date null
                    // on failure instead of throwing.
                    if (DateTime.TryParse(dateInput, out tryGetDate))
                    {
                        date = tryGetDate;
                    }
                }
            }

            // outputformat decides the text, and ConvertField then truncates any result longer
            // than fieldLength from the right.
            if (date != null)
                return ConvertField(date.HasValue ? date.Value.ToString(outputformat) : string.Empty, fieldLength, withTab);
            else
                return ConvertField("", fieldLength, withTab);
        }
        #endregion

        #region CreateImage
        /// <summary>
        /// Erstellt ein Bitmap aus dem iTextSharp PDF417 Barcode
        /// </summary>
        private Bitmap CreateDrawingImage(BarcodePDF417 bc,
                                        int ModuleWidth, int QuietZoneH,
                                        int QuietZoneV, int ModuleHeight, int DataRows,
                                        int SecurityLevel)
        {
            // Fixed at 300 dpi; because x_scale below divides by 1000, ModuleWidth acts as
            // thousandths of an inch.
            int Resolution = 300;

            bc.YHeight = 1;
            bc.CodeColumns = DataRows;
            bc.ErrorLevel = SecurityLevel;
            bc.Options = 18;
            bc.PaintCode(); // measure the size of the code

            // PaintCode has filled BitColumns, CodeRows and OutBits for the sizing and drawing
            // below. In integer math, ModuleWidth 10 as passed by CreateImagevonString gives
            // x_scale 300*10/1000 = 3 pixels, quiet zones of 2*3 = 6 pixels and rows 2*3 = 6
            // pixels tall. A ModuleWidth below 4 yields x_scale 0 and an empty image size.
            int x_scale = (Resolution * ModuleWidth) / 1000;
            int quiet_H = QuietZoneH * x_scale;
            int quiet_V = QuietZoneV * x_scale;
            int y_scale = ModuleHeight * x_scale;

            Brush white = Brushes.White;
            Brush black = Brushes.Black;

            // Each row in OutBits is padded to whole bytes, e.g. 100 bit columns occupy 13 bytes,
            // so a row starts at yIn * codeBytes.
            int codeBytes = (bc.BitColumns + 7) / 8;

            // quiet_V pads left and right, and quiet_H pads top and bottom; with the values above,
            // the width is BitColumns*3 + 12 and the height CodeRows*6 + 12.
            Bitmap bitmap = new Bitmap((bc.BitColumns * x_scale) + (2 * quiet_V), (bc.CodeRows * y_scale) + (2 * quiet_H));
            bitmap.SetResolution(Resolution, Resolution);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                // Clearing to white leaves the quiet zones white, since the loop paints only the
                // code area.
                g.Clear(Color.White);
                int yOut = quiet_H;
                for (int yIn = 0; yIn < bc.CodeRows; yIn++)
                {
                    int idx = yIn * codeBytes;
                    int xOut = quiet_V;
                    for (int xIn = 0; xIn < bc.BitColumns; xIn++)
                    {
                        // Bits are read most significant first: shifting left by xIn % 8 moves the
                        // wanted bit into 0x80, where a set bit paints a black module and a clear
                        // bit a white one.
                        int b = bc.OutBits[idx + (xIn / 8)] & 0xff;
                        b <<= xIn % 8;
                        if ((b & 0x80) == 0)
                            g.FillRectangle(white, xOut, yOut, x_scale, y_scale);
                        else
                            g.FillRectangle(black, xOut, yOut, x_scale, y_scale);
                        xOut += x_scale;
                    }
                    yOut += y_scale;
                }
            }

            return bitmap;
        }

        #endregion

        #region CreateImagevonString
        /// <summary>
        /// Holt aus dem Bild, das in das Pdf Formular eingefügt wird
        /// </summary>
        internal Bitmap CreateImagevonString(string value)
        {
            Bitmap bmp = null;
            // Null or empty input yields a null bitmap, and no barcode is built.
            if (value != null && value.Length > 0)
            {
                BarcodePDF417 bc417 = new BarcodePDF417();
                if (value.Contains(_TabCharPDF417))
                {
                    string[] values = value.Split(new string[1] { _TabCharPDF417 }, StringSplitOptions.None);
                    int length = 0;
                    // ISO-8859-15 encodes one byte per character, so this sums the item bytes; the
                    // next step adds one byte per separator.
                    foreach (string item in values)
                        length += Encoding.GetEncoding("iso-8859-15").GetByteCount(item);
                    length += values.Length - 1; //Because we add \t between the items
                    byte[] bytes = new byte[length];
                    int destinationIndex = 0;
                    foreach (string item in values)
                    {
                        byte[] temp = Encoding.GetEncoding("iso-8859-15").GetBytes(item);
                        Buffer.BlockCopy(temp, 0, bytes, destinationIndex, temp.Length);
                        destinationIndex += temp.Length;
                        // The bounds check stops a tab after the last item, so "AB", marker, "C"
                        // becomes bytes A, B, 0x09, C. A trailing marker leaves an empty last
                        // item, so "A" plus marker becomes A, 0x09.
                        if (destinationIndex < bytes.Length)
                        {
                            Buffer.BlockCopy(new byte[1] { 0x09 }, 0, bytes, destinationIndex, 1);
                            destinationIndex += 1;
                        }
                    }
                    bc417.Text = bytes;
                }
                else
                    bc417.Text = Encoding.GetEncoding("iso-8859-15").GetBytes(value);
                // Fixed parameters: module width 10, quiet zones 2 and 2, module height 2, 7
                // passed as DataRows (set as CodeColumns) and error level 4.
                bmp = CreateDrawingImage(bc417, 10, 2, 2, 2, 7, 4);
            }
            return bmp;
        }
        #endregion

        /// <summary>
        /// Entfernt den Tab am Ende der Zeichenkette, sofern vorhanden
        /// </summary>
        private string CutOffLastTab(string value)
        {
            // Removes at most one marker; a string ending in two markers keeps the first.
            if (value.EndsWith(_TabCharPDF417))
                value = value.Remove(value.Length - _TabCharPDF417.Length);
            return value;
        }


        /// <summary>
        /// Fallunterscheidung für kein Pflichtfeldverhalten
        /// </summary>
        private string getBSNRLANr(FormEventArgs args, bool WithTab, bool WithTabAtEnd = false)
        {
            string value = string.Empty;
            CareProvider cp = args.BindingContext.Get<CareProvider>();
            CostCenterBase cost = args.BindingContext.Get<CostCenterBase>();

            #region für blankoformular 6 bis 9 stellen
            // Without a tab the first number is zero-padded to nine digits, so "12345678" becomes
            // "012345678"; with a tab it is written unpadded, followed by the marker. BSNR must be
            // digits only, as int.Parse throws otherwise, and an empty value is written as 0.
            if (cost.BSNR.Length > 0)
                value += ConvertField(int.Parse(cost.BSNR), 9, WithTab, "");
            else
                value += ConvertField(0, 9, WithTab, "");

            // The second number comes from the first CareProviderNumbers entry only when the whole
            // chain is present and non-empty. It is written without a tab in every case, so it
            // forms a nine-digit zero-padded block after the first.
            if (cp != null && cp.CareProviderNumbers != null && cp.CareProviderNumbers.Items != null && cp.CareProviderNumbers.Items.Count > 0 && cp.CareProviderNumbers.Items[0].Length > 0)
                value += ConvertField(int.Parse(cp.CareProviderNumbers.Items[0]), 9, false, "");
            else
                value += ConvertField(0, 9, false, "");
            #endregion
            // A closing marker is added only when both flags are set, so WithTabAtEnd alone has no
            // effect.
            if (WithTab && WithTabAtEnd)
                value += _TabCharPDF417;
            return value;
        }

        /// <summary>
        /// Rechnet die Checkboxen des beo um, wenn z.B. Hilfsmittel oder AETF beide angekreuzt sind 1+2 = 3
        /// </summary>
        private int getCheckBoxValue(FormEventArgs args, string[] fieldNames)
        {
            int result = 0;
            int bitIndex = 0;
            // Each checked box sets the bit at its position in fieldNames, so the order of the
            // names defines the value. With three names where the first and third are checked, the
            // result is 1 + 4 = 5.
            foreach (string item in fieldNames)
            {
                if (FormPluginSet.GetValueOfCheckBox(args, item))
                {
                    result += (int)Math.Pow(2, bitIndex);
                }
                bitIndex++;
            }

            return result;
        }

        private FormFields GetFormFields(FormEventArgs args)
        {
            FormFields formFields = null;
            // Prefers an entry keyed by UniqueName plus ValidFrom as ddMMyyyy, so a dated entry
            // takes precedence over the undated one. It falls back to UniqueName alone and returns
            // null when neither key exists.
            if (_FormFields.ContainsKey(args.UniqueName) || _FormFields.ContainsKey(args.UniqueName + args.ValidFrom.ToString("ddMMyyyy")))
            {
                _FormFields.TryGetValue(args.UniqueName + args.ValidFrom.ToString("ddMMyyyy"), out formFields);
                if (formFields == null)
                    _FormFields.TryGetValue(args.UniqueName, out formFields);
            }

            return formFields;
        }

    }
}
