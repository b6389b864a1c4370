/*
 * Turns accounting data into KVDT record trees. Each Parse method creates a root PackageData, sets
 * its record type and adds fields through NewPackage. A field is nested under another by passing
 * the SubPackageData returned for the parent. The Schein records 0101 to 0104 first call
 * ParseCommonPackages and then add the fields of their own Schein type. Header and closing records
 * (ADT, CON, BESA) draw on the AccountingConfig and CostCenter held by the base class and on the
 * date of the call. Dates are written as ddMMyyyy with the invariant culture, and long diagnosis
 * texts are cut into pieces of at most 60 characters.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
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

#endregion Using Directives

namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{
    /// <summary>
    /// Parsen von Evlerio-Objekten in die KVDT Version 400 (Q1/2015 - 42008)
    /// </summary>
    class ParserMethod42008 : AbstractParserMethod
    {
        /// <summary>
        /// Flag value "1". Parse4000 writes it when the Schein has FK4202 set, and Parse3000 writes
        /// it when the card type is anything other than Undefined.
        /// </summary>
        private const string _EgkFlag = "1";

        #region Constructor

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="config"></param>
        /// <param name="costCenter"></param>
        public ParserMethod42008(AccountingConfig config, CostCenter costCenter)
            : base(config, costCenter)
        {
        }
        #endregion

        #region ADT

        /// <summary>
        /// Datensatz für die Aufstellung von Schein oder Leistungsbezogenen Kostenträgern (ADT 9)
        /// </summary>
        /// <returns></returns>
        internal override PackageData ParseAdt9()
        {
            // The ADT9 record carries only its type; no field is added to it here.
            PackageData rootPackage = new PackageData
                                          {
                                              Type = PackageDataType.Adt9
                                          };

            return rootPackage;
        }

        /// <summary>
        /// Datensatz für den Rechnungsabschluß (ADT 0)
        /// </summary>
        /// <param name="adt0Info"></param>
        /// <returns></returns>
        internal override PackageData ParseAdt0(Adt0Information adt0Info)
        {
            // Most fields are copied from adt0Info unchecked, in this fixed order. Fk0125, Fk0111,
            // Fk0131 and Fk0132 are added only when they hold text, so a null or empty value
            // leaves the field out instead of writing an empty one.
            PackageData rootPackage = new PackageData();
            rootPackage.Type = PackageDataType.Adt0;
            NewPackage(rootPackage, FieldKey.Kbv, adt0Info.KbvNumber);
            NewPackage(rootPackage, FieldKey.GeneratingFiler, adt0Info.FK9212);
            // The receiver does not come from adt0Info; it is derived by
            // GetEmpfaenger9102FromBSNR.
            NewPackage(rootPackage, FieldKey.Empfänger, GetEmpfaenger9102FromBSNR());
            NewPackage(rootPackage, FieldKey.Fk0102, adt0Info.Fk0102);
            NewPackage(rootPackage, FieldKey.Fk0121, adt0Info.Fk0121);
            NewPackage(rootPackage, FieldKey.Fk0122, adt0Info.Fk0122);
            NewPackage(rootPackage, FieldKey.Fk0123, adt0Info.Fk0123);
            NewPackage(rootPackage, FieldKey.Fk0124, adt0Info.Fk0124);
            if (!string.IsNullOrEmpty(adt0Info.Fk0125))
            {
                NewPackage(rootPackage, FieldKey.Fk0125, adt0Info.Fk0125);
            }
            if (!string.IsNullOrEmpty(adt0Info.Fk0111))
            {
                NewPackage(rootPackage, FieldKey.Fk0111, adt0Info.Fk0111);
            }
            NewPackage(rootPackage, FieldKey.Fk0126, adt0Info.Fk0126);
            NewPackage(rootPackage, FieldKey.Fk0127, adt0Info.Fk0127);
            NewPackage(rootPackage, FieldKey.Fk0128, adt0Info.Fk0128);
            NewPackage(rootPackage, FieldKey.Fk0129, adt0Info.Fk0129);
            NewPackage(rootPackage, FieldKey.Fk0130, adt0Info.Fk0130);
            if (!string.IsNullOrEmpty(adt0Info.Fk0131))
            {
                NewPackage(rootPackage, FieldKey.Fk0131, adt0Info.Fk0131);
            }
            NewPackage(rootPackage, FieldKey.Fk0103, adt0Info.Fk0103);
            if (!string.IsNullOrEmpty(adt0Info.Fk0132))
            {
                NewPackage(rootPackage, FieldKey.Fk0132, adt0Info.Fk0132);
            }
            // Fk9103 is the date of the call, not a date of the quarter: a run on 7 April 2015
            // writes "07042015".
            NewPackage(rootPackage, FieldKey.Fk9103, DateTime.Today.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            // The quarter comes from the configuration's Quartal as its ToString text. It does not
            // depend on the quarters of the single Scheine that Parse4000 writes.
            NewPackage(rootPackage, FieldKey.Fk9104, CurrentAccountingConfig.Quartal.ToString());
            NewPackage(rootPackage, FieldKey.ErstellAssNetWinEdvNr, adt0Info.FK9250);
            return rootPackage;
        }
        #endregion
        #region CON

        /// <summary>
        /// Datensatz für den Beginn einer Sitzung (CON 0)
        /// </summary>
        /// <param name="destEncodingSign"></param>
        /// <param name="containedPackages"></param>
        /// <returns></returns>
        internal override PackageData ParseCon0(string destEncodingSign, string containedPackages)
        {
            PackageData rootPackage = new PackageData();
            rootPackage.Type = PackageDataType.Con0;
            // The creation date is today's date. The encoding sign and the package description
            // come from the caller and are written without checks.
            NewPackage(rootPackage, FieldKey.Erstelldatum, DateTime.Today.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            NewPackage(rootPackage, FieldKey.CodierungDatensatz, destEncodingSign);
            NewPackage(rootPackage, FieldKey.LeistungsnachweisDatei, containedPackages);
            return rootPackage;
        }

        /// <summary>
        /// Datensatz für das Ende einer Sitzung (CON 9) 
        /// </summary>
        /// <returns></returns>
        internal override PackageData ParseCon9()
        {
            // The CON9 record carries only its type, with no fields.
            PackageData rootPackage = new PackageData
            {
                Type = PackageDataType.Con9
            };

            return rootPackage;
        }
        #endregion
        #region PRAX
        /// <summary>
        /// Implementation of a method that parses header and footer of a PRAX document, 
        /// see chapter 5.1 of the technical specification for KVDT
        /// </summary>
        /// <returns></returns>
        internal override PackageData ParsePrax()
        {
            // Returns null instead of a package, so a caller gets no PRAX record from this parser.
            return null;
        }

        #endregion
        #region BESA

        /// <summary>
        /// Datensatz für die Begleitdokumentation für Sammlerechnungen (BESA)
        /// </summary>
        /// <param name="scheine"></param>
        /// <returns></returns>
        internal override PackageData ParseBesa(List<KVKScheinContainer> scheine)
        {
            // The practice fields all come from CurrentCostCenter. The LANRs gathered by
            // ParseLANRs0212 from the given Scheine are placed between the name and the street.
            PackageData rootPackage = new PackageData();
            rootPackage.Type = PackageDataType.Besa;            
            NewPackage(rootPackage, FieldKey.Bsnr, CurrentCostCenter.BSNR);
            NewPackage(rootPackage, FieldKey.Name, CurrentCostCenter.Name);
            ParseLANRs0212(rootPackage, scheine);
            // Street and house number are joined with one space: "Hauptweg" and "12" become
            // "Hauptweg 12".
            NewPackage(rootPackage, FieldKey.Strasse, string.Format("{0} {1}", CurrentCostCenter.Street, CurrentCostCenter.HouseNumber));
            NewPackage(rootPackage, FieldKey.Plz, CurrentCostCenter.PostCode);
            NewPackage(rootPackage, FieldKey.Ort, CurrentCostCenter.City);
            NewPackage(rootPackage, FieldKey.Telefon, CurrentCostCenter.Phone);
            // Fax and e-mail are written only when non-empty, while phone, postcode and city are
            // always written.
            if(!string.IsNullOrEmpty(CurrentCostCenter.Fax))
                NewPackage(rootPackage, FieldKey.Telefax, CurrentCostCenter.Fax);
            if (!string.IsNullOrEmpty(CurrentCostCenter.Email))
                NewPackage(rootPackage, FieldKey.EmailAdresse, CurrentCostCenter.Email);
            return rootPackage;
        }


        /// <summary>
        /// Datensatz für den Rückweisungsbegleitzettel für Sammlerechnungen (RVSA) 
        /// </summary>
        /// <param name="scheine"></param>
        /// <returns></returns>
        internal override PackageData ParseRvsa(List<KVKScheinContainer> scheine)
        {
            // Returns null, so no RVSA record is built for the given Scheine.
            return null;
        }
        #endregion
        #region 0104

        /// <summary>
        /// Datensatz für Notfallbehandlung (0104)
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        internal override PackageData Parse0104(KVKScheinContainer container)
        {
            PackageData rootPackage = new PackageData();

            // The common fields (patient, Schein, services, diagnoses) are added first. The record
            // type and the field specific to the emergency Schein follow.
            ParseCommonPackages(container, rootPackage);

            rootPackage.Type = PackageDataType.Notfallbehandlung;

            NotfallSchein notfallSchein = container.Schein as NotfallSchein;

            // FK4243 is the only field this record adds beyond the common ones.
            NewPackage(rootPackage, FieldKey.Fk4243, notfallSchein.FK4243);

            return rootPackage;
        }

        #endregion
        #region 0103

        /// <summary>
        /// Datensatz für Belegärztliche Behandlung (0103)
        /// </summary>
        /// <param name="container"></param>
        internal override PackageData Parse0103(KVKScheinContainer container)
        {
            PackageData rootPackage = new PackageData();

            ParseCommonPackages(container, rootPackage);

            rootPackage.Type = PackageDataType.BelegaerztlicheBehandlung;

            BelegaerztlicheBehandlung baerSchein = container.Schein as BelegaerztlicheBehandlung;

            // Fk4102 is the Schein's creation date: 2 February 2015 becomes "02022015".
            NewPackage(rootPackage, FieldKey.Fk4102, container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

            // The patient's day of delivery is written only when it is set.
            if (container.Patient.DayOfDelivery != null)
                NewPackage(rootPackage, FieldKey.Fk4206, container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

            // For the Mitbehandlung subgroup every FK4209 entry is written, empty ones included,
            // and Fk4218 with its Fk4242 is written even when FK4218 is empty. Every other
            // subgroup skips empty diagnoses and writes the pair only when FK4218 has text.
            if (baerSchein.FK4239 == ScheinUntergruppe.BelegaerztlicheMitbehandlung)
            {
                foreach (string diagnoseId in baerSchein.FK4209)
                {
                    NewPackage(rootPackage, FieldKey.Fk4209, diagnoseId);
                }

                // The inner call returns the Fk4218 package, so Fk4242 becomes its child rather
                // than a sibling on the record.
                NewPackage(NewPackage(rootPackage, FieldKey.Fk4218, baerSchein.FK4218), FieldKey.Fk4242, baerSchein.FK4242);
            }
            else
            {
                foreach (string diagnoseId in baerSchein.FK4209)
                {
                    if (!string.IsNullOrEmpty(diagnoseId))
                    {
                        NewPackage(rootPackage, FieldKey.Fk4209, diagnoseId);
                    }
                }
                if (!string.IsNullOrEmpty(baerSchein.FK4218))
                {
                    NewPackage(NewPackage(rootPackage, FieldKey.Fk4218, baerSchein.FK4218), FieldKey.Fk4242, baerSchein.FK4242);
                }
            }
            // Each stay period becomes one 16-character Fk4233 value, start date then end date: 1
            // to 5 March 2015 gives "0103201505032015".
            foreach (FK4233 fk42333 in baerSchein.FK4233)
            {
                NewPackage(rootPackage, FieldKey.Fk4233, fk42333.FK4233Von.ToString("ddMMyyyy", CultureInfo.InvariantCulture) +
                                                                    fk42333.FK4233Bis.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }

            return rootPackage;
        }
        #endregion

        #region 0102

        /// <summary>
        /// Datensatz für Überweisung (0102)
        /// </summary>
        /// <param name="container"></param>
        internal override PackageData Parse0102(KVKScheinContainer container)
        {
            PackageData rootPackage = new PackageData();

            // As in the other Schein records, the common fields come before the type and the
            // referral fields.
            ParseCommonPackages(container, rootPackage);

            rootPackage.Type = PackageDataType.Ueberweisung;

            NewPackage(rootPackage, FieldKey.Fk4102, container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

            Ueberweisung ueberweisung = container.Schein as Ueberweisung;

            // Fk4125 is written only when the Schein is an Ueberweisung and both dates are set. If
            // either date is missing, nothing is written, and the two dates are concatenated into
            // 16 characters.
            if (ueberweisung != null)
            {
                if (ueberweisung.FK4125Von != null)
                {
                    if (ueberweisung.FK4125Bis != null)
                    {
                        NewPackage(rootPackage, FieldKey.Fk4125,
                                   ueberweisung.FK4125Von.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture) +
                                   ueberweisung.FK4125Bis.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                    }
                }
            }

            // The day of delivery is written for any Schein type, before the check that ends the
            // record for non-referrals.
            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(rootPackage, FieldKey.Fk4206,
                    container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }

            // A Schein that is not an Ueberweisung gets no further referral fields.
            if (ueberweisung == null)
            {
                return rootPackage;
            }
            // Empty diagnosis entries are skipped, and the rest keep their list order.
            foreach (string diagnose in ueberweisung.FK4209)
            {
                if (!string.IsNullOrEmpty(diagnose))
                {
                    NewPackage(rootPackage, FieldKey.Fk4209, diagnose);
                }
            }

            // Writes either Fk4218 with Fk4242 nested under it, or Fk4219 when FK4218 is empty,
            // never both. Fk4219 is written even if it is empty too.
            if (!string.IsNullOrEmpty(ueberweisung.FK4218))
            {
                NewPackage(NewPackage(rootPackage, FieldKey.Fk4218, ueberweisung.FK4218), FieldKey.Fk4242, ueberweisung.FK4242);
            }
            else
            {
                NewPackage(rootPackage, FieldKey.Fk4219, ueberweisung.FK4219);
            }

            if (!string.IsNullOrEmpty(ueberweisung.FK4220))
            {
                NewPackage(rootPackage, FieldKey.Fk4220, ueberweisung.FK4220);
            }

            // Only the two lab subgroups receive the referral kind Fk4221, the Fk4217/Fk4241 pair
            // and Fk4229.
            if (ueberweisung.FK4239 == ScheinUntergruppe.UeberweisungFacharztLabor 
                || ueberweisung.FK4239 == ScheinUntergruppe.AnforderungLaborgemeinschaft)
            {
                // Belegaerztlich maps to "4", Kurativ to "1" and Praeventiv to "2". Any other
                // UeberweisungsArt writes no Fk4221.
                switch (ueberweisung.FK4221)
                {
                    case UeberweisungsArt.Belegaerztlich: NewPackage(rootPackage, FieldKey.Fk4221, "4"); break;
                    case UeberweisungsArt.Kurativ: NewPackage(rootPackage, FieldKey.Fk4221, "1"); break;
                    case UeberweisungsArt.Praeventiv: NewPackage(rootPackage, FieldKey.Fk4221, "2"); break;
                }

                if (!string.IsNullOrEmpty(ueberweisung.FK4217))
                {
                    // Fk4241 is nested under the Fk4217 package, the same way Fk4242 is nested
                    // under Fk4218.
                    NewPackage(NewPackage(rootPackage, FieldKey.Fk4217, ueberweisung.FK4217), FieldKey.Fk4241, ueberweisung.FK4241);
                }

                if (!string.IsNullOrEmpty(ueberweisung.FK4229))
                {
                    NewPackage(rootPackage, FieldKey.Fk4229, ueberweisung.FK4229);
                }
            }

            // The psychotherapy block is added last, and only when FK4234 is set.
            if (ueberweisung.FK4234)
                ParsePsychoTherapy(ueberweisung.FK4235, rootPackage);

            return rootPackage;
        }
        #endregion

        #region 0101

        /// <summary>
        /// Datensatz für Ambulante Behandlung (0101)
        /// </summary>
        /// <param name="container"></param>
        internal override PackageData Parse0101(KVKScheinContainer container)
        {
            PackageData rootPackage = new PackageData();
            ParseCommonPackages(container, rootPackage);

            rootPackage.Type = PackageDataType.AmbulanteBehandlung;

            // Fk4102 is the Schein's creation date in ddMMyyyy, as in the referral and inpatient
            // records.
            NewPackage(rootPackage, FieldKey.Fk4102, container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

            AmbulanteBehandlung ambulanteBehandlung = container.Schein as AmbulanteBehandlung;

            // The Fk4125 period is written only when the Schein is an AmbulanteBehandlung with
            // both dates set. The checks run in the other order than in Parse0102, with the same
            // outcome.
            if (ambulanteBehandlung != null)
            {
                if (ambulanteBehandlung.FK4125Bis != null)
                {
                    if (ambulanteBehandlung.FK4125Von != null)
                    {
                        NewPackage(rootPackage, FieldKey.Fk4125,
                                   ambulanteBehandlung.FK4125Von.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture) +
                                   ambulanteBehandlung.FK4125Bis.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                    }
                }
            }

            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(rootPackage, FieldKey.Fk4206,
                    container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }

            // Psychotherapy and Fk4236 depend on the Schein really being an AmbulanteBehandlung;
            // for any other type both are skipped.
            if (ambulanteBehandlung != null && ambulanteBehandlung.FK4234)
                ParsePsychoTherapy(ambulanteBehandlung.FK4235, rootPackage);

            // Fk4236 is written as "1" when set; false writes nothing at all.
            if (ambulanteBehandlung != null && ambulanteBehandlung.FK4236)
                NewPackage(rootPackage, FieldKey.Fk4236, "1");

            return rootPackage;
        }
        #endregion

        #region Satzartunabhängige Teilsätze

        /// <summary>
        /// Datensatz für psychotherapeutische Sicherstellung (4235)
        /// </summary>
        /// <param name="anerkennungsBescheidDatums"></param>
        /// <param name="scheinData"></param>
        protected override void ParsePsychoTherapy(System.ComponentModel.BindingList<FK4235> anerkennungsBescheidDatums, PackageData scheinData)
        {
            // Builds a chain below the Schein: Fk4234 "1", one Fk4235 date per entry under it, and
            // an optional Fk4247 under each date. An empty list still writes Fk4234 alone.
            SubPackageData subPackage = NewPackage(scheinData, FieldKey.Fk4234, "1");
            foreach (FK4235 fk4235 in anerkennungsBescheidDatums)
            {
                SubPackageData subPackage2 = NewPackage(subPackage, FieldKey.Fk4235, fk4235.FK4235Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                // Fk4247 is optional per approval and is written only when a date is present.
                if (fk4235.FK4247 != null)
                {
                    NewPackage(subPackage2, FieldKey.Fk4247, fk4235.FK4247.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                }
                // The approved services of this approval are added under its Fk4235 package, after
                // any Fk4247.
                ParseBewilligteLeistung(fk4235, subPackage2);
            }
        }

        #endregion Satzartunabhängige Teilsätze

        #region Parsen vom allgemeinen Kasseninformationen

        /// <summary>
        /// The order is fixed: patient and card fields (3000), Schein and insurance fields (4000),
        /// services by visit day (5000), diagnoses (6000), then permanent diagnoses (3670). The
        /// caller adds its own fields after all of these.
        /// </summary>
        private void ParseCommonPackages(KVKScheinContainer container, PackageData scheinData)
        {
            Parse3000(container, scheinData);
            Parse4000(container, scheinData);
            Parse5000(container, scheinData);
            Parse6000(container, scheinData);
            Parse3670(container, scheinData);
        }

        private static void Parse3670(KVKScheinContainer container, PackageData scheinData)
        {
            foreach (PermanentScheinDiagnosis perDiag in container.PermanentDiagnoses)
            {
                // Each permanent diagnosis opens a package keyed by the FK3673 of the linked
                // PermanentDiagnosis. Its sureness is always written, unlike Parse6000, which
                // checks it first.
                SubPackageData subPackage = NewPackage(scheinData, FieldKey.IdFuerDiagnose2, perDiag.PermanentDiagnosis.FK3673);
                NewPackage(subPackage, FieldKey.DiagnosesicherheitKodiert2, DiagnosticSurenessToString(perDiag.FK3674));
                // Side localization is written only when it is not Undefined.
                if (perDiag.FK3675 != SideLocalization.Undefined)
                {
                    NewPackage(subPackage, FieldKey.LokalisationKodiert2, SideLocalizationToString(perDiag.FK3675));
                }
                foreach (string s in perDiag.FK3676)
                {
                    if (!string.IsNullOrEmpty(s))
                    {
                        // Texts longer than 60 characters are split into 60-character pieces, each
                        // written as its own field: 130 characters give pieces of 60, 60 and 10.
                        // Texts of 60 or fewer are written whole, and empty ones are skipped.
                        if (s.Length > 60)
                        {
                            string temp = s;
                            while (!string.IsNullOrEmpty(temp))
                            {
                                int length = temp.Length;
                                if (length > 60)
                                    length = 60;
                                NewPackage(subPackage, FieldKey.LeitsymptomatikIcd, temp.Substring(0, length));
                                // The remainder loses at least one character per pass, because
                                // length is positive while temp is non-empty, so the loop always
                                // ends.
                                temp = temp.Substring(length, temp.Length - length);
                            }
                        }
                        else
                        {
                            NewPackage(subPackage, FieldKey.LeitsymptomatikIcd, s);
                        }
                    }
                }
                // OPS texts are split into pieces the same way as the ICD texts above.
                foreach (string s in perDiag.FK3677)
                {
                    if (!string.IsNullOrEmpty(s))
                    {
                        if (s.Length > 60)
                        {
                            string temp = s;
                            while (!string.IsNullOrEmpty(temp))
                            {
                                int length = temp.Length;
                                if (length > 60)
                                    length = 60;
                                NewPackage(subPackage, FieldKey.LeitsymptomatikOps, temp.Substring(0, length));
                                temp = temp.Substring(length, temp.Length - length);
                            }
                        }
                        else
                        {
                            NewPackage(subPackage, FieldKey.LeitsymptomatikOps, s);
                        }
                    }
                }
            }
        }

        private static void Parse6000(KVKScheinContainer container, PackageData scheinData)
        {
            foreach (ScheinDiagnosis scheinDiagnosis in container.Diagnoses)
            {
                // The diagnosis package is keyed by FK6001 of the custom diagnosis behind the
                // Schein diagnosis.
                SubPackageData subPackage = NewPackage(scheinData, FieldKey.IdFuerDiagnose, scheinDiagnosis.CustomDiagnosis.Diagnosis.FK6001);
                // Sureness is written only when it is set and is a declared DiagnosticSureness
                // value. An integer cast to the enum that matches no member is left out.
                if (scheinDiagnosis.FK6003 != DiagnosticSureness.NotOccupied && Enum.IsDefined(typeof(DiagnosticSureness), scheinDiagnosis.FK6003))
                {
                    NewPackage(subPackage, FieldKey.DiagnosesicherheitKodiert, DiagnosticSurenessToString(scheinDiagnosis.FK6003));
                }
                // Localization follows the same rule as in Parse3670: it is skipped when
                // Undefined.
                if (scheinDiagnosis.FK6004 != SideLocalization.Undefined)
                {
                    NewPackage(subPackage, FieldKey.LokalisationKodiert, SideLocalizationToString(scheinDiagnosis.FK6004));
                }
                foreach (string s in scheinDiagnosis.FK6006)
                {
                    if (!string.IsNullOrEmpty(s))
                    {
                        // Like Parse3670, a text longer than 60 characters is written as several
                        // fields of at most 60 characters, in order.
                        if (s.Length > 60)
                        {
                            string temp = s;
                            while (!string.IsNullOrEmpty(temp))
                            {
                                int length = temp.Length;
                                if (length > 60)
                                    length = 60;
                                NewPackage(subPackage, FieldKey.LeitsymptomatikIcdKodiert, temp.Substring(0, length));
                                temp = temp.Substring(length, temp.Length - length);
                            }
                        }
                        else
                        {
                            NewPackage(subPackage, FieldKey.LeitsymptomatikIcdKodiert, s);
                        }

                    }
                }
                // OPS texts are handled exactly like the ICD texts above.
                foreach (string s in scheinDiagnosis.FK6008)
                {
                    if (!string.IsNullOrEmpty(s))
                    {
                        if (s.Length > 60)
                        {
                            string temp = s;
                            while (!string.IsNullOrEmpty(temp))
                            {
                                int length = temp.Length;
                                if (length > 60)
                                    length = 60;
                                NewPackage(subPackage, FieldKey.LeitsymptomatikOpsKodiert, temp.Substring(0, length));
                                temp = temp.Substring(length, temp.Length - length);
                            }
                        }
                        else
                        {
                            NewPackage(subPackage, FieldKey.LeitsymptomatikOpsKodiert, s);
                        }
                    }
                }
            }
        }

        private void Parse5000(KVKScheinContainer container, PackageData scheinData)
        {
            // Each visit key gets its own TagDerErbringung package, holding the start date of the
            // visit. Two visits on the same day therefore produce two packages with the same date.
            foreach (PatientVisit keyVal in container.Leistung.Keys)
            {
                SubPackageData tagespauschalenPackage = NewPackage(scheinData, FieldKey.TagDerErbringung,
                                 keyVal.VisitStarts.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                foreach (Leistung leistung in container.Leistung[keyVal])
                {
                    // Each service opens a package keyed by its number FK5001; all its additions
                    // nest below it.
                    SubPackageData leistungsPackage = NewPackage(tagespauschalenPackage, FieldKey.LeistungsNr, leistung.FK5001);
                    // The count is written only for quantities from 2 to 99, padded to two digits:
                    // 5 becomes "05". A quantity of 1, or of 100 or more, writes no count.
                    if (leistung.Quantity > 1 && leistung.Quantity < 100)
                    {
                        NewPackage(leistungsPackage, FieldKey.AnzahlLeistung, leistung.Quantity.ToString(CultureInfo.InvariantCulture).PadLeft(2, '0'));
                    }

                    // Holders for the four kinds of addition that are nested instead of written
                    // directly. If a service has several of one kind, the later one overwrites the
                    // earlier, so only the last is kept.
                    SubPackageData subPackage_FK5020 = null;
                    SubPackageData subPackage_FK5021 = null;
                    SubPackageData subPackage_FK5042 = null;
                    SubPackageData subPackage_FK5043 = null;

                    // Gkv5035 and Gkv5041 additions are collected here and paired after the loop.
                    List<LeistungsZusatz> leistungsZusatz4935 = new List<LeistungsZusatz>();
                    List<LeistungsZusatz> leistungsZusatz5041 = new List<LeistungsZusatz>();
                    // All other kinds are written directly under the service, in the order the
                    // additions appear. A kind not named below writes nothing.
                    foreach (LeistungsZusatz leistungsZusatz in leistung.Zusatzangaben)
                    {
                        if (leistungsZusatz.Zusatzangabe == GnrZusatzangabe.Gkv5025)
                        {
                            NewPackage(leistungsPackage, FieldKey.LeistungskomplementBegrundung, leistungsZusatz.Zusatztext);
                        }
                        else if (leistungsZusatz.Zusatzangabe == GnrZusatzangabe.Gkv5009)
                        {
                            NewPackage(leistungsPackage, FieldKey.Asst, leistungsZusatz.Zusatztext);
                        }
                        else if (leistungsZusatz.Zusatzangabe == GnrZusatzangabe.Gkv5036)
                        {
                            NewPackage(leistungsPackage, FieldKey.LkaService, leistungsZusatz.Zusatztext);
                        }
                        else if (leistungsZusatz.Zusatzangabe == GnrZusatzangabe.Gkv5017)
                        {
                            // Gkv5017 is dropped on an emergency Schein.
                            if (container.Schein.ScheinType != ScheinType.Notfallschein)
                                NewPackage(leistungsPackage, FieldKey.Asv, leistungsZusatz.Zusatztext);
                        }
                        else if (leistungsZusatz.Zusatzangabe == GnrZusatzangabe.Gkv5018)
                        {
                            NewPackage(leistungsPackage, FieldKey.AsvTeam, leistungsZusatz.Zusatztext);
                        }
                        else if (leistungsZusatz.Zusatzangabe == GnrZusatzangabe.Gkv5008)
                        {
                            NewPackage(leistungsPackage, FieldKey.Art, leistungsZusatz.Zusatztext);
                        }
                        else if (leistungsZusatz.Zusatzangabe == GnrZusatzangabe.Gkv5026)
                        {
                            NewPackage(leistungsPackage, FieldKey.KsvsService, leistungsZusatz.Zusatztext);
                        }
                        else if (leistungsZusatz.Zusatzangabe == GnrZusatzangabe.Gkv5019)
                        {
                            NewPackage(leistungsPackage, FieldKey.GepAnforderung, leistungsZusatz.Zusatztext);
                        }
                        else if (leistungsZusatz.Zusatzangabe == GnrZusatzangabe.Gkv5037)
                        {
                            NewPackage(leistungsPackage, FieldKey.Sgb5Abrechnung, leistungsZusatz.Zusatztext);
                        }
                        else if (leistungsZusatz.Zusatzangabe == GnrZusatzangabe.Gkv5023)
                        {
                            NewPackage(leistungsPackage, FieldKey.Ikr, leistungsZusatz.Zusatztext);
                        }
                        else if (leistungsZusatz.Zusatzangabe == GnrZusatzangabe.Gkv5021)
                        {
                            subPackage_FK5021 = NewPackage((SubPackageData)null, FieldKey.Gop, leistungsZusatz.Zusatztext);
                        }
                        else if (leistungsZusatz.Zusatzangabe == GnrZusatzangabe.Gkv5043)
                        {
                            subPackage_FK5043 = NewPackage((SubPackageData)null, FieldKey.InternetErgebnissproduktion, leistungsZusatz.Zusatztext);
                        }
                        else if (leistungsZusatz.Zusatzangabe == GnrZusatzangabe.Gkv5038)
                        {
                            NewPackage(leistungsPackage, FieldKey.Fachlicherekl, leistungsZusatz.Zusatztext);
                        }
                        else if (leistungsZusatz.Zusatzangabe == GnrZusatzangabe.Gkv5012)
                        {
                            NewPackage(leistungsPackage, FieldKey.Ath, leistungsZusatz.Zusatztext);
                        }
                        else if (leistungsZusatz.Zusatzangabe == GnrZusatzangabe.Gkv5016)
                        {
                            NewPackage(leistungsPackage, FieldKey.Psa, leistungsZusatz.Zusatztext);
                        }
                        else if (leistungsZusatz.Zusatzangabe == GnrZusatzangabe.Gkv5034)
                        {
                            NewPackage(leistungsPackage, FieldKey.K6a, leistungsZusatz.Zusatztext);
                        }
                        else if (leistungsZusatz.Zusatzangabe == GnrZusatzangabe.Gkv5035)
                        {
                            leistungsZusatz4935.Add(leistungsZusatz);
                        }
                        else if (leistungsZusatz.Zusatzangabe == GnrZusatzangabe.Gkv5015)
                        {
                            NewPackage(leistungsPackage, FieldKey.Kinderpal, leistungsZusatz.Zusatztext);
                        }
                        else if (leistungsZusatz.Zusatzangabe == GnrZusatzangabe.Gkv5024)
                        {
                            NewPackage(leistungsPackage, FieldKey.Disease, leistungsZusatz.Zusatztext);
                        }
                        else if (leistungsZusatz.Zusatzangabe == GnrZusatzangabe.Gkv5013)
                        {
                            // Padded to at least three characters: "7" becomes "007", and longer
                            // text is left as it is.
                            NewPackage(leistungsPackage, FieldKey.Kas, leistungsZusatz.Zusatztext.PadLeft(3, '0'));
                        }
                        else if (leistungsZusatz.Zusatzangabe == GnrZusatzangabe.Gkv5011)
                        {
                            NewPackage(leistungsPackage, FieldKey.Agnr, leistungsZusatz.Zusatztext);
                        }
                        else if (leistungsZusatz.Zusatzangabe == GnrZusatzangabe.Gkv5006)
                        {
                            NewPackage(leistungsPackage, FieldKey.Sta, leistungsZusatz.Zusatztext);
                        }
                        else if (leistungsZusatz.Zusatzangabe == GnrZusatzangabe.Gkv5002)
                        {
                            NewPackage(leistungsPackage, FieldKey.Ram, leistungsZusatz.Zusatztext);
                        }
                        else if (leistungsZusatz.Zusatzangabe == GnrZusatzangabe.Gkv5020)
                        {
                            subPackage_FK5020 = NewPackage((SubPackageData)null, FieldKey.Goä, leistungsZusatz.Zusatztext);
                        }
                        else if (leistungsZusatz.Zusatzangabe == GnrZusatzangabe.Gkv5041)
                        {
                            leistungsZusatz5041.Add(leistungsZusatz);
                        }
                        else if (leistungsZusatz.Zusatzangabe == GnrZusatzangabe.Gkv5040)
                        {
                            // Gkv5040 is dropped on a Belegärztliche Schein.
                            if (container.Schein.ScheinType != ScheinType.BelegaerztlicheBehandlung)
                                NewPackage(leistungsPackage, FieldKey.Fachlicheempf, leistungsZusatz.Zusatztext);
                        }
                        else if (leistungsZusatz.Zusatzangabe == GnrZusatzangabe.Gkv5042)
                        {
                            subPackage_FK5042 = NewPackage((SubPackageData)null, FieldKey.Abtd, leistungsZusatz.Zusatztext);
                        }
                        else if (leistungsZusatz.Zusatzangabe == GnrZusatzangabe.Gkv5044)
                        {
                            // Gkv5044 is written only on a referral whose subgroup is
                            // AnforderungLaborgemeinschaft.
                            if (container.Schein.ScheinType == ScheinType.Ueberweisung &&
                                container.Schein.FK4239 == ScheinUntergruppe.AnforderungLaborgemeinschaft)
                            {
                                NewPackage(leistungsPackage, FieldKey.KennzeichenPflegeleistungenAnderer
                                    , leistungsZusatz.Zusatztext);
                            }
                        }
                    }
                    // The Gkv5020 package is appended after every directly written addition, so it
                    // comes last among them whatever its position in the list.
                    if (subPackage_FK5020 != null)
                        leistungsPackage.SubPackages.AddLast(subPackage_FK5020);
                    // The Gkv5021 and Gkv5043 entries belong below the Gkv5020 and Gkv5042
                    // entries. They are built detached inside the loop and attached here, after
                    // all additions are read, so the nesting does not depend on the order of the
                    // additions. A Gkv5021 addition without a Gkv5020 addition on the same
                    // service is left out, and so is a Gkv5043 without a Gkv5042.
                    if (subPackage_FK5021 != null && subPackage_FK5020 != null)
                        subPackage_FK5020.SubPackages.AddLast(subPackage_FK5021);
                    // The Gkv5042 package is appended after the Gkv5020 group.
                    if (subPackage_FK5042 != null)
                        leistungsPackage.SubPackages.AddLast(subPackage_FK5042);
                    if (subPackage_FK5043 != null && subPackage_FK5042 != null)
                        subPackage_FK5042.SubPackages.AddLast(subPackage_FK5043);


                    // Each Gkv5035 becomes a Get field. The first Gkv5041 with the same
                    // GroupPosition is nested under it as Methode and removed, so it cannot pair
                    // twice. With Gkv5035 in groups 1 and 2 and one Gkv5041 in group 2, only the
                    // second Get gets a Methode. A Gkv5041 left unpaired writes nothing.
                    foreach (LeistungsZusatz leistungsZusatzFeld35 in leistungsZusatz4935)
                    {
                        SubPackageData subPackage = NewPackage(leistungsPackage, FieldKey.Get, leistungsZusatzFeld35.Zusatztext);

                        for (int i = 0; i < leistungsZusatz5041.Count; i++)
                        {
                            if (leistungsZusatzFeld35.GroupPosition == leistungsZusatz5041[i].GroupPosition)
                            {
                                NewPackage(subPackage, FieldKey.Methode, leistungsZusatz5041[i].Zusatztext);
                                leistungsZusatz5041.RemoveAt(i);
                                break;
                            }
                        }
                    }

                    // BSNR and LANR close every service package, after all of its additions.
                    NewPackage(leistungsPackage, FieldKey.Fk5098, CurrentCostCenter.BSNR);
                    NewPackage(leistungsPackage, FieldKey.Lanr, leistung.Lanr);
                }
            }
        }

        private static void Parse4000(KVKScheinContainer container, PackageData scheinData)
        {
            // Quarter, VKNR and the Ktab text are always written; the values that follow depend on
            // the card and the Schein.
            NewPackage(scheinData, FieldKey.Quartal, container.Schein.FK4101.ToString(CultureInfo.InvariantCulture));
            NewPackage(scheinData, FieldKey.Vknr, container.KVK.VKNR);
            NewPackage(scheinData, FieldKey.Wop, KtabToString(container.Schein.FK4106));
            if (!string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber))
            {
                NewPackage(scheinData, FieldKey.Readerid, container.KVK.ReaderApprovalNumber);
            }
            if (container.KVK.LastRead != null)
                NewPackage(scheinData, FieldKey.Eingabedatum, container.KVK.LastRead.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            // Card validity uses only month and two-digit year: December 2016 becomes "1216".
            if (container.KVK.ValidUntil != null)
                NewPackage(scheinData, FieldKey.KartegueltigkeitE, container.KVK.ValidUntil.Value.ToString("MMyy", CultureInfo.InvariantCulture));
            if (!string.IsNullOrEmpty(container.KVK.OldVersichertenstatus))
            {
                NewPackage(scheinData, FieldKey.AlterVersichertenstatus, container.KVK.OldVersichertenstatus);
            }
            if (!string.IsNullOrEmpty(container.KVK.Statusergaenzung))
            {
                NewPackage(scheinData, FieldKey.StatusergaenzungEgk, container.KVK.Statusergaenzung);
            }

            // An IK longer than seven characters loses its first two: "123456789" becomes
            // "3456789". Shorter, empty or null values pass through unchanged.
            var ik = container.KVK.IK;
            if (!string.IsNullOrEmpty(ik) && ik.Length > 7)
            {
                ik = ik.Substring(2);
            }
            NewPackage(scheinData, FieldKey.Ik, ik);
            NewPackage(scheinData, FieldKey.GebOrdnungsmodell, GebOrdToString(container.Schein.FK4121));
            NewPackage(scheinData, FieldKey.Abrechnungsgebiet, AbrechnungsGebietToString(container.Schein.FK4122));
            // The group of persons is written only when it is defined.
            if (container.Schein.FK4123 != PersonenKreis.Undefined)
                NewPackage(scheinData, FieldKey.Personenkreis, PersonenKreisToString(container.Schein.FK4123));
            if (!string.IsNullOrEmpty(container.Schein.FK4124))
            {
                NewPackage(scheinData, FieldKey.Wohnortregion, container.Schein.FK4124);
            }
            if (container.Schein.FK4202)
            {
                NewPackage(scheinData, FieldKey.Chipkarteilesegrat, _EgkFlag);
            }

            // Fk4239 is written last for every Schein, whatever its subgroup.
            NewPackage(scheinData, FieldKey.Fk4239, ScheinSubGroupToString(container.Schein.FK4239));
        }

        private static void Parse3000(KVKScheinContainer container, PackageData scheinData)
        {
            KVK kvk = container.KVK;
            string scheinId = container.Schein.ScheinId.ToString(CultureInfo.InvariantCulture);

            // KvNummer receives the patient number and Fk3002 the Schein ID, both as
            // invariant-culture text.
            NewPackage(scheinData, FieldKey.KvNummer, container.Patient.PatientNumber.ToString(CultureInfo.InvariantCulture));
            NewPackage(scheinData, FieldKey.Fk3002, scheinId);
            // Any card type other than Undefined writes the flag; the actual card type is not
            // recorded.
            if (kvk.CardType != KVKCardType.Undefined)
                NewPackage(scheinData, FieldKey.MitgliedskennzeichenZettname, _EgkFlag);
            if (!string.IsNullOrEmpty(kvk.NameAffix))
            {
                NewPackage(scheinData, FieldKey.VorsatzzuNamen, kvk.NameAffix);
            }
            NewPackage(scheinData, FieldKey.Nachname, kvk.Name);
            NewPackage(scheinData, FieldKey.Vorname, kvk.FirstName);
            // Dots are removed from the birth date text: "01.02.1980" becomes "01021980".
            NewPackage(scheinData, FieldKey.Geburtstag, kvk.DateOfBirth.Replace(".", string.Empty));
            if (!string.IsNullOrEmpty(kvk.Title))
            {
                NewPackage(scheinData, FieldKey.Titel, kvk.Title);
            }
            if (!string.IsNullOrEmpty(kvk.MembershipID))
            {
                string pattern = @"^(?:\d{6,12}|[A-Za-z]{1}\d{9})$"; //Muster ohne LEERZEICHEN, mit Ankern !!
                // Accepts 6 to 12 digits, or one letter followed by exactly 9 digits. For example,
                // "A123456789" passes and "12345" fails.
                if (Regex.IsMatch(kvk.MembershipID, pattern))
                {
                    NewPackage(scheinData, FieldKey.Mitgliedskennzeichen, kvk.MembershipID);
                }
                else
                {
                    // A membership ID in the wrong format throws, so the record for this Schein is
                    // not built. The message names the field key.
                    throw new Exception(string.Format(SR.InvalidKvkMembershipFormat, FieldKey.Mitgliedskennzeichen));
                }
            }
            if (!string.IsNullOrEmpty(kvk.Street))
            {
                NewPackage(scheinData, FieldKey.StrassenNummer, kvk.Street);
            }
            // The substitute postcode is used only when it has text and the Schein's Ktab is
            // Primaerabrechnung. Otherwise ZipCode is written, even when it is empty.
            if (!string.IsNullOrEmpty(kvk.ZipCodeSubstitute) && container.Schein.FK4106 == Ktab.Primaerabrechnung)
            {
                NewPackage(scheinData, FieldKey.Postleitzahl, kvk.ZipCodeSubstitute);
            }
            else
            {
                NewPackage(scheinData, FieldKey.Postleitzahl, kvk.ZipCode);
            }
            if (!string.IsNullOrEmpty(kvk.WLC))
            {
                NewPackage(scheinData, FieldKey.Ortsteil, kvk.WLC);
            }
            if (!string.IsNullOrEmpty(kvk.City))
            {
                NewPackage(scheinData, FieldKey.Wohnort, kvk.City);
            }
            // Mitglied maps to "1", Familienversicherter to "3" and Rentner to "5". Any other
            // insurant type writes no field.
            switch (kvk.InsurantType)
            {
                case InsurantTypes.Mitglied:
                    NewPackage(scheinData, FieldKey.KennzeichnungdesVersicherten, "1");
                    break;
                case InsurantTypes.Familienversicherter:
                    NewPackage(scheinData, FieldKey.KennzeichnungdesVersicherten, "3");
                    break;
                case InsurantTypes.Rentner:
                    NewPackage(scheinData, FieldKey.KennzeichnungdesVersicherten, "5");
                    break;
            }
            // Female maps to "2", Male to "1" and Undefinied to "0". A value outside these writes
            // no field.
            switch (container.Patient.Gender)
            {
                case GenderDef.Female:
                    NewPackage(scheinData, FieldKey.Geschlecht, "2");
                    break;
                case GenderDef.Male:
                    NewPackage(scheinData, FieldKey.Geschlecht, "1");
                    break;
                case GenderDef.Undefinied:
                    NewPackage(scheinData, FieldKey.Geschlecht, "0");
                    break;
            }
            // The WOP value is written only when it is exactly two characters long.
            if (container.KVK.WOP != null && container.KVK.WOP.Length == 2)
            {
                NewPackage(scheinData, FieldKey.WohnortkennzeichenGultigfure, container.KVK.WOP);
            }
            // The insured main holder is optional. Each of its fields is written only when
            // non-empty, and the birth date loses its dots as above.
            if (container.Schein.InsuranceHolder != null)
            {
                InsuranceHolder insHolder = container.Schein.InsuranceHolder;
                if (!string.IsNullOrEmpty(insHolder.NameAffix))
                {
                    NewPackage(scheinData, FieldKey.Feld3109, insHolder.NameAffix);
                }
                if (!string.IsNullOrEmpty(insHolder.Name))
                {
                    NewPackage(scheinData, FieldKey.NachnameKvInhaber, insHolder.Name);
                }
                if (!string.IsNullOrEmpty(insHolder.FirstName))
                {
                    NewPackage(scheinData, FieldKey.VornameKvInhaber, insHolder.FirstName);
                }
                if (!string.IsNullOrEmpty(insHolder.BirthDate))
                {
                    NewPackage(scheinData, FieldKey.GeburtstagKvInhaber, insHolder.BirthDate.Replace(".", string.Empty));
                }
                if (!string.IsNullOrEmpty(insHolder.Title))
                {
                    NewPackage(scheinData, FieldKey.TitelKvInhaber, insHolder.Title);
                }
                if (!string.IsNullOrEmpty(insHolder.Address))
                {
                    NewPackage(scheinData, FieldKey.StrassenNummerKvInhaber, insHolder.Address);
                }
                if (!string.IsNullOrEmpty(insHolder.ZipCode))
                {
                    NewPackage(scheinData, FieldKey.PostleitzahlKvInhaber, insHolder.ZipCode);
                }
                if (!string.IsNullOrEmpty(insHolder.City))
                {
                    NewPackage(scheinData, FieldKey.WohnortKvInhaber, insHolder.City);
                }
            }
        }
        #endregion
    }
}
