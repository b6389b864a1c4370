/*
 * Builds the package tree for one accounting export format. The tree has a header, container open
 * and close packages, the Besa and Rvsa sections, and one package per treatment certificate
 * (Schein). Each Parse method creates a PackageData, sets its Type, and fills it through the
 * base-class helpers NewPackage, NewOptionalPackage and AddTo. A field becomes a child of another
 * by passing the parent package or SubPackageData as the first argument. The four certificate
 * parsers all run ParseCommonPackages first, which writes the patient and card group, the
 * insurance group, the services per visit, then the quarter diagnoses and the permanent diagnoses
 * in that order. After that each parser adds the fields of its own certificate type. Most dates
 * are written as eight digits (day, month, four-digit year) using the invariant culture, so the
 * server locale does not change the output.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.Accounting.KVDT;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.RoundRobin;
using Dorrezo.Evlerio.DataExchange.Xdt;
using Dorrezo.Evlerio.DataExchange.Xdt.Enums;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Dal.RoundRobin;

using System.Globalization;
using Dorrezo.Evlerio.Beo.PatientManagement;

namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{
    /// <summary>
    /// Format-specific parser built on AbstractParserMethod. The base class supplies the package
    /// helpers, the cost-center lookups and the CurrentCostCenter and CurrentAccountingConfig
    /// values read below. No instance fields are written after construction.
    /// </summary>
    internal class ParserMethod42013 : AbstractParserMethod
    {
        /// <summary>
        /// Mit dem Feld 'Flag "eGK-eKV"' (Neues Feld in der Version 4.2.0 (Patch 4)) wird festgelegt, 
        /// dass der Behandlungsfall komplett ausschließlich nach eKV-Bestimmungen abgerechnet werden soll. Das Feld ist pro Arztstelle zu führen.
        /// Werte
        /// "0" Alle Scheine werden auf Basis der am Scheintag vorliegenden KV-Berechtigung abgewickelt.
        /// "1" Alle Scheine des Quartals werden auf Basis eKV-Merkmale abgewickelt.
        /// <Feld 427> <Flag "eGK-eKV"> NS NS <Beispiel 427: 1>
        ///     gemäß EPS-Flagge "1"= eKV
        ///     fest "0" = KV - Berechtigung A-Schein 5 gemäß Versichertenstatus
        ///     für erste AS wird edmVersichertenno. benutzt= "008" oder "009" statt
        /// <Feld 028> <EGK-Version entsp. KBV> 2 N 00 BLKNN, BLSNN
        ///     "01"	BMV-Ä-Anlage 4a, Bundesmantelvertrag – Ärzte - Anlage 4a; sonst 2-stellig 00
        ///                        Bei eKH und elektronischer Kostenübernahme
        /// </summary>
        const string _EgkFlag = "1";
        const string _EgkKV = "00";

        /// <summary>
        /// Hands the accounting configuration and cost center to the base class and adds nothing of
        /// its own.
        /// </summary>
        public ParserMethod42013(AccountingConfig config, CostCenter costCenter)
            : base(config, costCenter)
        {
        }

        /// <summary>
        /// Closing package of the header section: only its type is set and it carries no fields.
        /// </summary>
        internal override PackageData ParseAdt9()
        {
            PackageData result = new PackageData
            {
                Type = PackageDataType.Adt9,
            };

            return result;
        }

        /// <summary>
        /// Header package. Every field is taken from adt0Info except 9102, creation date and
        /// quarter, which are computed here. Fields 0125, 0111, 0131 and 0132 are guarded by
        /// IsNullOrEmpty, so when they are missing they are left out instead of written with an
        /// empty value.
        /// </summary>
        internal override PackageData ParseAdt0(Adt0Information adt0Info)
        {
            PackageData result = new PackageData();

            result.Type = PackageDataType.Adt0;

            NewPackage(result, FieldKey.Fk0201_SoftwareRevNumber, adt0Info.KbvNumber);
            // The recipient is not read from adt0Info; a base-class helper derives it from the
            // BSNR.
            NewPackage(result, FieldKey.Empfaenger_9102, GetEmpfaenger9102FromBSNR());
            NewPackage(result, FieldKey.Fk9212_SoftwarePackage, adt0Info.FK9212);
            NewPackage(result, FieldKey.Fk0102_AbrechnungsArt, adt0Info.Fk0102);
            NewPackage(result, FieldKey.Fk0121_Nachname, adt0Info.Fk0121);
            NewPackage(result, FieldKey.Fk0122_Vorname, adt0Info.Fk0122);
            NewPackage(result, FieldKey.Fk0123_Strasse, adt0Info.Fk0123);
            NewPackage(result, FieldKey.Fk0124_PLZ, adt0Info.Fk0124);
            if (!string.IsNullOrEmpty(adt0Info.Fk0125))
            {
                NewPackage(result, FieldKey.Fk0125_Ort, adt0Info.Fk0125);
            }
            if (!string.IsNullOrEmpty(adt0Info.Fk0111))
            {
                NewPackage(result, FieldKey.Fk0111_Titel, adt0Info.Fk0111);
            }
            NewPackage(result, FieldKey.Fk0126_Telefon, adt0Info.Fk0126);
            NewPackage(result, FieldKey.Fk0127_LANR, adt0Info.Fk0127);
            NewPackage(result, FieldKey.Fk0128_KBV_BSNR, adt0Info.Fk0128);
            NewPackage(result, FieldKey.Fk0129_Abrechnungssoftware_Name, adt0Info.Fk0129);
            NewPackage(result, FieldKey.Fk0130_Abrechnungssoftware_Releasenummer, adt0Info.Fk0130);
            if (!string.IsNullOrEmpty(adt0Info.Fk0131))
            {
                NewPackage(result, FieldKey.Fk0131_Standard_Coded, adt0Info.Fk0131);
            }

            NewPackage(result, FieldKey.Fk0103_IKNummer, adt0Info.Fk0103);
            if (!string.IsNullOrEmpty(adt0Info.Fk0132))
            {
                NewPackage(result, FieldKey.Fk0132_EDISIDOK, adt0Info.Fk0132);
            }
            // The creation date is the server's current day, not a date from the accounting
            // configuration. A run that passes midnight therefore stamps the later day.
            NewPackage(result, FieldKey.Fk0469_DateOfCreation, DateTime.Today.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            // The quarter is written exactly as its ToString renders it; no padding or formatting
            // is applied here.
            NewPackage(result, FieldKey.Fk0476_KennungAbschnittszahl, CurrentAccountingConfig.Quartal.ToString());
            // Language code goes through the optional variant of the helper, unlike every other
            // header field in this method.
            NewOptionalPackage(result, FieldKey.Fk9250_Sprachkennung, adt0Info.FK9250);
            return result;
        }

        /// <summary>
        /// Opens the container. The caller supplies the encoding sign and the list of contained
        /// packages, and the export date is the server's current day.
        /// </summary>
        internal override PackageData ParseCon0(string destEncodingSign, string containedPackages)
        {
            PackageData result = new PackageData
            {
                Type = PackageDataType.Con0,
            };
            NewPackage(result, FieldKey.Fk0466_DateOfExport, DateTime.Today.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            NewPackage(result, FieldKey.Fk0468_DestEncodingSign, destEncodingSign);
            NewPackage(result, FieldKey.Fk0473_ContainedPackages, containedPackages);

            return result;
        }

        /// <summary>
        /// Closing container package with no fields.
        /// </summary>
        internal override PackageData ParseCon9()
        {
            return new PackageData { Type = PackageDataType.Con9 };
        }

        internal override PackageData ParsePrax()
        {
            return null;
        }

        /// <summary>
        /// The Besa section is filled entirely by the base-class ParseBSNRs0201, which receives
        /// null as its third argument.
        /// </summary>
        internal override PackageData ParseBesa(List<KVKScheinContainer> scheine)
        {
            PackageData result = new PackageData();
            result.Type = PackageDataType.Besa;
            ParseBSNRs0201(result, scheine, null);
            return result;
        }

        /// <summary>
        /// Builds the RV section. The result is null when no BSNR is found for the certificates, or
        /// when none of their services matches a GOP of an RV certificate. Otherwise one Fk0020
        /// package is written per BSNR, with participation, unit and certificate data nested
        /// beneath it.
        /// </summary>
        internal override PackageData ParseRvsa(List<KVKScheinContainer> scheine)
        {
            // Maps each BSNR to an inner dictionary; only the outer keys are used in this method.
            Dictionary<string, Dictionary<string, long>> bsnrs = CommonParserMethods.GetBSNRLaNr(this.CurrentCostCenter, scheine);
            PackageData res = null;
            // With no BSNR the method returns null without opening a database context.
            if (bsnrs.Count > 0)
            {
                // One context serves both certificate queries and is disposed when the block ends,
                // including when the privilege exception below is thrown.
                using (DbContext dc = new DbContext())
                {
                    long[] materialids = new long[1];
                    // Only the GOP values of this result are used: they decide whether the section
                    // is written at all.
                    List<RVCertificate> certs = (new RoundRobinData(dc)).GetRVCertificates(0, "", materialids, DateTime.MinValue);
                    // Distinct GOP codes. Contains is a linear scan, which stays cheap only as
                    // long as the certificate list is short.
                    List<string> gops = new List<string>();
                    foreach (RVCertificate cert in certs)
                    {
                        if (!gops.Contains(cert.GOP))
                        {
                            gops.Add(cert.GOP);
                        }
                    }
                    // Becomes true at the first service (FK5001) in any visit of any certificate
                    // that matches a GOP. The three checks after the loops break out of all three
                    // levels, so the scan stops at that first match.
                    bool check = false;
                    foreach (KVKScheinContainer container in scheine)
                    {
                        foreach (KeyValuePair<PatientVisit, List<Leistung>> list in container.Leistung)
                        {
                            foreach(Leistung leistung in list.Value)
                            {
                                if (gops.Contains(leistung.FK5001))
                                {
                                    check = true;
                                    break;
                                }
                            }                 
                            if (check)
                            {
                                break;
                            }
                        }
                        if (check)
                        {
                            break;
                        }
                    }
                    // With no matching service res stays null, so no RV section is produced even
                    // when BSNRs exist.
                    if(check)
                    {
                        //only send RV-Certificates if rv-leistungen present.
                        res = new PackageData();
                        res.Type = PackageDataType.Rvsa;
                        foreach (KeyValuePair<string, Dictionary<string, long>> bsnr in bsnrs)
                        {
                            // A BSNR whose cost center cannot be found makes the whole method
                            // throw (see the else branch below). Packages already built for
                            // earlier BSNRs are discarded with it.
                            CostCenter bsnrCostCenter = this.FindCostCenterByBSNR(bsnr.Key);
                            if (bsnrCostCenter != null)
                            {
                                SubPackageData bsnrPackage = this.NewPackage(res, FieldKey.Fk0020_Bsnr, bsnr.Key);
                                // The settings are read per cost center from the property
                                // container stored under the RoundRobin path.
                                IPropertyContainer pc = PropertyServiceProvider.PropertyService.GetPropertyContainer(bsnrCostCenter.ID, UncPathHelper.BuildDbsUncPath("/RoundRobin/"), true);
                                // Missing settings fall back to not participating and zero units.
                                bool rvparticipation = pc.GetBoolean("RV_Participation", false);
                                long rvunitused = pc.GetInt64("RV_UnitUse", 0);
                                // RV_Materials holds one "|"-separated flag per material and is
                                // indexed by MaterialID - 1. With "1|0|1", materials 1 and 3 are
                                // selected. A MaterialID past the last entry counts as not
                                // selected. An empty property splits into a single empty entry,
                                // so no material counts as selected.
                                string[] rvmaterials = pc.GetString("RV_Materials", string.Empty).Split(new char[] { '|' });
                                // A participating site gets flag "1" and the nested data. A site
                                // that does not participate gets only flag "0" under its BSNR
                                // package.
                                if (rvparticipation)
                                {
                                    SubPackageData rvParticipationData = this.NewPackage(bsnrPackage, FieldKey.Rv_KVK_TeilnahmeFlag, "1");
                                    long[] bsnrMaterialIds = new long[1];
                                    // Unlike the first query, this one is scoped to the BSNR's
                                    // cost center ID and supplies the certificates written for
                                    // that site.
                                    List<RVCertificate> bsnrCerts = (new RoundRobinData(dc)).GetRVCertificates(bsnrCostCenter.ID, "", bsnrMaterialIds, DateTime.MinValue);
                                    // Without certificates for the site, only the participation
                                    // flag "1" is written.
                                    if (bsnrCerts != null && bsnrCerts.Count > 0)
                                    {
                                        // With zero units, field LeerfaelleFlag carries "0" and no
                                        // children. Otherwise it carries the unit count, and
                                        // certificates of Typ 2 with a selected material add a
                                        // Hilfsmittelnummer child holding the manufacturer as its
                                        // own child.
                                        if (rvunitused == 0)
                                        {
                                            this.NewPackage(rvParticipationData, FieldKey.Rv_KVK_LeerfaelleFlag, rvunitused.ToString());
                                        }
                                        else
                                        {
                                            SubPackageData rvUsedUnits = this.NewPackage(rvParticipationData, FieldKey.Rv_KVK_LeerfaelleFlag, rvunitused.ToString());
                                            for (int i = 0; i < bsnrCerts.Count; i++)
                                            {
                                                // Both the Typ 2 test and the material selection
                                                // must hold. The MaterialID bound check runs before
                                                // the array index, so an ID past the last flag is
                                                // skipped instead of throwing.
                                                if (bsnrCerts[i].Typ == 2 && bsnrCerts[i].MaterialID <= rvmaterials.Length && rvmaterials[bsnrCerts[i].MaterialID - 1] == "1")
                                                {
                                                    //only send 092 stuff if it is RV-certificate is used
                                                    this.NewPackage(this.NewPackage(rvUsedUnits, FieldKey.Rv_KVK_Hilfsmittelnummer, bsnrCerts[i].Unittyp), FieldKey.Rv_KVK_Hilfsmittelhersteller, bsnrCerts[i].Manufacturer);
                                                }
                                            }
                                        }

                                        // Every certificate of the site produces an
                                        // AnalytischeRVNummer entry with an ArtRVKZimmer child,
                                        // whether or not its material is selected. Unselected ones
                                        // carry product type 0.
                                        for (int i = 0; i < bsnrCerts.Count; i++)
                                        {
                                            //RV-Certificate-ProductType if material selected in bsnr properties
                                            long producttype = 0;
                                            if (bsnrCerts[i].MaterialID <= rvmaterials.Length && rvmaterials[bsnrCerts[i].MaterialID - 1] == "1")
                                            {
                                                // Example: a selected material whose certificate has
                                                // Typ 2 writes "0" when the unit setting is 0, and
                                                // "2" when it is 5. A selected certificate of Typ 1
                                                // writes "1" in both cases.
                                                if (rvunitused == 0 && bsnrCerts[i].Typ == 2)
                                                {
                                                    //do not allow RV-Certificates of type 2 if rv special is switched off.
                                                    producttype = 0;
                                                }
                                                else
                                                {
                                                    producttype = bsnrCerts[i].Typ;
                                                }
                                            }
                                            this.NewPackage(this.NewPackage(rvParticipationData, FieldKey.Rv_KVK_AnalytischeRVNummer, bsnrCerts[i].AnalytID), FieldKey.Rv_KVK_ArtRVKZimmer, producttype.ToString());
                                        }
                                    }
                                }
                                else
                                {
                                    this.NewPackage(bsnrPackage, FieldKey.Rv_KVK_TeilnahmeFlag, "0");
                                }
                            }
                            else
                            {
                                // Aborts the whole RV section with a German-language message
                                // asking the user to switch accounts or change access rights.
                                throw new InsufficientPrivilegesException("Der aktuelle Benutzer hat keinen Zugriff auf die benötigten Mandanten. Bitte wechseln Sie den Benutzer oder ändern Sie seine Zugriffsrechte.");
                            }
                        }
                    }
                }
            }
            // Null when no BSNR was found or no RV service was present; otherwise the filled Rvsa
            // package.
            return res;
        }

        /// <summary>
        /// Emergency certificate, written as package type Schein7. When the certificate is not a
        /// NotfallSchein, only the common packages are written.
        /// </summary>
        internal override PackageData Parse0104(KVKScheinContainer container)
        {
            PackageData scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.Schein7;
            NotfallSchein ns = container.Schein as NotfallSchein;
            if (ns != null)
            {
                // The period field is written only when both dates are present. It concatenates
                // start and end into one 16-digit value, start first.
                if (ns.FK4125Von != null)
                {
                    if (ns.FK4125Bis != null)
                    {
                        //platzhalter in the name is just wrong...
                        NewPackage
                            (
                            scheinData,
                            FieldKey.Fk4125Platzhalter_2112,
                            ns.FK4125Von.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture) +
                            ns.FK4125Bis.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture)
                            );
                    }
                }
            }
            // The 4243 hospital-referral value is always written for an emergency certificate;
            // 4126 uses the optional helper.
            if (ns != null)
            {
                NewOptionalPackage(scheinData, FieldKey.Fk4126_verl_Krankengeld, ns.FK4126);
                NewPackage(scheinData, FieldKey.Fk4243_Krankenhauszuweisung, ns.FK4243);
            }

            return scheinData;
        }

        /// <summary>
        /// Certificate written as package type Schein6. Field 4216 comes from the creation date and
        /// 4222 from the patient's day of delivery, both for any certificate type. The remaining
        /// fields need a BelegaerztlicheBehandlung.
        /// </summary>
        internal override PackageData Parse0103(KVKScheinContainer container)
        {
            PackageData scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.Schein6;
            BelegaerztlicheBehandlung ba = container.Schein as BelegaerztlicheBehandlung;

            NewPackage(scheinData, FieldKey.Fk4216_Ausstellungsdatum_Schein, container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            if (ba != null)
                NewOptionalPackage(scheinData, FieldKey.Fk4126_verl_Krankengeld, ba.FK4126);

            // Field 4222 is written only when the patient record has a delivery day.
            if (container.Patient.DayOfDelivery != null)
            {
                NewPackage(scheinData, FieldKey.Fk4222_DayOfDepartureDelivery, container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }

            // A certificate of another type returns here with only the common packages, 4216 and
            // possibly 4222.
            if (ba == null)
            {
                return scheinData;
            }

            if (ba.FK4239 == ScheinUntergruppe.SamtlGuArbeitsunfallBgTempBeschaft) //36 UV-Schein
            {
                // In this subgroup the 4205, 4207 and 4208 lists are always passed on. The 4218
                // and 4242 pair is written even when FK4218 is empty; in other subgroups it needs
                // a non-empty FK4218.
                AddTo(scheinData, FieldKey.Fk4205_ArztNrAuftraggeber, (List<string>)ba.FK4205, 60);
                AddTo(scheinData, FieldKey.Fk4207_Name, (List<string>)ba.FK4207, 60);
                AddTo(scheinData, FieldKey.Fk4208_Strasse, (List<string>)ba.FK4208, 60);
                // Field 4242 is nested as a child of the 4218 package that the inner call returns.
                NewPackage
                    (
                        NewPackage(scheinData, FieldKey.Fk4218_BvgDatum, ba.FK4218),
                        FieldKey.Fk4242_BetriebsstaettenNr,
                        ba.FK4242
                     );
            }
            else if (!string.IsNullOrEmpty(ba.FK4218))
            {
                NewPackage
                (
                    NewPackage(scheinData, FieldKey.Fk4218_BvgDatum, ba.FK4218),
                    FieldKey.Fk4242_BetriebsstaettenNr,
                    ba.FK4242
                );
            }

            // One 4209 field per incapacity period, each holding its start and end dates
            // concatenated into 16 digits.
            foreach (FK4233 fK4233 in ba.FK4233)
            {
                NewPackage(
                    scheinData,
                    FieldKey.Fk4209_ArbeitsunfaehigkeitVonBis,
                    fK4233.FK4233Von.ToString("ddMMyyyy", CultureInfo.InvariantCulture) +
                    fK4233.FK4233Bis.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }

            // The FK4204 flag adds billing status 4186 with value "1".
            if (ba != null && ba.FK4204)
            {
                NewPackage(scheinData, FieldKey.Fk4186_Abrechnugnsstatus, "1");
            }

            return scheinData;
        }

        /// <summary>
        /// Referral certificate, written as package type Schein5. It follows the same pattern as
        /// Parse0103: 4216 and 4222 for any certificate, then referral-specific fields only when
        /// the Schein is an Ueberweisung.
        /// </summary>
        internal override PackageData Parse0102(KVKScheinContainer container)
        {
            PackageData scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.Schein5;

            NewPackage(scheinData, FieldKey.Fk4216_Ausstellungsdatum_Schein, container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

            Ueberweisung ueberweisung = container.Schein as Ueberweisung;

            if (ueberweisung != null)
            {
                if (ueberweisung.FK4125Von != null)
                {
                    if (ueberweisung.FK4125Bis != null)
                    {
                        //platzhalter in the name is just wrong...
                        NewPackage
                            (
                            scheinData,
                            FieldKey.Fk4125Platzhalter_2112,
                            ueberweisung.FK4125Von.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture) +
                            ueberweisung.FK4125Bis.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture)
                            );
                    }
                }
            }

            if (ueberweisung != null)
                NewOptionalPackage(scheinData, FieldKey.Fk4126_verl_Krankengeld, ueberweisung.FK4126);
            // Field 4222 is written only when the patient record has a delivery day.
            if (container.Patient.DayOfDelivery != null)
            {
                NewPackage(scheinData, FieldKey.Fk4222_DayOfDepartureDelivery, container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }
            // A certificate of another type returns here with only the common packages, 4216 and
            // possibly 4222.
            if (ueberweisung == null)
            {
                return scheinData;
            }

            // In subgroups 26 and 30 the 4205 list is passed to AddTo without a null check, while
            // 4207 and 4208 are added only when set. All other subgroups check every list.
            if (ueberweisung.FK4239 == ScheinUntergruppe.UeberwKurBambulanteVora_26) //Ueberweisung/Verlegung schütze doch von 4205-4208 alles...
            {
                AddTo(scheinData, FieldKey.Fk4205_ArztNrAuftraggeber, (List<string>)ueberweisung.FK4205, 60);
                if (ueberweisung.FK4207 != null)
                {
                    AddTo(scheinData, FieldKey.Fk4207_Name, (List<string>)ueberweisung.FK4207, 60);
                }
                if (ueberweisung.FK4208 != null)
                {
                    AddTo(scheinData, FieldKey.Fk4208_Strasse, (List<string>)ueberweisung.FK4208, 60);
                }
            }
            else if (ueberweisung.FK4239 == ScheinUntergruppe.UeberwFuerAerztliBehandlung_30) //34 BVG Schein
            {
                AddTo(scheinData, FieldKey.Fk4205_ArztNrAuftraggeber, (List<string>)ueberweisung.FK4205, 60);
                if (ueberweisung.FK4207 != null)
                {
                    AddTo(scheinData, FieldKey.Fk4207_Name, (List<string>)ueberweisung.FK4207, 60);
                }
                if (ueberweisung.FK4208 != null)
                {
                    AddTo(scheinData, FieldKey.Fk4208_Strasse, (List<string>)ueberweisung.FK4208, 60);
                }
            }
            else
            {
                // In the remaining subgroups each of 4205, 4207 and 4208 is added only when its
                // list is not null.
                if (ueberweisung.FK4205 != null)
                {
                    AddTo(scheinData, FieldKey.Fk4205_ArztNrAuftraggeber, (List<string>)ueberweisung.FK4205, 60);
                }
                if (ueberweisung.FK4207 != null)
                {
                    AddTo(scheinData, FieldKey.Fk4207_Name, (List<string>)ueberweisung.FK4207, 60);
                }
                if (ueberweisung.FK4208 != null)
                {
                    AddTo(scheinData, FieldKey.Fk4208_Strasse, (List<string>)ueberweisung.FK4208, 60);
                }
            }

            // Exactly one of the two is written: the 4218 and 4242 pair when FK4218 is non-empty,
            // otherwise the justification field 4219.
            if (!string.IsNullOrEmpty(ueberweisung.FK4218))
            {
                NewPackage
                (NewPackage(scheinData, FieldKey.Fk4218_BvgDatum, ueberweisung.FK4218),
                    FieldKey.Fk4242_BetriebsstaettenNr,
                    ueberweisung.FK4242
                );
            }
            else
            {
                NewPackage(scheinData, FieldKey.Fk4219_BegruendungDurchAuftraggeber, ueberweisung.FK4219);
            }

            if (!string.IsNullOrEmpty(ueberweisung.FK4220))
            {
                NewPackage(scheinData, FieldKey.Fk4220_WeitereAngaben, ueberweisung.FK4220);
            }

            // The referral type, the referral date and the provider key are written only for
            // subgroups 30 and 28.
            if (ueberweisung.FK4239 == ScheinUntergruppe.UeberwFuerAerztliBehandlung_30 ||
                ueberweisung.FK4239 == ScheinUntergruppe.ZuwiesungOhneUeberw_28)
            {
                //Ueberweisung/Verlegung or ohne überweisung
                switch (ueberweisung.FK4221)
                {
                    // Each referral type maps to its digit. A value not listed in this switch
                    // writes no 4221 at all.
                    case UeberweisungsArt.Elektronisch_4:
                        NewPackage(scheinData, FieldKey.Fk4221_Ueberweisungsart, "4");
                        break;
                    case UeberweisungsArt.Papier_1:
                        NewPackage(scheinData, FieldKey.Fk4221_Ueberweisungsart, "1");
                        break;
                    case UeberweisungsArt.Notfall_2:
                        NewPackage(scheinData, FieldKey.Fk4221_Ueberweisungsart, "2");
                        break;
                    // Registered insurants map differently per subgroup: under subgroup 28 they
                    // are written as "1", under subgroup 30 as "3".
                    case UeberweisungsArt.RegistrierteVersicherte_3:
                        if (ueberweisung.FK4239 == ScheinUntergruppe.ZuwiesungOhneUeberw_28)
                        {
                            NewPackage(scheinData, FieldKey.Fk4221_Ueberweisungsart, "1");
                        }
                        else
                        {
                            NewPackage(scheinData, FieldKey.Fk4221_Ueberweisungsart, "3");
                        }
                        break;
                }
                // Field 4241 is nested under the 4217 issue date and is written only together with
                // it.
                if (!string.IsNullOrEmpty(ueberweisung.FK4217))
                {
                    NewPackage
                        (
                        NewPackage(scheinData, FieldKey.Fk4217_AusstellungsdatumUeberweisung, ueberweisung.FK4217),
                        FieldKey.Fk4241_BetriebsstaettenNrZuweiser,
                        ueberweisung.FK4241
                        );
                }
                if (!string.IsNullOrEmpty(ueberweisung.FK4229))
                {
                    NewPackage(scheinData, FieldKey.Fk4229_SchluesselLeistungserbringer, ueberweisung.FK4229);
                }
            }
            // Psychotherapy data is added when FK4234 is set, taking the approval dates from
            // FK4235.
            if (ueberweisung.FK4234)
            {
                ParsePsychoTherapy(ueberweisung.FK4235, scheinData);
            }

            // The FK4204 flag adds billing status 4186 with value "1".
            if (ueberweisung != null && ueberweisung.FK4204)
            {
                NewPackage(scheinData, FieldKey.Fk4186_Abrechnugnsstatus, "1");
            }

            return scheinData;
        }

        /// <summary>
        /// Outpatient certificate, written as package type Schein4. The 4216 issue date is always
        /// written. The period, sick-pay, psychotherapy, newborn and billing-status fields need an
        /// AmbulanteBehandlung.
        /// </summary>
        internal override PackageData Parse0101(KVKScheinContainer container)
        {
            PackageData scheinData = new PackageData();
            ParseCommonPackages(container, scheinData);
            scheinData.Type = PackageDataType.Schein4;

            NewPackage(scheinData, FieldKey.Fk4216_Ausstellungsdatum_Schein, container.Schein.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            AmbulanteBehandlung ab = container.Schein as AmbulanteBehandlung;

            if (ab != null)
            {
                // The period is written only when both dates are set. The concatenation puts the
                // start date first, although the checks run end date first.
                if (ab.FK4125Bis != null)
                {
                    if (ab.FK4125Von != null)
                    {
                        //platzhalter in the name is just wrong...
                        NewPackage
                            (
                            scheinData,
                            FieldKey.Fk4125Platzhalter_2112,
                            ab.FK4125Von.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture) +
                            ab.FK4125Bis.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture)
                            );
                    }
                }
            }
            if (ab != null)
                NewOptionalPackage(scheinData, FieldKey.Fk4126_verl_Krankengeld, ab.FK4126);
            if (container.Patient.DayOfDelivery != null)
            {
                NewPackage(scheinData, FieldKey.Fk4222_DayOfDepartureDelivery, container.Patient.DayOfDelivery.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }
            // Psychotherapy data is added when FK4234 is set, taking the approval dates from
            // FK4235.
            if (ab != null && ab.FK4234)
            {
                ParsePsychoTherapy(ab.FK4235, scheinData);
            }
            // Newborn observation is a flag: "1" when set, and no field at all otherwise.
            if (ab != null && ab.FK4236)
            {
                NewPackage(scheinData, FieldKey.Fk4236_BeobachtungNeugeborenen, "1");
            }
            // The FK4204 flag adds billing status 4186 with value "1".
            if (ab != null && ab.FK4204)
            {
                NewPackage(scheinData, FieldKey.Fk4186_Abrechnugnsstatus, "1");
            }
            return scheinData;
        }

        /// <summary>
        /// Writes 4237 with value "1" as the parent. Under it, each approval date becomes a 4238
        /// child with an optional 4246 end date and the approved services that
        /// ParseBewilligteLeistung adds. An empty list still writes the 4237 marker with no
        /// children.
        /// </summary>
        protected override void ParsePsychoTherapy(BindingList<FK4235> anerkennungsBescheidDatums, PackageData scheinData)
        {
            SubPackageData psyPackage = NewPackage(scheinData, FieldKey.Fk4237_PsyKZ, "1");
            foreach (FK4235 anerkennungsBescheidDatum in anerkennungsBescheidDatums)
            {
                SubPackageData pChild = NewPackage(
                    psyPackage, 
                    FieldKey.Fk4238_Psy_genehmigt_ab,
                    anerkennungsBescheidDatum.FK4235Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                if (anerkennungsBescheidDatum.FK4247 != null)
                {
                    NewPackage(pChild, FieldKey.Fk4246_PSY_gueltig_bis, anerkennungsBescheidDatum.FK4247.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                }
                ParseBewilligteLeistung(anerkennungsBescheidDatum, pChild);
            }
        }

        /// <summary>
        /// Fills the parts shared by all certificate types in a fixed order: patient and card,
        /// insurance, services, quarter diagnoses, permanent diagnoses. The AKR_Aktiv setting is
        /// read once here and passed to both diagnosis groups.
        /// </summary>
        private void ParseCommonPackages(KVKScheinContainer container, PackageData scheinData)
        {
            bool AKRAktiv = this.CurrentCostCenter.AKR_Aktiv;
            /*
             * Feldgruppe 3000
             */
            Parse3000(container, scheinData);

            /*
             * Feldgruppe 4000
             */
            Parse4000(container, scheinData);

            /*
             * Feldgruppe 5000
             */
            Parse5000(container, scheinData);

            /*
             * Feldgruppe 6000
             */
            Parse6000(container, scheinData, AKRAktiv);

            /*
             * Feldgruppe 3670
             */
            Parse3670(container, scheinData, AKRAktiv);
        }

        /// <summary>
        /// Permanent diagnoses, one 3673 package each. When AKR is active only billing-relevant
        /// entries are written; when it is inactive all of them are. Certainty 3674 is always a
        /// child, side 3675 only when defined.
        /// </summary>
        private static void Parse3670(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
        {
            foreach (PermanentScheinDiagnosis pscheindiag in container.PermanentDiagnoses)
            {
                if (!AKRAktiv || pscheindiag.IsAbrechnungsrelevant)
                {
                    SubPackageData pChild = NewPackage(scheinData, FieldKey.Fk3673_DQS_Dauerdiagnose, pscheindiag.PermanentDiagnosis.FK3673);
                    NewPackage(pChild, FieldKey.Fk3674_GruppendiagnoseGesichertNotiert, DiagnosticSurenessToString(pscheindiag.FK3674));
                    if (pscheindiag.FK3675 != SideLocalization.Undefined)
                    {
                        NewPackage(pChild, FieldKey.Fk3675_Seitenlokalisation, SideLocalizationToString(pscheindiag.FK3675));
                    }
                    AddTo(pChild, FieldKey.Fk3676_EigeneBezeichnung, pscheindiag.FK3676, 60);
                    AddTo(pChild, FieldKey.Fk3677_EigeneDiagnoseSchluessel, pscheindiag.FK3677, 60);
                }
            }
        }

        /// <summary>
        /// Quarter diagnoses, one 6001 package each, filtered by AKR in the same way as the
        /// permanent diagnoses.
        /// </summary>
        private static void Parse6000(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
        {
            foreach (ScheinDiagnosis scheindiag in container.Diagnoses)
            {
                if (!AKRAktiv || scheindiag.IsAbrechnungsrelevant)
                {
                    SubPackageData pChild = NewPackage(scheinData, FieldKey.Fk6001_QuartalsDiagnose, scheindiag.CustomDiagnosis.Diagnosis.FK6001);
                    // Besides excluding Undefined, the IsDefined check drops a value outside the
                    // enum. Such a value would otherwise reach DiagnosticSurenessToString.
                    if (scheindiag.FK6003 != DiagnosticSureness.Undefined && Enum.IsDefined(typeof(DiagnosticSureness), scheindiag.FK6003))
                    {
                        NewPackage(pChild, FieldKey.Fk6003_DiagnoseGesichertNotiert, DiagnosticSurenessToString(scheindiag.FK6003));
                    }
                    if (scheindiag.FK6004 != SideLocalization.Undefined)
                    {
                        NewPackage(pChild, FieldKey.Fk6004_Seitenlokalisation, SideLocalizationToString(scheindiag.FK6004));
                    }
                    AddTo(pChild, FieldKey.Fk6006_EigeneBezeichnung, scheindiag.FK6006, 60);
                    AddTo(pChild, FieldKey.Fk6008_EigeneDiagnoseSchluessel, scheindiag.FK6008, 60);
                }
            }
        }

        /// <summary>
        /// One 5002 package per visit date, with one 5001 child per service performed at that
        /// visit. Each service gathers its additional data (Zusatzangaben) as children and always
        /// ends with the 5063 BSNR and 5064 LANR fields.
        /// </summary>
        private void Parse5000(KVKScheinContainer container, PackageData scheinData)
        {
            foreach (PatientVisit visit in container.Leistung.Keys)
            {
                SubPackageData visitPackage = NewPackage(scheinData, FieldKey.Fk5002_Datum_der_Erbringung, visit.VisitStarts.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

                foreach (Leistung leistung in container.Leistung[visit])
                {
                    SubPackageData xChild = NewPackage(visitPackage, FieldKey.Fk5001_LeistungsLegend, leistung.FK5001);

                    // The multiplier is written only for 2 to 99, padded to two digits: 3 becomes
                    // "03" and 12 stays "12". A quantity of 1, or of 100 and above, writes no
                    // 5009.
                    if (leistung.Quantity > 1 && leistung.Quantity < 100)
                    {
                        NewPackage(xChild, FieldKey.Fk5009_Mehrfachkennzeichen, leistung.Quantity.ToString(CultureInfo.InvariantCulture).PadLeft(2, '0'));
                    }

                    // These packages are first built with no parent and are attached after the
                    // loop in fixed parent and child pairs. Those pairs are 5012 with 5011, 5020
                    // with 5021, 5042 with 5043 and 5071 with 5072 and 5073. A child whose parent
                    // never appears is dropped.
                    SubPackageData pChild = null;
                    SubPackageData pChild2 = null;
                    SubPackageData pChild3 = null;
                    SubPackageData pChild4 = null;
                    SubPackageData mengenPackage = null;


                    List<LeistungsZusatz> opSchluessel = new List<LeistungsZusatz>();
                    List<LeistungsZusatz> seitenlokalisationen = new List<LeistungsZusatz>();
                    SubPackageData einheitPackage = null;
                    SubPackageData omimPackage = null;
                    SubPackageData genPackage = null;
                    SubPackageData erkrankungPackage = null;

                    string tmpStr;

                    // All texts of one kind are combined into a single string; a result that is
                    // empty or only whitespace is skipped.
                    tmpStr = GetAllZusatztexteForZusatz(GnrZusatzangabe.SachkostenBezeichnung_11, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(tmpStr) && !string.IsNullOrEmpty(tmpStr.Trim()))
                    {
                        // Kept detached. Only its Value is used later, as a chunked child of the
                        // 5012 material-cost package.
                        pChild2 = NewPackage((SubPackageData)null, FieldKey.Fk5011_SachkostenBezeichnung, tmpStr);
                    }
                    tmpStr = GetAllZusatztexteForZusatz(GnrZusatzangabe.Organ_15, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(tmpStr) && !string.IsNullOrEmpty(tmpStr.Trim()))
                    {
                        // Organ, physician name, free justification and complication texts are
                        // attached directly to the service in chunks limited to 60.
                        AddChunkedDataToPackage(xChild, FieldKey.Fk5015_Organ, tmpStr, 60);
                    }
                    tmpStr = GetAllZusatztexteForZusatz(GnrZusatzangabe.NameDesArztes_16, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(tmpStr) && !string.IsNullOrEmpty(tmpStr.Trim()))
                    {
                        AddChunkedDataToPackage(xChild, FieldKey.Fk5016_NameDesArztes, tmpStr, 60);
                    }
                    tmpStr = GetAllZusatztexteForZusatz(GnrZusatzangabe.FreierBegruendungstext_9, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(tmpStr) && !string.IsNullOrEmpty(tmpStr.Trim()))
                    {
                        AddChunkedDataToPackage(xChild, FieldKey.Fk5009_FreierBegruendungstext, tmpStr, 60);
                    }
                    tmpStr = GetAllZusatztexteForZusatz(GnrZusatzangabe.Komplikation_38, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(tmpStr) && !string.IsNullOrEmpty(tmpStr.Trim()))
                    {
                        AddChunkedDataToPackage(xChild, FieldKey.Fk5038_Komplikation, tmpStr, 60);
                    }
                    tmpStr = GetAllZusatztexteForZusatz(GnrZusatzangabe.GenName_72, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(tmpStr) && !string.IsNullOrEmpty(tmpStr.Trim()))
                    {
                        // Gene name and disease type are kept detached until the end; they are
                        // written only beneath an OMIM P code.
                        genPackage = NewPackage((SubPackageData)null, FieldKey.Fk5072_GenName, tmpStr);
                    }
                    tmpStr = GetAllZusatztexteForZusatz(GnrZusatzangabe.ArtDerErkrankung_73, leistung.Zusatzangaben);
                    if (!string.IsNullOrEmpty(tmpStr) && !string.IsNullOrEmpty(tmpStr.Trim()))
                    {
                        erkrankungPackage = NewPackage((SubPackageData)null, FieldKey.Fk5073_ArtDerErkrankung, tmpStr);
                    }

                    //process rest of Zusatzangaben
                    foreach (LeistungsZusatz ztext in leistung.Zusatzangaben)
                    {
                        switch (ztext.Zusatzangabe)
                        {
                            case GnrZusatzangabe.Aufnahmezeitpunkt_25:
                                NewPackage(xChild, FieldKey.Fk5026_AufnahmeZeit, ztext.Zusatztext);
                                break;
                            case GnrZusatzangabe.AbgerAerzteNo_36:
                                NewPackage(xChild, FieldKey.Fk5036_AbgerAerzteNr, ztext.Zusatztext);
                                break;
                            case GnrZusatzangabe.LeistungsartTabelleEGEBMwertNeu_17:
                                //LeistungsartTabelleEGEBMwertNeu (17) invalid for Schein5 (Überweisung/Verlegung)
                                if (container.Schein.ScheinType != ScheinType.Überweisung_5)
                                {
                                    NewPackage(xChild, FieldKey.Fk5010_ZusatzangabeLeistungsArt, ztext.Zusatztext);
                                }
                                break;
                            case GnrZusatzangabe.Bema_Zahn_SatzNr_18:
                                NewPackage(xChild, FieldKey.Fk5011_BemaZahnSatzNr, ztext.Zusatztext);
                                break;
                            case GnrZusatzangabe.Doppelkilometer_8:
                                NewPackage(xChild, FieldKey.Fk5008_Doppelkilometer, ztext.Zusatztext);
                                break;
                            case GnrZusatzangabe.Entlassungszeitpunkt_26:
                                NewPackage(xChild, FieldKey.Fk5026_Entlassungszeit, ztext.Zusatztext);
                                break;
                            case GnrZusatzangabe.AbrechegsgrundlageFuerUeberschreitung_19:
                                NewPackage(xChild, FieldKey.Fk5013_AbrechFuerUeberschreitGO, ztext.Zusatztext);
                                break;
                            case GnrZusatzangabe.SchnittNahtZeit_37:
                                NewPackage(xChild, FieldKey.Fk5037_SchnittNahtZeit, ztext.Zusatztext);
                                break;
                            case GnrZusatzangabe.GoNummernZusatz_23:
                                NewPackage(xChild, FieldKey.Fk5023_GoNummernZusatz, ztext.Zusatztext);
                                break;
                            case GnrZusatzangabe.JahrLetzteUntersuchung_21:
                                // The year of the last examination is held back so it can be
                                // nested under 5020 (repeat examination) if that appears.
                                pChild4 = NewPackage((SubPackageData)null, FieldKey.Fk5021_JahrLetzteUntersuchung, ztext.Zusatztext);
                                break;
                            case GnrZusatzangabe.MasseinheitKmAm_43:
                                einheitPackage = NewPackage((SubPackageData)null, FieldKey.Fk5043_Masseinheit, ztext.Zusatztext);
                                break;
                            case GnrZusatzangabe.Sachkosten_12:
                                pChild = NewPackage((SubPackageData)null, FieldKey.Fk5012_Sachkosten, ztext.Zusatztext);
                                break;
                            case GnrZusatzangabe.OpDatum_34:
                                NewPackage(xChild, FieldKey.Fk5034_OpDatum, ztext.Zusatztext);
                                break;
                            case GnrZusatzangabe.OpSchluessel_35:
                                // OP keys and side localisations are collected first and paired by
                                // GroupPosition after the loop, so their input order does not
                                // matter.
                                opSchluessel.Add(ztext);
                                break;
                            case GnrZusatzangabe.LeistungAmGleichenTageGnrZusatzangabeKz_24:
                                NewPackage(xChild, FieldKey.Fk5024_ZusatzangabeBeiAnrechnung, ztext.Zusatztext);
                                break;
                            case GnrZusatzangabe.ProzentDerLeistung_13:
                                // Percentages are left-padded to three digits, so "5" becomes
                                // "005" and "100" stays unchanged.
                                NewPackage(xChild, FieldKey.Fk5013_ProzentDerLeistung, ztext.Zusatztext.PadLeft(3, '0'));
                                break;
                            case GnrZusatzangabe.UmUhrzeit_6:
                                NewPackage(xChild, FieldKey.Fk5006_UmUhrzeit, ztext.Zusatztext);
                                break;
                            case GnrZusatzangabe.ArtDerUntersuchung_2:
                                NewPackage(xChild, FieldKey.Fk5002_ArtDerUntersuchung, ztext.Zusatztext);
                                break;
                            case GnrZusatzangabe.Wiederholungsuntersuchung_20:
                                pChild3 = NewPackage((SubPackageData)null, FieldKey.Fk5020_Wiederholungsuntersuchung, ztext.Zusatztext);
                                break;
                            case GnrZusatzangabe.SeitenlokalisationOps_41:
                                seitenlokalisationen.Add(ztext);
                                break;
                            case GnrZusatzangabe.PatientennummerFek_40:
                                NewPackage(xChild, FieldKey.Fk5040_PatientennummerFek, ztext.Zusatztext);
                                break;
                            case GnrZusatzangabe.MengenangabeKmAm_42:
                                mengenPackage = NewPackage((SubPackageData)null, FieldKey.Fk5042_Mengenangabe, ztext.Zusatztext);
                                break;
                            case GnrZusatzangabe.PreisInCent_44:
                                NewPackage(xChild, FieldKey.Fk5044_Preis, ztext.Zusatztext);
                                break;
                            case GnrZusatzangabe.OmimGKode_70:
                                // An empty OMIM G code is replaced by the fixed code 999999
                                // instead of being written empty.
                                NewPackage(xChild, FieldKey.Fk5070_OmimGKode, string.IsNullOrEmpty(ztext.Zusatztext) ? "999999" : ztext.Zusatztext);
                                break;
                            case GnrZusatzangabe.OmimPKode_71:
                                omimPackage = NewPackage((SubPackageData)null, FieldKey.Fk5071_OmimPKode, string.IsNullOrEmpty(ztext.Zusatztext) ? "999999" : ztext.Zusatztext);
                                break;
                        }
                    }
                    // Material-cost text is written only as a child of a 5012 package; without
                    // 5012 the 5011 text is dropped.
                    if (pChild != null)
                    {
                        if (pChild2 != null)
                            AddChunkedDataToPackage(pChild, FieldKey.Fk5011_SachkostenBezeichnung, pChild2.Value, 60);
                        xChild.SubPackages.AddLast(pChild);
                    }
                    if (pChild3 != null)
                    {
                        if (pChild4 != null)
                            pChild3.SubPackages.AddLast(pChild4);
                        xChild.SubPackages.AddLast(pChild3);
                    }
                    // The unit 5043 is nested under the quantity 5042 and is dropped when no
                    // quantity exists.
                    if (mengenPackage != null)
                    {
                        if (einheitPackage != null)
                            mengenPackage.SubPackages.AddLast(einheitPackage);
                        xChild.SubPackages.AddLast(mengenPackage);
                    }
                    // Gene name and disease type are written as chunked children of the OMIM P
                    // code; without that code both are dropped.
                    if (omimPackage != null)
                    {
                        if (genPackage != null)
                            AddChunkedDataToPackage(omimPackage, FieldKey.Fk5072_GenName, genPackage.Value, 60);
                        if (erkrankungPackage != null)
                            AddChunkedDataToPackage(omimPackage, FieldKey.Fk5073_ArtDerErkrankung, erkrankungPackage.Value, 60);
                        xChild.SubPackages.AddLast(omimPackage);
                    }
                    // Each 5029 OP key takes at most one 5059 side localisation with the same
                    // GroupPosition. The matched entry is removed so a later key with the same
                    // position cannot reuse it. Example: keys at positions 1 and 2 with one
                    // localisation at 2 leave key 1 without a child. Localisations that match no
                    // key are not written.
                    foreach (LeistungsZusatz opZusatz in opSchluessel)
                    {
                        SubPackageData opPackage = NewPackage(xChild, FieldKey.Fk5029_EinwOderZustMerkmalsLegend, opZusatz.Zusatztext);
                        for (int i = 0; i < seitenlokalisationen.Count; i++)
                        {
                            if (opZusatz.GroupPosition == seitenlokalisationen[i].GroupPosition)
                            {
                                NewPackage(opPackage, FieldKey.Fk5059_EinwOderZustMerkmalsErgaenz, seitenlokalisationen[i].Zusatztext);
                                seitenlokalisationen.RemoveAt(i);
                                break;
                            }
                        }
                    }

                    string bsnr;

                    // The service's own BSNR wins; when AdditionalInfos is missing or its BSNR is
                    // empty, the current cost center's BSNR is used.
                    if (leistung.AdditionalInfos != null)
                    {
                        if (string.IsNullOrEmpty(leistung.AdditionalInfos.Bsnr))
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

                    NewPackage(xChild, FieldKey.Fk5063_BsnrLocationBefund, bsnr);
                    NewPackage(xChild, FieldKey.Fk5064_LANR, leistung.Lanr);
                }
            }
        }

        /// <summary>
        /// Insurance and billing fields of the certificate. Contract type, insurance number, 4105,
        /// IK, fee schedule, billing area and subgroup are always written; the others only when
        /// present.
        /// </summary>
        private static void Parse4000(KVKScheinContainer container, PackageData scheinData)
        {
            NewPackage(scheinData, FieldKey.Fk4101_Vertragsart, container.Schein.FK4101.ToString(CultureInfo.InvariantCulture));
            string versichertennumme = container.KVK.VKNR;

            NewPackage(scheinData, FieldKey.Fk4103_Versichertennummer, versichertennumme);

            // Field 4105 takes its value from the certificate's FK4106 setting.
            NewPackage(scheinData, FieldKey.Fk4105_Abrechnung_im_Auftrag, KtabToString(container.Schein.FK4106));

            if (!string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber))
            {
                NewPackage(scheinData, FieldKey.Fk4107_ApprovalNumber, container.KVK.ReaderApprovalNumber);
            }

            if (container.KVK.LastRead != null)
            {
                NewPackage(scheinData, FieldKey.Fk4108_DateOfLastUpdate, container.KVK.LastRead.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            }

            if (container.KVK.ValidUntil != null)
            {
                // Unlike the other dates, card validity is written as month and two-digit year
                // only.
                NewPackage(scheinData, FieldKey.Fk4109_Versichertenkarte_gueltig_bis, container.KVK.ValidUntil.Value.ToString("MMyy", CultureInfo.InvariantCulture));
            }

            // An IK longer than 7 characters loses its first two characters, so a 9-digit value
            // keeps its last 7. Shorter, null or empty values are written unchanged.
            string empf_4110 = container.KVK.IK;
            if (!string.IsNullOrEmpty(empf_4110) && empf_4110.Length > 7)
            {
                empf_4110 = empf_4110.Substring(2);
            }

            NewPackage(scheinData, FieldKey.Fk4110_Empfaenger, empf_4110);

            if (!string.IsNullOrEmpty(container.KVK.OldVersichertenstatus))
            {
                NewPackage(scheinData, FieldKey.Fk4111_Versichertenstatus, container.KVK.OldVersichertenstatus);
            }

            if (!string.IsNullOrEmpty(container.KVK.Statusergaenzung))
            {
                NewPackage(scheinData, FieldKey.Fk4112_Statusergaenzung, container.KVK.Statusergaenzung);
            }

            NewPackage(scheinData, FieldKey.Fk4121_GebuehrenordnungumSie, GebOrdToString(container.Schein.FK4121));
            NewPackage(scheinData, FieldKey.Fk4122_AbrechnungsgebietUmSie, AbrechnungsGebietToString(container.Schein.FK4122));

            if (container.Schein.FK4123 != PersonenKreis.Undefined)
            {
                NewPackage(scheinData, FieldKey.Fk4123_PersonenkreisUmSie, PersonenKreisToString(container.Schein.FK4123));
            }

            if (!string.IsNullOrEmpty(container.Schein.FK4124))
            {
                // Hyphens are stripped from the stored birth date before it is written.
                string DateOfBirth_4124 = container.Schein.FK4124.Replace("-", "");
                NewPackage(scheinData, FieldKey.Fk4124_Geburtsdatum, DateOfBirth_4124);
            }

            if (container.Schein.FK4202)
            {
                NewPackage(scheinData, FieldKey.Fk4202_Zahnarzt, "1");
            }

            NewPackage(scheinData, FieldKey.Fk4239_ScheinSubGroup, ScheinSubGroupToString(container.Schein.FK4239));
        }

        /// <summary>
        /// Patient and card fields. The card data decides which number is written: the historical
        /// card number (3015) or the membership ID (3022). It also decides the card check result
        /// (3021). A membership ID in the wrong format stops the export with an exception that
        /// names the patient.
        /// </summary>
        private static void Parse3000(KVKScheinContainer container, PackageData scheinData)
        {
            KVK kvk = container.KVK;
            string ScheinId = container.Schein.ScheinId.ToString(CultureInfo.InvariantCulture);

            // The first pattern accepts 6 to 12 digits and checks the historical or old card
            // number. The second accepts one letter followed by exactly 9 digits and checks the
            // membership ID of a typed card.
            Regex validationRegEx = new Regex(@"^\d{6,12}$");
            Regex validationRegEk = new Regex(@"^[A-Za-z]{1}\d{9}$");

            // Patient number and certificate ID are written as invariant-culture numbers through
            // the optional helper.
            NewOptionalPackage(scheinData, FieldKey.Fk3000_PatientenKennung, container.Patient.PatientNumber.ToString(CultureInfo.InvariantCulture));
            NewOptionalPackage(scheinData, FieldKey.Fk3001_BehandlungsfallNr, ScheinId);

            //begin kvk stuff
            if (!string.IsNullOrEmpty(kvk.NameAffix))
            {
                if (kvk.NameAffix.Trim().Length > 0)
                {
                    NewPackage(scheinData, FieldKey.Fk3010_PatientenNamenszusatz, kvk.NameAffix.Trim());
                }
            }
            NewPackage(scheinData, FieldKey.Fk3012_PatientenNameInSchluessel, kvk.Name);

            NewPackage(scheinData, FieldKey.Fk3013_PatientenVorname, kvk.FirstName);

            // Dots are stripped, so a dotted date of birth becomes 8 digits. DateOfBirth must not
            // be null here.
            NewPackage(scheinData, FieldKey.Fk3014_PatientenGebDatum, kvk.DateOfBirth.Replace(".", string.Empty));

            if (!string.IsNullOrEmpty(kvk.Title))
            {
                if (kvk.Title.Trim().Length > 0)
                {
                    NewPackage(scheinData, FieldKey.Fk3011_PatientenTitel, kvk.Title.Trim());
                }
            }

            // Builds "Name, FirstName", used only in the exception messages below; the comma
            // appears only when both parts exist.
            string patientName = string.Empty;
            if (kvk.Name != null && kvk.Name.Length > 0)
            {
                patientName += kvk.Name;
            }
            if (kvk.FirstName != null && kvk.FirstName.Length > 0)
            {
                if (patientName.Length > 0)
                {
                    patientName += ", ";
                }

                patientName += kvk.FirstName;
            }

            // Without a membership ID, field 3015 is written only when the historical number
            // matches the 6-to-12-digit pattern; otherwise no card number is written.
            if (string.IsNullOrEmpty(kvk.MembershipID))
            {
                if ((!string.IsNullOrEmpty(kvk.HistoricalKVKNumber)) &&
                    (Regex.IsMatch(kvk.HistoricalKVKNumber, validationRegEx.ToString())))
                {
                    NewPackage(scheinData, FieldKey.Fk3015_PatientenKVKNr, kvk.HistoricalKVKNumber);
                }
            }
            else
            {
                // A known card type requires the letter-plus-9-digits format and writes it as
                // 3022; an unknown card type requires the digits-only format and writes it as
                // 3015.
                if (kvk.CardType != KVKCardType.Undefined)
                {
                    if (Regex.IsMatch(kvk.MembershipID, validationRegEk.ToString()))
                    {
                        NewPackage(scheinData, FieldKey.Fk3022_EGKKvkVersionsNr, kvk.MembershipID);

                        // Clamps the card type's integer value minus one into the range 1 to 3. A
                        // value of 1 or 2 gives 1, 3 gives 2, and 4 or more gives 3.
                        int Fields3023 = ((int)kvk.CardType) - 1;

                        if (Fields3023 <= 0)
                        {
                            Fields3023 = 1;
                        }

                        if (Fields3023 > 3)
                        {
                            Fields3023 = 3;
                        }

                        // A card never read writes check result "0" and no CDM version.
                        if (kvk.LastRead != null)
                        {
                            // The CDM version is written only outside subgroups 26, 30 and 28, and
                            // only when FixCDMVersion returns a non-empty string.
                            if ((container.Schein.FK4239 != ScheinUntergruppe.UeberwKurBambulanteVora_26) &&
                                (container.Schein.FK4239 != ScheinUntergruppe.UeberwFuerAerztliBehandlung_30) &&
                                (container.Schein.FK4239 != ScheinUntergruppe.ZuwiesungOhneUeberw_28))
                            {
                                string egkversion = FixCDMVersion(kvk.CDMVersion, false);

                                if (!string.IsNullOrEmpty(egkversion))
                                {
                                    NewPackage(scheinData, FieldKey.Fk3035_CDMVersion, egkversion);
                                }
                            }

                            // Without a reader approval number the clamped card-type value becomes
                            // the check result; with an approval number the result is "0".
                            if (string.IsNullOrEmpty(kvk.ReaderApprovalNumber))
                            {
                                if ((container.Schein.FK4239 != ScheinUntergruppe.UeberwKurBambulanteVora_26) &&
                                    (container.Schein.FK4239 != ScheinUntergruppe.UeberwFuerAerztliBehandlung_30) &&
                                    (container.Schein.FK4239 != ScheinUntergruppe.ZuwiesungOhneUeberw_28))
                                {
                                    NewPackage(scheinData, FieldKey.Fk3021_CardValidationResult, Fields3023.ToString());
                                }
                                else
                                {
                                    NewPackage(scheinData, FieldKey.Fk3021_CardValidationResult, Fields3023.ToString());
                                }
                            }
                            else
                            {
                                NewPackage(scheinData, FieldKey.Fk3021_CardValidationResult, "0");
                            }
                        }
                        else
                        {
                            NewPackage(scheinData, FieldKey.Fk3021_CardValidationResult, "0");
                        }
                    }
                    else
                    {
                        throw new Exception(
                            string.Format(
                            SR.InvalidKvkMembershipFormatWithPatient,
                            kvk.MembershipID,
                            patientName));
                    }

                    //KVK 1.0
                    if (!string.IsNullOrEmpty(kvk.HistoricalKVKNumber) &&
                       (Regex.IsMatch(kvk.HistoricalKVKNumber, validationRegEx.ToString())))
                    {
                        NewPackage(scheinData, FieldKey.Fk3015_PatientenKVKNr, kvk.HistoricalKVKNumber);
                    }
                }
                else
                {
                    if (Regex.IsMatch(kvk.MembershipID, validationRegEx.ToString()))
                    {
                        NewPackage(scheinData, FieldKey.Fk3015_PatientenKVKNr, kvk.MembershipID);
                    }
                    else
                    {
                        throw new Exception(
                            string.Format(
                            SR.InvalidKvkMembershipFormatWithPatient,
                            kvk.MembershipID,
                            patientName));
                    }
                }
            }

            if (!string.IsNullOrEmpty(kvk.Street))
            {
                NewPackage(scheinData, FieldKey.Fk3100_PatientenStrasse, kvk.Street);
            }

            //ZipCode substitution
            string zipCodeSubst = kvk.ZipCodeSubstitute;

            // The substitute is passed by ref, so the verification may change or clear it before
            // it is used below.
            AbstractParserMethod.VerifyZipCodeAndSubstitution(kvk, container.Schein,ref zipCodeSubst);

            // The substitute ZIP code is used only when it is non-empty and FK4106 is Ktab.Ja;
            // otherwise the card's own ZIP code is written.
            if (!string.IsNullOrEmpty(zipCodeSubst) && container.Schein.FK4106 == Ktab.Ja)
            {
                NewPackage(scheinData, FieldKey.Fk3106_PatientenPLZ, zipCodeSubst);
            }
            else
            {
                NewPackage(scheinData, FieldKey.Fk3106_PatientenPLZ, kvk.ZipCode);
            }

            if (!string.IsNullOrEmpty(kvk.WLC))
            {
                NewPackage(scheinData, FieldKey.Fk3108_Wohnortschluessel, kvk.WLC);
            }

            if (!string.IsNullOrEmpty(kvk.City))
            {
                // City names are cut to their first 23 characters.
                if (kvk.City.Length > 23)
                {
                    NewPackage(scheinData, FieldKey.Fk3107_PatientenOrt, kvk.City.Substring(0, 23));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.Fk3107_PatientenOrt, kvk.City);
                }
            }

            // The WOP code is written only when it is exactly two characters long.
            if (container.KVK.WOP != null && container.KVK.WOP.Length == 2)
            {
                NewPackage(scheinData, FieldKey.Fk3110_WOPKennung, container.KVK.WOP);
            }

            // Only members, family insurants and pensioners get a 3002 code ("1", "3", "5"); any
            // other insurant type writes nothing.
            switch (kvk.InsurantType)
            {
                case InsurantTypes.Mitglied:
                    NewPackage(scheinData, FieldKey.Fk3002_CodierungPatientenart, "1");
                    break;
                case InsurantTypes.Familienversichert:
                    NewPackage(scheinData, FieldKey.Fk3002_CodierungPatientenart, "3");
                    break;
                case InsurantTypes.Rentner:
                    NewPackage(scheinData, FieldKey.Fk3002_CodierungPatientenart, "5");
                    break;
            }

            // Gender codes: male "2", female "1", diverse "0". Any other value writes no 3004
            // field.
            switch (container.Patient.Gender)
            {
                case GenderDef.Male:
                    NewPackage(scheinData, FieldKey.Fk3004_PatientenGeschlecht, "2");
                    break;
                case GenderDef.Female:
                    NewPackage(scheinData, FieldKey.Fk3004_PatientenGeschlecht, "1");
                    break;
                case GenderDef.Divers:
                    NewPackage(scheinData, FieldKey.Fk3004_PatientenGeschlecht, "0");
                    break;
            }
        }
    }
}
