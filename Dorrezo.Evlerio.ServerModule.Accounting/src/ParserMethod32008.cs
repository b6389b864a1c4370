/*
 * Turns accounting data for one cost center into PackageData records built from field keys: header
 * and trailer records (Adt0/Adt9, Con0/Con9), a practice record (Besa), and one record per schein.
 * Each of Parse0101 to Parse0104 first runs ParseCommonPackages, which adds patient and card
 * fields, schein and insurance fields, services, diagnoses and permanent diagnoses in that order.
 * It then sets the record type and adds the fields for its kind of schein. Every field goes
 * through the base class's NewPackage, whose returned entry can be passed back in as the parent of
 * nested fields. Cost-center and config data are read from base-class members, and Parse3000
 * throws on a malformed insurance number, which aborts that schein.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Dorrezo.Evlerio.Beo.Accounting.KVDT;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.DataExchange.Xdt;
using Dorrezo.Evlerio.DataExchange.Xdt.Enums;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{
    /// <summary>
    /// Overrides of AbstractParserMethod; apart from the constant below it keeps no state of its
    /// own, so everything shared comes from base-class members.
    /// </summary>
    internal class ParserMethod32008 : AbstractParserMethod
    {
        /// <summary>
        /// Written as the Kartentyp value in Parse3000 for any card whose type is not
        /// KVKCardType.KVK; KVK cards get no Kartentyp field at all.
        /// </summary>
        private const string _EgkFlag = "1";

        /// <summary>
        /// Only forwards both arguments to the base constructor; nothing else is set up here.
        /// </summary>
        public ParserMethod32008(AccountingConfig config, CostCenter costCenter)
            : base(config, costCenter)
        {
        }

        /// <summary>
        /// Trailer record with no fields; only its type is set.
        /// </summary>
        internal override PackageData ParseAdt9()
        {
            return new PackageData { Type = PackageDataType.Adt9 };
        }

        /// <summary>
        /// Header record built from adt0Info, the accounting config and the BSNR-derived recipient.
        /// </summary>
        internal override PackageData ParseAdt0(Adt0Information adt0Info)
        {
            var result = new PackageData();
            result.Type = PackageDataType.Adt0;

            NewPackage(result, FieldKey.KbvPruefnummer, adt0Info.KbvNumber);
            NewPackage(result, FieldKey.Software, adt0Info.FK9212);
            NewPackage(result, FieldKey.Empfaenger, GetEmpfaenger9102FromBSNR());
            NewPackage(result, FieldKey.Version, adt0Info.Fk0102);
            NewPackage(result, FieldKey.CopyrightHoldername, adt0Info.Fk0121);
            NewPackage(result, FieldKey.Kundendaten, adt0Info.Fk0122);
            NewPackage(result, FieldKey.SoftwareId, adt0Info.Fk0123);
            NewPackage(result, FieldKey.KundennummerNutzer, adt0Info.Fk0124);
            // The four fields 0125, 0111, 0131 and 0132 are added only when non-empty; every other
            // value is passed to NewPackage even when null or empty.
            if (!String.IsNullOrEmpty(adt0Info.Fk0125))
            {
                NewPackage(result, FieldKey.KundennummerHersteller, adt0Info.Fk0125);
            }
            if (!String.IsNullOrEmpty(adt0Info.Fk0111))
            {
                NewPackage(result, FieldKey.VersionKvSafenet, adt0Info.Fk0111);
            }
            NewPackage(result, FieldKey.CopyrightKvSafenet, adt0Info.Fk0126);
            NewPackage(result, FieldKey.KvSafenetKundendaten, adt0Info.Fk0127);
            NewPackage(result, FieldKey.KvSafenetIdNummer, adt0Info.Fk0128);
            NewPackage(result, FieldKey.KvSafenetKundennummer, adt0Info.Fk0129);
            NewPackage(result, FieldKey.KvSafenetSchnittstelle, adt0Info.Fk0130);
            if (!String.IsNullOrEmpty(adt0Info.Fk0131))
            {
                NewPackage(result, FieldKey.VorgaengerPv, adt0Info.Fk0131);
            }
            NewPackage(result, FieldKey.Dateiformat, adt0Info.Fk0103);
            if (!String.IsNullOrEmpty(adt0Info.Fk0132))
            {
                NewPackage(result, FieldKey.KassenartenPv, adt0Info.Fk0132);
            }
            // The creation date is taken from the server clock when this method runs, not from
            // adt0Info.
            NewPackage(result, FieldKey.ZeitpunktErstellung, DateTime.Today.ToString(Format.DDMMYYYY, CultureInfo.InvariantCulture));
            // The quarter text is whatever the Quartal type's ToString produces.
            NewPackage(result, FieldKey.QuartalAbrechnungsquartalergebnis, CurrentAccountingConfig.Quartal.ToString());

            return result;
        }

        /// <summary>
        /// destEncodingSign and containedPackages are passed through unchanged; only the date is
        /// computed here.
        /// </summary>
        internal override PackageData ParseCon0(string destEncodingSign, string containedPackages)
        {
            var result = new PackageData { Type = PackageDataType.Con0 };

            NewPackage(result, FieldKey.ZeitpunktNachrichtenerstellung, DateTime.Today.ToString(Format.DDMMYYYY, CultureInfo.InvariantCulture)); //  Aktuelles Datum
            NewPackage(result, FieldKey.ZeichensatzkennungDesZielsystems, destEncodingSign); //  Nach Verfahrensbeschreibung -> 32008 = IBM Codepage 437
            NewPackage(result, FieldKey.InhaltEineslogischenBereichs, containedPackages);

            return result;
        }

        /// <summary>
        /// Container trailer; like ParseAdt9 it carries only its type.
        /// </summary>
        internal override PackageData ParseCon9()
        {
            return new PackageData { Type = PackageDataType.Con9 };
        }

        /// <summary>
        /// Returning null means no Prax record comes from this method.
        /// </summary>
        internal override PackageData ParsePrax()
        {
            //No Prax
            return null;
        }

        /// <summary>
        /// Practice record built mostly from CurrentCostCenter; scheine is used only by
        /// ParseLANRs0212, whose fields land between the practice name and the address.
        /// </summary>
        internal override PackageData ParseBesa(List<KVKScheinContainer> scheine)
        {
            var result = new PackageData();

            result.Type = PackageDataType.Besa;

            NewPackage(result, FieldKey.BSNR, CurrentCostCenter.BSNR);
            NewPackage(result, FieldKey.PraxisNameLaut_9102, CurrentCostCenter.Name);
            ParseLANRs0212(result, scheine);
            // Street and house number are joined with one space, so "A" and "5" give "A 5"; an
            // empty house number leaves a trailing space.
            NewPackage(result, FieldKey.StrasseUndHausnummer, string.Format("{0} {1}", CurrentCostCenter.Street, CurrentCostCenter.HouseNumber));

            NewPackage(result, FieldKey.PostleitzahlDerNiederlassung, CurrentCostCenter.PostCode);
            NewPackage(result, FieldKey.OrtDerNiederlassung, CurrentCostCenter.City);
            NewPackage(result, FieldKey.TelefonnummerDerArztpraxis, CurrentCostCenter.Phone);
            // Fax and e-mail are optional, while phone, postcode and city are added even when
            // empty.
            if (!string.IsNullOrEmpty(CurrentCostCenter.Fax))
                NewPackage(result, FieldKey.TelefaxnummerDerArztpraxis, CurrentCostCenter.Fax);
            if (!string.IsNullOrEmpty(CurrentCostCenter.Email))
                NewPackage(result, FieldKey.EMailAdresseDerArztpraxis, CurrentCostCenter.Email);

            return result;
        }

        /// <summary>
        /// Returns null like ParsePrax, so no Rvsa record is produced here.
        /// </summary>
        internal override PackageData ParseRvsa(List<KVKScheinContainer> scheine)
        {
            return null;
        }

        /// <summary>
        /// Adds the common fields, then only FK4243. The as-cast is not checked, so the schein must
        /// be a NotfallSchein or reading FK4243 throws.
        /// </summary>
        internal override PackageData Parse0104(KVKScheinContainer container)
        {
            var result = new PackageData();

            ParseCommonPackages(container, result);

            // Type is set after ParseCommonPackages, and none of the common parsers read it.
            result.Type = PackageDataType.Schein0104;

            var schein = container.Schein as NotfallSchein;

            NewPackage(result, FieldKey.ArtDerBehandlung, schein.FK4243);

            return result;
        }

        /// <summary>
        /// The cast result is used without a null check, so the schein must be a
        /// BelegaerztlicheBehandlung; the date and delivery-day fields come before the
        /// schein-specific ones.
        /// </summary>
        internal override PackageData Parse0103(KVKScheinContainer container)
        {
            PackageData result = new PackageData();

            ParseCommonPackages(container, result);

            result.Type = PackageDataType.Schein0103;

            var schein = container.Schein as BelegaerztlicheBehandlung;

            NewPackage(result, FieldKey.ZeitpunktDerErhebung, container.Schein.CreationDate.ToString(Format.DDMMYYYY, CultureInfo.InvariantCulture));

            if (container.Patient.DayOfDelivery != null)
                NewPackage(result, FieldKey.ErsteBehandlungMit_6007, container.Patient.DayOfDelivery.Value.ToString(Format.DDMMYYYY, CultureInfo.InvariantCulture));

            // For subgroup Vertragsaerztlich every FK4209 entry is written, even empty ones, and
            // the reason pair is always written. The other branch skips empty keys and writes the
            // pair only when FK4218 is set.
            if (schein.FK4239 == ScheinUntergruppe.Vertragsaerztlich)
            {
                foreach (string s in schein.FK4209)
                {
                    NewPackage(result, FieldKey.Dignitaetsschluessel, s);
                }

                // The inner call returns the FK4218 entry and the outer call adds FK4242 beneath
                // it, so the second-opinion field is a child of the reason field.
                NewPackage(NewPackage(result, FieldKey.UeberweisungsgrundAnZvOderZa, schein.FK4218), FieldKey.ZweiteMeinungZvOderZa, schein.FK4242);
            }
            else
            {
                foreach (string s in schein.FK4209)
                {
                    if (!String.IsNullOrEmpty(s))
                    {
                        NewPackage(result, FieldKey.Dignitaetsschluessel, s);
                    }
                }

                if (!string.IsNullOrEmpty(schein.FK4218))
                    NewPackage(NewPackage(result, FieldKey.UeberweisungsgrundAnZvOderZa, schein.FK4218), FieldKey.ZweiteMeinungZvOderZa, schein.FK4242);
            }

            // Each FK4233 period becomes one field holding the start and end dates formatted back
            // to back, start first.
            foreach (FK4233 entry in schein.FK4233)
            {
                NewPackage(result, FieldKey.Angabe737Bis738, entry.FK4233Von.ToString(Format.DDMMYYYY, CultureInfo.InvariantCulture) + entry.FK4233Bis.ToString(Format.DDMMYYYY, CultureInfo.InvariantCulture));
            }

            return result;
        }

        /// <summary>
        /// The common fields, the survey date and the delivery day are written for any schein type.
        /// If the schein is not an Ueberweisung, the method returns right after them.
        /// </summary>
        internal override PackageData Parse0102(KVKScheinContainer container)
        {
            PackageData result = new PackageData();

            ParseCommonPackages(container, result);

            result.Type = PackageDataType.Schein0102;

            NewPackage(result, FieldKey.ZeitpunktDerErhebung, container.Schein.CreationDate.ToString(Format.DDMMYYYY, CultureInfo.InvariantCulture));

            var schein = container.Schein as Ueberweisung;
            if (schein != null)
            {
                // The period is written only when both dates are set; if either is null, the field
                // is dropped.
                if (schein.FK4125Von != null)
                {
                    if (schein.FK4125Bis != null)
                        NewPackage(result, FieldKey.Ueberweisungszeitraum, schein.FK4125Von.Value.ToString(Format.DDMMYYYY, CultureInfo.InvariantCulture) + schein.FK4125Bis.Value.ToString(Format.DDMMYYYY, CultureInfo.InvariantCulture));
                }
            }

            if (container.Patient.DayOfDelivery != null)
            {
                NewPackage(result, FieldKey.ErsteBehandlungMit_6007, container.Patient.DayOfDelivery.Value.ToString(Format.DDMMYYYY, CultureInfo.InvariantCulture));
            }

            if (schein == null)
            {
                return result;
            }

            foreach (string s in schein.FK4209)
            {
                if (!String.IsNullOrEmpty(s))
                {
                    NewPackage(result, FieldKey.Dignitaetsschluessel, s);
                }
            }

            // Either the FK4218 reason (with FK4242 nested under it) or the FK4219 reason is
            // written, never both; FK4219 is written even if empty.
            if (!string.IsNullOrEmpty(schein.FK4218))
                NewPackage(NewPackage(result, FieldKey.UeberweisungsgrundAnZvOderZa, schein.FK4218), FieldKey.ZweiteMeinungZvOderZa, schein.FK4242);
            else
                NewPackage(result, FieldKey.UeberweisungsgrundAnDenAfb, schein.FK4219);

            if (!String.IsNullOrEmpty(schein.FK4220))
                NewPackage(result, FieldKey.Auftragsleistung, schein.FK4220);

            // The type, specialist and physician-number fields are written only for subgroup
            // Ueberweisung.
            if (schein.FK4239 == ScheinUntergruppe.Ueberweisung)
            {
                // LaborOhneAuftrag gives "4", Mitbehandlung "1" and Konsil "2"; any other
                // UeberweisungsArt value writes no type field.
                switch (schein.FK4221)
                {
                    case UeberweisungsArt.LaborOhneAuftrag:
                        NewPackage(result, FieldKey.Ueberweisungsart, "4");
                        break;
                    case UeberweisungsArt.Mitbehandlung:
                        NewPackage(result, FieldKey.Ueberweisungsart, "1");
                        break;
                    case UeberweisungsArt.Konsil:
                        NewPackage(result, FieldKey.Ueberweisungsart, "2");
                        break;
                }

                if (!String.IsNullOrEmpty(schein.FK4217))
                {
                    // FK4241 is nested under the FK4217 entry and is written only when FK4217 is
                    // non-empty.
                    NewPackage(NewPackage(result, FieldKey.AnDenFacharztUeberw, schein.FK4217), FieldKey.AnDenFacharztUeberw2, schein.FK4241);
                }

                if (!String.IsNullOrEmpty(schein.FK4229))
                    NewPackage(result, FieldKey.ArztnummerUeberweisendUeberwSchein, schein.FK4229);
            }

            // Details from FK4235 are added only when FK4234 is true; Parse0101 uses the same
            // helper.
            if (schein.FK4234)
            {
                ParsePsychoTherapy(schein.FK4235, result);
            }

            return result;
        }

        /// <summary>
        /// Unlike Parse0102 there is no early return. Each schein-specific step checks the cast
        /// result itself, so a schein that is not an AmbulanteBehandlung still gets the common
        /// fields, the date and the delivery day.
        /// </summary>
        internal override PackageData Parse0101(KVKScheinContainer container)
        {
            PackageData result = new PackageData();
            ParseCommonPackages(container, result);
            result.Type = PackageDataType.Schein0101;

            NewPackage(result, FieldKey.ZeitpunktDerErhebung, container.Schein.CreationDate.ToString(Format.DDMMYYYY, CultureInfo.InvariantCulture));

            var schein = container.Schein as AmbulanteBehandlung;
            if (schein != null)
            {
                // Same both-dates rule as in Parse0102, checked in the opposite order with the
                // same effect.
                if (schein.FK4125Bis != null)
                {
                    if (schein.FK4125Von != null)
                        NewPackage(result, FieldKey.Ueberweisungszeitraum, schein.FK4125Von.Value.ToString(Format.DDMMYYYY, CultureInfo.InvariantCulture) + schein.FK4125Bis.Value.ToString(Format.DDMMYYYY, CultureInfo.InvariantCulture));
                }
            }

            if (container.Patient.DayOfDelivery != null)
            {
                NewPackage(result, FieldKey.ErsteBehandlungMit_6007, container.Patient.DayOfDelivery.Value.ToString(Format.DDMMYYYY, CultureInfo.InvariantCulture));
            }

            if (schein != null && schein.FK4234)
            {
                ParsePsychoTherapy(schein.FK4235, result);
            }

            // A true FK4236 writes the flag "1"; false writes nothing.
            if (schein != null && schein.FK4236)
            {
                NewPackage(result, FieldKey.Folgeverordnung, "1");
            }

            return result;
        }

        /// <summary>
        /// Fixed order: patient and card data (3000), schein and insurance data (4000), services
        /// (5000), diagnoses (6000), then permanent diagnoses (3670). Each adds to scheinData, and
        /// if Parse3000 throws, none of the later groups are added.
        /// </summary>
        private void ParseCommonPackages(KVKScheinContainer container, PackageData scheinData)
        {
            Parse3000(container, scheinData);

            Parse4000(container, scheinData);

            Parse5000(container, scheinData);

            Parse6000(container, scheinData);

            Parse3670(container, scheinData);
        }

        /// <summary>
        /// Writes one ICD entry per permanent diagnosis, with sureness, side, frame words and
        /// explanation text nested under it. Text over 60 characters is split into 60-character
        /// fields: 130 characters give pieces of 60, 60 and 10. Null or empty strings are skipped.
        /// </summary>
        private static void Parse3670(KVKScheinContainer container, PackageData scheinData)
        {
            foreach (PermanentScheinDiagnosis diag in container.PermanentDiagnoses)
            {
                //Zusatzangaben können und dürfen hier nicht ausgefüllt werden.
                SubPackageData item = NewPackage(scheinData, FieldKey.ICD_10GM_Code, diag.PermanentDiagnosis.FK3673);
                // Unlike Parse6000, sureness is written here without checking for Keine or for an
                // undefined enum value.
                NewPackage(item, FieldKey.Diagnosesicherheit, DiagnosticSurenessToString(diag.FK3674));
                // The side field is left out when the localization is Keine.
                if (diag.FK3675 != SideLocalization.Keine)
                {
                    NewPackage(item, FieldKey.Seitenangabe, SideLocalizationToString(diag.FK3675));
                }

                foreach (string frameWord in diag.FK3676)
                {
                    if (!String.IsNullOrEmpty(frameWord))
                    {
                        if (frameWord.Length > 60)
                        {
                            string localWord = frameWord;
                            // Each pass takes up to 60 characters and keeps the rest; the loop
                            // ends when the remainder is empty, so no empty chunk is written.
                            while (!string.IsNullOrEmpty(localWord))
                            {
                                int length = localWord.Length;
                                if (length > 60) length = 60;
                                NewPackage(item, FieldKey.klartixt, localWord.Substring(0, length));
                                localWord = localWord.Substring(length, localWord.Length - length);
                            }
                        }
                        else
                        {
                            NewPackage(item, FieldKey.klartixt, frameWord);
                        }
                    }
                }
                // Same chunking as for the frame words, written under the Absolutklartext key.
                foreach (string textPara in diag.FK3677)
                {
                    //Hier werden keine Paragraphen unterstützt
                    if (!String.IsNullOrEmpty(textPara))
                    {
                        if (textPara.Length > 60)
                        {
                            string localWord = textPara;
                            while (!string.IsNullOrEmpty(localWord))
                            {
                                int length = localWord.Length;
                                if (length > 60) length = 60;
                                NewPackage(item, FieldKey.Absolutklartext, localWord.Substring(0, length));
                                localWord = localWord.Substring(length, localWord.Length - length);
                            }
                        }
                        else
                        {
                            NewPackage(item, FieldKey.Absolutklartext, textPara);
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Same shape as Parse3670 but for per-schein diagnoses, using the "_trifft_zu" keys and a
        /// code read through CustomDiagnosis.Diagnosis.
        /// </summary>
        private static void Parse6000(KVKScheinContainer container, PackageData scheinData)
        {
            foreach (ScheinDiagnosis diag in container.Diagnoses)
            {
                SubPackageData item = NewPackage(scheinData, FieldKey.ICD_10GM_Code_trifft_zu, diag.CustomDiagnosis.Diagnosis.FK6001);
                // Sureness is written only when it is not Keine and is a named DiagnosticSureness
                // member, so a cast integer outside the enum is dropped rather than converted.
                if (diag.FK6003 != DiagnosticSureness.Keine && Enum.IsDefined(typeof(DiagnosticSureness), diag.FK6003))
                {
                    NewPackage(item, FieldKey.Diagnosesicherheit_trifft_zu, DiagnosticSurenessToString(diag.FK6003));
                }
                if (diag.FK6004 != SideLocalization.Keine)
                {
                    NewPackage(item, FieldKey.Seitenangabe_trifft_zu, SideLocalizationToString(diag.FK6004));
                }
                // Frame words and explanation text use the same 60-character chunking as
                // Parse3670.
                foreach (string frameWord in diag.FK6006)
                {
                    if (!String.IsNullOrEmpty(frameWord))
                    {
                        if (frameWord.Length > 60)
                        {
                            string localWord = frameWord;
                            while (!string.IsNullOrEmpty(localWord))
                            {
                                int length = localWord.Length;
                                if (length > 60) length = 60;
                                NewPackage(item, FieldKey.klartixt_trifft_zu, localWord.Substring(0, length));
                                localWord = localWord.Substring(length, localWord.Length - length);
                            }
                        }
                        else
                        {
                            NewPackage(item, FieldKey.klartixt_trifft_zu, frameWord);
                        }
                    }
                }
                foreach (string textPara in diag.FK6008)
                {
                    //Hier werden keine Paragraphen unterstützt
                    if (!String.IsNullOrEmpty(textPara))
                    {
                        if (textPara.Length > 60)
                        {
                            string localWord = textPara;
                            while (!string.IsNullOrEmpty(localWord))
                            {
                                int length = localWord.Length;
                                if (length > 60) length = 60;
                                NewPackage(item, FieldKey.Absolutklartext_trifft_zu, localWord.Substring(0, length));
                                localWord = localWord.Substring(length, localWord.Length - length);
                            }
                        }
                        else
                        {
                            NewPackage(item, FieldKey.Absolutklartext_trifft_zu, textPara);
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Builds a tree per visit: a service-date entry for each PatientVisit key, a GNR entry
        /// under it for each Leistung, and that service's details under the GNR. Visits follow the
        /// dictionary's key order.
        /// </summary>
        private void Parse5000(KVKScheinContainer container, PackageData scheinData)
        {
            foreach (PatientVisit visit in container.Leistung.Keys)
            {
                SubPackageData visitSubData = NewPackage(scheinData, FieldKey.Leistungsdatum, visit.VisitStarts.ToString(Format.DDMMYYYY, CultureInfo.InvariantCulture));
                foreach (Leistung leistung in container.Leistung[visit])
                {
                    SubPackageData leistungSubData = NewPackage(visitSubData, FieldKey.GNR, leistung.FK5001);

                    // Quantity is written only from 2 to 99, padded to two digits (5 becomes
                    // "05"). A quantity of 1, or of 100 and above, writes no quantity field.
                    if (leistung.Quantity > 1 && leistung.Quantity < 100)
                    {
                        NewPackage(leistungSubData, FieldKey.Leistungsmenge_normal, leistung.Quantity.ToString(CultureInfo.InvariantCulture).PadLeft(2, '0'));
                    }

                    // These four entries are built detached (null parent) during the loop and
                    // attached after it, because their nesting depends on whether a partner detail
                    // exists. If the same detail occurs twice, only the last one is kept.
                    SubPackageData specialResult = null;
                    SubPackageData zusatzangabe5021 = null;
                    SubPackageData unterAssistent = null;
                    SubPackageData zusatzangabe5042 = null;

                    // 5035 and 5041 details are collected first so they can be paired by
                    // GroupPosition after the loop.
                    List<LeistungsZusatz> zusatzangabe5035 = new List<LeistungsZusatz>();
                    List<LeistungsZusatz> zusatzangabe5041 = new List<LeistungsZusatz>();
                    foreach (LeistungsZusatz zusatzangabe in leistung.Zusatzangaben)
                    {
                        // Each case writes the detail text under its own field key; Zusatzangabe
                        // values without a case are ignored.
                        switch (zusatzangabe.Zusatzangabe)
                        {
                            case GnrZusatzangabe.Z5025:
                                NewPackage(leistungSubData, FieldKey.OrdnungsmerkmalFuePasskennung, zusatzangabe.Zusatztext);
                                break;
                            case GnrZusatzangabe.Z5009:
                                NewPackage(leistungSubData, FieldKey.Kalkulationsbegruendung, zusatzangabe.Zusatztext);
                                break;
                            case GnrZusatzangabe.Z5036:
                                NewPackage(leistungSubData, FieldKey.VereinbarungNr, zusatzangabe.Zusatztext);
                                break;
                            case GnrZusatzangabe.Z5017:
                                // Skipping this for MedikamenteEinerLieferung leaves no
                                // Multiplikator field from this loop for such scheine.
                                if (container.Schein.ScheinType != ScheinType.MedikamenteEinerLieferung) //Medikamente einer Lieferung werden später über Verordnungsmenge gesetzt
                                    NewPackage(leistungSubData, FieldKey.Multiplikator, zusatzangabe.Zusatztext);
                                break;
                            case GnrZusatzangabe.Z5018:
                                NewPackage(leistungSubData, FieldKey.Divisor, zusatzangabe.Zusatztext);
                                break;
                            case GnrZusatzangabe.Z5008:
                                NewPackage(leistungSubData, FieldKey.BandNrRechenlaufAmbulanteMedizin, zusatzangabe.Zusatztext);
                                break;
                            case GnrZusatzangabe.Z5026:
                                NewPackage(leistungSubData, FieldKey.AnzahlDerPassbilder_PassKlartext, zusatzangabe.Zusatztext);
                                break;
                            case GnrZusatzangabe.Z5019:
                                NewPackage(leistungSubData, FieldKey.BescheidKVWLZusatzfeld, zusatzangabe.Zusatztext);
                                break;
                            case GnrZusatzangabe.Z5037:
                                NewPackage(leistungSubData, FieldKey.Freitext, zusatzangabe.Zusatztext);
                                break;
                            case GnrZusatzangabe.Z5023:
                                NewPackage(leistungSubData, FieldKey.Kennzeichen, zusatzangabe.Zusatztext);
                                break;
                            case GnrZusatzangabe.Z5021:
                                zusatzangabe5021 = NewPackage((SubPackageData)null, FieldKey.Kilometerwert, zusatzangabe.Zusatztext);
                                break;
                            case GnrZusatzangabe.Z5043:
                                specialResult = NewPackage((SubPackageData)null, FieldKey.Ergebnismitteilung, zusatzangabe.Zusatztext);
                                break;
                            case GnrZusatzangabe.Z5038:
                                NewPackage(leistungSubData, FieldKey.freibeh_Leistung_Kassenuntersuchung, zusatzangabe.Zusatztext);
                                break;
                            case GnrZusatzangabe.Z5012:
                                NewPackage(leistungSubData, FieldKey.ZahnarztnummerTechnikerMitarbeiterNr, zusatzangabe.Zusatztext);
                                break;
                            case GnrZusatzangabe.Z5016:
                                NewPackage(leistungSubData, FieldKey.Mindestmerkmalkatalog, zusatzangabe.Zusatztext);
                                break;
                            case GnrZusatzangabe.Z5034:
                                NewPackage(leistungSubData, FieldKey.EinzelleistungVereinbarungNummer, zusatzangabe.Zusatztext);
                                break;
                            case GnrZusatzangabe.Z5035:
                                zusatzangabe5035.Add(zusatzangabe);
                                break;
                            case GnrZusatzangabe.Z5015:
                                NewPackage(leistungSubData, FieldKey.Passbildart, zusatzangabe.Zusatztext);
                                break;
                            case GnrZusatzangabe.Z5024:
                                NewPackage(leistungSubData, FieldKey.PassbildartKlartext, zusatzangabe.Zusatztext);
                                break;
                            case GnrZusatzangabe.Z5013:
                                // Passbildnummer is left-padded with zeros to three characters
                                // ("7" becomes "007"); longer text is left as is.
                                NewPackage(leistungSubData, FieldKey.Passbildnummer, zusatzangabe.Zusatztext.PadLeft(3, '0'));
                                break;
                            case GnrZusatzangabe.Z5011:
                                NewPackage(leistungSubData, FieldKey.MusterVereinbarungsNr, zusatzangabe.Zusatztext);
                                break;
                            case GnrZusatzangabe.Z5006:
                                NewPackage(leistungSubData, FieldKey.Erlaubniskennung, zusatzangabe.Zusatztext);
                                break;
                            case GnrZusatzangabe.Z5002:
                                NewPackage(leistungSubData, FieldKey.BilateralOderUnilateral, zusatzangabe.Zusatztext);
                                break;
                            case GnrZusatzangabe.Z5020:
                                unterAssistent = NewPackage((SubPackageData)null, FieldKey.GOA_Nummer_Anaesthesie_1, zusatzangabe.Zusatztext);
                                break;
                            case GnrZusatzangabe.Z5041:
                                zusatzangabe5041.Add(zusatzangabe);
                                break;
                            case GnrZusatzangabe.Z5040:
                                // Not written for scheine of type OeffentlicherGesundheitsdienst.
                                if (container.Schein.ScheinType != ScheinType.OeffentlicherGesundheitsdienst)
                                    NewPackage(leistungSubData, FieldKey.Ausstellungsdatum, zusatzangabe.Zusatztext);
                                break;
                            case GnrZusatzangabe.Z5042:
                                zusatzangabe5042 = NewPackage((SubPackageData)null, FieldKey.Art_des_Krankenpflegesatzes, zusatzangabe.Zusatztext);
                                break;
                        }
                    }

                    // Zusatzangabe 5021 unter 5020 in die Leistungszeile legen
                    if (unterAssistent != null)
                    {
                        // Detached entries are appended with AddLast to the GNR entry's
                        // SubPackages after the loop has finished with the service's details.
                        leistungSubData.SubPackages.AddLast(unterAssistent);
                    }
                    // A 5021 detail is kept only when the same service has a 5020 detail;
                    // otherwise it is dropped.
                    if (zusatzangabe5021 != null && unterAssistent != null)
                    {
                        unterAssistent.SubPackages.AddLast(zusatzangabe5021);
                    }
                    // Zusatzangabe 5043 unter 5042 in die Leistungszeile legen
                    if (zusatzangabe5042 != null)
                    {
                        leistungSubData.SubPackages.AddLast(zusatzangabe5042);
                    }
                    // Likewise, a 5043 result is kept only when nested under a 5042 entry, and is
                    // dropped without one.
                    if (specialResult != null && zusatzangabe5042 != null)
                    {
                        zusatzangabe5042.SubPackages.AddLast(specialResult);
                    }

                    // Each 5035 entry takes as its child the first unused 5041 entry with the same
                    // GroupPosition; the match is removed so it can't be used twice. Example: 5035
                    // at positions 1 and 2 and 5041 at 2, 2 and 3 give one child, for position 2;
                    // the other two 5041 entries are never written.
                    foreach (LeistungsZusatz zusatzangabe in zusatzangabe5035)
                    {
                        SubPackageData fachabteilung = NewPackage(leistungSubData, FieldKey.Facharztverguetung, zusatzangabe.Zusatztext);
                        for (int i = 0; i < zusatzangabe5041.Count; i++)
                        {
                            if (zusatzangabe.GroupPosition == zusatzangabe5041[i].GroupPosition)
                            {
                                NewPackage(fachabteilung, FieldKey.sonstige_Kosten_Unterleistung, zusatzangabe5041[i].Zusatztext);
                                zusatzangabe5041.RemoveAt(i);
                                break;
                            }
                        }
                    }

                    // Every service ends with the cost center's BSNR and the service's own LANR,
                    // whatever details it has.
                    NewPackage(leistungSubData, FieldKey.BSNR_2011, CurrentCostCenter.BSNR);
                    NewPackage(leistungSubData, FieldKey.LANR_2100, leistung.Lanr);
                }
            }
        }
        
        /// <summary>
        /// Writes schein, card and billing fields from the container's Schein and KVK. Optional
        /// card values are written only when set, and the schein subgroup comes last.
        /// </summary>
        private static void Parse4000(KVKScheinContainer container, PackageData scheinData)
        {
            // FK4101 is formatted with the invariant culture, so the output does not change with
            // the server's locale.
            NewPackage(scheinData, FieldKey.QuartalJahr4101, container.Schein.FK4101.ToString(CultureInfo.InvariantCulture));
            NewPackage(scheinData, FieldKey.VertragskennzeichenKrankenkasse, container.KVK.VKNR);
            NewPackage(scheinData, FieldKey.Abrechnungsbereich, KtabToString(container.Schein.FK4106));
            if (!String.IsNullOrEmpty(container.KVK.ReaderApprovalNumber))
                NewPackage(scheinData, FieldKey.KennungDesKartenlesegeraetsKlartext, container.KVK.ReaderApprovalNumber);
            if (container.KVK.LastRead.HasValue)
                NewPackage(scheinData, FieldKey.DatumDesLesevorgangs, container.KVK.LastRead.Value.ToString(Format.DDMMYYYY, CultureInfo.InvariantCulture));
            // Validity is written in month-year form via Format.MMYY.
            if (container.KVK.ValidUntil.HasValue)
                NewPackage(scheinData, FieldKey.GueltigkeitSuchschluessel, container.KVK.ValidUntil.Value.ToString(Format.MMYY, CultureInfo.InvariantCulture));
            if (!String.IsNullOrEmpty(container.KVK.OldVersichertenstatus))
                NewPackage(scheinData, FieldKey.Versichertenart, container.KVK.OldVersichertenstatus);
            if (!String.IsNullOrEmpty(container.KVK.Statusergaenzung))
                NewPackage(scheinData, FieldKey.VersichertenartErgTxt, container.KVK.Statusergaenzung);

            //Das IK ist 9-stellig, hier werden aber nur die 7 letzten Ziffern gebraucht. Versichertennummer max. 12-stellig
            string tmpIK = container.KVK.IK;
            // For IKs longer than seven characters the first two are dropped, so "123456789"
            // becomes "3456789". Seven characters or fewer are written unchanged, and null or
            // empty is passed on as is.
            if (!string.IsNullOrEmpty(tmpIK) && tmpIK.Length > 7)
                tmpIK = tmpIK.Substring(2);

            NewPackage(scheinData, FieldKey.IKNummerDerKostentraegerOlga, tmpIK);
            NewPackage(scheinData, FieldKey.Gebuehrenordnung, GebOrdToString(container.Schein.FK4121));
            NewPackage(scheinData, FieldKey.Abrechnungsgebiet, AbrechnungsGebietToString(container.Schein.FK4122));
            // The persons-group field is left out when FK4123 is Keiner.
            if (container.Schein.FK4123 != PersonenKreis.Keiner)
                NewPackage(scheinData, FieldKey.Abrechnungsarteninformation, PersonenKreisToString(container.Schein.FK4123));

            if (!String.IsNullOrEmpty(container.Schein.FK4124))
                NewPackage(scheinData, FieldKey.Kostentraegerabrechnungsbereich, container.Schein.FK4124);
            // A true FK4202 writes "1"; false writes nothing.
            if (container.Schein.FK4202)
                NewPackage(scheinData, FieldKey.AnspruchUeberNormalversorgung, "1");

            NewPackage(scheinData, FieldKey.ScheinUntergruppe, ScheinSubGroupToString(container.Schein.FK4239));
        }

        /// <summary>
        /// Writes patient and insured-person fields. Apart from the patient number and gender,
        /// which come from Patient, they are taken from the card data (KVK).
        /// </summary>
        private static void Parse3000(KVKScheinContainer container, PackageData scheinData)
        {
            KVK kvk = container.KVK;
            Patient patient = container.Patient;

            string scheinId = container.Schein.ScheinId.ToString(CultureInfo.InvariantCulture);
            // Accepts 6 to 12 digits, or exactly one letter followed by 9 digits: "A123456789" and
            // "123456" match, while "12345" and "AB12345678" fail.
            const string pattern = "^(\\d{6,12}|[A-Za-z]{1}\\d{9})$";

            NewPackage(scheinData, FieldKey.KarteiNRMitPflegeDerVomArztGewuenschtenNRIn3010ToDemografie, patient.PatientNumber.ToString(CultureInfo.InvariantCulture));
            NewPackage(scheinData, FieldKey.Fremdscheinnummer_0420, scheinId);
            if (kvk.CardType != KVKCardType.KVK)
            {
                NewPackage(scheinData, FieldKey.Kartentyp, _EgkFlag);
            }
            if (!String.IsNullOrEmpty(kvk.NameAffix))
                NewPackage(scheinData, FieldKey.Namenszusatz, kvk.NameAffix);
            NewPackage(scheinData, FieldKey.Nachname, kvk.Name);
            NewPackage(scheinData, FieldKey.Vorname, kvk.FirstName);
            // Dots are removed from the card's birth date, so "DD.MM.YYYY" becomes "DDMMYYYY";
            // DateOfBirth must not be null for Replace to run.
            NewPackage(scheinData, FieldKey.Geburtsdatum, kvk.DateOfBirth.Replace(".", String.Empty));
            if (!String.IsNullOrEmpty(kvk.Title))
                NewPackage(scheinData, FieldKey.Titel, kvk.Title);
            // An empty membership ID writes nothing, but a non-empty one that fails the pattern
            // throws, which stops the whole schein.
            if (!String.IsNullOrEmpty(kvk.MembershipID))
            {
                if (System.Text.RegularExpressions.Regex.IsMatch(kvk.MembershipID, pattern))
                    NewPackage(scheinData, FieldKey.Versichertennummer, kvk.MembershipID);
                else
                    throw  new Exception(string.Format(SR.InvalidKvkMembershipFormat, FieldKey.Versichertennummer));
            }
            if (!String.IsNullOrEmpty(kvk.Street))
                NewPackage(scheinData, FieldKey.Strasse, kvk.Street);
            //KVK-Postfach als PLZ benutzen, wenn eintragen
            if (!string.IsNullOrEmpty(kvk.ZipCodeSubstitute) && container.Schein.FK4106 == Ktab.KVK)
            {
                NewPackage(scheinData, FieldKey.Postleitzahl, kvk.ZipCodeSubstitute);
            }
            else
            {
                NewPackage(scheinData, FieldKey.Postleitzahl, kvk.ZipCode);
            }

            if (!string.IsNullOrEmpty(kvk.WLC))
                NewPackage(scheinData, FieldKey.Wohnsitzlaendercode, kvk.WLC);
            if (!string.IsNullOrEmpty(kvk.City))
                NewPackage(scheinData, FieldKey.ONOrtsteil, kvk.City);

            // Director gives "1", Employee "3" and Carer "5"; any other InsurantTypes value writes
            // no status field.
            switch (kvk.InsurantType)
            {
                case InsurantTypes.Director:
                    NewPackage(scheinData, FieldKey.Statuskennzeichen, "1");
                    break;
                case InsurantTypes.Employee:
                    NewPackage(scheinData, FieldKey.Statuskennzeichen, "3");
                    break;
                case InsurantTypes.Carer:
                    NewPackage(scheinData, FieldKey.Statuskennzeichen, "5");
                    break;
            }

            // Male is written as "2", Female as "1" and Unknown as "0"; any other GenderDef value
            // writes no gender field.
            switch (container.Patient.Gender)
            {
                    // korrektur von Frau/Männlich und Mann/Weiblich war notwendig !
                case GenderDef.Male:
                    NewPackage(scheinData, FieldKey.Geschlecht, "2");
                    break;
                case GenderDef.Female:
                    NewPackage(scheinData, FieldKey.Geschlecht, "1");
                    break;
                case GenderDef.Unknown:
                    NewPackage(scheinData, FieldKey.Geschlecht, "0");
                    break;
            }
            // WOP is written only when it has exactly two characters; null or any other length
            // writes nothing.
            if(kvk.WOP!=null)
            {
                if (kvk.WOP.Length == 2)
                {
                    NewPackage(scheinData, FieldKey.Wohnort, kvk.WOP);
                }
            }

            // Holder fields are written only when a holder exists, each only when non-empty; the
            // birth date loses its dots, as the patient's does.
            if (container.Schein.InsuranceHolder != null)
            {
                InsuranceHolder holder = container.Schein.InsuranceHolder;
                if (!String.IsNullOrEmpty(holder.NameAffix))
                    NewPackage(scheinData, FieldKey.kvStammNamenszusatz, holder.NameAffix);
                if (!String.IsNullOrEmpty(holder.Name))
                    NewPackage(scheinData, FieldKey.kvStammNachname, holder.Name);
                if (!String.IsNullOrEmpty(holder.FirstName))
                    NewPackage(scheinData, FieldKey.kvStammVorname, holder.FirstName);
                if (!String.IsNullOrEmpty(holder.BirthDate))
                    NewPackage(scheinData, FieldKey.kvStammGeburtsdatum, holder.BirthDate.Replace(".", String.Empty));
                if (!String.IsNullOrEmpty(holder.Title))
                    NewPackage(scheinData, FieldKey.kvStammTitel, holder.Title);
                if (!String.IsNullOrEmpty(holder.Address))
                    NewPackage(scheinData, FieldKey.kvStammStrasse, holder.Address);
                if (!String.IsNullOrEmpty(holder.ZipCode))
                    NewPackage(scheinData, FieldKey.kvStammPostleitzahl, holder.ZipCode);
                if (!String.IsNullOrEmpty(holder.City))
                    NewPackage(scheinData, FieldKey.kvStammONOrtsteil, holder.City);
            }
        }
    }
}
