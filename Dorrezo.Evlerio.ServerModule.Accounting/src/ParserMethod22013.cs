/*
 * Builds the XDT records for the 22013.01 quarterly billing format: fixed header and trailer
 * records for the data package and container, a per-practice BSNR record, an optional
 * round-robin/material record, and one invoice record (0101 to 0104) per treatment case. Every
 * builder allocates a PackageData, sets its Type, and adds fields through NewPackage,
 * NewOptionalPackage, AddTo or AddChunkedDataToPackage; nesting one NewPackage call inside another
 * makes the inner field a child of the outer one. The invoice builders share ParseCommonPackages,
 * which writes patient, case, service and diagnosis fields before the type-specific fields are
 * appended. CurrentCostCenter and CurrentAccountingConfig come from the base class and supply the
 * BSNR and billing quarter.
 */
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.Accounting.KVDT;
using Dorrezo.Evlerio.Dal.RoundRobin;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.DataExchange.Xdt;
using Dorrezo.Evlerio.DataExchange.Xdt.Enums;
using Dorrezo.Common.Data;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.RoundRobin;

namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{
    /// <summary>
    /// Erstellt für den Abrechnungsdienst XDT-Dateien im Format 22013.01.
    /// </summary>
    internal class ParserMethod22013 : AbstractParserMethod
    {
        private const string _EgkFlag = "1";
        private const string _EgkKV = "00";


        #region Konstruktoren

        /// <summary>
        /// Initialisiert eine neue Instanz.
        /// </summary>
        /// <param name="config">Die Konfiguration für die Abrechnung.</param>
        /// <param name="costCenter">Der CostCenter für den aktuell angemeldeten Benutzer.</param>
        public ParserMethod22013(AccountingConfig config, CostCenter costCenter)
            : base(config, costCenter) { }

        #endregion

        #region Interface Methoden

        /// <summary>
        /// Erstellt die XDT-Datei für den VorsatzSchein 99101.
        /// </summary>
        /// <returns>XDT-Datei.</returns>
        internal override PackageData ParseAdt9()
        {
            // Carries no fields at all; the SourceChangeEnd type alone identifies this record.
            return new PackageData { Type = PackageDataType.SourceChangeEnd };
        }

        /// <summary>
        /// Erstellt die XDT-Datei für den Beginn des Datenpakets.
        /// </summary>
        /// <param name="adt0Info">Die Angaben für den Kopf des Datenpakets.</param>
        /// <returns>XDT-Datei.</returns>
        internal override PackageData ParseAdt0(Adt0Information adt0Info)
        {
            // Fields are added in the order the calls below run. The mandatory contact fields are
            // always written, even when their value is empty, whereas fax, e-mail and release
            // fields are skipped when empty.
            PackageData result = new PackageData { Type = PackageDataType.SourceChangeStart };
            NewPackage(result, FieldKey.KbvPruefnummer, adt0Info.KbvNumber);
            // The recipient is derived from the BSNR by the base-class helper rather than taken
            // from adt0Info.
            NewPackage(result, FieldKey.Empfaenger, GetEmpfaenger9102FromBSNR());
            NewPackage(result, FieldKey.SatzbeschreibungVersion, adt0Info.FK9212);
            NewPackage(result, FieldKey.Softwareverantwortlicher, adt0Info.Fk0102);
            NewPackage(result, FieldKey.SoftwareverantwortlicherStrasse, adt0Info.Fk0121);
            NewPackage(result, FieldKey.SoftwareverantwortlicherPlz, adt0Info.Fk0122);
            NewPackage(result, FieldKey.SoftwareverantwortlicherOrt, adt0Info.Fk0123);
            NewPackage(result, FieldKey.SoftwareverantwortlicherTelefon, adt0Info.Fk0124);
            // Fax is optional: a null or empty value adds no field here, while the phone number
            // above is written unconditionally.
            if (!string.IsNullOrEmpty(adt0Info.Fk0125))
            {
                NewPackage(result, FieldKey.SoftwareverantwortlicherTelefax, adt0Info.Fk0125);
            }
            if (!string.IsNullOrEmpty(adt0Info.Fk0111))
            {
                NewPackage(result, FieldKey.SoftwareverantwortlicherEmail, adt0Info.Fk0111);
            }
            NewPackage(result, FieldKey.Systembetreuer, adt0Info.Fk0126);
            NewPackage(result, FieldKey.SystembetreuerStrasse, adt0Info.Fk0127);
            NewPackage(result, FieldKey.SystembetreuerPlz, adt0Info.Fk0128);
            NewPackage(result, FieldKey.SystembetreuerOrt, adt0Info.Fk0129);
            NewPackage(result, FieldKey.SystembetreuerTelefon, adt0Info.Fk0130);
            if (!string.IsNullOrEmpty(adt0Info.Fk0131))
            {
                NewPackage(result, FieldKey.SystembetreuerTelefax, adt0Info.Fk0131);
            }
            NewPackage(result, FieldKey.SoftwareName, adt0Info.Fk0103);
            if (!string.IsNullOrEmpty(adt0Info.Fk0132))
            {
                NewPackage(result, FieldKey.ReleaseStand, adt0Info.Fk0132);
            }
            // Creation date is today's server date formatted as eight digits, day, month and
            // four-digit year, with no separators; the invariant culture keeps the digits
            // independent of the server locale.
            NewPackage(result, FieldKey.ErstellungsdatumDatenpaket, DateTime.Today.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            // The billing quarter is taken from the accounting configuration rather than from
            // adt0Info, so the header always reports the quarter currently being billed.
            NewPackage(result, FieldKey.Abrechnungsquartal, CurrentAccountingConfig.Quartal.ToString());
            // Goes through the optional variant, unlike the mandatory fields above.
            NewOptionalPackage(result, FieldKey.AvwgPruefnummer, adt0Info.FK9250);
            return result;
        }

        /// <summary>
        /// Erstellt die XDT-Datei für den Nachsatz 99109.
        /// </summary>
        /// <param name="destEncodingSign">Zielkodierung der Praxissoftware im ASCII-Code.</param>
        /// <param name="containedPackages">
        /// Anzahl der Userdateien im umschließenden Datenträger ohne Vorsatz- und Nachsatzsatz.
        /// </param>
        /// <returns>XDT-Datei.</returns>
        internal override PackageData ParseCon0(string destEncodingSign, string containedPackages)
        {
            // The caller supplies the encoding sign and the package count already formatted as
            // strings; they are written without any check. Only the creation date is computed
            // here, in the same eight-digit day-month-year format as the data package header.
            PackageData result = new PackageData { Type = PackageDataType.ContainerTrailer };
            NewPackage(result, FieldKey.SoftwareCreationDate, DateTime.Today.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            NewPackage(result, FieldKey.DestFormatEncoding, destEncodingSign);
            NewPackage(result, FieldKey.ContainedPackages, containedPackages);
            return result;
        }

        /// <summary>
        /// Erstellt die XDT-Datei für den Vorsatz 99102.
        /// </summary>
        /// <returns>XDT-Datei.</returns>
        internal override PackageData ParseCon9()
        {
            // Like the end record, this header consists only of its type.
            return new PackageData { Type = PackageDataType.ContainerHeader };
        }

        /// <summary>
        /// This format produces no practice record, so the method returns null instead of a
        /// PackageData; code that calls it has to accept a null result.
        /// </summary>
        internal override PackageData ParsePrax()
        {
            return null;
        }

        /// <summary>
        /// Erstellt die XDT-Datei für den Besondere Algemeine Datei 99201.
        /// </summary>
        /// <param name="scheine">Liste aller Scheine.</param>
        /// <returns>XDT-Datei.</returns>
        internal override PackageData ParseBesa(List<KVKScheinContainer> scheine)
        {
            // All BSNR-related content is produced by the base helper ParseBSNRs0201 from the list
            // of cases; the third argument is passed as null.
            PackageData result = new PackageData { Type = PackageDataType.UserFileHeaderVerbose };
            ParseBSNRs0201(result, scheine, null);
            return result;
        }


        /// <summary>
        /// Erstellt die XDT-Datei für Roundrobin- und Materialpauschale 99202.
        /// Diese Datei wird nur benötigt wenn: 
        /// 1. Eine Teilnahme am Roundrobinverfahen vorliegt 
        /// 2. Eine Materialpauschale mit angegebener Einheitengröße vorliegt.
        /// </summary>
        /// <returns>XDT-Datei.</returns>
        /// <param name="scheine">Liste der Scheine.</param>
        internal override PackageData ParseRvsa(List<KVKScheinContainer> scheine)
        {
            // Position type written when a certificate's material is not selected, or when it is a
            // Material2 certificate and no unit use is configured.
            const Int64 unknown = 0;

            // Maps each BSNR to an inner dictionary; only the outer keys are used below. If the
            // map is empty, no database work happens and the method returns null.
            Dictionary<string, Dictionary<string, long>> bsnrLaNr = CommonParserMethods.GetBSNRLaNr(CurrentCostCenter, scheine);

            PackageData result = null;

            if (bsnrLaNr.Count > 0)
            {
                using (DbContext db = new DbContext())
                {
                    // Single-element array that receives a version value from the data layer; the
                    // value is not read afterwards.
                    Int64[] outVersion = { 0 };
                    // Queried with cost center 0, an empty filter and DateTime.MinValue; the GOPs
                    // of the returned certificates form the set used to detect round-robin
                    // services.
                    List<RVCertificate> certificates = new RoundRobinData(db).GetRVCertificates(0, string.Empty, outVersion, DateTime.MinValue);

                    // Distinct GOPs only: the Contains check skips duplicates, so each GOP appears
                    // once no matter how many certificates share it.
                    List<string> rvGOP =
                        new List<string>();
                    foreach (var rvc in certificates)
                    {
                        if (!rvGOP.Contains(rvc.GOP))
                            rvGOP.Add(rvc.GOP);
                    }

                    bool roundRobin = false;
                    // Scans every service of every case; the first FK5001 found in the GOP set
                    // sets the flag and ends the scan.
                    foreach (KVKScheinContainer sc in scheine)                    
                    {
                        if (sc.Leistung.Values.Any(l => l.Any(d => rvGOP.Contains(d.FK5001))))
                        {
                            roundRobin = true;
                            break;
                        }
                    }

                    // Without a matching service the result stays null, even when BSNRs exist, so
                    // no round-robin record is produced.
                    if (roundRobin)
                    {
                        result = new PackageData { Type = PackageDataType.UserFileHeaderRoundRobin };

                        foreach (KeyValuePair<string, Dictionary<string, Int64>> bsnr in bsnrLaNr)
                        {
                            // Each BSNR must resolve to a cost center; a single unresolved BSNR
                            // throws below and aborts the whole record.
                            CostCenter costCenter = FindCostCenterByBSNR(bsnr.Key);

                            if (costCenter != null)
                            {
                                // BSNR node that receives the availability flag and all nested
                                // round-robin data for this practice.
                                SubPackageData bsnrParent = NewPackage(result, FieldKey.BSNR, bsnr.Key);



                                // Settings are read per cost center from its RoundRobin property
                                // container; the defaults are no participation, unit use 0 and an
                                // empty material list.
                                IPropertyContainer roundRobinPropertyContainer =
                                    PropertyServiceProvider.PropertyService.GetPropertyContainer(
                                            costCenter.ID, UncPathHelper.BuildDbsUncPath("/RoundRobin/"), true);

                                bool rrParticipation =
                                    roundRobinPropertyContainer.GetBoolean("RV_Participation", false);
                                Int64 unitUse = roundRobinPropertyContainer.GetInt64("RV_UnitUse", 0);
                                // Pipe-separated flags indexed by MaterialID minus one. For
                                // example, "1|0|1" marks materials 1 and 3 as selected: MaterialID
                                // 3 reads materials[2], which is "1".
                                string[] materials =
                                    roundRobinPropertyContainer.GetString("RV_Materials", string.Empty).Split('|');

                                // A participating practice gets availability type "1" with child
                                // nodes; a non-participating practice gets "0" with no children.
                                if (rrParticipation)
                                {
                                    SubPackageData rrParent = NewPackage(bsnrParent, FieldKey.RVAvailableType, "1");

                                    Int64[] outParVersion = { 0 };

                                    // Second query, this time scoped to the practice's own cost
                                    // center ID; these certificates drive the unit and analyte
                                    // entries.
                                    List<RVCertificate> certParticipation =
                                        new RoundRobinData(db).GetRVCertificates((Int64)costCenter.ID, string.Empty,
                                                                                      outParVersion, DateTime.MinValue);

                                    // With no certificates for the practice, the "1" node is left
                                    // without children.
                                    if (certParticipation != null && certParticipation.Count > 0)
                                    {
                                        // A unit use of 0 is written as a plain field; any other
                                        // value becomes a parent for unit-type/manufacturer pairs.
                                        if (unitUse == 0)
                                        {
                                            NewPackage(rrParent, FieldKey.UnitUse,
                                                       unitUse.ToString());
                                        }
                                        else
                                        {
                                            SubPackageData einheitenParent =
                                                NewPackage(rrParent, FieldKey.UnitUse,
                                                           unitUse.ToString());

                                            for (int cert = 0; cert < certParticipation.Count; cert++)
                                            {
                                                // Only Material2 certificates whose material flag is
                                                // "1" contribute a unit type, with the manufacturer
                                                // nested beneath it. The length check runs before
                                                // the array is indexed.
                                                if (certParticipation[cert].Typ == (int)RRType.Material2 && certParticipation[cert].MaterialID <= materials.Length && materials[certParticipation[cert].MaterialID - 1] == "1")
                                                {
                                                    NewPackage(
                                                    NewPackage(einheitenParent, FieldKey.UnitType,
                                                               certParticipation[cert].Unittyp),
                                                               FieldKey.Manufacturer,
                                                               certParticipation[cert].Manufacturer);
                                                }
                                            }
                                        }

                                        // Every certificate of the practice gets an LaNr entry
                                        // with a position type, whether or not its material is
                                        // selected.
                                        for (int cert = 0; cert < certParticipation.Count; cert++)
                                        {
                                            // Example: with unitUse 0, a selected Material2
                                            // certificate is written as type 0. With unitUse 5 the
                                            // same certificate is written with its own Typ. An
                                            // unselected material is always written as 0.
                                            Int64 typ = unknown;

                                            if (certParticipation[cert].MaterialID <= materials.Length && materials[certParticipation[cert].MaterialID - 1] == "1")
                                            {
                                                if (unitUse == 0 && certParticipation[cert].Typ == (int)RRType.Material2)
                                                    typ = unknown;
                                                else
                                                    typ = certParticipation[cert].Typ;
                                            }

                                            NewPackage(
                                            NewPackage(rrParent, FieldKey.LaNr,
                                                       certParticipation[cert].AnalytID),
                                            FieldKey.RVPosType, typ.ToString());
                                        }
                                    }
                                }
                                else
                                {
                                    NewPackage(bsnrParent, FieldKey.RVAvailableType, "0");
                                }

                            }
                            else
                            {
                                // Raised when the current user cannot reach the cost center behind
                                // a BSNR found in the cases.
                                throw new InsufficientPrivilegesException("Der aktuelle Benutzer hat keinen Zugriff auf die benötigten Mandanten. Bitte wechseln Sie den Benutzer oder ändern Sie seine Zugriffsrechte.");
                            }
                        }
                    }
                }
            }

            // Null when there are no BSNRs or no round-robin services; otherwise the populated
            // record.
            return result;
        }

        /// <summary>
        /// Erzeugt die 0104 XDT-Datei unter Berücksichtigung der gefundenen Daten.
        /// </summary>
        /// <param name="container">Der KVK-Kontainer mit den Scheinen im sh,ah,uet,brt oder egs Status.</param>
        /// <returns>Die erzeugte XDT-Datei.</returns>
        internal override PackageData Parse0104(KVKScheinContainer container)
        {
            // Gemeinsame Pakete parsen und einfügen
            PackageData result = new PackageData();
            // Common fields are written first, and Type is assigned afterwards. The type-specific
            // fields that follow are therefore appended after all patient, case, service and
            // diagnosis data.
            ParseCommonPackages(container, result);

            // Eigentliches 0104 Packet erzeugen
            result.Type = PackageDataType.Invoice_0104;

            //
            // ab hier alle Pakete, welche fachgruppenspezifisch sind.
            //
            NotfallSchein notfallSchein = container.Schein as NotfallSchein;
            // Both emergency dates are required; they are concatenated into one sixteen-character
            // value, the start date followed by the end date, each in ddMMyyyy form.
            if (notfallSchein != null && notfallSchein.FK4125Von.HasValue &&
                notfallSchein.FK4125Bis.HasValue)
            {
                NewPackage(result, FieldKey.NotfallVonBis,
                           notfallSchein.FK4125Von.Value.ToString("ddMMyyyy",
                                                                  CultureInfo.InvariantCulture)
                           + notfallSchein.FK4125Bis.Value.ToString(
                                     "ddMMyyyy", CultureInfo.InvariantCulture));
            }

            // Cases that are not NotfallSchein get only the common fields; a NotfallSchein always
            // gets an invoice-recipient field, even when FK4243 is empty.
            if (notfallSchein != null)
            {
                NewOptionalPackage(result, FieldKey.VorrangigerKostentraeger, notfallSchein.FK4126);
                NewPackage(result, FieldKey.RechnungsEmpfaenger, notfallSchein.FK4243);
            }
            return result;
        }

        /// <summary>
        /// Erzeugt die 0103 XDT-Datei unter Berücksichtigung der gefundenen Daten.
        /// </summary>
        /// <param name="container">Der KVK-Kontainer mit den Scheinen im sh,ah,uet,brt oder egs Status.</param>
        /// <returns>Die erzeugte XDT-Datei.</returns>
        internal override PackageData Parse0103(KVKScheinContainer container)
        {
            // Gemeinsame Pakete parsen und einfügen
            PackageData result = new PackageData();
            ParseCommonPackages(container, result);

            // Eigentliches 0103 Packet erzeugen
            result.Type = PackageDataType.Invoice_0103;

            //
            // ab hier alle Pakete, welche fachgruppenspezifisch sind.
            //
            BelegaerztlicheBehandlung schein = container.Schein as BelegaerztlicheBehandlung;
            // Written before the type check, so every case in a 0103 record carries the visit date
            // taken from the case's creation date.
            NewPackage(result, FieldKey.VisitDate,
                       container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            if (schein != null)
                NewOptionalPackage(result, FieldKey.VorrangigerKostentraeger, schein.FK4126);
            // Delivery date is written only when the patient record has one, regardless of the
            // case type.
            if (container.Patient.DayOfDelivery.HasValue)
                NewPackage(result, FieldKey.DayOfDelivery,
                           container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

            // Any case type other than BelegaerztlicheBehandlung stops here, with only the common
            // fields, visit date and delivery date.
            if (schein == null)
            {
                return result;
            }

            // Felder nur einmal pro Fachgruppe senden
            if (schein.FK4239 == ScheinUntergruppe.BelegaerztlicheMitbehandlung)
            {
                // The three free-text fields are passed with the length argument 60, the same
                // value used for every free-text field in this file.
                AddTo(result, FieldKey.Auftrag, schein.FK4205, 60);
                AddTo(result, FieldKey.DiagnoseVerdacht, schein.FK4207, 60);
                AddTo(result, FieldKey.BefundMedikation, schein.FK4208, 60);
                // The BSNR is nested as a child of the physician address, so it is written as part
                // of that address group.
                NewPackage(NewPackage(result, FieldKey.ArztAdresse, schein.FK4218),
                           FieldKey.ArztBSNR, schein.FK4242);
            }
            else if (!string.IsNullOrEmpty(schein.FK4218))
            {
                NewPackage(NewPackage(result, FieldKey.ArztAdresse, schein.FK4218),
                           FieldKey.ArztBSNR, schein.FK4242);
            }

            // Each treatment period becomes a separate field, formed from the start and end dates
            // in ddMMyyyy form, concatenated.
            foreach (FK4233 von in schein.FK4233)
            {
                NewPackage(result, FieldKey.ZeitraumVonBis,
                           von.FK4233Von.ToString("ddMMyyyy", CultureInfo.InvariantCulture)
                           + von.FK4233Bis.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }

            // Maternity-care flag is a fixed "1"; when FK4204 is false no field is written at all.
            if (schein != null && schein.FK4204)
            {
                NewPackage(result, FieldKey.MutterschaftsvorsorgeScheinGesetzlich, "1");
            }

            return result;
        }

        /// <summary>
        /// Erzeugt die 0102 XDT-Datei unter Berücksichtigung der gefundenen Daten.
        /// </summary>
        /// <param name="container">Der KVK-Kontainer mit den Scheinen im sh,ah,uet,brt oder egs Status.</param>
        /// <returns>Die erzeugte XDT-Datei.</returns>
        internal override PackageData Parse0102(KVKScheinContainer container)
        {
            // Gemeinsame Pakete parsen und einfügen
            PackageData result = new PackageData();
            ParseCommonPackages(container, result);

            // Eigentliches 0102 Packet erzeugen
            result.Type = PackageDataType.Invoice_0102;

            //
            // ab hier alle Pakete, welche fachgruppenspezifisch sind.
            //
            NewPackage(result, FieldKey.VisitDate,
                       container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

            Ueberweisung schein = container.Schein as Ueberweisung;

            if (schein != null)
            {
                // Emergency period follows the same rule as in 0104: both dates must be present,
                // and the start date precedes the end date in a single value.
                if (schein.FK4125Von.HasValue && schein.FK4125Bis.HasValue)
                    NewPackage(result, FieldKey.NotfallVonBis,
                               schein.FK4125Von.Value.ToString("ddMMyyyy",
                                                               CultureInfo.InvariantCulture)
                               + schein.FK4125Bis.Value.ToString(
                                         "ddMMyyyy", CultureInfo.InvariantCulture));
            }
            if (schein != null)
                NewOptionalPackage(result, FieldKey.VorrangigerKostentraeger, schein.FK4126);
            if (container.Patient.DayOfDelivery.HasValue)
                NewPackage(result, FieldKey.DayOfDelivery,
                           container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

            // A case that is not an Ueberweisung returns here with the common fields, visit date
            // and delivery date only.
            if (schein == null)
            {
                return result;
            }

            // Felder nur einmal pro Fachgruppe senden
            if (schein.FK4239 == ScheinUntergruppe.Auftragsleistung)
            {
                // The case quarter FK4101 is compared with a threshold quarter. Cases from earlier
                // quarters send the single ZusaetzlicheAngaben text, later ones the three separate
                // order, suspected-diagnosis and findings texts. The thresholds differ by
                // subgroup: 22011 here, 12012 for LaborAuftrag and 22012 for Laborgemeinschaft.
                if (new QuarterComparer().Compare(schein.FK4101, 22011) < 0)
                {
                    AddTo(result, FieldKey.ZusaetzlicheAngaben, schein.FK4209, 60);
                }
                else
                {
                    AddTo(result, FieldKey.Auftrag, schein.FK4205, 60);
                    AddTo(result, FieldKey.DiagnoseVerdacht, schein.FK4207, 60);
                    AddTo(result, FieldKey.BefundMedikation, schein.FK4208, 60);
                }
            }
            else if (schein.FK4239 == ScheinUntergruppe.LaborAuftrag)
            {
                if (new QuarterComparer().Compare(schein.FK4101, 12012) < 0)
                {
                    AddTo(result, FieldKey.ZusaetzlicheAngaben, schein.FK4209, 60);
                }
                else
                {
                    AddTo(result, FieldKey.Auftrag, schein.FK4205, 60);
                    AddTo(result, FieldKey.DiagnoseVerdacht, schein.FK4207, 60);
                    AddTo(result, FieldKey.BefundMedikation, schein.FK4208, 60);
                }
            }
            else if (schein.FK4239 == ScheinUntergruppe.Laborgemeinschaft)
            {
                if (new QuarterComparer().Compare(schein.FK4101, 22012) < 0)
                {
                    AddTo(result, FieldKey.ZusaetzlicheAngaben, schein.FK4209, 60);
                }
                else
                {
                    // Only the Laborgemeinschaft branch checks each text for null before adding
                    // it; the other two branches pass the values to AddTo directly.
                    if (schein.FK4205 != null)
                        AddTo(result, FieldKey.Auftrag, schein.FK4205, 60);
                    if (schein.FK4207 != null)
                        AddTo(result, FieldKey.DiagnoseVerdacht, schein.FK4207, 60);
                    if (schein.FK4208 != null)
                        AddTo(result, FieldKey.BefundMedikation, schein.FK4208, 60);
                }
            }

            // With an address present, the physician address is written with the BSNR as its
            // child. Otherwise the follow-up address is written instead, even when FK4219 is
            // empty.
            if (!string.IsNullOrEmpty(schein.FK4218))
            {
                NewPackage(NewPackage(result, FieldKey.ArztAdresse, schein.FK4218),
                           FieldKey.ArztBSNR, schein.FK4242);
            }
            else
            {
                NewPackage(result, FieldKey.WeiterbehandlungAdresse, schein.FK4219);
            }

            // Target of the referral, written only when it is set.
            if (!string.IsNullOrEmpty(schein.FK4220))
            {
                NewPackage(result, FieldKey.UeberweisungAn, schein.FK4220);
            }

            // The referral type, the WBB physician and the supraregional practice are sent only
            // for the two laboratory subgroups.
            if (schein.FK4239 == ScheinUntergruppe.LaborAuftrag ||
                schein.FK4239 == ScheinUntergruppe.Laborgemeinschaft)
            {
                // Maps the referral kind to its code: Konsiliaranforderung 4, MitWBB_WBV 1,
                // MitWBB_Ohne_WBV 2, OhneWBB 3. Any other value adds no field.
                switch (schein.FK4221)
                {
                    case UeberweisungsArt.Konsiliaranforderung:
                        NewPackage(result, FieldKey.Ueberweisungsart, "4");
                        break;
                    case UeberweisungsArt.MitWBB_WBV:
                        NewPackage(result, FieldKey.Ueberweisungsart, "1");
                        break;
                    case UeberweisungsArt.MitWBB_Ohne_WBV:
                        NewPackage(result, FieldKey.Ueberweisungsart, "2");
                        break;
                    case UeberweisungsArt.OhneWBB:
                        NewPackage(result, FieldKey.Ueberweisungsart, "3");
                        break;
                    default:
                        break;
                }

                if (!string.IsNullOrEmpty(schein.FK4217))
                {
                    // The WBB physician's BSNR is nested under that physician's address, in the
                    // same way as for the referring physician.
                    NewPackage(NewPackage(result, FieldKey.WBBArztAdresse, schein.FK4217),
                               FieldKey.WBBArztBSNR, schein.FK4241);
                }

                if (!string.IsNullOrEmpty(schein.FK4229))
                {
                    NewPackage(result, FieldKey.SupraregionaleSchwerpunktpraxis, schein.FK4229);
                }
            }

            // psychoterapievereinbarung
            if (schein.FK4234)
            {
                // Adds the psychotherapy agreement node with its recognition notices, as built by
                // ParsePsychoTherapy below.
                ParsePsychoTherapy(schein.FK4235, result);
            }


            // Maternity-care flag, handled the same way as in 0103 and 0101.
            if (schein != null && schein.FK4204)
            {
                NewPackage(result, FieldKey.MutterschaftsvorsorgeScheinGesetzlich, "1");
            }
            return result;
        }

        /// <summary>
        /// Erzeugt die 0101 XDT-Datei unter Berücksichtigung der gefundenen Daten.
        /// </summary>
        /// <param name="container">Der KVK-Kontainer mit den Scheinen im sh,ah,uet,brt oder egs Status.</param>
        /// <returns>Die erzeugte XDT-Datei.</returns>
        internal override PackageData Parse0101(KVKScheinContainer container)
        {
            // Gemeinsame Pakete parsen und einfügen
            PackageData result = new PackageData();
            ParseCommonPackages(container, result);

            // Eigentliches 0101 Packet erzeugen
            result.Type = PackageDataType.Invoice_0101;

            //
            // ab hier alle Pakete, welche fachgruppenspezifisch sind.
            //
            NewPackage(result, FieldKey.VisitDate,
                       container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

            // A case of any other type keeps only the common fields and the visit date; every
            // AmbulanteBehandlung-specific field below depends on this cast succeeding.
            AmbulanteBehandlung schein = container.Schein as AmbulanteBehandlung;

            if (schein != null)
            {
                // The emergency period needs both dates; it is built the same way as in 0102 and
                // 0104.
                if (schein.FK4125Bis.HasValue && schein.FK4125Von.HasValue)
                    NewPackage(result, FieldKey.NotfallVonBis,
                               schein.FK4125Von.Value.ToString("ddMMyyyy",
                                                               CultureInfo.InvariantCulture)
                               + schein.FK4125Bis.Value.ToString(
                                         "ddMMyyyy", CultureInfo.InvariantCulture));
            }
            if (schein != null)
                NewOptionalPackage(result, FieldKey.VorrangigerKostentraeger, schein.FK4126);

            if (container.Patient.DayOfDelivery.HasValue)
                NewPackage(result, FieldKey.DayOfDelivery,
                           container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

            // Psychotherapy data is added only when the case has the agreement flag set; the
            // notices come from FK4235.
            if (schein != null && schein.FK4234)
            {
                ParsePsychoTherapy(schein.FK4235, result);
            }

            if (schein != null && schein.FK4236)
            {
                // The house-call flag is written as a fixed "1", only when FK4236 is set.
                NewPackage(result, FieldKey.Hausbesuch, "1");
            }

            if (schein != null && schein.FK4204)
            {
                NewPackage(result, FieldKey.MutterschaftsvorsorgeScheinGesetzlich, "1");
            }
            return result;
        }

        /// <summary>
        /// Parst die Psychotherapie Daten
        /// </summary>
        /// <param name="anerkennungsBescheidDatums">Das Datum des Anerkennungsbescheides</param>
        /// <param name="scheinData">Das Datenpaket als PackageData.</param>
        protected override void ParsePsychoTherapy(BindingList<FK4235> anerkennungsBescheidDatums, PackageData scheinData)
        {
            // Parent flag "1" for the agreement. When the notice list is empty, the flag is
            // written without children.
            SubPackageData psychoPackage = NewPackage(scheinData, FieldKey.Psychotherapievereinbarung, "1");

            foreach (FK4235 datum in anerkennungsBescheidDatums)
            {
                // Each recognition notice becomes a child node keyed by its date, in ddMMyyyy
                // form.
                SubPackageData anerkennungsBescheidPackage = NewPackage(psychoPackage, FieldKey.AnerkennungsbescheidVom, datum.FK4235Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                if (datum.FK4247.HasValue)
                {
                    // The optional end date is nested under its own notice rather than under the
                    // agreement node.
                    NewPackage(anerkennungsBescheidPackage, FieldKey.AnerkennungsbescheidBis, datum.FK4247.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                }
                // The base class attaches the approved services to this notice's node.
                ParseBewilligteLeistung(datum, anerkennungsBescheidPackage);
            }
        }

        #endregion

        #region Methoden

        /// <summary>
        /// Hilfsmethode zum Erzeugen gemeinsamer Pakete in den Scheinen.
        /// </summary>
        /// <param name="container">Der aktuell zu parsende KVK-Kontainer.</param>
        /// <param name="scheinData">Die aktuell zu befüllende Struktur für die Scheindaten (Pakete 0101-0105).</param>
        private void ParseCommonPackages(KVKScheinContainer container, PackageData scheinData)
        {
            // The AKR setting is read once from the cost center and passed to both diagnosis
            // builders. Sections are written in a fixed order: insured person, case, services,
            // diagnoses, permanent diagnoses.
            bool akrAktiv = CurrentCostCenter.AKR_Aktiv;
            Parse3000(container, scheinData);
            Parse4000(container, scheinData);
            Parse5000(container, scheinData);

            Parse6000(container, scheinData, akrAktiv);
            Parse3670(container, scheinData, akrAktiv);
        }

        /// <summary>
        /// Erstellt die Dauerdiagnosen in der XDT-Datei.
        /// </summary>
        /// <param name="container">Der aktuell zu parsende KVK-Kontainer.</param>
        /// <param name="scheinData">Die aktuell zu befüllende Struktur für die Scheindaten (Pakete 0101-0105).</param>
        /// <param name="AKRAktiv">Enthält das Flag, ob AKR für die Kostenstelle aktiv ist.</param>
        private static void Parse3670(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
        {
            // When AKR is inactive, every permanent diagnosis is sent; when it is active, only
            // those flagged as billing-relevant are sent.
            foreach (PermanentScheinDiagnosis pDiagnosis in container.PermanentDiagnoses)
            {
                if (!AKRAktiv || pDiagnosis.IsAbrechnungsrelevant)
                {
                    // The code becomes a parent node; sureness, side and the two texts are nested
                    // under it.
                    SubPackageData parentPackage = NewPackage(scheinData, FieldKey.Dauerdiagnose,
                                                              pDiagnosis.PermanentDiagnosis.FK3673);
                    // Unlike Parse6000, sureness is written here for every permanent diagnosis,
                    // including the unknown value.
                    NewPackage(parentPackage, FieldKey.SicherheitDauerdiagnose,
                               DiagnosticSurenessToString(pDiagnosis.FK3674));
                    // Side localization is omitted when it is unknown.
                    if (pDiagnosis.FK3675 != SideLocalization.unknown)
                        NewPackage(parentPackage, FieldKey.SeitenlokalisationDauerdiagnose,
                                   SideLocalizationToString(pDiagnosis.FK3675));
                    AddTo(parentPackage, FieldKey.ZusatzinfoDauerdiagnose, pDiagnosis.FK3676, 60);
                    AddTo(parentPackage, FieldKey.FreitextDauerdiagnose, pDiagnosis.FK3677, 60);
                }
            }
        }

        /// <summary>
        /// Erstellt die Diagnosen in der XDT-Datei.
        /// </summary>
        /// <param name="container">Der aktuell zu parsende KVK-Kontainer.</param>
        /// <param name="scheinData">Die aktuell zu befüllende Struktur für die Scheindaten (Pakete 0101-0105).</param>
        /// <param name="AKRAktiv">Enthält das Flag, ob AKR für die Kostenstelle aktiv ist.</param>
        private static void Parse6000(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
        {
            // Same AKR filter as for permanent diagnoses, applied to the case diagnoses.
            foreach (ScheinDiagnosis diagnosis in container.Diagnoses)
            {
                if (!AKRAktiv || diagnosis.IsAbrechnungsrelevant)
                {
                    SubPackageData parentPackage = NewPackage(scheinData, FieldKey.Diagnose,
                                                              diagnosis.CustomDiagnosis.Diagnosis.FK6001);
                    // Sureness is written only when it is not unknown and is a defined enum
                    // member, so an out-of-range numeric value is never converted.
                    if (diagnosis.FK6003 != DiagnosticSureness.unknown &&
                        Enum.IsDefined(typeof(DiagnosticSureness), diagnosis.FK6003))
                        NewPackage(parentPackage, FieldKey.SicherheitDiagnose,
                                   DiagnosticSurenessToString(diagnosis.FK6003));
                    if (diagnosis.FK6004 != SideLocalization.unknown)
                        NewPackage(parentPackage, FieldKey.SeitenlokalisationDiagnose,
                                   SideLocalizationToString(diagnosis.FK6004));
                    AddTo(parentPackage, FieldKey.ZusatzinfoDiagnose, diagnosis.FK6006, 60);
                    AddTo(parentPackage, FieldKey.FreitextDiagnose, diagnosis.FK6008, 60);
                }
            }
        }

        /// <summary>
        /// Erstellt die Leistungen in der XDT-Datei.
        /// </summary>
        /// <param name="container">Der aktuell zu parsende KVK-Kontainer.</param>
        /// <param name="scheinData">Die aktuell zu befüllende Struktur für die Scheindaten (Pakete 0101-0105).</param>
        private void Parse5000(KVKScheinContainer container, PackageData scheinData)
        {
            // Each visit becomes a service-date node in ddMMyyyy form, and every service of that
            // visit is nested under it.
            foreach (PatientVisit visit in container.Leistung.Keys)
            {
                SubPackageData parentPackage = NewPackage(scheinData, FieldKey.LeistungsDatum,
                                 visit.VisitStarts.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                foreach (Leistung leistung in container.Leistung[visit])
                {
                    SubPackageData leistungsZiffer = NewPackage(parentPackage, FieldKey.Leistung, leistung.FK5001);

                    // The quantity is written only for values 2 to 99 and padded to two digits, so
                    // 3 becomes "03". A quantity of 1 is implied and is not sent, and 100 or more
                    // is not sent either.
                    if (leistung.Quantity > 1 && leistung.Quantity < 100)
                        NewPackage(leistungsZiffer, FieldKey.Leistungsmenge,
                                   leistung.Quantity.ToString(CultureInfo.InvariantCulture).PadLeft(2, '0'));

                    // These nodes are created without a parent while the additional entries are
                    // scanned, and attached after the loop. That fixes their order and nesting no
                    // matter where they occur in the list.
                    SubPackageData wiederholungsuntersuchung = null;
                    SubPackageData jahrLetzteUntersuchung = null;
                    SubPackageData mengenangabe = null;
                    SubPackageData masseinheit = null;
                    SubPackageData sachkosten = null;
                    SubPackageData sachkostenBezeichnung = null;

                    List<LeistungsZusatz> opsZusaetze = new List<LeistungsZusatz>();
                    List<LeistungsZusatz> opsSeitenlokalisationen = new List<LeistungsZusatz>();
                    // Collects the text of every SachkostenBezeichnung entry. A text that is empty
                    // or whitespace only is ignored, and the description is used only if a
                    // Sachkosten entry is also present.
                    string text = GetAllZusatztexteForZusatz(GnrZusatzangabe.SachkostenBezeichnung, leistung.Zusatzangaben);

                    if (!String.IsNullOrEmpty(text) && !String.IsNullOrEmpty(text.Trim()))
                    {
                        sachkostenBezeichnung = NewPackage((SubPackageData)null, FieldKey.SachkostenBezeichnung, text);
                    }
                    
                    // Organ, physician name, justification and complication texts are each
                    // gathered from all matching entries and split into chunks with length
                    // argument 60.
                    text = GetAllZusatztexteForZusatz(GnrZusatzangabe.Organ, leistung.Zusatzangaben);
                    if (!String.IsNullOrEmpty(text) && !String.IsNullOrEmpty(text.Trim()))
                    {
                        AddChunkedDataToPackage(leistungsZiffer, FieldKey.Organ, text, 60);
                    }

                    text = GetAllZusatztexteForZusatz(GnrZusatzangabe.NameDesArztes, leistung.Zusatzangaben);
                    if (!String.IsNullOrEmpty(text) && !String.IsNullOrEmpty(text.Trim()))
                    {
                        AddChunkedDataToPackage(leistungsZiffer, FieldKey.NameDesArztes, text, 60);
                    }

                    text = GetAllZusatztexteForZusatz(GnrZusatzangabe.FreierBegruendungstext, leistung.Zusatzangaben);
                    if (!String.IsNullOrEmpty(text) && !String.IsNullOrEmpty(text.Trim()))
                    {
                        AddChunkedDataToPackage(leistungsZiffer, FieldKey.FreierBegruendungstext, text, 60);
                    }

                    text = GetAllZusatztexteForZusatz(GnrZusatzangabe.Komplikation, leistung.Zusatzangaben);
                    if (!String.IsNullOrEmpty(text) && !String.IsNullOrEmpty(text.Trim()))
                    {
                        AddChunkedDataToPackage(leistungsZiffer, FieldKey.Komplikation, text, 60);
                    }

                    // Zusatzangabe der einzelne Leistungen
                    foreach (LeistungsZusatz zusatz in leistung.Zusatzangaben)
                    {
                        switch (zusatz.Zusatzangabe)
                        {
                            case GnrZusatzangabe.Aufnahmedatum:
                                NewPackage(leistungsZiffer, FieldKey.Aufnahmedatum, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.GnrAlsBegruendung:
                                NewPackage(leistungsZiffer, FieldKey.GnrAlsBegruendung, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Besuchsort:
                                // The visit location is suppressed for referral cases.
                                if (container.Schein.ScheinType != ScheinType.Ueberweisung)
                                {
                                    NewPackage(leistungsZiffer, FieldKey.Besuchsort, zusatz.Zusatztext);
                                }
                                break;
                            case GnrZusatzangabe.Zone:
                                NewPackage(leistungsZiffer, FieldKey.Zone, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.DKM:
                                NewPackage(leistungsZiffer, FieldKey.DKM, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Entlassungsdatum:
                                NewPackage(leistungsZiffer, FieldKey.Entlassungsdatum, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Erbringungsort:
                                NewPackage(leistungsZiffer, FieldKey.Erbringungsort, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.SchnittNahtZeit:
                                NewPackage(leistungsZiffer, FieldKey.SchnittNahtZeit, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.GnrZusatz:
                                NewPackage(leistungsZiffer, FieldKey.GnrZusatz, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.JahrLetzteKrebsfrueherkennung:
                                jahrLetzteUntersuchung = NewPackage((SubPackageData)null, FieldKey.JahrLetzteKrebsfrueherkennung, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Masseinheit:
                                masseinheit = NewPackage((SubPackageData)null, FieldKey.Masseinheit, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Sachkosten:
                                sachkosten = NewPackage((SubPackageData)null, FieldKey.Sachkosten, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.OPDatum:
                                NewPackage(leistungsZiffer, FieldKey.OPDatum, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.OPS:
                                opsZusaetze.Add(zusatz);
                                break;
                            case GnrZusatzangabe.GnrZusatzkennzeichenPoststationaer:
                                NewPackage(leistungsZiffer, FieldKey.GnrZusatzkennzeichenPoststationaer, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.ProzentDerLeistung:
                                // Padded to three digits; for example "50" becomes "050".
                                NewPackage(leistungsZiffer, FieldKey.ProzentDerLeistung, zusatz.Zusatztext.PadLeft(3, '0'));
                                break;
                            case GnrZusatzangabe.UmUhrzeit:
                                NewPackage(leistungsZiffer, FieldKey.UmUhrzeit, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.ArtDerUntersuchung:
                                NewPackage(leistungsZiffer, FieldKey.ArtDerUntersuchung, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Wiederholungsuntersuchung:
                                wiederholungsuntersuchung = NewPackage((SubPackageData)null, FieldKey.Wiederholungsuntersuchung, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.SeitenlokalisationOPS:
                                opsSeitenlokalisationen.Add(zusatz);
                                break;
                            case GnrZusatzangabe.PatientennummerFeko:
                                NewPackage(leistungsZiffer, FieldKey.PatientennummerFeko, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.Mengenangabe:
                                mengenangabe = NewPackage((SubPackageData)null, FieldKey.Mengenangabe, zusatz.Zusatztext);
                                break;
                            case GnrZusatzangabe.PreisInCent:
                                NewPackage(leistungsZiffer, FieldKey.PreisInCent, zusatz.Zusatztext);
                                break;
                            default:
                                break;
                        }
                    }

                    // Attaches the material costs node, with the chunked description as its child.
                    if (sachkosten != null)
                    {
                        if (sachkostenBezeichnung != null)
                        {
                            AddChunkedDataToPackage(sachkosten, FieldKey.SachkostenBezeichnung, sachkostenBezeichnung.Value, 60);
                        }
                        leistungsZiffer.SubPackages.AddLast(sachkosten);
                    }
                    if (wiederholungsuntersuchung != null)
                    {
                        leistungsZiffer.SubPackages.AddLast(wiederholungsuntersuchung);
                    }
                    // The year of the last examination is nested only under a repeat-examination
                    // node; without one it is dropped.
                    if (jahrLetzteUntersuchung != null && wiederholungsuntersuchung != null)
                    {
                        wiederholungsuntersuchung.SubPackages.AddLast(jahrLetzteUntersuchung);
                    }
                    if (mengenangabe != null)
                    {
                        leistungsZiffer.SubPackages.AddLast(mengenangabe);
                    }
                    // The unit is nested only under a quantity node; without a quantity it is
                    // dropped.
                    if (masseinheit != null && mengenangabe != null)
                    {
                        mengenangabe.SubPackages.AddLast(masseinheit);
                    }

                    // Each OPS code takes the first side localization with the same GroupPosition,
                    // and that localization is removed from the list. Two codes in one group
                    // therefore never share a side, and localizations left unmatched are not sent.
                    foreach (LeistungsZusatz zusatz in opsZusaetze)
                    {
                        SubPackageData opsZusatz = NewPackage(leistungsZiffer, FieldKey.OPS, zusatz.Zusatztext);
                        for (int j = 0; j < opsSeitenlokalisationen.Count; j++)
                        {
                            if (zusatz.GroupPosition == opsSeitenlokalisationen[j].GroupPosition)
                            {
                                NewPackage(opsZusatz, FieldKey.SeitenlokalisationOPS, opsSeitenlokalisationen[j].Zusatztext);
                                opsSeitenlokalisationen.RemoveAt(j);
                                break;
                            }
                        }
                    }

                    // setze die BSNR für die leistung
                    string bsnr;
                    // The BSNR stored on the service wins; when it is missing or empty, the
                    // current cost center's BSNR is used.
                    if (leistung.AdditionalInfos != null)
                    {
                        if (String.IsNullOrEmpty(leistung.AdditionalInfos.Bsnr))
                        {
                            bsnr = CurrentCostCenter.BSNR;
                        }
                        else
                        {
                            bsnr = leistung.AdditionalInfos.Bsnr;
                        }
                    }
                    else
                    {
                        bsnr = CurrentCostCenter.BSNR;
                    }

                    NewPackage(leistungsZiffer, FieldKey.OverrideBetriebsnummer, bsnr);

                    // Setze LANR für die Abrechnung
                    NewPackage(leistungsZiffer, FieldKey.OverrideLanr, leistung.Lanr);
                }
            }
        }

        /// <summary>
        /// Erstellt das Schein-Paket der XDT-Datei.
        /// </summary>
        /// <param name="container">Der aktuell zu parsende KVK-Kontainer.</param>
        /// <param name="scheinData">Die aktuell zu befüllende Struktur für die Scheindaten (Pakete 0101-0105).</param>
        private static void Parse4000(KVKScheinContainer container, PackageData scheinData)
        {
            // The case quarter is written in its invariant string form.
            NewPackage(scheinData, FieldKey.CaseIdentification,
                       container.Schein.FK4101.ToString(CultureInfo.InvariantCulture));
            NewPackage(scheinData, FieldKey.PatientCardNumberKVK, container.KVK.VKNR);
            NewPackage(scheinData, FieldKey.InvoiceRecipient, KtabToString(container.Schein.FK4106));
            if (!String.IsNullOrEmpty(container.KVK.ReaderApprovalNumber))
                NewPackage(scheinData, FieldKey.GeraeteHerstellerNummer,
                           container.KVK.ReaderApprovalNumber);
            if (container.KVK.LastRead != null)
                NewPackage(scheinData, FieldKey.DatumDerKVKLesung,
                           container.KVK.LastRead.Value.ToString("ddMMyyyy",
                                                                 CultureInfo.InvariantCulture));
            if (container.KVK.ValidUntil != null)
                NewPackage(scheinData, FieldKey.ValidityKVK,
                           container.KVK.ValidUntil.Value.ToString("MMyy",
                                                                   CultureInfo.InvariantCulture));

            // An IK longer than seven characters loses its first two characters; for example, a
            // nine-character IK becomes its last seven characters. Shorter values, null and empty
            // are passed on unchanged.
            string iknr = container.KVK.IK;
            if (!string.IsNullOrEmpty(iknr) && iknr.Length > 7)
            {
                iknr = iknr.Substring(2);
            }
            NewPackage(scheinData, FieldKey.Kostentraegerkennung, iknr);

            // Status and status supplement are written only when present.
            if (!string.IsNullOrEmpty(container.KVK.OldVersichertenstatus))
                NewPackage(scheinData, FieldKey.InsuredStatus, container.KVK.OldVersichertenstatus);
            if (!string.IsNullOrEmpty(container.KVK.Statusergaenzung))
                NewPackage(scheinData, FieldKey.Statusergaenzung, container.KVK.Statusergaenzung);

            NewPackage(scheinData, FieldKey.BillingScope, GebOrdToString(container.Schein.FK4121));
            NewPackage(scheinData, FieldKey.AbrechnungsGebietKoderung, AbrechnungsGebietToString(container.Schein.FK4122));
            // The person group is omitted when it is unknown; the accident flag is a fixed "1",
            // written only when FK4202 is set.
            if (container.Schein.FK4123 != PersonenKreis.unknown)
                NewPackage(scheinData, FieldKey.PatientType, PersonenKreisToString(container.Schein.FK4123));
            if (!string.IsNullOrEmpty(container.Schein.FK4124))
                NewPackage(scheinData, FieldKey.BehandlungsfallKennzeichen, container.Schein.FK4124);

            if (container.Schein.FK4202)
                NewPackage(scheinData, FieldKey.UnfallPatientRechtlich, "1");
            NewPackage(scheinData, FieldKey.FachgruppenUntergruppe,
                       ScheinSubGroupToString(container.Schein.FK4239));
        }

        /// <summary>
        /// Erstellt das Versicherten-Paket der XDT-Datei.
        /// </summary>
        /// <param name="container">Der aktuell zu parsende KVK-Kontainer.</param>
        /// <param name="scheinData">Die aktuell zu befüllende Struktur für die Scheindaten (Pakete 0101-0105).</param>
        private static void Parse3000(KVKScheinContainer container, PackageData scheinData)
        {


            KVK kvk = container.KVK;
            // The case ID in invariant form serves as the case number field.
            string scheinId = container.Schein.ScheinId.ToString(CultureInfo.InvariantCulture);

            // Patientennummer
            NewOptionalPackage(scheinData, FieldKey.PatientNumber, container.Patient.PatientNumber.ToString(CultureInfo.InvariantCulture));

            // Fallnummer
            NewOptionalPackage(scheinData, FieldKey.FallIdentification, scheinId);

            // KVK-Namenszusatz
            if (!String.IsNullOrEmpty(kvk.NameAffix) && kvk.NameAffix.Trim().Length > 0)
            {
                NewPackage(scheinData, FieldKey.PatientNameZusatz, kvk.NameAffix.Trim());
            }

            // KVK-Name
            NewPackage(scheinData, FieldKey.PatientName, kvk.Name);
            // KVK-Vorname
            NewPackage(scheinData, FieldKey.PatientVorname, kvk.FirstName);
            // KVK-Patientendaten
            NewPackage(scheinData, FieldKey.PatientDateOfBirth, kvk.DateOfBirth.Replace(".", String.Empty));

            if (!String.IsNullOrEmpty(kvk.Title) && kvk.Title.Trim().Length > 0)
            {
                NewPackage(scheinData, FieldKey.PatientTitle, kvk.Title.Trim());
            }

            // Builds a "Name, FirstName" label that is used only in the exception messages below.
            string patientenname = String.Empty;
            if (kvk.Name != null && kvk.Name.Length > 0)
            {
                patientenname += kvk.Name;
            }
            if (kvk.FirstName != null && kvk.FirstName.Length > 0)
            {
                if (patientenname.Length > 0)
                {
                    patientenname += ", ";
                }
                patientenname += kvk.FirstName;
            }

            // The first pattern accepts 6 to 12 digits, for classic card numbers; the second
            // accepts one letter followed by nine digits, for insured IDs.
            string pattern = @"^\d{6,12}$";
            string ebicsReg = @"^[A-Za-z]{1}\d{9}$";

            // MembershipID oder KVKVnr.
            if (String.IsNullOrEmpty(kvk.MembershipID))
            {
                if (!String.IsNullOrEmpty(kvk.HistoricalKVKNumber) && Regex.IsMatch(kvk.HistoricalKVKNumber, pattern))
                {
                    NewPackage(scheinData, FieldKey.PatientenKVKNummer, kvk.HistoricalKVKNumber);
                }
            }
            else if (kvk.CardType != KVKCardType.Unknown)
            { // Nur EGK.
                // eGK Member-ID?
                if (Regex.IsMatch(kvk.MembershipID, ebicsReg))
                {
                    // The insured ID is written. The eGK flag is derived from the card type's
                    // numeric value minus one.
                    NewPackage(scheinData, FieldKey.VersichertenId, kvk.MembershipID);
                    int egkFlag = (int)kvk.CardType;
                    egkFlag--;
                    // The flag is "0" when the card was never read, and also when a reader
                    // approval number is present.
                    if (kvk.LastRead != null)
                    {
                        if (string.IsNullOrEmpty(kvk.ReaderApprovalNumber))
                        {
                            // For every subgroup except the three order and laboratory subgroups,
                            // the flag is clamped to the range 1 to 2. For example, a type value
                            // of 1 gives 0, which becomes 1; a value of 4 gives 3, which becomes
                            // 2. The three excluded subgroups send the unclamped value.
                            if (container.Schein.FK4239 != ScheinUntergruppe.Auftragsleistung
                                && container.Schein.FK4239 != ScheinUntergruppe.LaborAuftrag
                                && container.Schein.FK4239 != ScheinUntergruppe.Laborgemeinschaft)
                            {

                                if (egkFlag <= 0)
                                {
                                    egkFlag = 1;
                                }
                                if (egkFlag > 2)
                                {
                                    egkFlag = 2;
                                }
                                NewPackage(scheinData, FieldKey.EGK_Flag, egkFlag.ToString());
                            }
                            else
                            {
                                NewPackage(scheinData, FieldKey.EGK_Flag, egkFlag.ToString());
                            }
                        }
                        else
                        {
                            NewPackage(scheinData, FieldKey.EGK_Flag, "0");
                        }
                    }
                    else
                    {
                        NewPackage(scheinData, FieldKey.EGK_Flag, "0");
                    }
                }
                else
                {
                    // A known card type whose membership ID is not letter-plus-nine-digits aborts
                    // the whole case with an exception naming the patient.
                    throw new Exception(string.Format(SR.InvalidKvkMembershipFormatWithPatient, kvk.MembershipID, patientenname));
                }

                // An eGK case can additionally carry a valid historical card number.
                if (!String.IsNullOrEmpty(kvk.HistoricalKVKNumber) && Regex.IsMatch(kvk.HistoricalKVKNumber, pattern))
                {
                    NewPackage(scheinData, FieldKey.PatientenKVKNummer, kvk.HistoricalKVKNumber);
                }
            }
            else
            {
                // With an unknown card type, the membership ID itself must match the 6-to-12-digit
                // pattern; otherwise an exception is thrown.
                if (Regex.IsMatch(kvk.MembershipID, pattern))
                {
                    NewPackage(scheinData, FieldKey.PatientenKVKNummer, kvk.MembershipID);
                }
                else
                {
                    throw new Exception(string.Format(SR.InvalidKvkMembershipFormatWithPatient, kvk.MembershipID, patientenname));
                }
            }

            if (!String.IsNullOrEmpty(kvk.Street))
            {
                NewPackage(scheinData, FieldKey.PatientStreet, kvk.Street);
            }

            // Postleitzahl
            string zipcode = kvk.ZipCodeSubstitute;
            // Starts from the stored substitute postcode; the base method checks it and may change
            // it through the ref argument.
            VerifyZipCodeAndSubstitution(kvk, container.Schein, ref zipcode);

            // The substitute is used only when it is non-empty and the billing recipient is
            // ZuZahlendeStelle; in every other case the card's postcode is written.
            if (!String.IsNullOrEmpty(zipcode) && container.Schein.FK4106 == Ktab.ZuZahlendeStelle)
            {
                NewPackage(scheinData, FieldKey.PatientenPostleitzahl, zipcode);
            }
            else
            {
                NewPackage(scheinData, FieldKey.PatientenPostleitzahl, kvk.ZipCode);
            }

            // Ortsteil
            if (!String.IsNullOrEmpty(kvk.WLC))
            {
                NewPackage(scheinData, FieldKey.PatientCityDistrict, kvk.WLC);
            }
            // Ort
            if (!String.IsNullOrEmpty(kvk.City))
            {
                // The city name is cut to at most 23 characters.
                if (kvk.City.Length > 23)
                {
                    NewPackage(scheinData, FieldKey.PatientOrt, kvk.City.Substring(0, 23));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.PatientOrt, kvk.City);
                }
            }

            // WOP is written only when it is exactly two characters long.
            if (container.KVK.WOP != null && container.KVK.WOP.Length == 2)
            {
                NewPackage(scheinData, FieldKey.WOP, container.KVK.WOP);
            }

            // Insured type codes: member 1, family member 3, pensioner 5. Any other value writes
            // no field.
            switch (kvk.InsurantType)
            {
                case InsurantTypes.Mitglied:
                    NewPackage(scheinData, FieldKey.PatientVersichertenartInsured,
                               "1");
                    break;
                case InsurantTypes.Familienversicherter:
                    NewPackage(scheinData, FieldKey.PatientVersichertenartInsured,
                               "3");
                    break;
                case InsurantTypes.Rentner:
                    NewPackage(scheinData, FieldKey.PatientVersichertenartInsured,
                               "5");
                    break;
            }
            // Gender codes: male 1, female 2, unknown 0. Any other value writes no field.
            switch (container.Patient.Gender)
            {
                case GenderDef.female:
                    NewPackage(scheinData, FieldKey.PatientenGeschlecht, "2");
                    break;
                case GenderDef.male:
                    NewPackage(scheinData, FieldKey.PatientenGeschlecht, "1");
                    break;
                case GenderDef.unknown:
                    NewPackage(scheinData, FieldKey.PatientenGeschlecht, "0");
                    break;
            }
        }

        #endregion
    }
}
