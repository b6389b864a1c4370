/*
 * Builds a PDF summary sheet for one patient as a single nested table. The table is built the
 * first time Content is read and is kept until Dispose clears it. CreateContent lays out a
 * two-column outer table with a title row showing the patient number. Below it comes a full-width
 * block from CreateAmtlicheInformationTable, holding the gender picture, a grid of registered data
 * and the VIP picture. The last row places the alternative address table beside the
 * other-information table. Every nested table shares one grey fill while the outer cells stay
 * white, and every text cell comes from CreateCell so padding, borders and fonts match.
 */
using System.Resources;
using System;
using System.Drawing.Imaging;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Module.Patient.PatientManagement.Library;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Color = iTextSharp.text.BaseColor;

namespace Dorrezo.Evlerio.Module.Patient.PrintPatientList
{
    using SR = Dorrezo.Evlerio.Module.Patient.StringResources.SR;
    public class PrintPatientData : IPrintPatientContent, IDisposable
    {
        /// <summary>The image's bytes in the given format, as the PDF library reads images.</summary>
        private static byte[] ImageBytes(System.Drawing.Image image, System.Drawing.Imaging.ImageFormat format)
        {
            using (var stream = new System.IO.MemoryStream())
            {
                // ToArray copies the saved bytes before the using block disposes the stream.
                image.Save(stream, format);
                return stream.ToArray();
            }
        }

        #region Constructor 
        public PrintPatientData()
        {
            // Content cells take only this font's family name and always use size 10, so replacing
            // DefaultContentFont changes the typeface but not the size.
            this.DefaultContentFont = FontFactory.GetFont(FontFactory.HELVETICA, 10, Font.NORMAL);
            // Portrait A4; PrintPatientSearch.Print adopts this size for its document when this
            // object is its content.
            this.PageSize = iTextSharp.text.PageSize.A4;
        }
        #endregion

        #region private/internals
        /// <summary>
        /// Cached result of CreateContent; null means it has not been built yet or was released by
        /// Dispose, and the next read of Content rebuilds it from the current patient.
        /// </summary>
        private iTextSharp.text.IElement _CreatedElement;
        #endregion

        /// <summary>
        /// Must be set before Content is first read, because the table builders dereference it
        /// directly.
        /// </summary>
        public Dorrezo.Evlerio.Beo.PatientManagement.Patient SelectedPatient { private get; set; }
        /// <summary>
        /// Printed unchanged as the next-appointment value; null or empty gives an empty cell.
        /// </summary>
        public string Appointment { private get; set; }

        #region PrintPatientContent Members

