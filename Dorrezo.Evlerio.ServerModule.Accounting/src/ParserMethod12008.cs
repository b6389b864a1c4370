/*
 * Builds the field records of a KVDT accounting export. Each Parse method creates a PackageData of
 * one record type and fills it through NewPackage with field-key and value pairs, nesting child
 * fields under the SubPackageData that NewPackage returns. Header and trailer records (Con0, Adt0,
 * Prax, Adt9, Con9) draw on the accounting configuration, the cost center and passed-in values.
 * The Schein records 0101 to 0104 first run ParseCommonPackages, which appends patient and card
 * data, insurance data, services per visit, diagnoses and permanent diagnoses in that fixed order,
 * and then add their own fields. Dates use invariant-culture ddMMyyyy text, many optional values
 * are left out when null or empty, and long free texts are cut into pieces of at most 60
 * characters.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using Dorrezo.Evlerio.Beo.Accounting.KVDT;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.DataExchange.Xdt;
using Dorrezo.Evlerio.DataExchange.Xdt.Enums;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{
    /// <summary>
    /// Overrides the record builders of AbstractParserMethod. The CurrentAccountingConfig and
    /// CurrentCostCenter values read here come from the base class, which receives config and
    /// costCenter through the constructor.
    /// </summary>
    class ParserMethod12008 : AbstractParserMethod
    {
        public ParserMethod12008(AccountingConfig config, CostCenter costCenter) : base(config, costCenter)
        {
        }

        /// <summary>
        /// Value written as field 3004 by Parse3000 whenever the card type is anything other than
        /// KVKCardType.GKV.
        /// </summary>
        const string _EgkFlag = "1" ;

        /// <summary>
        /// Yields an Adt9 record with only its type set and no fields.
        /// </summary>
        internal override PackageData ParseAdt9()
        {
            var result = new PackageData();
            result.Type = PackageDataType.Adt9;

            return result;
        }

        /// <summary>
        /// Fields are appended in call order, so the order of the NewPackage calls here is the
        /// order of the fields in the record. Fk0125, Fk0111, Fk0131 and Fk0132 are left out when
        /// null or empty; every other field is written even if its value is empty.
        /// </summary>
        internal override PackageData ParseAdt0(Adt0Information adt0Info)
        {
            var result = new PackageData();
            result.Type = PackageDataType.Adt0;

            NewPackage(result, FieldKey.Fk0105, adt0Info.KbvNumber);
            NewPackage(result, FieldKey.Fk9212, adt0Info.FK9212);
            // The receiver value is derived by GetEmpfaenger9102FromBSNR rather than taken from
            // adt0Info.
            NewPackage(result, FieldKey.Fk9102, GetEmpfaenger9102FromBSNR());
            NewPackage(result, FieldKey.Fk0102, adt0Info.Fk0102);
            NewPackage(result, FieldKey.Fk0121, adt0Info.Fk0121);
            NewPackage(result, FieldKey.Fk0122, adt0Info.Fk0122);
            NewPackage(result, FieldKey.Fk0123, adt0Info.Fk0123);
            NewPackage(result, FieldKey.Fk0124, adt0Info.Fk0124);
            if (!string.IsNullOrEmpty(adt0Info.Fk0125))
            {
                NewPackage(result, FieldKey.Fk0125, adt0Info.Fk0125);
            }
            if (!string.IsNullOrEmpty(adt0Info.Fk0111))
            {
                NewPackage(result, FieldKey.Fk0111, adt0Info.Fk0111);
            }
            NewPackage(result, FieldKey.Fk0126, adt0Info.Fk0126);
            NewPackage(result, FieldKey.Fk0127, adt0Info.Fk0127);
            NewPackage(result, FieldKey.Fk0128, adt0Info.Fk0128);
            NewPackage(result, FieldKey.Fk0129, adt0Info.Fk0129);
            NewPackage(result, FieldKey.Fk0130, adt0Info.Fk0130);
            if (!string.IsNullOrEmpty(adt0Info.Fk0131))
            {
                NewPackage(result, FieldKey.Fk0131, adt0Info.Fk0131);
            }
            NewPackage(result, FieldKey.Fk0103, adt0Info.Fk0103);
            if (!string.IsNullOrEmpty(adt0Info.Fk0132))
            {
                NewPackage(result, FieldKey.Fk0132, adt0Info.Fk0132);
            }
            // Creation date is the server's current day, so two runs on different days give
            // different Adt0 records for the same input.
            NewPackage(result, FieldKey.Fk9115, DateTime.Today.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            // The quarter is written through its own ToString, so the text format depends on that
            // type.
            NewPackage(result, FieldKey.Fk9204, CurrentAccountingConfig.Quartal.ToString());

            return result;
        }

        /// <summary>
        /// Both the encoding sign and the list of contained packages are passed through unchanged;
        /// only the date field is computed here, from today in ddMMyyyy form.
        /// </summary>
        internal override PackageData ParseCon0(string destEncodingSign, string containedPackages)
        {
            var result = new PackageData();
            result.Type = PackageDataType.Con0;
            NewPackage(result, FieldKey.Fk9103, DateTime.Today.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            NewPackage(result, FieldKey.Fk9106, destEncodingSign);
            NewPackage(result, FieldKey.Fk9132, containedPackages);

            return result;
        }

        /// <summary>
        /// Yields a Con9 record with only its type set and no fields.
        /// </summary>
        internal override PackageData ParseCon9()
        {
            var result = new PackageData();
            result.Type = PackageDataType.Con9;

            return result;
        }

        /// <summary>
        /// Practice data comes from the current cost center and its organisation; phone is always
        /// written, while fax and e-mail are added only when non-empty.
        /// </summary>
        internal override PackageData ParsePrax()
        {
            var result = new PackageData();
            result.Type = PackageDataType.Prax;

            NewPackage(result, FieldKey.Fk0201, CurrentCostCenter.BSNR);
            NewPackage(result, FieldKey.Fk0202, PraxisType());
            NewPackage(result, FieldKey.Fk0203, CurrentCostCenter.Name);
            NewPackage(result, FieldKey.Fk0205, CurrentCostCenter.Organisation.Street);
            NewPackage(result, FieldKey.Fk0215, CurrentCostCenter.Organisation.Postcode);
            NewPackage(result, FieldKey.Fk0216, CurrentCostCenter.Organisation.City);
            NewPackage(result, FieldKey.Fk0208, CurrentCostCenter.Phone);
            if (!string.IsNullOrEmpty(CurrentCostCenter.Fax))
            {
                NewPackage(result, FieldKey.Fk0209, CurrentCostCenter.Fax);
            }
            if (!string.IsNullOrEmpty(CurrentCostCenter.Email))
            {
                NewPackage(result, FieldKey.Fk0218, CurrentCostCenter.Email);
            }

            return result;
        }

        internal override PackageData ParseBesa(List<KVKScheinContainer> scheine)
        {
            return null;
        }

        internal override PackageData ParseRvsa(List<KVKScheinContainer> scheine)
        {
            return null;
        }

        /// <summary>
        /// Common fields go in first, then the type is set, then Fk4243 from the Schein cast to
        /// NotfallSchein.
        /// </summary>
        internal override PackageData Parse0104(KVKScheinContainer container)
        {
            var p = new PackageData();

            ParseCommonPackages(container, p);

            p.Type = PackageDataType.Schein0104;

            var schein = container.Schein as NotfallSchein;
            NewPackage(p, FieldKey.Fk4243, schein.FK4243);

            return p;
        }

        /// <summary>
        /// Common fields, then creation date, optional delivery day, non-empty Fk4209 entries,
        /// optional Fk4218 and one Fk4233 per stored period.
        /// </summary>
        internal override PackageData Parse0103(KVKScheinContainer container)
        {
            var p = new PackageData();

            ParseCommonPackages(container, p);

            p.Type = PackageDataType.Schein0103;

            // The Schein is cast with as, so its specific lists are read from the same object as
            // container.Schein.
            var schein = container.Schein as BelegaerztlicheBehandlung;

            NewPackage(p, FieldKey.Fk4102, container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(p, FieldKey.Fk4206, container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }

            // Each list entry becomes its own Fk4209 field; empty entries are skipped, so a list
            // holding only empty strings produces no field.
            foreach (string fk in schein.FK4209)
            {
                if (!string.IsNullOrEmpty(fk))
                {
                    NewPackage(p, FieldKey.Fk4209, fk);
                }
            }

            if (!string.IsNullOrEmpty(schein.FK4218))
            {
                NewPackage(p, FieldKey.Fk4218, schein.FK4218);
            }

            // Each period becomes one 16-character value: the from-date in ddMMyyyy followed
            // directly by the to-date in ddMMyyyy, with no separator.
            foreach (FK4233 fk in schein.FK4233)
            {
                NewPackage(p, FieldKey.Fk4233, fk.FK4233Von.ToString("ddMMyyyy", CultureInfo.InvariantCulture) + fk.FK4233Bis.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }

            return p;
        }


        /// <summary>
        /// For Ueberweisung Scheine this appends the referral fields. If the Schein is not an
        /// Ueberweisung, the record still gets the common fields, Fk4102 and Fk4206, and returns
        /// before any referral-specific field.
        /// </summary>
        internal override PackageData Parse0102(KVKScheinContainer container)
        {
            var p = new PackageData();

            ParseCommonPackages(container, p);

            p.Type = PackageDataType.Schein0102;

            NewPackage(p, FieldKey.Fk4102, container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

            var schein = container.Schein as Ueberweisung;

            // Fk4125 is written only when both ends of the period are set; a period with only one
            // end produces nothing.
            if (schein != null)
            {
                if (schein.FK4125Von.HasValue)
                {
                    if (schein.FK4125Bis.HasValue)
                    {
                        NewPackage(p, FieldKey.Fk4125, schein.FK4125Von.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture) + schein.FK4125Bis.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                    }
                }
            }

            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(p, FieldKey.Fk4206, container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }
            // Everything below reads Ueberweisung members, so a Schein of another type stops here.
            if (schein == null)
            {
                return p;
            }


            foreach (var fk in schein.FK4209)
            {
                if (!string.IsNullOrEmpty(fk))
                {
                    NewPackage(p, FieldKey.Fk4209, fk);
                }
            }

            if (!string.IsNullOrEmpty(schein.FK4217))
            {
                NewPackage(p, FieldKey.Fk4217, schein.FK4217);
            }
            if (!string.IsNullOrEmpty(schein.FK4218))
            {
                NewPackage(p, FieldKey.Fk4218, schein.FK4218);
            }
            if (!string.IsNullOrEmpty(schein.FK4219))
            {
                NewPackage(p, FieldKey.Fk4219, schein.FK4219);
            }
            if (!string.IsNullOrEmpty(schein.FK4220))
            {
                NewPackage(p, FieldKey.Fk4220, schein.FK4220);
            }
            // Fk4221 is written only for the BfbMitBa subgroup and only when FK4221 is one of the
            // four listed kinds. The value is the enum's integer as text, so renumbering
            // UeberweisungsArt changes the exported value; any other kind writes no field.
            if (schein.FK4239 == ScheinUntergruppe.BfbMitBa)
            {
                switch (schein.FK4221)
                {
                    case UeberweisungsArt.MitUntersuchungsauftrag:
                        NewPackage(p, FieldKey.Fk4221, ((int) UeberweisungsArt.MitUntersuchungsauftrag).ToString());
                        break;
                    case UeberweisungsArt.Direktkontakt:
                        NewPackage(p, FieldKey.Fk4221, ((int)UeberweisungsArt.Direktkontakt).ToString());
                        break;
                    case UeberweisungsArt.Konsil:
                        NewPackage(p, FieldKey.Fk4221, ((int)UeberweisungsArt.Konsil).ToString());
                        break;
                    case UeberweisungsArt.AerztlicheLeistungen:
                        NewPackage(p, FieldKey.Fk4221, ((int)UeberweisungsArt.AerztlicheLeistungen).ToString());
                        break;
                }
            }
            if (!string.IsNullOrEmpty(schein.FK4229))
            {
                NewPackage(p, FieldKey.Fk4229, schein.FK4229);
            }
            // When the flag FK4234 is set, the data in FK4235 is turned into fields by
            // ParsePsychoTherapy on the same record.
            if (schein.FK4234)
            {
                ParsePsychoTherapy(schein.FK4235, p);
            }


            return p;
        }

        /// <summary>
        /// For AmbulanteBehandlung Scheine this adds the period, psychotherapy data and the Fk4236
        /// flag. For any other Schein type the cast gives null, and only the common fields, Fk4102
        /// and the optional delivery day are written.
        /// </summary>
        internal override PackageData Parse0101(KVKScheinContainer container)
        {
            var p = new PackageData();

            ParseCommonPackages(container, p);

            p.Type = PackageDataType.Schein0101;

            NewPackage(p, FieldKey.Fk4102, container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            
            var schein = container.Schein as AmbulanteBehandlung;

            if (schein != null)
            {
                // As in Parse0102, Fk4125 needs both dates; the from-date comes first in the
                // concatenated 16-character value.
                if (schein.FK4125Bis.HasValue)
                {
                    if (schein.FK4125Von.HasValue)
                    {
                        NewPackage(p, FieldKey.Fk4125, schein.FK4125Von.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture) + schein.FK4125Bis.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                    }
                }
            }
            

            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(p, FieldKey.Fk4206, container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }

            if (schein != null && schein.FK4234)
            {
                ParsePsychoTherapy(schein.FK4235, p);
            }
            // Fk4236 is written as "1" only when the flag is true; a false flag writes no field at
            // all rather than a zero.
            if (schein != null && schein.FK4236)
            {
                NewPackage(p, FieldKey.Fk4236, "1");
            }
            return p;
        }

        /// <summary>
        /// Fixed order of the shared Schein fields: patient and card (3000s), insurance (4000s),
        /// services (5000s), diagnoses (6000s), then permanent diagnoses (3670s). Every Parse010x
        /// method calls this before setting its type and adding its own fields, so Schein-specific
        /// fields always follow these groups.
        /// </summary>
        void ParseCommonPackages(KVKScheinContainer container, PackageData scheinData)
        {
            Parse3000(container, scheinData);
            Parse4000(container, scheinData);
            Parse5000(container, scheinData);
            Parse6000(container, scheinData);
            Parse3670(container, scheinData);
        }

        /// <summary>
        /// Each permanent diagnosis becomes a top-level Fk3673 field with its details nested under
        /// it. Fk3674 is always written, Fk3675 only when a side is given, and the Fk3676 and
        /// Fk3677 texts are split like the 6000 texts.
        /// </summary>
        static void Parse3670(KVKScheinContainer container, PackageData scheinData)
        {
            var pds = container.PermanentDiagnoses;
            foreach (PermanentScheinDiagnosis pd in pds)
            {
                var custom = pd.PermanentDiagnosis;
                var f = NewPackage(scheinData, FieldKey.Fk3673, custom.FK3673);

                NewPackage(f, FieldKey.Fk3674, DiagnosticSurenessToString(pd.FK3674));

                if (pd.FK3675 != SideLocalization.FehltAnZeichnung)
                {
                    NewPackage(f, FieldKey.Fk3675, SideLocalizationToString(pd.FK3675));
                }

                // Texts of up to 60 characters go out as one field. Longer ones are cut in a loop:
                // while the rest is over 60 characters, a 59-character piece is taken; the final
                // rest of 60 or fewer is taken whole. A 130-character text gives pieces of 59, 59
                // and 12, and a 119-character text gives 59 and 60.
                foreach (string s1 in pd.FK3676)
                {
                    if (!string.IsNullOrEmpty(s1))
                    {
                        if (s1.Length > 60)
                        {
                            string temp = s1;
                            while (!string.IsNullOrEmpty(temp))
                            {
                                int i = temp.Length;
                                if (i > 60)
                                {
                                    i = 59;
                                }
                                NewPackage(f, FieldKey.Fk3676, temp.Substring(0, i));
                                temp = temp.Substring(i, temp.Length - i);
                            }
                        }
                        else
                        {
                            NewPackage(f, FieldKey.Fk3676, s1);
                        }
                    }
                }
                // Same splitting rule as for Fk3676, applied to Fk3677 and nested under the same
                // Fk3673 field.
                foreach (string s1 in pd.FK3677)
                {
                    if (!string.IsNullOrEmpty(s1))
                    {
                        if (s1.Length > 60)
                        {
                            string temp = s1;
                            while (!string.IsNullOrEmpty(temp))
                            {
                                int i = temp.Length;
                                if (i > 60)
                                {
                                    i = 59;
                                }
                                NewPackage(f, FieldKey.Fk3677, temp.Substring(0, i));
                                temp = temp.Substring(i, temp.Length - i);
                            }
                        }
                        else
                        {
                            NewPackage(f, FieldKey.Fk3677, s1);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each Schein diagnosis becomes a top-level Fk6001 field holding the diagnosis code, with
        /// sureness, side and the two free-text lists nested under it.
        /// </summary>
        static void Parse6000(KVKScheinContainer container, PackageData scheinData)
        {
            var ds = container.Diagnoses;
            foreach (ScheinDiagnosis d in ds)
            {
                var custom = d.CustomDiagnosis;

                var diagElem = NewPackage(scheinData, FieldKey.Fk6001, custom.Diagnosis.FK6001);
                // Sureness is written only when it is not NPlatz and is a defined enum member; an
                // undefined numeric value stored in FK6003 is dropped rather than passed to
                // DiagnosticSurenessToString.
                if (d.FK6003 != DiagnosticSureness.NPlatz && Enum.IsDefined(typeof(DiagnosticSureness), d.FK6003))
                {
                    NewPackage(diagElem, FieldKey.Fk6003, DiagnosticSurenessToString(d.FK6003));
                }

                // A side is written only when one is recorded; FehltAnZeichnung means no Fk6004
                // field.
                if (d.FK6004 != SideLocalization.FehltAnZeichnung)
                {
                    NewPackage(diagElem, FieldKey.Fk6004, SideLocalizationToString(d.FK6004));
                }

                // Long texts are split into 59-character pieces until the rest is 60 or fewer,
                // which then goes out whole. A 70-character text gives pieces of 59 and 11, each
                // as its own Fk6006 field.
                foreach (string s1 in d.FK6006)
                {
                    if (!string.IsNullOrEmpty(s1))
                    {
                        if (s1.Length > 60)
                        {
                            string temp = s1;
                            while (!string.IsNullOrEmpty(temp))
                            {
                                int i = temp.Length;
                                if (i > 60)
                                {
                                    i = 59;
                                }
                                NewPackage(diagElem, FieldKey.Fk6006, temp.Substring(0, i));
                                temp = temp.Substring(i, temp.Length - i);
                            }
                        }
                        else
                        {
                            NewPackage(diagElem, FieldKey.Fk6006, s1);
                        }
                    }
                }

                // Same splitting rule, producing Fk6008 fields under the same diagnosis.
                foreach (string s1 in d.FK6008)
                {
                    if (!string.IsNullOrEmpty(s1))
                    {
                        if (s1.Length > 60)
                        {
                            string temp = s1;
                            while (!string.IsNullOrEmpty(temp))
                            {
                                int i = temp.Length;
                                if (i > 60)
                                {
                                    i = 59;
                                }
                                NewPackage(diagElem, FieldKey.Fk6008, temp.Substring(0, i));
                                temp = temp.Substring(i, temp.Length - i);
                            }
                        }
                        else
                        {
                            NewPackage(diagElem, FieldKey.Fk6008, s1);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Services are grouped by visit: each visit key becomes an Fk5000 date field and each of
        /// its services becomes an Fk5001 field beneath it, with the service's additional details
        /// nested under that.
        /// </summary>
        void Parse5000(KVKScheinContainer container, PackageData scheinData)
        {
            var lv = container.Leistung;

            foreach (PatientVisit vis in lv.Keys)
            {
                var dateElem = NewPackage(scheinData, FieldKey.Fk5000, vis.VisitStarts.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

                foreach (Leistung l in lv[vis])
                {
                    var gnrElem = NewPackage(dateElem, FieldKey.Fk5001, l.FK5001);
                    // ReSharper disable once ComplexConditionExpression
                    if (l.Quantity > 1 && l.Quantity < 100)
                    {
                        NewPackage(gnrElem, FieldKey.Fk5005, l.Quantity.ToString(CultureInfo.InvariantCulture).PadLeft(2,'0'));
                    }

                    // These four elements hold the two-level groups Fk5020/Fk5021 and
                    // Fk5042/Fk5043. They are created with a null parent inside the loop and
                    // linked into the tree only by the AddLast calls after it. If the same detail
                    // occurs twice, only the last one is kept.
                    SubPackageData implantateElem = null;
                    SubPackageData ersatzElem = null;
                    SubPackageData transplantElem = null;
                    SubPackageData aufloesendeElem = null;

                    // Fallart details and Zeitangabe details are gathered here and paired by
                    // GroupPosition after the loop.
                    var sonstigesNeuenGoaList = new List<LeistungsZusatz>();
                    var ndfSzList = new List<LeistungsZusatz>();

                    // Most details are written straight under the service in the order they appear
                    // in Zusatzangaben. The grouped ones are appended after all of them, so they
                    // come last under the service.
                    foreach (LeistungsZusatz z in l.Zusatzangaben)
                    {
                        switch (z.Zusatzangabe)
                        {
                            case Keytabs.GnrZusatzangabe.Multiplikator:
                                NewPackage(gnrElem, FieldKey.Fk5025, z.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.GoaeZahlenfaktor:
                                NewPackage(gnrElem, FieldKey.Fk5009, z.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.Begruendung:
                                NewPackage(gnrElem, FieldKey.Fk5036, z.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.Ueberweisungsart:
                                // The Ueberweisungsart detail is dropped for Scheine of type
                                // StatWEinrPflSa.
                                if (container.Schein.ScheinType != ScheinType.StatWEinrPflSa)
                                {
                                    NewPackage(gnrElem, FieldKey.Fk5017, z.Zusatztext);
                                }
                                break;
                            case Keytabs.GnrZusatzangabe.NamentlicheBenennung:
                                NewPackage(gnrElem, FieldKey.Fk5018, z.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.ImpantatAusnahmeG010:
                                NewPackage(gnrElem, FieldKey.Fk5008, z.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.AmbVeranlAfLabor:
                                NewPackage(gnrElem, FieldKey.Fk5026, z.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.Ueberweisungsgrund:
                                NewPackage(gnrElem, FieldKey.Fk5019, z.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.Asd:
                                NewPackage(gnrElem, FieldKey.Fk5037, z.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.Vertragszusatz:
                                NewPackage(gnrElem, FieldKey.Fk5023, z.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.TageprofilNr:
                                ersatzElem = NewPackage((SubPackageData)null, FieldKey.Fk5021, z.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.Masseinheit:
                                transplantElem = NewPackage((SubPackageData)null, FieldKey.Fk5043, z.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.Komplikation:
                                NewPackage(gnrElem, FieldKey.Fk5038, z.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.DatumUntersuchung:
                                NewPackage(gnrElem, FieldKey.Fk5012, z.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.MitverursachungBehandlungsbedarf:
                                NewPackage(gnrElem, FieldKey.Fk5016, z.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.Organ:
                                NewPackage(gnrElem, FieldKey.Fk5034, z.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.Fallart:
                                sonstigesNeuenGoaList.Add(z);
                                break;
                            case Keytabs.GnrZusatzangabe.AutA:
                                NewPackage(gnrElem, FieldKey.Fk5015, z.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.GoaeKennzeichen:
                                NewPackage(gnrElem, FieldKey.Fk5024, z.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.Ablesedatum:
                                // The value is left-padded to three characters with zeros: "5"
                                // becomes "005"; values of three or more characters stay
                                // unchanged.
                                NewPackage(gnrElem, FieldKey.Fk5013, z.Zusatztext.PadLeft(3,'0'));
                                break;
                            case Keytabs.GnrZusatzangabe.Implantat:
                                NewPackage(gnrElem, FieldKey.Fk5011, z.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.Uhrzeit:
                                NewPackage(gnrElem, FieldKey.Fk5006, z.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.ArtDerUntersuchung:
                                NewPackage(gnrElem, FieldKey.Fk5002, z.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.EinheitAna:
                                implantateElem = NewPackage((SubPackageData)null, FieldKey.Fk5020, z.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.Zeitangabe:
                                ndfSzList.Add(z);
                                break;
                            case Keytabs.GnrZusatzangabe.Psychotherapie:
                                // The Psychotherapie detail is dropped for Scheine of type
                                // Pflegeschein.
                                if (container.Schein.ScheinType != ScheinType.Pflegeschein)
                                {
                                    NewPackage(gnrElem, FieldKey.Fk5040, z.Zusatztext);
                                }
                                break;
                            case Keytabs.GnrZusatzangabe.Mengenangabe:
                                aufloesendeElem = NewPackage((SubPackageData)null, FieldKey.Fk5042, z.Zusatztext);
                                break;
                        }
                    }

                    if (implantateElem != null)
                    {
                        gnrElem.SubPackages.AddLast(implantateElem);
                    }

                    // Fk5021 is attached only under an existing Fk5020; without an EinheitAna
                    // detail a TageprofilNr detail is not written at all.
                    if (ersatzElem != null && implantateElem != null)
                    {
                        implantateElem.SubPackages.AddLast(ersatzElem);
                    }

                    if (aufloesendeElem != null)
                    {
                        gnrElem.SubPackages.AddLast(aufloesendeElem);
                    }


                    // Likewise Fk5043 is written only nested under Fk5042; a Masseinheit detail
                    // without a Mengenangabe detail is dropped.
                    if (transplantElem != null && aufloesendeElem != null)
                    {
                        aufloesendeElem.SubPackages.AddLast(transplantElem);
                    }

                    // Each Fallart detail becomes an Fk5035 field. The first Zeitangabe with the
                    // same GroupPosition is nested under it as Fk5041 and removed from the list,
                    // so one Zeitangabe never serves two Fallart entries. A Zeitangabe that finds
                    // no matching Fallart is never written.
                    foreach (LeistungsZusatz z in sonstigesNeuenGoaList)
                    {
                        var multElem = NewPackage(gnrElem, FieldKey.Fk5035, z.Zusatztext);

                        for (int i = 0; i < ndfSzList.Count; i++)
                        {
                            if (z.GroupPosition == ndfSzList[i].GroupPosition)
                            {
                                NewPackage(multElem, FieldKey.Fk5041, ndfSzList[i].Zusatztext);
                                ndfSzList.RemoveAt(i);
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Insurance and card fields of the Schein. Fk4101, Fk4104, Fk4106, Fk4111, Fk4121, Fk4122
        /// and Fk4239 are always written; the rest only when present or when they differ from the
        /// default.
        /// </summary>
        static void Parse4000(KVKScheinContainer container, PackageData scheinData)
        {
            NewPackage(scheinData, FieldKey.Fk4101, container.Schein.FK4101.ToString(CultureInfo.InvariantCulture));
            NewPackage(scheinData, FieldKey.Fk4104, container.KVK.VKNR);
            NewPackage(scheinData, FieldKey.Fk4106, KtabToString(container.Schein.FK4106));
            if (!string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber))
            {
                NewPackage(scheinData, FieldKey.Fk4108, container.KVK.ReaderApprovalNumber);
            }
            if (container.KVK.LastRead != null)
            {
                NewPackage(scheinData, FieldKey.Fk4109, container.KVK.LastRead.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }
            if (container.KVK.ValidUntil != null)
            {
                // The card's validity is written as month and two-digit year (MMyy), not as a full
                // date.
                NewPackage(scheinData, FieldKey.Fk4110, container.KVK.ValidUntil.Value.ToString("MMyy", CultureInfo.InvariantCulture));
            }
            if (!string.IsNullOrEmpty(container.KVK.OldVersichertenstatus))
            {
                NewPackage(scheinData, FieldKey.Fk4112, container.KVK.OldVersichertenstatus);
            }
            if (!string.IsNullOrEmpty(container.KVK.Statusergaenzung))
            {
                NewPackage(scheinData, FieldKey.Fk4113, container.KVK.Statusergaenzung);
            }
            // An IK longer than seven characters loses its first two characters, so a
            // nine-character value becomes its last seven. Values of seven characters or fewer, or
            // empty ones, are written unchanged.
            string iknummer = container.KVK.IK;

            if (!string.IsNullOrEmpty(iknummer) && iknummer.Length > 7)
            {
                iknummer = iknummer.Substring(2);
            }

            NewPackage(scheinData, FieldKey.Fk4111, iknummer);
            NewPackage(scheinData, FieldKey.Fk4121, GebOrdToString(container.Schein.FK4121));
            NewPackage(scheinData, FieldKey.Fk4122, AbrechnungsGebietToString(container.Schein.FK4122));

            // The person group is left out when it is Versicherter.
            if (container.Schein.FK4123 != PersonenKreis.Versicherter)
            {
                NewPackage(scheinData, FieldKey.Fk4123, PersonenKreisToString(container.Schein.FK4123));
            }
            if (!string.IsNullOrEmpty(container.Schein.FK4124))
            {
                NewPackage(scheinData, FieldKey.Fk4124, container.Schein.FK4124);
            }

            // Fk4202 is written as "1" only when the flag is set; otherwise the field is absent.
            if (container.Schein.FK4202)
            {
                NewPackage(scheinData, FieldKey.Fk4202, "1");
            }
            NewPackage(scheinData, FieldKey.Fk4239, ScheinSubGroupToString(container.Schein.FK4239));
        }

        /// <summary>
        /// Patient and card fields of the Schein: patient number, Schein id, names, date of birth,
        /// address, insurant type, gender and the optional insurance holder block. An invalid
        /// membership id raises an exception and ends the whole record.
        /// </summary>
        static void Parse3000(KVKScheinContainer container, PackageData scheinData)
        {
            KVK kvk = container.KVK;

            string sbsnr = container.Schein.ScheinId.ToString(CultureInfo.InvariantCulture);
            // The membership id must be either 6 to 12 digits, or one letter followed by exactly
            // nine digits, across the whole string.
            const string membershipForamt = @"^(\d{6,12}|([A-Za-z]{1}\d{9}))$";

            NewPackage(scheinData, FieldKey.Fk3000, container.Patient.PatientNumber.ToString(CultureInfo.InvariantCulture));
            NewPackage(scheinData, FieldKey.Fk3003, sbsnr);

            if (kvk.CardType != KVKCardType.GKV)
            {
                NewPackage(scheinData, FieldKey.Fk3004, _EgkFlag);
            }
            if (!string.IsNullOrEmpty(kvk.NameAffix))
            {
                NewPackage(scheinData, FieldKey.Fk3100, kvk.NameAffix);
            }
            NewPackage(scheinData, FieldKey.Fk3101, kvk.Name);
            NewPackage(scheinData, FieldKey.Fk3102, kvk.FirstName);
            // Dots are removed, so a value in dd.MM.yyyy form becomes ddMMyyyy; no other
            // reformatting or validation is done here.
            NewPackage(scheinData, FieldKey.Fk3103, kvk.DateOfBirth.Replace(".", string.Empty));

            if (!string.IsNullOrEmpty(kvk.Title))
            {
                NewPackage(scheinData, FieldKey.Fk3104, kvk.Title);
            }
            if (!string.IsNullOrEmpty(kvk.MembershipID))
            {
                
                // A non-empty id that fails the pattern throws instead of being skipped, which
                // stops building the Schein record; an empty id just writes no Fk3105.
                if (Regex.IsMatch(kvk.MembershipID, membershipForamt) )
                {
                    NewPackage(scheinData, FieldKey.Fk3105, kvk.MembershipID);
                }
                else
                {
                    throw new Exception(string.Format(SR.InvalidKvkMembershipFormat, FieldKey.Fk3105));
                }
            }
            if (!string.IsNullOrEmpty(kvk.Street))
            {
                NewPackage(scheinData, FieldKey.Fk3107, kvk.Street);
            }
            // The zip substitute is used only when it is non-empty and FK4106 is Kennzeichen0. In
            // every other case ZipCode is written, even when it is empty.
            if (!string.IsNullOrEmpty(kvk.ZipCodeSubstitute) && container.Schein.FK4106 == Ktab.Kennzeichen0)
            {
                NewPackage(scheinData, FieldKey.Fk3112, kvk.ZipCodeSubstitute);
            }
            else
            {
                NewPackage(scheinData, FieldKey.Fk3112, kvk.ZipCode);
            }
            if (!string.IsNullOrEmpty(kvk.WLC))
            {
                NewPackage(scheinData, FieldKey.Fk3114, kvk.WLC);
            }
            if (!string.IsNullOrEmpty(kvk.City))
            {
                NewPackage(scheinData, FieldKey.Fk3113, kvk.City);
            }
            // Only the three listed insurant types produce Fk3108 ("1", "3" or "5"); any other
            // value writes no field.
            switch (kvk.InsurantType)
            {
                case InsurantTypes.Mitglied:
                    NewPackage(scheinData, FieldKey.Fk3108, "1");
                    break;
                case InsurantTypes.FamMitglied:
                    NewPackage(scheinData, FieldKey.Fk3108, "3");
                    break;
                case InsurantTypes.Rentner:
                    NewPackage(scheinData, FieldKey.Fk3108, "5");
                    break;
            }
            // Gender is mapped to "2", "1" or "0" for Female, Male and Other; any other value
            // writes no Fk3110 field.
            switch (container.Patient.Gender)
            {
                case GenderDef.Female:
                    NewPackage(scheinData, FieldKey.Fk3110, "2");
                    break;
                case GenderDef.Male:
                    NewPackage(scheinData, FieldKey.Fk3110, "1");
                    break;
                case GenderDef.Other:
                    NewPackage(scheinData, FieldKey.Fk3110, "0");
                    break;
            }
            // WOP is written only when it has exactly two characters; values of any other length
            // are silently left out.
            if (kvk.WOP != null && kvk.WOP.Length == 2)
            {
                NewPackage(scheinData, FieldKey.Fk3116, kvk.WOP);
            }
            // Insurance holder fields are written only when a holder is set, and each one only
            // when non-empty; the birth date has its dots removed like the patient's.
            if (container.Schein.InsuranceHolder != null)
            {
                var ih = container.Schein.InsuranceHolder;
                if (!string.IsNullOrEmpty(ih.NameAffix))
                {
                    NewPackage(scheinData, FieldKey.Fk3200, ih.NameAffix);
                }
                if (!string.IsNullOrEmpty(ih.Name))
                {
                    NewPackage(scheinData, FieldKey.Fk3201, ih.Name);
                }
                if (!string.IsNullOrEmpty(ih.FirstName))
                {
                    NewPackage(scheinData, FieldKey.Fk3202, ih.FirstName);
                }
                if (!string.IsNullOrEmpty(ih.BirthDate))
                {
                    NewPackage(scheinData, FieldKey.Fk3203, ih.BirthDate.Replace(".", string.Empty));
                }
                if (!string.IsNullOrEmpty(ih.Title))
                {
                    NewPackage(scheinData, FieldKey.Fk3206, ih.Title);
                }
                if (!string.IsNullOrEmpty(ih.Address))
                {
                    NewPackage(scheinData, FieldKey.Fk3205, ih.Address);
                }
                if (!string.IsNullOrEmpty(ih.ZipCode))
                {
                    NewPackage(scheinData, FieldKey.Fk3207, ih.ZipCode);
                }
                if (!string.IsNullOrEmpty(ih.City))
                {
                    NewPackage(scheinData, FieldKey.Fk3209, ih.City);
                }
            }
        }
    }
}
