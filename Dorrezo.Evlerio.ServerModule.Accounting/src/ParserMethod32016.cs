/*
 * Turns one accounting run's data into the ordered packages of a billing record. The record holds
 * header packages (ADT0, CON0, CON9, ADT9, BESA, RVSA) and one case package per treatment case,
 * chosen by form type (Parse0101 to Parse0104). Each Parse method creates a PackageData of the
 * right type and attaches field/value pairs through the base class's NewPackage,
 * NewOptionalPackage and AddTo helpers. NewPackage returns a SubPackageData, which callers use to
 * nest child fields. Every case package first runs ParseCommonPackages, which adds patient and
 * card data, case and insurance data, services per visit, diagnoses and permanent diagnoses, in
 * that order. The base class supplies the shared state: the current accounting configuration and
 * cost center.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Dorrezo.Evlerio.Beo.Accounting.KVDT;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.RoundRobin;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Dal.RoundRobin;
using Dorrezo.Evlerio.DataExchange.Xdt;
using Dorrezo.Evlerio.DataExchange.Xdt.Enums;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Beo.Phr;

namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{
    /// <summary>
    /// Version-specific parser. The constructor passes the accounting configuration and cost center
    /// to the base class. The overrides then read them back as CurrentAccountingConfig and
    /// CurrentCostCenter, for example the quarter in ADT0 and the AKR switch in
    /// ParseCommonPackages.
    /// </summary>
    internal class ParserMethod32016 : AbstractParserMethod
    {
        const string _EgkFlag = "1";
        /// <summary>
        /// Parse3000 writes this two-character value to WOP_DE_AT_CH when the card has no usable
        /// WOP of its own but reports a CDM version at or above 5.2.0.
        /// </summary>
        const string _EgkKV = "00";
        public ParserMethod32016(AccountingConfig config, CostCenter costCenter) : base(config, costCenter)
        {
        }
        internal override PackageData ParseAdt9()
        {
            /*In dieser Version ist das ADT-9 Paket leer
             */
            return new PackageData{Type=PackageDataType.ADT9};
        }

        /// <summary>
        /// Builds the ADT0 header from adt0Info plus two values computed here: the receiver from
        /// GetEmpfaenger9102FromBSNR(true) and the current accounting quarter. Fields are added in
        /// a fixed sequence, and some are written only when their source value is non-empty.
        /// </summary>
        internal override PackageData ParseAdt0(Adt0Information adt0Info)
        {
            PackageData adt0 = new PackageData();
            adt0.Type = PackageDataType.ADT0;
            NewPackage(adt0, FieldKey.KbvNumber, adt0Info.KbvNumber);
            NewPackage(adt0, FieldKey.Empfaenger9102, GetEmpfaenger9102FromBSNR(true));
            NewPackage(adt0, FieldKey.Softwarehersteller9212, adt0Info.FK9212);
            NewPackage(adt0, FieldKey.Praxisnummer, adt0Info.Fk0102);
            NewPackage(adt0, FieldKey.StrassePraxis, adt0Info.Fk0121);
            NewPackage(adt0, FieldKey.Hausnummer, adt0Info.Fk0122);
            NewPackage(adt0, FieldKey.PLZPraxis, adt0Info.Fk0123);
            NewPackage(adt0, FieldKey.Wohnort, adt0Info.Fk0124);
            // Optional practice fields (0125, 0111, 0131, 0132) are skipped entirely when null or
            // empty, so no empty field is emitted for them. The other adt0Info values are passed
            // to NewPackage whatever their content.
            if (!string.IsNullOrEmpty(adt0Info.Fk0125))
            {
                NewPackage(adt0, FieldKey.Landesschluessel, adt0Info.Fk0125);
            }
            if (!string.IsNullOrEmpty(adt0Info.Fk0111))
            {
                NewPackage(adt0, FieldKey.ArztSnrPraxis, adt0Info.Fk0111);
            }
            NewPackage(adt0, FieldKey.Telefonnummer, adt0Info.Fk0126);
            NewPackage(adt0, FieldKey.FaxNummer, adt0Info.Fk0127);
            NewPackage(adt0, FieldKey.Kommunikationsnummer, adt0Info.Fk0128);
            NewPackage(adt0, FieldKey.FachrichtungIntern, adt0Info.Fk0129);
            NewPackage(adt0, FieldKey.Fachrichtung, adt0Info.Fk0130);
            if (!string.IsNullOrEmpty(adt0Info.Fk0131))
            {
                NewPackage(adt0, FieldKey.Zusatzbezeichnung, adt0Info.Fk0131);
            }
            NewPackage(adt0, FieldKey.AbrechnungsArt, adt0Info.Fk0103);
            if(!string.IsNullOrEmpty(adt0Info.Fk0132))
            {
                NewPackage(adt0, FieldKey.KzvNummer, adt0Info.Fk0132);
            }
            // The creation date is the server's current date, formatted yyyyMMdd with the
            // invariant culture so the digits do not depend on the machine's locale; for example,
            // the eighth day of the third month is written with month 03 and day 08.
            NewPackage(adt0, FieldKey.ErstellungsdatumAdt0, DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            // The quarter comes from the shared accounting configuration rather than from
            // adt0Info, so it has to be set on the configuration before this method runs.
            NewPackage(adt0, FieldKey.Quartal, CurrentAccountingConfig.Quartal.ToString());
            NewOptionalPackage(adt0, FieldKey.AbrechnungskreisKvHaftung, adt0Info.FK9250);
            return adt0;
        }

        /// <summary>
        /// Builds the CON0 container header: today's date in yyyyMMdd form, followed by the
        /// character-set sign and the list of contained record types. Both are passed in by the
        /// caller unchanged.
        /// </summary>
        internal override PackageData ParseCon0(string destEncodingSign, string containedPackages)
        {
            PackageData con0 = new PackageData();
            con0.Type = PackageDataType.CON0;
            NewPackage(con0, FieldKey.Datum, DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            NewPackage(con0, FieldKey.Zeichensatz, destEncodingSign);
            NewPackage(con0, FieldKey.EnthalteneSatzarten, containedPackages);
            return con0;
        }

        /// <summary>
        /// CON9 closes the container and carries no fields, only its type.
        /// </summary>
        internal override PackageData ParseCon9()
        {
            return new PackageData { Type = PackageDataType.CON9 };
        }

        internal override PackageData ParsePrax()
        {
            // Callers get null here, not an empty package, so any code that collects the header
            // packages must skip a null PRAX.
            return null; //In dieser KBV-Version kein PRAX-Paket
        }

        /// <summary>
        /// BESA is filled entirely by the base helper ParseBSNRs0201 from the given cases. The
        /// third argument is passed as null.
        /// </summary>
        internal override PackageData ParseBesa(List<KVKScheinContainer> scheine)
        {
            PackageData data = new PackageData {Type = PackageDataType.BESA};
            
            ParseBSNRs0201(data, scheine, null);
            return data;
        }

        /// <summary>
        /// Builds the RVSA package only when the cases contain at least one service whose code
        /// appears among the known certificate codes. It returns null when there are no
        /// facility/doctor pairs or no such service. For each facility, the package records whether
        /// round-robin participation is enabled and, if so, the facility's certificates and allowed
        /// materials.
        /// </summary>
        internal override PackageData ParseRvsa(List<KVKScheinContainer> scheine)
        {
            Dictionary<string, Dictionary<string, long>> bsnrLanr = CommonParserMethods.GetBSNRLaNr(this.CurrentCostCenter, scheine);
            PackageData rvsa = null;
            // An empty facility map skips the database entirely, and the method returns null.
            if (bsnrLanr.Count > 0)
            {
                using (DbContext context = new DbContext())
                {
                    // The first query uses cost center 0, an empty string, an id array holding 0
                    // and DateTime.MinValue. Its result serves only as the list of codes to look
                    // for in the services below.
                    long[] analytIds = { 0 };
                    RoundRobinData rrData = new RoundRobinData(context);
                    List< RVCertificate > GOPs = rrData.GetRVCertificates(0, "", analytIds, DateTime.MinValue);
                    // The codes are deduplicated with List.Contains. For example, certificates
                    // with codes A, B, A yield the list [A, B].
                    List<String> GOPIds = new List<string>();
                    foreach(RVCertificate RVEntry in GOPs)
                    {
                        if (!GOPIds.Contains(RVEntry.GOP))
                        {
                            GOPIds.Add(RVEntry.GOP);
                        }
                    }
                    //Noch prüfen, ob rvsa im Abrechnungsdatensatz verwendet wird
                    bool useRVSAPackage = false;
                    // Three nested loops check every service of every visit of every case. The
                    // inner break plus the two flag checks stop all three loops at the first
                    // service whose FK5001 is in the code list.
                    foreach (KVKScheinContainer currentKVKContianer in scheine)
                    {
                        foreach (List<Leistung> currentAppointmentLeistungen in currentKVKContianer.Leistung.Values)
                        {
                            foreach (Leistung currentLeistung in currentAppointmentLeistungen)
                            {
                                if (GOPIds.Contains(currentLeistung.FK5001))
                                {
                                    useRVSAPackage = true;
                                    break;
                                }
                            }
                            if (useRVSAPackage) break;
                        }
                        if (useRVSAPackage) break;
                    }
                    if (useRVSAPackage)
                    {
                        rvsa = new PackageData();
                        rvsa.Type = PackageDataType.RVSA;

                        foreach (KeyValuePair<string, Dictionary<string, long>> kvp in bsnrLanr)
                        {
                            // Every facility in the map must resolve to a cost center. The first
                            // one that does not aborts the whole package with
                            // InsufficientPrivilegesException, so a partly built RVSA is never
                            // returned.
                            CostCenter cc = this.FindCostCenterByBSNR(kvp.Key);
                            if (cc != null)
                            {
                                SubPackageData bsnrPackage = NewPackage(rvsa, FieldKey.BSNR, kvp.Key);
                                //RoundRobin ist für diesen Mandanten aktiv?
                                IPropertyContainer iRoundRobin = PropertyServiceProvider.PropertyService.GetPropertyContainer(cc.ID, UncPathHelper.BuildDbsUncPath(@"/RoundRobin/"), true);
                                bool insurantParticipationInRoundRobin = iRoundRobin.GetBoolean("RV_Participation", false);
                                long unitUsage = iRoundRobin.GetInt64("RV_UnitUse", 0);
                                // RV_Materials is a pipe-separated list of flags indexed by
                                // material. For example, "1|0|1" splits into ["1","0","1"], which
                                // allows materials 1 and 3 and rejects material 2.
                                string[] allowedMaterialsAsString = iRoundRobin.GetString("RV_Materials", String.Empty).Split('|');
                                
                                if (insurantParticipationInRoundRobin)
                                {
                                    SubPackageData bsnrRvsa = NewPackage(bsnrPackage, FieldKey.RVTeilnahme, "1");
                                    analytIds = new long[] { 0 };
                                    List<RVCertificate> rvCertList = rrData.GetRVCertificates(cc.ID, "", analytIds, DateTime.MinValue);
                                    if (rvCertList != null && rvCertList.Count > 0)
                                    {
                                        // With unit usage 0, NutzungUe is written as "0" with no
                                        // children. Otherwise each allowed certificate of type
                                        // Hilfsmittel adds a LieferDatum child, filled from
                                        // Unittyp, with a HerstellerUe child beneath it.
                                        if (unitUsage == 0)
                                        {
                                            NewPackage(bsnrRvsa, FieldKey.NutzungUe, unitUsage.ToString());
                                        }
                                        else
                                        {
                                            SubPackageData ueUsage = NewPackage(bsnrRvsa, FieldKey.NutzungUe, unitUsage.ToString());
                                            for (int i = 0; i < rvCertList.Count; i++)
                                            {
                                                if (rvCertList[i].Typ == (long)MedicalProductType.Hilfsmittel && IsMaterialAllowed(allowedMaterialsAsString, rvCertList[i].MaterialID - 1))
                                                {
                                                    NewPackage(NewPackage(ueUsage, FieldKey.LieferDatum, rvCertList[i].Unittyp), FieldKey.HerstellerUe, rvCertList[i].Manufacturer);
                                                }
                                            }
                                        }
                                        // Every certificate gets a MedizinprodukteId entry,
                                        // allowed or not. Its DMPId child is "0" for disallowed
                                        // materials and "0" for Hilfsmittel when unit usage is 0;
                                        // otherwise it is the certificate's Typ. Example: unit
                                        // usage 5, allowed material of Typ 3 gives DMPId "3".
                                        for (int i = 0; i < rvCertList.Count; i++)
                                            {
                                                long useProductType = 0;
                                                if (IsMaterialAllowed(allowedMaterialsAsString, rvCertList[i].MaterialID - 1))
                                                {
                                                    if(unitUsage == 0 && rvCertList[i].Typ==(long)MedicalProductType.Hilfsmittel)
                                                    {
                                                        useProductType = 0;
                                                    }
                                                    else
                                                    {
                                                        useProductType = rvCertList[i].Typ;
                                                    }
                                                }
                                                NewPackage(NewPackage(bsnrRvsa, FieldKey.MedizinprodukteId,
                                                    rvCertList[i].AnalytID), FieldKey.DMPId, useProductType.ToString());
                                            }
                                    }
                                }
                                else
                                {
                                    // A facility without participation still gets its BSNR entry,
                                    // with RVTeilnahme "0" and nothing beneath it.
                                    NewPackage(bsnrPackage, FieldKey.RVTeilnahme, "0");
                                }
                            }
                            else
                            {
                                throw new InsufficientPrivilegesException(
                                    "Der aktuelle Benutzer hat keinen Zugriff auf die benötigten Mandanten. Bitte wechseln Sie den Benutzer oder ändern Sie seine Zugriffsrechte.");
                            }
                        }
                    }
                }
            }
            return rvsa;
        }

        /// <summary>
        /// MaterialID is 1-based, so callers subtract 1 before the lookup. The bounds check turns
        /// out-of-range ids into "not allowed" rather than an exception. Example: with flags
        /// ["1","0"], MaterialID 1 gives index 0 and is allowed, while MaterialID 3 gives index 2
        /// and is rejected.
        /// </summary>
        private static bool IsMaterialAllowed(string[] allowedMaterials, long materialIndex)
        {
            return materialIndex >= 0 && materialIndex < allowedMaterials.Length && allowedMaterials[materialIndex] == "1";
        }

        /// <summary>
        /// Emergency-form case package. The common fields come first, then the type is set. The
        /// emergency-specific fields are added only when the form is a NotfallSchein; any other
        /// form type leaves just the common fields.
        /// </summary>
        internal override PackageData Parse0104(KVKScheinContainer container)
        {
           
            PackageData scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.BESCHEINIGUNG_V2;

            NotfallSchein notfallSchein = container.Schein as NotfallSchein;
            if (notfallSchein != null)
            {
                // The validity period is written only when both ends are present, as the two
                // yyyyMMdd dates joined into one 16-character value, start first. If only one end
                // is set, nothing is written.
                if (notfallSchein.FK4125Von.HasValue)
                {
                    if (notfallSchein.FK4125Bis.HasValue)
                    {
                        NewPackage(scheinData, FieldKey.KvUeberweisungsscheinGueltigkeitsdatum, notfallSchein.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + notfallSchein.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                    }
                }
            }
            if (notfallSchein != null)
            {
                NewOptionalPackage(scheinData, FieldKey.Krankenhausaufenthalt, notfallSchein.FK4126);
                NewPackage(scheinData, FieldKey.IstErsatzverfahrenScheinKz, notfallSchein.FK4243);
            }
            return scheinData;
        }

        /// <summary>
        /// Case package for attending-doctor treatment. The doctor-assignment date and the delivery
        /// date are written for any form type, but everything after the type check needs a
        /// BelegaerztlicheBehandlung.
        /// </summary>
        internal override PackageData Parse0103(KVKScheinContainer container)
        {
            
            PackageData scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.BELEG_ARZTLICHE_BEHANDLUNG_V2;

            BelegaerztlicheBehandlung sc = container.Schein as BelegaerztlicheBehandlung;

            // The doctor-assignment date is the form's creation date, not the date of any service.
            NewPackage(scheinData, FieldKey.ArztzuordnungsDatum, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            if (sc != null)
                NewOptionalPackage(scheinData, FieldKey.Krankenhausaufenthalt, sc.FK4126);
            // The delivery date comes from the patient record and is written only when set.
            // Parse0101 and Parse0102 apply the same rule.
            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(scheinData, FieldKey.DatumEntbindung, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }
            // For other form types, the package ends here with only the common fields, the
            // assignment date and the optional delivery date.
            if (sc == null)
            {
                return scheinData;
            }
            // For the PRINTMulti subgroup, the billing-type, reimbursement and fee-schedule fields
            // and the Durchgangsarzt pair are always attempted. For other subgroups, the
            // Durchgangsarzt pair is added only when FK4218 is non-empty.
            if (sc.FK4239 == ScheinUntergruppe.PRINTMulti) // <-- Vordruck 0106
            {
                AddTo(scheinData, FieldKey.AbrechnungsartKz, sc.FK4205, 60);
                AddTo(scheinData, FieldKey.ErstattungsanspruchSaetze, sc.FK4207, 60);
                AddTo(scheinData, FieldKey.GebuehrenordnungSaetze, sc.FK4208, 60);
                NewPackage(NewPackage(scheinData, FieldKey.Durchgangsarzt, sc.FK4218), FieldKey.ArztnummerDurchgangsarzt, sc.FK4242);
            }
            else
            {
                if (!string.IsNullOrEmpty(sc.FK4218))
                {
                    NewPackage(NewPackage(scheinData, FieldKey.Durchgangsarzt, sc.FK4218), FieldKey.ArztnummerDurchgangsarzt, sc.FK4242);
                }
            }
            // Each FK4233 period becomes its own ZeitraumLeistungsdokumentation entry of from+to
            // dates. Zero periods add nothing.
            foreach (FK4233 fk4233 in sc.FK4233)
            {
                NewPackage(scheinData, FieldKey.ZeitraumLeistungsdokumentation, fk4233.FK4233Von.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + fk4233.FK4233Bis.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }
            if (sc != null && sc.FK4204)
            {
                NewPackage(scheinData, FieldKey.Notfall, "1");
            }
            return scheinData;
        }

        /// <summary>
        /// Referral case package. It follows the same opening as Parse0103, then adds billing
        /// fields by print subgroup, the Durchgangsarzt data or a liability reason, the referral
        /// kind for two subgroups, psychotherapy data and the emergency flag.
        /// </summary>
        internal override PackageData Parse0102(KVKScheinContainer container)
        {
            
            PackageData scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.UEBERWEISUNG_V2;
            NewPackage(scheinData, FieldKey.ArztzuordnungsDatum, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            Ueberweisung u1 = container.Schein as Ueberweisung;
            if (u1 != null)
            {
                if (u1.FK4125Von.HasValue)
                {
                    if (u1.FK4125Bis.HasValue)
                    {
                        NewPackage(scheinData, FieldKey.KvUeberweisungsscheinGueltigkeitsdatum, u1.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + u1.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                    }
                }
            }
            if (u1 != null)
                NewOptionalPackage(scheinData, FieldKey.Krankenhausaufenthalt, u1.FK4126);
            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(scheinData, FieldKey.DatumEntbindung, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }
            if (u1 == null)
            {
                return scheinData;
            }
            // The two named subgroups always pass FK4205 to AddTo but check FK4207 and FK4208 for
            // null first. Any other subgroup null-checks all three.
            if (u1.FK4239 == ScheinUntergruppe.PRINTMulti_bundesweiteUeberweisung) // <-- Vordruck 0104I
            {
                AddTo(scheinData, FieldKey.AbrechnungsartKz, u1.FK4205, 60);
                if (u1.FK4207 != null) AddTo(scheinData, FieldKey.ErstattungsanspruchSaetze, u1.FK4207, 60);
                if (u1.FK4208 != null) AddTo(scheinData, FieldKey.GebuehrenordnungSaetze, u1.FK4208, 60);
            }
            else if (u1.FK4239 == ScheinUntergruppe.PRINTasanaMulti) // <-- Vordruck 0104
            {
                AddTo(scheinData, FieldKey.AbrechnungsartKz, u1.FK4205, 60);
                if (u1.FK4207 != null) AddTo(scheinData, FieldKey.ErstattungsanspruchSaetze, u1.FK4207, 60);
                if (u1.FK4208 != null) AddTo(scheinData, FieldKey.GebuehrenordnungSaetze, u1.FK4208, 60);
            }
            else
            {
                if (u1.FK4205 != null) AddTo(scheinData, FieldKey.AbrechnungsartKz, u1.FK4205, 60);
                if (u1.FK4207 != null) AddTo(scheinData, FieldKey.ErstattungsanspruchSaetze, u1.FK4207, 60);
                if (u1.FK4208 != null) AddTo(scheinData, FieldKey.GebuehrenordnungSaetze, u1.FK4208, 60);
            }
            // Durchgangsarzt and BegruendungKvHaftung are mutually exclusive. When FK4218 is
            // empty, the liability reason FK4219 is written instead, whatever its content.
            if (!string.IsNullOrEmpty(u1.FK4218))
            {
                NewPackage(NewPackage(scheinData, FieldKey.Durchgangsarzt, u1.FK4218), FieldKey.ArztnummerDurchgangsarzt, u1.FK4242);
            }
            else
            {
                NewPackage(scheinData, FieldKey.BegruendungKvHaftung, u1.FK4219);
            }
            if (!string.IsNullOrEmpty(u1.FK4220))
            {
                NewPackage(scheinData, FieldKey.FachinternerWeiterbehandlungsauftrag, u1.FK4220);
            }
            // The referral kind is written only for subgroups PRINTasanaMulti and
            // PRINTasanaMultiArbeitsunfall. Referral kinds not listed in the switch write no
            // ArtDerUeberweisung.
            if (u1.FK4239 == ScheinUntergruppe.PRINTasanaMulti || u1.FK4239 == ScheinUntergruppe.PRINTasanaMultiArbeitsunfall) // <-- Vordruck 0104 oder 0205
            {
                switch (u1.FK4221)
                {
                    case UeberweisungsArt.Grundlaborauftrag:
                        NewPackage(scheinData, FieldKey.ArtDerUeberweisung, "4");
                        break;
                    case UeberweisungsArt.RoentgenPathologie:
                        NewPackage(scheinData, FieldKey.ArtDerUeberweisung, "1");
                        break;
                    case UeberweisungsArt.Konsiliaruntersuchung:
                        NewPackage(scheinData, FieldKey.ArtDerUeberweisung, "2");
                        break;
                    case UeberweisungsArt.Mikrobiologie:
                        // Mikrobiologie maps to "1" on the work-accident subgroup and to "3" on
                        // the plain subgroup. For example, a PRINTasanaMulti referral of kind
                        // Mikrobiologie writes "3".
                        if (u1.FK4239 == ScheinUntergruppe.PRINTasanaMultiArbeitsunfall) {
                            NewPackage(scheinData, FieldKey.ArtDerUeberweisung, "1");
                        } else {
                            NewPackage(scheinData, FieldKey.ArtDerUeberweisung, "3");
                        }
                    break;
                }

                // The laboratory doctor number is nested under the laboratory entry, and both
                // appear only when FK4217 is non-empty.
                if (!string.IsNullOrEmpty(u1.FK4217))
                {
                    NewPackage(NewPackage(scheinData, FieldKey.BeteiligtesLabor, u1.FK4217), FieldKey.ArztnummerDesLabors, u1.FK4241);
                }

                if (!string.IsNullOrEmpty(u1.FK4229))
                {
                    NewPackage(scheinData, FieldKey.Mail_Infektiologie, u1.FK4229);
                }
            }
            // When FK4234 is set, psychotherapy data is built from the FK4235 list by
            // ParsePsychoTherapy.
            if (u1.FK4234)
            {
                ParsePsychoTherapy(u1.FK4235, scheinData);
            }
            if (u1 != null && u1.FK4204)
            {
                NewPackage(scheinData, FieldKey.Notfall, "1");
            }
            return scheinData;
        }

        /// <summary>
        /// Standard outpatient case package. The validity period, hospital stay, psychotherapy,
        /// provisional cost coverage and emergency fields are added only when the form is an
        /// AmbulanteBehandlung.
        /// </summary>
        internal override PackageData Parse0101(KVKScheinContainer container)
        {
            /*
             * - b) Paket Schein-/Fall-spezifisch: FK 4125/4126 (fakultativ)
               - c) Psychotherapie-spezifisch: FK 4234, FK 4235, FK 4247  (fakultativ)
             */
            PackageData scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.SCHEIN_V2;
            NewPackage(scheinData, FieldKey.ArztzuordnungsDatum, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            AmbulanteBehandlung ab = container.Schein as AmbulanteBehandlung;
            if (ab != null)
            {
                // As in the other case packages, both ends of the FK4125 period must be present
                // before the combined 16-character value is written.
                if (ab.FK4125Bis.HasValue)
                {
                    if (ab.FK4125Von.HasValue)
                    {
                        NewPackage(scheinData, FieldKey.KvUeberweisungsscheinGueltigkeitsdatum, ab.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + ab.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                    }
                }
            }
            if (ab != null)
                NewOptionalPackage(scheinData, FieldKey.Krankenhausaufenthalt, ab.FK4126);
            if (container.Patient.DayOfDelivery.HasValue)
            {
                NewPackage(scheinData, FieldKey.DatumEntbindung, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }
            if (ab != null && ab.FK4234)
            {
                ParsePsychoTherapy(ab.FK4235, scheinData);
            }

            if (ab != null && ab.FK4236)
            {
                NewPackage(scheinData, FieldKey.VorlaeufigeKostenuebernahmeKz, "1");
            }
            if (ab != null && ab.FK4204)
            {
                NewPackage(scheinData, FieldKey.Notfall, "1");
            }
            return scheinData;
        }

        /// <summary>
        /// Writes one PsychotherapieKz "1" parent. Beneath it, each approval date gets a
        /// KVAnerkennungDatum child carrying the optional Vorlage9Datum and the approved services
        /// added by ParseBewilligteLeistung. An empty list leaves only the parent flag.
        /// </summary>
        protected override void ParsePsychoTherapy(BindingList<FK4235> anerkennungsBescheidDatums, PackageData scheinData)
        {
            SubPackageData psychotherapyData = NewPackage(scheinData, FieldKey.PsychotherapieKz, "1");
            foreach (FK4235 datum in anerkennungsBescheidDatums)
            {
                SubPackageData kvAnerkennungDatumData = NewPackage(psychotherapyData, FieldKey.KVAnerkennungDatum, datum.FK4235Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                // Vorlage9Datum is nullable and is written only when present, directly under its
                // own approval date.
                if (datum.FK4247 != null) NewPackage(kvAnerkennungDatumData, FieldKey.Vorlage9Datum, datum.FK4247.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                ParseBewilligteLeistung(datum, kvAnerkennungDatumData);
            }
        }

        /// <summary>
        /// Shared opening of every case package. The call order sets the order in which the field
        /// groups are added: patient, case, services, diagnoses, then permanent diagnoses. The cost
        /// center's AKR_Aktiv flag is read once and passed to both diagnosis steps.
        /// </summary>
        private void ParseCommonPackages(KVKScheinContainer container, PackageData scheinData)
        {
            bool isAKRaktiv = this.CurrentCostCenter.AKR_Aktiv;
            Parse3000(container, scheinData);
            Parse4000(container, scheinData);
            Parse5000(container, scheinData);
            Parse6000(container, scheinData, isAKRaktiv);
            Parse3670(container, scheinData, isAKRaktiv);
        }

        /// <summary>
        /// Adds each permanent diagnosis with its certainty, optional side and texts. With AKR off
        /// every diagnosis is written; with AKR on, only those flagged IsAbrechnungsrelevant.
        /// Example: three diagnoses, one flagged, AKR on, gives a single entry.
        /// </summary>
        private static void Parse3670(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
        {
            foreach (PermanentScheinDiagnosis diag in container.PermanentDiagnoses)
            {
                if (!AKRAktiv || diag.IsAbrechnungsrelevant)
                {
                    SubPackageData data = NewPackage(scheinData, FieldKey.ICD10AngabedesDauerdiagnosescodes,
                        diag.PermanentDiagnosis.FK3673);
                    NewPackage(data, FieldKey.DiagnosesicherheitDauerdiagnose,
                        DiagnosticSurenessToString(diag.FK3674));
                    // A side of NONE writes no side field, so unsided diagnoses carry only the
                    // code, certainty and texts.
                    if (diag.FK3675 != SideLocalization.NONE)
                    {
                        NewPackage(data, FieldKey.SeitenlokalisationDauerdiagnose,
                            SideLocalizationToString(diag.FK3675));
                    }
                    // Diagnosis text and ICD free text go through AddTo with a limit of 60. Unlike
                    // the side field, they have no emptiness check here.
                    AddTo(data, FieldKey.Diagnosentext, diag.FK3676, 60);
                    AddTo(data, FieldKey.ICD10Freitext, diag.FK3677, 60);
                }
            }
        }

        /// <summary>
        /// Adds each case diagnosis under the same AKR rule as Parse3670. Certainty and side become
        /// child fields of the diagnosis code.
        /// </summary>
        private static void Parse6000(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
        {
            foreach (ScheinDiagnosis diag in container.Diagnoses)
            {
                if (!AKRAktiv || diag.IsAbrechnungsrelevant)
                {
                    SubPackageData data = NewPackage(scheinData, FieldKey.ICD10Diagnosecode,
                                                     diag.CustomDiagnosis.Diagnosis.FK6001);
                    // Certainty is written only when it is not NONE and is a defined enum member.
                    // An integer cast into DiagnosticSureness that matches no member is skipped
                    // rather than converted.
                    if (diag.FK6003 != DiagnosticSureness.NONE &&
                        Enum.IsDefined(typeof(DiagnosticSureness), diag.FK6003))
                    {
                        NewPackage(data, FieldKey.DiagnoseSicherheit, DiagnosticSurenessToString(diag.FK6003));
                    }
                    if (diag.FK6004 != SideLocalization.NONE)
                    {
                        NewPackage(data, FieldKey.Seitenlokalisation, SideLocalizationToString(diag.FK6004));
                    }
                    AddTo(data, FieldKey.FluessigeDiagnose, diag.FK6006, 60);
                    AddTo(data, FieldKey.ICD10Ausnahmetatbestand, diag.FK6008, 60);
                }
            }
        }

        /// <summary>
        /// Adds services grouped by visit date. For each service, it writes the code and quantity,
        /// then collects the additional details from l.Zusatzangaben. Some details go directly
        /// under the service, while others are held in detached packages and attached as fixed
        /// parent/child pairs after the loop.
        /// </summary>
        private void Parse5000(KVKScheinContainer container, PackageData scheinData)
        {
            foreach (PatientVisit appoitment in container.Leistung.Keys)
            {
                // One date entry is written per visit key, even if that visit's service list is
                // empty.
                SubPackageData package5000 = NewPackage(scheinData, FieldKey.DatumDerLeistungErbringung, appoitment.VisitStarts.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                foreach (Leistung l in container.Leistung[appoitment])
                {
                    SubPackageData data = NewPackage(package5000, FieldKey.GnrLeistung, l.FK5001);
                    // Quantity is written only from 2 to 999, padded to three digits. For example,
                    // 7 becomes "007" and 12 becomes "012", while 1 or 1000 writes no quantity
                    // field.
                    if (l.Quantity > 1 && l.Quantity < 1000)
                        NewPackage(data, FieldKey.Leistungsmenge, l.Quantity.ToString(CultureInfo.InvariantCulture).PadLeft(3, '0'));
                    #region Temporary data of Gnr-Zusatz
                    // These packages are created with a null parent, so they are not yet in the
                    // tree. Only those attached to a parent later in this method reach the output;
                    // for example, a test day without a test code is dropped.
                    SubPackageData consultationReason = null;
                    SubPackageData consultationReasonAddition = null;
                    SubPackageData emergencyIncidentDateAndTime = null;
                    SubPackageData emergencyIncidentLocation = null;
                    SubPackageData procedureNumber = null;
                    SubPackageData emergencyTreatmentDateAndTime = null;
                    List<LeistungsZusatz> gopIds = new List<LeistungsZusatz>();
                    List<LeistungsZusatz> emergencyReasons = new List<LeistungsZusatz>();
                    SubPackageData testData = null;
                    SubPackageData testDayData = null;
                    SubPackageData appointmentData = null;
                    SubPackageData appointmentStartData = null;
                    // Each detail kind's texts are fetched by GetAllZusatztexteForZusatz. A value
                    // that is null, empty or only whitespace is ignored.
                    string zusatzText = GetAllZusatztexteForZusatz(GnrZusatzangabe.AUSS_BERUFLICHEURSACHE_0101, l.Zusatzangaben);
                    if (!string.IsNullOrEmpty(zusatzText) && !string.IsNullOrEmpty(zusatzText.Trim()))
                    {
                        // This text is kept detached. It is written only as a child of the
                        // procedure number, if that number exists.
                        emergencyTreatmentDateAndTime = NewPackage((SubPackageData)null, FieldKey.DatumUndZeitDerAmbulantenNotfallbehandlung, zusatzText);
                    }
                    zusatzText = GetAllZusatztexteForZusatz(GnrZusatzangabe.LEISTUNGSBEZOGENEBREMSMENGEDIAGRAMME_0201, l.Zusatzangaben);
                    if (!string.IsNullOrEmpty(zusatzText) && !string.IsNullOrEmpty(zusatzText.Trim()))
                    {
                        AddChunkedDataToPackage(data, FieldKey.BremsmengenfaktorX1, zusatzText, 60);
                    }
                    zusatzText = GetAllZusatztexteForZusatz(GnrZusatzangabe.LEISTUNGSBEZOGENEBREMSMENGEDIAGRAMME_0202, l.Zusatzangaben);
                    if (!string.IsNullOrEmpty(zusatzText) && !string.IsNullOrEmpty(zusatzText.Trim()))
                    {
                        AddChunkedDataToPackage(data, FieldKey.BremsmengenfaktorX2Endgruppe, zusatzText, 60);
                    }
                    zusatzText = GetAllZusatztexteForZusatz(GnrZusatzangabe.DATUMDERUEBERWEISUNG_5009, l.Zusatzangaben);
                    if (!string.IsNullOrEmpty(zusatzText) && !string.IsNullOrEmpty(zusatzText.Trim()))
                    {
                        AddChunkedDataToPackage(data, FieldKey.DatumUeberweisung, zusatzText, 60);
                    }
                    zusatzText = GetAllZusatztexteForZusatz(GnrZusatzangabe.BEGUTACHTUNGSMINUTENORSONSTIGEEINHEIT_LEISTUNGSBEZOGEN_5038, l.Zusatzangaben);
                    if (!string.IsNullOrEmpty(zusatzText) && !string.IsNullOrEmpty(zusatzText.Trim()))
                    {
                        AddChunkedDataToPackage(data, FieldKey.BegMdkE2008Min, zusatzText, 60);
                    }
                    //5072
                    zusatzText = GetAllZusatztexteForZusatz(GnrZusatzangabe.TAGDESTESTS, l.Zusatzangaben);
                    // Test day and appointment start are also detached. They are added only as
                    // children of the test code and the appointment code.
                    if (!string.IsNullOrEmpty(zusatzText) && !string.IsNullOrEmpty(zusatzText.Trim()))
                    {
                        testDayData = NewPackage((SubPackageData)null, FieldKey.TagDesTests, zusatzText);
                    }
                    //5073
                    zusatzText = GetAllZusatztexteForZusatz(GnrZusatzangabe.ZEITBEGINNDESTERMINS, l.Zusatzangaben);
                    if (!string.IsNullOrEmpty(zusatzText) && !string.IsNullOrEmpty(zusatzText.Trim()))
                    {
                        appointmentStartData = NewPackage((SubPackageData)null, FieldKey.ZeitBeginnDesTermins, zusatzText);
                    }

                    #endregion

                    #region Fill Data Package and Temp Data Package is any
                    // Handles one detail at a time. When a detached kind such as NOTFALLDATUM
                    // occurs more than once, the last occurrence replaces the earlier ones. Kinds
                    // not listed in the switch are ignored.
                    foreach (LeistungsZusatz lz in l.Zusatzangaben)
                    {
                        switch (lz.Zusatzangabe)
                        {
                            case GnrZusatzangabe.ABRECHNUNGSDATUM_5025:
                                NewPackage(data, FieldKey.DatumDerArztrelevantenBefundmitteilung, ReverseDate(lz.Zusatztext));
                                break;
                            case GnrZusatzangabe.LETZTERBEHANDLUNGSTAG:
                                NewPackage(data, FieldKey.DatumLetzteBehandlung, lz.Zusatztext);
                                break;
                            case GnrZusatzangabe.ANZAHLDERUNTERSUCHTEORGANE_5017:
                                // The organ count is dropped for referral forms and written for
                                // all other form types.
                                if (container.Schein.ScheinType != ScheinType.Ueberweisung)
                                {
                                    NewPackage(data, FieldKey.UntersuchteOrgane, lz.Zusatztext);
                                }
                                break;
                            case GnrZusatzangabe.ANZAHLDERUNTERSUCHTENEXTREMITAETEN_5018:
                                NewPackage(data, FieldKey.UntersuchteExtremitaeten, lz.Zusatztext);
                                break;
                            case GnrZusatzangabe.ANZAHLDERUNTERSUCHTEKOERPERID_5008:
                                NewPackage(data, FieldKey.UntersuchteKoerperteile, lz.Zusatztext);
                                break;
                            case GnrZusatzangabe.PHONETISCHESDATUMBISHERIGESBESTEHEN_5026:
                                NewPackage(data, FieldKey.BestehenMonAbKrUeberwSchein, ReverseDate(lz.Zusatztext));
                                break;
                            case GnrZusatzangabe.ANZAHLDEREXTRATOURPOSITIONEN_5019:
                                NewPackage(data, FieldKey.Extratour, lz.Zusatztext);
                                break;
                            case GnrZusatzangabe.LETZTESFRUEHERKENNUNGSUNTERSUCHUNG0215:
                                NewPackage(data, FieldKey.DatumLetzteFruehuntersuchung, lz.Zusatztext);
                                break;
                            case GnrZusatzangabe.ABRECHNUNGSKENNZEICHEN205:
                                NewPackage(data, FieldKey.Leistungszeichen, lz.Zusatztext);
                                break;
                            case GnrZusatzangabe.TAGENOTDIENST:
                                consultationReasonAddition = NewPackage((SubPackageData)null, FieldKey.TAGENotdienst, lz.Zusatztext);
                                break;
                            case GnrZusatzangabe.TAGENOTDIENST_0216:
                                emergencyIncidentLocation = NewPackage((SubPackageData)null, FieldKey.TAGENotdienst0216, lz.Zusatztext);
                                break;
                            case GnrZusatzangabe.BGIDENTNERVORGANGSNUMMER:
                                procedureNumber = NewPackage((SubPackageData)null, FieldKey.BGIdentVorgangsnummer, lz.Zusatztext);
                                break;
                            case GnrZusatzangabe.DATUMANKUENDIGUNGLEISTUNGSBEREITSCHAFT:
                                NewPackage(data, FieldKey.DatumAnkuendigungLeistungsbereitschaft, ReverseDate(lz.Zusatztext));
                                break;
                            // Case file numbers and the matching 0202 entries are gathered first
                            // and then paired by GroupPosition after the loop.
                            case GnrZusatzangabe.AKTENZEICHEN:
                                gopIds.Add(lz);
                                break;
                            case GnrZusatzangabe.KOSTENANGABE:
                                NewPackage(data, FieldKey.Kostenangabe, lz.Zusatztext);
                                break;
                            case GnrZusatzangabe.COLPOSKOPIEMIT_5013:
                                NewPackage(data, FieldKey.Colposkopie, lz.Zusatztext.PadLeft(3, '0'));
                                break;
                            case GnrZusatzangabe.KENNZAHLFUERDENARBEITSVORGANG_5006:
                                NewPackage(data, FieldKey.KennzahlArbeitsvorgang, lz.Zusatztext);
                                break;
                            case GnrZusatzangabe.KENNZAHLFUERDENARBEITSGANGIM_5002Z:
                                NewPackage(data, FieldKey.KennzahlArbeitsgang, lz.Zusatztext);
                                break;
                            case GnrZusatzangabe.KENNUNGANTRAGSGUTACHTEN:
                                consultationReason = NewPackage((SubPackageData)null, FieldKey.KennungAntragsgutachten, lz.Zusatztext);
                                break;
                            case GnrZusatzangabe.KENNUNGANTRAGSGUTACHTEN0202:
                                emergencyReasons.Add(lz);
                                break;
                            case GnrZusatzangabe.ORT_AMBULANTER_NOTFALLBEHANDLUNG:
                                NewPackage(data, FieldKey.OrtAmbulanterNotfallbehandlung, lz.Zusatztext);
                                break;
                            case GnrZusatzangabe.NOTFALLDATUM:
                                emergencyIncidentDateAndTime = NewPackage((SubPackageData)null, FieldKey.Notfalldatum, lz.Zusatztext);
                                break;
                            case GnrZusatzangabe.TESTKENNUNG:
                                // An empty test or appointment code is replaced by the fixed text
                                // 999999, so the group is still written when the code itself is
                                // blank.
                                testData = NewPackage((SubPackageData)null, FieldKey.TestKennung, string.IsNullOrEmpty(lz.Zusatztext) ? "999999" : lz.Zusatztext);
                                break;
                            case GnrZusatzangabe.TERMINKENNUNG:
                                appointmentData = NewPackage((SubPackageData)null, FieldKey.TerminKennung, string.IsNullOrEmpty(lz.Zusatztext) ? "999999" : lz.Zusatztext);
                                break;
                        }
                    }
                    // The detached pairs are attached here: procedure number with treatment date
                    // and time, reason with addition, incident date with location, test with test
                    // day, appointment with start time. AddLast puts each group at the end of the
                    // service's sub-packages, after the fields already added.
                    if (procedureNumber != null)
                    {
                        if (emergencyTreatmentDateAndTime != null)
                        {
                            AddChunkedDataToPackage(procedureNumber, FieldKey.DatumUndZeitDerAmbulantenNotfallbehandlung, emergencyTreatmentDateAndTime.Value,
                                                    60);
                        }
                        data.SubPackages.AddLast(procedureNumber);
                    }
                    if (consultationReason != null)
                    {
                        if (consultationReasonAddition != null)
                        {
                            consultationReason.SubPackages.AddLast(consultationReasonAddition);
                        }
                        data.SubPackages.AddLast(consultationReason);
                    }
                    if (emergencyIncidentDateAndTime != null)
                    {
                        if (emergencyIncidentLocation != null)
                        {
                            emergencyIncidentDateAndTime.SubPackages.AddLast(emergencyIncidentLocation);
                        }
                        data.SubPackages.AddLast(emergencyIncidentDateAndTime);
                    }
                    if (testData != null)
                    {
                        if (testDayData != null)
                        {
                            AddChunkedDataToPackage(testData, FieldKey.TagDesTests,
                                                    testDayData.Value, 60);
                        }
                        data.SubPackages.AddLast(testData);
                    }
                    if (appointmentData != null)
                    {
                        if (appointmentStartData != null)
                        {
                            AddChunkedDataToPackage(appointmentData, FieldKey.ZeitBeginnDesTermins,
                                                    appointmentStartData.Value, 60);
                        }
                        data.SubPackages.AddLast(appointmentData);
                    }
                    // Each case file number gets its own entry. It takes as a child the first
                    // remaining 0202 entry with the same GroupPosition. That entry is then removed
                    // so it cannot be paired twice. Example: two file numbers at position 1 and
                    // one 0202 at position 1 give a child only to the first.
                    foreach (LeistungsZusatz zusatz in gopIds)
                    {
                        SubPackageData concen = NewPackage(data, FieldKey.Kennung0203Antrag0218, zusatz.Zusatztext);
                        for (int i = 0; i < emergencyReasons.Count; i++)
                        {
                            if (zusatz.GroupPosition == emergencyReasons[i].GroupPosition)
                            {
                                NewPackage(concen, FieldKey.Zeitaufwand0204MDK, emergencyReasons[i].Zusatztext);
                                emergencyReasons.RemoveAt(i);
                                break;
                            }
                        }
                    }
                    // Every service ends with its facility number, taken from GetBSNRForLeistung,
                    // and its doctor number. The ASV team number is added only when present.
                    string facility = GetBSNRForLeistung(l);
                    NewPackage(data, FieldKey.Betriebsstaettennummer, facility);
                    NewPackage(data, FieldKey.LeistungserbringerNummer, l.Lanr);
                    if (!string.IsNullOrEmpty(l.ASVNr)) NewPackage(data, FieldKey.ASVTeamnummer, l.ASVNr);
                    #endregion
                }
            }
        }

        /// <summary>
        /// Adds case and insurance fields: case number, insurance number, person group, card
        /// reading data, validity dates, cost-bearer IK, card-read insurer name, special person
        /// group, DMP flag, fee schedule, billing area, person circle, carer id, the prae flag and
        /// the subgroup.
        /// </summary>
        private static void Parse4000(KVKScheinContainer container, PackageData scheinData)
        {
            // The flag is set only when the card has a last-read date. It enables the fixed
            // fallback start date and the insurer name taken from the card read.
            bool recordesContainKVK15OrHigher = false;
            NewPackage(scheinData, FieldKey.AbrechnungsfallNr, container.Schein.FK4101.ToString(CultureInfo.InvariantCulture));
            NewPackage(scheinData, FieldKey.Versichertennummer,
                       container.KVK.VKNR);
            // The person group comes from KtabToString, which combines the form's FK4106, the
            // card's special person group and the card's last-read date.
            NewPackage(scheinData, FieldKey.Personengruppe, KtabToString(container.Schein.FK4106, container.KVK.BesPersonengruppe, container.KVK.LastRead));
            if (!string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber) && !string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber.Trim()))
            {
                NewPackage(scheinData, FieldKey.EGKVersionKombination, container.KVK.ReaderApprovalNumber.Trim());
            }
            if (container.KVK.LastRead.HasValue)
            {
                recordesContainKVK15OrHigher = true;
                NewPackage(scheinData, FieldKey.KVKEinlesedatum, container.KVK.LastRead.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }
            if (container.KVK.ValidFrom.HasValue)
            {
                NewPackage(scheinData, FieldKey.GueltigkeitsdatumVon, container.KVK.ValidFrom.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }
            else if (recordesContainKVK15OrHigher && !string.IsNullOrEmpty(container.KVK.CDMVersion))
            {
                // When the card has no start date but was read and reports a CDM version, the
                // fixed value 20111001 is written as the validity start.
                string validFromForEGK15 = "20111001";
                NewPackage(scheinData, FieldKey.GueltigkeitsdatumVon, validFromForEGK15);
            }
            
            if (container.KVK.ValidUntil.HasValue)
            {
                NewPackage(scheinData, FieldKey.GueltigkeitsdatumBis, container.KVK.ValidUntil.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }
            string kostentraegerIK = container.KVK.IK;
            // A seven-character IK gets "10" prepended. For example, "1234567" becomes
            // "101234567". IKs of any other length, including empty, are passed on unchanged.
            if (!string.IsNullOrEmpty(kostentraegerIK) && kostentraegerIK.Length == 7)
            {
                kostentraegerIK = "10" + kostentraegerIK;
            }
            NewPackage(scheinData, FieldKey.Kostentraeger, kostentraegerIK);
            // The insurer name from the card read is written only for read cards. It is trimmed,
            // then cut to 45 characters, so a 50-character name keeps its first 45.
            if (recordesContainKVK15OrHigher)
            {
                string originalGovernmentAgencyName = container.KVK.OriginalKVName;
                if (!string.IsNullOrWhiteSpace(originalGovernmentAgencyName))
                {
                    if (originalGovernmentAgencyName.Trim().Length > 45)
                    {
                        NewPackage(scheinData, FieldKey.NameDerKVNachKartenlesung, originalGovernmentAgencyName.Trim().Substring(0, 45));
                    }
                    else
                    {
                        NewPackage(scheinData, FieldKey.NameDerKVNachKartenlesung, originalGovernmentAgencyName.Trim());
                    }
                }
            }
            // The special person group and DMP flag are written as the integer value of their
            // enum, and skipped when NONE.
            if (container.KVK.BesPersonengruppe != BesonderePersonengruppe.NONE)
            {
                NewPackage(scheinData, FieldKey.BesonderePersonengruppe, ((int)container.KVK.BesPersonengruppe).ToString());
            }
            if (container.KVK.DmpKennzeichen != DMPKennzeichen.NONE)
            {
                NewPackage(scheinData, FieldKey.DMPKennzeichen, ((int)container.KVK.DmpKennzeichen).ToString());
            }
            NewPackage(scheinData, FieldKey.GebuehrenOrdnungsKz, GebOrdToString(container.Schein.FK4121));
            NewPackage(scheinData, FieldKey.AbrechnungsgebietKvKz, AbrechnungsGebietToString(container.Schein.FK4122));
            if (container.Schein.FK4123 != PersonenKreis.NONE)
            {
                NewPackage(scheinData, FieldKey.PersonenKreisKz, PersonenKreisToString(container.Schein.FK4123));
            }
            if (!string.IsNullOrEmpty(container.Schein.FK4124))
            {
                // Hyphens are removed from the carer's id before writing. For example, "12-34"
                // becomes "1234".
                string betreuer = container.Schein.FK4124.Replace("-", "");
                NewPackage(scheinData, FieldKey.TelematikIDBetreuer, betreuer);
            }
            if (container.Schein.FK4202)
            {
                NewPackage(scheinData, FieldKey.prae, "1");
            }
            // The detail subgroup is always written, even when it is the default.
            NewPackage(scheinData, FieldKey.AbrechnungsfallDetailkennzeichen, ScheinSubGroupToString(container.Schein.FK4239));
        }

        /// <summary>
        /// Adds patient and card data: identifiers, name parts cut to field limits, insurance
        /// number by format, eGK indicators, address, post box, country codes, insurant type and
        /// gender. Two card number formats are recognised, and a number matching neither throws
        /// instead of being written.
        /// </summary>
        private static void Parse3000(KVKScheinContainer container, PackageData scheinData)
        {
            KVK kartendaten = container.KVK;
            string scheinId = container.Schein.ScheinId.ToString(CultureInfo.InvariantCulture);
            // Old numbers are 6 to 12 digits, such as "123456". New numbers are one capital letter
            // followed by nine digits, such as "A123456789".
            string oldNumber = @"^\d{6,12}$";
            string newNumber = @"^[A-Z]\d{9}$";
            // The flag is set only when a CDM version is written. It later decides whether the
            // residence country code falls back to "D".
            bool egkDetected = false;
            NewOptionalPackage(scheinData, FieldKey.Patientennummer, container.Patient.PatientNumber.ToString(CultureInfo.InvariantCulture));
            NewOptionalPackage(scheinData, FieldKey.Scheindatensatznummer, scheinId);
            // Optional name parts are skipped when blank. Over 20 characters they are cut to the
            // first 20 without trimming; otherwise the name affix is trimmed, while the prefix
            // word is written as is.
            if (!string.IsNullOrEmpty(kartendaten.NameAffix) && kartendaten.NameAffix.Trim().Length > 0)
            {
                if (kartendaten.NameAffix.Length > 20)
                {
                    NewPackage(scheinData, FieldKey.Namenszusatz, kartendaten.NameAffix.Substring(0, 20));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.Namenszusatz, kartendaten.NameAffix.Trim());
                }
            }
            if (!string.IsNullOrEmpty(kartendaten.Vorsatzwort) && kartendaten.Vorsatzwort.Trim().Length > 0)
            {
                if (kartendaten.Vorsatzwort.Length > (20))
                {
                    NewPackage(scheinData, FieldKey.Vorsatzwort,
                               kartendaten.Vorsatzwort.Substring(0, 20));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.Vorsatzwort, kartendaten.Vorsatzwort);
                }
            }
            // Surname and first name are not null-checked before .Length, so both must be non-null
            // here. Values over 45 characters are cut to the first 45.
            if (kartendaten.Name.Length > 45)
            {
                NewPackage(scheinData, FieldKey.Nachname, kartendaten.Name.Substring(0, 45));
            }
            else
            {
                NewPackage(scheinData, FieldKey.Nachname, kartendaten.Name);
            }
            if (kartendaten.FirstName.Length > 45)
            {
                NewPackage(scheinData, FieldKey.Vorname, kartendaten.FirstName.Substring(0, 45));
            }
            else
            {
                NewPackage(scheinData, FieldKey.Vorname, kartendaten.FirstName);
            }
            NewPackage(scheinData, FieldKey.Geburtsdatum, kartendaten.DateOfBirthForADT(true));
            if (!string.IsNullOrEmpty(kartendaten.Title) && kartendaten.Title.Trim().Length > 0)
            {
                if (kartendaten.Title.Length > (20))
                {
                    NewPackage(scheinData, FieldKey.AkadTitel, kartendaten.Title.Substring(0, 20));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.AkadTitel, kartendaten.Title.Trim());
                }
            }
            // This "Name, FirstName" text is used only in the exception message for an invalid
            // membership number. For example, Name "Muster" and FirstName "Anna" give "Muster,
            // Anna".
            string patientInfoText = string.Empty;
            if (!string.IsNullOrEmpty(kartendaten.Name))
            {
                patientInfoText = kartendaten.Name;
            }
            if (!string.IsNullOrEmpty(kartendaten.FirstName))
            {
                if (patientInfoText.Length > 0) patientInfoText += ", ";
                patientInfoText += kartendaten.FirstName;
            }
            // Without a membership id, only a historical number in the old format is written.
            // Otherwise no insurance number field is produced.
            if (string.IsNullOrEmpty(kartendaten.MembershipID))
            {
                if (!string.IsNullOrEmpty(kartendaten.HistoricalKVKNumber) && Regex.IsMatch(kartendaten.HistoricalKVKNumber, oldNumber))
                {
                    NewPackage(scheinData, FieldKey.KVKVersicherten_Nr, kartendaten.HistoricalKVKNumber);
                }
            }
            else
            {
                // For cards with a known type, the membership id must be in the new format or an
                // exception is thrown. For cards of type NONE, it must be in the old format.
                if (kartendaten.CardType != KVKCardType.NONE)
                {
                    if (Regex.IsMatch(kartendaten.MembershipID, newNumber))
                    {
                        NewPackage(scheinData, FieldKey.neueVersichertennummer, kartendaten.MembershipID);
                        // The founder code is one less than the card type's integer value. For
                        // example, a card type with value 3 gives 2.
                        int gruender = ((int)kartendaten.CardType) - 1;
                        // Without a last-read date, the CDM version is skipped and the founder
                        // code is "0".
                        if (kartendaten.LastRead != null)
                        {
                            // The CDM version is not written for the three print subgroups
                            // PRINTasanaMulti, PRINTasanaMultiArbeitsunfall and
                            // PRINTMulti_bundesweiteUeberweisung.
                            if (container.Schein.FK4239 != ScheinUntergruppe.PRINTasanaMulti && container.Schein.FK4239 != ScheinUntergruppe.PRINTasanaMultiArbeitsunfall && container.Schein.FK4239 != ScheinUntergruppe.PRINTMulti_bundesweiteUeberweisung)
                            {
                                string cdmVersionString = FixCDMVersion(kartendaten.CDMVersion, false);
                                if (!string.IsNullOrEmpty(cdmVersionString))
                                {
                                    NewPackage(scheinData, FieldKey.CDMVersion, cdmVersionString);
                                    egkDetected = true;
                                }
                            }
                            // The founder code is computed only when there is no reader approval
                            // number; when one exists, it is "0".
                            if (string.IsNullOrEmpty(kartendaten.ReaderApprovalNumber))
                            {
                                if (container.Schein.FK4239 != ScheinUntergruppe.PRINTasanaMulti && container.Schein.FK4239 != ScheinUntergruppe.PRINTasanaMultiArbeitsunfall && container.Schein.FK4239 != ScheinUntergruppe.PRINTMulti_bundesweiteUeberweisung)
                                {
                                    // egk-gruender-kz: 
                                    // 1 = eGK-Start-up
                                    // 2 = eGK-VU Versicherten U25)
                                    // 0 = Wert unbekannt oder leere/null
                                    if (gruender <= 0) gruender = 1;
                                    // Outside the three print subgroups, the code is clamped into
                                    // 1..2. For example, a raw 0 becomes 1 and a raw 5 becomes 2.
                                    if (gruender > 2) gruender = 2;
                                    NewPackage(scheinData, FieldKey.eGK_Gruender_Kz, gruender.ToString());
                                }
                                else
                                {
                                    // For the three print subgroups, the unclamped value is
                                    // written.
                                    NewPackage(scheinData, FieldKey.eGK_Gruender_Kz, gruender.ToString());
                                }
                            }
                            else
                            {
                                NewPackage(scheinData, FieldKey.eGK_Gruender_Kz, "0");
                            }
                        }
                        else
                        {
                            NewPackage(scheinData, FieldKey.eGK_Gruender_Kz, "0");
                        }
                    }
                    else
                    {
                        // A known card type with a non-matching id stops the whole parse. The
                        // message includes the id and the patient's name text.
                        throw new Exception(string.Format(SR.InvalidKvkMembershipFormatWithPatient, kartendaten.MembershipID,
                                                           patientInfoText));
                    }
                    // A historical number in the old format is also written next to a valid
                    // new-format number.
                    if (!string.IsNullOrEmpty(kartendaten.HistoricalKVKNumber) && Regex.IsMatch(kartendaten.HistoricalKVKNumber, oldNumber))
                    {
                        NewPackage(scheinData, FieldKey.KVKVersicherten_Nr, kartendaten.HistoricalKVKNumber);
                    }
                }
                else if (Regex.IsMatch(kartendaten.MembershipID, oldNumber))
                {
                    // Cards of type NONE keep an old-format membership id in the historical-number
                    // field.
                    NewPackage(scheinData, FieldKey.KVKVersicherten_Nr, kartendaten.MembershipID);
                }
                else
                {
                    throw new Exception(string.Format(SR.InvalidKvkMembershipFormatWithPatient, kartendaten.MembershipID, patientInfoText));
                }
            }
            // Street, house number and address suffix are skipped when blank. Longer values are
            // cut to 46, 9 and 40 characters respectively; shorter ones are trimmed.
            if (!string.IsNullOrEmpty(kartendaten.StreetOhneHN) && !string.IsNullOrEmpty(kartendaten.StreetOhneHN.Trim()))
            {
                if (kartendaten.StreetOhneHN.Length > 46)
                {
                    NewPackage(scheinData, FieldKey.Strasse, kartendaten.StreetOhneHN.Substring(0, 46));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.Strasse, kartendaten.StreetOhneHN.Trim());
                }
            }
            if (!string.IsNullOrEmpty(kartendaten.Hausnummer) && !string.IsNullOrEmpty(kartendaten.Hausnummer.Trim()))
            {
                if (kartendaten.Hausnummer.Length > 9)
                {
                    NewPackage(scheinData, FieldKey.StrasseNummer, kartendaten.Hausnummer.Substring(0, 9));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.StrasseNummer, kartendaten.Hausnummer.Trim());
                }
            }
            if (!string.IsNullOrEmpty(kartendaten.AnschriftZusatz) && !string.IsNullOrEmpty(kartendaten.AnschriftZusatz.Trim()))
            {
                if (kartendaten.AnschriftZusatz.Length > 40)
                {
                    NewPackage(scheinData, FieldKey.Anschriftenzusatz, kartendaten.AnschriftZusatz.Substring(0, 40));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.Anschriftenzusatz, kartendaten.AnschriftZusatz.Trim());
                }
            }
            // VerifyZipCodeAndSubstitution receives the substitute postcode by reference and may
            // replace it before the choice below.
            string originalOrCustomZipCode = kartendaten.ZipCodeSubstitute;
            VerifyZipCodeAndSubstitution(kartendaten, container.Schein, ref originalOrCustomZipCode);
            // The substitute postcode wins only for forms whose FK4106 is Ktab.Kt0. Otherwise the
            // card's postcode is used, and when both are blank no PLZ is written.
            if (!string.IsNullOrWhiteSpace(originalOrCustomZipCode) && container.Schein.FK4106 == Ktab.Kt0)
            {
                NewPackage(scheinData, FieldKey.PLZ, originalOrCustomZipCode.Trim());
            }
            else if (!string.IsNullOrWhiteSpace(kartendaten.ZipCode))
            {
                NewPackage(scheinData, FieldKey.PLZ, kartendaten.ZipCode);
            }
            // The card's country code is preferred. If it is blank and an eGK version was written,
            // "D" is used, but only when the post box country code is also blank.
            if (!string.IsNullOrEmpty(kartendaten.WLC) && !string.IsNullOrEmpty(kartendaten.WLC.Trim()))
            {
                NewPackage(scheinData, FieldKey.WOP, kartendaten.WLC.Trim());
            }
            else if (egkDetected)
            {
                if (string.IsNullOrEmpty(kartendaten.PostfachWLC) || string.IsNullOrEmpty(kartendaten.PostfachWLC.Trim()))
                {
                    NewPackage(scheinData, FieldKey.WOP, "D");
                }
            }
            // The city is cut to 40 characters when longer. Unlike the other address fields, it is
            // not trimmed.
            if (!string.IsNullOrEmpty(kartendaten.City))
            {
                if (kartendaten.City.Length > 40)
                {
                    NewPackage(scheinData, FieldKey.Ort, kartendaten.City.Substring(0, 40));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.Ort, kartendaten.City);
                }
            }
            if (!string.IsNullOrEmpty(kartendaten.PostfachZipCode) && !string.IsNullOrEmpty(kartendaten.PostfachZipCode.Trim()))
            {
                NewPackage(scheinData, FieldKey.PostfachPLZ, kartendaten.PostfachZipCode.Trim());
            }
            if (!string.IsNullOrEmpty(kartendaten.PostfachCity) && !string.IsNullOrEmpty(kartendaten.PostfachCity.Trim()))
            {
                if (kartendaten.PostfachCity.Length > 40)
                {
                    NewPackage(scheinData, FieldKey.PostfachOrt, kartendaten.PostfachCity.Substring(0, 40));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.PostfachOrt, kartendaten.PostfachCity.Trim());
                }
            }
            // The post box text is cleaned by CleanPostfachString before length checking, then cut
            // to 8 characters or trimmed.
            if (!string.IsNullOrEmpty(kartendaten.Postfach) && !string.IsNullOrEmpty(kartendaten.Postfach.Trim()))
            {
                string postfach = CleanPostfachString(kartendaten.Postfach);
                if (postfach.Length > 8)
                {
                    NewPackage(scheinData, FieldKey.Postfach, postfach.Substring(0, 8));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.Postfach, postfach.Trim());
                }
            }
            if (!string.IsNullOrEmpty(kartendaten.PostfachWLC) && !string.IsNullOrEmpty(kartendaten.PostfachWLC.Trim()))
            {
                NewPackage(scheinData, FieldKey.PostfachWOP, kartendaten.PostfachWLC.Trim());
            }
            // A card country code of up to two characters after trimming is used as is. Otherwise,
            // a CDM version that CompareCDMVersion ranks at or above 5.2.0 yields the _EgkKV
            // value, and if neither applies the field is omitted.
            if (!string.IsNullOrEmpty(container.KVK.WOP) && !string.IsNullOrEmpty(container.KVK.WOP.Trim()) && container.KVK.WOP.Trim().Length <= 2)
            {
                NewPackage(scheinData, FieldKey.WOP_DE_AT_CH, container.KVK.WOP.Trim());
            }
            else if (!string.IsNullOrEmpty(container.KVK.CDMVersion) && CompareCDMVersion(container.KVK.CDMVersion, @"5.2.0") >= 0)
            {
                NewPackage(scheinData, FieldKey.WOP_DE_AT_CH, _EgkKV);
            }
            // Only the three listed insurant types write Versichertenart, and any other value
            // writes nothing.
            switch (kartendaten.InsurantType)
            {
                case InsurantTypes.AnosNotZiffer1:
                    NewPackage(scheinData, FieldKey.Versichertenart, "1");
                    break;
                case InsurantTypes.AnosUndZiffer3:
                    NewPackage(scheinData, FieldKey.Versichertenart, "3");
                    break;
                case InsurantTypes.AnosUndZiffer5:
                    NewPackage(scheinData, FieldKey.Versichertenart, "5");
                    break;
            }
            // Gender is always written. Female, male and indeterminate map to W, M and X; every
            // other value becomes U.
            switch (container.Patient.Gender)
            {
                case GenderDef.Female:
                    NewPackage(scheinData, FieldKey.Geschlecht, "W");
                    break;
                case GenderDef.Male:
                    NewPackage(scheinData, FieldKey.Geschlecht, "M");
                    break;
                case GenderDef.Indeterminate:
                    NewPackage(scheinData, FieldKey.Geschlecht, "X");
                    break;
                default:
                    NewPackage(scheinData, FieldKey.Geschlecht, "U");
                    break;
            }
        }
    }
}