        #region Töchterkluntermethoden
        /// <summary>
        /// One row of three cells. The relative widths 15:80:20 give the gender picture about 13 %,
        /// the data grid about 70 % and the VIP picture about 17 % of the width.
        /// </summary>
        private PdfPTable CreateAmtlicheInformationTable(Color backgroundColor)
        {
            float[] columnWidths = new float[] { 15f, 80f, 20f }; //anzahl der spalten und deren breite
            PdfPTable table = new PdfPTable(columnWidths.Length);
            table.SetWidths(columnWidths);
            table.HorizontalAlignment = Element.ALIGN_JUSTIFIED;
            table.WidthPercentage = 100f;
            table.DefaultCell.BorderWidth = 0f;
            table.DefaultCell.HorizontalAlignment = Element.ALIGN_JUSTIFIED_ALL;
            table.DefaultCell.VerticalAlignment = Element.ALIGN_JUSTIFIED_ALL;
            table.HeaderRows = 0; // keine headerzeile

            //Bild Mann / Frau
            Image picturePerson = GetPictureOfPatient();
            table.AddCell(this.CreateImageCell(picturePerson, backgroundColor));

            //medizinische Basis Informationen
            PdfPCell nextPostCell1 = new PdfPCell(GetPatientAmtlichInformation(backgroundColor));
            // The nested grid fills the middle cell with zero padding and no border, so its own
            // cell backgrounds reach the edges.
            nextPostCell1.PaddingLeft = 0f;
            nextPostCell1.PaddingRight = 0f;
            nextPostCell1.PaddingTop = 0f;
            nextPostCell1.PaddingBottom = 0f;
            nextPostCell1.BorderWidth = 0f;
            table.AddCell(nextPostCell1);

            //Vip Sign
            Image pictureVIP = GetPictureOfPatientState();
            // For a non-VIP patient the picture is null, and CreateImageCell still adds an empty
            // filled cell, which keeps the row at three cells.
            table.AddCell(this.CreateImageCell(pictureVIP, backgroundColor));

            return table;
        }
        /// <summary>
        /// Two-column label/value table for the alternative address and private contact details,
        /// taking 40 % of its cell width with columns split 40:60.
        /// </summary>
        private PdfPTable AddRealeAdresse(Color backgroundColor)
        {
            float[] columnWidths = new float[] { 40, 60 }; //anzahl der spalten und deren breite
            PdfPTable table = new PdfPTable(columnWidths.Length);
            table.SetWidths(columnWidths);
            table.HorizontalAlignment = Element.ALIGN_LEFT;
            table.WidthPercentage = 40f;
            table.DefaultCell.BorderWidth = -1; //-1 damit der rand keine breite hat 
            table.DefaultCell.HorizontalAlignment = Element.ALIGN_CENTER;

            Phrase headerSection = new Phrase(SR.PrintPatientRealAdressTitle, FontFactory.GetFont(FontFactory.HELVETICA, 10f, Font.NORMAL, new Color(0, 0, 255)));
            PdfPCell tableHeaderText = new PdfPCell(headerSection);
            tableHeaderText.Colspan = 2;
            tableHeaderText.BorderWidth = 0f;
            tableHeaderText.PaddingBottom = 5f;
            tableHeaderText.PaddingTop = 5f;
            tableHeaderText.BackgroundColor = backgroundColor;
            table.AddCell(tableHeaderText);

            // Set after the title cell is added so that row counts as the header and repeats if
            // the table breaks across pages.
            table.HeaderRows = 1; // erste zeile ist immer automtisch eine headerzeile

            table.AddCell(this.CreateCell(SR.PrintPatientName, backgroundColor));
            table.AddCell(this.CreateCell(SelectedPatient.AltName, backgroundColor));
            table.AddCell(this.CreateCell(SR.PrintPatientFirstname, backgroundColor));
            table.AddCell(this.CreateCell(SelectedPatient.AltFirstName, backgroundColor));
            table.AddCell(this.CreateCell(SR.PrintPatientStreet, backgroundColor));
            table.AddCell(this.CreateCell(SelectedPatient.AltStreet, backgroundColor));
            table.AddCell(this.CreateCell(SR.PrintPatientZIP, backgroundColor));
            // Zip and city are joined by one space only when a city exists. "12345" with "Town"
            // gives "12345 Town", a zip alone stays "12345", and an empty zip with a city gives "
            // Town".
            string ZIPCityString = SelectedPatient.AltZipCode;
            if (!String.IsNullOrEmpty(SelectedPatient.AltCity))
            {
                ZIPCityString = String.Format("{0} {1}", ZIPCityString, SelectedPatient.AltCity);
            }
            table.AddCell(this.CreateCell(ZIPCityString, backgroundColor));
            table.AddCell(this.CreateCell(SR.PrintPatientTel, backgroundColor));
            table.AddCell(this.CreateCell(SelectedPatient.PhonePrivate, backgroundColor));
            table.AddCell(this.CreateCell(SR.PrintPatientMobil, backgroundColor));
            table.AddCell(this.CreateCell(SelectedPatient.PhoneMobile, backgroundColor));
            table.AddCell(this.CreateCell(SR.PrintPatientEmail, backgroundColor));
            table.AddCell(this.CreateCell(SelectedPatient.EmailPrivate, backgroundColor));

            return table;
        }
        /// <summary>
        /// Two-column table of distance, first emergency contact, pregnancy and note; unlike
        /// AddRealeAdresse, its title row is not a repeating header.
        /// </summary>
        private PdfPTable AddSonstInformation(Color backgroundColor)
        {
            float[] columnWidths = new float[] { 40, 60 }; //anzahl der spalten und deren breite
            PdfPTable table = new PdfPTable(columnWidths.Length);
            table.SetWidths(columnWidths);
            table.HorizontalAlignment = Element.ALIGN_LEFT;
            table.WidthPercentage = 40f;
            table.DefaultCell.BorderWidth = -1; //-1 damit der rand keine breite hat 
            table.DefaultCell.HorizontalAlignment = Element.ALIGN_CENTER;
            table.HeaderRows = 0; // keine headerzeile

            Phrase headerSection = new Phrase(SR.PrintPatientSonstInfoTitle, FontFactory.GetFont(FontFactory.HELVETICA, 10f, Font.NORMAL, new Color(0, 0, 255)));
            PdfPCell tableHeaderText = new PdfPCell(headerSection);
            tableHeaderText.Colspan = 2;
            tableHeaderText.BorderWidth = 0f;
            tableHeaderText.PaddingBottom = 5f;
            tableHeaderText.PaddingTop = 5f;
            tableHeaderText.BackgroundColor = backgroundColor;
            table.AddCell(tableHeaderText);

            table.AddCell(CreateCell(SR.PrintPatientDistance, backgroundColor));
            // NotSet prints as an empty cell; any other distance prints as its enum name.
            table.AddCell(CreateCell(SelectedPatient.DistanceToPractice == PracticeDistance.NotSet ? string.Empty : SelectedPatient.DistanceToPractice.ToString(),backgroundColor));
            
            table.AddCell(this.CreateCell(SR.PrintPatientEmergency, backgroundColor));
            // Defaults to an empty filled cell, so the emergency row keeps both its cells when the
            // contact list is null or no contact is flagged.
            PdfPCell contactCell = new PdfPCell();
            contactCell.BackgroundColor = backgroundColor;
            contactCell.BorderWidth = 0f;
            if (SelectedPatient.Contacts != null)
            {
                // Only the first contact flagged as an emergency contact is printed, and the break
                // ends the search there.
                foreach (var contact in SelectedPatient.Contacts)
                {
                    if (contact.IsEmergencyContact)
                    {
                        string contactString = String.Format("{0} {1} - {2} {3}", contact.FirstName, contact.Name, Tools.GetContactTypeString(contact.ContactType), contact.Telephone);
                        contactCell = CreateCell(contactString, backgroundColor);
                        break;
                    }
                }
            }
            table.AddCell(contactCell);

            // Both pregnancy cells are added together so the label/value rows stay paired; for a
            // patient who is not pregnant there is simply one row fewer.
            if (SelectedPatient.Pregnant)
            {
                // Copies a cell built by CreateCell and then colours its phrase red.
                PdfPCell pregnantCell = new PdfPCell(this.CreateCell(SR.PrintPatientPregnant, backgroundColor));
                pregnantCell.Phrase.Font.Color = new Color(255, 0, 0);
                pregnantCell.BackgroundColor = backgroundColor;
                table.AddCell(pregnantCell);

                // The delivery date fills the first placeholder of SR.PrintPatientDelivery in the
                // current culture's short date form, or an empty string when no date is set.
                table.AddCell(this.CreateCell(string.Format(SR.PrintPatientDelivery, (!SelectedPatient.DayOfDelivery.HasValue ? "" : SelectedPatient.DayOfDelivery.Value.ToShortDateString())), backgroundColor));
            }
            table.AddCell(this.CreateCell(SR.PrintPatientNotice, backgroundColor));
            table.AddCell(this.CreateCell(SelectedPatient.Note, backgroundColor));

            return table;
        }
        #endregion
        #region allgemeine Wiederholtragende Methoden
        /// <summary>
        /// Four equal columns hold two label/value pairs per row over five rows. The pairs are name
        /// and number, first name and patient-since date, birth date and next appointment, street
        /// and external key, and zip/city with an empty pair.
        /// </summary>
        private PdfPTable GetPatientAmtlichInformation(Color backgroundColor)
        {
            //anzahl der spalten und deren breite
            float[] columnWidths = new float[] { 25f, 25f, 25f, 25f };

            PdfPTable table = new PdfPTable(columnWidths.Length);
            table.SetWidths(columnWidths);
            table.WidthPercentage = 100f;

            //1.Zeile
            //--- Name! ---
            table.AddCell(this.CreateCell(SR.PrintPatientName, backgroundColor));
            table.AddCell(this.CreateCell(SelectedPatient.Name, backgroundColor));
            table.AddCell(this.CreateCell(SR.PrintPatientNr, backgroundColor));
            //Nr.
            table.AddCell(this.CreateCell(SelectedPatient.PatientNumber.ToString(), backgroundColor));

            //2.Zeile
            //--- Vorname ---
            table.AddCell(this.CreateCell(SR.PrintPatientFirstname, backgroundColor));
            table.AddCell(this.CreateCell(SelectedPatient.FirstName, backgroundColor));
            table.AddCell(this.CreateCell(SR.PrintPatientPatientFrom, backgroundColor));

            // --- Patient seit---
            table.AddCell(this.CreateCell(Tools.GetDateString(SelectedPatient.PatientSince, "d"), backgroundColor));

            //3.Zeile
            //--- Geb am ---
            table.AddCell(this.CreateCell(SR.PrintPatientBirthdate, backgroundColor));
            table.AddCell(this.CreateCell(SelectedPatient.FormattedBirthDate, backgroundColor));
            table.AddCell(this.CreateCell(SR.PrintPatientNextAppointment, backgroundColor));
            //--- Nächste Termine---
            table.AddCell(this.CreateCell(Appointment, backgroundColor));

            //4.Zeile
            //--- Straße ---
            table.AddCell(this.CreateCell(SR.PrintPatientStreet, backgroundColor));
            table.AddCell(this.CreateCell(SelectedPatient.Street, backgroundColor));
            //--- Externe Patientennummer ---

            table.AddCell(this.CreateCell(SR.PrintPatientPEDV, backgroundColor));
            string externalPatientCode = String.Empty;
            // The default key from GetDefaultPatientKey(true) is printed only when the patient has
            // keys and that key is neither null nor empty; in every other case the cell stays
            // blank.
            if (SelectedPatient.ExternalPatientKeys.HasPatientKeys)
            {
                ExternalPatientKey key = SelectedPatient.ExternalPatientKeys.GetDefaultPatientKey(true);
                if (key != null)
                {
                    if (!key.IsEmpty)
                        externalPatientCode = key.ExternalPatientKeyValue;
                }
            }
            table.AddCell(this.CreateCell(externalPatientCode, backgroundColor));

            //5.Zeile
            //--- PLZ / Ort ---
            table.AddCell(this.CreateCell(SR.PrintPatientZIP, backgroundColor));
            string ZIPCityString = SelectedPatient.ZipCode;
            if (!String.IsNullOrEmpty(SelectedPatient.City))
            {
                ZIPCityString = String.Format("{0} {1}", ZIPCityString, SelectedPatient.City);
            }
            table.AddCell(this.CreateCell(ZIPCityString, backgroundColor));
            // Two empty cells give the fifth row its full four cells, like the rows above it.
            table.AddCell(this.CreateCell(String.Empty, backgroundColor));
            table.AddCell(this.CreateCell(String.Empty, backgroundColor));
            return table;
        }
        /// <summary>
        /// Returns a borderless cell with the image centred, or an empty cell when img is null; in
        /// both cases it gets the background colour.
        /// </summary>
        private PdfPCell CreateImageCell(iTextSharp.text.Image img, Color backgroundColor)
        {
            PdfPCell retValue = new PdfPCell();
            retValue.BorderWidth = 0f;
            if (img != null)
            {
                retValue.Image = img;
                img.Alignment = Element.ALIGN_CENTER;
            }
            retValue.BackgroundColor = backgroundColor;
            return retValue;
        }
        /// <summary>
        /// Null or empty text yields a cell with no phrase but the same padding and fill, so blank
        /// values still keep the grid aligned. A null background becomes white.
        /// </summary>
        private PdfPCell CreateCell(string phrase, Color backgroundColor)
        {
            PdfPCell retValue = new PdfPCell();
            if (!String.IsNullOrEmpty(phrase))
            {
                retValue.Phrase = new Phrase(phrase, FontFactory.GetFont(this.DefaultContentFont.Familyname, 10));
            }
            retValue.HorizontalAlignment = Element.ALIGN_LEFT;
            retValue.BorderWidth = 0;
            retValue.PaddingBottom = 10;
            retValue.BackgroundColor = backgroundColor == null ? Color.White : backgroundColor;

            return retValue;
        }
        #endregion
        #region Bilder
        /// <summary>
        /// Returns the VIP badge from IR.VIP, converted through PNG bytes, only for VIP patients
        /// and null for all others.
        /// </summary>
        private iTextSharp.text.Image GetPictureOfPatientState()
        {
            if (!SelectedPatient.VIP)
                return null;

            iTextSharp.text.Image returnPic = iTextSharp.text.Image.GetInstance(ImageBytes(IR.VIP, ImageFormat.Png));
            return returnPic;
        }
        /// <summary>
        /// Starts from ImageUnknown and swaps in the female, male or divers picture for Female,
        /// Male or Unknown. Any other gender value, or a null patient, keeps ImageUnknown, and
        /// every result is scaled to 20 %.
        /// </summary>
        private iTextSharp.text.Image GetPictureOfPatient()
        {
            iTextSharp.text.Image returnPic = iTextSharp.text.Image.GetInstance(ImageBytes(AppRuntime.ContentManager.ImageUnknown, ImageFormat.Png));
            if (SelectedPatient != null)
            {
                if (SelectedPatient.Gender == GenderDef.Female)
                {
                    returnPic = iTextSharp.text.Image.GetInstance(ImageBytes(AppRuntime.ContentManager.ImageFemale, ImageFormat.Png));
                }
                else if (SelectedPatient.Gender == GenderDef.Male)
                {
                    returnPic = iTextSharp.text.Image.GetInstance(ImageBytes(AppRuntime.ContentManager.ImageMale, ImageFormat.Png));
                }
                else if (SelectedPatient.Gender == GenderDef.Unknown)
                {
                    returnPic = iTextSharp.text.Image.GetInstance(ImageBytes(AppRuntime.ContentManager.ImageDivers, ImageFormat.Png));
                }
            }
            returnPic.ScalePercent(20f);
            return returnPic;
        }
        #endregion
        #endregion

