/*
 * Renders a completed GBA easy form as an A4 PDF through the ListDocument printing pipeline. The
 * caller first passes the form type, the patient, the form's WinForms controls and a precomputed
 * score to CreatePrintingData. Printing then reaches PrintPreliminaryContent, which draws the GBA
 * layout; header, footer and post content stay empty. Each row's text and emphasis are read from
 * the controls by name. Radio buttons, check boxes and labels supply their captions, text boxes
 * supply their typed values, and a checked option is printed in bold so the chosen answer stands
 * out. Form types other than GBA produce no body content.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using System.Collections.Generic;

using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Services.Printing.Common;

namespace Dorrezo.Evlerio.Module.Patient.EasyForms
{
    using Dorrezo.Common.Print;

    using iTextSharp.text;
    using iTextSharp.text.pdf;

    class EasyFormsPrint : ListDocument
    {
        #region Fields

        private IUserManagementService _umService = ServiceManager.GetService<IUserManagementService>();
        private Beo.PatientManagement.Patient _Patient = null;
        /// <summary>
        /// Flat collection that every lookup helper searches by control Name, ignoring case.
        /// CreatePrintingData must set it before any print method runs, because the helpers
        /// enumerate it without a null check.
        /// </summary>
        private IEnumerable<Control> _Controls = null;
        private string _PatInfo = string.Empty;
        private PatientEasyFormType _EasyFormType = PatientEasyFormType.None;
        /// <summary>
        /// Score shown on the total line. It is printed as given and is not recalculated here from
        /// the checked options.
        /// </summary>
        private int _Sum = 0;
        private float _FontAdder = 0.0f;
        #endregion Fields

        #region Methods

        /// <summary>
        /// Must be called before the document is rendered, because PrintGBA reads the patient and
        /// controls stored here. The base fonts are shrunk in place, so every call lowers them by
        /// another 2 points: a 10-point default becomes 8 after the first call and 6 after a
        /// second.
        /// </summary>
        internal void CreatePrintingData(PatientEasyFormType eft, Beo.PatientManagement.Patient patient, IEnumerable<Control> controls, int sum)
        {
            HeaderFooterOnFirstPage = true;

            TableContentFont.Size = TableContentFont.Size - 2.0f;
            TableHeaderFont.Size = TableHeaderFont.Size - 2.0f;
            DefaultFont.Size = DefaultFont.Size - 2.0f;

            this.PageSize = iTextSharp.text.PageSize.A4;

            this._Patient = patient;
            this._Controls = controls;
            this._EasyFormType = eft;
            this._Sum = sum;
        }

        protected override void PrintFooter(Document document, PdfWriter pdfWriter)
        {

        }

        protected override void PrintHeader(Document document, PdfWriter pdfWriter)
        {

        }

        protected override void PrintPostContent(Document document, PdfWriter pdfWriter)
        {

        }

        /// <summary>
        /// Only this section produces output. The form type picks the layout, so PatientCluster or
        /// None leave the document without body content.
        /// </summary>
        protected override void PrintPreliminaryContent(Document document, PdfWriter pdfWriter)
        {            
            switch (_EasyFormType)
            {
                case PatientEasyFormType.GBA:
                    PrintGBA(document, pdfWriter);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Builds the page as stacked tables: a centered title, the patient data block, the
        /// living-situation rows, the scored activity section, the total, the time requirement and
        /// a three-column closing row. The control names listed for each row must match the form's
        /// control names. A name that matches nothing gives an empty caption, and GetDataTable then
        /// drops that row.
        /// </summary>
        private void PrintGBA(Document document, PdfWriter pdfWriter)
        {
            // In iTextSharp, alignment 1 is centered. The title is bold at 18 points, followed by
            // 15 points of space.
            document.Add(GetTable(SR.GBA_Print_GBA, true, 1, 15, 18));

            // Relative column widths: 35 for the caption and 65 for the value, with the table
            // spanning the full page width.
            PdfPTable table = new PdfPTable(new float[] { 35, 65 });
            table.HorizontalAlignment = Element.ALIGN_LEFT;
            table.SpacingAfter = 20;
            table.WidthPercentage = 100;

            table.AddCell(new iTextSharp.text.Phrase(string.Format("{0}: ", SR.GBA_Print_Name)));
            table.AddCell(new iTextSharp.text.Phrase(_Patient.NamePatientNumber(false)));

            table.AddCell(new iTextSharp.text.Phrase(string.Format("{0}: ", SR.GBA_Print_GebDat)));
            table.AddCell(new iTextSharp.text.Phrase(_Patient.FormattedBirthDate));

            table.AddCell(new iTextSharp.text.Phrase(string.Format("{0}: ", SR.GBA_Print_Alter)));
            // Age is computed at the date chosen in dtpDate, not at today's date. If no picker
            // with that name exists, the lookup returns DateTime.MinValue.
            table.AddCell(new iTextSharp.text.Phrase(_Patient.GetAgeAtSpecificDate(GetDateTimeControlValue("dtpDate")).ToString()));            

            table.AddCell(new iTextSharp.text.Phrase(string.Format("{0}: ", SR.GBA_Print_Adresse)));
            table.AddCell(new iTextSharp.text.Phrase(_Patient.Address));

            table.AddCell(new iTextSharp.text.Phrase(string.Format("{0}: ", SR.GBA_Print_Erhebungsdatum)));
            // The de-DE short date pattern string is used as the format, so the same survey date
            // appears in that layout.
            table.AddCell(new iTextSharp.text.Phrase((GetDateTimeControlValue("dtpDate")).ToString(CultureInfo.GetCultureInfo("de-DE").DateTimeFormat.ShortDatePattern)));
           
            document.Add(table);

            // Each section gets its own table so it can have its own spacing after it: 15 points
            // here, and 1 point before the rows that follow a heading closely.
            table = new PdfPTable(new float[] { 35, 65 });
            table.HorizontalAlignment = Element.ALIGN_LEFT;
            table.SpacingAfter = 15;
            table.WidthPercentage = 100;

            //  Wohnform
            table.AddCell(GetCell(SR.GBA_Print_WohnForm, false, 0, 0, 5));

            // Single-column option list. Each radio button prints its caption and only the checked
            // one is bold, so all four choices appear with the selection emphasized.
            table.AddCell(GetDataTable(new List<string>() { "rbPflegeHeim", 
                                                            "rbBetreutesWohnen", 
                                                            "rbPflegeDienst", 
                                                            "rbSelbstVersorger" }));

            table.AddCell(GetCell(SR.GBA_Print_PS, false, 0, 0, 5));

            table.AddCell(GetDataTable(new List<string>() { "rbPSNein", 
                                                            "rbPS0", 
                                                            "rbPS1", 
                                                            "rbPS2", 
                                                            "rbPS3" }));

            table.AddCell(GetCell(SR.GBA_Print_GB, false, 0, 0, 5));

            // The spec tbGBName#rbGBJa prints the text typed into tbGBName as its own row, bold
            // when rbGBJa is checked. If the text box is empty, the row is left out.
            table.AddCell(GetDataTable(new List<string>() { "rbGBNein", 
                                                            "rbGBJa",
                                                            "tbGBName#rbGBJa" }));

            table.AddCell(GetCell(SR.GBA_Print_SB, false, 0, 0, 5));

            table.AddCell(GetDataTable(new List<string>() { "rbSBNein", 
                                                            "rbSBJa", 
                                                            "tbSBGdB#rbSBJa",
                                                            "tbSBMerkzeichen#rbSBJa" }));

            table.AddCell(GetCell(SR.GBA_Print_MP, false, 0, 0, 5));

            table.AddCell(GetDataTable(new List<string>() { "cbMPVorhanden" }));

            document.Add(table);

            // Section heading, centered and bold at 14 points, with 1 point of space before the
            // scored rows.
            document.Add(GetTable(SR.GBA_Print_BI, true, 1, 1, 14));

            table = new PdfPTable(new float[] { 35, 65 });
            table.HorizontalAlignment = Element.ALIGN_LEFT;
            table.SpacingAfter = 1;
            table.WidthPercentage = 100;

            // Essen
            table.AddCell(GetCell(SR.GBA_Print_Essen, false, 0, 0, 5));

            // Two-column rows: the label's text goes on the left, and the radio button's caption
            // goes right-aligned in the narrow column. Both cells are bold for the checked option;
            // for example, if rbEssen5 is checked, the label9 row prints in bold and the other two
            // rows in regular type.
            table.AddCell(GetDataTable(new List<string>() { "label8#rbEssen10", 
                                                            "label9#rbEssen5", 
                                                            "label10#rbEssen0" }, true));

            // Transfer vom Bett in den Stuhl und zurueck
            table.AddCell(GetCell(SR.GBA_Print_BT, false, 0, 0, 5));            
            table.AddCell(GetDataTable(new List<string>() { "label17#rbBett15", 
                                                            "label16#rbBett10", 
                                                            "label15#rbBett5",
                                                            "label18#rbBett0" }, true));
            
            // Waschen
            table.AddCell(GetCell(SR.GBA_Print_Waschen, false, 0, 0, 5));

            table.AddCell(GetDataTable(new List<string>() { "label23#rbWaschen5", 
                                                            "label22#rbWaschen0" }, true));

            // Toilettenbenutzung
            table.AddCell(GetCell(SR.GBA_Print_WC, false, 0, 0, 5));

            table.AddCell(GetDataTable(new List<string>() { "label20#rbWC10", 
                                                            "label13#rbWC5",
                                                            "label12#rbWC0" }, true));

            // Baden/Duschen
            table.AddCell(GetCell(SR.GBA_Print_Baden, false, 0, 0, 5));

            table.AddCell(GetDataTable(new List<string>() { "label25#rbBaden5", 
                                                            "label24#rbBaden0" }, true));

            // Fortbewegung auf Ebenem
            table.AddCell(GetCell(SR.GBA_Print_Gehen, false, 0, 0, 5));

            table.AddCell(GetDataTable(new List<string>() { "label30#rbGehen15", 
                                                            "label29#rbGehen10", 
                                                            "label28#rbGehen5",
                                                            "label27#rbGehen0" }, true));

            // Treppen steigen
            table.AddCell(GetCell(SR.GBA_Print_TS, false, 0, 0, 5));

            table.AddCell(GetDataTable(new List<string>() { "label34#rbTreppe10", 
                                                            "label33#rbTreppe5", 
                                                            "label32#rbTreppe0" }, true));

            // An- und Ausziehen
            table.AddCell(GetCell(SR.GBA_Print_AnAus, false, 0, 0, 5));

            table.AddCell(GetDataTable(new List<string>() { "label38#rbAnAus10", 
                                                            "label37#rbAnAus5", 
                                                            "label36#rbAnAus0" }, true));

            // Kontrolle Urin
            table.AddCell(GetCell(SR.GBA_Print_Urin, false, 0, 0, 5));

            table.AddCell(GetDataTable(new List<string>() { "label42#rbUrin10", 
                                                            "label41#rbUrin5", 
                                                            "label40#rbUrin0" }, true));

            // Kontrolle Stuhl
            table.AddCell(GetCell(SR.GBA_Print_Stuhl, false, 0, 0, 5));

            table.AddCell(GetDataTable(new List<string>() { "label46#rbStuhl10", 
                                                            "label45#rbStuhl5", 
                                                            "label44#rbStuhl0" }, true));

            document.Add(table);

            // The total is the stored _Sum appended after the caption and a colon, so a sum of 85
            // prints as the caption followed by ": 85".
            document.Add(GetTable(SR.GBA_Print_Summe + ": " + (_Sum.ToString()), true, 0, 15, 14));

            table = new PdfPTable(new float[] { 35, 65 });
            table.HorizontalAlignment = Element.ALIGN_LEFT;
            table.SpacingAfter = 1;
            table.WidthPercentage = 100;

            // This caption is a plain phrase cell in the table's default style, unlike the rows
            // above, which use GetCell with vertical alignment 5 (middle).
            table.AddCell(new iTextSharp.text.Phrase(string.Format("{0}", SR.GBA_Print_ZB)));
            // The time options use single-column mode, so the checked radio button's caption is
            // bolded in place.
            table.AddCell(GetDataTable(new List<string>() { "rbZeit15", 
                                                            "rbZeit10", 
                                                            "rbZeit5",
                                                            "rbZeit0" }));
            
            document.Add(table);

            document.Add(GetTable(SR.GBA_Print_Zeitbedarf, true, 0, 15, 14));

            // Not bold, and font size 0 means the default size. For a non-bold cell, GetCell
            // applies no explicit font, so the size has no effect anyway.
            document.Add(GetTable(SR.GBA_Print_VS, false, 1, 1, 0));

            // Three equal relative widths of 33 split the row into thirds.
            table = new PdfPTable(new float[] { 33, 33, 33 });
            table.HorizontalAlignment = Element.ALIGN_LEFT;
            table.SpacingAfter = 15;
            table.WidthPercentage = 100;

            table.AddCell(new iTextSharp.text.Phrase(string.Format("{0}", SR.GBA_Print_VS1)));
            table.AddCell(new iTextSharp.text.Phrase(string.Format("{0}", SR.GBA_Print_VS2)));
            table.AddCell(new iTextSharp.text.Phrase(string.Format("{0}", SR.GBA_Print_VS3)));

            document.Add(table);

        }

        /// <summary>
        /// Builds one cell for a caption. A fontSize of 0 means DefaultFont's size. That size and
        /// DefaultFont's family are applied only in the bold case; a non-bold cell gets a Phrase
        /// with no explicit font.
        /// </summary>
        private PdfPCell GetCell(string caption, bool bold, float fontSize = 0, int hAlignment = Element.ALIGN_LEFT, int vAlignment = Element.ALIGN_TOP)
        {
            PdfPCell result = null;

            float fSize = fontSize;
            if (fSize == 0)
                fSize = DefaultFont.Size;
            
            if (bold)
                result = new PdfPCell(new Phrase(string.Format("{0}", caption), new iTextSharp.text.Font(DefaultFont.Family, fSize, iTextSharp.text.Font.BOLD)));
            else
                result = new PdfPCell(new Phrase(string.Format("{0}", caption)));

            result.HorizontalAlignment = hAlignment;
            result.VerticalAlignment = vAlignment;

            return result;
        }

        /// <summary>
        /// Wraps one caption in a full-width, single-column table. The same alignment value is used
        /// for the table and for the text in its cell, so 1 centers both.
        /// </summary>
        private PdfPTable GetTable(string caption, bool bold, int alignment = Element.ALIGN_LEFT, float spacingAfter = 15, float fontSize = 0)
        {
            PdfPTable result = new PdfPTable(new float[] { 100 });
            result.HorizontalAlignment = alignment;
            result.SpacingAfter = spacingAfter;
            result.WidthPercentage = 100;

            result.AddCell(GetCell(caption, bold, fontSize, alignment));

            return result;
        }

        /// <summary>
        /// Turns a list of field specs into a nested table. A spec is a control name, optionally
        /// followed by '#' and the name of a check box or radio button that decides emphasis. With
        /// twoCols the table has 90/10 columns and the second part's caption is added
        /// right-aligned; without it, only one column is filled.
        /// </summary>
        private PdfPTable GetDataTable(List<string> fields, bool twoCols = false, int fColAlignment = Element.ALIGN_LEFT, int sColAlignment = Element.ALIGN_RIGHT)
        {
            PdfPTable result = null;
            if (!twoCols)
                result = new PdfPTable(new float[] { 100 });
            else
                result = new PdfPTable(new float[] { 90, 10 });

            iTextSharp.text.Font boldFont = new Font(DefaultFont.Family, DefaultFont.Size, Font.BOLD);

            foreach (string field in fields)
            {
                // RemoveEmptyEntries drops empty pieces, so a spec such as "#rb" yields one part
                // and a blank spec yields none, which is then skipped.
                string[] parts = field.Split(new String[] { "#" }, StringSplitOptions.RemoveEmptyEntries);

                if (parts.Length > 0)
                {
                    String firstColumnText = String.Empty;
                    String secondColumnText = String.Empty;
                    bool? checkValue = false;
                    
                    // Labels and toggles print their caption. Any other name is treated as a text
                    // box, and its typed value becomes the row text.
                    if (IsLabelControl(parts[0]) || IsBoolControl(parts[0]))
                        firstColumnText = GetControlCaption(parts[0]);
                    else firstColumnText = GetStringControlValue(parts[0]);

                    // The second part, when present, decides the emphasis for both columns.
                    // Otherwise a lone check box or radio button decides its own emphasis, and a
                    // lone label or text box stays regular.
                    if (twoCols || parts.Length > 1)
                    {
                        checkValue = GetBoolControlValue(parts[1]);
                        secondColumnText = GetControlCaption(parts[1]);
                    }
                    else if (IsBoolControl(parts[0]))
                        checkValue = GetBoolControlValue(parts[0]);
                    
                    // A row whose first text is empty is dropped together with its second column.
                    // This is how an unfilled text box or an unmatched name disappears from the
                    // printout.
                    if (!string.IsNullOrEmpty(firstColumnText))
                    {
                        result.AddCell(GetCell(firstColumnText, checkValue.HasValue ? checkValue.Value : false, 0, fColAlignment));

                        if (twoCols && !string.IsNullOrEmpty(secondColumnText))
                            result.AddCell(GetCell(secondColumnText, checkValue.HasValue ? checkValue.Value : false, 0, sColAlignment));
                    }
                }
            }

            return result;
        }

        private PdfPTable SetupResults()
        {
            PdfPTable table = new PdfPTable(2);

            table.WidthPercentage = 100;
            table.DefaultCell.BorderWidth = 0;
            table.DefaultCell.HorizontalAlignment = Element.ALIGN_LEFT;

            Font headerFont = new Font(Font.HELVETICA, (10.0f + _FontAdder));
            BaseColor gray = BaseColor.LightGray;

            List<PdfPCell> tempCells = new List<PdfPCell>();

            table.SpacingAfter = 20;
            return table;
        }

        /// <summary>
        /// Returns true if any control with this name is a checked CheckBox or RadioButton. The
        /// scan covers every control without stopping; an unknown name or a control of another type
        /// gives false, never null.
        /// </summary>
        private bool? GetBoolControlValue(string name)
        {
            bool? result = false;

            foreach (Control c in _Controls)
            {
                if (c.Name.Equals(name, StringComparison.InvariantCultureIgnoreCase))
                {
                    if (c is CheckBox && ((CheckBox)c).Checked)
                        result = true;
                    else if (c is RadioButton && ((RadioButton)c).Checked)
                        result = true;
                }
            }
            
            return result;
        }

        /// <summary>
        /// Returns the Text of a TextBox with this name. It returns an empty string when no TextBox
        /// matches or its text is empty, and with duplicate names the last non-empty match wins.
        /// </summary>
        private string GetStringControlValue(string name)
        {
            string result = string.Empty;

            foreach (Control c in _Controls)
            {
                if (c.Name.Equals(name, StringComparison.InvariantCultureIgnoreCase))
                {
                    if (c is TextBox && !string.IsNullOrEmpty(((TextBox)c).Text))
                        result = ((TextBox)c).Text;
                }
            }

            return result;
        }

        /// <summary>
        /// DateTime.MinValue is the result when no DateTimePicker with this name is found. With
        /// duplicate names, the last picker wins.
        /// </summary>
        private DateTime GetDateTimeControlValue(string name)
        {
            DateTime result = DateTime.MinValue;

            foreach (Control c in _Controls)
            {
                if (c.Name.Equals(name, StringComparison.InvariantCultureIgnoreCase))
                {
                    if (c is DateTimePicker)
                        result = ((DateTimePicker)c).Value;
                }
            }

            return result;
        }
        
        /// <summary>
        /// Stops at the first matching CheckBox or RadioButton. A same-named control of another
        /// type is passed over and the scan continues.
        /// </summary>
        private bool IsBoolControl(string name)
        {
            bool result = false;

            foreach (Control c in _Controls)
            {
                if (c.Name.Equals(name, StringComparison.InvariantCultureIgnoreCase))
                {
                    if (c is CheckBox) { result = true; break; }
                    else if (c is RadioButton) { result = true; break; }
                }
            }

            return result;
        }

        private bool IsLabelControl(string name)
        {
            bool result = false;

            foreach (Control c in _Controls)
            {
                if (c.Name.Equals(name, StringComparison.InvariantCultureIgnoreCase))
                {
                    if (c is Label) { result = true; break; }
                }
            }

            return result;
        }

        /// <summary>
        /// Gives the Text of the first same-named CheckBox, RadioButton or Label. Other control
        /// types are ignored and give an empty string, which GetDataTable treats as a row to drop
        /// unless it reads a text box value instead.
        /// </summary>
        private string GetControlCaption(string name)
        {
            string result = string.Empty;

            foreach (Control c in _Controls)
            {
                if (c.Name.Equals(name, StringComparison.InvariantCultureIgnoreCase))
                {
                    if (c is CheckBox)
                    {
                        result = ((CheckBox)c).Text;
                        break;
                    }
                    else if (c is RadioButton)
                    {
                        result = ((RadioButton)c).Text;
                        break;
                    }
                    else if (c is Label)
                    {
                        result = ((Label)c).Text;
                        break;
                    }
                }
            }

            return result;
        }
        #endregion Methods
    }
}
