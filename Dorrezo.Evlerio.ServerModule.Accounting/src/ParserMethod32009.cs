/*
 * Builds the PackageData trees for a KVDT accounting export: the volume header and trailer (CON_0,
 * CON_9), the accounting header and trailer (ADT_0, ADT_9), the practice record (BESA) and one
 * schein record per KVKScheinContainer for the 0101, 0102, 0103 and 0104 schein kinds, while PRAX
 * and RVSA yield null. Each Parse method creates a PackageData, sets its Type and appends field
 * entries through NewPackage in a fixed order, nesting dependent fields under the SubPackageData
 * returned for their parent field. Every schein record first receives the shared blocks from
 * ParseCommonPackages (patient and card, schein and insurer, services per visit, diagnoses,
 * permanent diagnoses) and then its kind-specific fields. Optional values are skipped when empty
 * or undefined, most dates are written as ddMMyyyy with the invariant culture, and free texts
 * longer than 60 characters are split into several entries. Practice data comes from
 * CurrentCostCenter and the quarter from CurrentAccountingConfig.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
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
using Keytabs = Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;

namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{
    /// <summary>
    /// Overrides the Parse hooks of AbstractParserMethod for one record layout; apart from the two
    /// constants below it declares no fields of its own.
    /// </summary>
    internal class ParserMethod32009 : AbstractParserMethod
    {
        /// <summary>
        /// Single-character value written for the yes-flags KVCard, AssistantPhysician and
        /// SpecialTicketIndicator; each of these fields is only emitted when its condition holds
        /// and is never written with a "no" value.
        /// </summary>
        private const string _EgkFlag = "1";

        /// <summary>
        /// Compared with the card's WOP in Parse3000; a WOP equal to this value sets the KVCard
        /// flag even when the card type is Unknown.
        /// </summary>
        private const string _EgkKV = "00";

        /// <summary>
        /// Hands the accounting configuration and cost center to the base constructor; nothing else
        /// is set up here.
        /// </summary>
        public ParserMethod32009(AccountingConfig config, CostCenter costCenter) : base(config, costCenter) { }

        /// <summary>
        /// The ADT_9 trailer carries no fields in this layout, only its type.
        /// </summary>
        internal override PackageData ParseAdt9()
        {
            PackageData package = new PackageData
            {
                Type = PackageDataType.ADT_9
            };

            return package;
        }

        /// <summary>
        /// Entries are appended in call order, so the sequence of calls below is the field order of
        /// the ADT_0 record.
        /// </summary>
        internal override PackageData ParseAdt0(Adt0Information adt0Info)
        {
            PackageData package = new PackageData();
            package.Type = PackageDataType.ADT_0;

            NewPackage(package, FieldKey.KBV, adt0Info.KbvNumber);
            NewPackage(package, FieldKey.VERSION, adt0Info.FK9212);
            // The recipient number comes from the base helper working from the BSNR, not from
            // adt0Info.
            NewPackage(package, FieldKey.RECIPIENT_NUMBER,  GetEmpfaenger9102FromBSNR());
            NewPackage(package, FieldKey.Adt_0_FK0102, adt0Info.Fk0102);
            NewPackage(package, FieldKey.Adt_0_FK0121, adt0Info.Fk0121);
            NewPackage(package, FieldKey.Adt_0_FK0122, adt0Info.Fk0122);
            NewPackage(package, FieldKey.Adt_0_FK0123, adt0Info.Fk0123);
            NewPackage(package, FieldKey.Adt_0_FK0124, adt0Info.Fk0124);
            // Fk0125, Fk0111, Fk0131 and Fk0132 are optional: a null or empty value leaves its
            // field out, whereas the other fields are passed to NewPackage regardless of content.
            if (!string.IsNullOrEmpty(adt0Info.Fk0125))
            {
                NewPackage(package, FieldKey.Adt_0_FK0125, adt0Info.Fk0125);
            }
            if (!string.IsNullOrEmpty(adt0Info.Fk0111))
            {
                NewPackage(package, FieldKey.PRODUCT_SENDER, adt0Info.Fk0111);
            }
            NewPackage(package, FieldKey.Adt_0_FK0126, adt0Info.Fk0126);
            NewPackage(package, FieldKey.Adt_0_FK0127, adt0Info.Fk0127);
            NewPackage(package, FieldKey.Adt_0_FK0128, adt0Info.Fk0128);
            NewPackage(package, FieldKey.Adt_0_FK0129, adt0Info.Fk0129);
            NewPackage(package, FieldKey.Adt_0_FK0130, adt0Info.Fk0130);
            if (!string.IsNullOrEmpty(adt0Info.Fk0131))
            {
                NewPackage(package, FieldKey.Adt_0_FK0131, adt0Info.Fk0131);
            }
            NewPackage(package, FieldKey.Adt_0_FK0103, adt0Info.Fk0103);
            if (!string.IsNullOrEmpty(adt0Info.Fk0132))
            {
                NewPackage(package, FieldKey.Adt_0_FK0132, adt0Info.Fk0132);
            }
            // The creation date is the server's current date at call time as day, month and
            // four-digit year without separators; the invariant culture keeps the output
            // independent of the server locale.
            NewPackage(package, FieldKey.ACCOUNT_CREATE_DATE, DateTime.Today.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            // The quarter is written through its ToString, so the text form of the Quartal type
            // decides the field value.
            NewPackage(package, FieldKey.SYSTEM_QUARTAL, CurrentAccountingConfig.Quartal.ToString());
            NewPackage(package, FieldKey.Adt_0_FK9250, adt0Info.FK9250);

            return package;
        }

        /// <summary>
        /// Both arguments are copied into the CON_0 header unchanged; containedPackages is filed
        /// under the CON_9_PACKAGE_SEQ key, next to today's date as the volume creation date.
        /// </summary>
        internal override PackageData ParseCon0(string destEncodingSign, string containedPackages)
        {
            PackageData package = new PackageData();
            package.Type = PackageDataType.CON_0;

            NewPackage(package, FieldKey.VOLUME_CREATION_DATE, DateTime.Today.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            NewPackage(package, FieldKey.DEST_ENCODING_SIGN, destEncodingSign);
            NewPackage(package, FieldKey.CON_9_PACKAGE_SEQ, containedPackages);

            return package;
        }

        /// <summary>
        /// CON_9 closes the volume and, like ADT_9, carries only its type.
        /// </summary>
        internal override PackageData ParseCon9()
        {
            PackageData package = new PackageData();
            package.Type = PackageDataType.CON_9;
            return package;
        }

        /// <summary>
        /// Returns null instead of a package for the PRAX record in this layout.
        /// </summary>
        internal override PackageData ParsePrax()
        {
            return null;
        }

        /// <summary>
        /// Builds the BESA practice record from CurrentCostCenter; CommonParserMethods.ParseLANRs
        /// inserts the LANR entries of all given scheine between the practice name and the address,
        /// following the call order.
        /// </summary>
        internal override PackageData ParseBesa(List<KVKScheinContainer> scheine)
        {
            PackageData package = new PackageData();
            package.Type = PackageDataType.BESA;

            NewPackage(package, FieldKey.PracticeBSNR, this.CurrentCostCenter.BSNR);
            NewPackage(package, FieldKey.PracticeName, this.CurrentCostCenter.Name);
            CommonParserMethods.ParseLANRs(package, scheine, this.CurrentAccountingConfig);
            // Street and house number share one field joined by a single space, e.g. "Ring" and
            // "12a" give "Ring 12a".
            NewPackage(package, FieldKey.StreetAndNumber, string.Format("{0} {1}", this.CurrentCostCenter.Street, this.CurrentCostCenter.HouseNumber));
            NewPackage(package, FieldKey.PostCode, this.CurrentCostCenter.PostCode);
            NewPackage(package, FieldKey.PracticeCity, this.CurrentCostCenter.City);
            NewPackage(package, FieldKey.PhoneExtension, this.CurrentCostCenter.Phone);
            // Fax and email are optional and left out when null or empty.
            if (!string.IsNullOrEmpty(this.CurrentCostCenter.Fax))
            {
                NewPackage(package, FieldKey.FaxExtension, this.CurrentCostCenter.Fax);
            }
            if (!string.IsNullOrEmpty(this.CurrentCostCenter.Email))
            {
                NewPackage(package, FieldKey.EmailExtension, this.CurrentCostCenter.Email);
            }

            return package;
        }

        /// <summary>
        /// Returns null instead of a package for the RVSA record in this layout.
        /// </summary>
        internal override PackageData ParseRvsa(List<KVKScheinContainer> scheine)
        {
            return null;
        }

        /// <summary>
        /// Delegates to base.ParseLANRs0212; ParseBesa uses CommonParserMethods.ParseLANRs instead,
        /// as the attribute directs.
        /// </summary>
        [Obsolete("Please use CommonParserMethods.ParseLANRs instead!")]
        protected void ParseLANRs(PackageData besaData, List<KVKScheinContainer> scheine)
        {
            base.ParseLANRs0212(besaData, scheine);
        }

        /// <summary>
        /// Common blocks come first, then the type is set and the single NoFee0104 field from the
        /// NotfallSchein's FK4243 is appended after them.
        /// </summary>
        internal override PackageData Parse0104(KVKScheinContainer container)
        {
            PackageData scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.PK0104_SCHEIN;

            NotfallSchein notfallSchein = container.Schein as NotfallSchein;
            NewPackage(scheinData, FieldKey.NoFee0104, notfallSchein.FK4243);
            return scheinData;
        }

        /// <summary>
        /// Builds the 0103 schein: common blocks, the creation date, the optional delivery day, the
        /// treating physicians with subsequent-bill data, then the extra treatment intervals.
        /// </summary>
        internal override PackageData Parse0103(KVKScheinContainer container)
        {
            PackageData scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.PK0103_SCHEIN;

            BelegaerztlicheBehandlung belegaerztlicheBehandlung = container.Schein as BelegaerztlicheBehandlung;

            // OverRiskDate is the schein's creation date, not the export date.
            NewPackage(scheinData, FieldKey.OverRiskDate, container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            // DayOfDelivery is nullable; without a value the field is not written.
            if (container.Patient.DayOfDelivery != null)
            {
                NewPackage(scheinData, FieldKey.DayOfDelivery, container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }

            // In a Belegarztgruppenpraxis every LANR in FK4209 is written, empty ones included,
            // and SubsequentBill is written even when FK4218 is empty; the other subgroups skip
            // empty LANRs and write SubsequentBill only when FK4218 has text.
            if (belegaerztlicheBehandlung.FK4239 == ScheinUntergruppe.Belegarztgruppenpraxis)
            {
                foreach (string lanr in belegaerztlicheBehandlung.FK4209)
                {
                    NewPackage(scheinData, FieldKey.TreatingPhysician, lanr);
                }
                // The inner call returns the SubsequentBill sub-package, so
                // TreatmentCaseInformation (FK4242) nests under it instead of under the schein.
                NewPackage(NewPackage(scheinData,
                                      FieldKey.SubsequentBill,
                                      belegaerztlicheBehandlung.FK4218),
                           FieldKey.TreatmentCaseInformation,
                           belegaerztlicheBehandlung.FK4242);
            }
            else
            {
                foreach (string lanr in belegaerztlicheBehandlung.FK4209)
                {
                    if (!string.IsNullOrEmpty(lanr))
                    {
                        NewPackage(scheinData, FieldKey.TreatingPhysician, lanr);
                    }
                }
                if (!string.IsNullOrEmpty(belegaerztlicheBehandlung.FK4218))
                {
                    NewPackage(NewPackage(scheinData,
                                          FieldKey.SubsequentBill,
                                          belegaerztlicheBehandlung.FK4218),
                               FieldKey.TreatmentCaseInformation,
                               belegaerztlicheBehandlung.FK4242);
                }
            }
            // Each extra treatment interval becomes one field of two ddMMyyyy dates joined
            // from-then-to, 16 characters in all.
            foreach (FK4233 anotherTreatmentInterval in belegaerztlicheBehandlung.FK4233)
            {
                NewPackage(scheinData, FieldKey.AnotherTreatmentInterval,
                           anotherTreatmentInterval.FK4233Von.ToString("ddMMyyyy", CultureInfo.InvariantCulture) +
                           anotherTreatmentInterval.FK4233Bis.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }

            return scheinData;
        }

        /// <summary>
        /// Builds the 0102 schein; fields beyond the common blocks, OverRiskDate, sick leave and
        /// delivery day come only from an Ueberweisung.
        /// </summary>
        internal override PackageData Parse0102(KVKScheinContainer container)
        {
            PackageData scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.PK0102_SCHEIN;

            NewPackage(scheinData, FieldKey.OverRiskDate, container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

            // For any other schein class the cast gives null, and the method returns early below
            // with only the common blocks, OverRiskDate and DayOfDelivery written.
            Ueberweisung ueberweisung = container.Schein as Ueberweisung;
            if (ueberweisung != null)
            {
                // Sick leave needs both ends; if either is null nothing is written. The value is
                // from-date followed by to-date, 16 digits in all.
                if (ueberweisung.FK4125Von != null &&
                    ueberweisung.FK4125Bis != null)
                {
                    NewPackage(scheinData, FieldKey.SickLeave,
                               ueberweisung.FK4125Von.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture) +
                               ueberweisung.FK4125Bis.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                }
            }
            if (container.Patient.DayOfDelivery != null)
            {
                NewPackage(scheinData, FieldKey.DayOfDelivery,
                           container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }
            // Everything after this point reads ueberweisung, so the early return keeps those
            // reads from running on null.
            if (ueberweisung == null)
            {
                return scheinData;
            }
            // Empty LANRs are skipped here in every subgroup, unlike the Belegarztgruppenpraxis
            // case in Parse0103.
            foreach (string lanr in ueberweisung.FK4209)
            {
                if (!string.IsNullOrEmpty(lanr))
                {
                    NewPackage(scheinData, FieldKey.TreatingPhysician, lanr);
                }
            }
            // With FK4218 set the subsequent bill and its nested case information FK4242 are
            // written; otherwise the document type FK4219 is written instead, so exactly one of
            // the two branches contributes.
            if (!string.IsNullOrEmpty(ueberweisung.FK4218))
            {
                NewPackage(NewPackage(scheinData,
                                      FieldKey.SubsequentBill,
                                      ueberweisung.FK4218),
                           FieldKey.TreatmentCaseInformation,
                           ueberweisung.FK4242);
            }
            else
            {
                NewPackage(scheinData, FieldKey.DocumentType, ueberweisung.FK4219);
            }
            // The urgency indicator is optional and written only when FK4220 has text.
            if (!string.IsNullOrEmpty(ueberweisung.FK4220))
            {
                NewPackage(scheinData, FieldKey.UrgencyIndicator, ueberweisung.FK4220);
            }
            // Transfer type, ordering physician and prepayment date apply only to the Diagnostisch
            // and Laborgemeinschaft subgroups.
            if (ueberweisung.FK4239 == ScheinUntergruppe.Diagnostisch ||
                ueberweisung.FK4239 == ScheinUntergruppe.Laborgemeinschaft)
            {
                // KhausAmb maps to "4", Arzt to "1" and Notfall to "2"; any other UeberweisungsArt
                // writes no TransferType.
                switch (ueberweisung.FK4221)
                {
                    case UeberweisungsArt.KhausAmb:
                        NewPackage(scheinData, FieldKey.TransferType, "4");
                        break;
                    case UeberweisungsArt.Arzt:
                        NewPackage(scheinData, FieldKey.TransferType, "1");
                        break;
                    case UeberweisungsArt.Notfall:
                        NewPackage(scheinData, FieldKey.TransferType, "2");
                        break;
                }
                if (!string.IsNullOrEmpty(ueberweisung.FK4217))
                {
                    // The ordering physician's LANR FK4241 nests under the OrderingPhysician entry
                    // and is written only when FK4217 is non-empty.
                    NewPackage(NewPackage(scheinData,
                                          FieldKey.OrderingPhysician,
                                          ueberweisung.FK4217),
                               FieldKey.OrderingPhysicianLanr,
                               ueberweisung.FK4241);
                }
                // FK4229 is passed through as stored text, without date formatting.
                if (!string.IsNullOrEmpty(ueberweisung.FK4229))
                {
                    NewPackage(scheinData, FieldKey.PrepaymentDate, ueberweisung.FK4229);
                }
            }

            // FK4234 switches on the psychotherapy block, which is built from the FK4235 approval
            // list.
            if (ueberweisung.FK4234)
            {
                ParsePsychoTherapy(ueberweisung.FK4235, scheinData);
            }

            return scheinData;
        }

        /// <summary>
        /// Builds the 0101 schein: common blocks, creation date, optional sick leave and delivery
        /// day, then the psychotherapy block and assistant-physician flag when the schein is an
        /// AmbulanteBehandlung.
        /// </summary>
        internal override PackageData Parse0101(KVKScheinContainer container)
        {
            PackageData scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.PK0101_SCHEIN;

            NewPackage(scheinData, FieldKey.OverRiskDate, container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

            AmbulanteBehandlung ambulanteBehandlung = container.Schein as AmbulanteBehandlung;
            if (ambulanteBehandlung != null)
            {
                // Both ends of the sick-leave range must be present; the output is from-date then
                // to-date as 16 digits.
                if (ambulanteBehandlung.FK4125Bis != null &&
                    ambulanteBehandlung.FK4125Von != null)
                {
                    NewPackage(scheinData, FieldKey.SickLeave,
                               ambulanteBehandlung.FK4125Von.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture) +
                               ambulanteBehandlung.FK4125Bis.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                }
            }
            if (container.Patient.DayOfDelivery != null)
            {
                NewPackage(scheinData, FieldKey.DayOfDelivery,
                           container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }
            // The null checks repeat because ambulanteBehandlung is null for any other schein
            // class, in which case neither block is written.
            if (ambulanteBehandlung != null && ambulanteBehandlung.FK4234)
            {
                ParsePsychoTherapy(ambulanteBehandlung.FK4235, scheinData);
            }
            // FK4236 is written as the shared flag value; false writes nothing.
            if (ambulanteBehandlung != null && ambulanteBehandlung.FK4236)
            {
                NewPackage(scheinData, FieldKey.AssistantPhysician, _EgkFlag);
            }
            return scheinData;
        }

        /// <summary>
        /// Writes AdjudicationCheck "1" as soon as this runs, even for an empty list, and nests one
        /// AdjudicationDate per FK4235 entry beneath it.
        /// </summary>
        protected override void ParsePsychoTherapy(BindingList<FK4235> anerkennungsBescheidDatums, PackageData scheinData)
        {
            SubPackageData psychoTherapy = NewPackage(scheinData, FieldKey.AdjudicationCheck, "1");

            foreach (FK4235 anerkennung in anerkennungsBescheidDatums)
            {
                SubPackageData anerkennungsbescheidDatum = NewPackage(psychoTherapy,
                                                                      FieldKey.AdjudicationDate,
                                                                      anerkennung.FK4235Value.ToString("ddMMyyyy",
                                                                                                       CultureInfo.
                                                                                                           InvariantCulture));
                // FK4247 is optional; its date nests under the approval date it belongs to.
                if (anerkennung.FK4247 != null)
                {
                    NewPackage(anerkennungsbescheidDatum, FieldKey.OriginalDate, anerkennung.FK4247.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                }

                // The base helper appends the approved services beneath the same approval-date
                // entry, so each approval keeps its own services.
                ParseBewilligteLeistung(anerkennung, anerkennungsbescheidDatum);
            }
        }

        /// <summary>
        /// Writes the shared schein blocks in a fixed order: patient and card, schein and insurer,
        /// treatment days with services, diagnoses, then permanent diagnoses. Each Parse01xx calls
        /// this before setting its type, so schein-specific fields follow these blocks.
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
        /// Writes one DiagnosisFreeText entry per permanent diagnosis, with reliability,
        /// localization and text lines nested beneath it.
        /// </summary>
        private static void Parse3670(KVKScheinContainer container, PackageData scheinData)
        {
            foreach (PermanentScheinDiagnosis permDiag in container.PermanentDiagnoses)
            {
                SubPackageData packageData = NewPackage(scheinData,
                                                        FieldKey.DiagnosisFreeText,
                                                        permDiag.PermanentDiagnosis.FK3673);
                // Reliability is written for every permanent diagnosis, without the Undefined and
                // IsDefined checks that Parse6000 applies.
                NewPackage(packageData, FieldKey.DiagnosticReliability,
                           DiagnosticSurenessToString(permDiag.FK3674));
                // An Undefined side localization is left out.
                if (permDiag.FK3675 != SideLocalization.Undefined)
                {
                    NewPackage(packageData, FieldKey.LocalizationCode, SideLocalizationToString(permDiag.FK3675));
                }
                // FK3676 texts: null or empty entries are skipped, and anything longer than 60
                // characters is split into several ColumnLines entries.
                foreach (string freitextanteil in permDiag.FK3676)
                {
                    if (!string.IsNullOrEmpty(freitextanteil))
                    {
                        if (freitextanteil.Length > 60)
                        {
                            // The loop cuts 60 characters at a time until the remainder is empty,
                            // e.g. a 130-character text gives entries of 60, 60 and 10 characters.
                            // A text of exactly 60 characters takes the else branch as one entry.
                            string spaltenText = freitextanteil;
                            while (!string.IsNullOrEmpty(spaltenText))
                            {
                                int substrLength = spaltenText.Length;
                                if (substrLength > 60)
                                {
                                    substrLength = 60;
                                }
                                NewPackage(packageData,
                                           FieldKey.ColumnLines,
                                           spaltenText.Substring(0, substrLength));
                                spaltenText = spaltenText.Substring(substrLength, spaltenText.Length - substrLength);
                            }
                        }
                        else
                        {
                            NewPackage(packageData, FieldKey.ColumnLines, freitextanteil);
                        }
                    }
                }

                // FK3677 texts use the same 60-character split and are written as DiagnosticText
                // after all ColumnLines of this diagnosis.
                foreach (string freierText in permDiag.FK3677)
                {
                    if (!string.IsNullOrEmpty(freierText))
                    {
                        if (freierText.Length > 60)
                        {
                            string spaltenText = freierText;
                            while (!string.IsNullOrEmpty(spaltenText))
                            {
                                int substrLength = spaltenText.Length;
                                if (substrLength > 60)
                                {
                                    substrLength = 60;
                                }
                                NewPackage(packageData,
                                           FieldKey.DiagnosticText,
                                           spaltenText.Substring(0, substrLength));
                                spaltenText = spaltenText.Substring(substrLength, spaltenText.Length - substrLength);
                            }
                        }
                        else
                        {
                            NewPackage(packageData, FieldKey.DiagnosticText, freierText);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes one Diagnosis entry per schein diagnosis with its FK6001 code, nesting
        /// reliability, localization and text lines beneath it.
        /// </summary>
        private static void Parse6000(KVKScheinContainer container, PackageData scheinData)
        {
            foreach (ScheinDiagnosis diag in container.Diagnoses)
            {
                SubPackageData packageData = NewPackage(scheinData,
                                                        FieldKey.Diagnosis,
                                                        diag.CustomDiagnosis.Diagnosis.FK6001);
                // Reliability is written only when it is not Undefined and Enum.IsDefined confirms
                // a declared member, so a numeric value outside the enum is dropped instead of
                // being passed to DiagnosticSurenessToString.
                if (diag.FK6003 != DiagnosticSureness.Undefined)
                {
                    if (Enum.IsDefined(typeof (DiagnosticSureness), diag.FK6003))
                    {
                        NewPackage(packageData, FieldKey.DiagnosticReliabilityMain,
                                   DiagnosticSurenessToString(diag.FK6003));
                    }
                }
                // An Undefined localization is left out.
                if (diag.FK6004 != SideLocalization.Undefined)
                {
                    NewPackage(packageData, FieldKey.LocalizationCodeMain, SideLocalizationToString(diag.FK6004));
                }
                // FK6006 texts: empty entries skipped, longer ones split into 60-character
                // ColumnLinesMain entries as in Parse3670.
                foreach (string freitextanteil in diag.FK6006)
                {
                    if (!string.IsNullOrEmpty(freitextanteil))
                    {
                        if (freitextanteil.Length > 60)
                        {
                            string spaltenText = freitextanteil;
                            while (!string.IsNullOrEmpty(spaltenText))
                            {
                                int substrLength = spaltenText.Length;
                                if (substrLength > 60)
                                {
                                    substrLength = 60;
                                }
                                NewPackage(packageData,
                                           FieldKey.ColumnLinesMain,
                                           spaltenText.Substring(0, substrLength));
                                spaltenText = spaltenText.Substring(substrLength, spaltenText.Length - substrLength);
                            }
                        }
                        else
                        {
                            NewPackage(packageData, FieldKey.ColumnLinesMain, freitextanteil);
                        }
                    }
                }

                // FK6008 texts follow the same rule and become DiagnosticTextMain entries after
                // the column lines.
                foreach (string freierText in diag.FK6008)
                {
                    if (!string.IsNullOrEmpty(freierText))
                    {
                        if (freierText.Length > 60)
                        {
                            string spaltenText = freierText;
                            while (!string.IsNullOrEmpty(spaltenText))
                            {
                                int substrLength = spaltenText.Length;
                                if (substrLength > 60)
                                {
                                    substrLength = 60;
                                }
                                NewPackage(packageData,
                                           FieldKey.DiagnosticTextMain,
                                           spaltenText.Substring(0, substrLength));
                                spaltenText = spaltenText.Substring(substrLength, spaltenText.Length - substrLength);
                            }
                        }
                        else
                        {
                            NewPackage(packageData, FieldKey.DiagnosticTextMain, freierText);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For each visit writes a TreatmentDay entry; each service under it gets a MedicalService
        /// entry with its additions nested, closed by the practice BSNR and the service's LANR.
        /// </summary>
        private void Parse5000(KVKScheinContainer container, PackageData scheinData)
        {
            // Visits follow the enumeration order of container.Leistung.Keys, and each visit's
            // services follow the order of its list.
            foreach (PatientVisit visit in container.Leistung.Keys)
            {
                SubPackageData behandlungstag = NewPackage(scheinData,
                                                           FieldKey.TreatmentDay,
                                                           visit.VisitStarts.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

                foreach (Leistung leistung in container.Leistung[visit])
                {
                    SubPackageData leistungSubPackage = NewPackage(behandlungstag, FieldKey.MedicalService, leistung.FK5001);
                    // Quantity is written only from 2 to 99 and zero-padded to two digits, e.g. 3
                    // gives "03" and 12 stays "12"; a quantity of 1, or 100 and above, writes no
                    // Quantity field.
                    if (leistung.Quantity > 1 && leistung.Quantity < 100)
                    {
                        NewPackage(leistungSubPackage, FieldKey.Quantity, leistung.Quantity.ToString(CultureInfo.InvariantCulture).PadLeft(2, '0'));
                    }
                    // Four additions are held as detached sub-packages and attached after the
                    // loop, so their place and nesting do not depend on the order of
                    // Zusatzangaben; FK5035 and FK5041 entries are gathered for pairing
                    // afterwards.
                    SubPackageData leistungsZusatzFK5010 = null;
                    SubPackageData leistungsZusatzFK5012 = null;
                    SubPackageData leistungsZusatzFK5048 = null;
                    SubPackageData leistungsZusatzFK5042 = null;
                    List<LeistungsZusatz> fk5035List = new List<LeistungsZusatz>();
                    List<LeistungsZusatz> fk5040List = new List<LeistungsZusatz>();
                    foreach (LeistungsZusatz zusatz in leistung.Zusatzangaben)
                    {
                        switch (zusatz.Zusatzangabe)
                        {
                            // Most additions go straight under the service in Zusatzangaben order;
                            // a Zusatzangabe value not listed here is ignored.
                            case Keytabs.GnrZusatzangabe.FK5025:
                                NewPackage(leistungSubPackage, FieldKey.Modifikator, zusatz.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.FK5009:
                                NewPackage(leistungSubPackage, FieldKey.CostAmount, zusatz.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.FK5036:
                                NewPackage(leistungSubPackage, FieldKey.TransplantCenter, zusatz.Zusatztext);
                                break;
                            // FK5017 is dropped on Notfall scheine.
                            case Keytabs.GnrZusatzangabe.FK5017:
                                if (container.Schein.ScheinType != ScheinType.Notfall)
                                {
                                    NewPackage(leistungSubPackage, FieldKey.FractionalBill, zusatz.Zusatztext);
                                }
                                break;
                            case Keytabs.GnrZusatzangabe.FK5018:
                                NewPackage(leistungSubPackage, FieldKey.PatientNumberMain, zusatz.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.FK5008:
                                NewPackage(leistungSubPackage, FieldKey.NumberOfApponitments, zusatz.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.FK5026:
                                NewPackage(leistungSubPackage, FieldKey.LanrData, zusatz.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.FK5019:
                                NewPackage(leistungSubPackage, FieldKey.MedicalLongField, zusatz.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.FK5037:
                                NewPackage(leistungSubPackage, FieldKey.ToothNumberMain, zusatz.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.FK5023:
                                NewPackage(leistungSubPackage, FieldKey.MinutesCount, zusatz.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.FK5021:
                                // Created without a parent and kept in a local until the loop
                                // ends; when the same addition occurs twice, only the last one is
                                // kept.
                                leistungsZusatzFK5012 = NewPackage((SubPackageData)null, FieldKey.CaseComment, zusatz.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.FK5043:
                                leistungsZusatzFK5048 = NewPackage((SubPackageData)null, FieldKey.CommentFreeText, zusatz.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.FK5038:
                                NewPackage(leistungSubPackage, FieldKey.SasCode, zusatz.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.FK5012:
                                NewPackage(leistungSubPackage, FieldKey.Arztnummer, zusatz.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.FK5016:
                                NewPackage(leistungSubPackage, FieldKey.Ascertainment, zusatz.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.FK5034:
                                NewPackage(leistungSubPackage, FieldKey.NeighbouringInstitution, zusatz.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.FK5035:
                                fk5035List.Add(zusatz);
                                break;
                            case Keytabs.GnrZusatzangabe.FK5015:
                                NewPackage(leistungSubPackage, FieldKey.BillingOperand, zusatz.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.FK5024:
                                NewPackage(leistungSubPackage, FieldKey.LateAppointmentRate, zusatz.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.FK5013:
                                // PerformanceKey is left-padded with zeros to at least three
                                // characters, e.g. "7" gives "007"; longer texts are unchanged.
                                NewPackage(leistungSubPackage, FieldKey.PerformanceKey, zusatz.Zusatztext.PadLeft(3, '0'));
                                break;
                            case Keytabs.GnrZusatzangabe.FK5011:
                                NewPackage(leistungSubPackage, FieldKey.TreatmentNumber, zusatz.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.FK5006:
                                NewPackage(leistungSubPackage, FieldKey.BillingSection, zusatz.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.FK5002:
                                NewPackage(leistungSubPackage, FieldKey.Factor, zusatz.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.FK5020:
                                leistungsZusatzFK5010 = NewPackage((SubPackageData)null, FieldKey.OperationText, zusatz.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.FK5041:
                                fk5040List.Add(zusatz);
                                break;
                            // FK5040 is dropped on UeberweisungGUV scheine.
                            case Keytabs.GnrZusatzangabe.FK5040:
                                 if (container.Schein.ScheinType != ScheinType.UeberweisungGUV)
                                    NewPackage(leistungSubPackage, FieldKey.SingleHemodialysisCount, zusatz.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.FK5042:
                                leistungsZusatzFK5042 = NewPackage((SubPackageData)null, FieldKey.TransmittedKT, zusatz.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.FK5044:
                                NewPackage(leistungSubPackage, FieldKey.TransmittedPositiveTestCount, zusatz.Zusatztext);
                                break;
                        }
                    }
                    // OperationText (FK5020) attaches to the service; CaseComment (FK5021)
                    // attaches only beneath an OperationText, so without FK5020 the case comment
                    // is not written.
                    if (leistungsZusatzFK5010 != null)
                    {
                        leistungSubPackage.SubPackages.AddLast(leistungsZusatzFK5010);
                    }
                    if (leistungsZusatzFK5012 != null && leistungsZusatzFK5010 != null)
                    {
                        leistungsZusatzFK5010.SubPackages.AddLast(leistungsZusatzFK5012);
                    }
                    // Same pattern: TransmittedKT (FK5042) under the service, CommentFreeText
                    // (FK5043) only beneath it.
                    if (leistungsZusatzFK5042 != null)
                    {
                        leistungSubPackage.SubPackages.AddLast(leistungsZusatzFK5042);
                    }
                    if (leistungsZusatzFK5048 != null && leistungsZusatzFK5042 != null)
                    {
                        leistungsZusatzFK5042.SubPackages.AddLast(leistungsZusatzFK5048);
                    }
                    // Each FK5035 comment gets at most one FK5041 number with the same
                    // GroupPosition, and a matched entry is removed so it cannot pair twice. E.g.
                    // FK5035 at positions 1 and 2 with one FK5041 at 2 give one bare comment and
                    // one with a nested number; unmatched FK5041 entries are not written.
                    foreach (LeistungsZusatz zusatz35 in fk5035List)
                    {
                        SubPackageData leistungsZusatzFK5020 = NewPackage(leistungSubPackage, FieldKey.PatientTreatmentComment, zusatz35.Zusatztext);
                        for (int i = 0; i < fk5040List.Count; i++)
                        {
                            if (zusatz35.GroupPosition == fk5040List[i].GroupPosition)
                            {
                                NewPackage(leistungsZusatzFK5020, FieldKey.CommenterPatientTreatmentNumber, fk5040List[i].Zusatztext);
                                fk5040List.RemoveAt(i);
                                break;
                            }
                        }
                    }
                    // BSNR and LANR close each service entry, after all additions; the BSNR is the
                    // cost center's, the LANR the service's own.
                    NewPackage(leistungSubPackage, FieldKey.BSNR, this.CurrentCostCenter.BSNR);
                    NewPackage(leistungSubPackage, FieldKey.LANR, leistung.Lanr);
                }
            }
        }

        /// <summary>
        /// Writes the schein and insurer block: receipt designation, insurer number, KTab key, card
        /// reading data, insurer IK, fee schedule, tariff area and subgroup.
        /// </summary>
        private static void Parse4000(KVKScheinContainer container, PackageData scheinData)
        {
            NewPackage(scheinData, FieldKey.ReceiptDesignation, container.Schein.FK4101.ToString(CultureInfo.InvariantCulture));
            NewPackage(scheinData, FieldKey.KTraegerNumber, container.KVK.VKNR);
            NewPackage(scheinData, FieldKey.KTabKey, KtabToString(container.Schein.FK4106));
            // Reader approval number, last card read and card validity are each optional and left
            // out when empty or null.
            if (!string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber))
            {
                NewPackage(scheinData, FieldKey.ReaderApprovalNumber, container.KVK.ReaderApprovalNumber);
            }
            if (container.KVK.LastRead != null)
            {
                NewPackage(scheinData, FieldKey.LastUsage, container.KVK.LastRead.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }
            if (container.KVK.ValidUntil != null)
            {
                // Card validity uses month and two-digit year, four digits in all, unlike the
                // ddMMyyyy dates elsewhere.
                NewPackage(scheinData, FieldKey.CardValidity, container.KVK.ValidUntil.Value.ToString("MMyy", CultureInfo.InvariantCulture));
            }
            if (!string.IsNullOrEmpty(container.KVK.OldVersichertenstatus))
            {
                NewPackage(scheinData, FieldKey.OldInsurantState, container.KVK.OldVersichertenstatus);
            }
            if (!string.IsNullOrEmpty(container.KVK.Statusergaenzung))
            {
                NewPackage(scheinData, FieldKey.InsurantAddition, container.KVK.Statusergaenzung);
            }
            // An IK longer than 7 characters loses its first two, e.g. "123456789" becomes
            // "3456789"; 7 characters or fewer, empty or null pass through unchanged.
            string ik = container.KVK.IK;
            if (!string.IsNullOrEmpty(ik) && ik.Length > 7)
            {
                ik = ik.Substring(2);
            }
            NewPackage(scheinData, FieldKey.KKName_IK, ik);
            NewPackage(scheinData, FieldKey.KindOforder, GebOrdToString(container.Schein.FK4121));
            NewPackage(scheinData, FieldKey.Tariffarea, AbrechnungsGebietToString(container.Schein.FK4122));
            // PersonCircle is left out when the schein's FK4123 is Unbekannt.
            if (container.Schein.FK4123 != PersonenKreis.Unbekannt)
            {
                NewPackage(scheinData, FieldKey.PersonCircle, PersonenKreisToString(container.Schein.FK4123));
            }
            if (!string.IsNullOrEmpty(container.Schein.FK4124))
            {
                NewPackage(scheinData, FieldKey.TreatmentDocSign, container.Schein.FK4124);
            }
            // FK4202 is written as the shared flag value; false writes nothing.
            if (container.Schein.FK4202)
            {
                NewPackage(scheinData, FieldKey.SpecialTicketIndicator, _EgkFlag);
            }
            NewPackage(scheinData, FieldKey.ScheinSubGroup, ScheinSubGroupToString(container.Schein.FK4239));
        }

        /// <summary>
        /// Writes the patient and card block: patient number, schein id, card flag, names, birth
        /// date, membership ID, address, insurant group, gender, WOP and the optional insurance
        /// holder.
        /// </summary>
        private static void Parse3000(KVKScheinContainer container, PackageData scheinData)
        {
            KVK kvk = container.KVK;
            string scheinId = container.Schein.ScheinId.ToString(CultureInfo.InvariantCulture);
            // Anchored at both ends: either 6 to 12 digits, or one letter followed by exactly 9
            // digits; e.g. "A123456789" and "123456" match, "12345" does not.
            const string membershipFormat = @"^(\d{6,12}|[A-Za-z]{1}\d{9})$";

            NewPackage(scheinData, FieldKey.Adt_3_FK3000, container.Patient.PatientNumber.ToString(CultureInfo.InvariantCulture));
            NewPackage(scheinData, FieldKey.Adt_3_FK3623, scheinId);

            // The KVCard flag is set for any known card type, or for an Unknown card whose WOP
            // equals _EgkKV.
            if (kvk.CardType != KVKCardType.Unknown ||
                (container.KVK.WOP != null && container.KVK.WOP.Equals(_EgkKV)))
            {
                NewPackage(scheinData, FieldKey.KVCard, _EgkFlag);
            }

            if (!string.IsNullOrEmpty(kvk.NameAffix))
            {
                NewPackage(scheinData, FieldKey.PersonalIdentificationPatron, kvk.NameAffix);
            }
            NewPackage(scheinData, FieldKey.Name, kvk.Name);
            NewPackage(scheinData, FieldKey.FirstName, kvk.FirstName);
            // Dots are stripped from the birth date, so dd.MM.yyyy becomes ddMMyyyy; a null
            // DateOfBirth makes Replace throw.
            NewPackage(scheinData, FieldKey.BirthDate, kvk.DateOfBirth.Replace(".", string.Empty));

            if (!string.IsNullOrEmpty(kvk.Title))
            {
                NewPackage(scheinData, FieldKey.Titel, kvk.Title);
            }
            if (!string.IsNullOrEmpty(kvk.MembershipID))
            {
                // A membership ID that fails the pattern aborts the whole schein with an exception
                // rather than being skipped; a null or empty ID writes nothing.
                if (Regex.IsMatch(kvk.MembershipID, membershipFormat))
                {
                    NewPackage(scheinData, FieldKey.MembershipID, kvk.MembershipID);
                }
                else
                {
                    throw new Exception(string.Format(SR.InvalidKvkMembershipFormat, FieldKey.MembershipID));
                }
            }
            if (!string.IsNullOrEmpty(kvk.Street))
            {
                NewPackage(scheinData, FieldKey.Street, kvk.Street);
            }
            // The substitute zip code replaces the card's zip code only when it has text and the
            // KTab is Normal_Zuzahlungspflichtig; in every other case the card's ZipCode is
            // written.
            if (!string.IsNullOrEmpty(kvk.ZipCodeSubstitute) && container.Schein.FK4106 == Ktab.Normal_Zuzahlungspflichtig)
            {
                NewPackage(scheinData, FieldKey.ZipCode, kvk.ZipCodeSubstitute);
            }
            else
            {
                NewPackage(scheinData, FieldKey.ZipCode, kvk.ZipCode);
            }
            if (!string.IsNullOrEmpty(kvk.WLC))
            {
                NewPackage(scheinData, FieldKey.WLC, kvk.WLC);
            }
            if (!string.IsNullOrEmpty(kvk.City))
            {
                NewPackage(scheinData, FieldKey.City, kvk.City);
            }
            // Mitglied maps to "1", FamilienVersicherter to "3" and Rentner to "5"; any other
            // InsurantType writes no group.
            switch (kvk.InsurantType)
            {
                case InsurantTypes.Mitglied:
                    NewPackage(scheinData, FieldKey.InsurancePersonGroup, "1");
                    break;
                case InsurantTypes.FamilienVersicherter:
                    NewPackage(scheinData, FieldKey.InsurancePersonGroup, "3");
                    break;
                case InsurantTypes.Rentner:
                    NewPackage(scheinData, FieldKey.InsurancePersonGroup, "5");
                    break;
            }
            // Weiblich maps to "2", Maennlich to "1" and Unbekannt to "0"; any other GenderDef
            // writes no Gender field.
            switch (container.Patient.Gender)
            {
                case GenderDef.Weiblich:
                    NewPackage(scheinData, FieldKey.Gender, "2");
                    break;
                case GenderDef.Maennlich:
                    NewPackage(scheinData, FieldKey.Gender, "1");
                    break;
                case GenderDef.Unbekannt:
                    NewPackage(scheinData, FieldKey.Gender, "0");
                    break;
            }
            // WOP is written only when it has exactly two characters.
            if (container.KVK.WOP != null && container.KVK.WOP.Length == 2)
            {
                NewPackage(scheinData, FieldKey.WOP, container.KVK.WOP);
            }

            // Insurance holder fields are written only when a holder is set, and each one is
            // skipped when null or empty.
            if (container.Schein.InsuranceHolder != null)
            {
                InsuranceHolder insuranceHolder = container.Schein.InsuranceHolder;
                if (!string.IsNullOrEmpty(insuranceHolder.NameAffix))
                {
                    NewPackage(scheinData, FieldKey.InsurantNameAffix, insuranceHolder.NameAffix);
                }
                if (!string.IsNullOrEmpty(insuranceHolder.Name))
                {
                    NewPackage(scheinData, FieldKey.InsurantName, insuranceHolder.Name);
                }
                if (!string.IsNullOrEmpty(insuranceHolder.FirstName))
                {
                    NewPackage(scheinData, FieldKey.InsurantFirstName, insuranceHolder.FirstName);
                }
                if (!string.IsNullOrEmpty(insuranceHolder.BirthDate))
                {
                    // As with the patient's birth date, dots are removed before writing.
                    NewPackage(scheinData, FieldKey.InsurantBirthday, insuranceHolder.BirthDate.Replace(".", string.Empty));
                }
                if (!string.IsNullOrEmpty(insuranceHolder.Title))
                {
                    NewPackage(scheinData, FieldKey.InsurantTitle, insuranceHolder.Title);
                }
                if (!string.IsNullOrEmpty(insuranceHolder.Address))
                {
                    NewPackage(scheinData, FieldKey.InsurantStreet, insuranceHolder.Address);
                }
                if (!string.IsNullOrEmpty(insuranceHolder.ZipCode))
                {
                    NewPackage(scheinData, FieldKey.InsurantZipCode, insuranceHolder.ZipCode);
                }
                if (!string.IsNullOrEmpty(insuranceHolder.City))
                {
                    NewPackage(scheinData, FieldKey.InsurantCity, insuranceHolder.City);
                }
            }
        }
    }
}
