/*
 * Builds the delimited text that one page of a form is encoded into for its barcode. The layout
 * depends on the form's unique name, its valid-from date and the page number.
 * GetFormularSpecificData first looks up per-form field definitions in _BarcodeFields. It then
 * walks a long run of independent if-blocks, one per form family. Each matching block writes a
 * header, either through getStandardBarcode1 or getStandardBarcode2 or built by hand, and then
 * appends values read from form controls through the GetValueOf helpers and formatted by
 * ConvertField and its relatives. The strings codierung and barcodePage are shared by all blocks;
 * a null args gives an empty string, and any non-empty result is passed through CutOffLastTab
 * before it is returned.
 */
using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Plugins
{
	public partial class BlankoFormularPluginSet : FormPluginSet
    {
        #region Formular (plugin) methods

        /// <summary>
        /// Returns the barcode text for one page of the form described by args. pageNumber picks
        /// the field definitions from _BarcodeFields and, for multi-page forms, the page letter
        /// passed into the header. Fields appear in the payload in the order they are appended, so
        /// swapping any two append statements inside a block changes the encoded layout.
        /// </summary>
        internal string GetFormularSpecificData(FormEventArgs args, int pageNumber)
		{
			// Holds the payload. Most early blocks append with +=, but many later blocks assign
			// with =, which drops anything appended before. Because the blocks are separate ifs
			// rather than an else-if chain, the last matching block that assigns decides how the
			// text starts.
			var codierung = string.Empty;
			// Page letter shared by every block. It starts empty and only the switch statements
			// set it. A page number with no case leaves the earlier value in place, which is the
			// empty string unless an earlier block already set it. Several blocks test Length > 0
			// to skip output on such pages.
			string barcodePage = string.Empty;
			// Never changed after this line. Every ConvertField call therefore gets true, every if
			// (tab) separator append runs, and the final CutOffLastTab step runs for any non-empty
			// result.
			bool tab = true;
            
            #region Wenn Formulardesigner Args != null
            // With null args nothing in this region runs, codierung stays empty, the final trim is
            // skipped and the method returns an empty string.
            if (args != null)
            {
                var careProvider = args.BindingContext.Get<CareProvider>();
                var costCenter = args.BindingContext.Get<CostCenterBase>();

                // Definitions that map form controls to barcode values. barcodeFields stays null
                // when nothing matches, and every SetBarcodeValues call below is guarded on that.
                List<BarcodeFields> lBarcodeFields = null;
                BarcodeFields barcodeFields = null;
                // The dictionary is tried under two keys: the unique name with ValidFrom appended
                // as ddMMyyyy, and the bare unique name. For example, name N with ValidFrom 1
                // April 2024 gives the dated key N01042024. This block runs only if at least one
                // of the two keys is present.
                if (_BarcodeFields.ContainsKey(args.UniqueName)
                    || _BarcodeFields.ContainsKey(args.UniqueName + args.ValidFrom.ToString("ddMMyyyy")))
                {
                    // The dated key is read first, so a date-specific definition list wins over
                    // one registered under the bare name.
                    _BarcodeFields.TryGetValue(args.UniqueName + args.ValidFrom.ToString("ddMMyyyy"),
                        out lBarcodeFields);

                    // Falls back to the bare-name entry only when the dated lookup left the list
                    // null.
                    if (lBarcodeFields == null)
                    {
                        _BarcodeFields.TryGetValue(args.UniqueName, out lBarcodeFields);
                    }

                    // A single definition is used for every page of the form, without checking its
                    // PageNumber.
                    if (lBarcodeFields.Count == 1)
                    {
                        barcodeFields = lBarcodeFields[0];
                    }
                    else
                    {
                        // With several definitions, the first whose PageNumber equals pageNumber
                        // is taken. If none matches, barcodeFields stays null and no
                        // definition-driven values are written for this page. For instance,
                        // definitions for pages 1 and 3 and a request for page 2 select nothing.
                        foreach (var bcf in lBarcodeFields)
                        {
                            if (bcf.PageNumber == pageNumber)
                            {
                                barcodeFields = bcf;
                                break;
                            }
                        }
                    }
                }

                #region Muster 1
				// The four Muster 1 variants share one layout. This is the only block here that
				// calls getStandardBarcode2, passing 01, page letter a, 12 and the date control
				// Datum. The definition-driven values follow the header.
				if (args.UniqueName.Equals(_Arbeitsunfaehigkeit) ||
					args.UniqueName.Equals(_Arbeitsunfaehigkeit20141001) ||
					args.UniqueName.Equals(_Arbeitsunfaehigkeit20160101) ||
					args.UniqueName.Equals(_Arbeitsunfaehigkeit20170401))
				{
					codierung += getStandardBarcode2(args, "01", "a", "12", "Datum", tab);
                    if (barcodeFields != null)
                    {
                        codierung += SetBarcodeValues(args, barcodeFields, tab);
                    }
                }
				#endregion

				#region Muster 2
				// Page numbers map to letters in reverse order: page 1 gets b and page 2 gets a.
				// Any other page leaves barcodePage unchanged, and the header is still built with
				// that value.
				if (args.UniqueName.Equals(_VerordnungKrankenhausBehandlung) ||
					args.UniqueName.Equals(_VerordnungKrankenhausBehandlung20141001))
				{
					switch (pageNumber)
					{
						case 1:
							barcodePage = "b";
							break;
						case 2:
							barcodePage = "a";
							break;
					}
					codierung += getStandardBarcode1(args, "02", barcodePage, "08", "Datum", tab);

                    if (barcodeFields != null)
                    {
                        codierung += SetBarcodeValues(args, barcodeFields, tab);
                    }
				}
				#endregion

				#region Muster 3
				// After the definition-driven values, the three Feststellungen text boxes are
				// passed together to ConvertFields as one semicolon-separated list of control
				// names, with size argument 39.
				if (args.UniqueName.Equals(_Entbindung))
				{
					codierung += getStandardBarcode1(args, "03", "a", "08", "Datum", tab);
                    if (barcodeFields != null)
                    {
                        codierung += SetBarcodeValues(args, barcodeFields, tab);
                    }
                    codierung += ConvertFields(args, "Feststellungen1" + ";" + "Feststellungen2" + ";" + "Feststellungen3", 39, tab);
				}
				#endregion

				#region Muster 4
				// The page letter is an empty string, so every page of these variants is given the
				// same header arguments.
				if (args.UniqueName.Equals(_Krankenbefoerderung) ||
				    args.UniqueName.Equals(_Krankenbefoerderung20141001) ||
				    args.UniqueName.Equals(_Krankenbefoerderung20190401) ||
				    args.UniqueName.Equals(_Krankenbefoerderung20200701))
				{
					codierung += getStandardBarcode1(args, "04", "", "11", "Datum", tab);
                    if (barcodeFields != null)
                    {
                        codierung += SetBarcodeValues(args, barcodeFields, tab);
                    }
				}
				#endregion

				#region Muster 5
				// Muster 5 writes no header here. Its payload consists only of definition-driven
				// values, and it stays empty when no definition matched.
				if (args.UniqueName.Equals(_Abrechnungsschein))
				{
					if (barcodeFields != null)
                    {
                        codierung += SetBarcodeValues(args, barcodeFields, tab);
                    }
				}
				#endregion

				#region Muster 6
				// The two extra true arguments to getStandardBarcode1 and the getPatientDataTyp2
				// call come before the form-specific fields. Two radio-button chains follow, each
				// writing one digit: 1, 2 or 4 for the first chain and 1, 2 or 3 for the second. A
				// chain with none of its buttons selected writes nothing.
				if (args.UniqueName.Equals(_Ueberweisungsschein) ||
				    args.UniqueName.Equals(_Ueberweisungsschein20141001))
				{
					codierung += getStandardBarcode1(args, "06", "", "12", "Datum", tab, true, true);
					codierung += getPatientDataTyp2(args, tab);

					if (GetValueOfRadioButton(args, "kurativ"))
						codierung += ConvertField(1, 1, tab);
					else if (GetValueOfRadioButton(args, "praeventiv"))
						codierung += ConvertField(2, 1, tab);
					else if (GetValueOfRadioButton(args, "BeiBelegaerztlBehandlung"))
						codierung += ConvertField(4, 1, tab);

                    // The definition-driven values sit between the two radio-button chains, so
                    // their position in the payload depends on this order of statements.
                    if (barcodeFields != null)
                    {
                        codierung += SetBarcodeValues(args, barcodeFields, tab);
                    }

					if (GetValueOfRadioButton(args, "ausfuehrungVonAuftragsleistungen"))
						codierung += ConvertField(1, 1, tab);
					else if (GetValueOfRadioButton(args, "konsiliaruntersuchung"))
						codierung += ConvertField(2, 1, tab);
					else if (GetValueOfRadioButton(args, "mitWeiterbehandlung"))
						codierung += ConvertField(3, 1, tab);

					// The checkbox overload of ConvertField takes only the bool and tab, with no
					// size argument.
					codierung += ConvertField(GetValueOfCheckBox(args, "eingeschrLeistungsanspruch"), tab);
					// ConvertDiagnoses receives two diagnosis control names joined with a
					// semicolon. ConvertFields likewise receives semicolon-joined text box names,
					// with size arguments 140 and 280.
					codierung += ConvertDiagnoses(args, "diagnose1;diagnose3", 140, tab);
					codierung += ConvertFields(args, "teilnahme" + ";" + "Befund2", 140, tab);
					codierung += ConvertFields(args, "Auftrag" + ";" + "Auftrag2" + ";" + "Auftrag3" + ";" + "Auftrag4", 280, tab);
				}
				#endregion
				
				#region Muster 8
				// Muster 8 takes its name from FormularDefinitions and passes no page letter, with
				// 09 as the third header argument.
				if (args.UniqueName.Equals(FormularDefinitions.Muster08.UniqueName))
				{
					codierung += getStandardBarcode1(args, "08", "", "09", "Datum", tab);
                    if (barcodeFields != null)
                    {
                        codierung += SetBarcodeValues(args, barcodeFields, tab);
                    }
                }
				#endregion

				#region Muster 8A
				// Muster 8A differs from Muster 8 only in page letter A and the third argument 08.
				if (args.UniqueName.Equals(FormularDefinitions.Muster08A.UniqueName))
				{
					codierung += getStandardBarcode1(args, "08", "A", "08", "Datum", tab);
                    if (barcodeFields != null)
                    {
                        codierung += SetBarcodeValues(args, barcodeFields, tab);
                    }
				}
				#endregion

				#region Muster 9
				// The two Muster 9 entries share code 09 and an empty page letter. This one passes
				// 07, and Rev 3 below passes 08.
				if (args.UniqueName.Equals(FormularDefinitions.Muster09.UniqueName))
				{
					codierung += getStandardBarcode1(args, "09", "", "07", "Datum", tab);
                    if (barcodeFields != null)
                    {
                        codierung += SetBarcodeValues(args, barcodeFields, tab);
                    }
				}
                #endregion

                #region Muster 9 Vordr.2 Rev.3
                if (args.UniqueName.Equals(FormularDefinitions.Muster09Rev3.UniqueName))
                {
                    codierung += getStandardBarcode1(args, "09", "", "08", "Datum", tab);
                    if (barcodeFields != null)
                    {
                        codierung += SetBarcodeValues(args, barcodeFields, tab);
                    }
                }
                #endregion

                #region Muster 10
                // Muster 10 builds its header by hand instead of calling getStandardBarcode1. It
                // writes 10, a blank one-character field, then a code that depends on the exact
                // ValidFrom, then a blank field with size argument 13.
                if (args.UniqueName.Equals(_UeberweisungLabor) ||
					args.UniqueName.Equals(_UeberweisungLabor20201001) ||
					args.UniqueName.Equals(_UeberweisungLabor20240401))
				{
					codierung += ConvertField("10", 2, tab);
					codierung += ConvertField("", 1, tab);
					
					// These tests use exact date equality. 1 October 2020 adds 13 and 1 April 2024
					// adds 15. Any other date adds neither, so that header has one field fewer.
					if (args.ValidFrom.Equals(new DateTime(2020, 10, 1)))
						codierung += ConvertField("13", 2, tab);
					
					if (args.ValidFrom.Equals(new DateTime(2024, 4, 1)))
						codierung += ConvertField("15", 2, tab);

					codierung += ConvertField("", 13, tab);
					// Patient data, the BSNR and LANR of the first requester from two text boxes,
					// the numbers from getBSNRLANr, the date and a second patient block follow in
					// this fixed order.
					codierung += getPatientDataTyp1(args, tab, true, true);
					codierung += ConvertField(GetValueOfTextBox(args, "bsnrerstveranlasser"), 9, tab);
					codierung += ConvertField(GetValueOfTextBox(args, "lanrerstveranlasser"), 9, tab);
					codierung += getBSNRLANr(args, tab, true);
					codierung += ConvertFieldDatetimePicker(args, "Datum", 8, tab);
					codierung += getPatientDataTyp2(args, tab);
					// Treatment-type digit 1, 2, 3 or 4 from four radio buttons, checked in this
					// order. If none is selected, nothing is written.
					if (GetValueOfRadioButton(args, "Kurativ"))
						codierung += ConvertField(1, 1, tab);
					else if (GetValueOfRadioButton(args, "Praeventiv"))
						codierung += ConvertField(2, 1, tab);
					else if (GetValueOfRadioButton(args, "Empfaengnisregelung"))
						codierung += ConvertField(3, 1, tab);
					else if (GetValueOfRadioButton(args, "belegärtzlBehandlung"))
						codierung += ConvertField(4, 1, tab);

                    if (barcodeFields != null)
                    {
                        codierung += SetBarcodeValues(args, barcodeFields, tab);
                    }

                    // The kennziffer combo box value is written with size argument 5.
                    codierung += ConvertField(GetValueOfComboBox(args, "kennziffer"), 5, tab);

					codierung += ConvertFieldDatetimePicker(args, "Datum2", 8, tab);
					// Colons are stripped from the sampling time, so 08:30 becomes 0830 and fits
					// size argument 4.
					codierung += ConvertField(GetValueOfTextBox(args, "abnahmezeit").Replace(":", ""), 4, tab);
					
					codierung += ConvertField(GetValueOfCheckBox(args, "Paragr16"), tab);
					
					// Unlike the radio chains above, these three flags always write one field
					// each: 2 or blank for Befunduebermittlung, and 1 or blank for each of
					// rbTelefon and rbFax. This keeps later positions fixed.
					if (GetValueOfCheckBox(args, "Befunduebermittlung"))
						codierung += ConvertField(2, 1, tab);
					else
						codierung += ConvertField("", 1, tab);

					if (GetValueOfRadioButton(args, "rbTelefon"))
						codierung += ConvertField(1, 1, tab);
					else
						codierung += ConvertField("", 1, tab);

					if (GetValueOfRadioButton(args, "rbFax"))
						codierung += ConvertField(1, 1, tab);
					else
						codierung += ConvertField("", 1, tab);

					codierung += ConvertField(GetValueOfTextBox(args, "telnummer"), 20, tab);
					codierung += ConvertField(GetValueOfTextBox(args, "tbSSW"), 2, tab);

					// Two diagnosis controls with size 70, then two findings text boxes with size
					// 140 and three order text boxes with size 280, each group passed as a
					// semicolon-joined name list.
					codierung += ConvertDiagnoses(args, "diagnose1;diagnose2", 70, tab);
					codierung += ConvertFields(args, "befund1" + ";" + "befund2", 140, tab);
					codierung += ConvertFields(args, "auftrag1" + ";" + "auftrag2" + ";" + "auftrag3", 280, tab);
					
					// This fixed literal is written as it stands, and _TabCharPDF417 is added by
					// hand because it does not pass through ConvertField. Since tab is always
					// true, the separator is always added.
					codierung += "Y/9/2401/36/346";
					if (tab) codierung += _TabCharPDF417;
					
					// The SER checkbox value is appended only for the 1 April 2024 variant, after
					// the fixed literal.
					if (args.ValidFrom.Equals(new DateTime(2024, 4, 1)))
						codierung += ConvertField(GetValueOfCheckBox(args, "SER"), tab);
				}
				#endregion

				#region Muster 10A
				// Muster 10A has two layouts chosen by ValidFrom. Exactly 1 October 2020 uses
				// header value 10, adds gender, pregnancy-week and extra-text fields, and scans 64
				// order checkboxes. Every other date uses value 07 and scans 61 checkboxes.
				if (args.UniqueName.Equals(_AnforderungsscheinLabor))
				{
					if (args.ValidFrom.Equals(new DateTime(2020, 10, 1)))
					{
						codierung += getStandardBarcode1(args, "10", "A", "10", "Datum", tab, true, true);
						// The patient comes from the binding context. Its Gender is written with
						// the last flag false, whereas the Muster 19 block passes true.
						Beo.PatientManagement.Patient patient = args.BindingContext.Get<Beo.PatientManagement.Patient>();
						codierung += ConvertField(patient.Gender, 1, tab, false);
						codierung += ConvertField(GetValueOfTextBox(args, "tbSSW"), 2, tab);
						// getPatientDataTyp2 is called here with two extra true arguments, unlike
						// the other Muster 10A layout, which uses the two-argument form.
						codierung += getPatientDataTyp2(args, tab, true, true);
						if (GetValueOfRadioButton(args, "Kurativ"))
							codierung += ConvertField(1, 1, tab);
						else if (GetValueOfRadioButton(args, "Praeventiv"))
							codierung += ConvertField(2, 1, tab);
						else if (GetValueOfRadioButton(args, "BeiBelegaerztlBehandlung"))
							codierung += ConvertField(4, 1, tab);

                        if (barcodeFields != null)
                        {
                            codierung += SetBarcodeValues(args, barcodeFields, tab);
                        }

                        // Sampling time with colons removed, size argument 4, as in Muster 10.
                        codierung += ConvertField(GetValueOfTextBox(args, "abnahmezeit").Replace(":", ""), 4, tab);
						
						codierung += ConvertField(GetValueOfTextBox(args, "tbZusatzangaben"), 60, tab);
						
						codierung += ConvertField(GetValueOfTextBox(args, "sonstiges"), 60, tab);
						codierung += "Y/9/2401/36/346";
						if (tab) codierung += _TabCharPDF417;
						// Each checked box from auftrag01 to auftrag64 adds its two-digit number,
						// and unchecked boxes add nothing, so the payload length varies. For
						// example, with auftrag03 and auftrag12 checked the loop appends 03 and
						// 12.
						for (int j = 1; j <= 64; j++)
						{
							// jtostr pads the index to two digits to match the control names: j =
							// 7 gives auftrag07 and j = 12 gives auftrag12. j.ToString("00")
							// produces the same text for the written value.
							string jtostr = (j < 10 ? "0" : "") + j.ToString();
							if (GetValueOfCheckBox(args, "auftrag" + jtostr))
								codierung += ConvertField(j.ToString("00"), 2, tab);
						}
					}
					else
					{
						// Layout for every ValidFrom other than 1 October 2020: header value 07, a
						// plain patient block, the treatment-type digit and the definition-driven
						// values.
						codierung += getStandardBarcode1(args, "10", "A", "07", "Datum", tab, true, true);
						codierung += getPatientDataTyp2(args, tab);
						if (GetValueOfRadioButton(args, "Kurativ"))
							codierung += ConvertField(1, 1, tab);
						else if (GetValueOfRadioButton(args, "Praeventiv"))
							codierung += ConvertField(2, 1, tab);
						else if (GetValueOfRadioButton(args, "BeiBelegaerztlBehandlung"))
							codierung += ConvertField(4, 1, tab);

                        if (barcodeFields != null)
                        {
                            codierung += SetBarcodeValues(args, barcodeFields, tab);
                        }
                        
						codierung += ConvertField(GetValueOfTextBox(args, "abnahmezeit").Replace(":", ""), 4, tab);
						// This layout writes two diagnosis controls with size 60 where the 2020
						// layout writes the Zusatzangaben text box.
						codierung += ConvertDiagnoses(args, "diagnose1;diagnose2", 60, tab);
						codierung += ConvertField(GetValueOfTextBox(args, "sonstiges"), 60, tab);
						codierung += "Y/9/2401/36/346";
						if (tab) codierung += _TabCharPDF417;
						// Same checkbox scan as above, limited to auftrag01 to auftrag61.
						for (int j = 1; j <= 61; j++)
						{
							string jtostr = (j < 10 ? "0" : "") + j.ToString();
							if (GetValueOfCheckBox(args, "auftrag" + jtostr))
								codierung += ConvertField(j.ToString("00"), 2, tab);
						}
					}
				}
				#endregion

				#region Muster 11
				// Muster 11 reads its header date from the control dpDatum04 instead of Datum.
				if (args.UniqueName.Equals(FormularDefinitions.Muster11.UniqueName))
				{
					codierung += getStandardBarcode1(args, "11", "", "08", "dpDatum04", tab);
                    if (barcodeFields != null)
                    {
                        codierung += SetBarcodeValues(args, barcodeFields, tab);
                    }
				}
				#endregion

				#region Muster 12
				// Muster 12 has three layouts, chosen by matching ValidFrom exactly against the
				// Rev2, Rev3 and Rev4 definitions. The three ifs are separate rather than else-if,
				// and a ValidFrom equal to none of them leaves codierung unchanged by this block.
				if (args.UniqueName.Equals(_VerordnungHaeuslicheKrankenpflege) ||
					args.UniqueName.Equals(_VerordnungHaeuslicheKrankenpflegeCALLEZO) ||
					args.UniqueName.Equals(_VerordnungHaeuslicheKrankenpflege20201001) ||
					args.UniqueName.Equals(_VerordnungHaeuslicheKrankenpflege20240701))
				{
					if (args.ValidFrom.Equals(FormularDefinitions.Muster12Rev2.ValidFrom))
					{ 
						// Rev2 maps pages 1, 2 and 3 to a, b and c. Another page keeps
						// barcodePage's earlier value.
						switch (pageNumber)
						{
							case 1:
								barcodePage = "a";
								break;
							case 2:
								barcodePage = "b";
								break;
							case 3:
								barcodePage = "c";
								break;
						}
						codierung += getStandardBarcode1(args, "12", barcodePage, "08", "Datum1", tab);
                        if (barcodeFields != null)
                        {
                            codierung += SetBarcodeValues(args, barcodeFields, tab);
                        }
                        // Four diagnosis controls joined by semicolons, with size argument 46.
                        codierung += ConvertDiagnoses(args, "dsDiagnoseA;dsDiagnoseB;dsDiagnoseC;dsDiagnoseD", 46, tab);
						// e or f for first or follow-up prescription. Nothing is written if
						// neither radio button is set.
						if (GetValueOfRadioButton(args, "rbErst"))
							codierung += ConvertField("e", 1, tab);
						else if (GetValueOfRadioButton(args, "rbFolge"))
							codierung += ConvertField("f", 1, tab);
						codierung += ConvertField(GetValueOfCheckBox(args, "cbUnfall"), tab);
						// These dates are formatted as yyMMdd with size 6, so 5 March 2021 becomes
						// 210305. The null argument is passed on to ConvertFieldDatetimePicker
						// unchanged.
						codierung += ConvertFieldDatetimePicker(args, "dtDatumA", 6, tab, null, "yyMMdd");
						codierung += ConvertFieldDatetimePicker(args, "dtDatumB", 6, tab, null, "yyMMdd");
						// Each service group writes a flag, then five values in the same order:
						// the Tgl, Wtl and Mtl text boxes with size 2 each, and two
						// ChangeMonthAndDay results with size 4 each. When the service is not
						// selected, five blank fields of the same sizes are written, so every
						// following field keeps its position.
						if (GetValueOfCheckBox(args, "cbMedibox"))
						{
							codierung += ConvertField(true, tab);
							codierung += ConvertField(GetValueOfTextBox(args, "tbTglA"), 2, tab);
							codierung += ConvertField(GetValueOfTextBox(args, "tbWtlA"), 2, tab);
							codierung += ConvertField(GetValueOfTextBox(args, "tbMtlA"), 2, tab);
							codierung += ConvertField(ChangeMonthAndDay(GetValueOfTextBox(args, "tbDauerA")), 4, tab);
							codierung += ConvertField(ChangeMonthAndDay(GetValueOfTextBox(args, "tbDauerB")), 4, tab);
						}
						else
						{
							codierung += ConvertField(false, tab);
							codierung += ConvertField("", 2, tab); codierung += ConvertField("", 2, tab); codierung += ConvertField("", 2, tab); codierung += ConvertField("", 4, tab); codierung += ConvertField("", 4, tab);
						}
						if (GetValueOfCheckBox(args, "cbMedigabe"))
						{
							codierung += ConvertField(true, tab);
							codierung += ConvertField(GetValueOfTextBox(args, "tbTglB"), 2, tab);
							codierung += ConvertField(GetValueOfTextBox(args, "tbWtlB"), 2, tab);
							codierung += ConvertField(GetValueOfTextBox(args, "tbMtlB"), 2, tab);
							codierung += ConvertField(ChangeMonthAndDay(GetValueOfTextBox(args, "tbDauerC")), 4, tab);
							codierung += ConvertField(ChangeMonthAndDay(GetValueOfTextBox(args, "tbDauerD")), 4, tab);
						}
						else
						{
							codierung += ConvertField(false, tab);
							codierung += ConvertField("", 2, tab); codierung += ConvertField("", 2, tab); codierung += ConvertField("", 2, tab); codierung += ConvertField("", 4, tab); codierung += ConvertField("", 4, tab);
						}
						// The injection and preparation flags are always written. Then comes one
						// route letter: a when both intramuscular and subcutaneous are checked, i
						// or s when only one is, and nothing when neither is. The both-checked
						// test must come first, or a could never be reached.
						codierung += ConvertField(GetValueOfCheckBox(args, "cbInjektion"), tab);
						codierung += ConvertField(GetValueOfCheckBox(args, "chHerrichten"), tab);
						if (GetValueOfCheckBox(args, "cbIntramuskulär") && GetValueOfCheckBox(args,"cbSubkutan"))
							codierung += ConvertField("a", 1, tab);
						else if (GetValueOfCheckBox(args, "cbIntramuskulär"))
							codierung += ConvertField("i", 1, tab);
						else if (GetValueOfCheckBox(args, "cbSubkutan"))
							codierung += ConvertField("s", 1, tab);
						if (GetValueOfCheckBox(args, "cbInjektion"))
						{
							codierung += ConvertField(GetValueOfTextBox(args, "tbTglC"), 2, tab);
							codierung += ConvertField(GetValueOfTextBox(args, "tbWtlC"), 2, tab);
							codierung += ConvertField(GetValueOfTextBox(args, "tbMtlC"), 2, tab);
							codierung += ConvertField(ChangeMonthAndDay(GetValueOfTextBox(args, "tbDauerE")), 4, tab);
							codierung += ConvertField(ChangeMonthAndDay(GetValueOfTextBox(args, "tbDauerF")), 4, tab);
						}
						else
						{
							codierung += ConvertField("", 2, tab); codierung += ConvertField("", 2, tab); codierung += ConvertField("", 2, tab); codierung += ConvertField("", 4, tab); codierung += ConvertField("", 4, tab);
						}
						// Both blood-sugar radio flags are written first. The shared five-value
						// group is filled if either one is selected.
						codierung += ConvertField(GetValueOfRadioButton(args, "rbBZEinstellung"), tab);
						codierung += ConvertField(GetValueOfRadioButton(args, "rbInsulintherapie"), tab);
						if (GetValueOfRadioButton(args, "rbBZEinstellung") || GetValueOfRadioButton(args, "rbInsulintherapie"))
						{
							codierung += ConvertField(GetValueOfTextBox(args, "tbTglD"), 2, tab);
							codierung += ConvertField(GetValueOfTextBox(args, "tbWtlD"), 2, tab);
							codierung += ConvertField(GetValueOfTextBox(args, "tbMtlD"),
								2, tab);
							codierung += ConvertField(ChangeMonthAndDay(GetValueOfTextBox(args, "tbDauerG")), 4, tab);
							codierung += ConvertField(ChangeMonthAndDay(GetValueOfTextBox(args, "tbDauerH")), 4, tab);
						}
						else
						{
							codierung += ConvertField("", 2, tab); codierung += ConvertField("", 2, tab); codierung += ConvertField("", 2, tab); codierung += ConvertField("", 4, tab); codierung += ConvertField("", 4, tab);
						}
						// Side letter r, l or b. Nothing is written if none of the three radio
						// buttons is selected.
						if (GetValueOfRadioButton(args, "rbRechts"))
							codierung += ConvertField("r", 1, tab);
						else if (GetValueOfRadioButton(args, "rbLinks"))
							codierung += ConvertField("l", 1, tab);
						else if (GetValueOfRadioButton(args, "Bds"))
							codierung += ConvertField("b", 1, tab);
						// Putting on and taking off share one five-value group, filled when either
						// checkbox is set. The cbAnlegen and cbAbnehmen pair below follows the
						// same pattern.
						codierung += ConvertField(GetValueOfCheckBox(args, "cbAnziehen"), tab);
						codierung += ConvertField(GetValueOfCheckBox(args, "cbAusziehen"), tab);
						if (GetValueOfCheckBox(args, "cbAnziehen") || GetValueOfCheckBox(args, "cbAusziehen"))
						{
							codierung += ConvertField(GetValueOfTextBox(args, "tbTglE"), 2, tab);
							codierung += ConvertField(GetValueOfTextBox(args, "tbWtlE"), 2, tab);
							codierung += ConvertField(GetValueOfTextBox(args, "tbMtlE"),
								2, tab);
							codierung += ConvertField(ChangeMonthAndDay(GetValueOfTextBox(args, "tbDauerI")), 4, tab);
							codierung += ConvertField(ChangeMonthAndDay(GetValueOfTextBox(args, "tbDauerJ")), 4, tab);
						}
						else
						{
							codierung += ConvertField("", 2, tab); codierung += ConvertField("", 2, tab); codierung += ConvertField("", 2, tab); codierung += ConvertField("", 4, tab); codierung += ConvertField("", 4, tab);
						}
						codierung += ConvertField(GetValueOfCheckBox(args, "cbAnlegen"), tab);
						codierung += ConvertField(GetValueOfCheckBox(args, "cbAbnehmen"), tab);
						if (GetValueOfCheckBox(args, "cbAnlegen") || GetValueOfCheckBox(args, "cbAbnehmen"))
						{
							codierung += ConvertField(GetValueOfTextBox(args, "tbTglF"), 2, tab);
							codierung += ConvertField(GetValueOfTextBox(args, "tbWtlF"), 2, tab);
							codierung += ConvertField(GetValueOfTextBox(args, "tbMtlF"),
								2, tab);
							codierung += ConvertField(ChangeMonthAndDay(GetValueOfTextBox(args, "tbDauerK")), 4, tab);
							codierung += ConvertField(ChangeMonthAndDay(GetValueOfTextBox(args, "tbDauerL")), 4, tab);
						}
						else
						{
							codierung += ConvertField("", 2, tab); codierung += ConvertField("", 2, tab); codierung += ConvertField("", 2, tab); codierung += ConvertField("", 4, tab); codierung += ConvertField("", 4, tab);
						}
						codierung += ConvertField(GetValueOfCheckBox(args, "cbVerband"), tab);
						if (GetValueOfCheckBox(args, "cbVerband"))
						{
							codierung += ConvertField(GetValueOfTextBox(args, "tbTglG"), 2, tab);
							codierung += ConvertField(GetValueOfTextBox(args, "tbWtlG"), 2, tab);
							codierung += ConvertField(GetValueOfTextBox(args, "tbMtlG"),
								2, tab);
							codierung += ConvertField(ChangeMonthAndDay(GetValueOfTextBox(args, "tbDauerM")), 4, tab);
							codierung += ConvertField(ChangeMonthAndDay(GetValueOfTextBox(args, "tbDauerN")), 4, tab);
						}
						else
						{
							codierung += ConvertField("", 2, tab); codierung += ConvertField("", 2, tab); codierung += ConvertField("", 2, tab); codierung += ConvertField("", 4, tab); codierung += ConvertField("", 4, tab);
						}
						codierung += ConvertField(GetValueOfCheckBox(args, "cbDekubitus"), tab);
						if (GetValueOfCheckBox(args, "cbDekubitus"))
						{
							codierung += ConvertField(GetValueOfTextBox(args, "tbTglH"), 2, tab);
							codierung += ConvertField(GetValueOfTextBox(args, "tbWtlH"), 2, tab);
							codierung += ConvertField(GetValueOfTextBox(args, "tbMtlH"),
								2, tab);
							codierung += ConvertField(ChangeMonthAndDay(GetValueOfTextBox(args, "tbDauerO")), 4, tab);
							codierung += ConvertField(ChangeMonthAndDay(GetValueOfTextBox(args, "tbDauerP")), 4, tab);
						}
						else
						{
							codierung += ConvertField("", 2, tab); codierung += ConvertField("", 2, tab); codierung += ConvertField("", 2, tab); codierung += ConvertField("", 4, tab); codierung += ConvertField("", 4, tab);
						}
						codierung += ConvertField(GetValueOfCheckBox(args, "cbWundverb"), tab);
						if (GetValueOfCheckBox(args, "cbWundverb"))
						{
							codierung += ConvertField(GetValueOfTextBox(args, "tbTglI"), 2, tab);
							codierung += ConvertField(GetValueOfTextBox(args, "tbWtlI"), 2, tab);
							codierung += ConvertField(GetValueOfTextBox(args, "tbMtlI"),
								2, tab);
							codierung += ConvertField(ChangeMonthAndDay(GetValueOfTextBox(args, "tbDauerQ")), 4, tab);
							codierung += ConvertField(ChangeMonthAndDay(GetValueOfTextBox(args, "tbDauerR")), 4, tab);
						}
						else
						{
							codierung += ConvertField("", 2, tab); codierung += ConvertField("", 2, tab); codierung += ConvertField("", 2, tab); codierung += ConvertField("", 4, tab); codierung += ConvertField("", 4, tab);
						}
						// The free-text and instruction fields use size 5. The letter that follows
						// is u or k from two checkboxes. u wins when both are set, and nothing is
						// written when neither is.
						codierung += ConvertField(GetValueOfTextBox(args, "tbSonstigeA"),5, tab);
						codierung += ConvertField(GetValueOfTextBox(args, "tbAnleitung"), 5, tab);
						if (GetValueOfCheckBox(args, "cbUnterstützung"))
							codierung += ConvertField("u", 1, tab);
						else if (GetValueOfCheckBox(args, "transparentCheckbox1"))
							codierung += ConvertField("k", 1, tab);
						// The basic-care and household groups follow the same
						// flag-plus-five-values pattern, using the M and N text boxes.
						codierung += ConvertField(GetValueOfCheckBox(args, "cbGrundpflege"), tab);
						if (GetValueOfCheckBox(args, "cbGrundpflege"))
						{
							codierung += ConvertField(GetValueOfTextBox(args, "tbTglM"), 2, tab);
							codierung += ConvertField(GetValueOfTextBox(args, "tbWtlM"), 2, tab);
							codierung += ConvertField(GetValueOfTextBox(args, "tbMtlM"),
								2, tab);
							codierung += ConvertField(ChangeMonthAndDay(GetValueOfTextBox(args, "tbDauerW")), 4, tab);
							codierung += ConvertField(ChangeMonthAndDay(GetValueOfTextBox(args, "tbDauerX")), 4, tab);
						}
						else
						{
							codierung += ConvertField("", 2, tab); codierung += ConvertField("", 2, tab); codierung += ConvertField("", 2, tab); codierung += ConvertField("", 4, tab); codierung += ConvertField("", 4, tab);
						}
						codierung += ConvertField(GetValueOfCheckBox(args, "cbVersorgung"), tab);
						if (GetValueOfCheckBox(args, "cbVersorgung"))
						{
							codierung += ConvertField(GetValueOfTextBox(args, "tbTglN"), 2, tab);
							codierung += ConvertField(GetValueOfTextBox(args, "tbWtlN"), 2, tab);
							codierung += ConvertField(GetValueOfTextBox(args, "tbMtlN"), 2, tab);
							codierung += ConvertField(ChangeMonthAndDay(GetValueOfTextBox(args, "tbDauerY")), 4, tab);
							codierung += ConvertField(ChangeMonthAndDay(GetValueOfTextBox(args, "tbDauerZ")), 4, tab);
						}
						else
						{
							codierung += ConvertField("", 2, tab); codierung += ConvertField("", 2, tab); codierung += ConvertField("", 2, tab); codierung += ConvertField("", 4, tab); codierung += ConvertField("", 4, tab);
						}
					}
					if (args.ValidFrom.Equals(FormularDefinitions.Muster12Rev3.ValidFrom))
					{
						switch (pageNumber)
						{
							case 1:
								barcodePage = "a";
								break;
							case 2:
								barcodePage = "b";
								break;
							case 3:
								barcodePage = "c";
								break;
						}
						codierung += getStandardBarcode1(args, "12", barcodePage, "10", "Datum1", tab);
                        if (barcodeFields != null)
                        {
                            codierung += SetBarcodeValues(args, barcodeFields, tab);
                        }

                        codierung += ConvertDiagnoses(args, "dsDiagnoseA;dsDiagnoseB;dsDiagnoseC;dsDiagnoseD", 46, tab);
						if (GetValueOfRadioButton(args, "rbErst"))
							codierung += ConvertField("e", 1, tab);
						else if (GetValueOfRadioButton(args, "rbFolge"))
							codierung += ConvertField("f", 1, tab);
						codierung += ConvertField(GetValueOfCheckBox(args, "cbUnfall"), tab);
						codierung += ConvertFieldDatetimePicker(args, "dtDatumA", 6, tab, null, "yyMMdd");
						codierung += ConvertFieldDatetimePicker(args, "dtDatumB", 6, tab, null, "yyMMdd");
						if (GetValueOfCheckBox(args, "cbMedibox"))
						{
							codierung += ConvertField(true, tab);
							codierung += ConvertField(GetValueOfTextBox(args, "tbTglA"), 2, tab);
							codierung += ConvertField(GetValueOfTextBox(args, "tbWtlA"), 2, tab);
							codierung += ConvertField(GetValueOfTextBox(args, "tbMtlA"), 2, tab);
							codierung += ConvertField(ChangeMonthAndDay(GetValueOfTextBox(args, "tbDauerA")), 4, tab);
							codierung += ConvertField(ChangeMonthAndDay(GetValueOfTextBox(args, "tbDauerB")), 4, tab);
						}
						else
						{
							codierung += ConvertField(false, tab);
							codierung += ConvertField("", 2, tab); codierung += ConvertField("", 2, tab); codierung += ConvertField("", 2, tab); codierung += ConvertField("", 4, tab); codierung += ConvertField("", 4, tab);
						}
						if (GetValueOfCheckBox(args, "cbMedigabe"))
						{
							codierung += ConvertField(true, tab);
							codierung += ConvertField(GetValueOfTextBox(args, "tbTglB"), 2, tab);
							codierung += ConvertField(GetValueOfTextBox(args, "tbWtlB"), 2, tab);
							codierung += ConvertField(GetValueOfTextBox(args, "tbMtlB"), 2, tab);
							codierung += ConvertField(ChangeMonthAndDay(GetValueOfTextBox(args, "tbDauerC")), 4, tab);
							codierung += ConvertField(ChangeMonthAndDay(GetValueOfTextBox(args, "tbDauerD")), 4, tab);
						}
						else
						{
							codierung += ConvertField(false, tab);
							codierung += ConvertField("", 2, tab); codierung += ConvertField("", 2, tab); codierung += ConvertField("", 2, tab); codierung += ConvertField("", 4, tab); codierung += ConvertField("", 4, tab);
						}
						codierung += ConvertField(GetValueOfCheckBox(args, "cbInjektion"), tab);
						codierung += ConvertField(GetValueOfCheckBox(args, "chHerrichten"), tab);
						if (GetValueOfCheckBox(args, "cbIntramuskulär") && GetValueOfCheckBox(args, "cbSubkutan"))
							codierung += ConvertField("a", 1, tab);
						else if (GetValueOfCheckBox(args, "cbIntramuskulär"))
							codierung += ConvertField("i", 1, tab);
						else if (GetValueOfCheckBox(args, "cbSubkutan"))
							codierung += ConvertField("s", 1, tab);

						if (GetValueOfCheckBox(args, "cbInjektion"))
						{
							codierung += ConvertField(GetValueOfTextBox(args, "tbTglC"), 2, tab);
							codierung += ConvertField(GetValueOfTextBox(args, "tbWtlC"), 2, tab);
							codierung += ConvertField(GetValueOfTextBox(args, "tbMtlC"), 2, tab);
							codierung += ConvertField(ChangeMonthAndDay(GetValueOfTextBox(args, "tbDauerE")), 4, tab);
							codierung += ConvertField(ChangeMonthAndDay(GetValueOfTextBox(args, "tbDauerF")), 4, tab);
						}
						else
						{
							codierung += ConvertField("", 2, tab); codierung += ConvertField("", 2, tab); codierung += ConvertField("", 2, tab); codierung += ConvertField("", 4, tab); codierung += ConvertField("", 4, tab);
						}
						codierung += ConvertField(GetValueOfRadioButton(args, "rbBZEinstellung"), tab);
						codierung += ConvertField(GetValueOfRadioButton(args, "rbInsulintherapie"), tab);
						if (GetValueOfRadioButton(args, "rbBZEinstellung") || GetValueOfRadioButton(args, "rbInsulintherapie"))
						{
							codierung += ConvertField(GetValueOfTextBox(args, "tbTglD"), 2, tab);
							codierung += ConvertField(GetValueOfTextBox(args, "tbWtlD"), 2, tab);
							codierung += ConvertField(GetValueOfTextBox(args, "tbMtlD"),
								2, tab);
							codierung += ConvertField(ChangeMonthAndDay(GetValueOfTextBox(args, "tbDauerG")), 4, tab);
							codierung += ConvertField(ChangeMonthAndDay(GetValueOfTextBox(args, "tbDauerH")), 4, tab);
						}
						else
						{
							codierung += ConvertField("", 2, tab); codierung += ConvertField("", 2, tab); codierung += ConvertField("", 2, tab); codierung += ConvertField("", 4, tab); codierung += ConvertField("", 4, tab);
						}
						if (GetValueOfRadioButton(args, "rbRechts"))
							codierung += ConvertField("r", 1, tab);
						else if (GetValueOfRadioButton(args, "rbLinks"))
							codierung += ConvertField("l", 1, tab);
						else if (GetValueOfRadioButton(args, "Bds"))
							codierung += ConvertField("b", 1, tab);
						codierung += ConvertField(GetValueOfCheckBox(args, "cbAnziehen"), tab);
						codierung += ConvertField(GetValueOfCheckBox(args, "cbAusziehen"), tab);
						if (GetValueOfCheckBox(args, "cbAnziehen") || GetValueOfCheckBox(args, "cbAusziehen"))
						{
							codierung += ConvertField(GetValueOfTextBox(args, "tbTglE"), 2, tab);
							codierung += ConvertField(GetValueOfTextBox(args, "tbWtlE"), 2, tab);
							codierung += ConvertField(GetValueOfTextBox(args, "tbMtlE"),
								2, tab);
							codierung += ConvertField(ChangeMonthAndDay(GetValueOfTextBox(args, "tbDauerI")), 4, tab);
							codierung += ConvertField(ChangeMonthAndDay(GetValueOfTextBox(args, "tbDauerJ")), 4, tab);
						}
						else
						{
							codierung += ConvertField("", 2, tab); codierung += ConvertField("", 2, tab); codierung += ConvertField("", 2, tab); codierung += ConvertField("", 4, tab); codierung += ConvertField("", 4, tab);
						}
						codierung += ConvertField(GetValueOfCheckBox(args, "cbAnlegen"), tab);
						codierung += ConvertField(GetValueOfCheckBox(args, "cbAbnehmen"), tab);
						if (GetValueOfCheckBox(args, "cbAnlegen") || GetValueOfCheckBox(args, "cbAbnehmen"))
						{
							codierung += ConvertField(GetValueOfTextBox(args, "tbTglF"), 2, tab);
							codierung += ConvertField(GetValueOfTextBox(args, "tbWtlF"), 2, tab);
							codierung += ConvertField(GetValueOfTextBox(args, "tbMtlF"),
								2, tab);
							codierung += ConvertField(ChangeMonthAndDay(GetValueOfTextBox(args, "tbDauerK")), 4, tab);
							codierung += ConvertField(ChangeMonthAndDay(GetValueOfTextBox(args, "tbDauerL")), 4, tab);
						}
						else
						{
							codierung += ConvertField("", 2, tab); codierung += ConvertField("", 2, tab); codierung += ConvertField("", 2, tab); codierung += ConvertField("", 4, tab); codierung += ConvertField("", 4, tab);
						}
						codierung += ConvertField(GetValueOfCheckBox(args, "cbVerband"), tab);
						if (GetValueOfCheckBox(args, "cbVerband"))
						{
							codierung += ConvertField(GetValueOfTextBox(args, "tbTglG"), 2, tab);
							codierung += ConvertField(GetValueOfTextBox(args, "tbWtlG"), 2, tab);
							codierung += ConvertField(GetValueOfTextBox(args, "tbMtlG"),
								2, tab);
							codierung += ConvertField(ChangeMonthAndDay(GetValueOfTextBox(args, "tbDauerM")), 4, tab);
							codierung += ConvertField(ChangeMonthAndDay(GetValueOfTextBox(args, "tbDauerN")), 4, tab);
						}
						else
						{
							codierung += ConvertField("", 2, tab); codierung += ConvertField("", 2, tab); codierung += ConvertField("", 2, tab); codierung += ConvertField("", 4, tab); codierung += ConvertField("", 4, tab);
						}
						// Both wound-care flags are written, and one shared five-value group
						// follows if either is checked.
						codierung += ConvertField(GetValueOfCheckBox(args, "cbWvAkut"), tab);
						codierung += ConvertField(GetValueOfCheckBox(args, "cbWvChronisch"), tab);
						if (GetValueOfCheckBox(args, "cbWvAkut") || GetValueOfCheckBox(args, "cbWvChronisch"))
						{
							codierung += ConvertField(GetValueOfTextBox(args, "tbTglH"), 2, tab);
							codierung += ConvertField(GetValueOfTextBox(args, "tbWtlH"), 2, tab);
							codierung += ConvertField(GetValueOfTextBox(args, "tbMtlH"),
								2, tab);
							codierung += ConvertField(ChangeMonthAndDay(GetValueOfTextBox(args, "tbDauerO")), 4, tab);
							codierung += ConvertField(ChangeMonthAndDay(GetValueOfTextBox(args, "tbDauerP")), 4, tab);
						}
						else
						{
							codierung += ConvertField("", 2, tab); codierung += ConvertField("", 2, tab); codierung += ConvertField("", 2, tab); codierung += ConvertField("", 4, tab); codierung += ConvertField("", 4, tab);
						}
						codierung += ConvertField(GetValueOfCheckBox(args, "cbPositionswechsel"), tab);
						if (GetValueOfCheckBox(args, "cbPositionswechsel"))
						{
							codierung += ConvertField(GetValueOfTextBox(args, "tbTglI"), 2, tab);
							codierung += ConvertField(GetValueOfTextBox(args, "tbWtlI"), 2, tab);
							codierung += ConvertField(GetValueOfTextBox(args, "tbMtlI"),
								2, tab);
							codierung += ConvertField(ChangeMonthAndDay(GetValueOfTextBox(args, "tbDauerQ")), 4, tab);
							codierung += ConvertField(ChangeMonthAndDay(GetValueOfTextBox(args, "tbDauerR")), 4, tab);
						}
						else
						{
							codierung += ConvertField("", 2, tab); codierung += ConvertField("", 2, tab); codierung += ConvertField("", 2, tab); codierung += ConvertField("", 4, tab); codierung += ConvertField("", 4, tab);
						}
						codierung += ConvertField(GetValueOfTextBox(args, "tbSonstigeA"),5, tab);
						codierung += ConvertField(GetValueOfTextBox(args, "tbAnleitung"), 5, tab);
						if (GetValueOfCheckBox(args, "cbUnterstützung"))
							codierung += ConvertField("u", 1, tab);
						else if (GetValueOfCheckBox(args, "transparentCheckbox1"))
							codierung += ConvertField("k", 1, tab);
						codierung += ConvertField(GetValueOfCheckBox(args, "cbGrundpflege"), tab);
						if (GetValueOfCheckBox(args, "cbGrundpflege"))
						{
							codierung += ConvertField(GetValueOfTextBox(args, "tbTglM"), 2, tab);
							codierung += ConvertField(GetValueOfTextBox(args, "tbWtlM"), 2, tab);
							codierung += ConvertField(GetValueOfTextBox(args, "tbMtlM"),
								2, tab);
							codierung += ConvertField(ChangeMonthAndDay(GetValueOfTextBox(args, "tbDauerW")), 4, tab);
							codierung += ConvertField(ChangeMonthAndDay(GetValueOfTextBox(args, "tbDauerX")), 4, tab);
						}
						else
						{
							codierung += ConvertField("", 2, tab); codierung += ConvertField("", 2, tab); codierung += ConvertField("", 2, tab); codierung += ConvertField("", 4, tab); codierung += ConvertField("", 4, tab);
						}
						codierung += ConvertField(GetValueOfCheckBox(args, "cbVersorgung"), tab);
						if (GetValueOfCheckBox(args, "cbVersorgung"))
						{
							codierung += ConvertField(GetValueOfTextBox(args, "tbTglN"), 2, tab);
							codierung += ConvertField(GetValueOfTextBox(args, "tbWtlN"), 2, tab);
							codierung += ConvertField(GetValueOfTextBox(args, "tbMtlN"), 2, tab);
							codierung += ConvertField(ChangeMonthAndDay(GetValueOfTextBox(args, "tbDauerY")),
								4, tab);
							codierung += ConvertField(ChangeMonthAndDay(GetValueOfTextBox(args, "tbDauerZ")),
								4, tab);
						}
						else
						{
							codierung += ConvertField("", 2, tab); codierung += ConvertField("", 2, tab); codierung += ConvertField("", 2, tab); codierung += ConvertField("", 4, tab); codierung += ConvertField("", 4, tab);
						}
					}
					// Rev4 maps pages 1, 3 and 4 to a, b and c. Page 2 has no case, so its header
					// is built with whatever barcodePage held, which is empty unless an earlier
					// block set it.
					if (args.ValidFrom.Equals(FormularDefinitions.Muster12Rev4.ValidFrom))
					{
						switch (pageNumber)
						{
							case 1:
								barcodePage = "a";
								break;
							case 3:
								barcodePage = "b";
								break;
							case 4:
								barcodePage = "c";
								break;
						}
						codierung += getStandardBarcode1(args, "12", barcodePage, "12", "Datum1", tab);
                        if (barcodeFields != null)
                        {
                            codierung += SetBarcodeValues(args, barcodeFields, tab);
                        }
                        codierung += ConvertDiagnoses(args, "dsDiagnoseA;dsDiagnoseB;dsDiagnoseC;dsDiagnoseD", 46, tab);
						if (GetValueOfRadioButton(args, "rbErst"))
							codierung += ConvertField("e", 1, tab);
						else if (GetValueOfRadioButton(args, "rbFolge"))
							codierung += ConvertField("f", 1, tab);
						codierung += ConvertField(GetValueOfCheckBox(args, "cbUnfall"), tab);
                        // The cbSER flag, which only Rev4 has, sits directly after the accident
                        // flag.
                        codierung += ConvertField(GetValueOfCheckBox(args, "cbSER"), tab);
                        codierung += ConvertFieldDatetimePicker(args, "dtDatumA", 6, tab, null, "yyMMdd");
						codierung += ConvertFieldDatetimePicker(args, "dtDatumB", 6, tab, null, "yyMMdd");
						if (GetValueOfCheckBox(args, "cbMedibox"))
						{
							codierung += ConvertField(true, tab);
							codierung += ConvertField(GetValueOfTextBox(args, "tbTglA"), 2, tab);
							codierung += ConvertField(GetValueOfTextBox(args, "tbWtlA"), 2, tab);
							codierung += ConvertField(GetValueOfTextBox(args, "tbMtlA"), 2, tab);
							codierung += ConvertField(ChangeMonthAndDay(GetValueOfTextBox(args, "tbDauerA")), 4, tab);
							codierung += ConvertField(ChangeMonthAndDay(GetValueOfTextBox(args, "tbDauerB")), 4, tab);
						}
						else
						{
							codierung += ConvertField(false, tab);
							codierung += ConvertField("", 2, tab); codierung += ConvertField("", 2, tab); codierung += ConvertField("", 2, tab); codierung += ConvertField("", 4, tab); codierung += ConvertField("", 4, tab);
						}
						if (GetValueOfCheckBox(args, "cbMedigabe"))
						{
							codierung += ConvertField(true, tab);
							codierung += ConvertField(GetValueOfTextBox(args, "tbTglB"), 2, tab);
							codierung += ConvertField(GetValueOfTextBox(args, "tbWtlB"), 2, tab);
							codierung += ConvertField(GetValueOfTextBox(args, "tbMtlB"), 2, tab);
							codierung += ConvertField(ChangeMonthAndDay(GetValueOfTextBox(args, "tbDauerC")), 4, tab);
							codierung += ConvertField(ChangeMonthAndDay(GetValueOfTextBox(args, "tbDauerD")), 4, tab);
						}
						else
						{
							codierung += ConvertField(false, tab);
							codierung += ConvertField("", 2, tab);
							codierung += ConvertField("", 2, tab);
							codierung += ConvertField("", 2, tab);
							codierung += ConvertField("", 4, tab);
							codierung += ConvertField("", 4, tab);
						}
						// In Rev4 the injection flag, preparation flag and route letter move
						// inside the checkbox test. When the box is unchecked, three one-character
						// blanks are written in their place, followed by the usual five blanks.
						if (GetValueOfCheckBox(args, "cbInjektion"))
						{
							codierung += ConvertField(GetValueOfCheckBox(args, "cbInjektion"), tab);
							codierung += ConvertField(GetValueOfCheckBox(args, "chHerrichten"), tab);
							if (GetValueOfCheckBox(args, "cbIntramuskulär") && GetValueOfCheckBox(args, "cbSubkutan"))
								codierung += ConvertField("a", 1, tab);
							else if (GetValueOfCheckBox(args, "cbIntramuskulär"))
								codierung += ConvertField("i", 1, tab);
							else if (GetValueOfCheckBox(args, "cbSubkutan"))
								codierung += ConvertField("s", 1, tab);
							codierung += ConvertField(GetValueOfTextBox(args, "tbTglC"), 2, tab);
							codierung += ConvertField(GetValueOfTextBox(args, "tbWtlC"), 2, tab);
							codierung += ConvertField(GetValueOfTextBox(args, "tbMtlC"), 2, tab);
							codierung += ConvertField(ChangeMonthAndDay(GetValueOfTextBox(args, "tbDauerE")), 4, tab);
							codierung += ConvertField(ChangeMonthAndDay(GetValueOfTextBox(args, "tbDauerF")), 4, tab);
						}

						else
						{
							codierung += ConvertField("", 1, tab);
							codierung += ConvertField("", 1, tab);
							codierung += ConvertField("", 1, tab);
							codierung += ConvertField("", 2, tab);
							codierung += ConvertField("", 2, tab);
							codierung += ConvertField("", 2, tab);
							codierung += ConvertField("", 4, tab);
							codierung += ConvertField("", 4, tab);
						}

						codierung += ConvertField(GetValueOfRadioButton(args, "rbBZEinstellung"), tab);
						codierung += ConvertField(GetValueOfRadioButton(args, "rbInsulintherapie"), tab);
						if (GetValueOfRadioButton(args, "rbBZEinstellung") || GetValueOfRadioButton(args, "rbInsulintherapie"))
						{
							codierung += ConvertField(GetValueOfTextBox(args, "tbTglD"), 2, tab);
							codierung += ConvertField(GetValueOfTextBox(args, "tbWtlD"), 2, tab);
							codierung += ConvertField(GetValueOfTextBox(args, "tbMtlD"),
								2, tab);
							codierung += ConvertField(ChangeMonthAndDay(GetValueOfTextBox(args, "tbDauerG")), 4, tab);
							codierung += ConvertField(ChangeMonthAndDay(GetValueOfTextBox(args, "tbDauerH")), 4, tab);
						}
						else
						{
							codierung += ConvertField("", 2, tab);
							codierung += ConvertField("", 2, tab);
							codierung += ConvertField("", 2, tab);
							codierung += ConvertField("", 4, tab);
							codierung += ConvertField("", 4, tab);
						}

						// Rev4 reads the both-sides button from rbBds.
						if (GetValueOfRadioButton(args, "rbRechts"))
							codierung += ConvertField("r", 1, tab);
						else if (GetValueOfRadioButton(args, "rbLinks"))
							codierung += ConvertField("l", 1, tab);
						else if (GetValueOfRadioButton(args, "rbBds"))
							codierung += ConvertField("b", 1, tab);
						codierung += ConvertField(GetValueOfCheckBox(args, "cbAnziehen"), tab);
						codierung += ConvertField(GetValueOfCheckBox(args, "cbAusziehen"), tab);
						// From Rev4 on, most groups get a one-character field before their five
						// values. If the matching cbHDPFK checkbox is set, that field is 1 and the
						// five values are written blank even if the text boxes hold data.
						// Otherwise it is blank and the values are written. A service that is not
						// selected writes the blank marker plus five blanks, six fields in all.
						if (GetValueOfCheckBox(args, "cbAnziehen") || GetValueOfCheckBox(args, "cbAusziehen"))
						{
							if (GetValueOfCheckBox(args, "cbHDPFKKomprStr"))
							{
								codierung += ConvertField("1", 1, tab);
								codierung += ConvertField("", 2, tab); codierung += ConvertField("", 2, tab); codierung += ConvertField("", 2, tab); codierung += ConvertField("", 4, tab); codierung += ConvertField("", 4, tab);
							}
							else
							{
								codierung += ConvertField("", 1, tab);
								codierung += ConvertField(GetValueOfTextBox(args, "tbTglE"), 2, tab);
								codierung += ConvertField(GetValueOfTextBox(args, "tbWtlE"), 2, tab);
								codierung += ConvertField(GetValueOfTextBox(args, "tbMtlE"), 2, tab);
								codierung += ConvertField(ChangeMonthAndDay(GetValueOfTextBox(args, "tbDauerI")), 4, tab);
								codierung += ConvertField(ChangeMonthAndDay(GetValueOfTextBox(args, "tbDauerJ")), 4, tab);
							}
						}
						else
						{
							codierung += ConvertField("", 1, tab);
							codierung += ConvertField("", 2, tab); codierung += ConvertField("", 2, tab); codierung += ConvertField("", 2, tab); codierung += ConvertField("", 4, tab); codierung += ConvertField("", 4, tab);
						}
						codierung += ConvertField(GetValueOfCheckBox(args, "cbAnlegen"), tab);
						codierung += ConvertField(GetValueOfCheckBox(args, "cbAbnehmen"), tab);
						if (GetValueOfCheckBox(args, "cbAnlegen") || GetValueOfCheckBox(args, "cbAbnehmen"))
						{
							if (GetValueOfCheckBox(args, "cbHDPFKKomprVerb"))
							{
								codierung += ConvertField("1", 1, tab);
								codierung += ConvertField("", 2, tab); codierung += ConvertField("", 2, tab); codierung += ConvertField("", 2, tab); codierung += ConvertField("", 4, tab); codierung += ConvertField("", 4, tab);
							}
							else
							{
								codierung += ConvertField("", 1, tab);
								codierung += ConvertField(GetValueOfTextBox(args, "tbTglF"), 2, tab);
								codierung += ConvertField(GetValueOfTextBox(args, "tbWtlF"), 2, tab);
								codierung += ConvertField(GetValueOfTextBox(args, "tbMtlF"), 2, tab);
								codierung += ConvertField(ChangeMonthAndDay(GetValueOfTextBox(args, "tbDauerK")), 4, tab);
								codierung += ConvertField(ChangeMonthAndDay(GetValueOfTextBox(args, "tbDauerL")), 4, tab);
							}
						}
						else
						{
							codierung += ConvertField("", 1, tab);
							codierung += ConvertField("", 2, tab); codierung += ConvertField("", 2, tab); codierung += ConvertField("", 2, tab); codierung += ConvertField("", 4, tab); codierung += ConvertField("", 4, tab);
						}
						codierung += ConvertField(GetValueOfCheckBox(args, "cbVerband"), tab);
						if (GetValueOfCheckBox(args, "cbVerband"))
						{
							if (GetValueOfCheckBox(args, "cbHDPFKStuetzVerb"))
							{
								codierung += ConvertField("1", 1, tab);
								codierung += ConvertField("", 2, tab); codierung += ConvertField("", 2, tab); codierung += ConvertField("", 2, tab); codierung += ConvertField("", 4, tab); codierung += ConvertField("", 4, tab);
							}
							else
							{
								codierung += ConvertField("", 1, tab);
								codierung += ConvertField(GetValueOfTextBox(args, "tbTglG"), 2, tab);
								codierung += ConvertField(GetValueOfTextBox(args, "tbWtlG"), 2, tab);
								codierung += ConvertField(GetValueOfTextBox(args, "tbMtlG"), 2, tab);
								codierung += ConvertField(ChangeMonthAndDay(GetValueOfTextBox(args, "tbDauerM")), 4, tab);
								codierung += ConvertField(ChangeMonthAndDay(GetValueOfTextBox(args, "tbDauerN")), 4, tab);
							}
						}
						else
						{
							codierung += ConvertField("", 1, tab);
							codierung += ConvertField("", 2, tab); codierung += ConvertField("", 2, tab); codierung += ConvertField("", 2, tab); codierung += ConvertField("", 4, tab); codierung += ConvertField("", 4, tab);
						}
						// Rev4 splits the two wound-care options. cbWvAkut gets its own group with
						// the HDPFK marker, while cbWvChronisch keeps the older five-value group
						// without a marker.
						codierung += ConvertField(GetValueOfCheckBox(args, "cbWvAkut"), tab);
						if (GetValueOfCheckBox(args, "cbWvAkut"))
						{
							if (GetValueOfCheckBox(args, "cbHDPFKWundVAkut"))
							{
								codierung += ConvertField("1", 1, tab);
								codierung += ConvertField("", 2, tab); codierung += ConvertField("", 2, tab); codierung += ConvertField("", 2, tab); codierung += ConvertField("", 4, tab); codierung += ConvertField("", 4, tab);
							}
							else
							{
								codierung += ConvertField("", 1, tab);
								codierung += ConvertField(GetValueOfTextBox(args, "tbTglH"), 2, tab);
								codierung += ConvertField(GetValueOfTextBox(args, "tbWtlH"), 2, tab);
								codierung += ConvertField(GetValueOfTextBox(args, "tbMtlH"), 2, tab);
								codierung += ConvertField(ChangeMonthAndDay(GetValueOfTextBox(args, "tbDauerO")), 4,
									tab);
								codierung += ConvertField(ChangeMonthAndDay(GetValueOfTextBox(args, "tbDauerP")), 4,
									tab);
							}
						}
						else
						{
							codierung += ConvertField("", 1, tab);
							codierung += ConvertField("", 2, tab); codierung += ConvertField("", 2, tab); codierung += ConvertField("", 2, tab); codierung += ConvertField("", 4, tab); codierung += ConvertField("", 4, tab);
						}
						codierung += ConvertField(GetValueOfCheckBox(args, "cbWvChronisch"), tab);
						if (GetValueOfCheckBox(args, "cbWvChronisch"))
						{
							codierung += ConvertField(GetValueOfTextBox(args, "tbTglI"), 2, tab);
							codierung += ConvertField(GetValueOfTextBox(args, "tbWtlI"), 2, tab);
							codierung += ConvertField(GetValueOfTextBox(args, "tbMtlI"), 2, tab);
							codierung += ConvertField(ChangeMonthAndDay(GetValueOfTextBox(args, "tbDauerQ")), 4, tab);
							codierung += ConvertField(ChangeMonthAndDay(GetValueOfTextBox(args, "tbDauerR")), 4, tab);
						}
						else
						{
							codierung += ConvertField("", 2, tab); codierung += ConvertField("", 2, tab); codierung += ConvertField("", 2, tab); codierung += ConvertField("", 4, tab); codierung += ConvertField("", 4, tab);
						}
						codierung += ConvertField(GetValueOfTextBox(args, "tbSonstigeA"), 5, tab);
						codierung += ConvertField(GetValueOfTextBox(args, "tbAnleitung"), 5, tab);
						// Rev4 takes the u or k letter from radio buttons, where the earlier
						// revisions read checkboxes.
						if (GetValueOfRadioButton(args, "rbUnterstuetzung"))
							codierung += ConvertField("u", 1, tab);
						else if (GetValueOfRadioButton(args, "rbKHVermeidung"))
							codierung += ConvertField("k", 1, tab);
						// Basic care and household care in Rev4 both use the marker form, with
						// cbHDPFKGrundpflege and cbHDPFKHwV.
						codierung += ConvertField(GetValueOfCheckBox(args, "cbGrundpflege"), tab);
						if (GetValueOfCheckBox(args, "cbGrundpflege"))
						{
							if (GetValueOfCheckBox(args, "cbHDPFKGrundpflege"))
							{
								codierung += ConvertField("1", 1, tab);
								codierung += ConvertField("", 2, tab); codierung += ConvertField("", 2, tab); codierung += ConvertField("", 2, tab); codierung += ConvertField("", 4, tab); codierung += ConvertField("", 4, tab);
							}
							else
							{
								codierung += ConvertField("", 1, tab);
								codierung += ConvertField(GetValueOfTextBox(args, "tbTglM"), 2, tab);
								codierung += ConvertField(GetValueOfTextBox(args, "tbWtlM"), 2, tab);
								codierung += ConvertField(GetValueOfTextBox(args, "tbMtlM"), 2, tab);
								codierung += ConvertField(ChangeMonthAndDay(GetValueOfTextBox(args, "tbDauerW")), 4, tab);
								codierung += ConvertField(ChangeMonthAndDay(GetValueOfTextBox(args, "tbDauerX")), 4, tab);
							}
						}
						else
						{
							codierung += ConvertField("", 1, tab);
							codierung += ConvertField("", 2, tab); codierung += ConvertField("", 2, tab); codierung += ConvertField("", 2, tab); codierung += ConvertField("", 4, tab); codierung += ConvertField("", 4, tab);
						}
						codierung += ConvertField(GetValueOfCheckBox(args, "cbVersorgung"), tab);
						if (GetValueOfCheckBox(args, "cbVersorgung"))
						{
							if (GetValueOfCheckBox(args, "cbHDPFKHwV"))
							{
								codierung += ConvertField("1", 1, tab);
								codierung += ConvertField("", 2, tab); codierung += ConvertField("", 2, tab); codierung += ConvertField("", 2, tab); codierung += ConvertField("", 4, tab); codierung += ConvertField("", 4, tab);
							}
							else
							{
								codierung += ConvertField("", 1, tab);
								codierung += ConvertField(GetValueOfTextBox(args, "tbTglN"), 2, tab);
								codierung += ConvertField(GetValueOfTextBox(args, "tbWtlN"), 2, tab);
								codierung += ConvertField(GetValueOfTextBox(args, "tbMtlN"), 2, tab);
								codierung += ConvertField(ChangeMonthAndDay(GetValueOfTextBox(args, "tbDauerY")), 4,
									tab);
								codierung += ConvertField(ChangeMonthAndDay(GetValueOfTextBox(args, "tbDauerZ")), 4,
									tab);
							}
						}
						else
						{
							codierung += ConvertField("", 1, tab);
							codierung += ConvertField("", 2, tab); codierung += ConvertField("", 2, tab); codierung += ConvertField("", 2, tab); codierung += ConvertField("", 4, tab); codierung += ConvertField("", 4, tab);
						}
					}
				}
				#endregion

				#region Muster 13
				// This block assigns the header, which drops anything earlier blocks appended. It
				// then writes fields read directly from controls and does not use the
				// barcodeFields definitions.
				if (args.UniqueName.Equals(_HeilmittelMuster13Neu))
				{
					codierung = getStandardBarcode1(args, "13", "", "10", "Datum", tab);
					// The five therapy radio buttons are passed in a fixed order, and the int
					// result is written as one character.
					int n = getGroupValueOfRadioButton(args,
						new[] { "HAPhysiotherapie", "HAPodologie", "HASSSSTherapie", "HAErgotherapie", "HAErnaehrung" });
					codierung += ConvertField(n, 1, tab);
					// Two ICD fields with size 10 each, both passing an extra true to
					// ConvertDiagnoses. The diagnosis group from a grid combo box follows with
					// size 3.
					codierung += ConvertDiagnoses(args, "diagnoseICD", 10, tab, true);
					codierung += ConvertDiagnoses(args, "diagnoseICD2", 10, tab, true);
					codierung += ConvertField(GetValueOfGridComboBox(args, "Diagnosegruppe", true), 3, tab);
					// The three checkboxes become a string of their letters in a, b, c order.
					// cbLSa and cbLSc checked give ac, all three give abc, and none gives an empty
					// field. Size 3 holds every combination.
					bool lsa = GetValueOfCheckBox(args, "cbLSa"),
						lsb = GetValueOfCheckBox(args, "cbLSb"),
						lsc = GetValueOfCheckBox(args, "cbLSc");
					var ls = new System.Text.StringBuilder();
					if (lsa) ls.Append("a");
					if (lsb) ls.Append("b");
					if (lsc) ls.Append("c");
					codierung += ConvertField(ls.ToString(), 3, tab);
					if (GetValueOfCheckBox(args, "LSpatientenIndividuell"))
						codierung += ConvertField(1, 1, tab);
					else
						codierung += ConvertField("", 1, tab);
					// Three remedies and one supplementary remedy are written as pairs: a name
					// with size 51, then a unit count with size 3.
					codierung += ConvertField(GetValueOfTextBox(args, "Heilmittel1"), 51, tab);
					codierung += ConvertField(GetValueOfTextBox(args, "Behandlungseinheiten1"), 3, tab);
					codierung += ConvertField(GetValueOfTextBox(args, "Heilmittel2"), 51, tab);
					codierung += ConvertField(GetValueOfTextBox(args, "Behandlungseinheiten2"), 3, tab);
					codierung += ConvertField(GetValueOfTextBox(args, "Heilmittel3"), 51, tab);
					codierung += ConvertField(GetValueOfTextBox(args, "Behandlungseinheiten3"), 3, tab);
					codierung += ConvertField(GetValueOfTextBox(args, "ErgaenzendesHeilmittel"), 51, tab);
					codierung += ConvertField(GetValueOfTextBox(args, "BehandlungseinheitenErgaenzend"), 3, tab);
					// The therapy frequency combo box value is written with size argument 15.
					codierung += ConvertField(GetValueOfComboBox(args, "Therapiefrequenz"), 15, tab);
					if (GetValueOfCheckBox(args, "Therapiebericht"))
						codierung += ConvertField(1, 1, tab);
					else
						codierung += ConvertField("", 1, tab);
					// Unlike the neighbouring flags, the home-visit flag writes 0 rather than a
					// blank when HausbesuchJa is not selected.
					if (GetValueOfRadioButton(args, "HausbesuchJa"))
						codierung += ConvertField(1, 1, tab);
					else
						codierung += ConvertField(0, 1, tab);
					if (GetValueOfCheckBox(args, "DringlicherBehandlungsbedarf"))
						codierung += ConvertField(1, 1, tab);
					else
						codierung += ConvertField("", 1, tab);
				}
				#endregion

				#region Muster 13Phys
				// These physiotherapy and podiatry variants assign a header with value 07 and then
				// rely only on definition-driven values.
				if (args.UniqueName.Equals(_HeilmittelPhys) ||
					args.UniqueName.Equals(_HeilmittelPhysNew) ||
					args.UniqueName.Equals(_HeilmittelPodoNew))
				{
					codierung = getStandardBarcode1(args, "13", "", "07", "Datum", tab);
                    if (barcodeFields != null)
                    {
                        codierung += SetBarcodeValues(args, barcodeFields, tab);
                    }
                }
				#endregion

				#region Muster 13PhysWELDELOR
				// The WELDELOR physiotherapy variants use the same pattern with value 05.
				if (args.UniqueName.Equals(_HeilmittelPhysWELDELOR) ||
					args.UniqueName.Equals(_HeilmittelPhysWELDELOR20130401) ||
					args.UniqueName.Equals(_HeilmittelPhysWELDELOR20141001) ||
					args.UniqueName.Equals(_HeilmittelPhysWELDELOR20160701))
				{
					codierung = getStandardBarcode1(args, "13", "", "05", "Datum", tab);
                    if (barcodeFields != null)
                    {
                        codierung += SetBarcodeValues(args, barcodeFields, tab);
                    }
                }
				#endregion

				#region Muster 13PodoWELDELOR
				// The PODOHAEVG variants use the same header arguments as the block above: 13, no
				// page letter and 05.
				if (args.UniqueName.Equals(_HeilmittelPODOHAEVG) ||
					args.UniqueName.Equals(_HeilmittelPODOHAEVG20130401) ||
					args.UniqueName.Equals(_HeilmittelPODOHAEVG20141001) ||
					args.UniqueName.Equals(_HeilmittelPODOHAEVG20160701))
				{
					codierung = getStandardBarcode1(args, "13", "", "05", "Datum", tab);
                    if (barcodeFields != null)
                    {
                        codierung += SetBarcodeValues(args, barcodeFields, tab);
                    }
                }
				#endregion

				#region Muster 14
				// Muster 14 follows the same pattern as Muster 13Phys, with form code 14.
				if (args.UniqueName.Equals(_HeilmittelLogo) ||
					args.UniqueName.Equals(_HeilmittelLogoNew))
				{
					codierung = getStandardBarcode1(args, "14", "", "07", "Datum", tab);
                    if (barcodeFields != null)
                    {
                        codierung += SetBarcodeValues(args, barcodeFields, tab);
                    }
                }
				#endregion

				#region Muster 14WELDELOR
				// The WELDELOR variants of Muster 14 use value 05.
				if (args.UniqueName.Equals(_HeilmittelLogoWELDELOR) ||
					args.UniqueName.Equals(_HeilmittelLogoWELDELOR20130401) ||
					args.UniqueName.Equals(_HeilmittelLogoWELDELOR20141001) ||
					args.UniqueName.Equals(_HeilmittelLogoWELDELOR20160701))
				{
					codierung = getStandardBarcode1(args, "14", "", "05", "Datum", tab);
                    if (barcodeFields != null)
                    {
                        codierung += SetBarcodeValues(args, barcodeFields, tab);
                    }
                }
				#endregion

				#region Muster 15
				// After the header and the definition-driven values, a side letter r, l or b
				// follows from three radio buttons. Nothing is written when none is selected.
				if (args.UniqueName.Equals(FormularDefinitions.Muster15.UniqueName))
				{
					codierung = getStandardBarcode1(args, "15", string.Empty, "08", "Datum", tab);
                    if (barcodeFields != null)
                    {
                        codierung += SetBarcodeValues(args, barcodeFields, tab);
                    }

                    if (GetValueOfRadioButton(args, "rechts")) codierung += ConvertField("r", 1, tab);
					else if (GetValueOfRadioButton(args, "links")) codierung += ConvertField("l", 1, tab);
					else if (GetValueOfRadioButton(args, "beiderseits")) codierung += ConvertField("b", 1, tab);
				}
				#endregion

				#region Muster 18
				// Muster 18 follows the same pattern, with code 18 and value 07.
				if (args.UniqueName.Equals(_HeilmittelErgo) ||
					args.UniqueName.Equals(_HeilmittelErgoNew))
				{
					codierung = getStandardBarcode1(args, "18", "", "07", "Datum", tab);
                    if (barcodeFields != null)
                    {
                        codierung += SetBarcodeValues(args, barcodeFields, tab);
                    }
                }
				#endregion

				#region Muster 18WELDELOR
				// The WELDELOR variants of Muster 18 use value 05.
				if (args.UniqueName.Equals(_HeilmittelErgoWELDELOR) ||
					args.UniqueName.Equals(_HeilmittelErgoWELDELOR20130401) ||
					args.UniqueName.Equals(_HeilmittelErgoWELDELOR20141001) ||
					args.UniqueName.Equals(_HeilmittelErgoWELDELOR20160701))
				{
					codierung = getStandardBarcode1(args, "18", "", "05", "Datum", tab);
                    if (barcodeFields != null)
                    {
                        codierung += SetBarcodeValues(args, barcodeFields, tab);
                    }
                }
				#endregion

				#region Muster 19
				// Muster 19 maps page 1 to b and page 2 to a, like Muster 2. The third header
				// argument is fixed at 11.
				if (args.UniqueName.Equals(_NotfallVertretung) ||
					args.UniqueName.Equals(_NotfallVertretung20141001))
				{
					string barcodeValue = "11";
					switch (pageNumber)
					{
						case 1:
							barcodePage = "b";
							break;
						case 2:
							barcodePage = "a";
							break;
					}
					codierung = getStandardBarcode1(args, "19", barcodePage, barcodeValue, "Datum", tab);
					// The three-way radio group gives one character, followed by the accident
					// checkbox.
					int n = getGroupValueOfRadioButton(args, new[] { "ärztlicherNotfalldienst", "UrlaubsKrankheitsVertretung", "Notfall" });
					codierung += ConvertField(n, 1, tab);
					codierung += ConvertField(GetValueOfCheckBox(args, "Unfall"), tab);
					
					// Gender is written with the extra flag true. SetBarcodeValues also gets an
					// extra true here, as in Muster 21 and the youth-examination block.
					Beo.PatientManagement.Patient patient = args.BindingContext.Get<Beo.PatientManagement.Patient>();
					codierung += ConvertField(patient.Gender, 1, tab, true);
                    if (barcodeFields != null)
                    {
                        codierung += SetBarcodeValues(args, barcodeFields, tab, true);
                    }
                    // The three Befunde text boxes, with size argument 80, are encoded only on
                    // page 1.
                    if (pageNumber == 1)
					{
						codierung += ConvertFields(args, "Befunde1" + ";" + "Befunde2" + ";" + "Befunde3", 80, tab);
					}
				}
				#endregion

				#region Muster 20
				// Muster 20 writes nothing for pages other than 2 and 3: barcodePage stays empty,
				// the Length check fails and codierung is left alone.
				if (args.UniqueName.Equals(_WiedereingliederungsPlan) ||
				    args.UniqueName.Equals(_WiedereingliederungsPlan20141001) ||
					args.UniqueName.Equals(_WiedereingliederungsPlan20190101))
				{
					switch (pageNumber)
					{
						case 2:
							barcodePage = "b";
							break;
						case 3:
							// On page 3 the form's own Datum control decides. A date on or after 1
							// July 2023 clears the page letter, so page 3 also produces nothing.
							// An earlier or missing date gives c. For example, Datum 15 June 2023
							// gives c, and Datum 1 July 2023 gives no output.
							DateTime? fDate = GetValueOfDateTimePicker(args, "Datum");
							if ((fDate.HasValue) && (fDate.Value >= new DateTime(2023, 7, 1)))
							{
								barcodePage = string.Empty;
							}
							else
							{
								barcodePage = "c";
							}

							break;
					}
					if (barcodePage.Length > 0)
					{
						codierung = getStandardBarcode1(args, "20", barcodePage, "08", "Datum", tab);
                        if (barcodeFields != null)
                        {
                            codierung += SetBarcodeValues(args, barcodeFields, tab);
                        }
                    }
				}
				#endregion

				#region Muster 21
				// Three names map to two layouts selected by ValidFrom. A matching name whose
				// ValidFrom equals neither the Rev2 nor the Rev3 date produces nothing here. Both
				// layouts pass an extra true to SetBarcodeValues.
				if (args.UniqueName.Equals(FormularDefinitions.Muster21Rev2.UniqueName) ||
				    args.UniqueName.Equals(FormularDefinitions.Muster21Rev3.UniqueName) ||
				    args.UniqueName.Equals(_Muster21Rev3_20240701))
				{
					if (args.ValidFrom.Equals(FormularDefinitions.Muster21Rev2.ValidFrom))
					{
						codierung = getStandardBarcode1(args, "21", string.Empty, "07", "Datum", tab);
                        if (barcodeFields != null)
                        {
                            codierung += SetBarcodeValues(args, barcodeFields, tab, true);
                        }
                    }
					else if (args.ValidFrom.Equals(FormularDefinitions.Muster21Rev3.ValidFrom))
					{
						codierung = getStandardBarcode1(args, "21", string.Empty, "09", "Datum", tab);
                        if (barcodeFields != null)
                        {
                            codierung += SetBarcodeValues(args, barcodeFields, tab, true);
                        }
                    }
				}
				#endregion

				#region Muster 26
				// Muster 26 maps pages 1 to 3 onto a, b and c. Any other page leaves barcodePage
				// unchanged, normally empty, and is then skipped by the Length check.
				if (args.UniqueName.Equals(FormularDefinitions.Muster26.UniqueName))
				{
					switch (pageNumber)
					{
						case 1:
							barcodePage = "a";
							break;
						case 2:
							barcodePage = "b";
							break;
						case 3:
							barcodePage = "c";
							break;
					}
					if (barcodePage.Length > 0)
					{
						codierung = getStandardBarcode1(args, "26", barcodePage, "08", "Datum", tab);
                        if (barcodeFields != null)
                        {
                            codierung += SetBarcodeValues(args, barcodeFields, tab);
                        }
                    }
                }
				#endregion

				#region Muster 27
				// Muster 27 uses the same page mapping and skip rule as Muster 26.
				if (args.UniqueName.Equals(FormularDefinitions.Muster27.UniqueName))
				{
					switch (pageNumber)
					{
						case 1:
							barcodePage = "a";
							break;
						case 2:
							barcodePage = "b";
							break;
						case 3:
							barcodePage = "c";
							break;
					}
					if (barcodePage.Length > 0)
					{
						codierung = getStandardBarcode1(args, "27", barcodePage, "08", "Datum", tab);
                        if (barcodeFields != null)
                        {
                            codierung += SetBarcodeValues(args, barcodeFields, tab);
                        }
                    }
                }
				#endregion

				#region Muster 28
				// Muster 28 uses the same page mapping and skip rule as Muster 26.
				if (args.UniqueName.Equals(FormularDefinitions.Muster28.UniqueName))
				{
					switch (pageNumber)
					{
						case 1:
							barcodePage = "a";
							break;
						case 2:
							barcodePage = "b";
							break;
						case 3:
							barcodePage = "c";
							break;
					}
					if (barcodePage.Length > 0)
					{
						codierung = getStandardBarcode1(args, "28", barcodePage, "08", "Datum", tab);
                        if (barcodeFields != null)
                        {
                            codierung += SetBarcodeValues(args, barcodeFields, tab);
                        }
                    }
                }
				#endregion

				#region GU Jugenduntersuchung
				// The youth-examination header is built by hand: 30, a blank one-character field,
				// 03 and a blank field with size 13. Only definition-driven values follow.
				if (args.UniqueName.Equals(_GesundheitsUntersuchung))
				{
					codierung = ConvertField("30", 2, tab);
					codierung += ConvertField("", 1, tab);
					codierung += ConvertField("03", 2, tab);
					codierung += ConvertField("", 13, tab);
                    if (barcodeFields != null)
                    {
                        codierung += SetBarcodeValues(args, barcodeFields, tab, true);
                    }
                }
				#endregion

				#region Muster 36
				// Muster 36 is a single page with value 05.
				if (args.UniqueName.Equals(FormularDefinitions.Muster36.UniqueName))
				{
					codierung = getStandardBarcode1(args, "36", "", "05", "Datum", tab);
                    if (barcodeFields != null)
                    {
                        codierung += SetBarcodeValues(args, barcodeFields, tab);
                    }
                }
				#endregion

				#region Muster 39    30_39
				// Pages 1, 2 and 3 map to d, b and a. The header is built by hand (39, page
				// letter, 07, blank 13), followed by patient data, getBSNRLANr and the date.
				// Unlike most nearby blocks, it appends with +=.
				if (args.UniqueName.Equals(_KrebsFruehErkennungF) ||
					args.UniqueName.Equals(_KrebsFruehErkennungF20141001))
				{
					switch (pageNumber)
					{
						case 1:
							barcodePage = "d";
							break;
						case 2:
							barcodePage = "b";
							break;
						case 3:
							barcodePage = "a";
							break;
					}
					codierung += ConvertField("39", 2, tab);
					codierung += ConvertField(barcodePage, 1, tab);
					codierung += ConvertField("07", 2, tab);
					codierung += ConvertField("", 13, tab);
					codierung += getPatientDataTyp1(args, tab, true, true);
					codierung += getBSNRLANr(args, tab, true);
					codierung += ConvertFieldDatetimePicker(args, "Datum", 8, tab);
					codierung += getPatientDataTyp2(args, tab);

					// Only pages 1 and 2 carry the two-digit birth year. The label's last two
					// characters are taken, so 1975 becomes 75, and an empty label is written as
					// it is.
					if (pageNumber == 1 || pageNumber == 2)
					{
						string jahr = GetValueOfLabel(args, "geburtsjahr");
						if (!string.IsNullOrEmpty(jahr))
						{
							jahr = jahr.Substring(jahr.Length - 2, 2);
						}

						codierung += ConvertField(jahr, 2, tab);
					}
                    if (barcodeFields != null)
                    {
                        codierung += SetBarcodeValues(args, barcodeFields, tab);
                    }
					if (pageNumber==1 || pageNumber==2){
						var texte = "";
						// Pages 1 and 2 also carry one 60-size text listing the ICD codes of two
						// diagnosis selectors and the contents of two text boxes, joined by comma
						// and space. Empty or null sources are skipped, so no separator appears at
						// the start. For example, only diagnoseSel2 with code C and diagnose1 with
						// text T gives C, T.
						Diagnosis diag = GetValueOfDiagnosisSelector(args, "diagnoseSel1");
						if (diag != null)
						{
							texte += diag.IcdCode;
						}
						diag = GetValueOfDiagnosisSelector(args, "diagnoseSel2");
						if (diag != null)
						{
							texte += (texte.Length > 0 ? ", " : "") + diag.IcdCode;
						}
						var diag1 = GetValueOfTextBox(args, "diagnose1");
						if (diag1.Length > 0)
						{
							texte += (texte.Length > 0 ? ", " : "") + diag1;
						}
						var diag2 = GetValueOfTextBox(args, "diagnose2");
						if (diag2.Length > 0)
						{
							texte += (texte.Length > 0 ? ", " : "") + diag2;
						}

						codierung += ConvertField(texte, 60, tab);

                        // Each pair of text boxes becomes value/value, so 130 and 85 give 130/85.
                        // If either box is empty a blank field is written, so the second pair
                        // keeps its position. texte and diag2 are reused here as temporaries.
                        texte = GetValueOfTextBox(args, "rr11");
                        diag2 = GetValueOfTextBox(args, "rr12");
                        if (!string.IsNullOrEmpty(texte) && !string.IsNullOrEmpty(diag2))
                        {
                            codierung += ConvertField(texte + "/" + diag2, 7, tab);
                        }
                        else
                        {
                            codierung += ConvertField(string.Empty, 7, tab);
                        }


                        texte = GetValueOfTextBox(args, "rr21");
                        diag2 = GetValueOfTextBox(args, "rr22");
                        if (!string.IsNullOrEmpty(texte) && !string.IsNullOrEmpty(diag2))
                        {
                            codierung += ConvertField(texte + "/" + diag2, 7, tab);
                        }
                        else
                        {
                            codierung += ConvertField(string.Empty, 7, tab);
                        }
					}
				}
				#endregion

				#region Muster 39 30_39
				// The cervical variants map pages 1 and 2 to a and b, and other pages write
				// nothing. The header uses 11, and getPatientDataTyp2 is called with false and
				// true.
				if (args.UniqueName.Equals(_KrebsFruehErkennungZervixKarzinom) ||
					args.UniqueName.Equals(_KrebsFruehErkennungZervixKarzinom20210101))
				{
					switch (pageNumber)
					{
						case 1:
							barcodePage = "a";
							break;
						case 2:
							barcodePage = "b";
							break;
					}
					if (barcodePage.Length > 0)
					{
						codierung += ConvertField("39", 2, tab);
						codierung += ConvertField(barcodePage, 1, tab);
						codierung += ConvertField("11", 2, tab);
						codierung += ConvertField("", 13, tab);
						codierung += getPatientDataTyp1(args, tab, true, true);
						codierung += getBSNRLANr(args, tab, true);
						codierung += ConvertFieldDatetimePicker(args, "Datum", 8, tab);
						codierung += getPatientDataTyp2(args, tab, false, true);

                        if (barcodeFields != null)
                        {
                            codierung += SetBarcodeValues(args, barcodeFields, tab);
                        }
                    }
				}
				#endregion

				#region Muster 52 , 52 Rev 1
				// Muster 52 and its Rev 1 share one header with value 08.
				if (args.UniqueName.Equals(FormularDefinitions.Muster52.UniqueName) ||
					args.UniqueName.Equals(FormularDefinitions.Muster52Rev1.UniqueName))
				{
					codierung = getStandardBarcode1(args, "52", "", "08", "Datum", tab);
                    if (barcodeFields != null)
                    {
                        codierung += SetBarcodeValues(args, barcodeFields, tab);
                    }
                }
				#endregion

				#region Muster 55 Rev 1
				// Muster 55 Rev 1 reads its header date from lblDatum.
				if (args.UniqueName.Equals(FormularDefinitions.Muster55Rev1.UniqueName))
				{
					codierung = getStandardBarcode1(args, "55", "", "05", "lblDatum", tab);
                    if (barcodeFields != null)
                    {
                        codierung += SetBarcodeValues(args, barcodeFields, tab);
                    }
                }
				#endregion

				#region Muster 56 , 56 Rev 1
				// For both Muster 56 entries, the name and the exact ValidFrom must match. They
				// differ only in the value, 07 versus 09.
				if (args.UniqueName.Equals(FormularDefinitions.Muster56.UniqueName))
				{
					if (args.ValidFrom.Equals(FormularDefinitions.Muster56.ValidFrom))
					{
						codierung = getStandardBarcode1(args, "56", "", "07", "Datum", tab);
                        if (barcodeFields != null)
                        {
                            codierung += SetBarcodeValues(args, barcodeFields, tab);
                        }
                    }
                }
				if (args.UniqueName.Equals(FormularDefinitions.Muster56Rev1.UniqueName))
				{
					if (args.ValidFrom.Equals(FormularDefinitions.Muster56Rev1.ValidFrom))
					{
						codierung = getStandardBarcode1(args, "56", "", "09", "Datum", tab);
                        if (barcodeFields != null)
                        {
                            codierung += SetBarcodeValues(args, barcodeFields, tab);
                        }
                    }
                }
				#endregion

				#region Muster 60  /  Muster 60 vordrcker.2 Rev.2 , 60 vordrcker.2 Rev.3, 60 vordrcker.2 Rev.4
				// The Muster 60 variants pass 61 as the code, with page text Ab. ValidFrom picks
				// the value 03, 05 or 07 and the date control Datum or dtDatum02. A matching name
				// with any other ValidFrom writes nothing.
				if (args.UniqueName.Equals(_AntragEinleitungReha) ||
				    args.UniqueName.Equals(_AntragEinleitungReha20160401) ||
				    args.UniqueName.Equals(_AntragEinleitungReha20200401) ||
				    args.UniqueName.Equals(_AntragEinleitungReha20220701))
				{
					if (args.ValidFrom.Equals(FormularDefinitions.Muster60Rev2.ValidFrom))
					{ 
						codierung = getStandardBarcode1(args, "61", "Ab", "03", "Datum", tab);
                        if (barcodeFields != null)
                        {
                            codierung += SetBarcodeValues(args, barcodeFields, tab);
                        }
                    }
					else if (args.ValidFrom.Equals(FormularDefinitions.Muster60Rev3.ValidFrom))
					{
						codierung = getStandardBarcode1(args, "61", "Ab", "05", "dtDatum02", tab);
                        if (barcodeFields != null)
                        {
                            codierung += SetBarcodeValues(args, barcodeFields, tab);
                        }
                    }
					else if (args.ValidFrom.Equals(FormularDefinitions.Muster60Rev4.ValidFrom))
					{
						codierung = getStandardBarcode1(args, "61", "Ab", "07", "dtDatum02", tab);
                        if (barcodeFields != null)
                        {
                            codierung += SetBarcodeValues(args, barcodeFields, tab);
                        }
                    }
                }
				#endregion

				#region Muster 61  /  Muster 61 vordrcker.2 Rev.2, 61 vordrcker.2 Rev.3, 61 vordrcker.2 Rev.4
				// The Muster 61 variants also pass 61, with Da for Rev2 and Rev3 and Ea for Rev4,
				// and read the date from dtdDatum01. Five names are listed, but only three
				// ValidFrom values produce output.
				if (args.UniqueName.Equals(_VerordnungMedReha) ||
					args.UniqueName.Equals(_VerordnungMedReha20141001) ||
					args.UniqueName.Equals(_VerordnungMedReha20160401) ||
					args.UniqueName.Equals(_VerordnungMedReha20200401) ||
					args.UniqueName.Equals(_VerordnungMedReha20220701))
				{
					if (args.ValidFrom.Equals(FormularDefinitions.Muster61Rev2.ValidFrom))
				    { 
						codierung = getStandardBarcode1(args, "61", "Da", "03", "dtdDatum01", tab);
                        if (barcodeFields != null)
                        {
                            codierung += SetBarcodeValues(args, barcodeFields, tab);
                        }
                    }
					else if (args.ValidFrom.Equals(FormularDefinitions.Muster61Rev3.ValidFrom))
					{
						codierung = getStandardBarcode1(args, "61", "Da", "05", "dtdDatum01", tab);
                        if (barcodeFields != null)
                        {
                            codierung += SetBarcodeValues(args, barcodeFields, tab);
                        }
                    }
					else if (args.ValidFrom.Equals(FormularDefinitions.Muster61Rev4.ValidFrom))
					{
						codierung = getStandardBarcode1(args, "61", "Ea", "07", "dtdDatum01", tab);
                        if (barcodeFields != null)
                        {
                            codierung += SetBarcodeValues(args, barcodeFields, tab);
                        }
                    }
                }
				#endregion

				#region Muster 63  vordr.2 rev.2
				// Muster 63 maps pages 1, 3, 4 and 5 to a, b, c and d. Page 2 has no case and is
				// skipped while barcodePage is still empty.
				if (args.UniqueName.Equals(FormularDefinitions.Muster63.UniqueName))
				{
					switch (pageNumber)
					{
						case 1:
							barcodePage = "a";
							break;
						case 3:
							barcodePage = "b";
							break;
						case 4:
							barcodePage = "c";
							break;
						case 5:
							barcodePage = "d";
							break;
					}
					if (barcodePage.Length > 0)
					{
						codierung = getStandardBarcode1(args, "63", barcodePage, "07", "Datum", tab);
                        if (barcodeFields != null)
                        {
                            codierung += SetBarcodeValues(args, barcodeFields, tab);
                        }
                    }
                }
				#endregion

				#region Muster 64
				// Muster 64 uses the two-character page text Ba with value 04.
				if (args.UniqueName.Equals(FormularDefinitions.Muster64.UniqueName))
				{
					codierung = getStandardBarcode1(args, "64", "Ba", "04", "Datum", tab);
                    if (barcodeFields != null)
                    {
                        codierung += SetBarcodeValues(args, barcodeFields, tab);
                    }
                }
				#endregion

				#region Muster 65
				// Muster 65 uses page letter a with value 04.
				if (args.UniqueName.Equals(FormularDefinitions.Muster65.UniqueName))
				{
					codierung = getStandardBarcode1(args, "65", "a", "04", "Datum", tab);
                    if (barcodeFields != null)
                    {
                        codierung += SetBarcodeValues(args, barcodeFields, tab);
                    }
                }
				#endregion

				#region Muster 070E DMP_TE_All
				// The DMP block passes the four-character code 070E. It then writes a case-number
				// text with size 7 and a blank field with size 9, followed by one-character
				// program markers.
				if (args.UniqueName.Equals(FormularDefinitions.DMP_TE_All.UniqueName))
				{
					codierung = getStandardBarcode1(args, "070E", "a", "01", "Datum", tab);
					string fallnummer = GetValueOfTextBox(args, "tbFallnummer");
					codierung += ConvertField(fallnummer, 7, tab);
					codierung += ConvertField(string.Empty, 9, tab);

					var rbDM1 = GetValueOfRadioButton(args, "rbDM1");
					var rbDM2 = GetValueOfRadioButton(args, "rbDM2");
					// Each pair of mutually exclusive radio buttons gives 1, 2 or blank: rbDM1 is
					// 1 and rbDM2 is 2, rbKHK is 1 and rbHI is 2. rbAsthma is 1 and rbCOPD is 2,
					// the reverse of the order they are read in. If both buttons of a pair are
					// set, the one tested first wins.
					codierung += ConvertField(rbDM1 ? "1" : (rbDM2 ? "2" : ""), 1, tab);

					var rbKHK = GetValueOfRadioButton(args, "rbKHK");
					var rbHI = GetValueOfRadioButton(args, "rbHI");
					codierung += ConvertField(rbKHK ? "1" : (rbHI ? "2" : ""), 1, tab);

					var rbCOPD = GetValueOfRadioButton(args, "rbCOPD");
					var rbAsthma = GetValueOfRadioButton(args, "rbAsthma");
					codierung += ConvertField(rbAsthma ? "1" : (rbCOPD ? "2" : ""), 1, tab);

					// Each further program checkbox writes 1 or a blank in its fixed position.
					var cbBrak = GetValueOfCheckBox(args, "cbBRK");
					codierung += ConvertField(cbBrak ? "1" : "", 1, tab);

					var cbDepr = GetValueOfCheckBox(args, "cbDepr");
					codierung += ConvertField(cbDepr ? "1" : "", 1, tab);

					var cbRheuma = GetValueOfCheckBox(args, "cbRheuma");
					codierung += ConvertField(cbRheuma ? "1" : "", 1, tab);

					var cbRuecken = GetValueOfCheckBox(args, "cbRuecken");
					codierung += ConvertField(cbRuecken ? "1" : "", 1, tab);

					var cbOsteoporose = GetValueOfCheckBox(args, "cbOsteoporose");
					codierung += ConvertField(cbOsteoporose ? "1" : "", 1, tab);
				}
				#endregion
			}
			#endregion

			// Runs only for non-empty text, so the null-args and no-match cases return an empty
			// string untouched. Since tab is always true, the test comes down to the length check.
			if ((tab == true) &&
				(codierung.Length > 0))
				codierung = CutOffLastTab(codierung);
			// Returns either the empty string or the payload after CutOffLastTab.
			return codierung;
		}
		#endregion
	}
}
