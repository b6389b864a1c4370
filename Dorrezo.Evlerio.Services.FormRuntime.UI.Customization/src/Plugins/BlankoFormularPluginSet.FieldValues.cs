/*
 * Builds the field text that goes into a form's barcode and copies form values onto later pages.
 * Patient, card (KVK) and Schein data come from the BindingContext and pass through ConvertField
 * with fixed widths. getKVK feeds getPatientDataTyp1, which feeds getStandardBarcode1, while
 * getStandardBarcode2 uses getKVK directly. SetBarcodeValues walks a BarcodeFields list and picks
 * a read per element type, merging consecutive DiagnosesSelector entries into one field.
 * SetBarcodeImage, SetKBVPrfNr and SetValuesForFollowingPages find per-page controls by adding
 * getPageSuffix to the base id for pages after the first, and copy values between them.
 */
using System;
using System.Collections.Generic;

using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Foundation;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;

using Dorrezo.Evlerio.Services.Legacy.Contract;

using Dorrezo.Evlerio.Services.FormRuntime.UI.Common;

using Dorrezo.Evlerio.Client.Services;
using TECIT.TBarCode;

using System.Drawing;
using Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract;


namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Plugins
{
    /// <summary>
    /// Plugin zu allen Blankoformularen
    /// </summary>
    public partial class BlankoFormularPluginSet : FormPluginSet
    {
       /// <summary>
       /// Ändert das Format des Geburtsdatums von ddMM in mmdd. TuResult braucht im BD ein zweistelliges Datenformat
       /// </summary>
       /// <param name="ddMMString">ddMMFormat</param>
       /// <returns>mmddFormat</returns>
        private string ChangeMonthAndDay(string ddMMString)
        {
            // Null or empty input gives an empty string. Any length other than 4 is returned
            // unchanged, so "123" or "19850312" pass through as they are.
            if (string.IsNullOrEmpty(ddMMString))
            {
                return string.Empty;
            }
            else if (ddMMString.Length != 4)
            {
                return ddMMString;
            }
            else
            {
                // The first two characters are moved behind the last two, so "0312" gives day "03"
                // and rest "12", which returns "1203".
                string day = ddMMString.Substring(0, 2);
                return ddMMString.Substring(2) + day;
            }
        }

        /// <summary>
        /// Gibt den KVK-Barcodestring zurück, der auch in anderen Barcode-Zeilen verwendet wird
        /// </summary>
        /// <param name="longKVKFormat">true: KVK mit Kassennamen und WOP; false: KVK ohne Kassennamen und WOP</param>
        /// <param name="WithTabAtEnd">zusätzlicher Tab am Ende (in Zeile 7 nur das letzte tF nicht benötigt)</param>
        private string getKVK(FormEventArgs args, bool WithTab, bool longKVKFormat, bool WithTabAtEnd = false)
        {
            string barcode = string.Empty;

            // A Patient must be bound in the context, since it is used without a check. The Schein
            // may be absent, and every Schein-based step below has a fallback for that case.
            Patient patient = args.BindingContext.Get<Patient>();
            Schein schein = args.BindingContext.Get<Dorrezo.Evlerio.Beo.ScheinManagement.Schein>();

            // The card named by the Schein's KvkId is preferred. If there is no Schein or that
            // lookup gives null, patient.GetKvk() is used instead. When both give null, the
            // placeholder branch below is taken.
            KVK kvkObj = null;
            if (schein != null)
                kvkObj = patient.GetKvkById(schein.KvkId);
            if (kvkObj == null)
                kvkObj = patient.GetKvk();

            if (kvkObj != null)
            {
                // The expiry date is written as eight yyyyMMdd digits, or as an empty field of
                // width 8 when the card has no ValidUntil.
                barcode += ConvertField((kvkObj.ValidUntil.HasValue ? kvkObj.ValidUntil.Value.ToString(@"yyyyMMdd") : string.Empty), 8, WithTab);
                // The IK is written only for non-private insurance with an IK set. Private cards
                // get an empty field of width 9, so the later fields keep their position.
                barcode += ConvertField(
                    (kvkObj.GetInsuranceType() != Dorrezo.Evlerio.Beo.PatientManagement.InsuranceTypes.Private && kvkObj.IK != null)
                    ? kvkObj.IK
                    : string.Empty, 9, WithTab);

                // The long format puts the insurer name (width 24) and WOP (width 2) between the
                // IK and the member number. The short format leaves both fields out entirely.
                if (longKVKFormat)
                {
                    Dorrezo.Evlerio.Client.Services.IKTService ListeIKT = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IKTService>();
                    string kvname = string.Empty;
                    // The printed name is fetched from the IKT service only when VKNR is set, the
                    // service resolves, a Schein exists and the insurance is not private. The
                    // lookup uses VKNR, FK4106 and the Schein's CreationDate, and an empty result
                    // falls back to the card's KVName.
                    if (string.IsNullOrEmpty(kvkObj.VKNR) || ListeIKT == null || schein == null || kvkObj.GetInsuranceType() == Dorrezo.Evlerio.Beo.PatientManagement.InsuranceTypes.Private)
                    {
                        kvname = kvkObj.KVName;
                    }
                    else
                    {
                        string name = ListeIKT.GetKassennameBedruckung(kvkObj.VKNR, schein.FK4106, schein.CreationDate);
                        kvname = string.IsNullOrEmpty(name) ? kvkObj.KVName : name;
                    }
                    barcode += ConvertField(kvname, 24, WithTab);
                    barcode += ConvertField(!string.IsNullOrEmpty(kvkObj.WOP) ? kvkObj.WOP : string.Empty, 2, WithTab);
                }

                // The card's MembershipID is the default member number. A non-empty FK4124 on the
                // Schein overrides it.
                string versNr = kvkObj.MembershipID;
                if (schein != null && !string.IsNullOrEmpty(schein.FK4124))
                {
                    versNr = schein.FK4124;
                }

                barcode += ConvertField(!string.IsNullOrEmpty(versNr) ? versNr : string.Empty, 12, WithTab);
                // A null Versichertenstatus is written as an empty field of width 1.
                barcode += ConvertField(kvkObj.Versichertenstatus != null ? kvkObj.Versichertenstatus : string.Empty, 1, WithTab);

                // The enum's numeric value is formatted with two digits, so a value of 4 gives
                // "04". Ohne writes the literal "00", and both cases use width 3.
                if (kvkObj.BesPersonengruppe != BesonderePersonengruppe.Ohne)
                {
                    barcode += ConvertField(((int)kvkObj.BesPersonengruppe).ToString("00"), 3, WithTab);
                }
                else
                {
                    barcode += ConvertField("00", 3, WithTab);
                }
                // The DMP marker follows the same rule as the person group: two-digit enum value,
                // or "00" for Keine, at width 3.
                if (kvkObj.DmpKennzeichen != Dorrezo.Evlerio.Beo.PatientManagement.DMPKennzeichen.Keine)
                {
                    barcode += ConvertField(((int)kvkObj.DmpKennzeichen).ToString("00"), 3, WithTab);
                }
                else
                {
                    barcode += ConvertField("00", 3, WithTab);
                }

                // With separators, the assembled card block goes through CutOffLastTab. A closing
                // _TabCharPDF417 is then added back further down only when WithTabAtEnd is also
                // set.
                if (WithTab)
                {
                    barcode = CutOffLastTab(barcode);
                }
            }
            else
            {
                // KVK zu Testzwecken nicht vorhanden, deshalb vorbelegte Felder
                barcode += ConvertField("00000000", 9, WithTab);
                barcode += ConvertField("000000000", 9, WithTab);
                barcode += ConvertField("123456789012", 12, WithTab);
                barcode += ConvertField("x", 1, WithTab);
                barcode += ConvertField("00", 2, WithTab);
                // The last placeholder field is always converted with the separator flag off,
                // whatever WithTab is.
                barcode += ConvertField("00", 2, false);
            }
            // The closing separator needs both flags. It lets callers append further fields
            // directly, which getStandardBarcode1 and getStandardBarcode2 rely on by passing
            // withTab for both flags.
            if (WithTab && WithTabAtEnd)
                barcode += _TabCharPDF417;

            return barcode;
        }

        /// <summary>
        /// The patient block is written as Name (45), FirstName (45) and birth date as yyyyMMdd
        /// (8), followed by the card block. longKVKFormat and WithTabAtEnd are passed through
        /// unchanged to getKVK.
        /// </summary>
        private string getPatientDataTyp1(FormEventArgs args, bool WithTab, bool longKVKFormat, bool WithTabAtEnd = false)
        {
            string barcode = string.Empty;

            Patient patient = args.BindingContext.Get<Patient>();

            barcode += string.Concat(ConvertField(patient.Name, 45, WithTab), ConvertField(patient.FirstName, 45, WithTab), ConvertField(patient.FormattedBirthDateYYYYMMDD, 8, WithTab), getKVK(args, WithTab, longKVKFormat, WithTabAtEnd));

            return barcode;
        }

        /// <summary>
        /// undef is passed only to the gender field. dismissSex drops the gender field completely,
        /// so every later address field moves one position forward.
        /// </summary>
        private string getPatientDataTyp2(FormEventArgs args, bool WithTab, bool undef = false, bool dismissSex = false)
        {
            string barcode = string.Empty;

            Patient patient = args.BindingContext.Get<Patient>();

            if (!dismissSex)
                barcode += ConvertField(patient.Gender, 1, WithTab, undef);
            barcode += ConvertField(patient.Title, 20, WithTab);
            barcode += ConvertField(patient.NameAffix, 20, WithTab);
            barcode += ConvertField(patient.VorsatzWort, 20, WithTab);
            barcode += ConvertField(patient.ZipCode, 10, WithTab);
            barcode += ConvertField(patient.City, 40, WithTab);
            string addressCode = patient.AddressCode;
            // An empty address code, or "D" or "DE" in any case, writes StreetOhneHN (46) and
            // HausNummer (9) as two fields. Any other code writes the full Street (46) plus an
            // empty field of width 1.
            if (!string.IsNullOrEmpty(addressCode) && string.Compare(addressCode, "D", true) != 0 && string.Compare(addressCode, "DE", true) != 0)
            {
                barcode += ConvertField(patient.Street, 46, WithTab);
                barcode += ConvertField(string.Empty, 1, WithTab);
            }
            else
            {
                barcode += ConvertField(patient.StreetOhneHN, 46, WithTab);
                barcode += ConvertField(patient.HausNummer, 9, WithTab);
            }

            barcode += ConvertField(!string.IsNullOrEmpty(patient.AddressCode) ? patient.AddressCode : string.Empty, 3, WithTab);

            // Each post-box value is written only when its paired main value is empty: ZipCode
            // with PostFachZipCode, City with PostFachCity, Street with PostFach, AddressCode with
            // PostFachWLC. Otherwise an empty field of the same width is written.
            barcode += ConvertField(string.IsNullOrEmpty(patient.ZipCode) ? patient.PostFachZipCode : string.Empty, 10, WithTab);
            barcode += ConvertField(string.IsNullOrEmpty(patient.City) ? patient.PostFachCity : string.Empty, 40, WithTab);
            barcode += ConvertField(string.IsNullOrEmpty(patient.Street) ? patient.PostFach : string.Empty, 8, WithTab);
            barcode += ConvertField(string.IsNullOrEmpty(patient.AddressCode) ? patient.PostFachWLC : string.Empty, 3, WithTab);

            return barcode;
        }

        // Feld enthält die Position des angewählten RadioButtons
        private int getRadioButtonValue(FormEventArgs args, string[] fieldNames, bool startWith0 = false)
        {
            // Returns the position of the first selected button, counted from 1, or from 0 with
            // startWith0. For fields A;B;C with B selected, that gives 2, or 1 with startWith0.
            // With none selected the result is 0, which under startWith0 cannot be told apart from
            // the first button.
            int retVal = 0;
            int iCount = (startWith0 ? -1 : 0);
            foreach (string fieldName in fieldNames)
            {
                iCount += 1;
                if (FormPluginSet.GetValueOfRadioButton(args, fieldName))
                {
                    retVal = iCount;
                    break;
                }
            }
            return retVal;
        }

        // Liefert die Zahl aus dem Feld-Namen des angewählten RadioButtons
        private int getGroupValueOfRadioButton(FormEventArgs args, string[] fieldNames)
        {
            // The first field whose group lookup gives a non-empty key ends the search. Its value
            // is parsed as an int, so "3" gives 3, while an unparseable value or no hit leaves 0.
            int retVal = 0;

            foreach (string fieldName in fieldNames)
            {
                KeyValuePair<string, string> keyValuePair = FormPluginSet.GetGroupValueOfRadioButton(args, fieldName);
                if (!string.IsNullOrEmpty(keyValuePair.Key))
                {
                    int nr = -1;
                    if (!int.TryParse(keyValuePair.Value, out nr))
                    {
                        break;
                    }
                    else
                    {
                        retVal = nr;
                    }
                    break;
                }
            }
            return retVal;
        }

        // Liefert den String aus dem Feld-Namen des angewählten RadioButtons
        private string getGroupStringValueOfRadioButton(FormEventArgs args, string[] fieldNames)
        {
            // The value of the first field with a non-empty key is returned unparsed. If no field
            // matches, the result is an empty string.
            string retVal = string.Empty;

            foreach (string fieldName in fieldNames)
            {
                KeyValuePair<string, string> keyValuePair = FormPluginSet.GetGroupValueOfRadioButton(args, fieldName);
                if (!string.IsNullOrEmpty(keyValuePair.Key))
                {
                    retVal = keyValuePair.Value;
                    break;
                }
            }
            return retVal;
        }

        /// <summary>
        /// The header is written as formular code (2), extension, version (2) and an optional
        /// AnforderungsIdent (13). Then come the long or short patient block, the BSNR/LANR block
        /// and the date field as yyyyMMdd (8). withTab is also passed as WithTabAtEnd, so each
        /// block ends with a separator before the next one starts.
        /// </summary>
        private string getStandardBarcode1(FormEventArgs args, string formularCode, string extension, string version,
            string dateField, bool withTab, bool longKVKFormat = false, bool showAnforderungsIdent = false, string anforderungsIdent = "")
        {
            string barcode = string.Empty;
            barcode += ConvertField(formularCode, 2, withTab);
            // The width follows the extension's own length with a minimum of 1: "AB" uses 2, while
            // "" or "A" use 1. extension must not be null because Length is read.
            barcode += ConvertField(extension, extension.Length > 1 ? extension.Length : 1, withTab);
            barcode += ConvertField(version, 2, withTab);
            if (showAnforderungsIdent)
                barcode += ConvertField(anforderungsIdent, 13, withTab);
            barcode += getPatientDataTyp1(args, withTab, longKVKFormat, withTab);
            barcode += getBSNRLANr(args, withTab, withTab);
            barcode += ConvertFieldDatetimePicker(args, dateField, 8, withTab, null, "yyyyMMdd");

            return barcode;
        }

        /// <summary>
        /// Unlike the first variant, there are no names or birth date, only the short card block,
        /// and the extension width is fixed at 1.
        /// </summary>
        private string getStandardBarcode2(FormEventArgs args, string formularCode, string extension, string version,
            string dateField, bool withTab)
        {
            string barcode = string.Empty;
            barcode += ConvertField(formularCode, 2, withTab);
            barcode += ConvertField(extension, 1, withTab);
            barcode += ConvertField(version, 2, withTab);
            barcode += getKVK(args, withTab, false, withTab);
            barcode += getBSNRLANr(args, withTab, withTab);
            barcode += ConvertFieldDatetimePicker(args, dateField, 8, withTab, null, "yyyyMMdd");

            return barcode;
        }

        /// <summary>
        /// Each page is handled separately. Page 1 uses the base id, and later pages add
        /// getPageSuffix when FormFields exists, falling back to the base id otherwise. Pages
        /// without a matching ImageBox are skipped.
        /// </summary>
        private void SetBarcodeImage(FormEventArgs args)
        {
            FormFields formFields = GetFormFields(args);
            // für jede Seite einzeln
            for (int i = 1; i <= args.Form.PagesTotal; ++i)
            {
                ImageBox ibBarCode = args.FindByIdAndCast<ImageBox>(_ibBarCode + ((i > 1 && formFields != null) ? formFields.getPageSuffix(i) : string.Empty));
                if (ibBarCode != null)
                {
                    // The barcode text is built per page index, rendered to a bitmap, shown zoomed
                    // and kept invisible.
                    string barcodeStr = GetFormularSpecificData(args, i);
                    Bitmap image = CreateImagevonString(barcodeStr);
                    ibBarCode.Layout = ImageLayout.Zoom;
                    ibBarCode.Image = image;
                    ibBarCode.Visible = false;
                }
            }
        }

        // erzeugt den Teil, der im Barcode die eigentlichen Daten (KVK usw.) enthält
        private string SetBarcodeValues(FormEventArgs args, BarcodeFields bfs, bool WithTab, bool undef = false)
        {
            // Returns an empty string when args or bfs is null. Otherwise the output follows the
            // order of bfs.Fields.
            string barcodeValues = string.Empty;

            if (args != null && bfs != null)
            {
                // These three variables hold a run of consecutive DiagnosesSelector fields. The
                // run's width is taken from the first selector in it.
                bool tmSFlg = false;
                string tmSText = string.Empty;
                int tmSLength = 0;
                foreach (BarcodeField ti in bfs.Fields)
                {
                    // Ausfüllen eines Mehrfachmarkerfelds
                    if (tmSFlg && ti.ElementType != FormElements.DiagnosesSelector)
                    {
                        // The combined field is written when the run ends, even without text, so
                        // the later fields keep their place.
                        barcodeValues += ConvertField(tmSText, tmSLength, WithTab);
                        // Resetting here lets a later run start fresh with its own width.
                        tmSFlg = false;
                        tmSText = string.Empty;
                        tmSLength = 0;
                    }

                    switch (ti.ElementType)
                    {
                        case FormElements.CheckBox:
                            // Bei der Gesundheitsuntersuchung wird es in den Barcode zum Prüfen benötigt
                            // (Nur angekreuzt ist nicht erkennbar, ob das Benutzerformular gültig ist)
                            if (args.UniqueName.Equals(_GesundheitsUntersuchung))
                                barcodeValues += ConvertField(FormPluginSet.GetValueOfCheckBox(args, ti.Name), WithTab, @"0");
                            else
                                barcodeValues += ConvertField(FormPluginSet.GetValueOfCheckBox(args, ti.Name), WithTab, string.Empty);
                            break;

                        case FormElements.DateTimePicker:
                            // With neither hint nor output format, the field is width 8 as
                            // yyyyMMdd. With only a hint, the width is the hint's length and the
                            // output is yyyyMMdd. With an output format, the width is the hint's
                            // length if a hint exists, else the output format's length, so "yyMM"
                            // alone gives width 4.
                            if (!string.IsNullOrEmpty(ti.DateFormatHint) || !string.IsNullOrEmpty(ti.DateOutputFormat))
                                if (string.IsNullOrEmpty(ti.DateOutputFormat))
                                    barcodeValues += ConvertFieldDatetimePicker(args, ti.Name, ti.DateFormatHint.Length, WithTab, ti.DateFormatHint, "yyyyMMdd");
                                else
                                    barcodeValues += ConvertFieldDatetimePicker(args, ti.Name, string.IsNullOrEmpty(ti.DateFormatHint) ? ti.DateOutputFormat.Length : ti.DateFormatHint.Length, WithTab, ti.DateFormatHint, ti.DateOutputFormat);
                            else
                                barcodeValues += ConvertFieldDatetimePicker(args, ti.Name, 8, WithTab, null, "yyyyMMdd");
                            break;

                        case FormElements.DiagnosesSelector:
                            // Only the first selector of a run sets the flag and width. Later
                            // selectors just add to the text.
                            if (!tmSFlg)
                            {
                                tmSFlg = true;
                                tmSLength = ti.FieldLength;
                                tmSText = string.Empty;
                            }

                            string icd10 = FormPluginSet.GetFormattedValueOfDiagnosisSelector(args, ti.Name, true);
                            // Non-empty codes are joined with ", ", so "A01" then "B02" gives
                            // "A01, B02". Empty selectors add neither text nor a separator.
                            if (icd10.Length > 0)
                            {
                                tmSText += (tmSText.Length > 0 ? ", " : string.Empty) + icd10;
                            }
                            break;

                        case FormElements.Label:
                            barcodeValues += ConvertField(FormPluginSet.GetValueOfLabel(args, ti.Name), ti.FieldLength, WithTab);
                            break;

                        case FormElements.RadioButton:
                            barcodeValues += ConvertField(FormPluginSet.GetValueOfRadioButton(args, ti.Name), WithTab, string.Empty);
                            break;

                        case FormElements.TextBox:
                            barcodeValues += ConvertField(FormPluginSet.GetValueOfTextBox(args, ti.Name, ti.DateFormatHint, ti.DateOutputFormat), ti.FieldLength, WithTab);
                            break;

                        case FormElements.Constant:
                            // The first two characters of Name are dropped and the rest is
                            // written, so "xy42" writes "42". A Name shorter than two characters
                            // throws.
                            barcodeValues += ConvertField(ti.Name.Substring(2), ti.FieldLength, WithTab);
                            break;

                        case FormElements.GroupValue:
                            // For the Zervix form, the two outcome groups write the number parsed
                            // from the group value. The screening and order groups write the raw
                            // group string. For other forms the emergency group writes the parsed
                            // number, and every other GroupValue writes the 1-based button
                            // position. Names are compared ignoring case.
                            if (args.UniqueName.Equals(_KrebsFruehErkennungZervixKarzinom)
                                && (string.Compare(ti.Name, @"vollstaendig;unvollstaendig;keine;unklar", true) == 0
                                || string.Compare(ti.Name, @"vollstaendigB;unvollstaendigB;keineB;unklarB", true) == 0))
                            {
                                barcodeValues += ConvertField(
                                    getGroupValueOfRadioButton(args, ti.Name.Split(';')),
                                    ti.FieldLength,
                                    WithTab,
                                    ti.LeadingChar
                                    );
                            }
                            else if (
                                args.UniqueName.Equals(_KrebsFruehErkennungZervixKarzinom)
                                && (string.Compare(ti.Name, @"rbPrimaerscreening;rbAbklaerungsdiagnostik", true) == 0
                                || string.Compare(ti.Name, @"rbPrimaerscreeningB;rbAbklaerungsdiagnostikB", true) == 0
                                || string.Compare(ti.Name, @"rbAuftragZyto;rbAuftragHPV;rbAuftragKoTest", true) == 0
                                || string.Compare(ti.Name, @"rbAuftragZytoB;rbAuftragHPVB;rbAuftragKoTestB", true) == 0
                                )
                                )
                            {
                                barcodeValues += ConvertField(
                                    getGroupStringValueOfRadioButton(args, ti.Name.Split(';')),
                                    ti.FieldLength,
                                    WithTab
                                    );
                            }
                            else if (
                                !args.UniqueName.Equals(_KrebsFruehErkennungZervixKarzinom)
                                && string.Compare(ti.Name, @"ärztlicherNotfalldienst;UrlaubsKrankheitsVertretung;Notfall", StringComparison.InvariantCultureIgnoreCase) == 0
                                )
                            {
                                barcodeValues += ConvertField(
                                    getGroupValueOfRadioButton(args, ti.Name.Split(';')),
                                    ti.FieldLength,
                                    WithTab,
                                    ti.LeadingChar
                                    );
                            }
                            else
                                barcodeValues += ConvertField(
                                getRadioButtonValue(args, ti.Name.Split(';')),
                                ti.FieldLength,
                                WithTab,
                                ti.LeadingChar
                                );
                            break;

                        case FormElements.RadioButtonGroupValue:
                            // This uses the 0-based position, so the first button gives 0, just as
                            // when no button is selected.
                            barcodeValues += ConvertField(
                                    getRadioButtonValue(args, ti.Name.Split(';'), true),
                                    ti.FieldLength,
                                    WithTab
                                    );
                            break;

                        case FormElements.CheckBoxValue:
                            barcodeValues += ConvertField(
                                    getCheckBoxValue(args, ti.Name.Split(';')),
                                    ti.FieldLength,
                                    WithTab
                                    );
                            break;

                        case FormElements.ComboBox:
                            barcodeValues += ConvertField(FormPluginSet.GetValueOfComboBox(args, ti.Name), ti.FieldLength, WithTab);
                            break;

                        case FormElements.GridComboBox:
                            // The grid combo box is read with the global flag set here, whereas
                            // SetValue reads it with false.
                            bool bGlobal = true;
                            barcodeValues += ConvertField(FormPluginSet.GetValueOfGridComboBox(args, ti.Name, bGlobal), ti.FieldLength, WithTab);
                            break;

                        case FormElements.Wahlfeld:
                            // Name muss Name-Teile-Trennzeichen Liste und Alternativenfelder trennzeichen enthalten

                            string[] partsSeparatedByHash = ti.Name.Split('|');  //Alle Textfelder

                            // Name must hold an anchor list and a text-field list, separated by
                            // '|', each split on ';'. Any other number of '|' parts writes
                            // nothing, so this field is left out of the output.
                            if (partsSeparatedByHash.Length == 2)
                            {
                                bool bIsSet = false;

                                string[] fNames = partsSeparatedByHash[0].Split(';');        //Ankerfelder
                                if (fNames != null && fNames.Length > 0)
                                {
                                    foreach (string s in fNames)
                                    {
                                        // A filled diagnosis selector among the anchors writes "1"
                                        // and stops both checks.
                                        bIsSet = (!string.IsNullOrEmpty(FormPluginSet.GetFormattedValueOfDiagnosisSelector(args, s, true)));
                                        if (bIsSet)
                                        {
                                            barcodeValues += ConvertField("1", ti.FieldLength, WithTab);
                                            break;
                                        }
                                    }
                                }

                                // Without an anchor hit, the result is "2" whether or not a text
                                // field is filled. The text-field loop and the fallback below both
                                // write "2".
                                if (!bIsSet)
                                {
                                    string[] fNames2 = partsSeparatedByHash[1].Split(';');    //Wichtige Textfelder

                                    foreach (string s in fNames2)
                                    {
                                        bIsSet = (!string.IsNullOrEmpty(FormPluginSet.GetValueOfTextBox(args, s, null, null)));
                                        if (bIsSet)
                                        {
                                            barcodeValues += ConvertField("2", ti.FieldLength, WithTab);
                                            break;
                                        }
                                    }
                                }

                                if (!bIsSet)
                                {
                                    // Text-Felder
                                    barcodeValues += ConvertField("2", ti.FieldLength, WithTab);
                                }
                            }
                            break;
                    }
                }
                // Behandlung der letzten Mehrfachmarkerfelder
                if (tmSFlg && tmSLength > 0)
                {
                    // A run that ends the list is written here, but only when its width is
                    // positive. A run closed mid-list is written regardless of width.
                    barcodeValues += ConvertField(tmSText, tmSLength, WithTab);
                }
            }
            return barcodeValues;
        }

        // setzst die KBVPrfNr, erst nach dem Prüfvorgang gültig, deswegen unsichtbar
        private void SetKBVPrfNr(FormEventArgs args)
        {
            // Uses the same per-page id lookup as the barcode image. The label gets a fixed text
            // and is hidden.
            FormFields formFields = GetFormFields(args);
            // für jede Seite einzeln
            for (int i = 1; i <= args.Form.PagesTotal; ++i)
            {
                Label lblKBVPrfNr = args.FindByIdAndCast<Label>(_lblKBVPrfNr + ((i > 1 && formFields != null) ? formFields.getPageSuffix(i) : string.Empty));
                if (lblKBVPrfNr != null)
                {
                    lblKBVPrfNr.Text = @" Y/9/2401/36/346";
                    lblKBVPrfNr.Visible = false;
                }
            }
        }

        private void SetValue(FormEventArgs args, string name, string nameOnFollowingPage)
        {
            // The target's control type decides which getter and setter are used. The source is
            // read from name with the matching getter. When the target id is not found, nothing
            // happens.
            Component c = args.FindById(nameOnFollowingPage);
            if (c != null)
            {
                if (c is CheckBox) FormPluginSet.SetValueOfCheckBox(args, nameOnFollowingPage, FormPluginSet.GetValueOfCheckBox(args, name));
                else if (c is ComboBox) FormPluginSet.SetValueOfComboBox(args, nameOnFollowingPage, FormPluginSet.GetValueOfComboBox(args, name));
                else if (c is GridComboBox) FormPluginSet.SetValueOfGridComboBox(args, nameOnFollowingPage, FormPluginSet.GetValueOfGridComboBox(args, name, false));
                else if (c is DateTimePicker) FormPluginSet.SetValueOfDateTimePicker(args, nameOnFollowingPage, FormPluginSet.GetValueOfDateTimePicker(args, name));
                else if (c is DiagnosesSelector) FormPluginSet.SetValueOfDiagnosisSelector(args, nameOnFollowingPage, FormPluginSet.GetValueOfDiagnosisSelector(args, name));
                else if (c is Label) FormPluginSet.SetValueOfLabel(args, nameOnFollowingPage, FormPluginSet.GetValueOfLabel(args, name));
                else if (c is RadioButton) FormPluginSet.SetValueOfRadioButton(args, nameOnFollowingPage, FormPluginSet.GetValueOfRadioButton(args, name));
                else if (c is TextBox) FormPluginSet.SetValueOfTextBox(args, nameOnFollowingPage, FormPluginSet.GetValueOfTextBox(args, name, null, null), true, ", ");
            }
        }

        // bekommt den Namen der der zu übertragenden Werte für die Folgeseiten übergeben.
        private void SetValuesForFollowingPages(FormEventArgs args)
        {
            FormFields formFields = GetFormFields(args);

            if (formFields != null)
            {
                // Components are grouped by their parent Part, so a Part can later be matched to
                // the page it sits on.
                Dictionary<Part, List<Component>> pageDetails = new Dictionary<Part, List<Component>>();
                if (args.Find((Component p) => { return p != null; }) != null)
                {
                    Component[] x = args.FindAll((Component p) => { return p != null; });
                    for (int i = 0; i < x.Length; i++)
                    {
                        Component c = x[i];

                        // Only these control types take part in copying.
                        if (c is Label || c is TextBox || c is DateTimePicker || c is ComboBox || c is RadioButton || c is CheckBox || c is DiagnosesSelector || c is MedicationSelector || c is GridComboBox)
                        {
                            Part aPart = c.Parent as Part;
                            if (aPart != null && !pageDetails.ContainsKey(aPart))
                            {
                                // A Part is registered by a qualifying component whose id
                                // (compared ignoring case) is either not in FormFields or listed
                                // with a type other than NoCheck. Later components join only once
                                // their Part is registered, so components seen earlier in a Part
                                // that was registered later are left out.
                                if (!formFields.Fields.Exists((FormField pp) => { return pp.Name.ToLower().Equals(c.Id.ToLower()); })
                                    || formFields.Fields.Exists((FormField pp) => { return pp.Name.ToLower().Equals(c.Id.ToLower()) && pp.FieldType != Contract.FieldType.NoCheck; }))
                                    pageDetails.Add(aPart, new List<Component>());
                            }
                            if (aPart != null && pageDetails.ContainsKey(aPart))
                                pageDetails[aPart].Add(c);
                        }
                    }
                }

                if (pageDetails.Count > 0)
                {
                    // For each component of each Part, every printed Part on a higher-numbered
                    // page is searched for the same id plus that page's suffix. For example,
                    // "Name" on page 1 is matched to "Name" plus getPageSuffix(2) on page 2, and
                    // the value is copied there.
                    foreach (Fxr.Elements.Part p in pageDetails.Keys)
                    {
                        Page pageOfPart_p = p.Parent as Page;
                        if (pageOfPart_p != null)
                        {
                            List<Component> listOfComponents_p = pageDetails[p];
                            if (listOfComponents_p != null)
                            {
                                foreach (Component cp in listOfComponents_p)
                                {
                                    foreach (Part pn in pageDetails.Keys)
                                    {
                                        // Parts that are not printed are never targets, but their
                                        // components still act as sources.
                                        if (pn.PrintIt)
                                        {
                                            Page pageOfPart_pn = pn.Parent as Page;
                                            if (pageOfPart_pn != null && pageOfPart_pn.Number > pageOfPart_p.Number)
                                            {
                                                List<Component> listOfComponents_pn = pageDetails[pn];

                                                string pageSuffix = formFields.getPageSuffix(pageOfPart_pn.Number);
                                                Component cCopy = listOfComponents_pn.Find((Component p2) => { return p2.Id.Equals(cp.Id + pageSuffix); });
                                                if (cCopy != null)
                                                {
                                                    SetValue(args, cp.Id, cCopy.Id);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Nun zu den Feldern, die mit "1" abschließend auf allen Seiten vorhanden sind. Sie sind nicht in einem Part gekapselt und erscheinen nicht in der Liste "pageDetails"
                if (args != null && formFields != null)
                {
                    // This second pass runs from page 2 on and covers every FormField that is not
                    // NoCheck. Each is copied from its base-name control to AlternateName when one
                    // is set, else to Name plus the page suffix. With AlternateName, the same
                    // target is written on every page pass.
                    for (int i = 2; i <= args.Form.PagesTotal; ++i)
                    {
                        string pageSuffix = formFields.getPageSuffix(i);
                        foreach (FormField ff in formFields.Fields)
                        {
                            if (ff.FieldType != Contract.FieldType.NoCheck)
                            {
                                string sNameOnFollowingPage = ff.AlternateName != null && ff.AlternateName.Length > 0 ? ff.AlternateName : ff.Name + pageSuffix;
                                // A missing base-name control skips the field. SetValue also skips
                                // it when the target is missing.
                                Component cCopy = args.FindById(ff.Name);
                                if (cCopy != null)
                                {
                                    SetValue(args, cCopy.Id, sNameOnFollowingPage);
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
