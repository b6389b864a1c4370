/*
 * Builds the KVDT accounting records as PackageData trees, where each NewPackage call adds one
 * field-key/value entry under a parent and returns the new entry so that child fields can be
 * nested beneath it. The header, trailer and practice methods (ADT0/ADT9, CON0/CON9, PRAX, BESA)
 * fill in fixed fields or only the record type. ParseRvsa adds round-robin certificate data, read
 * from the database and per-cost-center properties, for each BSNR. Each per-Schein method (0101 to
 * 0104) first calls ParseCommonPackages, which emits patient and card data, Schein data, services,
 * diagnoses and permanent diagnoses in that order, and then adds the fields of its own Schein
 * subtype. The cost center and configuration given to the constructor are the only shared state,
 * and dates are written as yyyyMMdd in the invariant culture.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Schema;
using Dorrezo.Evlerio.Beo.Accounting.KVDT;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.DataExchange.Xdt;
using Dorrezo.Evlerio.DataExchange.Xdt.Enums;
using Dorrezo.Evlerio.Dal.RoundRobin;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Common.Data;
using Dorrezo.Common.DataContainer;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.RoundRobin;
using Dorrezo.Evlerio.ServerModule.Accounting.Properties;
using FK4235 = Dorrezo.Evlerio.Beo.ScheinManagement.FK4235;
using Ktab = Dorrezo.Evlerio.Beo.ScheinManagement.Ktab;
using Leistung = Dorrezo.Evlerio.Beo.Leistungsvergabe.Leistung;
using Schein = Dorrezo.Evlerio.Beo.ScheinManagement.Schein;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{
    /// <summary>
    /// 4.20.17
    /// </summary>
    class ParserMethod42017 : AbstractParserMethod
    {
        /// <summary>
        /// Markiert die eGK als Versichertenkarte auf dem Patienten.
        /// Kommt bei der Versichertenkarte 2101 im Satz vor.
        /// </summary>
        private const string _EgkFlag = "1";

        /// <summary>
        /// Spezialkonstante für eGK-Karten
        /// </summary>
        private const string _EgkKV = "00";

        /// <summary>
        /// Passes the configuration and cost center on to the base class. This class holds no
        /// mutable state of its own, so one instance can parse any number of records in sequence.
        /// </summary>
        public ParserMethod42017(AccountingConfig config, CostCenter costCenter) : base(config, costCenter) { }

        #region Funktionen

        #region ADT

        #region ADT9

        /// <summary>
        /// ADT9, Satzart 018 enthält Abrechnungssumme, da nicht abgerechnet wird,
        /// wird nur der leere Satz angelegt
        /// </summary>
        /// <returns>Package data with Adt9</returns>
        internal override PackageData ParseAdt9()
        {
            // The record carries only its type and no fields, so a trailer record is still written
            // even though no totals are computed.
            return new PackageData
            {
                Type = PackageDataType.Adt9018,
            };
        }

        #endregion

        #region ADT0

        /// <summary>
        /// ADT0, Satzart 0104
        /// </summary>
        /// <param name="adt0Info">Die ADT0 information</param>
        /// <returns>the package data</returns>
        internal override PackageData ParseAdt0(Adt0Information adt0Info)
        {
            // Each NewPackage call below adds one field to the ADT0 record, and the fields are
            // added in the order of the calls. Calls without a guard add the field even when the
            // value is null or empty.
            PackageData adt0 = new PackageData { Type = PackageDataType.Adt0 };

            NewPackage(adt0, FieldKey.FK0105, adt0Info.KbvNumber);

            // The recipient field comes from a base-class helper called with true, not from
            // adt0Info.
            NewPackage(adt0, FieldKey.FK9102, GetEmpfaenger9102FromBSNR(true));

            NewPackage(adt0, FieldKey.FK9212, adt0Info.FK9212);

            NewPackage(adt0, FieldKey.FK0102, adt0Info.Fk0102);

            NewPackage(adt0, FieldKey.FK0121, adt0Info.Fk0121);

            NewPackage(adt0, FieldKey.FK0122, adt0Info.Fk0122);

            NewPackage(adt0, FieldKey.FK0123, adt0Info.Fk0123);

            NewPackage(adt0, FieldKey.FK0124, adt0Info.Fk0124);

            // FK0125, FK0111, FK0131 and FK0132 are the only adt0Info values that are checked
            // first. An empty or null value leaves the field out entirely instead of writing it
            // empty.
            if (!string.IsNullOrEmpty(adt0Info.Fk0125))
            {
                NewPackage(adt0, FieldKey.FK0125, adt0Info.Fk0125);
            }

            if (!string.IsNullOrEmpty(adt0Info.Fk0111))
            {
                NewPackage(adt0, FieldKey.FK0111, adt0Info.Fk0111);
            }

            NewPackage(adt0, FieldKey.FK0126, adt0Info.Fk0126);

            NewPackage(adt0, FieldKey.FK0127, adt0Info.Fk0127);

            NewPackage(adt0, FieldKey.FK0128, adt0Info.Fk0128);

            NewPackage(adt0, FieldKey.FK0129, adt0Info.Fk0129);

            NewPackage(adt0, FieldKey.FK0130, adt0Info.Fk0130);

            if (!string.IsNullOrEmpty(adt0Info.Fk0131))
            {
                NewPackage(adt0, FieldKey.FK0131, adt0Info.Fk0131);
            }

            NewPackage(adt0, FieldKey.FK0103, adt0Info.Fk0103);

            if (!string.IsNullOrEmpty(adt0Info.Fk0132))
            {
                NewPackage(adt0, FieldKey.FK0132, adt0Info.Fk0132);
            }

            // FK9115 holds the date the record is built, taken from the local clock at call time.
            // The invariant culture keeps the digits independent of the thread's culture, and
            // running the export again on a later day changes this value.
            NewPackage(adt0, FieldKey.FK9115, DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

            // The accounting quarter comes from the current accounting configuration and is
            // written in its ToString form.
            NewPackage(adt0, FieldKey.FK9204, CurrentAccountingConfig.Quartal.ToString());

            // The last two fields go through NewOptionalPackage, which is the variant used
            // throughout this class for values that may be absent.
            NewOptionalPackage(adt0, FieldKey.FK9250, adt0Info.FK9250);

            NewOptionalPackage(adt0, FieldKey.FK9251, adt0Info.FK9251);

            return adt0;
        }

        #endregion

        #region CON0

        /// <summary>
        /// CON0, Satzart 1015
        /// </summary>
        /// <param name="destEncodingSign"> Zielkodierung</param>
        /// <param name="containedPackages"> Enthaltene Pakete</param>
        /// <returns>PackageData package data for con0</returns>
        internal override PackageData ParseCon0(string destEncodingSign, string containedPackages)
        {
            // The container header gets today's date, the target encoding sign and the list of
            // contained packages, each passed through unchanged from the caller.
            PackageData con0 = new PackageData { Type = PackageDataType.Con0 };

            NewPackage(con0, FieldKey.FK9103, DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

            NewPackage(con0, FieldKey.FK9106, destEncodingSign);

            NewPackage(con0, FieldKey.FK9132, containedPackages);

            return con0;
        }

        #endregion

        #region CON9
        /// <summary>
        /// CON9, Satzart 1017
        /// </summary>
        /// <returns> Package data with Con9 </returns>
        internal override PackageData ParseCon9()
        {
            // Like ADT9, the CON9 trailer carries only its type and no fields.
            return new PackageData
            {
                Type = PackageDataType.Con9
            };
        }
        #endregion

        #region PRAX

        /// <summary>
        /// Die Funktion PRAX, Satzart 403, liefert derzeit noch null zurueck, da nicht abgerechnet wird.
        /// </summary>
        /// <returns>null</returns>
        internal override PackageData ParsePrax()
        {
            // Always returns null, so no PRAX record is produced from this class.
            return null;
        }

        #endregion

        #region BESA

        /// <summary>
        /// Besa, Satzart 402
        /// </summary>
        /// <param name="scheine">Scheine zum Parsen</param>
        /// <returns> Package data with Besa </returns>
        internal override PackageData ParseBesa(List<KVKScheinContainer> scheine)
        {
            // The BSNR fields of the BESA record are filled by a base-class helper, with null as
            // its third argument.
            PackageData besa = new PackageData { Type = PackageDataType.Besa };
            ParseBSNRs0201(besa, scheine, null);
            return besa;
        }

        #endregion

        #region RVSA

        /// <summary>
        /// Satzart Rechnung verschickt
        /// </summary>
        /// <param name="scheine"> Scheine zum Parsen</param>
        /// <returns>Package data with Rvsa</returns>
        internal override PackageData ParseRvsa(List<KVKScheinContainer> scheine)
        {
            // Builds a map from BSNR to an inner LANR-keyed dictionary for the given Scheine. With
            // an empty map the method returns null without touching the database.
            Dictionary<string, Dictionary<string, long>> bsnrLANr = CommonParserMethods.GetBSNRLaNr(CurrentCostCenter, scheine);
            PackageData package = null;
            if (bsnrLANr.Count > 0)
            {
                using (var dbCtx = new DbContext())
                {
                    // Loads certificates with cost-center argument 0, an empty string, a
                    // one-element array holding 0 and DateTime.MinValue. Only their GOP values are
                    // used here, collected without duplicates.
                    List<RVCertificate> certificates = new RoundRobinData(dbCtx).GetRVCertificates (0, string.Empty, new long[1], DateTime.MinValue);
                    List<string> validGOPs = new List<string>();
                    
                    // nur die zu erkennenden GO-Ziffern merken
                    foreach(RVCertificate cert in certificates)
                    {
                        if (!validGOPs.Contains(cert.GOP))
                        {
                            validGOPs.Add(cert.GOP);
                        }
                    }
                    
                    // Alle Scheine durchgehen und alle GO-Ziffern darin pruefen
                    bool validNumberUsed = false;
                    // Searches every service of every Schein for a GOP found among the
                    // certificates. The break after each loop level ends all three loops as soon
                    // as the first match is found.
                    foreach(KVKScheinContainer sc in scheine)
                    {
                        foreach (List<Leistung> gruppierteLeistungen in sc.Leistung.Values)
                        {
                            foreach (Leistung l in gruppierteLeistungen)
                            {
                                if (validGOPs.Contains (l.FK5001))
                                {
                                    validNumberUsed = true;
                                    break;
                                }
                            }
                            if (validNumberUsed)
                            {
                                break;
                            }
                        }
                        if (validNumberUsed)
                        {
                            break;
                        }
                    }
                    
                    // Without at least one matching GOP the method returns null, so the RVSA
                    // record is written only when a certificate-relevant service was billed.
                    if (validNumberUsed)
                    {
                        package = new PackageData { Type = PackageDataType.Rvsa };
                        foreach (KeyValuePair<string, Dictionary<string, long>> entry in bsnrLANr)
                        {
                            // Each BSNR must map to a cost center available to the current user. A
                            // single unknown BSNR throws InsufficientPrivilegesException, and the
                            // partly built package is discarded.
                            CostCenter cc = FindCostCenterByBSNR (entry.Key);
                            if (cc != null)
                            {
                                // Every RVSA entry hangs below an FK0201 field holding the BSNR,
                                // so entries for several BSNRs stay separate.
                                SubPackageData rvsa = NewPackage(package, FieldKey.FK0201, entry.Key);
                                // Settings come from the RoundRobin property container of that
                                // cost center. Missing values default to no participation, unit
                                // use 0 and an empty material list, and splitting the material
                                // list on '|' yields one flag per material.
                                IPropertyContainer properties = PropertyServiceProvider.PropertyService.GetPropertyContainer(cc.ID, UncPathHelper.BuildDbsUncPath("/RoundRobin/"), true);
                                bool participation = properties.GetBoolean("RV_Participation", false);
                                long unitUse = properties.GetInt64("RV_UnitUse", 0);
                                string[] unitIDs = properties.GetString("RV_Materials", string.Empty).Split('|');
                                if (participation)
                                {
                                    // Participation is marked with FK9510 "1". The certificate
                                    // list is then reloaded for this cost center's ID, replacing
                                    // the list used for the GOP search. If no certificates come
                                    // back, FK9510 "1" is the only field under this BSNR.
                                    SubPackageData rveintrag = NewPackage(rvsa, FieldKey.FK9510, "1"); // Kenntlich machen, dass ueberhaupt Einheitenkosteninformationen enthalten sind
                                    certificates = new RoundRobinData(dbCtx).GetRVCertificates (cc.ID, string.Empty, new long[1], DateTime.MinValue);
                                    if ((certificates != null) && (certificates.Count > 0))
                                    {
                                        // FK9511 always carries the unit-use value. Only when that
                                        // value is non-zero does it get FK9512 children, each with
                                        // an FK9513 manufacturer.
                                        if (unitUse == 0)
                                        {
                                            NewPackage(rveintrag, FieldKey.FK9511, unitUse.ToString()); // Markierung der Form der Abrechnung
                                        }
                                        else
                                        {
                                            SubPackageData einrichtungseinheiten = NewPackage(rveintrag, FieldKey.FK9511, unitUse.ToString()); // Markierung der Form der Abrechnung
                                            for (int i = 0; i < certificates.Count; i++)
                                            {
                                                // RV_Materials holds one flag per material,
                                                // separated by '|', at position MaterialID - 1; a
                                                // "1" marks the material as selected. A MaterialID
                                                // outside 1 to the number of entries counts as not
                                                // selected. An empty setting splits into a single
                                                // empty entry, so no material counts as selected.
                                                if ((certificates[i].Typ == 2) && certificates[i].MaterialID > 0 && certificates[i].MaterialID <= unitIDs.Length && (unitIDs[certificates[i].MaterialID - 1] == "1"))
                                                {
                                                    SubPackageData ee = NewPackage (einrichtungseinheiten, FieldKey.FK9512, certificates[i].Unittyp); 
                                                    NewPackage(ee, FieldKey.FK9513, certificates[i].Manufacturer);
                                                }
                                            }
                                        }
                                        // Every certificate yields an FK9514 analyte ID with one
                                        // FK9515 child, both hanging under FK9510 rather than
                                        // under FK9511. FK9515 is "0" when the material is not
                                        // selected, and also when unit use is 0 and the
                                        // certificate type is 2; otherwise it is the type. For
                                        // example, with RV_Materials "1|0", a type-3 certificate
                                        // for material 1 gives "3" and one for material 2 gives
                                        // "0".
                                        for (int j = 0; j < certificates.Count; j++)
                                        {
                                            long feldinhalt = 0;
                                            if (certificates[j].MaterialID > 0 && certificates[j].MaterialID <= unitIDs.Length && unitIDs[certificates[j].MaterialID - 1] == "1")
                                            {
                                                if ((unitUse == 0) && (certificates[j].Typ == 2))
                                                {
                                                    feldinhalt = 0;
                                                }
                                                else
                                                {
                                                    feldinhalt = certificates[j].Typ;
                                                }
                                            }
                                            NewPackage(NewPackage(rveintrag, FieldKey.FK9514, certificates[j].AnalytID), FieldKey.FK9515, feldinhalt.ToString());
                                        }
                                    }
                                }
                                else
                                {
                                    // Non-participation is written as FK9510 "0" directly under
                                    // the BSNR, with no certificate fields.
                                    NewPackage(rvsa, FieldKey.FK9510, "0"); // Markierung der bewussten Nichtbeteiligung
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
            return package;
        }

        #endregion

        #region 0104
        /// <summary>
        /// Methode zum Parsen des Satzes 0104
        /// </summary>
        /// <returns>Parse0104normal</returns>
        internal override PackageData Parse0104(KVKScheinContainer container)
        {
            // The common fields are added before the record type is set. A Schein that is not a
            // NotfallSchein yields only those common fields.
            var data = new PackageData();
            ParseCommonPackages(container, data);
            var schein = container.Schein as Dorrezo.Evlerio.Beo.ScheinManagement.NotfallSchein;
            data.Type = PackageDataType.Satz0104;
            // FK4125 is written only when both dates exist. It is the two yyyyMMdd dates joined
            // into one 16-digit value, from date first.
            if (schein != null && schein.FK4125Von != null && schein.FK4125Bis != null)
            {
                NewPackage(data, FieldKey.FK4125, schein.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + schein.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }
            if (schein != null)
            {
                // FK4243 is added without a guard, so it appears for every NotfallSchein even when
                // empty.
                NewOptionalPackage (data, FieldKey.FK4126, schein.FK4126);
                NewPackage(data, FieldKey.FK4243, schein.FK4243);
            }
            return data;
        }

        #endregion

        #region 0103
        /// <summary>
        /// Methode zum Parsen des Satzes 0103
        /// </summary>
        /// <returns>Parse0103Normal</returns>
        internal override PackageData Parse0103(KVKScheinContainer container)
        {
            // As in 0104, the common fields come first, followed by the type and the creation date
            // FK4102. FK4102 is read from container.Schein, so it is written even when the cast to
            // BelegaerztlicheBehandlung fails.
            var data = new PackageData();
            ParseCommonPackages(container, data);
            data.Type = PackageDataType.Satz0103;
            var schein = container.Schein as BelegaerztlicheBehandlung;
            NewPackage(data, FieldKey.FK4102, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            if (schein != null)
                NewOptionalPackage(data, FieldKey.FK4126, schein.FK4126);
            // The delivery day is read from the patient, not from the Schein, so it is added
            // before the Schein subtype is checked.
            if (container.Patient.DayOfDelivery != null)
            {
                 NewPackage(data, FieldKey.FK4206, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }
            // A Schein of another type stops here, after the common fields, FK4102 and the
            // optional delivery day.
            if (schein == null)
            {
                return data;
            }
            // For the Hebamme subgroup, FK4205, FK4207 and FK4208 are added with 60 as the length
            // argument. The casts require these properties to hold List<string> instances. The
            // FK4218 group with its FK4242 child is then written unconditionally; other subgroups
            // write it only when FK4218 is set.
            if (schein.FK4239 == ScheinUntergruppe.Hebamme)
            {
                AddTo(data, FieldKey.FK4205, (List<string>)schein.FK4205, 60);
                AddTo(data, FieldKey.FK4207, (List<string>)schein.FK4207, 60);
                AddTo(data, FieldKey.FK4208, (List<string>)schein.FK4208, 60);
                NewPackage(NewPackage(data, FieldKey.FK4218, schein.FK4218), FieldKey.FK4242, schein.FK4242);
            }
            else if ( !string.IsNullOrEmpty ( schein.FK4218))
            {
                NewPackage(NewPackage(data, FieldKey.FK4218, schein.FK4218), FieldKey.FK4242, schein.FK4242);
            }
            // Each FK4233 period becomes one field made of its two yyyyMMdd dates joined, from
            // date first.
            foreach (FK4233 fk4233 in schein.FK4233)
            {
                NewPackage(data, FieldKey.FK4233, fk4233.FK4233Von.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + fk4233.FK4233Bis.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            // Boolean Schein flags such as FK4204 are written as "1" when true and left out when
            // false. The same rule applies to FK4202, FK4234 and FK4236 elsewhere in this class.
            if (schein != null && schein.FK4204)
            {
                NewPackage(data, FieldKey.FK4204, "1");
            }
            return data;
        }
        #endregion

        #region 0102
        /// <summary>
        /// Methode zum Parsen des Satzes 0102
        /// </summary>
        /// <returns>Parse0102Normal</returns>
        internal override PackageData Parse0102 (KVKScheinContainer container)
        {
            // The steps up to the type check match Parse0101 and Parse0103: common fields, record
            // type, creation date, FK4125, FK4126 and the delivery day.
            var data = new PackageData();
            ParseCommonPackages (container, data);
            data.Type = PackageDataType.Satz0102;
            NewPackage (data, FieldKey.FK4102, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

            var schein = container.Schein as Dorrezo.Evlerio.Beo.ScheinManagement.Ueberweisung;
            if (schein != null && schein.FK4125Von != null && schein.FK4125Bis != null)
            {
                NewPackage(data, FieldKey.FK4125, schein.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + schein.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }
            
            if (schein != null)
                NewOptionalPackage(data, FieldKey.FK4126, schein.FK4126);

            if (container.Patient.DayOfDelivery != null)
            {
                 NewPackage(data, FieldKey.FK4206, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            // A Schein that is not an Ueberweisung stops after the common fields and dates.
            if (schein == null)
            {
                return data;
            }

            // In the Zahnarzt and UeberweisungKonsiliaruntersuchung subgroups, FK4205 is added
            // without a null check. FK4207 and FK4208, and in all other subgroups FK4205 as well,
            // are added only when not null.
            if (schein.FK4239 == ScheinUntergruppe.Zahnarzt)
            {
                AddTo(data, FieldKey.FK4205, (List<string>)schein.FK4205, 60);
                if (schein.FK4207 != null)
                {
                    AddTo(data, FieldKey.FK4207, (List<string>)schein.FK4207, 60);
                }
                if (schein.FK4208 != null)
                {
                    AddTo(data, FieldKey.FK4208, (List<string>)schein.FK4208, 60);
                }
            }
            else if (schein.FK4239 == ScheinUntergruppe.UeberweisungKonsiliaruntersuchung)
            {
                AddTo(data, FieldKey.FK4205, (List<string>)schein.FK4205, 60);
                if (schein.FK4207 != null)
                {
                    AddTo(data, FieldKey.FK4207, (List<string>)schein.FK4207, 60);
                }
                if (schein.FK4208 != null)
                {
                    AddTo(data, FieldKey.FK4208, (List<string>)schein.FK4208, 60);
                }
            }
            else
            {
                if (schein.FK4205 != null)
                {
                    AddTo(data, FieldKey.FK4205, (List<string>)schein.FK4205, 60);
                }
                if (schein.FK4207 != null)
                {
                    AddTo(data, FieldKey.FK4207, (List<string>)schein.FK4207, 60);
                }
                if (schein.FK4208 != null)
                {
                    AddTo(data, FieldKey.FK4208, (List<string>)schein.FK4208, 60);
                }
            }

            // Exactly one of three referrer groups is written. The first is FK4226 with an FK4242
            // child, or FK4249 when FK4242 is blank; it requires FK4226 and at least one of these
            // two children. The second is FK4218 with FK4242, and the third is FK4219 alone. For
            // example, with FK4226 set but both FK4242 and FK4249 blank, the method falls through
            // to FK4218 if that is set, and otherwise to FK4219.
            if (!string.IsNullOrWhiteSpace(schein.FK4226)
                && (!string.IsNullOrWhiteSpace(schein.FK4242) || !string.IsNullOrWhiteSpace(schein.FK4249)))
            {
                SubPackageData asvTeamData = NewPackage(data, FieldKey.FK4226, schein.FK4226);
                if (!string.IsNullOrWhiteSpace(schein.FK4242))
                {
                    NewPackage(asvTeamData, FieldKey.FK4242, schein.FK4242);
                }
                else if (!string.IsNullOrWhiteSpace(schein.FK4249))
                {
                    NewPackage(asvTeamData, FieldKey.FK4249, schein.FK4249);
                }
            }
            else if (!string.IsNullOrEmpty(schein.FK4218))
            {
                NewPackage(NewPackage(data, FieldKey.FK4218, schein.FK4218), FieldKey.FK4242, schein.FK4242);
            }
            else
            {
                NewPackage(data, FieldKey.FK4219, schein.FK4219);
            }
            if (!string.IsNullOrEmpty(schein.FK4220))
            {
                NewPackage(data, FieldKey.FK4220, schein.FK4220);
            }
            // The referral type and the consultation fields apply only to the two referral
            // subgroups.
            if (schein.FK4239 == ScheinUntergruppe.UeberweisungKonsiliaruntersuchung || schein.FK4239 == ScheinUntergruppe.UeberweisungUeberweisung)
            {
                // Maps the referral type to its code: ZurKonsultation "4", KollegialeMitbehandlung
                // "1", ZurWeiterbehandlung "2". ZurDurchfuehrungVonLeistungen gives "1" for
                // UeberweisungUeberweisung and "3" for the consultation subgroup. Any other value
                // writes no FK4221.
                switch (schein.FK4221)
                {
                    case UeberweisungsArt.ZurKonsultation:
                        NewPackage(data, FieldKey.FK4221, "4");
                        break;
                    case UeberweisungsArt.KollegialeMitbehandlung:
                        NewPackage(data, FieldKey.FK4221, "1");
                        break;
                    case UeberweisungsArt.ZurWeiterbehandlung:
                        NewPackage(data, FieldKey.FK4221, "2");
                        break;
                    case UeberweisungsArt.ZurDurchfuehrungVonLeistungen:
                        if (schein.FK4239 == ScheinUntergruppe.UeberweisungUeberweisung)
                        {
                            NewPackage(data, FieldKey.FK4221, "1");
                        }
                        else
                        {
                            NewPackage(data, FieldKey.FK4221, "3");
                        }
                        break;
                    default:
                        break;
                }

                // Mirrors the referrer rule above: FK4225 with an FK4241 child (or FK4248 if
                // FK4241 is blank) when FK4225 and one child are set, otherwise FK4217 with FK4241
                // when FK4217 is set. If neither holds, nothing is written.
                if (schein.FK4239 == ScheinUntergruppe.UeberweisungKonsiliaruntersuchung)
                {
                    if (!string.IsNullOrWhiteSpace(schein.FK4225)
                        && (!string.IsNullOrWhiteSpace(schein.FK4241) || !string.IsNullOrWhiteSpace(schein.FK4248)))
                    {
                        SubPackageData konsiliaruntersuchungsScheinData = NewPackage(data, FieldKey.FK4225, schein.FK4225);
                        if (!string.IsNullOrWhiteSpace(schein.FK4241))
                        {
                            NewPackage(konsiliaruntersuchungsScheinData, FieldKey.FK4241, schein.FK4241);
                        }
                        else if (!string.IsNullOrWhiteSpace(schein.FK4248))
                        {
                            NewPackage(konsiliaruntersuchungsScheinData, FieldKey.FK4248, schein.FK4248);
                        }
                    }
                    else if (!string.IsNullOrEmpty(schein.FK4217))
                    {
                        NewPackage(NewPackage(data, FieldKey.FK4217, schein.FK4217), FieldKey.FK4241, schein.FK4241);
                    }
                }

                if (!string.IsNullOrEmpty(schein.FK4229))
                {
                    NewPackage(data, FieldKey.FK4229, schein.FK4229);
                }
            }
            // The psychotherapy block is added after all referral fields, so its fields follow
            // them in the record.
            if (schein.FK4234)
            {
                ParsePsychoTherapy (schein.FK4235, data);
            }

            if (schein != null && schein.FK4204)
            {
                NewPackage(data, FieldKey.FK4204, "1");
            }
            return data;
        }
        #endregion

        #region 0101

        /// <summary>
        /// Methode zum Parsen des Satzes 0101
        /// </summary>
        /// <param name="container">KVK Schein Container</param>
        /// <returns>Package data for 0101</returns>
        internal override PackageData Parse0101(KVKScheinContainer container)
        {
            // Like the other Schein records, this starts with the common fields, the type and the
            // creation date. The subtype-specific fields that follow need an AmbulanteBehandlung
            // and are skipped for any other Schein.
            var data = new PackageData();
            ParseCommonPackages(container, data);
            data.Type = PackageDataType.Satz0101;
            NewPackage (data, FieldKey.FK4102, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

            var schein = container.Schein as AmbulanteBehandlung;
            if (schein != null)
            {
                // FK4125 needs both dates and is written as from date followed by to date, 16
                // digits in all.
                if (schein.FK4125Bis != null && schein.FK4125Von != null)
                {
                     NewPackage(data, FieldKey.FK4125, schein.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + schein.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                }
            }
            if (schein != null)
                NewOptionalPackage(data, FieldKey.FK4126, schein.FK4126);
            // The delivery day comes from the patient, so it is written even when the Schein is
            // not an AmbulanteBehandlung.
            if (container.Patient.DayOfDelivery != null)
            {
                NewPackage(data, FieldKey.FK4206, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }
            // Psychotherapy data is added only when FK4234 is true, and FK4236 and FK4204 follow
            // as "1" flags.
            if ( schein != null && schein.FK4234)
            {
                ParsePsychoTherapy (schein.FK4235, data);
           }
            if (schein != null && schein.FK4236)
            {
                NewPackage(data, FieldKey.FK4236, "1");
            }
            if (schein != null && schein.FK4204)
            {
                NewPackage (data, FieldKey.FK4204, "1");
            }

            return data;
        }

        #endregion
        
        /// <summary>
        /// Writes FK4234 "1" as the parent of one FK4235 entry per approval notice date. With an
        /// empty list only FK4234 "1" is written.
        /// </summary>
        protected override void ParsePsychoTherapy(BindingList<FK4235> anerkennungsBescheidDatums, PackageData scheinData)
        {
            SubPackageData psychotherapie = NewPackage(scheinData, FieldKey.FK4234, "1");
            
            foreach (FK4235 fk4235 in anerkennungsBescheidDatums)
            {
                SubPackageData psyData = NewPackage(psychotherapie, FieldKey.FK4235, fk4235.FK4235Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                
                // FK4299 is added only when not blank, and FK4247 only when its date is set; both
                // hang under their FK4235 entry.
                if (!string.IsNullOrWhiteSpace(fk4235.FK4299))
                {
                    NewPackage(psyData, FieldKey.FK4299, fk4235.FK4299);
                }
                if (fk4235.FK4247 != null)
                {
                    NewPackage(psyData, FieldKey.FK4247, fk4235.FK4247.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                }

                // A notice with approved services (a non-empty FK4244 list) is handled by
                // ParseBewilligteLeistung. All other notices, including those whose FK4244 list is
                // null, go to ParseNewPTFields instead.
                if ((fk4235.FK4244 != null) && (fk4235.FK4244.Count > 0))
                {
                    ParseBewilligteLeistung (fk4235, psyData);
                }
                else
                {
                    ParseNewPTFields (fk4235, psyData);
                }
            }
        }

        /// <summary>
        /// Parst FKs, die in beiden Formularen vorkommen
        /// </summary>
        /// <param name="container">Datenuebergabecontainer mit allen benoetigten Informationen</param>
        /// <param name="scheinData">Pakettreiber zum Parsen</param>
        private void ParseCommonPackages(KVKScheinContainer container, PackageData scheinData)
        {
            // The AKR flag is read once and passed to both diagnosis sections. The five calls run
            // in a fixed order, which is the order of these sections in the record.
            bool akrAktiv = CurrentCostCenter.AKR_Aktiv;
            
            Parse3000(container, scheinData);
            Parse4000(container, scheinData);
            Parse5000(container, scheinData);
            Parse6000(container, scheinData, akrAktiv);
            Parse3670(container, scheinData, akrAktiv);
        }

        private static void Parse3670(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
        {
            // With AKR inactive every permanent diagnosis is written. With AKR active only those
            // marked IsAbrechnungsrelevant are written.
            foreach (PermanentScheinDiagnosis permanentSD in container.PermanentDiagnoses)
            {
                if (!AKRAktiv || permanentSD.IsAbrechnungsrelevant)
                {
                    // Each permanent diagnosis code gets FK3674 certainty as a child, always
                    // written. FK3675 side is added unless it is None, and FK3676 and FK3677 go
                    // through AddTo with 60 as the length argument.
                    SubPackageData dauerdiagnose = NewPackage(scheinData, FieldKey.FK3673, permanentSD.PermanentDiagnosis.FK3673);
                    NewPackage(dauerdiagnose, FieldKey.FK3674, DiagnosticSurenessToString(permanentSD.FK3674));
                    if (permanentSD.FK3675 != SideLocalization.None)
                    {
                        NewPackage(dauerdiagnose, FieldKey.FK3675, SideLocalizationToString(permanentSD.FK3675));
                    }
                    AddTo(dauerdiagnose, FieldKey.FK3676, permanentSD.FK3676, 60);
                    AddTo(dauerdiagnose, FieldKey.FK3677, permanentSD.FK3677, 60);
                }
            }
        }

        private static void Parse6000(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
        {
            // Uses the same AKR filter as the permanent diagnoses, applied to the case diagnoses.
            foreach (ScheinDiagnosis sd in container.Diagnoses)
            {
                if (!AKRAktiv || sd.IsAbrechnungsrelevant)
                {
                    SubPackageData diagnose = NewPackage(scheinData, FieldKey.FK6001, sd.CustomDiagnosis.Diagnosis.FK6001);
                    // FK6003 is written only for a value other than None that is also defined in
                    // DiagnosticSureness. An integer cast to the enum that has no name is
                    // therefore dropped instead of being converted.
                    if (sd.FK6003 != DiagnosticSureness.None && Enum.IsDefined(typeof(DiagnosticSureness), sd.FK6003))
                    {
                        NewPackage(diagnose, FieldKey.FK6003, DiagnosticSurenessToString(sd.FK6003));
                    }
                    if (sd.FK6004 != SideLocalization.None)
                    {
                        NewPackage(diagnose, FieldKey.FK6004, SideLocalizationToString(sd.FK6004));
                    }
                    AddTo(diagnose, FieldKey.FK6006, sd.FK6006, 60);
                    AddTo(diagnose, FieldKey.FK6008, sd.FK6008, 60);
                }
            }
        }

        private void Parse5000(KVKScheinContainer container, PackageData scheinData)
        {
            // Each visit gets one FK5000 field holding its start date, and every service billed on
            // that visit is nested beneath it as FK5001.
            foreach (PatientVisit pv in container.Leistung.Keys)
            {
                SubPackageData leistung = NewPackage(scheinData, FieldKey.FK5000, pv.VisitStarts.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                foreach (Leistung leis in container.Leistung[pv])
                {
                    SubPackageData leistungsData = NewPackage(leistung, FieldKey.FK5001, leis.FK5001);
                    // The quantity is written only for values from 2 to 999, padded to three
                    // digits: 7 gives "007" and 42 gives "042". A quantity of 1, or of 1000 and
                    // above, writes no FK5005.
                    if (leis.Quantity > 1 && leis.Quantity < 1000)
                    {
                        NewPackage(leistungsData, FieldKey.FK5005, leis.Quantity.ToString(CultureInfo.InvariantCulture).PadLeft(3, '0'));
                    }
                    #region Zusatzangaben

                    // These hold add-on groups created without a parent. They are attached to the
                    // service only after every add-on has been seen, so the nesting does not
                    // depend on the order of the add-ons. The aek and bmp add-ons are collected in
                    // lists so they can be paired later.
                    SubPackageData fk5020Gruppe = null;
                    SubPackageData fk5021Gruppe = null;
                    SubPackageData fk5042Gruppe = null;
                    SubPackageData fk5043Gruppe = null;
                    SubPackageData fk5012Gruppe = null;
                    SubPackageData fk5011Gruppe = null;
                    List<LeistungsZusatz> fk5035Gruppen = new List<LeistungsZusatz>();
                    List<LeistungsZusatz> fk5041Gruppen = new List<LeistungsZusatz>();
                    SubPackageData fk5070Gruppe = null;
                    SubPackageData fk5072Gruppe = null;
                    SubPackageData fk5071Gruppe = null;
                    SubPackageData fk5073Gruppe = null;

                    // Sonderzusatzangaben fuer die Gruppierung
                    String zusatztext = GetAllZusatztexteForZusatz(GnrZusatzangabe.ana, leis.Zusatzangaben);
                    if (!string.IsNullOrEmpty(zusatztext) && !string.IsNullOrEmpty (zusatztext.Trim ()))
                    {
                        fk5011Gruppe = NewPackage((SubPackageData)null, FieldKey.FK5011, zusatztext);
                    }

                    // The erz, fab, gbh and sei texts are added straight under the service through
                    // AddChunkedDataToPackage with 60 as the length argument.
                    zusatztext = GetAllZusatztexteForZusatz(GnrZusatzangabe.erz, leis.Zusatzangaben);
                    if (!string.IsNullOrEmpty(zusatztext) && !string.IsNullOrEmpty(zusatztext.Trim()))
                    {
                        AddChunkedDataToPackage(leistungsData, FieldKey.FK5015, zusatztext, 60);
                    }

                    zusatztext = GetAllZusatztexteForZusatz(GnrZusatzangabe.fab, leis.Zusatzangaben);
                    if (!string.IsNullOrEmpty(zusatztext) && !string.IsNullOrEmpty(zusatztext.Trim()))
                    {
                        AddChunkedDataToPackage(leistungsData, FieldKey.FK5016, zusatztext, 60);
                    }

                    zusatztext = GetAllZusatztexteForZusatz(GnrZusatzangabe.gbh, leis.Zusatzangaben);
                    if (!string.IsNullOrEmpty(zusatztext) && !string.IsNullOrEmpty(zusatztext.Trim()))
                    {
                        AddChunkedDataToPackage(leistungsData, FieldKey.FK5009, zusatztext, 60);
                    }

                    zusatztext = GetAllZusatztexteForZusatz(GnrZusatzangabe.sei, leis.Zusatzangaben);
                    if (!string.IsNullOrEmpty(zusatztext) && !string.IsNullOrEmpty(zusatztext.Trim()))
                    {
                        AddChunkedDataToPackage(leistungsData, FieldKey.FK5038, zusatztext, 60);
                    }

                    zusatztext = GetAllZusatztexteForZusatz(GnrZusatzangabe.mwg, leis.Zusatzangaben);
                    if (!string.IsNullOrEmpty(zusatztext) && !string.IsNullOrEmpty(zusatztext.Trim()))
                    {
                        fk5072Gruppe = NewPackage((SubPackageData)null, FieldKey.FK5072, zusatztext);
                    }

                    zusatztext = GetAllZusatztexteForZusatz(GnrZusatzangabe.mww, leis.Zusatzangaben);
                    if (!string.IsNullOrEmpty(zusatztext) && !string.IsNullOrEmpty(zusatztext.Trim()))
                    {
                        fk5073Gruppe = NewPackage((SubPackageData)null, FieldKey.FK5073, zusatztext);
                    }

                    // Handles each add-on on its own. If a grouped kind such as opl, psk or gbg
                    // occurs more than once, each occurrence replaces the held group, so only the
                    // last one is kept.
                    foreach (LeistungsZusatz lzus in leis.Zusatzangaben)
                    {
                        switch (lzus.Zusatzangabe)
                        {
                            // The erg, erd and opd texts pass through ReverseDate before they are
                            // written; all other plain add-ons are written as entered.
                            case GnrZusatzangabe.erg:
                                NewPackage(leistungsData, FieldKey.FK5025, ReverseDate(lzus.Zusatztext));
                                break;
                            case GnrZusatzangabe.rek:
                                NewPackage(leistungsData, FieldKey.FK5036, lzus.Zusatztext);
                                break;
                            case GnrZusatzangabe.ank:
                                // On an IGeLSchein the ank add-on is skipped and no FK5017 is
                                // written.
                                if (container.Schein.ScheinType != ScheinType.IGeLSchein)
                                {
                                    NewPackage(leistungsData, FieldKey.FK5017, lzus.Zusatztext);
                                }
                                break;
                            case GnrZusatzangabe.amk:
                                NewPackage(leistungsData, FieldKey.FK5018, lzus.Zusatztext);
                                break;
                            case GnrZusatzangabe.opam:
                                NewPackage(leistungsData, FieldKey.FK5008, lzus.Zusatztext);
                                break;
                            case GnrZusatzangabe.erd:
                                NewPackage(leistungsData, FieldKey.FK5026, ReverseDate(lzus.Zusatztext));
                                break;
                            case GnrZusatzangabe.abp:
                                NewPackage(leistungsData, FieldKey.FK5019, lzus.Zusatztext);
                                break;
                            case GnrZusatzangabe.bwg:
                                NewPackage(leistungsData, FieldKey.FK5037, lzus.Zusatztext);
                                break;
                            case GnrZusatzangabe.pzn:
                                NewPackage(leistungsData, FieldKey.FK5023, lzus.Zusatztext);
                                break;
                            case GnrZusatzangabe.opl:
                                fk5021Gruppe = NewPackage((SubPackageData)null, FieldKey.FK5021, lzus.Zusatztext);
                                break;
                            case GnrZusatzangabe.mw:
                                fk5043Gruppe = NewPackage((SubPackageData)null, FieldKey.FK5043, lzus.Zusatztext);
                                break;
                            case GnrZusatzangabe.psk:
                                fk5012Gruppe = NewPackage((SubPackageData)null, FieldKey.FK5012, lzus.Zusatztext);
                                break;
                            case GnrZusatzangabe.opd:
                                NewPackage(leistungsData, FieldKey.FK5034, ReverseDate(lzus.Zusatztext));
                                break;
                            case GnrZusatzangabe.aek:
                                fk5035Gruppen.Add(lzus);
                                break;
                            case GnrZusatzangabe.pei:
                                NewPackage(leistungsData, FieldKey.FK5024, lzus.Zusatztext);
                                break;
                            case GnrZusatzangabe.mausn:
                                // The mausn text is left-padded with zeros to three characters, so
                                // "5" becomes "005". Longer text is kept as it is.
                                NewPackage(leistungsData, FieldKey.FK5013, lzus.Zusatztext.PadLeft(3, '0'));
                                break;
                            case GnrZusatzangabe.afb:
                                NewPackage(leistungsData, FieldKey.FK5006, lzus.Zusatztext);
                                break;
                            case GnrZusatzangabe.pfa:
                                NewPackage(leistungsData, FieldKey.FK5002, lzus.Zusatztext);
                                break;
                            case GnrZusatzangabe.gbg:
                                fk5020Gruppe = NewPackage((SubPackageData)null, FieldKey.FK5020, lzus.Zusatztext);
                                break;
                            case GnrZusatzangabe.bmp:
                                fk5041Gruppen.Add(lzus);
                                break;
                            case GnrZusatzangabe.meg:
                                NewPackage(leistungsData, FieldKey.FK5040, lzus.Zusatztext);
                                break;
                            case GnrZusatzangabe.psw:
                                fk5042Gruppe = NewPackage((SubPackageData)null, FieldKey.FK5042, lzus.Zusatztext);
                                break;
                            case GnrZusatzangabe.bdk:
                                // An empty bdk or opt text is replaced by the literal "999999"
                                // before its group is created.
                                fk5070Gruppe = NewPackage((SubPackageData)null, FieldKey.FK5070, string.IsNullOrEmpty(lzus.Zusatztext) ? "999999" : lzus.Zusatztext);
                                break;
                            case GnrZusatzangabe.opt:
                                fk5071Gruppe = NewPackage((SubPackageData)null, FieldKey.FK5071, string.IsNullOrEmpty(lzus.Zusatztext) ? "999999" : lzus.Zusatztext);
                                break;
                            // These kinds produce nothing here. ana, erz, fab, gbh and sei were
                            // already written from the gathered texts above, and kinds not listed
                            // in the switch are ignored as well.
                            case GnrZusatzangabe.heo:
                            case GnrZusatzangabe.hco:
                            case GnrZusatzangabe.hne:
                            case GnrZusatzangabe.ihb:
                            case GnrZusatzangabe.gbh:
                            case GnrZusatzangabe.wfa:
                            case GnrZusatzangabe.ana:
                            case GnrZusatzangabe.hma:
                            case GnrZusatzangabe.erz:
                            case GnrZusatzangabe.fab:
                            case GnrZusatzangabe.fbw:
                            case GnrZusatzangabe.mkr:
                            case GnrZusatzangabe.mvb:
                            case GnrZusatzangabe.pzb:
                            case GnrZusatzangabe.pel:
                            case GnrZusatzangabe.pew:
                            case GnrZusatzangabe.smw:
                            case GnrZusatzangabe.som:
                            case GnrZusatzangabe.sei:
                            case GnrZusatzangabe.pgk:
                                break;
                        }
                    }
                    // Beachtung der Gruppierungen
                    if (fk5012Gruppe != null)
                    {
                        // The ana text is attached under FK5012 only when a psk group exists, so
                        // without psk it is dropped. The group is then appended to the service.
                        if (fk5011Gruppe != null)
                        {
                            AddChunkedDataToPackage(fk5012Gruppe, FieldKey.FK5011, fk5011Gruppe.Value, 60);
                        }
                        leistungsData.SubPackages.AddLast(fk5012Gruppe);
                    }

                    // FK5021 is nested under FK5020, and an opl add-on without a gbg one is not
                    // written at all. The same rule applies below to FK5043 under FK5042, FK5072
                    // under FK5070 and FK5073 under FK5071.
                    if (fk5020Gruppe != null)
                    {
                        if (fk5021Gruppe != null)
                        {
                            fk5020Gruppe.SubPackages.AddLast(fk5021Gruppe);
                        }

                        leistungsData.SubPackages.AddLast(fk5020Gruppe);
                    }

                    if (fk5042Gruppe != null)
                    {
                        if (fk5043Gruppe != null)
                        {
                            fk5042Gruppe.SubPackages.AddLast(fk5043Gruppe);
                        }

                        leistungsData.SubPackages.AddLast(fk5042Gruppe);
                    }

                    if (fk5070Gruppe != null)
                    {
                        if (fk5072Gruppe != null)
                        {
                            AddChunkedDataToPackage(fk5070Gruppe, FieldKey.FK5072, fk5072Gruppe.Value, 60);
                        }

                        leistungsData.SubPackages.AddLast(fk5070Gruppe);
                    }

                    if (fk5071Gruppe != null)
                    {
                        if (fk5073Gruppe != null)
                        {
                            AddChunkedDataToPackage(fk5071Gruppe, FieldKey.FK5073, fk5073Gruppe.Value, 60);
                        }

                        leistungsData.SubPackages.AddLast(fk5071Gruppe);
                    }

                    // Each aek entry gets at most one bmp entry whose GroupPosition is equal. A
                    // matched bmp is removed so it cannot be paired twice, and any bmp left
                    // unmatched is dropped. For example, aek entries at positions 1 and 2 with bmp
                    // entries at 2 and 2 give no child for the first aek, the first bmp for the
                    // second aek, and no use for the second bmp.
                    foreach (LeistungsZusatz fk5035 in fk5035Gruppen)
                    {
                        SubPackageData aek = NewPackage(leistungsData, FieldKey.FK5035, fk5035.Zusatztext);
                        for (int j = 0; j < fk5041Gruppen.Count; j++)
                        {
                            if (fk5035.GroupPosition == fk5041Gruppen[j].GroupPosition)
                            {
                                NewPackage(aek, FieldKey.FK5041, fk5041Gruppen[j].Zusatztext);
                                fk5041Gruppen.RemoveAt(j);
                                break;
                            }
                        }
                    }
                    #endregion
                    // Every service carries the BSNR it was billed under, returned by
                    // GetBSNRForLeistung.
                    string bsnr = GetBSNRForLeistung(leis) ;
                    NewPackage (leistungsData, FieldKey.FK5098, bsnr);
                    // For the manual and eGK regular Scheine and for Privatrezept, a non-blank
                    // hospital pseudo LANR is written as FK5101 in place of FK5099. Every other
                    // Schein type always writes the LANR as FK5099.
                    if ((container.Schein.ScheinType == ScheinType.RegularScheinManuell)
                        || (container.Schein.ScheinType == ScheinType.RegularScheinWithEGK)
                        || (container.Schein.ScheinType == ScheinType.Privatrezept))
                    {
                        if (!string.IsNullOrWhiteSpace(leis.PseudoLANRHospital))
                        {
                            NewPackage(leistungsData, FieldKey.FK5101, leis.PseudoLANRHospital);
                        }
                        else
                        {
                            NewPackage(leistungsData, FieldKey.FK5099, leis.Lanr);
                        }
                    }
                    else
                    {
                        NewPackage(leistungsData, FieldKey.FK5099, leis.Lanr);
                    }
                    // FK5100 is added only when the service has an ASV number.
                    if (!string.IsNullOrEmpty(leis.ASVNr))
                    {
                        NewPackage(leistungsData, FieldKey.FK5100, leis.ASVNr);
                    }
                }
            }
        }

        private static void Parse4000(KVKScheinContainer container, PackageData scheinData)
        {
            // The flag is set only when the card has a LastRead date. It then controls the FK4133
            // fallback and whether the insurer name FK4134 is written.
            bool cdmVersionFound = false;

            NewPackage(scheinData, FieldKey.FK4101, container.Schein.FK4101.ToString(CultureInfo.InvariantCulture));

            NewPackage(scheinData, FieldKey.FK4104, container.KVK.VKNR);

            // The cost-bearer field is derived from the Schein's Ktab together with the card's
            // special person group and last read date.
            NewPackage(scheinData, FieldKey.FK4106, KtabToString(container.Schein.FK4106, container.KVK.BesPersonengruppe, container.KVK.LastRead));

            // The reader approval number is written trimmed, and only when it contains something
            // other than whitespace.
            if (!string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber) && !string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber.Trim()))
            {
                NewPackage(scheinData, FieldKey.FK4108, container.KVK.ReaderApprovalNumber.Trim());
            }

            if (container.KVK.LastRead != null)
            {
                cdmVersionFound = true;
                NewPackage(scheinData, FieldKey.FK4109, container.KVK.LastRead.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            // A card without ValidFrom still gets FK4133 when it was read and has a CDM version,
            // using a fixed date string.
            if (container.KVK.ValidFrom != null)
            {
                NewPackage(scheinData, FieldKey.FK4133, container.KVK.ValidFrom.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }
            else if (cdmVersionFound && !string.IsNullOrEmpty(container.KVK.CDMVersion))
            {
                string datValidFrom = "20111001";
                NewPackage(scheinData, FieldKey.FK4133, datValidFrom);
            }

            if (container.KVK.ValidUntil != null)
            {
                NewPackage(scheinData, FieldKey.FK4110, container.KVK.ValidUntil.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            // A 7-character IK is prefixed with "10", so "1234567" becomes "101234567". Any other
            // length, including empty, is passed on unchanged.
            string iknummer = container.KVK.IK;
            if (!string.IsNullOrEmpty(iknummer) && iknummer.Length == 7)
            {
                iknummer = "10" + iknummer;
            }
            NewPackage(scheinData, FieldKey.FK4111, iknummer);

            if (cdmVersionFound)
            {
                // The insurer name is trimmed and cut to 45 characters, and is written only for a
                // card that has been read.
                string kassenname = container.KVK.OriginalKVName;
                if (!string.IsNullOrWhiteSpace(kassenname))
                {
                    if (kassenname.Trim().Length > 45)
                    {
                        NewPackage(scheinData, FieldKey.FK4134, kassenname.Trim().Substring(0, 45));
                    }
                    else
                    {
                        NewPackage(scheinData, FieldKey.FK4134, kassenname.Trim());
                    }
                }
            }

            // The special person group and DMP marker are written as the integer values of their
            // enums. Both are left out when they are Keine.
            if (container.KVK.BesPersonengruppe != BesonderePersonengruppe.Keine)
            {
                NewPackage(scheinData, FieldKey.FK4131, ((int)container.KVK.BesPersonengruppe).ToString());
            }

            if (container.KVK.DmpKennzeichen != DMPKennzeichen.Keine)
            {
                NewPackage(scheinData, FieldKey.FK4132, ((int)container.KVK.DmpKennzeichen).ToString());
            }

            NewPackage(scheinData, FieldKey.FK4121, GebOrdToString(container.Schein.FK4121));

            NewPackage(scheinData, FieldKey.FK4122, AbrechnungsGebietToString(container.Schein.FK4122));

            // FK4123 is left out for PersonenKreis.None. FK4124 has every hyphen removed, so
            // "12-34" becomes "1234".
            if (container.Schein.FK4123 != PersonenKreis.None)
            {
                NewPackage(scheinData, FieldKey.FK4123, PersonenKreisToString(container.Schein.FK4123));
            }
            if (!string.IsNullOrEmpty(container.Schein.FK4124))
            {
                string kvStrasse = container.Schein.FK4124.Replace("-", "");
                NewPackage(scheinData, FieldKey.FK4124, kvStrasse);
            }

            if (container.Schein.FK4202)
            {
                NewPackage(scheinData, FieldKey.FK4202, "1");
            }

            // FK4239 is always the last field of the Schein section.
            NewPackage(scheinData, FieldKey.FK4239, ScheinSubGroupToString(container.Schein.FK4239));
        }

        private static void Parse3000(KVKScheinContainer container, PackageData scheinData)
        {
            KVK kvkData = container.KVK;
            // Both patterns are anchored: the EGK pattern accepts 6 to 12 digits only, and the KVK
            // pattern accepts one uppercase letter followed by exactly 9 digits.
            string scheinID = container.Schein.ScheinId.ToString(CultureInfo.InvariantCulture);
            const string regexEGKNr = @"^\d{6,12}$";
            const string regexKVKNr = @"^[A-Z]\d{9}$";
            // Set when a CDM version field is written. It later decides whether a missing country
            // code defaults to "D".
            bool updateStatusKVK = false;

            NewOptionalPackage(scheinData, FieldKey.FK3000, container.Patient.PatientNumber.ToString(CultureInfo.InvariantCulture));

            NewOptionalPackage(scheinData, FieldKey.FK3003, scheinID);

            // Texts longer than 20 characters are cut from the untrimmed value, while shorter ones
            // are trimmed. Vorsatzwort below is never trimmed.
            if (!string.IsNullOrEmpty(kvkData.NameAffix) && kvkData.NameAffix.Trim().Length > 0)
            {
                if (kvkData.NameAffix.Length > 20)
                {
                    NewPackage(scheinData, FieldKey.FK3100, kvkData.NameAffix.Substring(0, 20));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.FK3100, kvkData.NameAffix.Trim());
                }
            }

            if (!string.IsNullOrEmpty(kvkData.Vorsatzwort) && kvkData.Vorsatzwort.Trim().Length > 0)
            {
                if (kvkData.Vorsatzwort.Length > 20)
                {
                    NewPackage(scheinData, FieldKey.FK3120, kvkData.Vorsatzwort.Substring(0, 20));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.FK3120, kvkData.Vorsatzwort);
                }
            }
            // Name and FirstName are read without a null check, so both must be set. Each is cut
            // to 45 characters.
            if (kvkData.Name.Length > 45)
            {
                NewPackage(scheinData, FieldKey.FK3101, kvkData.Name.Substring(0, 45));
            }
            else
            {
                NewPackage(scheinData, FieldKey.FK3101, kvkData.Name);
            }

            if (kvkData.FirstName.Length > 45)
            {
                NewPackage(scheinData, FieldKey.FK3102, kvkData.FirstName.Substring(0, 45));
            }
            else
            {
                NewPackage(scheinData, FieldKey.FK3102, kvkData.FirstName);
            }

            // The date of birth comes from the card's own ADT formatting, called with true.
            NewPackage(scheinData, FieldKey.FK3103, kvkData.DateOfBirthForADT(true));

            if (!string.IsNullOrEmpty(kvkData.Title) && kvkData.Title.Trim().Length > 0)
            {
                if (kvkData.Title.Length > 20)
                {
                    NewPackage(scheinData, FieldKey.FK3104, kvkData.Title.Substring(0, 20));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.FK3104, kvkData.Title.Trim());
                }
            }

            // Builds "Name, FirstName" (or whichever part is present) for use only in the error
            // messages below. For example, Name "A" and FirstName "B" give "A, B".
            string nameString = string.Empty;
            if (!string.IsNullOrEmpty(kvkData.Name))
            {
                nameString = kvkData.Name;
            }

            if (!string.IsNullOrEmpty(kvkData.FirstName))
            {
                if (nameString.Length > 0)
                {
                    nameString += ", ";
                }
                nameString += kvkData.FirstName;
            }

            // Behandlungsfallbezogene Daten
            if (string.IsNullOrEmpty(kvkData.MembershipID))
            {
                // pseudo-KVNr
                if (!string.IsNullOrEmpty(kvkData.HistoricalKVKNumber) && Regex.IsMatch(kvkData.HistoricalKVKNumber, regexEGKNr))
                {
                    // Without a membership ID, only a historical number of 6 to 12 digits is
                    // written, as FK3105. Anything else leaves the insured-ID fields empty.
                    NewPackage(scheinData, FieldKey.FK3105, kvkData.HistoricalKVKNumber);
                }
            }
            else // Versichertenident vorhanden
            {
                // For any card type other than paper, the membership ID must match the KVK pattern
                // or an exception naming the patient stops the whole export.
                if (kvkData.CardType != KVKCardType.Papierbasiert)
                {
                    if (Regex.IsMatch(kvkData.MembershipID, regexKVKNr))
                    {
                        NewPackage(scheinData, FieldKey.FK3119, kvkData.MembershipID);

                        int aktKennzeichen = (int)kvkData.CardType;
                        // Der Digitalisierte muss wieder auf Papierbasierend gemappt werden
                        aktKennzeichen--;

                        // The CDM version FK3006 is written only for a read card and only outside
                        // the Zahnarzt and the two Ueberweisung subgroups. It is written only when
                        // FixCDMVersion returns a non-empty string.
                        if (kvkData.LastRead != null)
                        {
                            if (container.Schein.FK4239 != ScheinUntergruppe.Zahnarzt
                                && container.Schein.FK4239 != ScheinUntergruppe.UeberweisungKonsiliaruntersuchung
                                && container.Schein.FK4239 != ScheinUntergruppe.UeberweisungUeberweisung)
                            {
                                string formattedCDMVersion = FixCDMVersion(kvkData.CDMVersion, false);
                                if (!string.IsNullOrEmpty(formattedCDMVersion))
                                {
                                    NewPackage(scheinData, FieldKey.FK3006, formattedCDMVersion);
                                    updateStatusKVK = true;
                                }
                            }

                            // Without a reader approval number, FK3004 is the decremented card
                            // type. Outside the three subgroups a value of 1 or above 3 becomes 2;
                            // inside them only 1 becomes 2. For example, a card type of 5 gives 4,
                            // which is written as 2 in the first case and stays 4 in the second.
                            // With a reader approval number, or with no LastRead, FK3004 is "0".
                            if (string.IsNullOrEmpty(kvkData.ReaderApprovalNumber))
                            {
                                if (container.Schein.FK4239 != ScheinUntergruppe.Zahnarzt
                                    && container.Schein.FK4239 != ScheinUntergruppe.UeberweisungKonsiliaruntersuchung
                                    && container.Schein.FK4239 != ScheinUntergruppe.UeberweisungUeberweisung)
                                {
                                    if ( aktKennzeichen == 1 || aktKennzeichen > 3)
                                    {
                                        aktKennzeichen = 2;
                                    }
                                    NewPackage(scheinData, FieldKey.FK3004, aktKennzeichen.ToString());
                                }
                                else
                                {
                                    if (aktKennzeichen == 1)
                                    {
                                        aktKennzeichen = 2;
                                    }
                                        NewPackage(scheinData, FieldKey.FK3004, aktKennzeichen.ToString());
                                }
                            }
                            else
                            {
                                NewPackage(scheinData, FieldKey.FK3004, "0");
                            }
                        }
                        else
                        {
                            NewPackage(scheinData, FieldKey.FK3004, "0");
                        }
                    }
                    else
                    {
                        throw new Exception(string.Format(SR.InvalidKvkMembershipFormatWithPatient, kvkData.MembershipID,
                                                          nameString));
                    }

                    // Historische KV-Nummer für z.B. eGK Patienten
                    if (!string.IsNullOrEmpty(kvkData.HistoricalKVKNumber) &&
                        Regex.IsMatch(kvkData.HistoricalKVKNumber, regexEGKNr))
                    {
                        NewPackage(scheinData, FieldKey.FK3105, kvkData.HistoricalKVKNumber);
                    }

                    // Each VSDM update becomes an FK3010 timestamp with its status as a child. The
                    // error code is added only when positive, and the checksum only when not
                    // blank.
                    if (kvkData.VSDMUpdateData != null && kvkData.VSDMUpdateData.Count > 0)
                    {
                        foreach (eGKVSDMData vsdmData in kvkData.VSDMUpdateData)
                        {
                            SubPackageData fk3010 = NewPackage(scheinData, FieldKey.FK3010, vsdmData.TimeStampVSDUpdate.ToString("yyyyMMddHHmmss"));

                            NewPackage(fk3010, FieldKey.FK3011, vsdmData.StatusVSDUpdate.ToString());
                            if (vsdmData.ErrorCodeVSDUpdate > 0)
                            {
                                NewPackage(fk3010, FieldKey.FK3012, vsdmData.ErrorCodeVSDUpdate.ToString());
                            }
                            if (!string.IsNullOrWhiteSpace(vsdmData.CheckSumVSDUpdate))
                            {
                                NewPackage(fk3010, FieldKey.FK3013, vsdmData.CheckSumVSDUpdate);
                            }
                        }
                    }
                }
                else if (Regex.IsMatch(kvkData.MembershipID, regexEGKNr))
                {
                    NewPackage(scheinData, FieldKey.FK3105, kvkData.MembershipID);
                }
                else
                {
                    throw new Exception(string.Format(SR.InvalidKvkMembershipFormatWithPatient, kvkData.MembershipID,
                                                      nameString));
                }
            }

            // Street, house number and address supplement are cut to 46, 9 and 40 characters from
            // the untrimmed value, and trimmed when they are shorter.
            if (!string.IsNullOrEmpty(kvkData.StreetOhneHN) && !string.IsNullOrEmpty(kvkData.StreetOhneHN.Trim()))
            {
                if (kvkData.StreetOhneHN.Length > 46)
                {
                    NewPackage(scheinData, FieldKey.FK3107, kvkData.StreetOhneHN.Substring(0, 46));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.FK3107, kvkData.StreetOhneHN.Trim());
                }
            }

            if (!string.IsNullOrEmpty(kvkData.Hausnummer) && !string.IsNullOrEmpty(kvkData.Hausnummer.Trim()))
            {
                if (kvkData.Hausnummer.Length > 9)
                {
                    NewPackage(scheinData, FieldKey.FK3109, kvkData.Hausnummer.Substring(0, 9));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.FK3109, kvkData.Hausnummer.Trim());
                }
            }

            if (!string.IsNullOrEmpty(kvkData.AnschriftZusatz) && !string.IsNullOrEmpty(kvkData.AnschriftZusatz.Trim()))
            {
                if (kvkData.AnschriftZusatz.Length > 40)
                {
                    NewPackage(scheinData, FieldKey.FK3115, kvkData.AnschriftZusatz.Substring(0, 40));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.FK3115, kvkData.AnschriftZusatz.Trim());
                }
            }

            // VerifyZipCodeAndSubstitution can replace the substitute ZIP code through ref. The
            // substitute is used only for Ktab.Ausland; otherwise the regular ZIP code is written
            // when it is non-empty. At most one FK3112 is written.
            string privatePLZ = kvkData.ZipCodeSubstitute;
            VerifyZipCodeAndSubstitution (kvkData, container.Schein, ref privatePLZ);
            if (!string.IsNullOrEmpty(privatePLZ) && !string.IsNullOrEmpty(privatePLZ.Trim()) && container.Schein.FK4106 == Ktab.Ausland)
            {
                NewPackage(scheinData, FieldKey.FK3112, privatePLZ.Trim());
            }
            else if (!string.IsNullOrEmpty(kvkData.ZipCode))
            {
                NewPackage(scheinData, FieldKey.FK3112, kvkData.ZipCode);
            }

            // A non-blank country code is written trimmed. Otherwise "D" is written only after a
            // CDM version was written and when no postbox country code exists.
            if (!string.IsNullOrEmpty(kvkData.WLC) && !string.IsNullOrEmpty(kvkData.WLC.Trim()))
            {
                NewPackage(scheinData, FieldKey.FK3114, kvkData.WLC.Trim());
            }
            else if (updateStatusKVK)
            {
                if (string.IsNullOrEmpty(kvkData.PostfachWLC) || string.IsNullOrEmpty(kvkData.PostfachWLC.Trim()))
                {
                    NewPackage(scheinData, FieldKey.FK3114, "D");
                }
            }

            // The city is cut to 40 characters but never trimmed; the postbox city below is
            // trimmed when it is shorter than 40.
            if (!string.IsNullOrEmpty(kvkData.City))
            {
                if (kvkData.City.Length > 40)
                {
                    NewPackage(scheinData, FieldKey.FK3113, kvkData.City.Substring(0, 40));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.FK3113, kvkData.City);
                }
            }

            if (!string.IsNullOrEmpty(kvkData.PostfachZipCode) && !string.IsNullOrEmpty(kvkData.PostfachZipCode.Trim()))
            {
                NewPackage(scheinData, FieldKey.FK3121, kvkData.PostfachZipCode.Trim());
            }

            if (!string.IsNullOrEmpty(kvkData.PostfachCity) && !string.IsNullOrEmpty(kvkData.PostfachCity.Trim()))
            {
                if (kvkData.PostfachCity.Length > 40)
                {
                    NewPackage(scheinData, FieldKey.FK3122, kvkData.PostfachCity.Substring(0, 40));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.FK3122, kvkData.PostfachCity.Trim());
                }
            }

            // The postbox is first passed through CleanPostfachString and then cut to 8
            // characters.
            if (!string.IsNullOrEmpty(kvkData.Postfach) && !string.IsNullOrEmpty(kvkData.Postfach.Trim()))
            {
                string postfach = CleanPostfachString(kvkData.Postfach);
                if (postfach.Length > 8)
                {
                    NewPackage(scheinData, FieldKey.FK3123, postfach.Substring(0, 8));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.FK3123, postfach.Trim());
                }
            }

            if (!string.IsNullOrEmpty(kvkData.PostfachWLC) && !string.IsNullOrEmpty(kvkData.PostfachWLC.Trim()))
            {
                NewPackage(scheinData, FieldKey.FK3124, kvkData.PostfachWLC.Trim());
            }

            // A WOP of at most two characters after trimming is written as it is: " 38 " gives
            // "38". A longer or empty WOP falls back to _EgkKV when CompareCDMVersion ranks the
            // card's CDM version at or above "5.2.0".
            if (!string.IsNullOrEmpty(container.KVK.WOP) && !string.IsNullOrEmpty(container.KVK.WOP.Trim()) &&
                container.KVK.WOP.Trim().Length <= 2)
            {
                NewPackage(scheinData, FieldKey.FK3116, container.KVK.WOP.Trim());
            }
            else if (!string.IsNullOrEmpty(container.KVK.CDMVersion) && CompareCDMVersion(container.KVK.CDMVersion, "5.2.0") >= 0)
			{
				NewPackage(scheinData, FieldKey.FK3116, _EgkKV);
            }

            // FK3108 is the integer value of the insurant type, written only for Member, Family
            // and Pensioner; any other type writes nothing.
            switch (kvkData.InsurantType)
            {
                case InsurantTypes.Member:
                    NewPackage(scheinData, FieldKey.FK3108, ((int)InsurantTypes.Member).ToString());
                    break;
                case InsurantTypes.Family:
                    NewPackage(scheinData, FieldKey.FK3108, ((int)InsurantTypes.Family).ToString());
                    break;
                case InsurantTypes.Pensioner:
                    NewPackage(scheinData, FieldKey.FK3108, ((int)InsurantTypes.Pensioner).ToString());
                    break;
            }


            // Gender is always written: female "W", male "M", Secondary "X", and "U" for any other
            // value.
            switch (container.Patient.Gender)
            {
                case GenderDef.female:
                    NewPackage(scheinData, FieldKey.FK3110, "W");
                    break;
                case GenderDef.male:
                    NewPackage(scheinData, FieldKey.FK3110, "M");
                    break;
                case GenderDef.Secondary:
                    NewPackage(scheinData, FieldKey.FK3110, "X");
                    break;
                default:
                    NewPackage(scheinData, FieldKey.FK3110, "U");
                    break;
            }
        }
        #endregion
        #endregion    
    
    }
}
