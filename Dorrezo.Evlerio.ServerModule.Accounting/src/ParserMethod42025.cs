/*
 * Builds the tree of KVDT field packages for an accounting run. It covers the header, container
 * and closing records, the per-BSNR sections and one record per treatment case. Parse0101,
 * Parse0102, Parse0103 and Parse0104 each start with ParseCommonPackages. That call adds patient
 * and card data (Parse3000), insurance and referral data (Parse4000), billed services (Parse5000),
 * and case and permanent diagnoses (Parse6000, Parse3670), in that order. Each then sets its
 * record type and adds fields for its own Schein subtype. Every method reads the cost center and
 * accounting config held by the base class. Fields are nested by passing the package returned from
 * one NewPackage call as the parent of the next.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Dorrezo.Evlerio.Beo.Accounting.KVDT;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.RoundRobin;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.DataExchange.Xdt;
using Dorrezo.Evlerio.DataExchange.Xdt.Enums;
using Dorrezo.Evlerio.Dal.RoundRobin;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Common.Data;
using Dorrezo.Common.DataContainer;
using Dorrezo.Common.Util;
using Dorrezo.Evlerio.Dal.Accounting;
using Dorrezo.Evlerio.ServiceHostCore.Security;

namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{
    #region 4_2_025

    /// <summary>
    /// Parser for one quarter's record layout. It overrides the base parser's record builders, and
    /// its private Parse helpers fill a single case record step by step.
    /// </summary>
    internal class ParserMethod42025 : AbstractParserMethod
    {
        #region Constants

        /// <summary>
        /// Passed to the Quarter constructor when ParseBesa collects the BSNR entries for field
        /// 0201.
        /// </summary>
        const string _quarterString = "42025";
        /// <summary>
        /// Value written for yes/no flags that are only emitted when set, such as 4204, 4212 and
        /// the 4109 card option.
        /// </summary>
        const string _EgkFlag = "1";
        /// <summary>
        /// Used in two ways: as the default two-character value "00", and as a numeric format
        /// string that pads an enum's integer value to two digits, so 4 becomes "04".
        /// </summary>
        const string _EgkKV = "00";
        /// <summary>
        /// Every date below is formatted with this pattern and InvariantCulture, so it is always
        /// eight digits (year, month, day) whatever the server culture is.
        /// </summary>
        private const string DateFormat = "yyyyMMdd";

        #endregion

        #region Constructors

        /// <summary>
        /// Config and cost center go to the base class, which exposes them as
        /// CurrentAccountingConfig and CurrentCostCenter for every method here.
        /// </summary>
        public ParserMethod42025(AccountingConfig config, CostCenter costCenter)
            : base(config, costCenter)
        {
        }

        #endregion

        #region Private and Protected Methods

        /// <summary>
        /// The closing record needs no fields, so only its type is set.
        /// </summary>
        internal override PackageData ParseAdt9()
        {
            // A new package is returned on each call, so callers can add to it without affecting
            // other records.
            return new PackageData { Type = PackageDataType.Adt9 };
        }

        /// <summary>
        /// Builds the header record from the prepared Adt0Information. Most fields are written
        /// unconditionally. 0125, 0111, 0131 and 0132 are skipped when empty, and 9250 and 9251 go
        /// through NewOptionalPackage.
        /// </summary>
        internal override PackageData ParseAdt0(Adt0Information adt0Info)
        {
            var msg = new PackageData { Type = PackageDataType.Adt0 };
            NewPackage(msg, FieldKey._0112XdtIdentifikationVersion, adt0Info.KbvNumber);
            // The receiver field comes from the base helper, with the flag shown passed to it.
            NewPackage(msg, FieldKey._9102Empfaenger, GetEmpfaenger9102FromBSNR(true));
            NewPackage(msg, FieldKey._9212Vereinbarungstyp, adt0Info.FK9212);

            NewPackage(msg, FieldKey._0102Nutzdatensatzversion, adt0Info.Fk0102);
            NewPackage(msg, FieldKey._0121NameVerfahren, adt0Info.Fk0121);
            NewPackage(msg, FieldKey._0122ReleaseVerfahren, adt0Info.Fk0122);
            NewPackage(msg, FieldKey._0123SystemhausVerfahren, adt0Info.Fk0123);
            NewPackage(msg, FieldKey._0124ReleaseStandServiceRechenlauf, adt0Info.Fk0124);
            if (!String.IsNullOrEmpty(adt0Info.Fk0125))
                NewPackage(msg, FieldKey._0125NameStandServiceRechenlauf, adt0Info.Fk0125);
            if (!String.IsNullOrEmpty(adt0Info.Fk0111))
                NewPackage(msg, FieldKey._0111Zeichensatz, adt0Info.Fk0111);
            NewPackage(msg, FieldKey._0126NameStroftTestRechenlauf, adt0Info.Fk0126);
            NewPackage(msg, FieldKey._0127ReleaseStroftTestRechenlauf, adt0Info.Fk0127);
            NewPackage(msg, FieldKey._0128SystemhausBg, adt0Info.Fk0128);
            NewPackage(msg, FieldKey._0129NummerPcRechenzentrum, adt0Info.Fk0129);
            NewPackage(msg, FieldKey._0130KbvZertifikatsnummer, adt0Info.Fk0130);
            if (!String.IsNullOrEmpty(adt0Info.Fk0131))
                NewPackage(msg, FieldKey._0131Capitation, adt0Info.Fk0131);
            NewPackage(msg, FieldKey._0103KrankenkasseAbrechnungsstelleUmsortierung, adt0Info.Fk0103);
            if (!String.IsNullOrEmpty(adt0Info.Fk0132))
                NewPackage(msg, FieldKey._0132Dmp, adt0Info.Fk0132);

            // The creation date is the server's current day at the moment the header is built, not
            // a date taken from the accounting config.
            NewPackage(msg, FieldKey._9204Datum, DateTime.Today.ToString(DateFormat,CultureInfo.InvariantCulture));
            // The billing period is the quarter from the current accounting config, written with
            // its own ToString form.
            NewPackage(msg, FieldKey._9216Abrechnungszeitraum, CurrentAccountingConfig.Quartal.ToString());
            NewOptionalPackage(msg, FieldKey._9250Datenempfanger, adt0Info.FK9250);
            NewOptionalPackage(msg, FieldKey._9251Systemidentifizierung, adt0Info.FK9251);
            return msg;
        }

        /// <summary>
        /// Container header: today's date plus the encoding sign and package list exactly as the
        /// caller supplies them; neither is checked here.
        /// </summary>
        internal override PackageData ParseCon0(String destEncodingSign, String containedPackages)
        {
            var con0 = new PackageData { Type = PackageDataType.Con0 };
            NewPackage(con0, FieldKey._9103Datum, DateTime.Today.ToString(DateFormat, CultureInfo.InvariantCulture));
            NewPackage(con0, FieldKey._9106Zeichensatz, destEncodingSign);
            NewPackage(con0, FieldKey._9215Nachrichtenbestand, containedPackages);
            return con0;
        }

        /// <summary>
        /// The container closing record has no fields of its own.
        /// </summary>
        internal override PackageData ParseCon9()
        {
            return new PackageData { Type = PackageDataType.Con9 };
        }

        /// <summary>
        /// No practice record is built by this parser, so callers get null from this method.
        /// </summary>
        internal override PackageData ParsePrax()
        {
            return null;
        }

        /// <summary>
        /// Business-site section. The 0201 entries are added first, scoped to the quarter constant,
        /// and the 0213 entries follow, so the two groups appear in that order.
        /// </summary>
        internal override PackageData ParseBesa(List<KVKScheinContainer> scheine)
        {
            var besa = new PackageData { Type = PackageDataType.Besa };
            ParseBSNRs0201(besa, scheine, new Quarter(_quarterString));
            // BSNR 0213
            ParseBSNRs0213(besa, scheine);
            return besa;
        }

        /// <summary>
        /// Builds the round-robin section per BSNR. It returns null when no BSNR/LANR pairs are
        /// found for the scheine. Otherwise it checks once whether any billed service in the
        /// scheine matches the GOP of a round-robin certificate. For each BSNR it then writes 0247
        /// with "1" only when participation is enabled and such a service exists, and "0"
        /// otherwise. A BSNR with no matching cost center aborts the whole run with an exception.
        /// </summary>
        internal override PackageData ParseRvsa(List<KVKScheinContainer> scheine)
        {
            PackageData rvsa = null;
            // Map from BSNR to its LANRs. An empty map skips everything and returns null.
            var bsnrLANr = CommonParserMethods.GetBSNRLaNr(CurrentCostCenter, scheine);
            if (bsnrLANr.Count > 0)
            {
                // The context lives only for this section; both certificate queries below run
                // through the same RoundRobinData instance.
                using (var dbContext = new DbContext())
                {
                    var roundRobinData = new RoundRobinData(dbContext);
                    // Loads the general certificate list, used only to collect the GOP numbers
                    // that identify round-robin services.
                    var certList = roundRobinData.GetRVCertificates(0, String.Empty, new long[] { 0 }, DateTime.MinValue);
                    // Distinct GOPs; duplicates are skipped, so each number appears once however
                    // many certificates share it.
                    var gopTAN = new List<string>();
                    foreach (var cert in certList)
                    {
                        if (!gopTAN.Contains(cert.GOP))
                            gopTAN.Add(cert.GOP);
                    }
                    // Set by the first service whose FK5001 is in the GOP list. Each of the three
                    // nested loops then breaks, so the search stops at the first hit.
                    var rvCertinQuartal = false;
                    foreach (var schein in scheine)
                    {
                        foreach (var leistungscontainer in schein.Leistung.Values)
                        {
                            foreach (var leistung in leistungscontainer)
                            {
                                if (gopTAN.Contains(leistung.FK5001))
                                {
                                    rvCertinQuartal = true;
                                    break;
                                }
                            }
                            if (rvCertinQuartal)
                                break;
                        }
                        if (rvCertinQuartal)
                            break;
                    }

                    // The section package exists from here on, so a non-empty BSNR map always
                    // yields a package even if later entries write only "0".
                    rvsa = new PackageData { Type = PackageDataType.Rvsa };
                    foreach (var keyValuePair in bsnrLANr)
                    {
                        var bsnr = keyValuePair.Key;
                        var lanrs = keyValuePair.Value;
                        // Lookup failure is treated as missing access: the exception thrown below
                        // stops the whole section rather than skipping one BSNR.
                        var costCenter = FindCostCenterByBSNR(bsnr);
                        if (costCenter != null)
                        {
                            var rvsaEntryPack = NewPackage(rvsa, FieldKey._0201Betriebsstaettennummer, bsnr);
                            // Round-robin settings are read per cost center, with defaults of
                            // false, 0 and an empty string when a property is absent.
                            var propertyContainer = PropertyServiceProvider.PropertyService.GetPropertyContainer(costCenter.ID, UncPathHelper.BuildDbsUncPath("/RoundRobin/"), true);
                            var isRVEnabled = propertyContainer.GetBoolean("RV_Participation", false);
                            var unitInUse = propertyContainer.GetInt64("RV_UnitUse", 0);
                            // Aus den Einstellungen kommt ein String, der immer 10 Kategorien enthält, egal ob die Kategorie eingeschaltet ist oder nicht
                            var selectionMaterials = propertyContainer.GetString("RV_Materials", String.Empty).Split('|');
                            // Both conditions are needed: enabled participation without any
                            // matching billed service still writes "0".
                            if (isRVEnabled && rvCertinQuartal)
                            {
                                var paInhWaActivePack = NewPackage(rvsaEntryPack, FieldKey._0247_RvInhalationHygAlterTeil, "1");
                                // Second query, this time scoped to this cost center's ID. Only
                                // these certificates feed the 0248 to 0251 fields.
                                var certs = roundRobinData.GetRVCertificates(costCenter.ID, string.Empty, new long[] { 0 }, DateTime.MinValue);
                                // With a null or empty list, 0247 "1" is written without any
                                // nested fields.
                                if (certs != null && certs.Count > 0)
                                {
                                    // Einheit festlegen wird über die Einstelllungen geregelt
                                    if (unitInUse == 0)
                                    {
                                        // Einheit = 0
                                        NewPackage(paInhWaActivePack, FieldKey._0248_RvInhalationHygAlterTeilEinheit, unitInUse.ToString());
                                    }
                                    else
                                    {
                                        // Einheit = 1 || 2
                                        var paInhWaUseUnitPack = NewPackage(paInhWaActivePack, FieldKey._0248_RvInhalationHygAlterTeilEinheit, unitInUse.ToString());
                                        // Unit 1 or 2 only. A certificate adds an 0249/02410 pair
                                        // under 0248 when its Typ is 2 and its MaterialID points
                                        // at a selected category. Out-of-range or zero MaterialIDs
                                        // fail the bounds test and add nothing.
                                        for (var i = 0; i < certs.Count; i++)
                                        {
                                            // MaterialID is one-based, so it is shifted to index
                                            // the split settings string.
                                            var materialIndex = certs[i].MaterialID - 1;
                                            if (certs[i].Typ == 2 && materialIndex >= 0 && selectionMaterials.Length > materialIndex && selectionMaterials[materialIndex] == "1")
                                                NewPackage(NewPackage(paInhWaUseUnitPack, FieldKey._0249_RvInhalationHygAlterTeilAnzahlEinheiten, certs[i].Unittyp), FieldKey._02410_RvInhalationHygAlterTeilHersteller, certs[i].Manufacturer);
                                        }
                                    }

                                    // Every certificate gets an 0250 entry with its AnalytID,
                                    // whatever its material selection. Only the 0251 value depends
                                    // on the checks below.
                                    for (var i = 0; i < certs.Count; i++)
                                    {
                                        // Stays 0 when the material index is out of range or the
                                        // category is not selected.
                                        var art = 0L;
                                        var index = certs[i].MaterialID - 1;
                                        // Example: unit 1, Typ 2, MaterialID 4 with position 3 set
                                        // to "1" gives art 2. The same certificate with unit 0
                                        // gives 0, and with position 3 set to "0" it also gives 0.
                                        if ((index >= 0) && (selectionMaterials.Length - 1 >= index) && (selectionMaterials[index] == "1"))
                                        {
                                            // Einheit = 0 -> Feldtyp muss immer auf 0 gesetzt werden
                                            if ((unitInUse == 0) && (certs[i].Typ == 2))
                                            {
                                                art = 0;
                                            }
                                            else
                                            {
                                                art = certs[i].Typ;
                                            }
                                        }
                                        NewPackage(NewPackage(paInhWaActivePack, FieldKey._0250_RvInhalationHygAlterTeilKennzeichen, certs[i].AnalytID), FieldKey._0251_RvInhalationHygAlterTeilArtVerwendungMaterial, art.ToString());
                                    }
                                }
                            }
                            else
                            {
                                // Participation is off or no round-robin service was billed, so
                                // only the negative marker is sent for this BSNR.
                                NewPackage(rvsaEntryPack, FieldKey._0247_RvInhalationHygAlterTeil, "0");
                            }
                        }
                        else
                        {
                            // Reached when FindCostCenterByBSNR returns null for a BSNR taken from
                            // the scheine.
                            throw new InsufficientPrivilegesException("Der aktuelle Benutzer hat keinen Zugriff auf die benötigten Mandanten. Bitte wechseln Sie den Benutzer oder ändern Sie seine Zugriffsrechte.");
                        }
                    }
                }
            }

            return rvsa;
        }

        /// <summary>
        /// Emergency-case record. The common fields come first and the type is set afterwards.
        /// 4125, 4126 and 4243 are added only when the Schein is a NotfallSchein.
        /// </summary>
        internal override PackageData Parse0104(KVKScheinContainer container)
        {
            var schein = new PackageData();
            ParseCommonPackages(container, schein);

            schein.Type = PackageDataType.Sa0104;

            var notfall = container.Schein as NotfallSchein;
            // The treatment period needs both ends. The two eight-digit dates are joined into one
            // sixteen-character value, start first.
            if (notfall != null && notfall.FK4125Von.HasValue && notfall.FK4125Bis.HasValue)
            {
                NewPackage(schein, FieldKey._4125Behandlungstage, notfall.FK4125Von.Value.ToString(DateFormat, CultureInfo.InvariantCulture) + notfall.FK4125Bis.Value.ToString(DateFormat, CultureInfo.InvariantCulture));
            }
            if (notfall != null)
            {
                NewOptionalPackage(schein, FieldKey._4126FallDerNotaufnahme, notfall.FK4126);
                // Unlike 4126, 4243 goes through NewPackage and is written whenever the Schein is
                // a NotfallSchein.
                NewPackage(schein, FieldKey._4243EinsatzDesMobilenEkgs, notfall.FK4243);
            }

            return schein;
        }

        /// <summary>
        /// Inpatient attending-physician record. 4110 and the delivery date are written for any
        /// Schein type. The subtype fields are written only for BelegaerztlicheBehandlung and are
        /// skipped by the early return otherwise.
        /// </summary>
        internal override PackageData Parse0103(KVKScheinContainer container)
        {
            var schein = new PackageData();
            ParseCommonPackages(container, schein);

            schein.Type = PackageDataType.Sa0103;
            var aussc = container.Schein as BelegaerztlicheBehandlung;
            NewPackage(schein, FieldKey._4110Scheindatum, container.Schein.CreationDate.ToString(DateFormat, CultureInfo.InvariantCulture));

            if (aussc != null)
                NewOptionalPackage(schein, FieldKey._4126FallDerNotaufnahme, aussc.FK4126);
            if (container.Patient.DayOfDelivery.HasValue)
                NewPackage(schein, FieldKey._4200Tag, container.Patient.DayOfDelivery.Value.ToString(DateFormat, CultureInfo.InvariantCulture));
            // Non-matching Schein types end here, after the fields every record of this kind
            // carries.
            if (aussc == null)
            {
                return schein;
            }
            // For the emergency-physician subgroup, the three diagnosis fields and the 4218/4242
            // pair are written without checking for empty values. Other subgroups write 4218 only
            // when it has text.
            if (aussc.FK4239 == ScheinUntergruppe.Notarztbehandlung)
            {
                AddTo(schein, FieldKey._4205ICDSchlüsselDerBehandelnDenHauptdiagnose, aussc.FK4205, 60);
                AddTo(schein, FieldKey._4207ICDSchlusselFurBegleitdiagnose, aussc.FK4207, 60);
                AddTo(schein, FieldKey._4208ICDSchlusselFurBegleitdiagnose, aussc.FK4208, 60);
                // 4242 is nested under 4218, so the reason code always travels with its date.
                NewPackage(NewPackage(schein, FieldKey._4218AnschlussheilbehandlungAbgeschlossenAm, aussc.FK4218), FieldKey._4242ZusatzKennzeichenDesGrundesAnschlussheilbehandlung, aussc.FK4242);
            }
            else
            {
                if (!String.IsNullOrEmpty(aussc.FK4218))
                    NewPackage(NewPackage(schein,FieldKey._4218AnschlussheilbehandlungAbgeschlossenAm, aussc.FK4218), FieldKey._4242ZusatzKennzeichenDesGrundesAnschlussheilbehandlung, aussc.FK4242);
            }
            // One 4233 entry per planned follow-up range, each built as start date plus end date,
            // sixteen digits in all.
            foreach (var fk4233 in aussc.FK4233)
            {
                NewPackage(schein, FieldKey._4233GeplanteAnschlussbehandlung, fk4233.FK4233Von.ToString(DateFormat, CultureInfo.InvariantCulture) + fk4233.FK4233Bis.ToString(DateFormat, CultureInfo.InvariantCulture));
            }
            if (aussc != null && aussc.FK4204)
                NewPackage(schein, FieldKey._4204MuttervorsorgeFeststellen, _EgkFlag);

            return schein;
        }

        /// <summary>
        /// Referral record. Diagnoses depend on the subgroup; follow-up treatment, hospital-stay
        /// and referral-kind fields follow. Psychotherapy and maternity flags come last. Everything
        /// past the delivery date needs the Schein to be an Ueberweisung.
        /// </summary>
        internal override PackageData Parse0102(KVKScheinContainer container)
        {
            var schein = new PackageData();
            ParseCommonPackages(container, schein);

            schein.Type = PackageDataType.Sa0102;
            NewPackage(schein, FieldKey._4110Scheindatum, container.Schein.CreationDate.ToString(DateFormat, CultureInfo.InvariantCulture));
            var ueber = container.Schein as Ueberweisung;
            if (ueber != null)
            {
                // Written only when both ends of the treatment period are set.
                if (ueber.FK4125Von.HasValue && ueber.FK4125Bis.HasValue)
                {
                    NewPackage(schein, FieldKey._4125Behandlungstage, ueber.FK4125Von.Value.ToString(DateFormat, CultureInfo.InvariantCulture) + ueber.FK4125Bis.Value.ToString(DateFormat, CultureInfo.InvariantCulture));
                }
            }
            if (ueber != null)
                NewOptionalPackage(schein, FieldKey._4126FallDerNotaufnahme, ueber.FK4126);
            if (container.Patient.DayOfDelivery.HasValue)
                NewPackage(schein, FieldKey._4200Tag, container.Patient.DayOfDelivery.Value.ToString(DateFormat, CultureInfo.InvariantCulture));
            // Any other Schein type stops after the generic fields.
            if (ueber == null)
            {
                return schein;
            }

            // In the first-contact specialist and E subgroups, 4205 is passed to AddTo without a
            // null check, while 4207 and 4208 are skipped when null. All other subgroups check all
            // three.
            if (ueber.FK4239 == ScheinUntergruppe.ErstinanspruchnahmeFacharzt)
            {
                AddTo(schein, FieldKey._4205ICDSchlüsselDerBehandelnDenHauptdiagnose, ueber.FK4205, 60);
                if (ueber.FK4207 != null)
                    AddTo(schein, FieldKey._4207ICDSchlusselFurBegleitdiagnose, ueber.FK4207, 60);
                if (ueber.FK4208 != null)
                    AddTo(schein, FieldKey._4208ICDSchlusselFurBegleitdiagnose, ueber.FK4208, 60);
            }
            else if (ueber.FK4239 == ScheinUntergruppe.UeberweisungEDerBehandelnArztSStationaerenVerzahntenBehandlung)
            {
                AddTo(schein, FieldKey._4205ICDSchlüsselDerBehandelnDenHauptdiagnose, ueber.FK4205, 60);
                if (ueber.FK4207 != null)
                    AddTo(schein, FieldKey._4207ICDSchlusselFurBegleitdiagnose, ueber.FK4207, 60);
                if (ueber.FK4208 != null)
                    AddTo(schein, FieldKey._4208ICDSchlusselFurBegleitdiagnose, ueber.FK4208, 60);
            }
            else
            {
                if (ueber.FK4205 != null)
                    AddTo(schein, FieldKey._4205ICDSchlüsselDerBehandelnDenHauptdiagnose, ueber.FK4205, 60);
                if (ueber.FK4207 != null)
                    AddTo(schein, FieldKey._4207ICDSchlusselFurBegleitdiagnose, ueber.FK4207, 60);
                if (ueber.FK4208 != null)
                    AddTo(schein, FieldKey._4208ICDSchlusselFurBegleitdiagnose, ueber.FK4208, 60);
            }

            // KBV Änderung: FK4226 -> Letzte Anschlussheilbehandlung abgeschlossen am
            if (!String.IsNullOrWhiteSpace(ueber.FK4226) && (!String.IsNullOrWhiteSpace(ueber.FK4242) || !String.IsNullOrWhiteSpace(ueber.FK4249)))
            {
                // 4242 wins when both reasons are filled; 4249 is sent as 4217 only when 4242 is
                // blank.
                var letzteAHB = NewPackage(schein, FieldKey._4226LetzteAnschlussheilbehandlungAbgeschlossenAm, ueber.FK4226);
                if (!String.IsNullOrWhiteSpace(ueber.FK4242))
                    NewPackage(letzteAHB, FieldKey._4242ZusatzKennzeichenDesGrundesAnschlussheilbehandlung, ueber.FK4242);
                else if (!String.IsNullOrWhiteSpace(ueber.FK4249))
                    NewPackage(letzteAHB, FieldKey._4217OhneGnrAnschlussheilbehandlung, ueber.FK4249);
            }
            else
            {
                // With 4218 empty, 4219 is written instead, so one of the two is always added on
                // this path.
                if (!String.IsNullOrEmpty(ueber.FK4218))
                    NewPackage(NewPackage(schein, FieldKey._4218AnschlussheilbehandlungAbgeschlossenAm, ueber.FK4218), FieldKey._4242ZusatzKennzeichenDesGrundesAnschlussheilbehandlung, ueber.FK4242);
                else
                    NewPackage(schein, FieldKey._4219GrundDerKeineGenanntenAnschlussheilbehandlungInnerhalbLetzten4Jahre, ueber.FK4219);
            }
            if (!String.IsNullOrEmpty(ueber.FK4220))
                NewPackage(schein, FieldKey._4220NameBeteiligterKrankenhaus, ueber.FK4220);

            // Referral kind, hospital-stay and request-reason fields only apply to the E and F
            // subgroups.
            if (ueber.FK4239 == ScheinUntergruppe.UeberweisungEDerBehandelnArztSStationaerenVerzahntenBehandlung || ueber.FK4239 == ScheinUntergruppe.UeberweisungFDerBehandelnArztSAmbulantenOpSchriftSpAPerspPsychotherapeutenZurKrankenhausbehandlungGem7Abs1SatzbGbaKra)
            {
                // Enum values are mapped to fixed codes. The last kind sends "1" under subgroup F
                // and "3" otherwise. Any value not listed here writes no 4221.
                switch (ueber.FK4221)
                {
                    case UeberweisungsArt.Konsiliaruntersuchung:
                        NewPackage(schein, FieldKey._4221Ueberweisungsart, "4");
                        break;
                    case UeberweisungsArt.MitbehandlungWeiteresForderlich:
                        NewPackage(schein, FieldKey._4221Ueberweisungsart, "1");
                        break;
                    case UeberweisungsArt.MitbehandlungDauerhaft:
                        NewPackage(schein, FieldKey._4221Ueberweisungsart, "2");
                        break;
                    case UeberweisungsArt.NichtRetinopathieWenigerAls10sekFcgh:
                        if (ueber.FK4239 == ScheinUntergruppe.UeberweisungFDerBehandelnArztSAmbulantenOpSchriftSpAPerspPsychotherapeutenZurKrankenhausbehandlungGem7Abs1SatzbGbaKra)
                            NewPackage(schein, FieldKey._4221Ueberweisungsart, "1");
                        else
                            NewPackage(schein, FieldKey._4221Ueberweisungsart, "3");
                        break;
                }

                if (ueber.FK4239 == ScheinUntergruppe.UeberweisungEDerBehandelnArztSStationaerenVerzahntenBehandlung)
                {
                    // Same pattern as 4226: the 4225 date is sent only with a reason. 4241 is
                    // preferred over 4248, and the old 4197/4216 pair is the fallback when 4217
                    // has text.
                    if (!String.IsNullOrWhiteSpace(ueber.FK4225) && (!String.IsNullOrWhiteSpace(ueber.FK4241) || !String.IsNullOrWhiteSpace(ueber.FK4248)))
                    {
                        var fk4225 = NewPackage(schein, FieldKey._4225LetzterKrankenhausaufenthaltAbgeschlossenAm, ueber.FK4225);
                        if (!String.IsNullOrWhiteSpace(ueber.FK4241))
                            NewPackage(fk4225, FieldKey._4216ZusatzKennzeichenDesGrundesKrankenHauseinweisung, ueber.FK4241);
                        else if (!String.IsNullOrWhiteSpace(ueber.FK4248))
                            NewPackage(fk4225, FieldKey._4223OhneGnrKrankenhausEinweisung, ueber.FK4248);
                    }
                    else
                    {
                        if (!String.IsNullOrEmpty(ueber.FK4217))
                            NewPackage(NewPackage(schein, FieldKey._4197KrankenhausaufenthaltAbgeschlossenAm, ueber.FK4217), FieldKey._4216ZusatzKennzeichenDesGrundesKrankenHauseinweisung, ueber.FK4241);
                    }
                }

                if (!String.IsNullOrEmpty(ueber.FK4229))
                    NewPackage(schein, FieldKey._4229BegrundungDerAnfragen, ueber.FK4229);
            }

            // The psychotherapy block is added only when FK4234 is set; the dates it nests come
            // from FK4235.
            if (ueber.FK4234)
            {
                ParsePsychoTherapy(ueber.FK4235, schein);
            }
            if (ueber != null && ueber.FK4204)
                NewPackage(schein, FieldKey._4204MuttervorsorgeFeststellen, _EgkFlag);

            return schein;
        }

        /// <summary>
        /// Outpatient record: common fields, the Schein date, then period, emergency,
        /// delivery-date, psychotherapy, provisional and maternity data when the Schein is an
        /// AmbulanteBehandlung.
        /// </summary>
        internal override PackageData Parse0101(KVKScheinContainer container)
        {
            var schein = new PackageData();
            ParseCommonPackages(container, schein);

            schein.Type = PackageDataType.Sa0101;
            NewPackage(schein, FieldKey._4110Scheindatum, container.Schein.CreationDate.ToString(DateFormat, CultureInfo.InvariantCulture));

            var ambulant = container.Schein as AmbulanteBehandlung;
            if (ambulant != null && ambulant.FK4125Bis.HasValue && ambulant.FK4125Von.HasValue)
            {
                NewPackage(schein, FieldKey._4125Behandlungstage, ambulant.FK4125Von.Value.ToString(DateFormat, CultureInfo.InvariantCulture) + ambulant.FK4125Bis.Value.ToString(DateFormat, CultureInfo.InvariantCulture));
            }
            if (ambulant != null)
                NewOptionalPackage(schein, FieldKey._4126FallDerNotaufnahme, ambulant.FK4126);
            if (container.Patient.DayOfDelivery.HasValue)
                NewPackage(schein, FieldKey._4200Tag, container.Patient.DayOfDelivery.Value.ToString(DateFormat, CultureInfo.InvariantCulture));
            if (ambulant != null && ambulant.FK4234)
            {
                ParsePsychoTherapy(ambulant.FK4235, schein);
            }

            // FK4236 and FK4204 are booleans and are sent as the flag value "1" only when true.
            if (ambulant != null && ambulant.FK4236)
                NewPackage(schein, FieldKey._4212Vorlaeufig, _EgkFlag);
            if (ambulant != null && ambulant.FK4204)
                NewPackage(schein, FieldKey._4204MuttervorsorgeFeststellen, _EgkFlag);

            return schein;
        }

        /// <summary>
        /// Writes one 4210 marker with value "1". Under it, each approval date becomes a 4235
        /// entry, and the reviewer decision (4244 from FK4299) and the therapy-stop date (4228 from
        /// FK4247) are nested beneath when present. ParseNewPTFields then adds further fields under
        /// the same date entry. An empty list still writes the 4210 marker.
        /// </summary>
        protected override void ParsePsychoTherapy(BindingList<FK4235> anerkennungsBescheidDatums, PackageData scheinData)
        {
            var psychoEntryPack = NewPackage(scheinData, FieldKey._4210PsyChKlAbrSS301AbsAbs3SatzVierte, "1");
            foreach (var fk4235 in anerkennungsBescheidDatums)
            {
                var bescheidDatum = NewPackage(psychoEntryPack, FieldKey._4235GgfAnerkennungsbescheidDatum, fk4235.FK4235Value.ToString(DateFormat, CultureInfo.InvariantCulture));
                // 4299 PsyChKl - Entscheidung der Gutachter KZV - für Anerkennungsbescheid-Datum
                if (!string.IsNullOrWhiteSpace(fk4235.FK4299))
                {
                    NewPackage(bescheidDatum, FieldKey._4244EntscheidungDerGutachterKzvFuerAnerkennungsbescheidDatum, fk4235.FK4299);
                }
                if (fk4235.FK4247 != null)
                    NewPackage(bescheidDatum, FieldKey._4228PatAnTherapieAbgebrochenAm, fk4235.FK4247.Value.ToString(DateFormat, CultureInfo.InvariantCulture));
                ParseNewPTFields(fk4235, bescheidDatum);
            }
        }

        /// <summary>
        /// Shared body of every case record. The call order fixes the order of the field groups:
        /// patient, insurance, services, diagnoses, then permanent diagnoses.
        /// </summary>
        private void ParseCommonPackages(KVKScheinContainer container, PackageData scheinData)
        {
            // Read once and handed to both diagnosis builders. When true, only diagnoses marked
            // IsAbrechnungsrelevant are sent; when false, all are sent.
            var AKRAktiv = CurrentCostCenter.AKR_Aktiv;

            //package 3000
            Parse3000(container, scheinData);
            //package 4000
            Parse4000(container, scheinData);
            //package 5000
            Parse5000(container, scheinData);
            //package 6000
            Parse6000(container, scheinData, AKRAktiv);

            // Issue 5902: Dauerdiagnosen sollen grundsätzlich immer gesendet werden
            //package 8000 -> 3670 ab 42015
            Parse3670(container, scheinData, AKRAktiv);
        }

        /// <summary>
        /// Each permanent diagnosis that passes the AKR filter gets a 3673 entry, with 3674
        /// certainty always nested under it. 3675 side is nested only when not none, and the two
        /// free-text fields go through AddTo with a limit of 60.
        /// </summary>
        private static void Parse3670(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
        {
            foreach (var pdiag in container.PermanentDiagnoses)
            {
                if (!AKRAktiv || pdiag.IsAbrechnungsrelevant)
                {
                    var diagnoseSub = NewPackage(scheinData, FieldKey._3673ICDSchlusselDerDauerdiagnose, pdiag.PermanentDiagnosis.FK3673);
                    NewPackage(diagnoseSub, FieldKey._3674DiagnoseSicherheit, DiagnosticSurenessToString(pdiag.FK3674));
                    if (pdiag.FK3675 != SideLocalization.none)
                        NewPackage(diagnoseSub, FieldKey._3675Seitenlokalisation, SideLocalizationToString(pdiag.FK3675));
                    AddTo(diagnoseSub, FieldKey._3676KlartextBursa, pdiag.FK3676, 60);
                    AddTo(diagnoseSub, FieldKey._3677KlartextErganzung, pdiag.FK3677, 60);
                }
            }
        }

        /// <summary>
        /// Case diagnoses. Each passing diagnosis gets a 6001 entry. Certainty is nested only when
        /// it is not none and Enum.IsDefined accepts the value, so an integer with no enum member
        /// is left out rather than converted.
        /// </summary>
        private static void Parse6000(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
        {
            foreach (var diag in container.Diagnoses)
            {
                if (!AKRAktiv || diag.IsAbrechnungsrelevant)
                {
                    var diagnoseSub = NewPackage(scheinData, FieldKey._6001ICDSchlussel, diag.CustomDiagnosis.Diagnosis.FK6001);
                    // Issue 9916: Die DiagnosticSureness sind neu eingeführt und das ctab ändert sich nicht.
                    //             Könnte evtl. in der Zukunft helfen, wenn weitere da sind.
                    if (diag.FK6003 != DiagnosticSureness.none && Enum.IsDefined(typeof(DiagnosticSureness), diag.FK6003))
                        NewPackage(diagnoseSub, FieldKey._6003DiagnoseSicherheit, DiagnosticSurenessToString(diag.FK6003));
                    if (diag.FK6004 != SideLocalization.none)
                        NewPackage(diagnoseSub, FieldKey._6004Seitenlokalisation, SideLocalizationToString(diag.FK6004));
                    AddTo(diagnoseSub, FieldKey._6006KlartextBursa, diag.FK6006, 60);
                    AddTo(diagnoseSub, FieldKey._6008KlartextErganzung, diag.FK6008, 60);
                }
            }
        }

        /// <summary>
        /// Billed services. Each visit key gives one 5098 date package, and each service under it a
        /// 5099 package carrying its GOP. The service's Zusatzangaben are then written as direct
        /// children or held back and attached at the end in a fixed order. The BSNR/LANR or ASV
        /// fields and the team number close each service.
        /// </summary>
        private void Parse5000(KVKScheinContainer container, PackageData scheinData)
        {
            foreach (var visit in container.Leistung.Keys)
            {
                var leistungspositionen = NewPackage(scheinData, FieldKey._5098Leistungspositionsdatum, visit.VisitStarts.ToString(DateFormat, CultureInfo.InvariantCulture));
                foreach (var leistung in container.Leistung[visit])
                {
                    var fkPack = NewPackage(leistungspositionen, FieldKey._5099GebuehristzNrLstg, leistung.FK5001);
                    // The count is sent only for quantities 2 to 999 and zero-padded to three
                    // digits, so 7 becomes "007". Quantities of 1 or of 1000 and more write no
                    // 5108.
                    if (leistung.Quantity > 1 && leistung.Quantity < 1000)
                        NewPackage(fkPack, FieldKey._5108Anzahl, leistung.Quantity.ToString(CultureInfo.InvariantCulture).PadLeft(3, '0'));

                    // Pakete, die weitere Detail-Datensätze aufnehmen, werden zwischengespeichert
                    // und erst nach Auswertung aller Zusatzangaben an die Leistungsposition gehängt.
                    SubPackageData groupDiagnosis = null;
                    SubPackageData gnrNameEbmGoa = null;
                    SubPackageData unterstiftungDetails = null;
                    SubPackageData unterstiftungCollectionDetails = null;
                    // Detached packages created with a null parent; they only appear in the output
                    // if the postprocessing below attaches them.
                    SubPackageData unterstiftungCollection = null;
                    SubPackageData billingVariant = null;
                    SubPackageData clarification = null;
                    // Treatment periods and their 5041 reasons are collected so they can be paired
                    // by GroupPosition after the loop.
                    var themes = new List<LeistungsZusatz>();
                    var prostateCollection = new List<LeistungsZusatz>();
                    SubPackageData protstateTreatment = null;
                    SubPackageData protstateTreatmentDuration = null;
                    // Plain strings held until postprocessing, where they are nested under 5106 or
                    // the PSA package.
                    string approvalDate = null;
                    string startTime = null;
                    string stopTime = null;
                    string targetPsaNgMl = null;
                    string targetPsaPercent = null;

                    // All 5011 texts joined into one value. It is kept as a detached 5105 package
                    // and only sent if a 5012 entry exists to carry it. A text of only spaces is
                    // treated as empty.
                    var zusatztextCompleteICD = GetAllZusatztexteForZusatz(GnrZusatzangabe._5011_Primaercode, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(zusatztextCompleteICD) && !string.IsNullOrEmpty(zusatztextCompleteICD.Trim()))
                        groupDiagnosis = NewPackage((SubPackageData)null, FieldKey._5105ICD_10GuView, zusatztextCompleteICD);

                    // Zusatztexte können sehr lang sein und werden in Teilen zu 60 Zeichen übertragen
                    zusatztextCompleteICD = GetAllZusatztexteForZusatz(GnrZusatzangabe._5015_Klartexttext, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(zusatztextCompleteICD) && !string.IsNullOrEmpty(zusatztextCompleteICD.Trim()))
                        AddChunkedDataToPackage(fkPack, FieldKey._5108KlinischeInformation, zusatztextCompleteICD, 60);
                    zusatztextCompleteICD = GetAllZusatztexteForZusatz(GnrZusatzangabe._5016_DurchfuehrungEinzelleistung, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(zusatztextCompleteICD) && !string.IsNullOrEmpty(zusatztextCompleteICD.Trim()))
                        AddChunkedDataToPackage(fkPack, FieldKey._5109Leistungsdetails, zusatztextCompleteICD, 60);
                    zusatztextCompleteICD = GetAllZusatztexteForZusatz(GnrZusatzangabe._5009_ZusatzinformationZpos, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(zusatztextCompleteICD) && !string.IsNullOrEmpty(zusatztextCompleteICD.Trim()))
                        AddChunkedDataToPackage(fkPack, FieldKey._5103InformationZPosition, zusatztextCompleteICD, 60);
                    zusatztextCompleteICD = GetAllZusatztexteForZusatz(GnrZusatzangabe._5038_OrtDesBehandlungsvorganges, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(zusatztextCompleteICD) && !string.IsNullOrEmpty(zusatztextCompleteICD.Trim()))
                        AddChunkedDataToPackage(fkPack, FieldKey._5123TypAmbulantenOperierenOrtDesBehandlungsvorganges, zusatztextCompleteICD, 60);

                    // Each Zusatzangabe is handled by its type. Most are added straight under the
                    // service package. Some replace a held package, so when a type occurs twice on
                    // one service only the last one is kept for postprocessing.
                    foreach (var zusatzinfo in leistung.Zusatzangaben)
                    {
                        switch (zusatzinfo.Zusatzangabe)
                        {
                            case GnrZusatzangabe._5025_ErsteBehandlungAm:
                                // Date entries go through ReverseDate before being written.
                                NewPackage(fkPack, FieldKey._5117ErsteBehandlungAm, ReverseDate(zusatzinfo.Zusatztext));
                                break;
                            case GnrZusatzangabe._5036_Anlage2MuttervorsorgeTaet:
                                NewPackage(fkPack, FieldKey._5121Anlage2MuttervorsorgeTaetigkeit, zusatzinfo.Zusatztext);
                                break;
                            case GnrZusatzangabe._5017_Diagnosehinweis:
                                // The diagnosis hint is left out for Unfallkasse scheine.
                                if (container.Schein.ScheinType != ScheinType.Unfallkasse)
                                {
                                    NewPackage(fkPack, FieldKey._5110Diagnosehinweis, zusatzinfo.Zusatztext);
                                }
                                break;
                            case GnrZusatzangabe._5018_Zeittext:
                                NewPackage(fkPack, FieldKey._5111Zeittext, zusatzinfo.Zusatztext);
                                break;
                            case GnrZusatzangabe._5008_Zeitvereinbarung:
                                NewPackage(fkPack, FieldKey._5199Zeitvereinbarung, zusatzinfo.Zusatztext);
                                break;
                            case GnrZusatzangabe._5026_LetzteBehandlungAm:
                                NewPackage(fkPack, FieldKey._5118LetzteBehandlungAm, ReverseDate(zusatzinfo.Zusatztext));
                                break;
                            case GnrZusatzangabe._5019_Zeiteinheit:
                                NewPackage(fkPack, FieldKey._5112Zeiteinheit, zusatzinfo.Zusatztext);
                                break;
                            case GnrZusatzangabe._5037_Anlage2MuttervorsorgeDokum:
                                NewPackage(fkPack, FieldKey._5122Anlage2MuttervorsorgeDokum, zusatzinfo.Zusatztext);
                                break;
                            case GnrZusatzangabe._5023_Hinweise:
                                NewPackage(fkPack, FieldKey._5115Hinweise, zusatzinfo.Zusatztext);
                                break;
                            case GnrZusatzangabe._5021_SonderangabenZumEbm:
                                {
                                    unterstiftungDetails = NewPackage((SubPackageData)null, FieldKey._5114Sonderangabenzumebm, zusatzinfo.Zusatztext);
                                    break;
                                }
                            case GnrZusatzangabe._5043_AngabenKoordination:
                                {
                                    unterstiftungCollectionDetails = NewPackage((SubPackageData)null, FieldKey._5124AngabenKoordination, zusatzinfo.Zusatztext);
                                    break;
                                }
                            case GnrZusatzangabe._5012_GOZangabenZ:
                                {
                                    unterstiftungCollection = NewPackage((SubPackageData)null, FieldKey._5106GOZanleistung, zusatzinfo.Zusatztext);
                                    break;
                                }
                            case GnrZusatzangabe._5034_Einwilligungsdatum:
                                NewPackage(fkPack, FieldKey._5119Einwilligungsdatum, ReverseDate(zusatzinfo.Zusatztext));
                                break;
                            case GnrZusatzangabe._5035_Behandlungsperiode:
                                themes.Add(zusatzinfo);
                                break;
                            case GnrZusatzangabe._5024_VerweisteLeistungsposition:
                                NewPackage(fkPack, FieldKey._5116VerweisteLeistungsposition, zusatzinfo.Zusatztext);
                                break;
                            case GnrZusatzangabe._5013_Korridorvermerk:
                                // Padded to three characters with leading zeros, so "5" becomes
                                // "005".
                                NewPackage(fkPack, FieldKey._5107Korridorvermerk, zusatzinfo.Zusatztext.PadLeft(3, '0'));
                                break;
                            case GnrZusatzangabe._5006_AngabenZumAusspplBehAngebLstg:
                                NewPackage(fkPack, FieldKey._5100AngabenZumAusBehAngbLstg, zusatzinfo.Zusatztext);
                                break;
                            case GnrZusatzangabe._5002_RestricttABG_GGO_GO:
                                NewPackage(fkPack, FieldKey._5104Richttafelbetragslinie, zusatzinfo.Zusatztext);
                                break;
                            case GnrZusatzangabe._5003_SteAusgebMatKmMehrkom:
                                NewPackage(fkPack, FieldKey._5105SteAusgMatMehrkomponenten, zusatzinfo.Zusatztext);
                                break;
                            case GnrZusatzangabe._5020_GnrNameEbmGoa:
                                gnrNameEbmGoa = NewPackage((SubPackageData)null, FieldKey._5113GNRNameEbmGOA, zusatzinfo.Zusatztext);
                                break;
                            case GnrZusatzangabe._5041_Notwendigkeit:
                                prostateCollection.Add(zusatzinfo);
                                break;
                            case GnrZusatzangabe._5040_Behandlungsindikation:
                                NewPackage(fkPack, FieldKey._5125Behandlungsindikation, zusatzinfo.Zusatztext);
                                break;
                            case GnrZusatzangabe._5050_Psa_Dimension:
                                protstateTreatment = NewPackage((SubPackageData)null, FieldKey._5130Psa_Dimension, zusatzinfo.Zusatztext);
                                break;
                            case GnrZusatzangabe._5051_ZielPsaDimension_Ng_Ml:
                                targetPsaNgMl = zusatzinfo.Zusatztext;
                                break;
                            case GnrZusatzangabe._5052_ZielPsaDimension_M_Prozent:
                                targetPsaPercent = zusatzinfo.Zusatztext;
                                break;
                            case GnrZusatzangabe._5042_Arzt_nicht_anwesend___Grund:
                                clarification = NewPackage((SubPackageData)null, FieldKey._5127Arzt_nicht_anwesend___Grund, zusatzinfo.Zusatztext);
                                break;
                            case GnrZusatzangabe._5077_AbrechnungsabstandsKennzeichen:
                                // An empty text is replaced by the fixed fallback value shown
                                // instead of being sent empty.
                                billingVariant = NewPackage((SubPackageData)null, FieldKey._5145AbrechnungsabstandsKennzeichen, string.IsNullOrEmpty(zusatzinfo.Zusatztext) ? "999999" : zusatzinfo.Zusatztext);
                                break;
                            case GnrZusatzangabe._5079_Genehmigungszeitraum:
                                NewPackage((SubPackageData)null, FieldKey._5147Genehmigungszeitraum, zusatzinfo.Zusatztext);
                                break;
                            case GnrZusatzangabe._5074_Genehmigungsdatum:
                                approvalDate = zusatzinfo.Zusatztext;
                                break;
                            case GnrZusatzangabe._5075_AktuelleBEHANDLUNG_UhrzeitBeginn:
                                startTime = zusatzinfo.Zusatztext;
                                break;
                            case GnrZusatzangabe._5076_AktuelleBEHANDLUNG_UhrzeitEnde:
                                stopTime = zusatzinfo.Zusatztext;
                                break;
                            case GnrZusatzangabe._5010_Wiederholsymbol:
                                NewPackage(fkPack, FieldKey._5104Wiederholsymbol, zusatzinfo.Zusatztext);
                                break;
                            case GnrZusatzangabe._4214_ErsteAerztlicheFeststellung:
                                // Only written on Kvk scheine, and only once per Schein. The check
                                // looks at the Schein package's direct children, so later services
                                // on the same Schein skip it once a 5196 exists.
                                if (container.Schein.ScheinType == ScheinType.Kvk)
                                {
                                    // Die Zusatzangabe wird nur einmal pro Schein übertragen.
                                    if (!scheinData.SubPackages.Any(spd => spd.Field == FieldKey._5196ErsteAerztlicheFeststellung) && !string.IsNullOrEmpty(zusatzinfo.Zusatztext))
                                    {
                                        // Uses the DateUtils variant with false as its second
                                        // argument, not the local ReverseDate used for the other
                                        // dates.
                                        var kbvDate = DateUtils.ReverseDate(zusatzinfo.Zusatztext, false);
                                        NewPackage(scheinData, FieldKey._5196ErsteAerztlicheFeststellung, kbvDate);
                                    }
                                }
                                break;
// ReSharper disable RedundantCaseLabel
// besser lesbar mit allen ZPECodes, auch wenn diese noch nicht berechnet werden
#pragma warning disable 612
                            case GnrZusatzangabe._5004_Abrechnungsindikation:
                            case GnrZusatzangabe._5005_GOZAngabenVerweise:
                            case GnrZusatzangabe._5007_Zusatzinfo:
                            case GnrZusatzangabe._5009_ZusatzinformationZpos:
                            case GnrZusatzangabe._5011_Primaercode:
                            case GnrZusatzangabe._5014_Abrechnungsfreigabe:
                            case GnrZusatzangabe._5015_Klartexttext:
                            case GnrZusatzangabe._5016_DurchfuehrungEinzelleistung:
                            case GnrZusatzangabe._5022_PseudoLANR:
                            case GnrZusatzangabe._5027_Spenderopfergruppe:
                            case GnrZusatzangabe._5028_AbgegebenesGewebe:
                            case GnrZusatzangabe._5029_UebertragungenTransplantat:
                            case GnrZusatzangabe._5030_MelanaArt:
                            case GnrZusatzangabe._5031_MelanaErfolgskontrolle:
                            case GnrZusatzangabe._5032_Kostenplan:
                            case GnrZusatzangabe._5033_Kostenplanpflicht:
                            case GnrZusatzangabe._5038_OrtDesBehandlungsvorganges:
                            case GnrZusatzangabe._5039_Heilmittel:
                            case GnrZusatzangabe._5044_SpezifischeBehandlungsart:
                            case GnrZusatzangabe._5045_ZahnZaehne:
                            case GnrZusatzangabe._5046_ProzentualKostenExtern:
                            case GnrZusatzangabe._5047_AnlageInternExtern:
                            case GnrZusatzangabe._5048_ProzentualKostenIntern:
                            case GnrZusatzangabe._5049_Genehmigungskennzeichen:
                            case GnrZusatzangabe._5078_HonorarfreieAbrechnungWahlleistungenAnzahlFaelle:
                                // Diese Zusatzangaben werden hier nicht einzeln übertragen
                                break;
#pragma warning restore 612
// ReSharper restore RedundantCaseLabel
                        }
                    }
                    #region postprocessing

                    // The 5012 entry carries the held 5105 diagnosis text and, for ASV services,
                    // the approval date and start time. It is attached after all direct children,
                    // so it follows them in the output.
                    if (unterstiftungCollection != null)
                    {
                        if (groupDiagnosis != null)
                        {
                            // The held 5105 package itself is never attached; its text is added
                            // again in chunks of 60 under 5106.
                            AddChunkedDataToPackage(unterstiftungCollection, FieldKey._5105ICD_10GuView, groupDiagnosis.Value, 60);
                        }

                        // Nur bei der Unterstiftung ASV werden die Daten benötigt
                        if (!string.IsNullOrEmpty(leistung.ASVNr) && !string.IsNullOrEmpty(approvalDate) && !string.IsNullOrEmpty(startTime))
                        {
                            NewPackage(unterstiftungCollection, FieldKey._5142_ASV_Genehmigungsdatum, approvalDate);
                            NewPackage(unterstiftungCollection, FieldKey._5143AsvUhrzeitBeginn, startTime);
                            if (!string.IsNullOrWhiteSpace(stopTime))
                                NewPackage(unterstiftungCollection, FieldKey._5144AsvArztAnwesendDauerInMinuten, stopTime);
                        }
                        fkPack.SubPackages.AddLast(unterstiftungCollection);
                    }

                    // 5114 travels only as a child of 5113, so a 5114 without a 5113 on the same
                    // service is not sent.
                    if (gnrNameEbmGoa != null)
                    {
                        if (unterstiftungDetails != null)
                            gnrNameEbmGoa.SubPackages.AddLast(unterstiftungDetails);

                        fkPack.SubPackages.AddLast(gnrNameEbmGoa);
                    }

                    // 5124 is likewise nested only under 5127 and is not sent without it.
                    if (clarification != null)
                    {
                        if (unterstiftungCollectionDetails != null)
                            clarification.SubPackages.AddLast(unterstiftungCollectionDetails);

                        fkPack.SubPackages.AddLast(clarification);
                    }

                    // The PSA targets are nested under 5130 only when that entry exists; a target
                    // value without 5130 is not sent.
                    if (protstateTreatment != null)
                    {
                        if (!string.IsNullOrWhiteSpace(targetPsaNgMl))
                            NewPackage(protstateTreatment, FieldKey._5131ZielPsaDimension_Ng_Ml, targetPsaNgMl);
                        if (!string.IsNullOrWhiteSpace(targetPsaPercent))
                            NewPackage(protstateTreatment, FieldKey._5132ZielPsaDimension_M_Prozent, targetPsaPercent);
                        fkPack.SubPackages.AddLast(protstateTreatment);
                    }
                    if (billingVariant != null)
                    {
                        if (protstateTreatmentDuration != null)
                        {
                            AddChunkedDataToPackage(billingVariant, FieldKey._5146Behandlungsdauer_Iqwig, protstateTreatmentDuration.Value, 60);
                        }
                        fkPack.SubPackages.AddLast(billingVariant);
                    }
                    // Each treatment period gets a 5140 entry and takes the first unused 5041
                    // entry with the same GroupPosition. That entry is then removed, so it cannot
                    // be matched twice. Example: periods in groups 1 and 2 and one 5041 in group 2
                    // give only the second period a 5138, and a 5041 with no matching period is
                    // dropped.
                    foreach (var opcollection in themes)
                    {
                        var operation = NewPackage(fkPack, FieldKey._5140Behandlungsperiode, opcollection.Zusatztext);

                        for (var i = 0; i < prostateCollection.Count; i++)
                        {
                            if (opcollection.GroupPosition == prostateCollection[i].GroupPosition)
                            {
                                NewPackage(operation, FieldKey._5138Notwendigkeit, prostateCollection[i].Zusatztext);
                                prostateCollection.RemoveAt(i);
                                break;
                            }
                        }
                    }

                    // Resolved per service, since services on one Schein can belong to different
                    // business sites.
                    string bsnrForLeistung = GetBSNRForLeistung(leistung);

                    // Issue 28085: IKNrASV immer eintragen, falls vorhanden
                    if (container.Schein.ScheinType == ScheinType.None || container.Schein.ScheinType == ScheinType.Kvk || container.Schein.ScheinType == ScheinType.Ersatzkasse)
                    {
                        if (!string.IsNullOrWhiteSpace(leistung.IKNrASVHospital))
                            NewPackage(fkPack, FieldKey._5181IKNrASV, leistung.IKNrASVHospital);
                        else
                            NewPackage(fkPack, FieldKey._5178LbsnrLanrGemaessLstgAbschnitt, bsnrForLeistung);

                        if (!string.IsNullOrWhiteSpace(leistung.PseudoLANRHospital))
                            NewPackage(fkPack, FieldKey._5180_PseudoLanr_ASV, leistung.PseudoLANRHospital);
                        else
                            NewPackage(fkPack, FieldKey._5179_LanrGemaessLstgAbschnitt, leistung.Lanr);
                    }
                    else
                    {
                        // All other Schein types always send the site and physician numbers, even
                        // when ASV hospital data exists.
                        NewPackage(fkPack, FieldKey._5178LbsnrLanrGemaessLstgAbschnitt, bsnrForLeistung);
                        NewPackage(fkPack, FieldKey._5179_LanrGemaessLstgAbschnitt, leistung.Lanr);
                    }

                    if (!String.IsNullOrEmpty(leistung.ASVNr))
                        NewPackage(fkPack, FieldKey._5182_ASV_Teamnummer, leistung.ASVNr);
                    #endregion
                }
            }
        }

        /// <summary>
        /// Insurance and card section. If the card has a LastRead value, the reader version, read
        /// date and card cost-bearer name are sent. If not, the HaseEB flag marks the substitute
        /// procedure. Validity, residence, group, DMP, fee schedule and referral data follow.
        /// </summary>
        private void Parse4000(KVKScheinContainer container, PackageData scheinData)
        {
            // Wurde die Karte eingelesen, werden Einlesedatum und Version gesendet,
            // andernfalls ggf. das Ersatzverfahren gekennzeichnet
            var noKVNumber = container?.KVK?.LastRead != null;
            var redCardWithoutNumber = container != null && container.KVK != null && container.KVK.HaseEB;

            NewPackage(scheinData, FieldKey._4101Versicherungsverhaltnis, container.Schein.FK4101.ToString(CultureInfo.InvariantCulture));
            NewPackage(scheinData, FieldKey._4103Kostentrager, container.KVK.VKNR);
            // The billing kind combines the Schein's FK4106 with the card's person group and read
            // date in KtabToString.
            NewPackage(scheinData, FieldKey._4106Abrechnungsart, KtabToString(container.Schein.FK4106, container.KVK.BesPersonengruppe, container.KVK.LastRead));

            // Version des Einlese-Programms und Einlese-Datum werden gesendet, wenn eine Karte gelesen wurde.
            if (noKVNumber)
            {
                if (!String.IsNullOrEmpty(container.KVK.ReaderApprovalNumber) && !String.IsNullOrEmpty(container.KVK.ReaderApprovalNumber.Trim()))
                    NewPackage(scheinData, FieldKey._4105Versionsfeld, container.KVK.ReaderApprovalNumber.Trim());
                NewPackage(scheinData, FieldKey._4104EinlesedatumSdPatientMitGsk, container.KVK.LastRead.Value.ToString(DateFormat, CultureInfo.InvariantCulture));
            }
            else if (redCardWithoutNumber)
                NewPackage(scheinData, FieldKey._4109Vk4000Option, _EgkFlag);

            // ValidFrom wins. Without it, a read card with a CDM version gets the fixed
            // eight-digit value below; otherwise 4111 is omitted.
            if (container.KVK.ValidFrom.HasValue)
                NewPackage(scheinData, FieldKey._4111Gultigvon, container.KVK.ValidFrom.Value.ToString(DateFormat, CultureInfo.InvariantCulture));
            else if (noKVNumber && !String.IsNullOrEmpty(container.KVK.CDMVersion))
            {
                const string defaultDateHack = "20111001";
                NewPackage(scheinData, FieldKey._4111Gultigvon, defaultDateHack);
            }

            if (container.KVK.ValidUntil.HasValue)
                NewPackage(scheinData, FieldKey._4107Gultigbis, container.KVK.ValidUntil.Value.ToString(DateFormat, CultureInfo.InvariantCulture));

            // Seven-character values are extended to nine by prefixing "10", so "1234567" becomes
            // "101234567". Values of any other length, including empty, are passed on unchanged.
            var pseudoIk = container.KVK.IK;
            if (!String.IsNullOrEmpty(pseudoIk) && pseudoIk.Length == 7)
            {
                // Wir muessen immer 9-stellige Werte schicken, deshalb '10' voranstellen falls 7-stelliger Wert
                pseudoIk = "10" + pseudoIk;
            }
            NewPackage(scheinData, FieldKey._4108Wohnort, pseudoIk);

            // Falls die Karte gelesen wurde, wird der Name der Kasse von der Karte gesendet
            if (noKVNumber)
            {
                // The name read from the card is sent only for read cards, trimmed and cut to 45
                // characters.
                var fullName = container.KVK.OriginalKVName;
                if (!String.IsNullOrWhiteSpace(fullName))
                {
                    if (fullName.Trim().Length > 45)
                        NewPackage(scheinData, FieldKey._4112Vk4112, fullName.Trim().Substring(0, 45));
                    else
                        NewPackage(scheinData, FieldKey._4112Vk4112, fullName.Trim());
                }
            }

            // Weitere Versichertengruppe, 00 wenn nicht angegeben
            var group = _EgkKV;
            if (container.KVK.BesPersonengruppe != BesonderePersonengruppe.None)
                group = ((int)container.KVK.BesPersonengruppe).ToString(_EgkKV);
            NewPackage(scheinData, FieldKey._4109Vk, group);

            // DMP Berechtigung, 00 wenn nicht angegeben
            var dmp = _EgkKV;
            if (container.KVK.DmpKennzeichen != DMPKennzeichen.keineAnzeige)
                dmp = ((int)container.KVK.DmpKennzeichen).ToString(_EgkKV);
            NewPackage(scheinData, FieldKey._4110Dmp, dmp);

            NewPackage(scheinData, FieldKey._4103Gebuhrenordnung, GebOrdToString(container.Schein.FK4121));

            NewPackage(scheinData, FieldKey._4114Abrechnungsgebiet, AbrechnungsGebietToString(container.Schein.FK4122));

            if (container.Schein.FK4123 != PersonenKreis.none)
                NewPackage(scheinData, FieldKey._4115Personenkreis, PersonenKreisToString(container.Schein.FK4123));

            // Karteiabgabetag
            if (!String.IsNullOrEmpty(container.Schein.FK4124))
            {
                var kkEmpTag = container.Schein.FK4124.Replace("-", "");
                NewPackage(scheinData, FieldKey._4116Karteiabgabetag, kkEmpTag);
            }

            if (container.Schein.FK4202)
                NewPackage(scheinData, FieldKey._4202Privatversicherter, _EgkFlag);

            NewPackage(scheinData, FieldKey._4239UntergruppenGebuehrenordnung, ScheinSubGroupToString(container.Schein.FK4239));

            // The arrangement kind is sent as its enum integer only when a value exists that is
            // neither none nor NotSet.
            if (container.Schein.VermittlungsArt4103.HasValue &&
                container.Schein.VermittlungsArt4103 != Scheinvermittlungsart.none &&
                container.Schein.VermittlungsArt4103 != Scheinvermittlungsart.NotSet)
            {
                var vermittlung = NewPackage(scheinData, FieldKey._4123VermittlungArt, ((int)container.Schein.VermittlungsArt4103.Value).ToString());
                // Only these four arrangement kinds carry the arrangement code and contact date as
                // nested fields.
                if (container.Schein.VermittlungsArt4103 == Scheinvermittlungsart.zalvinia ||
                    container.Schein.VermittlungsArt4103 == Scheinvermittlungsart.terminServicestellederKvs ||
                    container.Schein.VermittlungsArt4103 == Scheinvermittlungsart.vermittlungJV1 ||
                    container.Schein.VermittlungsArt4103 == Scheinvermittlungsart.vermittlungJV2)
                {
                    if (!String.IsNullOrWhiteSpace(container.Schein.VermittlungsCode4114))
                    {
                        // The code is passed through the without-hyphens helper and then the
                        // with-hyphens helper, in that order, before being nested under 4123.
                        var vermittlungsCode = GetVermittlungsCodeWithHyphens(GetVermittlungsCodeWithoutHyphens(container.Schein.VermittlungsCode4114));
                        NewPackage(vermittlung, FieldKey._4119Vermittlungskode, vermittlungsCode);
                    }

                    if (container.Schein.DatumKontaktAufnahmeZALVINIA4115 != null)
                        NewPackage(vermittlung, FieldKey._4120DatumKontaktauf, container.Schein.DatumKontaktAufnahmeZALVINIA4115.Value.ToString(DateFormat, CultureInfo.InvariantCulture));
                }
                // The free-text indicator is nested under 4123 in chunks of 60 characters for any
                // arrangement kind that reached this block.
                if (!String.IsNullOrWhiteSpace(container.Schein.InfoVermittlungsArt4105))
                    AddChunkedDataToPackage(vermittlung, FieldKey._4113VermittlungsDatenindikator, container.Schein.InfoVermittlungsArt4105, 60);
            }
        }

        /// <summary>
        /// Patient and card section. It writes patient number, document number, name parts, birth
        /// date, insurance number with card version and update data, addresses, WOP, insurant
        /// status and gender. It throws when a non-empty insurance number matches neither accepted
        /// format.
        /// </summary>
        private static void Parse3000(KVKScheinContainer container, PackageData scheinData)
        {
            var kvk = container.KVK;

            var pat3000ScheinId = container.Schein.ScheinId.ToString(CultureInfo.InvariantCulture);
            // Plain insurance number: six to twelve digits only.
            const string kvValidationPat = @"^\d{6,12}$";
            // Card number: one uppercase letter followed by nine digits, ten characters in all.
            const string kvzValidationPat = @"^[A-Z]\d{9}$";
            // Set only when a card version is written below. It later allows "D" as the default
            // country code when no country is known.
            bool isCdmOrOfflineRead = false;

            
            #region Feld 3000 - Patientennummer

            NewOptionalPackage(scheinData, FieldKey._3000Patientennummer, container.Patient.PatientNumber.ToString(CultureInfo.InvariantCulture));
            #endregion Feld Patientennummer

            //Feld 8310 Belegnummer

            NewOptionalPackage(scheinData, FieldKey._8310Belegnummer, pat3000ScheinId);

            #region Feld 3101 - Namensvorsatz

            // Blank values are skipped. Values longer than 20 are cut to their first 20 characters
            // untrimmed; shorter ones are trimmed.
            if (!string.IsNullOrEmpty(kvk.NameAffix) &&
                kvk.NameAffix.Trim().Length > 0)
            {
                if (kvk.NameAffix.Length > 20)
                {
                    NewPackage(scheinData, FieldKey._3101Namensvorsatz, kvk.NameAffix.Substring(0, 20));
                }
                else
                {
                    NewPackage(scheinData, FieldKey._3101Namensvorsatz, kvk.NameAffix.Trim());
                }
            }
            #endregion Feld 3101 - Namensvorsatz

            #region Feld 3102 - Vorsatzwort

            // Wird nicht gesendet, falls leer oder nur ein Space
            if (!string.IsNullOrEmpty(kvk.Vorsatzwort) &&
                kvk.Vorsatzwort.Trim().Length > 0)
            {
                if (kvk.Vorsatzwort.Length > 20)
                {
                    NewPackage(scheinData, FieldKey._3102Vorsatzwort, kvk.Vorsatzwort.Substring(0, 20));
                }
                else
                {
                    NewPackage(scheinData, FieldKey._3102Vorsatzwort, kvk.Vorsatzwort);
                }
            }
            #endregion Feld 3102 - Vorsatzwort

            #region Feld 3103 - Nachname

            // Name and FirstName are read for Length without a null check, so both must be
            // non-null here. Longer values are cut at 45.
            if (kvk.Name.Length > 45)
            {
                NewPackage(scheinData, FieldKey._3103Nachname, kvk.Name.Substring(0, 45));
            }
            else
            {
                NewPackage(scheinData, FieldKey._3103Nachname, kvk.Name);
            }
            #endregion Feld 3103 - Nachname

            #region Feld 3104 - Vorname

            if (kvk.FirstName.Length > 45)
            {
                NewPackage(scheinData, FieldKey._3104Vorname, kvk.FirstName.Substring(0, 45));
            }
            else
            {
                NewPackage(scheinData, FieldKey._3104Vorname, kvk.FirstName);
            }
            #endregion Feld 3104 - Vorname

            #region Feld 3105 - GebDatum
            // The birth date comes already formatted from the card object's DateOfBirthForADT.
            NewPackage(scheinData, FieldKey._3105GebDatum, kvk.DateOfBirthForADT(true));
            #endregion Feld 3105 - GebDatum

            #region Feld 3106 - Titel

            // Wird nicht gesendet, falls leer oder nur ein Space 
            if (!string.IsNullOrEmpty(kvk.Title) &&
                kvk.Title.Trim().Length > 0)
            {
                if (kvk.Title.Length > 20)
                {
                    NewPackage(scheinData, FieldKey._3106Titel, kvk.Title.Substring(0, 20));
                }
                else
                {
                    NewPackage(scheinData, FieldKey._3106Titel, kvk.Title.Trim());
                }
            }
            #endregion Feld 3106 - Titel

            // von PatientenName wird nur benötigt um Name in der Fehlermeldung von
            // kvMembershipID anzuzeigen.
            var patientenName = string.Empty;
            if (!string.IsNullOrEmpty(kvk.Name))
            {
                patientenName = kvk.Name;
            }
            if (!string.IsNullOrEmpty(kvk.FirstName))
            {
                if (patientenName.Length > 0)
                {
                    patientenName += ", ";
                }
                patientenName += kvk.FirstName;
            }

            #region Feld 3107 - KV-Nummer/KVZ

            // With a known card type, the number is sent as 3107 if it matches the card pattern
            // and is not the one excluded literal. Otherwise it goes as 3108 if it has six to
            // twelve digits, and anything else throws. An unknown card type accepts only the digit
            // pattern. Example: "A123456789" gives 3107, "12345678" gives 3108, and "A12345"
            // throws.
            if (!String.IsNullOrEmpty(kvk.MembershipID))
            {
                if (kvk.CardType != KVKCardType.unbekannt)
                {
                    if (Regex.IsMatch(kvk.MembershipID, kvzValidationPat) &&
                       string.Compare(kvk.MembershipID, "T555558879", true) != 0)
                    {
                        NewPackage(scheinData, FieldKey._3107KVZ, kvk.MembershipID);

                        // Card version and update data are added only for read cards, and only on
                        // the 3107 path.
                        if (kvk.LastRead != null)
                        {
                            var cdmversion = FixCDMVersion(kvk.CDMVersion, false);
                            if (!String.IsNullOrEmpty(cdmversion))
                            {
                                NewPackage(scheinData, FieldKey._3109CardVersion, cdmversion);
                                isCdmOrOfflineRead = true;
                            }

                            // From several update records, one is chosen by VSDMDataUtil for the
                            // card's quarter. Its timestamp goes out as 3110 in fourteen digits,
                            // with status, an error code above 0, and a non-blank checksum nested
                            // under it.
                            if (kvk.VSDMUpdateData != null && kvk.VSDMUpdateData.Count > 0)
                            {
                                var kvkScheinContainer = VSDMDataUtil.GetBestVSDMDataContainerFromList(kvk.VSDMUpdateData, kvk.Quarter, true);
                                if (kvkScheinContainer != null)
                                {
                                    var informationPack = NewPackage(scheinData, FieldKey._3110UpdateInformationen, kvkScheinContainer.TimeStampVSDUpdate.ToString("yyyyMMddHHmmss"));
                                    NewPackage(informationPack, FieldKey._3111Status, kvkScheinContainer.StatusVSDUpdate.ToString());
                                    if (kvkScheinContainer.ErrorCodeVSDUpdate > 0)
                                    {
                                        NewPackage(informationPack, FieldKey._3112ErrorCode, kvkScheinContainer.ErrorCodeVSDUpdate.ToString());
                                    }
                                    if (!string.IsNullOrWhiteSpace(kvkScheinContainer.CheckSumVSDUpdate))
                                    {
                                        NewPackage(informationPack, FieldKey._3113CheckSum, kvkScheinContainer.CheckSumVSDUpdate);
                                    }
                                }
                            }
                        }
                    }
                    else if (Regex.IsMatch(kvk.MembershipID, kvValidationPat))
                    {
                        NewPackage(scheinData, FieldKey._3108KVK, kvk.MembershipID);
                    }
                    else
                    {
                        // Falsches Format
                        throw new Exception(string.Format(SR.InvalidKvkMembershipFormatWithPatient, kvk.MembershipID, patientenName));
                    }
                }
                else
                {
                    if (Regex.IsMatch(kvk.MembershipID, kvValidationPat))
                    {
                        NewPackage(scheinData, FieldKey._3108KVK, kvk.MembershipID);
                    }
                    else
                    {
                        // Falsches Format
                        throw new Exception(string.Format(SR.InvalidKvkMembershipFormatWithPatient, kvk.MembershipID, patientenName));
                    }
                }
            }
            #endregion Feld 3107 - KV-Nummer/KVZ

            #region Feld 3109 - Straße (ohne Hausnummer)

            // Street cut at 46, house number at 9 and address extra at 40. The cut values are not
            // trimmed, while shorter values are.
            if (!String.IsNullOrEmpty(kvk.StreetOhneHN) &&
                !String.IsNullOrEmpty(kvk.StreetOhneHN.Trim()))
            {
                if (kvk.StreetOhneHN.Length > 46)
                {
                    NewPackage(scheinData, FieldKey._3109Strasse, kvk.StreetOhneHN.Substring(0, 46));
                }
                else
                {
                    NewPackage(scheinData, FieldKey._3109Strasse, kvk.StreetOhneHN.Trim());
                }
            }
            #endregion Feld 3109 - Straße

            #region Feld 3110 - Hausnummer

            if (!String.IsNullOrEmpty(kvk.Hausnummer) &&
                !String.IsNullOrEmpty(kvk.Hausnummer.Trim()))
            {
                if (kvk.Hausnummer.Length > 9)
                {
                    NewPackage(scheinData, FieldKey._3110Hausnummer, kvk.Hausnummer.Substring(0, 9));
                }
                else
                {
                    NewPackage(scheinData, FieldKey._3110Hausnummer, kvk.Hausnummer.Trim());
                }
            }

            #endregion Feld 3110 - Hausnummer

            #region Feld 3117 - Anschriftenzusatz

            if (!String.IsNullOrEmpty(kvk.AnschriftZusatz) &&
                !String.IsNullOrEmpty(kvk.AnschriftZusatz.Trim()))
            {
                if (kvk.AnschriftZusatz.Length > 40)
                {
                    NewPackage(scheinData, FieldKey._3117Anschriftenzusatz, kvk.AnschriftZusatz.Substring(0, 40));
                }
                else
                {
                    NewPackage(scheinData, FieldKey._3117Anschriftenzusatz, kvk.AnschriftZusatz.Trim());
                }
            }
            #endregion Feld 3117 - Anschriftenzusatz

            #region Feld 3112 - Postleitzahl

            // Starts from the substitute postcode, which VerifyZipCodeAndSubstitution may change
            // through the ref parameter.
            string strWohnort = kvk.ZipCodeSubstitute;
            VerifyZipCodeAndSubstitution(kvk, container.Schein, ref strWohnort);

            // The substitute is used only for the NormalfallGegenKVN billing kind and when it is
            // not blank. Otherwise the card's own ZipCode is sent if present.
            if (!String.IsNullOrEmpty(strWohnort) &&
                !String.IsNullOrEmpty(strWohnort.Trim()) && container.Schein.FK4106 == Ktab.NormalfallGegenKVN)
            {
                NewPackage(scheinData, FieldKey._3112Postleitzahl, strWohnort.Trim());
            }
            else if (!String.IsNullOrEmpty(kvk.ZipCode))
            {
                NewPackage(scheinData, FieldKey._3112Postleitzahl, kvk.ZipCode);
            }

            #endregion Feld 3112 - Postleitzahl

            #region Feld 3114 - Wohnsitzlaendercode

            // The card's country code is preferred. With none, "D" is sent only for a read card
            // with a card version and no post-box country code.
            if (!String.IsNullOrEmpty(kvk.WLC) &&
                !String.IsNullOrEmpty(kvk.WLC.Trim()))
            {
                NewPackage(scheinData, FieldKey._3114Wohnsitzlaendercode, kvk.WLC.Trim());
            }
            else if (isCdmOrOfflineRead)
            {
                if (String.IsNullOrEmpty(kvk.PostfachWLC) || String.IsNullOrEmpty(kvk.PostfachWLC.Trim()))
                {
                    NewPackage(scheinData, FieldKey._3114Wohnsitzlaendercode, "D");
                }
            }

            #endregion Feld 3114 - Wohnsitzlaendercode

            #region Feld 3113 - Ort

            // The city is cut at 40 without trimming; a blank-but-non-empty city is still sent.
            if (!String.IsNullOrEmpty(kvk.City))
            {
                if (kvk.City.Length > 40)
                {
                    NewPackage(scheinData, FieldKey._3113Ort, kvk.City.Substring(0, 40));
                }
                else
                {
                    NewPackage(scheinData, FieldKey._3113Ort, kvk.City);
                }
            }

            #endregion Feld 3113 - Ort

            #region Feld 3121 - Postleitzahl Postfach

            if (!String.IsNullOrEmpty(kvk.PostfachZipCode) &&
                !String.IsNullOrEmpty(kvk.PostfachZipCode.Trim()))
            {
                NewPackage(scheinData, FieldKey._3121PostfachPostleitzahl, kvk.PostfachZipCode.Trim());
            }

            #endregion Feld 3121 - Postleitzahl Postfach

            #region Feld 3122 - Ort Postfach

            if (!String.IsNullOrEmpty(kvk.PostfachCity) &&
                !String.IsNullOrEmpty(kvk.PostfachCity.Trim()))
            {
                if (kvk.PostfachCity.Length > 40)
                {
                    NewPackage(scheinData, FieldKey._3122PostfachOrt, kvk.PostfachCity.Substring(0, 40));
                }
                else
                {
                    NewPackage(scheinData, FieldKey._3122PostfachOrt, kvk.PostfachCity.Trim());
                }
            }

            #endregion Feld 3122 - Ort Postfach

            #region Feld 3123 - Postfach

            // The post-box value is cleaned first, then cut to 8 characters or trimmed.
            if (!String.IsNullOrEmpty(kvk.Postfach) &&
                !String.IsNullOrEmpty(kvk.Postfach.Trim()))
            {
                var postfach = CleanPostfachString(kvk.Postfach);
                if (postfach.Length > 8)
                {
                    NewPackage(scheinData, FieldKey._3123Postfach, postfach.Substring(0, 8));
                }
                else
                {
                    NewPackage(scheinData, FieldKey._3123Postfach, postfach.Trim());
                }
            }

            #endregion Feld 3123 - Postfach

            #region Feld 3124 - Wohnsitzlaendercode Postfach

            if (!String.IsNullOrEmpty(kvk.PostfachWLC) &&
                !String.IsNullOrEmpty(kvk.PostfachWLC.Trim()))
            {
                NewPackage(scheinData, FieldKey._3124PostfachWohnsitzlaendercode, kvk.PostfachWLC.Trim());
            }

            #endregion Feld 3124 - Wohnsitzlaendercode Postfach

            #region Feld 3118 - WOP

            // Falls nicht gesetzt, wird er auch nicht gesendet.
            if (!String.IsNullOrEmpty(kvk.WOP) &&
                !String.IsNullOrEmpty(kvk.WOP.Trim()) && kvk.WOP.Trim().Length <= 2)
            {
                NewPackage(scheinData, FieldKey._3118WohnortVsdmCdmV520, kvk.WOP.Trim());
            }
            else 
            {
                if (!String.IsNullOrEmpty(kvk.CDMVersion) &&
                    AbstractParserMethod.CompareCDMVersion(kvk.CDMVersion, "5.2.0") >= 0)
                {
                    NewPackage(scheinData, FieldKey._3118WohnortVsdmCdmV520, _EgkKV);
                }
            }

            #endregion Feld 3118 - WOP

            #region Feld 3119 - VERSART (Versichertenstatus)

            // Only these three insurant types produce a status; any other value writes no 3119.
            switch (kvk.InsurantType)
            {
                case InsurantTypes.mitglied:
                    NewPackage(scheinData, FieldKey._3119Versichertenstatus, "1");
                    break;
                case InsurantTypes.familienangehoeriger:
                    NewPackage(scheinData, FieldKey._3119Versichertenstatus, "3");
                    break;
                case InsurantTypes.rentner:
                    NewPackage(scheinData, FieldKey._3119Versichertenstatus, "5");
                    break;
            }

            #endregion Feld 3119 - VERSART

            #region Feld 3121 - Geschlecht

            // Gender is always sent. Unknown enum values fall to the default "U".
            switch (container.Patient.Gender)
            {
                case GenderDef.weiblich:
                    NewPackage(scheinData, FieldKey._3121Geschlecht, "W");
                    break;
                case GenderDef.männlich:
                    NewPackage(scheinData, FieldKey._3121Geschlecht, "M");
                    break;
                case GenderDef.divers:
                    NewPackage(scheinData, FieldKey._3121Geschlecht, "X");
                    break;
                case GenderDef.unbestimmt:
                    NewPackage(scheinData, FieldKey._3121Geschlecht, "D");
                    break;
                default:
                    NewPackage(scheinData, FieldKey._3121Geschlecht, "U");
                    break;
            }

            #endregion Feld 3121 - Geschlecht
        }

        #endregion
    }
    #endregion
}
