/*
 * Builds the records of a KVDT accounting export as PackageData trees, one tree per record, filled
 * with field-keyed values through the inherited NewPackage, NewOptionalPackage and AddTo helpers.
 * The simple records are the data-carrier and container header and trailer and the BSNR count
 * record. ParseRvsa builds the round-robin record from database certificates and per-cost-center
 * property settings. The four Schein invoice methods (Parse0101 to Parse0104) first call
 * ParseCommonPackages, which adds patient and insurance data, Schein header, services, catalogue
 * diagnoses and permanent diagnoses in that order, and then add fields for their Schein type.
 * CurrentAccountingConfig and CurrentCostCenter come from AbstractParserMethod and are read, never
 * changed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.RoundRobin;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.DataExchange.Xdt;
using Dorrezo.Evlerio.DataExchange.Xdt.Enums;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Dal.RoundRobin;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Common.Data;

namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{
    /// <summary>
    /// Parser for one KVDT record layout; every override returns a freshly created PackageData, so
    /// the class keeps no state of its own between calls beyond what the base constructor stores.
    /// </summary>
    internal class ParserMethod32012 : AbstractParserMethod
    {
        #region Konstanten

        /// <summary>
        /// Written as the value of the Aerztekasse field in Parse4000 whenever the Schein's FK4202
        /// is true.
        /// </summary>
        private const string _EgkFlag = "1";
        /// <summary>
        /// Compared with the card's WOP in Parse3000; a WOP equal to this value lets the card-type
        /// field be written even when CardType is Unknown.
        /// </summary>
        private const string _EgkKV = "00";

        #endregion

        /// <summary>
        /// Only hands the accounting configuration and cost center to the base class, which exposes
        /// them as CurrentAccountingConfig and CurrentCostCenter.
        /// </summary>
        public ParserMethod32012(Dorrezo.Evlerio.Beo.Accounting.KVDT.AccountingConfig config, CostCenter costCenter)
            : base(config, costCenter)
        {
        }

        /// <summary>
        /// The data-carrier trailer carries no fields here; only its record type is set.
        /// </summary>
        internal override PackageData ParseAdt9()
        {
            PackageData result = new PackageData
                {
                    Type = PackageDataType.Datenträgeranschlusssatz
                };

            return result;
        }

        /// <summary>
        /// Assembles the data-carrier header from the prepared Adt0Information; the fields passed
        /// straight to NewPackage are handed over even when empty, while Fk0125, Fk0111, Fk0131 and
        /// Fk0132 are added only when they hold text.
        /// </summary>
        internal override PackageData ParseAdt0(Adt0Information adt0Info)
        {
            PackageData result = new PackageData();
            result.Type = PackageDataType.Datenträgervorsatz;

            NewPackage(result, FieldKey.Kundennummer, adt0Info.KbvNumber);
            // The receiver value is not taken from adt0Info but derived by the base class helper
            // from the cost center's BSNR.
            NewPackage(result, FieldKey.Empfaenger, this.GetEmpfaenger9102FromBSNR());
            NewPackage(result, FieldKey.KVDTSatzartnummer, adt0Info.FK9212);
            NewPackage(result, FieldKey.Absenderangaben, adt0Info.Fk0102);
            NewPackage(result, FieldKey.Sender1, adt0Info.Fk0121);
            NewPackage(result, FieldKey.Sender2, adt0Info.Fk0122);
            NewPackage(result, FieldKey.Sender3, adt0Info.Fk0123);
            NewPackage(result, FieldKey.Sender4, adt0Info.Fk0124);

            if (!string.IsNullOrEmpty(adt0Info.Fk0125))
            {
                NewPackage(result, FieldKey.Sender5, adt0Info.Fk0125);
            }
            if (!string.IsNullOrEmpty(adt0Info.Fk0111))
            {
                NewPackage(result, FieldKey.ArztArztWeiterbezeichnung, adt0Info.Fk0111);
            }
            NewPackage(result, FieldKey.SenderStrasse, adt0Info.Fk0126);
            NewPackage(result, FieldKey.SenderPLZ, adt0Info.Fk0127);
            NewPackage(result, FieldKey.SenderOrt, adt0Info.Fk0128);
            NewPackage(result, FieldKey.SenderLandeskennzeichen, adt0Info.Fk0129);
            NewPackage(result, FieldKey.SenderTelefon, adt0Info.Fk0130);
            if (!string.IsNullOrEmpty(adt0Info.Fk0131))
            {
                NewPackage(result, FieldKey.SenderTelefax, adt0Info.Fk0131);
            }
            NewPackage(result, FieldKey.Sendernummer, adt0Info.Fk0103);
            if (!string.IsNullOrEmpty(adt0Info.Fk0132))
            {
                NewPackage(result, FieldKey.SenderEmail, adt0Info.Fk0132);
            }
            // The creation date is the server's current day, formatted ddMMyyyy with the invariant
            // culture so the digits do not depend on the thread culture.
            NewPackage(result, FieldKey.DatumErstellungsdatum, DateTime.Today.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            // The quarter comes from the accounting configuration, not from adt0Info, so all
            // records of one run carry the same quarter.
            NewPackage(result, FieldKey.DatumQuartal, this.CurrentAccountingConfig.Quartal.ToString());

            // FK9250 goes through NewOptionalPackage, unlike the mandatory fields above.
            NewOptionalPackage(result, FieldKey.Versichertenclearing, adt0Info.FK9250);
            return result;
        }

        /// <summary>
        /// Container header; the caller supplies the target encoding sign and the number of
        /// contained records already as strings, so this method does no counting or formatting of
        /// its own.
        /// </summary>
        internal override PackageData ParseCon0(string destEncodingSign, string containedPackages)
        {
            PackageData result = new PackageData
            {
                Type = PackageDataType.ContainerVorsatz
            };

            // Uses the current day in ddMMyyyy with the invariant culture, the same format as the
            // data-carrier header.
            NewPackage(result, FieldKey.DatumDerErstellung, DateTime.Today.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            NewPackage(result, FieldKey.ZielkodierungKennzeichen, destEncodingSign);
            NewPackage(result, FieldKey.GesamtdatensatzAnzahl, containedPackages);
            return result;
        }

        /// <summary>
        /// Container trailer with its record type only and no fields.
        /// </summary>
        internal override PackageData ParseCon9()
        {
            PackageData result = new PackageData
            {
                Type = PackageDataType.ContainerAnschlusssatz
            };
            return result;
        }

        /// <summary>
        /// Returns null instead of an empty PackageData, so a caller gets no record at all for this
        /// type.
        /// </summary>
        internal override PackageData ParsePrax()
        {
            // wird in dieser KBV-Version nicht mehr geliefert
            return null;
        }

        /// <summary>
        /// Count record: ParseBSNRs0201 fills the fields for the given Scheine into besaData; the
        /// third argument is passed as null.
        /// </summary>
        internal override PackageData ParseBesa(List<KVKScheinContainer> scheine)
        {
            PackageData besaData = new PackageData();
            besaData.Type = PackageDataType.Anzahl;
            this.ParseBSNRs0201(besaData, scheine, null);
            return besaData;
        }

        /// <summary>
        /// Returns null when no BSNR/LANR pairs exist or when no Schein contains a service whose
        /// GOP appears among the round-robin certificates; otherwise returns one record with a
        /// sub-entry per BSNR, or throws when a BSNR has no matching cost center.
        /// </summary>
        internal override PackageData ParseRvsa(List<KVKScheinContainer> scheine)
        {
            // Outer key is the BSNR; the record later gets one RundeBSNNummer entry per outer key,
            // so an empty dictionary skips the database entirely.
            Dictionary<string, Dictionary<string, long>> dict = CommonParserMethods.GetBSNRLaNr(CurrentCostCenter, scheine);

            PackageData rvsaData = null;
            if (dict.Count > 0)
            {
                // One DbContext serves both the GOP lookup and every per-practice certificate
                // lookup below and is disposed when the using block ends.
                using (DbContext dbContext = new DbContext())
                {
                    // The first query uses cost-center id 0; its certificates only feed the set of
                    // GOP values used to decide whether any service is round-robin relevant.
                    long[] participationSAs = new long[1];
                    List<RVCertificate> rvCerts = new RoundRobinData(dbContext).GetRVCertificates(0, "", participationSAs, DateTime.MinValue);
                    List<string> gop = new List<string>();

                    // Collects each GOP once; duplicates among certificates are skipped.
                    foreach (RVCertificate curRVCert in rvCerts)
                    {
                        if (!gop.Contains(curRVCert.GOP))
                        {
                            gop.Add(curRVCert.GOP);
                        }
                    }

                    // Nur wenn mindestens in einem Schein eine RV-relevante Leistung erfasst wurde, soll ein RVSA gesendet werden
                    bool schalj = false;
                    // The flag plus a break at each of the three loop levels stops the search at
                    // the first service whose FK5001 is in the GOP list.
                    foreach (KVKScheinContainer curScheinContainer in scheine)
                    {
                        foreach (List<Leistung> leistungen in curScheinContainer.Leistung.Values)
                        {
                            foreach (var leistung in leistungen)
                            {
                                if (gop.Contains(leistung.FK5001))
                                {
                                    schalj = true;
                                    break;
                                }
                            }
                            if (schalj)
                            {
                                break;
                            }
                        }
                        if (schalj)
                        {
                            break;
                        }
                    }

                    // With no matching service rvsaData stays null even though BSNRs exist.
                    if (schalj)
                    {
                        rvsaData = new PackageData
                        {
                            Type = PackageDataType.Round
                        };

                        // Each BSNR is resolved to a cost center; a BSNR without one aborts the
                        // whole record with InsufficientPrivilegesException rather than being
                        // skipped.
                        foreach (KeyValuePair<string, Dictionary<string, long>> BSNRPairs in dict)
                        {
                            CostCenter FilialPraxis = this.FindCostCenterByBSNR(BSNRPairs.Key);
                            if (FilialPraxis != null)
                            {
                                SubPackageData runde = NewPackage(rvsaData, FieldKey.RundeBSNNummer, BSNRPairs.Key);

                                // Participation, unit use and material flags are read per practice
                                // from its RoundRobin property container.
                                IPropertyContainer propContainer = PropertyServiceProvider.PropertyService.GetPropertyContainer(FilialPraxis.ID, UncPathHelper.BuildDbsUncPath("/RoundRobin/"), true);

                                bool rVParticipant = propContainer.GetBoolean("RV_Participation");

                                long rVUnitUse = propContainer.GetInt64("RV_UnitUse");
                                // RV_Materials is a '|'-separated list where position MaterialID-1
                                // holds "1" for an available material; for "1|0|1", MaterialID 3
                                // counts as available and MaterialID 2 does not.
                                string[] available = propContainer.GetString("RV_Materials").Split('|');

                                // Participants get a RundeTeilnahmeSA entry "1" with nested data;
                                // non-participants get only "0" in the else branch.
                                if (rVParticipant)
                                {
                                    SubPackageData teilnahme = NewPackage(runde, FieldKey.RundeTeilnahmeSA, "1");
                                    long[] permSAs = new long[1];
                                    // Certificates are fetched again with this practice's id; when
                                    // none come back, the participation entry stays without type
                                    // or analyte children.
                                    List<RVCertificate> rvLabel = new RoundRobinData(dbContext).GetRVCertificates(FilialPraxis.ID, "", permSAs, DateTime.MinValue);
                                    if ((rvLabel != null) && (rvLabel.Count > 0))
                                    {
                                        // Unit use 0 writes the type "0" without any unit
                                        // sub-entries; any other value writes the type and then
                                        // lists units below it.
                                        if (rVUnitUse == 0)
                                        {
                                            NewPackage(teilnahme, FieldKey.RundeTeilnahmeSATyp, rVUnitUse.ToString());
                                        }
                                        else
                                        {
                                            SubPackageData analyt = NewPackage(teilnahme, FieldKey.RundeTeilnahmeSATyp, rVUnitUse.ToString());
                                            for (int i = 0; i < rvLabel.Count; i++)
                                            {
                                                // A unit entry, with its manufacturer nested under
                                                // it, is added only for Typ 2 certificates whose
                                                // material is flagged "1" in RV_Materials.
                                                if ((rvLabel[i].Typ == 2) && (rvLabel[i].MaterialID <= available.Length) && (available[rvLabel[i].MaterialID - 1] == "1"))
                                                {
                                                    NewPackage(NewPackage(analyt, FieldKey.RundeAnalytikTypTeilnahmeUnit, rvLabel[i].Unittyp), FieldKey.RundeAnalytikTypTeilnahmeUnitHersteller, rvLabel[i].Manufacturer);
                                                }
                                            }
                                        }

                                        // Every certificate yields one Analyt entry; the
                                        // participation type is 0 for unflagged materials, the
                                        // certificate's Typ for flagged ones, except that Typ 2
                                        // collapses to 0 when unit use is 0. For example Typ 2
                                        // with unit use 0 gives "0", Typ 2 with unit use 1 gives
                                        // "2", and Typ 1 with an unflagged material gives "0".
                                        for (int i = 0; i < rvLabel.Count; i++)
                                        {
                                            long typ = 0;

                                            if ((rvLabel[i].MaterialID <= available.Length) && (available[rvLabel[i].MaterialID - 1] == "1"))
                                            {
                                                if ((rVUnitUse == 0) && (rvLabel[i].Typ == 2))
                                                {
                                                    typ = 0;
                                                }
                                                else
                                                {
                                                    typ = rvLabel[i].Typ;
                                                }
                                            }

                                            NewPackage(NewPackage(teilnahme, FieldKey.Analyt, rvLabel[i].AnalytID), FieldKey.RundeAnalytTeilnahmeTyp, typ.ToString());
                                        }
                                    }
                                }
                                else
                                {
                                    NewPackage(runde, FieldKey.RundeTeilnahmeSA, "0");
                                }
                            }
                            else
                            {
                                throw new InsufficientPrivilegesException("Der aktuelle Benutzer hat keinen Zugriff auf die benötigten Mandanten. Bitte wechseln Sie den Benutzer oder ändern Sie seine Zugriffsrechte.");
                            }
                        }
                    }
                }
            }
            return rvsaData;
        }

        /// <summary>
        /// Emergency invoice; common packages are built first and the record type is set
        /// afterwards, so type-specific fields follow the common ones.
        /// </summary>
        internal override PackageData Parse0104(KVKScheinContainer container)
        {
            PackageData scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.NotfallRechnung;
            // The cast yields null for other Schein classes; then only the common packages are
            // returned.
            NotfallSchein thisSchein = container.Schein as NotfallSchein;
            if (thisSchein != null)
            {
                // SchweregradVon is written only when both dates exist, as from-date and to-date
                // concatenated into one sixteen-digit ddMMyyyyddMMyyyy string.
                if (thisSchein.FK4125Von.HasValue)
                {
                    if (thisSchein.FK4125Bis.HasValue)
                    {
                        NewPackage(scheinData, FieldKey.SchweregradVon, thisSchein.FK4125Von.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture) + thisSchein.FK4125Bis.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                    }
                }
            }
            if (thisSchein != null)
            {
                // NotfallpauschaleAngefordert goes through NewPackage while Dringend is optional.
                NewOptionalPackage(scheinData, FieldKey.Dringend, thisSchein.FK4126);
                NewPackage(scheinData, FieldKey.NotfallpauschaleAngefordert, thisSchein.FK4243);
            }
            return scheinData;
        }

        /// <summary>
        /// Invoice for Belegaerztliche Behandlung; the invoice date and delivery date are written
        /// before the cast is checked, so even a Schein of another class gets them before the early
        /// return.
        /// </summary>
        internal override PackageData Parse0103(KVKScheinContainer container)
        {
            PackageData scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.BelegaerztlicheBehandlungRechnung;
            BelegaerztlicheBehandlung thisSchein = container.Schein as BelegaerztlicheBehandlung;
            // The invoice date is the Schein's CreationDate, not the current day.
            NewPackage(scheinData, FieldKey.DatumRechnungsdatum, container.Schein.CreationDate.ToString("ddMMyyyy",CultureInfo.InvariantCulture));
            if (thisSchein != null)
                NewOptionalPackage(scheinData, FieldKey.Dringend, thisSchein.FK4126);


            // The birth/delivery day comes from the patient, not the Schein, and is added only
            // when set.
            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(scheinData, FieldKey.GeburtsEntbindungstag, container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }
            if (thisSchein == null)
            {
                return scheinData;
            }
            // For the Steri subgroup FK4205, FK4207 and FK4208 are added through AddTo with the
            // length argument 60, and the FK4218 entry with nested FK4242 is written even when
            // FK4218 is empty.
            if (thisSchein.FK4239 == ScheinUntergruppe.Steri)
            {
                AddTo(scheinData, FieldKey.BehandlungsbeginnBeendigung, thisSchein.FK4205, 60);
                AddTo(scheinData, FieldKey.Ausfuehrungsdatum, thisSchein.FK4207, 60);
                AddTo(scheinData, FieldKey.GeburtsGewicht, thisSchein.FK4208, 60);
                NewPackage(NewPackage(scheinData, FieldKey.BegruendungOpHygienisch, thisSchein.FK4218), FieldKey.BegruendungOpHygienischLifetime, thisSchein.FK4242);
            }
            else if (!string.IsNullOrEmpty(thisSchein.FK4218))
            {
                NewPackage(NewPackage(scheinData, FieldKey.BegruendungOpHygienisch, thisSchein.FK4218), FieldKey.BegruendungOpHygienischLifetime, thisSchein.FK4242);
            }
            // One MassnahmenVon entry per FK4233 range, from-date and to-date concatenated in
            // ddMMyyyy.
            foreach (FK4233 om in thisSchein.FK4233)
            {
                NewPackage(scheinData, FieldKey.MassnahmenVon, om.FK4233Von.ToString("ddMMyyyy", CultureInfo.InvariantCulture) + om.FK4233Bis.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }
            if (thisSchein != null && thisSchein.FK4204)
            {
                // The weekend marker is written only as "1"; nothing is written when FK4204 is
                // false.
                NewPackage(scheinData, FieldKey.Wochenende, "1");
            }
            return scheinData;
        }

        /// <summary>
        /// Referral invoice; after common fields, invoice date and optional delivery day, the
        /// fields depend on the subgroup FK4239 and on the Schein's quarter.
        /// </summary>
        internal override PackageData Parse0102(KVKScheinContainer container)
        {
            PackageData scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.UeberweisungRechnung;
            NewPackage(scheinData, FieldKey.DatumRechnungsdatum, container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            Ueberweisung thisSchein = container.Schein as Ueberweisung;
            if (thisSchein != null)
            {
                if (thisSchein.FK4125Von.HasValue)
                {
                    if (thisSchein.FK4125Bis.HasValue)
                    {
                        NewPackage(scheinData, FieldKey.SchweregradVon, thisSchein.FK4125Von.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture) + thisSchein.FK4125Bis.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                    }
                }
            }
            if (thisSchein != null)
                NewOptionalPackage(scheinData, FieldKey.Dringend, thisSchein.FK4126);
            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(scheinData, FieldKey.GeburtsEntbindungstag, container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }
            if (thisSchein == null)
            {
                return scheinData;
            }
            if (thisSchein.FK4239 == ScheinUntergruppe.Akupunktur)
            {

                // QuarterComparer decides whether the Schein's quarter FK4101 sorts before 22011;
                // before it, FK4209 goes out as Facharzt, from it onward the three fields FK4205,
                // FK4207 and FK4208 replace it.
                if (new QuarterComparer().Compare(thisSchein.FK4101, 22011) < 0)
                {
                    AddTo(scheinData, FieldKey.Facharzt, thisSchein.FK4209, 60);
                }
                else
                {
                    AddTo(scheinData, FieldKey.BehandlungsbeginnBeendigung, thisSchein.FK4205, 60);
                    AddTo(scheinData, FieldKey.Ausfuehrungsdatum, thisSchein.FK4207, 60);
                    AddTo(scheinData, FieldKey.GeburtsGewicht, thisSchein.FK4208, 60);
                }
            }
            else if (thisSchein.FK4239 == ScheinUntergruppe.AufwendigeBildgebung)
            {

                // Same switch for AufwendigeBildgebung, with the cutoff quarter 12012.
                if (new QuarterComparer().Compare(thisSchein.FK4101, 12012) < 0)
                {
                    AddTo(scheinData, FieldKey.Facharzt, thisSchein.FK4209, 60);
                }
                else
                {
                    AddTo(scheinData, FieldKey.BehandlungsbeginnBeendigung, thisSchein.FK4205, 60);
                    AddTo(scheinData, FieldKey.Ausfuehrungsdatum, thisSchein.FK4207, 60);
                    AddTo(scheinData, FieldKey.GeburtsGewicht, thisSchein.FK4208, 60);
                }

            }
            else if (thisSchein.FK4239 == ScheinUntergruppe.Computertomographie)
            {

                // Computertomographie uses cutoff 22012 and, after it, adds each of the three
                // fields only when it is not null, unlike the two branches above.
                if (new QuarterComparer().Compare(thisSchein.FK4101, 22012) < 0)
                {
                    AddTo(scheinData, FieldKey.Facharzt, thisSchein.FK4209, 60);
                }
                else
                {
                    if (thisSchein.FK4205 != null)
                    {
                        AddTo(scheinData, FieldKey.BehandlungsbeginnBeendigung, thisSchein.FK4205, 60);
                    }
                    if (thisSchein.FK4207 != null)
                    {
                        AddTo(scheinData, FieldKey.Ausfuehrungsdatum, thisSchein.FK4207, 60);
                    }
                    if (thisSchein.FK4208 != null)
                    {
                        AddTo(scheinData, FieldKey.GeburtsGewicht, thisSchein.FK4208, 60);
                    }
                }

            }
            // FK4218 with its nested FK4242 replaces FK4219; when FK4218 is empty, FK4219 is
            // passed to NewPackage whatever its content.
            if (!string.IsNullOrEmpty(thisSchein.FK4218))
            {
                NewPackage(NewPackage(scheinData, FieldKey.BegruendungOpHygienisch, thisSchein.FK4218), FieldKey.BegruendungOpHygienischLifetime, thisSchein.FK4242);
            }
            else
            {
                NewPackage(scheinData, FieldKey.BegruendungOhneAnzeigeOphygienischUHGarzt, thisSchein.FK4219);
            }
            if (!string.IsNullOrEmpty(thisSchein.FK4220))
            {
                NewPackage(scheinData, FieldKey.BegruendungOhneAnzeigeOphygienischFA, thisSchein.FK4220);
            }
            // Only imaging and CT referrals carry the referral kind, FK4217 with FK4241 and
            // FK4229.
            if (thisSchein.FK4239 == ScheinUntergruppe.AufwendigeBildgebung || thisSchein.FK4239 == ScheinUntergruppe.Computertomographie)
            {
                // Maps the referral kind to the codes "1" to "4"; any other UeberweisungsArt value
                // writes no Ueberweisungsart field.
                switch (thisSchein.FK4221)
                {
                    case UeberweisungsArt.RheumaUCPRTeilnehmer:

                        NewPackage(scheinData, FieldKey.Ueberweisungsart, "4");
                        break;
                    case UeberweisungsArt.OrdinationsUndVeranlasserKennung:
                        NewPackage(scheinData, FieldKey.Ueberweisungsart, "1");
                        break;
                    case UeberweisungsArt.KMMForschungsprojektKennung:
                        NewPackage(scheinData, FieldKey.Ueberweisungsart, "2");
                        break;
                    case UeberweisungsArt.KennungDerStudienpraxis:
                        NewPackage(scheinData, FieldKey.Ueberweisungsart, "3");
                        break;
                }
                if (!string.IsNullOrEmpty(thisSchein.FK4217))
                {
                    NewPackage(NewPackage(scheinData, FieldKey.BegruendungOpHygienischBildgebend, thisSchein.FK4217), FieldKey.BegruendungOpHygienischBildgebendLifetime, thisSchein.FK4241);
                }
                if (!string.IsNullOrEmpty(thisSchein.FK4229))
                {
                    NewPackage(scheinData, FieldKey.VersorgungMitRadiopharmaka, thisSchein.FK4229);
                }
            }
            // FK4234 switches on the psychotherapy block built from the FK4235 entries.
            if (thisSchein.FK4234)
            {
                ParsePsychoTherapy(thisSchein.FK4235,scheinData);
            }
            if (thisSchein != null && thisSchein.FK4204)
            {
                NewPackage(scheinData, FieldKey.Wochenende, "1");
            }
            return scheinData;

        }

        /// <summary>
        /// Ambulatory invoice; besides common fields, invoice date and delivery day it only adds
        /// the severity range, Dringend and three flag-driven blocks, each guarded by the cast
        /// succeeding.
        /// </summary>
        internal override PackageData Parse0101(KVKScheinContainer container)
        {
            PackageData scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.AmbulanteBehandlungRechnung;
            NewPackage(scheinData, FieldKey.DatumRechnungsdatum, container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            AmbulanteBehandlung thisSchein = container.Schein as AmbulanteBehandlung;
            if (thisSchein != null)
            {
                if (thisSchein.FK4125Bis.HasValue)
                {
                    if (thisSchein.FK4125Von.HasValue)
                    {
                        NewPackage(scheinData, FieldKey.SchweregradVon, thisSchein.FK4125Von.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture) + thisSchein.FK4125Bis.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                    }
                }
            }
            if (thisSchein != null)
                NewOptionalPackage(scheinData, FieldKey.Dringend, thisSchein.FK4126);
            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(scheinData, FieldKey.GeburtsEntbindungstag, container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }
            if (thisSchein != null && thisSchein.FK4234)
            {
                ParsePsychoTherapy(thisSchein.FK4235,scheinData);
            }
            if (thisSchein != null && thisSchein.FK4236)
            {
                // Multimodal therapy is marked with "1" only; no field is written when FK4236 is
                // false.
                NewPackage(scheinData, FieldKey.MultimodaleTherapie, "1");
            }
            if (thisSchein != null && thisSchein.FK4204)
            {
                NewPackage(scheinData, FieldKey.Wochenende, "1");
            }
            return scheinData;
        }

        /// <summary>
        /// Writes the guideline marker "1" and, under it, one entry per notice date; each entry
        /// holds the optional FK4247 second-reviewer date and whatever ParseBewilligteLeistung adds
        /// for that item. An empty list leaves only the marker.
        /// </summary>
        protected override void ParsePsychoTherapy(BindingList<FK4235> anerkennungsBescheidDatums, PackageData scheinData)
        {
            SubPackageData psychotherapie = NewPackage(scheinData, FieldKey.PsychotherapieRichtlinien, "1");
            foreach (FK4235 om in anerkennungsBescheidDatums)
            {
                SubPackageData pat = NewPackage(psychotherapie, FieldKey.AnerkennungsbescheidDatum, om.FK4235Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

                if (om.FK4247 != null)
                {
                    NewPackage(pat, FieldKey.PsychotherapieZweitgutachterDatum, om.FK4247.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                }

                this.ParseBewilligteLeistung(om, pat);


            }

        }

        /// <summary>
        /// Shared opening of every Schein invoice record; the order of the five calls fixes the
        /// order of the field groups in the record.
        /// </summary>
        private void ParseCommonPackages(KVKScheinContainer container, PackageData scheinData)
        {
            // AKR_Aktiv is read once and handed to both diagnosis parsers so they filter with the
            // same setting.
            bool akrAktiv = CurrentCostCenter.AKR_Aktiv;
            Parse3000(container, scheinData);
            Parse4000(container, scheinData);
            Parse5000(container, scheinData);
            Parse6000(container, scheinData, akrAktiv);
            Parse3670(container, scheinData, akrAktiv);
        }

        /// <summary>
        /// Permanent diagnoses: with AKR inactive every one is written, with AKR active only those
        /// marked IsAbrechnungsrelevant.
        /// </summary>
        private static void Parse3670(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
        {
            foreach (Dorrezo.Evlerio.Beo.Diagnoses.PermanentScheinDiagnosis permanentScheinDiagnose in container.PermanentDiagnoses)
            {
                if (!AKRAktiv || permanentScheinDiagnose.IsAbrechnungsrelevant)
                {
                    SubPackageData diag = NewPackage(scheinData, FieldKey.Diagnose, permanentScheinDiagnose.PermanentDiagnosis.FK3673);

                    // The sureness field is written unconditionally here, whereas Parse6000 writes
                    // it only for a non-zero, defined enum value.
                    NewPackage(diag, FieldKey.DiagnoseGesichert, DiagnosticSurenessToString(permanentScheinDiagnose.FK3674));
                    // Side localization value 0 means none and is left out.
                    if (permanentScheinDiagnose.FK3675 != (Beo.Diagnoses.SideLocalization)0)
                    {
                        NewPackage(diag, FieldKey.Seitenlokalisation, SideLocalizationToString(permanentScheinDiagnose.FK3675));
                    }
                    // Both free-text fields go through AddTo with the length argument 60, nested
                    // under the diagnosis entry.
                    AddTo(diag, FieldKey.FreitextKennzeichenGeschlecht, permanentScheinDiagnose.FK3676, 60);
                    AddTo(diag, FieldKey.FreitextDiagnose, permanentScheinDiagnose.FK3677, 60);
                }
            }
        }

        /// <summary>
        /// Catalogue diagnoses of the Schein, filtered by AKR the same way as permanent diagnoses.
        /// </summary>
        private static void Parse6000(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
        {
            foreach (Beo.Diagnoses.ScheinDiagnosis scheinDiagnose in container.Diagnoses)
            {
                if (!AKRAktiv || scheinDiagnose.IsAbrechnungsrelevant)
                {
                    SubPackageData diag = NewPackage(scheinData, FieldKey.Diagnosenkatalog, scheinDiagnose.CustomDiagnosis.Diagnosis.FK6001);
                    // Enum.IsDefined drops numeric values outside the enum, so an undefined
                    // sureness writes no DiagnoseGesichertKat field instead of an arbitrary code.
                    if (scheinDiagnose.FK6003 != (Dorrezo.Evlerio.Beo.Diagnoses.DiagnosticSureness)0 && Enum.IsDefined(typeof(Dorrezo.Evlerio.Beo.Diagnoses.DiagnosticSureness), scheinDiagnose.FK6003))
                    {
                        NewPackage(diag, FieldKey.DiagnoseGesichertKat, DiagnosticSurenessToString(scheinDiagnose.FK6003));
                    }
                    if (scheinDiagnose.FK6004 != (Beo.Diagnoses.SideLocalization)0)
                    {
                        NewPackage(diag, FieldKey.SeitenlokalisationKat, SideLocalizationToString(scheinDiagnose.FK6004));
                    }
                    AddTo(diag, FieldKey.FreitextKennzeichenGeschlechtKat, scheinDiagnose.FK6006, 60);
                    AddTo(diag, FieldKey.FreitextDiagnoseKat, scheinDiagnose.FK6008, 60);
                }
            }
        }

        /// <summary>
        /// Builds the service part: one Visitendatum entry per visit key with the visit's start
        /// day, and under it one Gnr entry per service carrying its count, additional details, BSNR
        /// and LANR.
        /// </summary>
        private void Parse5000(KVKScheinContainer container, PackageData scheinData)
        {
            foreach (var leistungKvp in container.Leistung)
            {
                SubPackageData vis = NewPackage(scheinData, FieldKey.Visitendatum, leistungKvp.Key.VisitStarts.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                foreach (var leistung in leistungKvp.Value)
                {
                    SubPackageData block = NewPackage(vis, FieldKey.Gnr, leistung.FK5001);

                    // The count is written only for 2 to 99, left-padded to two digits, so 5
                    // becomes "05"; a quantity of 1 or of 100 and above writes no count.
                    if (leistung.Quantity > 1 && leistung.Quantity < 100)
                    {
                        NewPackage(block, FieldKey.AnzahlGnr, leistung.Quantity.ToString(CultureInfo.InvariantCulture).PadLeft(2, '0'));
                    }

                    // Some detail kinds are created detached with a null parent and attached after
                    // the loop in fixed parent/child pairs; if a kind occurs twice for one
                    // service, the later one overwrites the variable.
                    SubPackageData psyc1 = null;
                    SubPackageData vorhandeneGeraetschaften = null;
                    SubPackageData notfallIndikation = null;
                    SubPackageData recall = null;
                    SubPackageData mesenchymaleStammzelle = null;
                    SubPackageData artDerIntervention = null;
                    // Collect the AdditiveLaserintervention and EinfachOderMehrfachSitzung details
                    // so they can be matched by GroupPosition after the loop.
                    List<LeistungsZusatz> zusaetzeFuerGruppe = new List<LeistungsZusatz>();
                    List<LeistungsZusatz> zusaetze = new List<LeistungsZusatz>();

                    foreach (Beo.Leistungsvergabe.LeistungsZusatz gnrZusatzangaben1 in leistung.Zusatzangaben)
                    {
                        switch (gnrZusatzangaben1.Zusatzangabe)
                        {
                            case GnrZusatzangabe.UgTbsMdrTeilnehmerschaft:
                                NewPackage(block, FieldKey.UgTbsMdrTeilnehmerschaft, gnrZusatzangaben1.Zusatztext);
                                break;
                            case GnrZusatzangabe.HisAnzahlDerSitzungen:
                                NewPackage(block, FieldKey.HisAnzahlDerSitzungen, gnrZusatzangaben1.Zusatztext);
                                break;
                            case GnrZusatzangabe.FibroscanSondenTypId:
                                NewPackage(block, FieldKey.FibroscanSondenTypId, gnrZusatzangaben1.Zusatztext);
                                break;
                            case GnrZusatzangabe.KlinischeForschungszusammenatbeitMitPraxis:
                                // This detail is dropped for Scheine whose ScheinType is
                                // KVKSchein.
                                if (container.Schein.ScheinType != ScheinType.KVKSchein)
                                {
                                    NewPackage(block, FieldKey.KlinischeForschungszusammenatbeitMitPraxis, gnrZusatzangaben1.Zusatztext);
                                }
                                break;
                            case GnrZusatzangabe.Behandlungsbegruendung:
                                NewPackage(block, FieldKey.Behandlungsbegruendung, gnrZusatzangaben1.Zusatztext);
                                break;
                            case GnrZusatzangabe.HkeSitzungOhneEKG:
                                NewPackage(block, FieldKey.HkeSitzungOhneEKG, gnrZusatzangaben1.Zusatztext);
                                break;
                            case GnrZusatzangabe.MitbehandeltesFieldToStrokeSyndrom:
                                NewPackage(block, FieldKey.MitbehandeltesFieldToStrokeSyndrom, gnrZusatzangaben1.Zusatztext);
                                break;
                            case GnrZusatzangabe.AnaestIvGabeInhalNarkosemittel:
                                NewPackage(block, FieldKey.AnaestIvGabeInhalNarkosemittel, gnrZusatzangaben1.Zusatztext);
                                break;
                            case GnrZusatzangabe.Diagnoseschluessel:
                                NewPackage(block, FieldKey.Diagnoseschluessel, gnrZusatzangaben1.Zusatztext);
                                break;
                            case GnrZusatzangabe.RichtlinienPsychotherapie:
                                NewPackage(block, FieldKey.RichtlinienPsychotherapie, gnrZusatzangaben1.Zusatztext);
                                break;
                            case GnrZusatzangabe.CochlearImplantatSeitenangabe:
                                recall = NewPackage(null, FieldKey.CochlearImplantatSeitenangabe, gnrZusatzangaben1.Zusatztext);
                                break;
                            case GnrZusatzangabe.VerwendeteStammzellen:
                                mesenchymaleStammzelle = NewPackage(null, FieldKey.VerwendeteStammzellen, gnrZusatzangaben1.Zusatztext);
                                break;
                            case GnrZusatzangabe.SplittungsgruendeGnr:
                                NewPackage(block, FieldKey.SplittungsgruendeGnr, gnrZusatzangaben1.Zusatztext);
                                break;
                            case GnrZusatzangabe.ErgaenzendeLeistungsbeschreibung:
                                notfallIndikation = NewPackage(null, FieldKey.ErgaenzendeLeistungsbeschreibung, gnrZusatzangaben1.Zusatztext);
                                break;
                            case GnrZusatzangabe.SonstigerPraeanaesthesiologischerAuslöser:
                                NewPackage(block, FieldKey.SonstigerPraeanaesthesiologischerAuslöser, gnrZusatzangaben1.Zusatztext);
                                break;
                            case GnrZusatzangabe.BegruendungErgaenzendeNachbehandlung:
                                NewPackage(block, FieldKey.BegruendungErgaenzendeNachbehandlung, gnrZusatzangaben1.Zusatztext);
                                break;
                            case GnrZusatzangabe.AdditiveLaserintervention:
                                zusaetzeFuerGruppe.Add(gnrZusatzangaben1);
                                break;
                            case GnrZusatzangabe.Procedere:
                                NewPackage(block, FieldKey.Procedere, gnrZusatzangaben1.Zusatztext);
                                break;
                            case GnrZusatzangabe.EventuellerEinsatzHygieneauflagen:
                                NewPackage(block, FieldKey.EventuellerEinsatzHygieneauflagen, gnrZusatzangaben1.Zusatztext);
                                break;
                            case GnrZusatzangabe.AnaesthesiologischeGefaehrdungsklassifikationASACode:
                                // The ASA code is left-padded with zeros to three characters, so
                                // "2" becomes "002".
                                NewPackage(block, FieldKey.AnaesthesiologischeGefaehrdungsklassifikationASACode, gnrZusatzangaben1.Zusatztext.PadLeft(3, '0'));
                                break;
                            case GnrZusatzangabe.BegruendungFehlerhafteBehandlung:
                                psyc1 = NewPackage(null, FieldKey.BegruendungFehlerhafteBehandlung, gnrZusatzangaben1.Zusatztext);
                                break;
                            case GnrZusatzangabe.AdipositasperimagnaSchweregrad:
                                NewPackage(block, FieldKey.AdipositasperimagnaSchweregrad, gnrZusatzangaben1.Zusatztext);
                                break;
                            case GnrZusatzangabe.LaienanteilFallpauschaleArztKennung:
                                NewPackage(block, FieldKey.LaienanteilFallpauschaleArztKennung, gnrZusatzangaben1.Zusatztext);
                                break;
                            case GnrZusatzangabe.LaienanteilFallpauschaleArztBetrag:
                                vorhandeneGeraetschaften = NewPackage(null, FieldKey.LaienanteilFallpauschaleArztBetrag, gnrZusatzangaben1.Zusatztext);
                                break;
                            case GnrZusatzangabe.EinfachOderMehrfachSitzung:
                                zusaetze.Add(gnrZusatzangaben1);
                                break;
                            case GnrZusatzangabe.VerwendeteGeraetschaften:
                                NewPackage(block, FieldKey.VerwendeteGeraetschaften, gnrZusatzangaben1.Zusatztext);
                                break;
                            case GnrZusatzangabe.ImplantierterStimmprothesentyp:
                                artDerIntervention = NewPackage(null, FieldKey.ImplantierterStimmprothesentyp, gnrZusatzangaben1.Zusatztext);
                                break;
                            case GnrZusatzangabe.WiederholungsdatumrelevanterFaktorPzChirotherapie:
                                NewPackage(block, FieldKey.WiederholungsdatumrelevanterFaktorPzChirotherapie, gnrZusatzangaben1.Zusatztext);
                                break;
                        }
                    }
                    // The ErgaenzendeLeistungsbeschreibung entry is attached to the service; the
                    // BegruendungFehlerhafteBehandlung text is split into chunks of 60 and nested
                    // under it only when both exist, so a lone psyc1 is not written.
                    if (notfallIndikation != null)
                    {
                        block.SubPackages.AddLast(notfallIndikation);
                    }
                    if (psyc1 != null && notfallIndikation != null)
                    {
                        List<SubPackageData> psychotherapieSubsList = this.SplitSubPackageDataInChunks(psyc1, 60);
                        foreach (SubPackageData psyc in psychotherapieSubsList)
                        {
                            notfallIndikation.SubPackages.AddLast(psyc);
                        }
                    }
                    // Same pairing: the LaienanteilFallpauschaleArztBetrag entry goes under the
                    // service and the CochlearImplantatSeitenangabe entry goes under it only when
                    // both are present.
                    if (vorhandeneGeraetschaften != null)
                    {
                        block.SubPackages.AddLast(vorhandeneGeraetschaften);
                    }
                    if (recall != null && vorhandeneGeraetschaften != null)
                    {
                        vorhandeneGeraetschaften.SubPackages.AddLast(recall);
                    }
                    // Third pairing: ImplantierterStimmprothesentyp under the service,
                    // VerwendeteStammzellen nested under it only when both are present.
                    if (artDerIntervention != null)
                    {
                        block.SubPackages.AddLast(artDerIntervention);
                    }
                    if (mesenchymaleStammzelle != null && artDerIntervention != null)
                    {
                        artDerIntervention.SubPackages.AddLast(mesenchymaleStammzelle);
                    }
                    // Each group detail gets at most one partner with the same GroupPosition; the
                    // partner is removed once used, so with group details at positions 1 and 1 and
                    // partners at 1 and 1, each group detail receives a different partner.
                    // Partners without a matching group detail are not written.
                    foreach (LeistungsZusatz gruppenzusatz in zusaetzeFuerGruppe)
                    {
                        SubPackageData pack = NewPackage(block, FieldKey.AdditiveComputergestNavigation, gruppenzusatz.Zusatztext);
                        for (int zaehler = 0; zaehler < zusaetze.Count; zaehler++)
                        {
                            if (gruppenzusatz.GroupPosition == zusaetze[zaehler].GroupPosition)
                            {
                                NewPackage(pack, FieldKey.AdditiveComputergestNavigationKennzeichen, zusaetze[zaehler].Zusatztext);
                                zusaetze.RemoveAt(zaehler);
                                break;
                            }
                        }
                    }
                    // The service BSNR is the one stored with the service when set, otherwise the
                    // current cost center's BSNR.
                    string bsnr;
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
                    NewPackage(block, FieldKey.LeistungenBSNR, bsnr);
                    NewPackage(block, FieldKey.LeistungenLANR, leistung.Lanr);
                }
            }
        }

        /// <summary>
        /// Schein header fields: quarter, card and payer data, fee schedule, billing area and
        /// subgroup, with optional fields omitted when empty, unset or zero.
        /// </summary>
        private static void Parse4000(KVKScheinContainer container, PackageData scheinData)
        {
            NewPackage(scheinData, FieldKey.Quartal, container.Schein.FK4101.ToString(CultureInfo.InvariantCulture));
            NewPackage(scheinData, FieldKey.VersichertenartDerVk, container.KVK.VKNR);
            NewPackage(scheinData, FieldKey.KTab, KtabToString(container.Schein.FK4106));
            if (!String.IsNullOrEmpty(container.KVK.ReaderApprovalNumber))
            {
                NewPackage(scheinData, FieldKey.EGKBestaetigungsnummer, container.KVK.ReaderApprovalNumber);
            }
            if (container.KVK.LastRead.HasValue)
            {
                // LastRead is written as the EGK date field in ddMMyyyy; ValidUntil below uses
                // only month and two-digit year.
                NewPackage(scheinData, FieldKey.EGKGueltigkeitsdatum, container.KVK.LastRead.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }
            if (container.KVK.ValidUntil.HasValue)
            {
                NewPackage(scheinData, FieldKey.EGKGueltigBis, container.KVK.ValidUntil.Value.ToString("MMyy", CultureInfo.InvariantCulture));
            }
            // An IK longer than seven characters loses its first two characters, so a
            // nine-character IK becomes seven; seven characters or fewer, empty or null are passed
            // unchanged.
            var ik = container.KVK.IK;
            if (!String.IsNullOrEmpty(ik) && ik.Length > 7)
            {
                ik = ik.Substring(2);
            }
            NewPackage(scheinData, FieldKey.KostentraegerIK, ik);
            if (!String.IsNullOrEmpty(container.KVK.OldVersichertenstatus))
            {
                NewPackage(scheinData, FieldKey.AlterVersichertenstatus, container.KVK.OldVersichertenstatus);
            }
            if (!String.IsNullOrEmpty(container.KVK.Statusergaenzung))
            {
                NewPackage(scheinData, FieldKey.Versichertenstatusergaenzung, container.KVK.Statusergaenzung);
            }
            NewPackage(scheinData, FieldKey.GebuehrenordnungKennzeichen, GebOrdToString(container.Schein.FK4121));
            NewPackage(scheinData, FieldKey.AbrechnungsgebietKennzeichen, AbrechnungsGebietToString(container.Schein.FK4122));
            // PersonenKreis value 0 means none and writes no field.
            if (container.Schein.FK4123 != (Beo.ScheinManagement.PersonenKreis)0)
            {
                NewPackage(scheinData, FieldKey.PersonenkreisKennzeichen, PersonenKreisToString(container.Schein.FK4123));
            }
            if (!String.IsNullOrEmpty(container.Schein.FK4124))
            {
                NewPackage(scheinData, FieldKey.AbrechnungszusatzKennzeichen, container.Schein.FK4124);
            }
            if (container.Schein.FK4202)
            {
                NewPackage(scheinData, FieldKey.Aerztekasse, _EgkFlag);
            }
            NewPackage(scheinData, FieldKey.ScheinUnterguppeKennzeichen, ScheinSubGroupToString(container.Schein.FK4239));
        }

        /// <summary>
        /// Patient and insurance section; it throws when the membership number does not match the
        /// format required for the card type, naming the patient in the message.
        /// </summary>
        private static void Parse3000(KVKScheinContainer container, PackageData scheinData)
        {
            Beo.PatientManagement.KVK scheinKvk = container.KVK;

            String scheinId = container.Schein.ScheinId.ToString(CultureInfo.InvariantCulture);

            //KVK Nummer muss 6 bis maximal 12 Stellen haben
            const string kvkRegEx = "^\\d{6,12}$";

            //EGK Nummer muss genau 10 Stellen haben mit dem ersten Zeichen als Buchstabe
            const string egkRegEx = "^[A-Za-z]{1}\\d{9}$";

            // Patient number and Schein id are handed over as optional fields, as
            // invariant-culture strings.
            NewOptionalPackage(scheinData, FieldKey.PatientenNr, container.Patient.PatientNumber.ToString(CultureInfo.InvariantCulture));

            NewOptionalPackage(scheinData, FieldKey.RechnungsNr, scheinId);

            //<Versichertenart> <EGK Flag>
            if (scheinKvk.CardType != KVKCardType.Unknown ||
                (container.KVK.WOP != null && container.KVK.WOP.Equals(_EgkKV)))
            {
                // The written card type is the enum's numeric value minus one; a card type stored
                // as 2 is written as "1".
                Int32 kvkType = (Int32)scheinKvk.CardType;
                kvkType--;
                NewPackage(scheinData, FieldKey.KVKVersichertenartEGK, kvkType.ToString());
            }

            // Title and name affix are trimmed, and whitespace-only values are skipped.
            if (!String.IsNullOrEmpty(scheinKvk.NameAffix) && scheinKvk.NameAffix.Trim().Length > 0)
            {
                NewPackage(scheinData, FieldKey.Namenszusatz, scheinKvk.NameAffix.Trim());
            }

            //Nachname
            NewPackage(scheinData, FieldKey.Name, scheinKvk.Name);

            //Vorname
            NewPackage(scheinData, FieldKey.Vorname, scheinKvk.FirstName);

            //Geburtsdatum
            NewPackage(scheinData, FieldKey.Geburtsdatum, scheinKvk.DateOfBirth.Replace(".", String.Empty));

            if (!String.IsNullOrEmpty(scheinKvk.Title) && scheinKvk.Title.Trim().Length > 0)
            {
                NewPackage(scheinData, FieldKey.Titel, scheinKvk.Title.Trim());
            }

            // Builds "Name, FirstName", or whichever part exists, only for the error messages
            // below.
            string patientCodename = String.Empty;
            if (scheinKvk.Name != null && scheinKvk.Name.Length > 0)
            {
                patientCodename += scheinKvk.Name;
            }

            if (scheinKvk.FirstName != null && scheinKvk.FirstName.Length > 0)
            {
                if (patientCodename.Length > 0)
                    patientCodename += ", ";
                patientCodename += scheinKvk.FirstName;
            }

            // Without a membership id, only a historical KVK number of 6 to 12 digits is written.
            // With a known card type, the id must be one letter followed by nine digits, else an
            // exception is thrown, and a valid historical number is added too. With an unknown
            // card type the id itself must be 6 to 12 digits or an exception is thrown.
            if (String.IsNullOrEmpty(scheinKvk.MembershipID))
            {
                if (!string.IsNullOrEmpty(scheinKvk.HistoricalKVKNumber)
                    && System.Text.RegularExpressions.Regex.IsMatch(scheinKvk.HistoricalKVKNumber, kvkRegEx))
                {
                    NewPackage(scheinData, FieldKey.KVNummer, scheinKvk.HistoricalKVKNumber);
                }
            }
            else
            {
                if (scheinKvk.CardType != KVKCardType.Unknown)
                {
                    if (System.Text.RegularExpressions.Regex.IsMatch(scheinKvk.MembershipID, egkRegEx))
                    {
                        NewPackage(scheinData, FieldKey.EGKVersNrneu, scheinKvk.MembershipID);
                    }
                    else
                    {
                        throw new Exception(string.Format(SR.InvalidKvkMembershipFormatWithPatient, scheinKvk.MembershipID, patientCodename));
                    }
                    if (!string.IsNullOrEmpty(scheinKvk.HistoricalKVKNumber)
                        && System.Text.RegularExpressions.Regex.IsMatch(scheinKvk.HistoricalKVKNumber, kvkRegEx))
                    {
                        NewPackage(scheinData, FieldKey.KVNummer, scheinKvk.HistoricalKVKNumber);
                    }
                }
                else
                {
                    if (System.Text.RegularExpressions.Regex.IsMatch(scheinKvk.MembershipID, kvkRegEx))
                    {
                        NewPackage(scheinData, FieldKey.KVNummer, scheinKvk.MembershipID);
                    }
                    else
                    {
                        throw new Exception(string.Format(SR.InvalidKvkMembershipFormatWithPatient, scheinKvk.MembershipID, patientCodename));
                    }
                }
            }

            //Straßenanschrift
            if (!String.IsNullOrEmpty(scheinKvk.Street))
            {
                NewPackage(scheinData, FieldKey.Strasse, scheinKvk.Street);
            }

            // The ZIP substitute replaces the ZIP code only for Ktab.Kv17; otherwise ZipCode is
            // passed as is, even when empty.
            if (!string.IsNullOrEmpty(scheinKvk.ZipCodeSubstitute) && container.Schein.FK4106 == Ktab.Kv17)
            {
                NewPackage(scheinData, FieldKey.PLZ, scheinKvk.ZipCodeSubstitute);
            }
            else
                NewPackage(scheinData, FieldKey.PLZ, scheinKvk.ZipCode);
            
 
            if (!string.IsNullOrEmpty(scheinKvk.WLC))
            {
                NewPackage(scheinData, FieldKey.WLC, scheinKvk.WLC);
            }

            if (!String.IsNullOrEmpty(scheinKvk.City))
            {
                NewPackage(scheinData, FieldKey.Ort, scheinKvk.City);
            }

            // WOP is written only when it has exactly two characters.
            if (container.KVK.WOP != null && container.KVK.WOP.Length == 2)
            {
                NewPackage(scheinData, FieldKey.Wohnortkennzeichen, container.KVK.WOP);
            }

            // Only three insurant types map to status codes "1", "3" and "5"; any other type
            // writes no status field.
            switch (scheinKvk.InsurantType)
            {
                case InsurantTypes.Mitglied:
                    NewPackage(scheinData, FieldKey.VersichertenstatusKennzeichen, "1");
                    break;
                case InsurantTypes.Rentner:
                    NewPackage(scheinData, FieldKey.VersichertenstatusKennzeichen, "3");
                    break;
                case InsurantTypes.FamilienversichterterAngehoeriger:
                    NewPackage(scheinData, FieldKey.VersichertenstatusKennzeichen, "5");
                    break;
            }

            // Gender codes: male "1", female "0", X "2"; any other value writes no gender field.
            switch (container.Patient.Gender)
            {
                case GenderDef.X:
                    NewPackage(scheinData, FieldKey.GeschlechtKennzeichen, "2");
                    break;
                case GenderDef.Männlich:
                    NewPackage(scheinData, FieldKey.GeschlechtKennzeichen, "1");
                    break;
                case GenderDef.Weiblich:
                    NewPackage(scheinData, FieldKey.GeschlechtKennzeichen, "0");
                    break;
            }

            // Each insurance-holder field is added only when non-empty; the holder's birth date
            // also loses its dots.
            if (container.Schein.InsuranceHolder != null)
            {
                InsuranceHolder vnExtra = container.Schein.InsuranceHolder;
                if (!String.IsNullOrEmpty(vnExtra.NameAffix))
                {
                    NewPackage(scheinData, FieldKey.ZusatzNameVn, vnExtra.NameAffix);
                }
                if (!String.IsNullOrEmpty(vnExtra.Name))
                {
                    NewPackage(scheinData, FieldKey.NameVn, vnExtra.Name);
                }
                if (!String.IsNullOrEmpty(vnExtra.FirstName))
                {
                    NewPackage(scheinData, FieldKey.VornameVn, vnExtra.FirstName);
                }
                if (!String.IsNullOrEmpty(vnExtra.BirthDate))
                {
                    NewPackage(scheinData, FieldKey.GeburtsdatumVn, vnExtra.BirthDate.Replace(".", String.Empty));
                }
                if (!String.IsNullOrEmpty(vnExtra.Title))
                {
                    NewPackage(scheinData, FieldKey.TitleVn, vnExtra.Title);
                }
                if (!String.IsNullOrEmpty(vnExtra.Address))
                {
                    NewPackage(scheinData, FieldKey.StrassenanschriftVn, vnExtra.Address);
                }
                if (!String.IsNullOrEmpty(vnExtra.ZipCode))
                {
                    NewPackage(scheinData, FieldKey.PLZVn, vnExtra.ZipCode);
                }
                if (!String.IsNullOrEmpty(vnExtra.City))
                {
                    NewPackage(scheinData, FieldKey.OrtVn, vnExtra.City);
                }
            }
        }
    }
}