        public iTextSharp.text.Rectangle PageSize
        {
            get;
            private set;
        }

        private IElement CreateContent()
        {
            // Two equal columns. The title row and the top block span both, while the address and
            // other-information tables take one each, forming the last row.
            float[] columnWidths = new float[] { 50f, 50f }; //anzahl der spalten und deren breite

            PdfPTable table = new PdfPTable(columnWidths.Length);
            table.SetWidths(columnWidths);
            table.HorizontalAlignment = Element.ALIGN_CENTER;
            table.WidthPercentage = 100f;
            table.DefaultCell.HorizontalAlignment = Element.ALIGN_CENTER;

            Color white = new Color(255, 255, 255);
            Phrase headerSection = new Phrase(string.Format(SR.PrintPatientAmtAdressTitle,SelectedPatient.PatientNumber),
                FontFactory.GetFont(FontFactory.HELVETICA, 12f, Font.NORMAL, new Color(0, 0, 255)));
            PdfPCell tableHeaderText = new PdfPCell(headerSection);
            tableHeaderText.Colspan = 2;
            tableHeaderText.BorderWidth = 0f;
            tableHeaderText.PaddingBottom = 10f;
            tableHeaderText.PaddingTop = 10f;
            tableHeaderText.BackgroundColor = white;
            table.AddCell(tableHeaderText);

            // The title row, which shows the patient number through SR.PrintPatientAmtAdressTitle,
            // repeats on each page the table covers.
            table.HeaderRows = 1; // erste zeile ist immer automtisch eine headerzeile

            // Light grey fill passed to every nested table, set against the white, 5-point-padded
            // outer cells.
            Color fillColour = new Color(225, 225, 225);

            PdfPCell cellTop = new PdfPCell(this.CreateAmtlicheInformationTable(fillColour));
            cellTop.Colspan = 2;
            cellTop.BackgroundColor = white;
            cellTop.BorderWidth = 0f;
            cellTop.PaddingTop = 5f;
            cellTop.PaddingBottom = 5f;
            cellTop.PaddingRight = 5f;
            cellTop.PaddingLeft = 5f;
            table.AddCell(cellTop);

            cellTop = new PdfPCell(this.AddRealeAdresse(fillColour));
            cellTop.BackgroundColor = white;
            cellTop.BorderWidth = 0f;
            cellTop.PaddingTop = 5f;
            cellTop.PaddingBottom = 5f;
            cellTop.PaddingRight = 5f;
            cellTop.PaddingLeft = 5f;
            table.AddCell(cellTop);

            cellTop = new PdfPCell(this.AddSonstInformation(fillColour));
            cellTop.BackgroundColor = white;
            cellTop.BorderWidth = 0f;
            cellTop.PaddingTop = 5f;
            cellTop.PaddingBottom = 5f;
            cellTop.PaddingRight = 5f;
            cellTop.PaddingLeft = 5f;
            table.AddCell(cellTop);

            return table;
        }

        /// <summary>
        /// Builds the table on the first read and returns the same instance afterwards. Changes to
        /// the patient or appointment after that read do not appear until Dispose clears the cache.
        /// </summary>
        public iTextSharp.text.IElement Content
        {
            get
            {
                if (_CreatedElement == null)
                {
                    _CreatedElement = this.CreateContent();
                }

                return _CreatedElement;
            }
        }

        /// <summary>
        /// Standard Font für den Inhalt des Dokuments
        /// </summary>
        public iTextSharp.text.Font DefaultContentFont { private get; set; }

        /// <summary>
        /// Drops only the cached table, so the object stays usable and rebuilds the table on the
        /// next read of Content.
        /// </summary>
        public void Dispose()
        {
            _CreatedElement = null;
        }
    }
}
