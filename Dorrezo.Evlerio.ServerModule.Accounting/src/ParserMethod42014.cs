/*
 * Builds the record packages of a KVDT billing file: the file header and trailer, the billing
 * header and trailer, a practice block, an RV participation block and one package for each of four
 * certificate kinds. Each Parse method creates a PackageData, sets its Type and adds fields
 * through the inherited helpers NewPackage, NewOptionalPackage, AddTo and AddChunkedDataToPackage.
 * NewPackage hands back the field it creates, and passing that result as the parent of a later
 * call nests one field under another. The four certificate methods first run ParseCommonPackages,
 * which writes patient and card data, certificate and insurance data, services, diagnoses and
 * permanent diagnoses in that order, and then add the fields of their own certificate kind.
 * ParseRvsa reads beyond its arguments: it queries certificates through a DbContext and reads
 * per-practice settings from the property service; it and Parse3000 can stop the whole run with an
 * exception.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using System.ComponentModel;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.Accounting.KVDT;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Dal.RoundRobin;
using Dorrezo.Evlerio.DataExchange.Xdt;
using Dorrezo.Evlerio.DataExchange.Xdt.Enums;
using Dorrezo.Common.Data;

namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{
    /// <summary>
    /// Implements the behaviour for the KVDT version 01.04.2014
    /// </summary>
    class ParserMethod42014 : AbstractParserMethod
    {

        private const string _EgkFlag = "1";
        /// <summary>
        /// Written by Parse3000 as the carrier participant field when the card has no usable WOP
        /// value but its CDM version compares at or above "5.2.0".
        /// </summary>
        private const string _EgkKV = "00";

        /// <summary>
        /// Initializes a new instance of the <see cref="ParserMethod42014"/> class.
        /// </summary>
        /// <param name="config">The config.</param>
        /// <param name="costCenter">The cost center.</param>
        public ParserMethod42014(
            AccountingConfig config, CostCenter costCenter)
            : base(config, costCenter)
        {
        }

        /// <summary>
        /// Parses the adt9.
        /// </summary>
        /// <returns></returns>
        internal override PackageData ParseAdt9()
        {
            // The closing billing record has a type and no fields; the matching opening record is
            // the one built by ParseAdt0.
            return new PackageData
                       {
                           Type =
                               PackageDataType.
                               AbrechnungsInformation2014Ende
                       };
        }

        /// <summary>
        /// Parses the adt0.
        /// </summary>
        /// <param name="adt0Info">The adt0 info.</param>
        /// <returns></returns>
        internal override PackageData ParseAdt0(Adt0Information adt0Info)
        {
            // Copies the billing header values from adt0Info into one package, one helper call per
            // field, in the sequence below.
            var adt = new PackageData();
            adt.Type = PackageDataType.AbrechnungsInformation2014;

            NewPackage(
                adt, FieldKey.AbschlagAbrechnungsbefugnisKVNummer,
                adt0Info.KbvNumber);

            // The recipient practice number is not taken from adt0Info but derived by the
            // inherited GetEmpfaenger9102FromBSNR.
            NewPackage(
                adt, FieldKey.EmpfaengerDerMaterialValorisierungsinformationBSNR, GetEmpfaenger9102FromBSNR());

            NewPackage(
                adt, FieldKey.
                     AbrechungsrelevantMaterialDatenAbschlagValorisierungsinformation,
                adt0Info.FK9212);

            NewPackage(
                adt, FieldKey.
                BezeichnungKassenArtAbschlagAbrechnungen,
                adt0Info.Fk0102);

            NewPackage(
                adt, FieldKey.
                     BezirkskennzeichenAbschlagAbrechnung,
                adt0Info.Fk0121);

            NewPackage(
                adt, FieldKey.
                BezirksbezeichnungAbschlagAbrechnung,
                adt0Info.Fk0122);

            NewPackage(
                adt, FieldKey.
                     RegionskennzeichenAbschlagAbrechnung,
                adt0Info.Fk0123);

            NewPackage(
                adt, FieldKey.
                     RegionbezeichnungAbschlagAbrechnung,
                adt0Info.Fk0124);

            // Only Fk0125, Fk0111, Fk0131 and Fk0132 are skipped when null or empty; every other
            // field of this header goes to NewPackage whatever its value, so how an empty value is
            // handled rests with that helper.
            if (!string.IsNullOrEmpty(adt0Info.Fk0125))
            {
                NewPackage(
                    adt, FieldKey.
                         AbrechnungspraxisDerZahnaerztePraxisEmpfaengerART, adt0Info.Fk0125);
            }

            if (!string.IsNullOrEmpty(adt0Info.Fk0111))
            {
                NewPackage(
                    adt, FieldKey.
                         AbrechnungskennzeichenFuerEinenAbschlagAbrechnung,
                    adt0Info.Fk0111);
            }


            // The address list fields Fk0126 to Fk0129 are always passed on, even when adt0Info
            // leaves them empty.
            NewPackage(
                adt, FieldKey.
                     KassenartenDerAdressenListeAbschlagAbrechnung,
                adt0Info.Fk0126);

            NewPackage(
                adt, FieldKey.
                     KoerperschaftenDerAdressenListeAbschlagAbrechnung,
                adt0Info.Fk0127);

            NewPackage(
                adt, FieldKey.
                     RechtsgrundlagenDerAdressenListeAbschlagAbrechnung,
                adt0Info.Fk0128);

            NewPackage(
                adt, FieldKey.
                     GueltigkeitsbezugDerAdressenListeFuerFolgequartal,
                adt0Info.Fk0129);

            NewPackage(
                adt, FieldKey.
                     VorleistungsArtKennzeichenAbschlagAbrechnung,
                adt0Info.Fk0130);

            if (!string.IsNullOrEmpty(adt0Info.Fk0131))
            {
                NewPackage(
                    adt, FieldKey.
                         MedizinischeBegruendungDerVorleistungAbschlag,
                    adt0Info.Fk0131);
            }

            NewPackage(
                adt, FieldKey.QuartalDerAbrechnung,
                adt0Info.Fk0103);

            if (!string.IsNullOrEmpty(adt0Info.Fk0132))
            {
                NewPackage(
                    adt, FieldKey.
                         AufnahmetextDerAusgewaehltenAbschlagAbrechnung,
                    adt0Info.Fk0132);
            }

            // The status field gets the server's current date as eight digits, year, month, day
            // with no separators; the invariant culture keeps the digits independent of the thread
            // culture.
            NewPackage(
                adt, FieldKey.AbrechnungsInformationStatus1,
                DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

            // The quarter comes from the accounting configuration, not from adt0Info, and is
            // written in whatever form its ToString gives.
            NewPackage(
                adt, FieldKey.QuartalIdentVertragspartner,
                CurrentAccountingConfig.Quartal.ToString());

            // FK9250 goes through NewOptionalPackage, unlike the fields above that use NewPackage.
            NewOptionalPackage(
                adt,
                FieldKey.VersichertendatenVerarbeitungAbrechnungReduziert,
                adt0Info.FK9250);

            return adt;
        }

        /// <summary>
        /// Parses the con0.
        /// </summary>
        /// <param name="destEncodingSign">The dest encoding sign.</param>
        /// <param name="containedPackages">The contained packages.</param>
        /// <returns></returns>
        internal override PackageData ParseCon0(
            string destEncodingSign, string containedPackages)
        {
            // The file header holds three fields: the creation date, the target character set sign
            // and the list of record types, all taken as given by the caller.
            var con = new PackageData
                          {
                              Type =
                                  PackageDataType.
                                  SatzbeschreibungDateiHeader2014
                          };

            // Same eight-digit invariant date format as the billing header status field.
            NewPackage(
                con, FieldKey.ErstellungsDatumDateiHeader,
                DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

            NewPackage(
                con, FieldKey.ZielzeichensatzDateiHeader, destEncodingSign);

            NewPackage(
                con, FieldKey.
                     SatzartenDieInDieserDateiEnthaltenSind,
                containedPackages);

            return con;
        }

        /// <summary>
        /// Parses the con9.
        /// </summary>
        /// <returns></returns>
        internal override PackageData ParseCon9()
        {
            // The file trailer, like the billing trailer, carries only its type.
            return new PackageData { Type = PackageDataType.SatzbeschreibungDateiHeader2014Ende };
        }

        /// <summary>
        /// Returns null instead of a package, so any caller must handle a missing practice record
        /// for this layout.
        /// </summary>
        internal override PackageData ParsePrax()
        {
            // PRAX wird für 2014 nicht verwendet.
            return null;
        }

        /// <summary>
        /// Parses the BESA.
        /// </summary>
        /// <param name="scheine">The scheine.</param>
        /// <returns></returns>
        internal override PackageData ParseBesa(
            List<KVKScheinContainer> scheine)
        {
            // The practice and doctor group block is filled entirely by the inherited
            // ParseBSNRs0201, here called with null as its third argument.
            var besa = new PackageData();
            besa.Type = PackageDataType.BSNRUndArztgruppenInformation2014;

            ParseBSNRs0201(besa, scheine, null);

            return besa;
        }

        /// <summary>
        /// Parses the rvsa.
        /// </summary>
        /// <param name="scheine">The scheine.</param>
        /// <returns></returns>
        internal override PackageData ParseRvsa(
            List<KVKScheinContainer> scheine)
        {

            // check if any patient has an RVK
            // get bsnrs and lanrs
            var bsnrLanrs = CommonParserMethods.GetBSNRLaNr(
                CurrentCostCenter, scheine);

            // rvsa stays null unless the certificates yield at least one practice and at least one
            // billed service matches an RV certificate, so callers can get null back.
            PackageData rvsa = null;
            // With no practice and doctor pairs the method returns null without opening a database
            // context.
            if (bsnrLanrs.Count > 0)
            {
                // The context is disposed when the block ends, so both certificate queries below
                // and the property reads run while it is open.
                using (DbContext dbContext = new DbContext())
                {
                    // get all RVCertificates with KV/KK and from any cost center
                    // reason: maybe a RVK was issued to the patient
                    // and the billing user is another doctor (e.g. in the same office)
                    var kvkZz = new long[1];
                    // The first query uses cost center 0, an empty string, a fresh one-element
                    // array and DateTime.MinValue, in line with the comment above about
                    // certificates from any cost center.
                    var rvKnoten = new RoundRobinData(dbContext)
                        .GetRVCertificates(
                        0, string.Empty, kvkZz, DateTime.MinValue);

                    // Collects each GOP once; the Contains check keeps duplicates out, so gops
                    // holds as many entries as there are distinct GOPs.
                    var gops = new List<string>();
                    foreach (var rv in rvKnoten)
                    {
                        if (!gops.Contains(rv.GOP))
                        {
                            gops.Add(rv.GOP);
                        }
                    }

                    // check if at least one grouped service was performed on an RV patient
                    var hasRv = false;
                    // Stops at the first billed service whose FK5001 is one of the collected GOPs:
                    // the inner break leaves the flattened service sequence and the check below
                    // then leaves the outer loop.
                    foreach (var kvt in scheine)
                    {
                        foreach (var gop in
                            kvt.Leistung.Values.SelectMany(leistungKs => 
                            leistungKs.Where(leistung => gops.Contains(leistung.FK5001))))
                        {

                            hasRv = true;
                            break;

                        }

                        if (hasRv)
                        {
                            break;
                        }
                    }

                    // Without such a service no RV block is built at all, even when practices
                    // exist, and the method returns null.
                    if (hasRv)
                    {
                        rvsa = new PackageData();
                        rvsa.Type = PackageDataType.RvAbrechnungsInformation2014;

                        // One practice block per BSNR key, in the collection's own iteration
                        // order.
                        foreach (var bsnrLanr in bsnrLanrs)
                        {
                            var bsnr = bsnrLanr.Key;
                            // A BSNR without a cost center found for it stops the whole export
                            // with the exception below; no partial RV block is returned.
                            var cc = FindCostCenterByBSNR(bsnr);
                            if (cc == null)
                            {
                                throw new InsufficientPrivilegesException(
                                    "Der aktuelle Benutzer hat keinen Zugriff auf die benötigten Mandanten. " +
                                    "Bitte wechseln Sie den Benutzer oder ändern Sie seine Zugriffsrechte.");
                            }

                            // bsnrBlock is the parent of the participation flag, which in turn is
                            // the parent of all material and position fields of this practice.
                            var bsnrBlock = NewPackage(
                                rvsa, FieldKey.RvBsnrDerAbrechnendenPraxis,
                                bsnrLanr.Key);
                            // Settings are read per cost center from the "/RoundRobin/" path, so
                            // two practices can carry different participation, unit use and
                            // material flags.
                            var pc =
                                PropertyServiceProvider.PropertyService.
                                GetPropertyContainer(
                                    cc.ID,
                                    UncPathHelper.BuildDbsUncPath(
                                        "/RoundRobin/"),
                                    true);

                            // Missing settings fall back to no participation, unit use 0 and an
                            // empty material list.
                            var rvbeteiligung =
                                pc.GetBoolean("RV_Participation", false);

                            var rvUnitUse =
                                pc.GetInt64("RV_UnitUse", 0);

                            var materialsString = pc.GetString(
                                "RV_Materials", string.Empty);

                            // The material flags are '|'-separated and indexed by MaterialID - 1. An
                            // empty setting gives a single empty entry, which never equals "1".
                            var materials = materialsString.Split('|');

                            // Participation writes the flag "1" and the material details;
                            // non-participation writes only the flag "0" further down.
                            if (rvbeteiligung)
                            {
                                var teilnahme = NewPackage(
                                    bsnrBlock, FieldKey.RvKZTeilnahmeAnRoundRobin, "1");

                                // get all materials, also deleted ones,
                                // but only once;
                                // but doctors can work with devices which are no longer
                                // used but still needed in older documents
                                var materialZz = new long[1];
                                // The second query filters by this cost center's ID; the other
                                // arguments match the first query.
                                var rvMaterial = new RoundRobinData(dbContext)
                                    .GetRVCertificates(
                                    cc.ID, string.Empty, materialZz,
                                    DateTime.MinValue);

                                // A participating practice with no certificates gets only the flag
                                // "1" and no children.
                                if (rvMaterial != null && rvMaterial.Count > 0)
                                {
                                    // Unit use 0 writes the average field as "0" with no material
                                    // children; any other value writes it with that value and
                                    // attaches the enabled materials below it.
                                    if (rvUnitUse == 0)
                                    {
                                        NewPackage(
                                            teilnahme,
                                            FieldKey.RvGebuehrRundenAnteilPartnerDurchnitt,
                                            rvUnitUse.ToString());
                                    }
                                    else
                                    {
                                        var materialBlock = NewPackage(
                                            teilnahme,
                                            FieldKey.RvGebuehrRundenAnteilPartnerDurchnitt,
                                            rvUnitUse.ToString());

                                        // Adds one child for each certificate of Typ 2 whose
                                        // material flag is set.
                                        for (var p = 0; p < rvMaterial.Count; p++)
                                        {
                                            // Flags are matched by position: with RV_Materials
                                            // "1|0|1", MaterialID 1 and 3 pass, 2 fails on "0",
                                            // and 4 fails because it exceeds the three entries;
                                            // the length test runs first, so the lookup is not
                                            // reached for an ID past the end.
                                            if (rvMaterial[p].Typ == 2 && rvMaterial[p].MaterialID <= materials.Length && materials[rvMaterial[p].MaterialID - 1] == "1")
                                            {
                                                // Nests two levels: the unit type field under the
                                                // average field, and the certificate's Manufacturer
                                                // value under the unit type field.
                                                NewPackage(
                                                    NewPackage(materialBlock,
                                                               FieldKey.
                                                                   RvUnittypID,
                                                               rvMaterial[p].
                                                                   Unittyp),
                                                    FieldKey.
                                                        RvDurchschnittsWertMaterial,
                                                    rvMaterial[p].
                                                        Manufacturer);
                                            }
                                        }
                                    }

                                    // Unlike the material loop above, every certificate gets a
                                    // position entry here; only the type value written under it
                                    // depends on the flags.
                                    for (var j = 0; j < rvMaterial.Count; j++)
                                    {
                                        var rvTyp = 0L;
                                            //Typ == 1: Materialkosten, andernfalls Leistung via GOP
                                        if (rvMaterial[j].MaterialID <= materials.Length && materials[rvMaterial[j].MaterialID - 1] == "1")
                                        {
                                            // The type written is 0 for a disabled material, 0 for
                                            // an enabled Typ 2 when unit use is 0, and the
                                            // certificate's own Typ otherwise; for example an
                                            // enabled Typ 2 with unit use 5 gives "2", and an
                                            // enabled Typ 1 gives "1".
                                            if (rvUnitUse == 0 &&
                                                rvMaterial[j].Typ == 2)
                                            {
                                                rvTyp = 0;
                                            }
                                            else
                                            {
                                                rvTyp = rvMaterial[j].Typ;
                                            }
                                        }

                                        // AnalytID becomes the position field and the computed
                                        // type is nested as its only child.
                                        NewPackage(
                                            NewPackage(
                                                teilnahme,
                                                FieldKey.
                                                    RvPositionenDesLeistungsverzeichnisn,
                                                rvMaterial[j].AnalytID), FieldKey.RvTypDerLeistungsAenderung, rvTyp.ToString());
                                    }
                                }
                            }
                            else
                            {
                                NewPackage(
                                    bsnrBlock, FieldKey.
                                               RvKZTeilnahmeAnRoundRobin,
                                    "0");
                            }
                        }
                    }
                }
            }

            return rvsa;
        }

        /// <summary>
        /// Parses the container.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <returns></returns>
        internal override PackageData Parse0104(
            KVKScheinContainer container)
        {
            // The emergency certificate package starts with the shared patient, certificate,
            // service and diagnosis fields.
            var data104 = new PackageData();

            ParseCommonPackages(container, data104);

            // The type is set after the common fields are written, so ParseCommonPackages never
            // sees it.
            data104.Type = PackageDataType.NotfallSchein;

            // The cast gives null for any other certificate class; in that case only the common
            // fields are returned.
            var notfallSchein = container.Schein as NotfallSchein;
            if (notfallSchein != null)
            {
                // The validity field needs both dates; it joins them into sixteen digits, the
                // start date followed by the end date, each eight digits.
                if (notfallSchein.FK4125Von.HasValue &&
                    notfallSchein.FK4125Bis.HasValue)
                {
                    NewPackage(
                        data104, FieldKey.ScheinGueltigkeitBis,
                        notfallSchein.FK4125Von.Value.ToString(
                            "yyyyMMdd", CultureInfo.InvariantCulture) +
                        notfallSchein.FK4125Bis.Value.ToString(
                            "yyyyMMdd", CultureInfo.InvariantCulture));
                }
            }

            if (notfallSchein == null)
            {
                return data104;
            }

            // The accident referral flag and the cost carrier key are written only for an actual
            // emergency certificate.
            NewOptionalPackage(
                data104, FieldKey.
                         KennzeichenUeberweisungUnfall,
                notfallSchein.FK4126);

            NewPackage(
                data104, FieldKey.
                         SchluesselDesKostentraegers,
                notfallSchein.FK4243);

            return data104;
        }

        /// <summary>
        /// Parses the container.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <returns></returns>
        internal override PackageData Parse0103(
            KVKScheinContainer container)
        {
            // Builds the package for in-patient treatment by a contracted hospital doctor.
            var data103 = new PackageData();

            ParseCommonPackages(container, data103);

            data103.Type = PackageDataType.BelegaerztlicheBehandlung;

            var bBehandlung = container.Schein as
                BelegaerztlicheBehandlung;

            // The certificate's creation date is written as the start of treatment for any
            // certificate class, before the type cast is checked.
            NewPackage(
                data103, FieldKey.
                         BehandlungsbeginnDesBelegarztverfahrens,
                container.Schein.CreationDate.ToString(
                    "yyyyMMdd", CultureInfo.InvariantCulture));

            // The accident referral flag needs the cast to succeed, but the delivery date below
            // does not.
            if (bBehandlung != null)
                NewOptionalPackage(
                    data103, FieldKey.
                             KennzeichenUeberweisungUnfall,
                    bBehandlung.FK4126);

            // The delivery date comes from the patient record, so it is written even when the
            // certificate is not of the expected class.
            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(
                    data103, FieldKey.
                             EntbindungsDatum,
                    container.Patient.DayOfDelivery.Value.
                        ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            // From here on every field reads from bBehandlung, so a certificate of another class
            // ends with the fields above.
            if (bBehandlung == null)
            {
                return data103;
            }


            // For this subgroup the provider, place, address and referral fields are written
            // unconditionally; for any other subgroup the provider fields are left out and the
            // referral pair only appears when FK4218 has text.
            if (bBehandlung.FK4239 ==
                ScheinUntergruppe.TAETIGKEITSBERICHT_BEIM_H_VERSORGUNG)
            {
                AddTo(
                    data103, FieldKey.AbweichenderLeistungserbringer,
                    bBehandlung.FK4205, 60);

                AddTo(
                    data103, FieldKey.
                             OrtDesLeistungserbringers,
                    bBehandlung.FK4207, 60);

                AddTo(
                    data103, FieldKey.Anschrift1DesLeistungserbringers,
                    bBehandlung.FK4208, 60);

                // The referral source FK4242 is nested under the referral flag FK4218, so it only
                // ever appears together with that flag.
                NewPackage(
                    NewPackage(
                        data103, FieldKey.
                                 KennzeichenVertragsarztWeitereinweisung,
                        bBehandlung.FK4218), FieldKey.EinweisungInBelegVon,
                    bBehandlung.FK4242);
            }
            else
            {
                if (!string.IsNullOrEmpty(bBehandlung.FK4218))
                {
                    NewPackage(
                        NewPackage(
                            data103, FieldKey.
                                     KennzeichenVertragsarztWeitereinweisung,
                            bBehandlung.FK4218), FieldKey.EinweisungInBelegVon,
                        bBehandlung.FK4242);
                }
            }

            // Each entry of FK4233 gives one discharge field of sixteen digits, its start date
            // followed by its end date.
            foreach (FK4233 fk4233 in bBehandlung.FK4233)
            {
                NewPackage(
                    data103, FieldKey.Entlassschein,
                    fk4233.FK4233Von.ToString(
                        "yyyyMMdd",
                        CultureInfo.InvariantCulture) +
                    fk4233.FK4233Bis.ToString(
                        "yyyyMMdd",
                        CultureInfo.InvariantCulture));
            }

            // A set FK4204 adds the school accident flag "1".
            if (bBehandlung != null && bBehandlung.FK4204)
            {
                NewPackage(
                    data103, FieldKey.
                             SchulUnfall,
                    "1");
            }

            return data103;
        }

        /// <summary>
        /// Parses the container.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <returns></returns>
        internal override PackageData Parse0102(
            KVKScheinContainer container)
        {
            // Builds the referral certificate package; the local name data103 is reused from the
            // other certificate methods.
            var data103 = new PackageData();

            ParseCommonPackages(container, data103);
            data103.Type = PackageDataType.Ueberweisung;

            // As in Parse0103, the creation date is written as the start of treatment for any
            // certificate class.
            NewPackage(
                data103, FieldKey.
                         BehandlungsbeginnDesBelegarztverfahrens,
                container.Schein.CreationDate.ToString(
                    "yyyyMMdd", CultureInfo.InvariantCulture));

            var uSchein = container.Schein as Ueberweisung;

            if (uSchein != null)
            {
                // The validity field is written only when both dates are set, joined start then
                // end into sixteen digits.
                if (uSchein.FK4125Von.HasValue &&
                    uSchein.FK4125Bis.HasValue)
                {
                    NewPackage(
                        data103, FieldKey.ScheinGueltigkeitBis,
                        uSchein.FK4125Von.Value.ToString(
                            "yyyyMMdd", CultureInfo.InvariantCulture) +
                        uSchein.FK4125Bis.Value.ToString(
                            "yyyyMMdd", CultureInfo.InvariantCulture));
                }
            }

            if (uSchein != null)
                NewOptionalPackage(
                    data103, FieldKey.
                             KennzeichenUeberweisungUnfall,
                    uSchein.FK4126);

            // The delivery date is independent of the certificate class and is written before the
            // class check below.
            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(
                    data103, FieldKey.EntbindungsDatum,
                    container.Patient.DayOfDelivery.Value.ToString(
                        "yyyyMMdd", CultureInfo.InvariantCulture));
            }

            // Every later field reads uSchein, so other certificate classes stop after the common
            // and date fields.
            if (uSchein == null)
            {
                return data103;
            }

            // Both named subgroups write the provider FK4205 even when it is null and add place
            // and address only when set; every other subgroup adds each of the three fields only
            // when it is not null.
            if (uSchein.FK4239 == ScheinUntergruppe.UEBERWEISUNG_NACH_H_VERSORGUNGSGESETZ)
            {
                AddTo(
                    data103, FieldKey.
                             AbweichenderLeistungserbringer,
                    uSchein.FK4205, 60);


                if (uSchein.FK4207 != null)
                {
                    AddTo(
                        data103, FieldKey.
                                 OrtDesLeistungserbringers,
                        uSchein.FK4207, 60);
                }

                if (uSchein.FK4208 != null)
                {
                    AddTo(
                        data103, FieldKey.
                                 Anschrift1DesLeistungserbringers,
                        uSchein.FK4208, 60);
                }
            }
            else if (uSchein.FK4239 ==
                      ScheinUntergruppe.UEBERWEISUNG_BEHANDLUNGSBED_BG_6_SGBVII)
            {
                AddTo(
                    data103, FieldKey.AbweichenderLeistungserbringer,
                    uSchein.FK4205, 60);


                if (uSchein.FK4207 != null)
                {
                    AddTo(
                        data103, FieldKey.
                                 OrtDesLeistungserbringers,
                        uSchein.FK4207, 60);
                }

                if (uSchein.FK4208 != null)
                {
                    AddTo(
                        data103, FieldKey.
                                 Anschrift1DesLeistungserbringers,
                        uSchein.FK4208, 60);
                }
            }
            else
            {
                if (uSchein.FK4205 != null)
                {
                    AddTo(
                        data103, FieldKey.
                                 AbweichenderLeistungserbringer,
                        uSchein.FK4205, 60);
                }

                if (uSchein.FK4207 != null)
                {
                    AddTo(
                        data103, FieldKey.
                                 OrtDesLeistungserbringers,
                        uSchein.FK4207, 60);
                }

                if (uSchein.FK4208 != null)
                {
                    AddTo(
                        data103, FieldKey.
                                 Anschrift1DesLeistungserbringers,
                        uSchein.FK4208, 60);
                }
            }

            // With text in FK4218 the referral flag is written with the hospital referral source
            // nested under it; otherwise the IK number FK4219 of the referred provider is written
            // instead, whatever its value.
            if (!string.IsNullOrEmpty(uSchein.FK4218))
            {
                NewPackage(
                    NewPackage(
                        data103, FieldKey.
                                 KennzeichenVertragsarztWeitereinweisung,
                        uSchein.FK4218), FieldKey.EinweisungInKrankenhausVon,
                    uSchein.FK4242);
            }
            else
            {
                NewPackage(
                    data103, FieldKey.VeranlassterLeistungserbringerIKNummer,
                    uSchein.FK4219);
            }

            // The provider kind is optional and depends only on FK4220 having text.
            if (!string.IsNullOrEmpty(uSchein.FK4220))
            {
                NewPackage(
                    data103, FieldKey.Leistungserbringerart,
                    uSchein.FK4220);
            }

            // The further treatment code and the fields below it are written only for the two BG
            // referral subgroups.
            if (uSchein.FK4239 ==
                    ScheinUntergruppe.UEBERWEISUNG_BEHANDLUNGSBED_BG_6_SGBVII ||
                uSchein.FK4239 ==
                    ScheinUntergruppe.UEBERWEISUNG_BG_HEILBEHANDLUNG_ART_1)
            {
                // The referral kind picks the code: Mitbehandlung gives "4", Konsil "1",
                // Weiterbildung "2"; any kind not listed writes no code.
                switch (uSchein.FK4221)
                {
                    case UeberweisungsArt.Mitbehandlung:
                        NewPackage(
                            data103, FieldKey.WeitereBehandlung, "4");
                        break;
                    case UeberweisungsArt.Konsil:
                        NewPackage(
                            data103, FieldKey.WeitereBehandlung, "1");
                        break;
                    case UeberweisungsArt.Weiterbildung:
                        NewPackage(
                            data103, FieldKey.WeitereBehandlung, "2");
                        break;
                    case UeberweisungsArt.Organisationsleistung:
                        // Organisationsleistung gives "1" for the ART_1 subgroup and "3" for the
                        // other BG subgroup.
                        if (uSchein.FK4239 ==
                            ScheinUntergruppe.UEBERWEISUNG_BG_HEILBEHANDLUNG_ART_1)
                        {
                            NewPackage(
                                data103, FieldKey.WeitereBehandlung, "1");
                        }
                        else
                        {
                            NewPackage(
                                data103, FieldKey.WeitereBehandlung, "3");
                        }
                        break;
                }

                // The specialist FK4217 carries the specialist kind FK4241 as its child, so FK4241
                // alone is never written.
                if (!string.IsNullOrEmpty(uSchein.FK4217))
                {
                    NewPackage(
                        NewPackage(
                            data103, FieldKey.WeitereBehandlungDurchDenFacharzt,
                            uSchein.FK4217), FieldKey.LeistungserbringerArtDesFacharztes,
                        uSchein.FK4241);
                }

                // Treatment by third parties is added only when FK4229 has text.
                if (!string.IsNullOrEmpty(uSchein.FK4229))
                {
                    NewPackage(
                        data103, FieldKey.BehandlungenDurchDritte,
                        uSchein.FK4229);
                }
            }

            // FK4234 switches on the psychotherapy block built from the approval dates in FK4235.
            if (uSchein.FK4234)
            {
                ParsePsychoTherapy(uSchein.FK4235, data103);
            }

            // A set FK4204 adds the school accident flag "1" after every other referral field.
            if (uSchein != null && uSchein.FK4204)
            {
                NewPackage(
                    data103, FieldKey.
                             SchulUnfall,
                    "1");
            }

            return data103;
        }

        /// <summary>
        /// Parses the container.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <returns></returns>
        internal override PackageData Parse0101(
            KVKScheinContainer container)
        {
            // Builds the out-patient certificate package; its steps follow the same pattern as
            // Parse0102 without the referral fields.
            var data103 = new PackageData();

            ParseCommonPackages(container, data103);

            data103.Type = PackageDataType.AmbulanteBehandlung;

            // The creation date is written as the start of treatment for any certificate class.
            NewPackage(
                data103, FieldKey.
                         BehandlungsbeginnDesBelegarztverfahrens,
                container.Schein.CreationDate.ToString(
                    "yyyyMMdd", CultureInfo.InvariantCulture));

            var abSchein = container.Schein as AmbulanteBehandlung;

            if (abSchein != null)
            {
                // Both dates must be present; the result is start then end, sixteen digits.
                if (abSchein.FK4125Bis.HasValue &&
                    abSchein.FK4125Von.HasValue)
                {
                    NewPackage(
                        data103, FieldKey.ScheinGueltigkeitBis,
                        abSchein.FK4125Von.Value.ToString(
                            "yyyyMMdd", CultureInfo.InvariantCulture) +
                        abSchein.FK4125Bis.Value.ToString(
                            "yyyyMMdd", CultureInfo.InvariantCulture));
                }
            }

            if (abSchein != null)
                NewOptionalPackage(
                    data103, FieldKey.
                             KennzeichenUeberweisungUnfall,
                    abSchein.FK4126);

            // The delivery date is written from the patient record whatever the certificate class.
            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(
                    data103, FieldKey.
                             EntbindungsDatum,
                    container.Patient.DayOfDelivery.Value.ToString(
                        "yyyyMMdd", CultureInfo.InvariantCulture));
            }

            // Each of the three flags below needs the cast to succeed and its own boolean to be
            // set.
            if (abSchein != null && abSchein.FK4234)
            {
                ParsePsychoTherapy(abSchein.FK4235, data103);
            }

            // A set FK4236 adds the field OegDgsGenital with "1".
            if (abSchein != null && abSchein.FK4236)
            {
                NewPackage(
                    data103, FieldKey.
                             OegDgsGenital,
                    "1");
            }

            if (abSchein != null && abSchein.FK4204)
            {
                NewPackage(
                    data103, FieldKey.
                             SchulUnfall,
                    "1");
            }

            return data103;
        }

        /// <summary>
        /// Parses the psycho therapy.
        /// </summary>
        /// <param name="anerkennungsBescheidDatums">The anerkennungs bescheid datums.</param>
        /// <param name="scheinData">The schein data.</param>
        protected override void ParsePsychoTherapy(BindingList<FK4235> anerkennungsBescheidDatums, PackageData scheinData)
        {
            // The catalogue field "1" is written as soon as this method runs, even when the list
            // of approval dates is empty, and all approvals hang below it.
            var psychoTherapieBlock =
                    NewPackage(
                        scheinData, FieldKey.KatalogPsychotherapie,
                        "1");

            // Each approval date becomes one child of the catalogue block, in list order.
            foreach (var anerkennungsBescheidDatum in anerkennungsBescheidDatums)
            {
                var psych =
                    NewPackage(
                        psychoTherapieBlock,
                        FieldKey.
                            DatumAnerkennungsbescheidKassenantrag,
                        anerkennungsBescheidDatum.FK4235Value.ToString(
                            "yyyyMMdd", CultureInfo.InvariantCulture));

                // The date of the last application is optional and nested under its own approval
                // date.
                if (anerkennungsBescheidDatum.FK4247 != null)
                {
                    NewPackage(
                        psych,
                        FieldKey.
                            DatumLetzterAntragBegutachterverfahren,
                        anerkennungsBescheidDatum.FK4247.Value.ToString(
                            "yyyyMMdd", CultureInfo.InvariantCulture));
                }

                // The inherited ParseBewilligteLeistung adds the approved services under the same
                // approval entry, after the optional date.
                ParseBewilligteLeistung(anerkennungsBescheidDatum, psych);
            }

        }

        /// <summary>
        /// Parses the common packages.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="scheinData">The schein data.</param>
        private void ParseCommonPackages(KVKScheinContainer container, PackageData scheinData)
        {
            // The AKR flag of the current cost center decides whether all diagnoses or only
            // billing relevant ones are exported; the cast assumes CurrentCostCenter is a
            // CostCenterBase.
            var aKRAktiv = ((CostCenterBase)CurrentCostCenter).AKR_Aktiv;

            // The five sections run in a fixed sequence: patient and card, certificate and
            // insurance, services, diagnoses, permanent diagnoses.
            Parse3000(container, scheinData);
            Parse4000(container, scheinData);
            Parse5000(container, scheinData);
            Parse6000(container, scheinData, aKRAktiv);
            Parse3670(container, scheinData, aKRAktiv);
        }

        /// <summary>
        /// Parses the 3670.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="scheinData">The schein data.</param>
        /// <param name="aKrAktiv">if set to <c>true</c> [a kr aktiv].</param>
        private static void Parse3670(KVKScheinContainer container, PackageData scheinData, bool aKrAktiv)
        {
            // With AKR off every permanent diagnosis is written; with AKR on only those marked
            // billing relevant.
            foreach (var permanentDiagnosen in container.PermanentDiagnoses)
            {
                if (!aKrAktiv || permanentDiagnosen.IsAbrechnungsrelevant)
                {
                    // The diagnosis code opens a block, and all further details of that diagnosis
                    // are nested under it.
                    var diagnosenBlock = NewPackage(
                        scheinData, FieldKey.Dauerdiagnoseschluessel,
                        permanentDiagnosen.PermanentDiagnosis.FK3673);

                    // Sureness is always written for permanent diagnoses, with no NotDefined check
                    // as in Parse6000.
                    NewPackage(
                        diagnosenBlock,
                        FieldKey.DauerdiagnoseSicherheitskennzeichen,
                        DiagnosticSurenessToString(permanentDiagnosen.FK3674));

                    // Side localisation is written only when it is set to something other than
                    // NotDefined.
                    if (permanentDiagnosen.FK3675 != SideLocalization.NotDefined)
                    {
                        NewPackage(
                            diagnosenBlock, FieldKey.
                                            DauerdiagnoseSeitenlokalisationskennzeichen,
                            SideLocalizationToString(
                                permanentDiagnosen.FK3675));
                    }

                    // The notified and confirmed texts go through AddTo with 60 as its limit
                    // argument.
                    AddTo(
                        diagnosenBlock,
                        FieldKey.DauerdiagnoseMitgeteilt,
                        permanentDiagnosen.FK3676, 60);

                    AddTo(
                        diagnosenBlock,
                        FieldKey.DauerDiagnoseGesichert,
                        permanentDiagnosen.FK3677, 60);
                }
            }
        }

        /// <summary>
        /// Parses the 6000.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="scheinData">The schein data.</param>
        /// <param name="aKrAktiv">if set to <c>true</c> [a kr aktiv].</param>
        private static void Parse6000(KVKScheinContainer container, PackageData scheinData, bool aKrAktiv)
        {
            // Applies the same AKR filter as the permanent diagnoses.
            foreach (var diagnosen in container.Diagnoses)
            {
                if (!aKrAktiv || diagnosen.IsAbrechnungsrelevant)
                {
                    // The code comes from the diagnosis attached to the custom diagnosis, and all
                    // further fields of this diagnosis nest below it.
                    var diagnosenBlock = NewPackage(scheinData, FieldKey.Diagnoseschluessel, diagnosen.CustomDiagnosis.Diagnosis.FK6001);

                    // Sureness is skipped both for NotDefined and for a value not declared in the
                    // enum, so an out-of-range integer cast to DiagnosticSureness writes nothing.
                    if ((diagnosen.FK6003 != DiagnosticSureness.NotDefined) && Enum.IsDefined(typeof(DiagnosticSureness), diagnosen.FK6003))
                    {
                        NewPackage(diagnosenBlock, FieldKey.DiagnoseSicherheitskennzeichen,
                                    DiagnosticSurenessToString(diagnosen.FK6003));
                    }

                    // Side localisation is written only when set.
                    if (diagnosen.FK6004 != SideLocalization.NotDefined)
                    {
                        NewPackage(
                            diagnosenBlock, FieldKey.
                                            DiagnoseSeitenlokalisationskennzeichen,
                            SideLocalizationToString(diagnosen.FK6004));
                    }

                    // The notified text and the explanation go through AddTo with limit 60, in
                    // that sequence.
                    AddTo(diagnosenBlock, FieldKey.DiagnoseMitgeteilt, diagnosen.FK6006, 60);
                    AddTo(diagnosenBlock, FieldKey.DiagnoseGesichertErLaeuterung, diagnosen.FK6008, 60);

                }
            }
        }

        /// <summary>
        /// Parses the 5000.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="scheinData">The schein data.</param>
        private void Parse5000(KVKScheinContainer container, PackageData scheinData)
        {
            // Each visit key in the service dictionary gives one date field, and all services of
            // that visit are nested under it.
            foreach (var patientVisit in container.Leistung.Keys)
            {
                // The visit start is written as eight digits in the invariant culture.
                var leistungArt =
                    NewPackage(scheinData,
                               FieldKey.DatumDesGleistungstages,
                               patientVisit.VisitStarts.
                                   ToString("yyyyMMdd",
                                            CultureInfo.InvariantCulture));

                foreach (var l in container.Leistung[patientVisit])
                {
                    // Each service opens a block keyed by its GOP; all of its additional fields
                    // are nested under this block.
                    var leistungsBlock = NewPackage(
                        leistungArt, FieldKey.Gebuehrenordnungsposition,
                        l.FK5001);

                    // Only quantities from 2 to 99 are written, padded to two digits: 3 gives "03"
                    // and 12 stays "12"; a quantity of 1 or of 100 and more writes no count.
                    if ((l.Quantity > 1) && (l.Quantity < 100))
                    {
                        NewPackage(
                            leistungsBlock,
                            FieldKey.
                                HaeufigkeitDerLeistungserbringungAnGleichenTag,
                            l.Quantity.
                                ToString(CultureInfo.InvariantCulture).
                                PadLeft(2, '0'));
                    }

                    // These blocks are created detached, with a null parent, while the additional
                    // entries are scanned, and are attached to the service block only after the
                    // scan, in a fixed sequence regardless of the entries' order.
                    SubPackageData zusatzblock1 = null; // 5020
                    SubPackageData zusatzblock2 = null; // 5021
                    SubPackageData zusatzblock3 = null; // 5042
                    SubPackageData zusatzblock4 = null; // 5043
                    SubPackageData zusatzblock5 = null; // 5012    
                    SubPackageData zusatzblock6 = null; // 5011    
                    // Related service IDs and secondary record IDs are collected first and paired
                    // by group position after the scan.
                    var bezLeistung =
                        new List<LeistungsZusatz>();
                    var bezLeistungGrp =
                        new List<LeistungsZusatz>();
                    SubPackageData zusatzGrp1 = null; // 5070
                    SubPackageData zusatzGrp2 = null; // 5072
                    SubPackageData zusatzGrp3 = null; // 5071
                    SubPackageData zusatzGrp4 = null; // 5073

                    // GetAllZusatztexteForZusatz gathers the texts of one kind from the service's
                    // additional entries; a null, empty or all-blank result is skipped here and
                    // for each kind below.
                    string text;
                    // 5011
                    text = GetAllZusatztexteForZusatz(
                        GnrZusatzangabe.
                            Arztnummer_fuer_den_Ueb,
                        l.Zusatzangaben);
                    if (!string.IsNullOrEmpty(text) && 
                        !string.IsNullOrEmpty(text.Trim()))
                    {
                        // The doctor number block is kept aside and only written as a child of the
                        // frequency block (zusatzblock5); without that block it never reaches the
                        // output.
                        zusatzblock6 =
                            NewPackage(
                                null,
                                FieldKey.
                                    ArztnummerFuerDenUeberweisungsempfaenger,
                                text);
                    }

                    // 5015
                    text = GetAllZusatztexteForZusatz(
                        GnrZusatzangabe.
                            Anzahl_zusaetzlicher_diagnostisch_oder_therapeutischer_Maßnahmen,
                        l.Zusatzangaben);
                    if (!string.IsNullOrEmpty(text) &&
                        !string.IsNullOrEmpty(text.Trim()))
                    {
                        // AddChunkedDataToPackage receives the text with 60 as its length
                        // argument.
                        AddChunkedDataToPackage(
                            leistungsBlock,
                            FieldKey.Anzahl_zusaetzlicher_diagnostisch_oder_therapeutischer_Maßnahmen,
                            text, 60);
                    }

                    // 5016
                    text = GetAllZusatztexteForZusatz(
                        GnrZusatzangabe.
                            Anzahl_Messverfahren,
                        l.Zusatzangaben);
                    if (!string.IsNullOrEmpty(text) &&
                        !string.IsNullOrEmpty(text.Trim()))
                    {
                        AddChunkedDataToPackage(
                            leistungsBlock,
                            FieldKey.
                                Anzahl_Messverfahren,
                            text, 60);
                    }


                    // 5009
                    text = GetAllZusatztexteForZusatz(
                        GnrZusatzangabe.Mehrkosten_zB_fuer_Zusatz_oder_Ersatzgeraete,
                        l.Zusatzangaben);
                    if (!string.IsNullOrEmpty(text) &&
                        !string.IsNullOrEmpty(text.Trim()))
                    {
                        AddChunkedDataToPackage(
                            leistungsBlock,
                            FieldKey.
                                PersoenlicheMehrkostenzusatzvereinbarung,
                            text, 60);
                    }

                    // 5038
                    text = GetAllZusatztexteForZusatz(
                            GnrZusatzangabe.MitTeilungImWuerdigungsfalldieErbringung,
                            l.Zusatzangaben);
                    if (!string.IsNullOrEmpty(text) &&
                        !string.IsNullOrEmpty(text.Trim()))
                    {
                        AddChunkedDataToPackage(
                            leistungsBlock,
                            FieldKey.
                                MitteilungErbringungUnwirtschaftlicherLeistungen,
                            text, 60);
                    }


                    // 5072
                    text = GetAllZusatztexteForZusatz(
                        GnrZusatzangabe.
                            ZRZahlDerZusaetzlich,
                        l.Zusatzangaben);
                    // The ZR count text is held and later nested under the external ID block
                    // (zusatzGrp1); without that block it is dropped.
                    if (!string.IsNullOrEmpty(text) &&
                        !string.IsNullOrEmpty(text.Trim()))
                    {
                        zusatzGrp2 =
                            NewPackage(
                                null,
                                FieldKey.
                                    LeistungsergaenzendeInformationZR,
                                text);
                    }

                    // 5073
                    text = GetAllZusatztexteForZusatz(
                                GnrZusatzangabe.
                                    ZRInhaltDerZusaetzlich,
                        l.Zusatzangaben);
                    // The ZR content text is held and later nested under the additional
                    // information block (zusatzGrp3); without that block it is dropped.
                    if (!string.IsNullOrEmpty(text) &&
                        !string.IsNullOrEmpty(text.Trim()))
                    {
                        zusatzGrp4 =
                            NewPackage(
                                null,
                                FieldKey.
                                    LeistungsergaenzendeInformationZRInhalt,
                                text);
                    }


                    // Each additional entry is looked at once; direct fields go straight to the
                    // service block, while the detached block kinds keep only the last entry of
                    // their kind, since each match replaces the variable.
                    foreach (var zusatzangaben in l.Zusatzangaben)
                    {
                        switch (zusatzangaben.Zusatzangabe)
                        {
                            // Date entries of this kind and of treatment begin and end pass
                            // through the inherited ReverseDate before being written.
                            case GnrZusatzangabe.
                                Datum_Schluesselzahlen_Anzahl_Vertr_aerztlichen_Behandl__Konz__auf_Terminservicestelle_nach_56:
                                NewPackage(
                                    leistungsBlock,
                                    FieldKey.
                                        Schluesselzahlen_Anzahl_Vertr_aerztlichen_Behandl__Konz__auf_Terminservicestelle_nach_56_SGB_V_GOP_01614,
                                    ReverseDate(zusatzangaben.Zusatztext));
                                break;
                            case GnrZusatzangabe.
                                aerztlicherKoordinierungsCode:
                                NewPackage(
                                    leistungsBlock,
                                    FieldKey.
                                        aerztlicherKoordinierungsCode,
                                    zusatzangaben.Zusatztext);
                                break;
                            // This count is written for every certificate type except referral
                            // certificates.
                            case GnrZusatzangabe.
                            AnzahlAusgesuchteButzereien:
                                if (container.Schein.ScheinType != ScheinType.Ueberweisungschein)
                                {
                                    NewPackage(
                                        leistungsBlock,
                                        FieldKey.
                                            AnzahlAusgesuchteButzereien,
                                        zusatzangaben.Zusatztext);
                                }
                                break;
                            case GnrZusatzangabe.
                                AusmassDerVeraenderung:
                                NewPackage(
                                leistungsBlock,
                                    FieldKey.
                                        AusmassDerVeraenderung,
                                    zusatzangaben.Zusatztext);
                                break;
                            case GnrZusatzangabe.
                                BEL_II_Anzahl_Einzelleistungspunkte:
                                NewPackage(
                                    leistungsBlock,
                                    FieldKey.
                                        BEL_II_Anzahl_Einzelleistungspunkte,
                                    zusatzangaben.Zusatztext);
                                break;
                            case GnrZusatzangabe.
                                Behandlungsbeginn:
                                NewPackage(
                                leistungsBlock,
                                    FieldKey.
                                        Behandlungsbeginn,
                                    ReverseDate(zusatzangaben.Zusatztext));
                                break;
                            case GnrZusatzangabe.
                                Behandlungsende:
                                NewPackage(
                                    leistungsBlock,
                                    FieldKey.
                                    Behandlungsende,
                                    ReverseDate(zusatzangaben.Zusatztext));
                                break;
                            case GnrZusatzangabe.
                                EinsatzVerstaerkendeMittel:
                                NewPackage(
                                    leistungsBlock,
                                    FieldKey.
                                    EinsatzVerstaerkendeMittel,
                                    zusatzangaben.Zusatztext);
                                break;
                            case GnrZusatzangabe.
                                FallnummerRadiologie:
                                NewPackage(
                                leistungsBlock,
                                    FieldKey.
                                    Fallnummer_Radiologie,
                                    zusatzangaben.Zusatztext);
                                break;
                            // The device type block later takes the psychotherapy catalogue block
                            // (zusatzblock2) as its child.
                            case GnrZusatzangabe.
                            Geraeteart:
                                zusatzblock1 =
                                NewPackage(
                                    null,
                                    FieldKey.
                                    DEXISGeraeteart,
                                    zusatzangaben.Zusatztext);
                                break;
                            // The frequency block is the parent for the doctor number text
                            // collected above.
                            case GnrZusatzangabe.
                                HaeufigkeitszahlenhaeftigkeitszahlenHaeufigkeitszahlen:
                                zusatzblock5 =
                                NewPackage(
                                    null,
                                    FieldKey.
                                    HaeufigkeitszahlenHaeufigkeitszahlenHaeufigkeitszahlen,
                                    zusatzangaben.Zusatztext);
                                break;
                            case GnrZusatzangabe.
                                KatalogPsychotherapie:
                                zusatzblock2 =
                                NewPackage(
                                    null,
                                    FieldKey.
                                    KatalogPsychotherapie,
                                    zusatzangaben.Zusatztext);
                                break;
                            // The small X-ray flag block later takes the small X-ray ID block
                            // (zusatzblock4) as its child.
                            case GnrZusatzangabe.
                                KennzeichenKleinRoentgenbild:
                                zusatzblock3 =
                                NewPackage(
                                    null,
                                    FieldKey.
                                    KennzeichenKleinRoentgenbild,
                                    zusatzangaben.Zusatztext);
                                break;
                            case GnrZusatzangabe.
                                KleinRoentgenbildId:
                                zusatzblock4 =
                                NewPackage(
                                    null,
                                    FieldKey.
                                    KleinRoentgenbildId,
                                    zusatzangaben.Zusatztext);
                                break;
                            case GnrZusatzangabe.
                                ProzessKz:
                                NewPackage(
                                leistungsBlock,
                                    FieldKey.
                                        Prozesskennzeichen_Ueberweisung_Therapeutischen_Leistung_nach_Abs_Satz_1_Satz_2_1_2,
                                        zusatzangaben.
                                        Zusatztext);
                                break;
                            case GnrZusatzangabe.
                            ReferenzauftragsIdentTelematikid:
                                NewPackage(
                                    leistungsBlock,
                                    FieldKey.
                                    ReferenzauftragsIdentTelematikid,
                                    zusatzangaben.Zusatztext);
                                break;
                            case GnrZusatzangabe.
                            SeitenlokalisationskennzeichenROMGruppe2:
                                NewPackage(
                                    leistungsBlock,
                                    FieldKey.
                                        SeitenlokalisationskennzeichenGruppe2,
                                    zusatzangaben.Zusatztext);
                                break;
                            case GnrZusatzangabe.
                            Vorhaltungspauschale_ON:
                                NewPackage(
                                    leistungsBlock,
                                    FieldKey.Vorhaltungspauschale_ON,
                                    zusatzangaben.Zusatztext);
                                break;
                            case GnrZusatzangabe.
                            VP_Paragraphen_5_Satz_1_bis_3:
                                NewPackage(
                                    leistungsBlock,
                                    FieldKey.VP_Paragraphen_5_Satz_1_bis_3,
                                    zusatzangaben.Zusatztext);
                                break;
                            case GnrZusatzangabe.
                            VP_Paragraphen_5_Satz_4_bis_7:
                                NewPackage(
                                    leistungsBlock,
                                    FieldKey.VP_Paragraphen_5_Satz_4_bis_7,
                                    zusatzangaben.Zusatztext);
                                break;
                            case GnrZusatzangabe.Extern_ID:
                                // An empty text is replaced by "999999" before the external ID
                                // block is created.
                                zusatzGrp1 =
                                    NewPackage(
                                        null,
                                        FieldKey.ExterneID,
                                        string.IsNullOrEmpty(zusatzangaben.Zusatztext)
                                            ? "999999"
                                            : zusatzangaben.Zusatztext);
                                break;
                            case GnrZusatzangabe.AdditionalInformation:
                                // The same replacement with "999999" applies to an empty
                                // additional information text.
                                zusatzGrp3 =
                                    NewPackage(
                                        null,
                                        FieldKey.AdditionalInformationLeistung,
                                        string.IsNullOrEmpty(zusatzangaben.Zusatztext)
                                            ? "999999"
                                            : zusatzangaben.Zusatztext);
                                break;
                            // Related IDs and secondary IDs are only collected here; they are
                            // written in the pairing loop after the scan.
                            case GnrZusatzangabe.BezuglicheLeistungsId:
                                bezLeistung.Add(zusatzangaben);
                                break;
                            case GnrZusatzangabe.LeistungsIdSekundaerDatensatz:
                                bezLeistungGrp.Add(zusatzangaben);
                                break;

                            // The count is left padded with zeros to three characters, so "7"
                            // gives "007" and "1234" stays unchanged.
                            case GnrZusatzangabe.Anzahl:
                                NewPackage(
                                leistungsBlock,
                                    FieldKey.TherapeutischeLeistungAnzahl,
                                    zusatzangaben.Zusatztext.PadLeft(3, '0'));
                                break;

                            // These kinds write nothing in this switch; several of them, such as
                            // the doctor number and the two counts, were already handled through
                            // GetAllZusatztexteForZusatz above, and any kind not listed at all
                            // also falls through with no action.
                            case GnrZusatzangabe.AkademischesGrad:
                            case GnrZusatzangabe.Anrede:
                            case GnrZusatzangabe.RevaetKodiert:
                            case GnrZusatzangabe.
                            AhDgs3ZB:
                            case GnrZusatzangabe.Mehrkosten_zB_fuer_Zusatz_oder_Ersatzgeraete:
                            case GnrZusatzangabe.BuehnenBerufIstNachweisDurch:
                            case GnrZusatzangabe.Arztnummer_fuer_den_Ueb:
                            case GnrZusatzangabe.Anzahl_Ableitungen:
                            case GnrZusatzangabe.
                            Anzahl_zusaetzlicher_diagnostisch_oder_therapeutischer_Maßnahmen:
                            case GnrZusatzangabe.Anzahl_Messverfahren:
                            case GnrZusatzangabe.SpartenAerzeBlatt:
                            case GnrZusatzangabe.
                            SpezialwissenDGS:
                            case GnrZusatzangabe.ATCCode:
                            case GnrZusatzangabe.
                            MedizinischeBehandlungKHEntlassungsjahr:
                            case GnrZusatzangabe.
                            Beratungsverzicht:
                            case GnrZusatzangabe.
                            KennzeichenBerichtVonHand:
                            case GnrZusatzangabe.Schulung:
                            case GnrZusatzangabe.SpeziellenZwecken:
                            case GnrZusatzangabe.MitTeilungImWuerdigungsfalldieErbringung:
                            case GnrZusatzangabe.
                            Laborwestentsorgung:
                                break;
                        }
                    }

                    // The frequency block is attached first, carrying the doctor number text when
                    // both exist.
                    if (zusatzblock5 != null)
                    {
                        if (zusatzblock6 != null)
                        {
                            AddChunkedDataToPackage(
                                zusatzblock5,
                                FieldKey.
                                    ArztnummerFuerDenUeberweisungsempfaenger,
                                zusatzblock6.Value, 60);
                        }

                        leistungsBlock.SubPackages.AddLast(zusatzblock5);
                    }
                    // The device type block is attached next, with the psychotherapy catalogue
                    // block inside it when present; a catalogue block without a device type block
                    // is dropped.
                    if (zusatzblock1 != null)
                    {
                        if (zusatzblock2 != null)
                        {
                            zusatzblock1.SubPackages.AddLast(zusatzblock2);
                        }

                        leistungsBlock.SubPackages.AddLast(zusatzblock1);
                    }

                    // The small X-ray flag is attached with its ID nested inside; an ID without a
                    // flag is dropped.
                    if (zusatzblock3 != null)
                    {
                        if (zusatzblock4 != null)
                        {
                            zusatzblock3.SubPackages.AddLast(zusatzblock4);
                        }

                        leistungsBlock.SubPackages.AddLast(zusatzblock3);
                    }

                    // The external ID block gets the ZR count text added as chunked data before it
                    // is attached.
                    if (zusatzGrp1 != null)
                    {
                        if (zusatzGrp2 != null)
                        {
                            AddChunkedDataToPackage(
                                zusatzGrp1, FieldKey.
                                            LeistungsergaenzendeInformationZR,
                                zusatzGrp2.Value, 60);
                        }

                        leistungsBlock.SubPackages.AddLast(zusatzGrp1);
                    }

                    // The additional information block gets the ZR content text added as chunked
                    // data before it is attached.
                    if (zusatzGrp3 != null)
                    {
                        if (zusatzGrp4 != null)
                        {
                            AddChunkedDataToPackage(
                                zusatzGrp3,
                                FieldKey.LeistungsergaenzendeInformationZRInhalt,
                                zusatzGrp4.Value, 60);
                        }

                        leistungsBlock.SubPackages.AddLast(zusatzGrp3);
                    }

                    // process group

                    foreach (var bezLZusatz in bezLeistung)
                    {
                        // Each related ID gets the first still unused secondary ID with the same
                        // group position as its child; that entry is removed so it cannot pair
                        // twice. With related IDs at positions 1 and 2 and secondary IDs at 2 and
                        // 1, position 1 takes the second entry and position 2 the first; unmatched
                        // secondary IDs are never written.
                        var lZB = NewPackage(
                            leistungsBlock,
                            FieldKey.BezuglicheLeistungsId, bezLZusatz.Zusatztext);

                        for (var p = 0; p < bezLeistungGrp.Count; p++)
                        {
                            if (bezLZusatz.GroupPosition ==
                                bezLeistungGrp[p].GroupPosition)
                            {
                                NewPackage(
                                    lZB, FieldKey.
                                         LeistungsIdSekundaerDatensatz,
                                    bezLeistungGrp[p].Zusatztext);
                                bezLeistungGrp.RemoveAt(p);
                                break;
                            }
                        }
                    }

                    // The practice number of the service comes from its additional infos when set,
                    // otherwise from the current cost center.
                    if ((l.AdditionalInfos != null) &&
                        !string.IsNullOrEmpty(l.AdditionalInfos.Bsnr))
                    {
                        text = l.AdditionalInfos.Bsnr;
                    }
                    else
                    {
                        text =
                            ((CostCenterBase)CurrentCostCenter).BSNR;
                    }

                    NewPackage(
                        leistungsBlock,
                        FieldKey.
                            AbrechnungsrelevantLeistungBSNRGueltigkeitAbrechnungsquartal,
                        text);

                    // The doctor number is written from the service for every service.
                    NewPackage(
                        leistungsBlock, FieldKey.
                                        LanrAbrechnungsrelevantLeistungLANRGueltigkeitAbrechnungsquartalFuerZielfeld,
                        l.Lanr);

                    // The ASV number is written only when the service carries one.
                    if (!string.IsNullOrEmpty(l.ASVNr))
                    {
                        NewPackage(
                            leistungsBlock,
                            FieldKey.ErgebniszusatzASVNrLeistung,
                            l.ASVNr);
                    }
                }
            }
        }


        /// <summary>
        /// Parses the 4000.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="scheinData">The schein data.</param>
        private static void Parse4000(KVKScheinContainer container, PackageData scheinData)
        {
            // Set once the card was read; it later decides the fallback validity start and the
            // carrier name field.
            var vorgangVorliegend = false;

            // Subgroup, insured person ID and the cost type key are written for every certificate.
            NewPackage(scheinData, FieldKey.Scheinuntergruppe, container.Schein.FK4101.ToString(CultureInfo.InvariantCulture));
            NewPackage(scheinData, FieldKey.VersichertennummerVersichertenID, container.KVK.VKNR);
            // KtabToString combines the certificate's Ktab with the card's special person group,
            // DMP flag and read date into the cost type field.
            NewPackage
                (scheinData, FieldKey.RechnungsartKostenartKTab,
                 KtabToString(
                     container.Schein.FK4106,
                     container.KVK.BesPersonengruppe,
                     container.KVK.DmpKennzeichen,
                     container.KVK.LastRead));

            // A blank approval number is skipped; otherwise it is written trimmed.
            if (!string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber) &&
                !string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber.Trim()))
            {
                NewPackage
                    (scheinData, FieldKey.
                                             KostentraegerKartenlesebestaetigungsnummer,
                     container.KVK.ReaderApprovalNumber.Trim());
            }


            // The card read date is written as eight digits and marks the card as read.
            if (container.KVK.LastRead.HasValue)
            {
                vorgangVorliegend = true;

                NewPackage
                        (scheinData, FieldKey.
                                             KostentraegerDateiErstellungstag,
                         container.KVK.LastRead.Value.ToString(
                             "yyyyMMdd", CultureInfo.InvariantCulture));
            }

            // 18.11.2013 KPSD 3.1
            // Gültigkeitsbeginn wird auch ohne Einlese-
            // datum gespeichert
            if (container.KVK.ValidFrom.HasValue)
            {
                // The card's own validity start wins; the fixed start below is only used when
                // there is none, the card was read and a CDM version exists.
                NewPackage
                    (scheinData, FieldKey.KarteGueltigAb,
                     container.KVK.ValidFrom.Value.ToString(
                         "yyyyMMdd", CultureInfo.InvariantCulture));
            }
            else if (vorgangVorliegend && !string.IsNullOrEmpty(container.KVK.CDMVersion))
            {
                // Manche EGK Karten haben kein Gültigkeitsbeginndatum.
                // Dadurch können KVK Dateien durch die KVDT-Prüfung fallen.
                // Der Beginn der ersten EGK-Ausgabewelle wird nachträglich gesetzt,
                // wenn es versäumt wurde.
                const string initialGueltigkeitsBeginn = "20111001";
                NewPackage
                    (scheinData, FieldKey.KarteGueltigAb,
                     initialGueltigkeitsBeginn);
            }

            // The validity end is written only when the card has one.
            if (container.KVK.ValidUntil.HasValue)
            {
                NewPackage
                    (scheinData, FieldKey.KarteGueltigBis,
                     container.KVK.ValidUntil.Value.ToString(
                         "yyyyMMdd", CultureInfo.InvariantCulture));
            }

            // A seven-character IK gets "10" put in front, so "1234567" becomes "101234567"; any
            // other length is written as it is.
            var ik = container.KVK.IK;

            if ((!string.IsNullOrEmpty(ik)) && (ik.Length == 7))
            {
                ik = "10" + ik;
            }

            NewPackage
                (scheinData, FieldKey.NameKostentraegerAbrechnungsstelle, ik);

            // The original KV name is preferred over KVName; the chosen name is trimmed and cut to
            // its first 45 characters, and only read cards get this field.
            if (vorgangVorliegend)
            {
                var tmp =
                    string.IsNullOrEmpty(container.KVK.OriginalKVName)
                        ? container.KVK.KVName
                        : container.KVK.OriginalKVName;
                if (!string.IsNullOrWhiteSpace(tmp))
                {
                    if (tmp.Trim().Length > 45)
                    {
                        NewPackage
                            (scheinData, FieldKey.
                                                 KostentraegerStrasseUndHausnummer,
                             tmp.Trim().Substring(0, 45));
                    }
                    else
                    {
                        NewPackage
                            (scheinData, FieldKey.
                                                 KostentraegerStrasseUndHausnummer,
                             tmp.Trim());
                    }
                }
            }


            // Special person group and DMP flag are written as the enum's integer value, and only
            // when set to something other than KeineAngabe.
            if (container.KVK.BesPersonengruppe != BesonderePersonengruppe.KeineAngabe)
            {
                NewPackage
                    (scheinData, FieldKey.
                                         BesonderePersonengruppe,
                     ((int)container.KVK.BesPersonengruppe).ToString());
            }

            if (container.KVK.DmpKennzeichen != DMPKennzeichen.KeineAngabe)
            {
                NewPackage
                    (scheinData,
                     FieldKey.KodierungDesDmpKennzeichens,
                     ((int)container.KVK.DmpKennzeichen).ToString());
            }

            // Fee schedule and billing area are converted by inherited helpers and always written.
            NewPackage(scheinData, FieldKey.GebuehrenordnungSchluessel, GebOrdToString(container.Schein.FK4121));

            NewPackage(scheinData, FieldKey.KvGo, AbrechnungsGebietToString(container.Schein.FK4122));

            // The person group is written only when a coding is set.
            if (container.Schein.FK4123 != PersonenKreis.KeinePersonenkreisKodierung)
            {
                NewPackage(scheinData, FieldKey.BeteiligtenKennzeichen, PersonenKreisToString(container.Schein.FK4123));
            }

            if (!string.IsNullOrEmpty(container.Schein.FK4124))
            {
                // Dashes are removed, so "12-34" is written as "1234".
                var fk4124 = container.Schein.FK4124.Replace("-", "");
                NewPackage(scheinData, FieldKey.BeteiligtenNummer, fk4124);
            }

            // A set FK4202 adds the special insured group flag "1".
            if (container.Schein.FK4202)
            {
                NewPackage(scheinData, FieldKey.
                                                      BesondereVersichertenGruppe, "1");
            }

            // The provider kind of the certificate group is derived from the subgroup FK4239 for
            // every certificate.
            NewPackage(scheinData, FieldKey.LeistungserbringerartScheingruppe, ScheinSubGroupToString(container.Schein.FK4239));

            
        }


        /// <summary>
        /// Parses the 3000.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="scheinData">The schein data.</param>
        private static void Parse3000(KVKScheinContainer container, PackageData scheinData)
        {
            var kvk = container.KVK;
            // The certificate ID is formatted in the invariant culture like the patient number
            // below.
            var scheinID = container.Schein.ScheinId.ToString(CultureInfo.InvariantCulture);
            // The old card number pattern accepts 6 to 12 digits only, for example "123456".
            var kvkPattern = @"^\d{6,12}$"; // alte KVK Nummern
            // The eGK pattern needs one capital letter followed by nine digits, for example
            // "A123456789".
            var egkPattern = @"^[A-Z]\d{9}$"; // neuer EGK Versicherungsnummer
            // Set only when a CDM version is actually written; it later decides whether the
            // country code defaults to "D".
            var egk = false;

            NewOptionalPackage(scheinData, FieldKey.LaufendePatientennummer, container.Patient.PatientNumber.ToString(CultureInfo.InvariantCulture));
            NewOptionalPackage(scheinData, FieldKey.ScheinIDNummer, scheinID);

            // Name affix, prefix word and title are cut to 20 characters; the cut keeps untrimmed
            // text, while shorter values of name affix and title are trimmed.
            if (!string.IsNullOrEmpty(kvk.NameAffix) && kvk.NameAffix.Trim().Length > 0)
            {
                if (kvk.NameAffix.Length > 20)
                {
                    NewPackage(scheinData, FieldKey.NamenszusatzPatient, kvk.NameAffix.Substring(0, 20));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.NamenszusatzPatient, kvk.NameAffix.Trim());
                }
            }

            if (!string.IsNullOrEmpty(kvk.Vorsatzwort) && kvk.Vorsatzwort.Trim().Length > 0)
            {
                if (kvk.Vorsatzwort.Length > 20)
                {
                    NewPackage(scheinData, FieldKey.VorsatzwortDerNamensbestandteile, kvk.Vorsatzwort.Substring(0, 20));
                }
                else
                {
                    // The short prefix word is written without trimming, unlike the affix and
                    // title.
                    NewPackage(scheinData, FieldKey.VorsatzwortDerNamensbestandteile, kvk.Vorsatzwort);
                }
            }


            // Surname and first name are cut to 45 characters and are not checked for null or
            // blank before writing.
            if (kvk.Name.Length > 45)
            {
                NewPackage(scheinData, FieldKey.NamePatient, kvk.Name.Substring(0, 45));
            }
            else
            {
                NewPackage(scheinData, FieldKey.NamePatient, kvk.Name);
            }

            if (kvk.FirstName.Length > 45)
            {
                NewPackage(scheinData, FieldKey.VornamenPatient, kvk.FirstName.Substring(0, 45));
            }
            else
            {
                NewPackage(scheinData, FieldKey.VornamenPatient, kvk.FirstName);
            }

            // The birth date comes from the card through DateOfBirthForADT with true as its
            // argument.
            NewPackage(scheinData, FieldKey.Geburtsdatum, kvk.DateOfBirthForADT(true));

            if (!string.IsNullOrEmpty(kvk.Title) && kvk.Title.Trim().Length > 0)
            {
                if (kvk.Title.Length > 20)
                {
                    NewPackage(scheinData, FieldKey.AkademischerTitelPatient, kvk.Title.Substring(0, 20));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.AkademischerTitelPatient, kvk.Title.Trim());
                }
            }

            // patient identification for errors
            var patientInfo = string.Empty;
            // Builds "Name, FirstName" for the exception messages below; with only one part
            // present just that part is used, and with neither the text is empty.
            if (!string.IsNullOrEmpty(kvk.Name))
            {
                patientInfo = kvk.Name;
            }

            if (!string.IsNullOrEmpty(kvk.FirstName))
            {
                if (patientInfo.Length > 0)
                {
                    patientInfo += ", ";
                }

                patientInfo += kvk.FirstName;
            }

            // Without a membership ID only the historical card number is tried, and only if it
            // matches the old pattern; nothing is thrown on this path.
            if (string.IsNullOrEmpty(kvk.MembershipID))
            {
                if (!string.IsNullOrEmpty(kvk.HistoricalKVKNumber) &&
                    Regex.IsMatch(kvk.HistoricalKVKNumber, kvkPattern))
                {
                    NewPackage(scheinData, FieldKey.KvkNummerVersichertennummerDerKrankenkasse,
                               kvk.HistoricalKVKNumber);
                }
            }
            else
            {
                // Any card type other than NONE takes the eGK path, where a membership ID not
                // matching the eGK pattern throws.
                if (kvk.CardType != KVKCardType.NONE)
                {
                    // es ist eine egk Karte
                    if (Regex.IsMatch(kvk.MembershipID, egkPattern))
                    {
                        NewPackage(scheinData,
                                   FieldKey.
                                       EGKMitgliedsnummerKrankenversichertennummer,
                                   kvk.MembershipID);

                        // The card type's integer value is shifted down by one before it is
                        // written as the check result.
                        var kartenLesereBestaetigungsCode = (int)kvk.CardType;
                        kartenLesereBestaetigungsCode--; // wir rechnen intern mit +1

                        // EGK Karten
                        if (kvk.LastRead.HasValue)
                        {
                            // The CDM version is written for every subgroup except the three
                            // referral ones, and only when FixCDMVersion returns text.
                            if ((container.Schein.FK4239 != ScheinUntergruppe.UEBERWEISUNG_NACH_H_VERSORGUNGSGESETZ) &&
                                (container.Schein.FK4239 != ScheinUntergruppe.UEBERWEISUNG_BEHANDLUNGSBED_BG_6_SGBVII) &&
                                (container.Schein.FK4239 != ScheinUntergruppe.UEBERWEISUNG_BG_HEILBEHANDLUNG_ART_1))
                            {
                                var cdmVersion = FixCDMVersion(kvk.CDMVersion, false);
                                if (!string.IsNullOrEmpty(cdmVersion))
                                {
                                    NewPackage(scheinData, FieldKey.GesundheitskarteCDMVersion, cdmVersion);
                                    egk = true;
                                }
                            }

                            // With no approval number the shifted card type code is written;
                            // otherwise, or when the card was never read, the check result is "0".
                            if (string.IsNullOrEmpty(kvk.ReaderApprovalNumber))
                            {
                                if ((container.Schein.FK4239 !=
                                     ScheinUntergruppe
                                         .UEBERWEISUNG_NACH_H_VERSORGUNGSGESETZ) &&
                                    (container.Schein.FK4239 !=
                                     ScheinUntergruppe.
                                         UEBERWEISUNG_BEHANDLUNGSBED_BG_6_SGBVII) &&
                                    (container.Schein.FK4239 !=
                                     ScheinUntergruppe.
                                         UEBERWEISUNG_BG_HEILBEHANDLUNG_ART_1))
                                {
                                    // For ordinary subgroups the code is clamped to 1 or 2: card
                                    // type value 1 gives 0 and becomes 1, value 4 gives 3 and
                                    // becomes 2; the three referral subgroups take the unclamped
                                    // code.
                                    if (kartenLesereBestaetigungsCode <= 0)
                                    {
                                        kartenLesereBestaetigungsCode = 1;
                                    }

                                    if (kartenLesereBestaetigungsCode > 2)
                                    {
                                        kartenLesereBestaetigungsCode = 2;
                                    }

                                    NewPackage(scheinData,
                                               FieldKey.
                                                   ErgebnisDerPruefungGegenGKVSNNachKapitel7_3_Abs__3,
                                                   kartenLesereBestaetigungsCode.
                                                       ToString());

                                }
                                // 18.11.2013 KPSD3.1
                                else
                                {
                                    NewPackage(scheinData,
                                                FieldKey.
                                                    ErgebnisDerPruefungGegenGKVSNNachKapitel7_3_Abs__3,
                                                kartenLesereBestaetigungsCode.
                                                    ToString());
                                }
                            }
                            else
                            {
                                // 18.11.2013 KPSD3.1
                                NewPackage(scheinData,
                                           FieldKey.
                                               ErgebnisDerPruefungGegenGKVSNNachKapitel7_3_Abs__3,
                                           "0");
                            }
                        }
                        // 18.11.2013 KPSD 3.1
                        else
                        {
                            NewPackage(scheinData,
                                       FieldKey.
                                           ErgebnisDerPruefungGegenGKVSNNachKapitel7_3_Abs__3,
                                       "0");
                        }
                    }
                    else
                    {
                        // A membership ID in the wrong eGK format aborts the export with the ID
                        // and the patient text in the message.
                        throw new Exception(
                            string.Format(
                                SR.
                                    InvalidKvkMembershipFormatWithPatient,
                                kvk.MembershipID, patientInfo));
                    }

                    // egk nummer und kvk nummer
                    if (!string.IsNullOrEmpty(kvk.HistoricalKVKNumber) &&
                        Regex.IsMatch(kvk.HistoricalKVKNumber, kvkPattern))
                    {
                        // An eGK card can also carry the historical card number, written when it
                        // matches the old pattern.
                        NewPackage(scheinData,
                                   FieldKey.
                                       KvkNummerVersichertennummerDerKrankenkasse,
                                   kvk.HistoricalKVKNumber);
                    }
                }
                else
                {
                    // KVK Karten

                    if (Regex.IsMatch(kvk.MembershipID, kvkPattern))
                    {
                        // A KVK card writes its membership ID as the card number, or aborts when
                        // it is not 6 to 12 digits.
                        NewPackage(scheinData,
                                   FieldKey.
                                       KvkNummerVersichertennummerDerKrankenkasse,
                                   kvk.MembershipID);
                    }
                    else
                    {
                        throw new Exception(
                            string.Format(
                                SR.
                                    InvalidKvkMembershipFormatWithPatient,
                                kvk.MembershipID, patientInfo));
                    }
                }
            }

            // Street is cut to 46 characters, house number to 9 and address addition to 40; cut
            // values keep untrimmed text, short ones are trimmed.
            if (!string.IsNullOrEmpty(kvk.StreetOhneHN) && !string.IsNullOrEmpty(kvk.StreetOhneHN.Trim()))
            {
                if (kvk.StreetOhneHN.Length > 46)
                {
                    NewPackage(scheinData, FieldKey.StrasseOhneHausnummer, kvk.StreetOhneHN.Substring(0, 46));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.StrasseOhneHausnummer, kvk.StreetOhneHN.Trim());
                }
            }

            if (!string.IsNullOrEmpty(kvk.Hausnummer) && !string.IsNullOrEmpty(kvk.Hausnummer.Trim()))
            {
                if (kvk.Hausnummer.Length > 9)
                {
                    NewPackage(scheinData, FieldKey.Hausnummer, kvk.Hausnummer.Substring(0, 9));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.Hausnummer, kvk.Hausnummer.Trim());
                }
            }

            if (!string.IsNullOrEmpty(kvk.AnschriftZusatz) && 
                !string.IsNullOrEmpty(kvk.AnschriftZusatz.Trim()))
            {
                if (kvk.AnschriftZusatz.Length > 40)
                {
                    NewPackage(scheinData, FieldKey.AnschriftzusatzWohnsitzDesPatienten, kvk.AnschriftZusatz.Substring(0, 40));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.AnschriftzusatzWohnsitzDesPatienten, kvk.AnschriftZusatz.Trim());
                }
            }

            // AU-Schein mit AKA-Überweisung

            var zipCodeIn3410 = kvk.ZipCodeSubstitute;
            // The inherited check may change the substitute postal code through the ref argument
            // before it is used.
            VerifyZipCodeAndSubstitution(kvk,container.Schein, ref zipCodeIn3410);

            // Im Falle eines AU-Scheins muss die PLZ des Betriebsarztes immer im Feld 3410 gemeldet werden!

            if (!string.IsNullOrEmpty(zipCodeIn3410) && 
                !string.IsNullOrEmpty(zipCodeIn3410.Trim()) && 
                (container.Schein.FK4106 == Ktab.OA))
            {
                // The substitute postal code is used only for Ktab OA; for any other Ktab the
                // patient's own postal code is written when present, even if a substitute exists.
                NewPackage(scheinData, 
                    FieldKey.PostleitzahlDesPatientenParatext, zipCodeIn3410.Trim());
            }
            else if (!string.IsNullOrEmpty(kvk.ZipCode))
            {
                NewPackage(scheinData, 
                    FieldKey.PostleitzahlDesPatientenParatext, kvk.ZipCode);
            }

            // A trimmed country code from the card wins; without one, "D" is written only when a
            // CDM version was written and the post box has no country code.
            if (!string.IsNullOrEmpty(kvk.WLC) && !string.IsNullOrEmpty(kvk.WLC.Trim()))
            {
                NewPackage(scheinData, FieldKey.Wohnsitzlaendercode, kvk.WLC.Trim());
            }
            else if (egk)
            {
                // We got the card with CDM version entry so we should have a WOP filled with a default country (D)

                if (string.IsNullOrEmpty(kvk.PostfachWLC) || 
                    string.IsNullOrEmpty(kvk.PostfachWLC.Trim()))
                {
                    NewPackage(scheinData, FieldKey.Wohnsitzlaendercode, "D");
                }
            }

            // City is cut to 40 characters; unlike the other address fields it is not trimmed or
            // checked for blank text.
            if (!string.IsNullOrEmpty(kvk.City))
            {
                if (kvk.City.Length > 40)
                {
                    NewPackage(scheinData, FieldKey.OrtWohnsitzDesPatienten, kvk.City.Substring(0, 40));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.OrtWohnsitzDesPatienten, kvk.City);
                }
            }

            // Post box postal code, city and country code are written trimmed and only when not
            // blank; the post box city is cut to 40 characters.
            if (!string.IsNullOrEmpty(kvk.PostfachZipCode) && !string.IsNullOrEmpty(kvk.PostfachZipCode.Trim()))
            {
                NewPackage(scheinData, FieldKey.PostleitzahlPostfach, kvk.PostfachZipCode.Trim());
            }

            if (!string.IsNullOrEmpty(kvk.PostfachCity) && !string.IsNullOrEmpty(kvk.PostfachCity.Trim()))
            {
                if (kvk.PostfachCity.Length > 40)
                {
                    NewPackage(scheinData, FieldKey.OrtDesPostfachs, kvk.PostfachCity.Substring(0, 40));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.OrtDesPostfachs, kvk.PostfachCity.Trim());
                }
            }

            if (!string.IsNullOrEmpty(kvk.Postfach) && !string.IsNullOrEmpty(kvk.Postfach.Trim()))
            {
                // The post box text passes through CleanPostfachString before being cut to 8
                // characters.
                var p = CleanPostfachString(kvk.Postfach);
                if (p.Length > 8)
                {
                    NewPackage(scheinData, FieldKey.Postfach, p.Substring(0, 8));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.Postfach, p.Trim());
                }
            }

            if (!string.IsNullOrEmpty(kvk.PostfachWLC) && !string.IsNullOrEmpty(kvk.PostfachWLC.Trim()))
            {
                NewPackage(scheinData, FieldKey.WohnsitzLaendercodePostfach, kvk.PostfachWLC.Trim());
            }

            // A WOP of at most two characters after trimming is written as it is; otherwise cards
            // whose CDM version compares at or above "5.2.0" get "00" and older or missing
            // versions get no field.
            if (!string.IsNullOrEmpty(container.KVK.WOP) && !string.IsNullOrEmpty(container.KVK.WOP.Trim()) &&
                (container.KVK.WOP.Trim().Length <= 2))
            {
                NewPackage(scheinData, FieldKey.KostentraegerteilnehmerkennzeichenParatext,
                           container.KVK.WOP.Trim());
            }
            else if (!string.IsNullOrEmpty(container.KVK.CDMVersion) &&
                     (CompareCDMVersion(container.KVK.CDMVersion, "5.2.0") >= 0))
            {
                NewPackage(scheinData, FieldKey.KostentraegerteilnehmerkennzeichenParatext, _EgkKV);
            }

            // Three insurant types map to "1", "3" and "5"; any other type writes no field.
            switch (kvk.InsurantType)
            {
                case InsurantTypes.RentnerCompriseFamilyInsurance:
                    NewPackage(scheinData, FieldKey.VersichertenArt, "1");
                    break;
                case InsurantTypes.RentnerCompriseFamilyInsuranceAsMother:
                    NewPackage(scheinData, FieldKey.VersichertenArt, "3");
                    break;
                case InsurantTypes.FamilyInsured:
                    NewPackage(scheinData, FieldKey.VersichertenArt, "5");
                    break;
            }

            // Gender maps to "M", "W" or "U"; any other value writes no gender field, and each
            // case ends the method since this is its last step.
            switch (container.Patient.Gender)
            {
                case GenderDef.Male:
                    NewPackage(scheinData, FieldKey.Geschlecht, "M");
                    return;
                case GenderDef.Female:
                    NewPackage(scheinData, FieldKey.Geschlecht, "W");
                    return;
                case GenderDef.Undefined:
                    NewPackage(scheinData, FieldKey.Geschlecht, "U");
                    return;
            }
        }
    }
}
