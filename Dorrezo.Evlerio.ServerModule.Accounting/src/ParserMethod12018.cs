/*
 * Turns Schein data into PackageData trees for the 1.2018 KVDT layout, with one method per packet
 * type. Each method creates a PackageData, sets its Type and adds field/value pairs through the
 * base helpers NewPackage, NewOptionalPackage, AddTo and AddChunkedDataToPackage. Nesting works by
 * passing a returned SubPackageData as the parent of the next call, so a child field belongs to
 * the entry it was added under. The four Schein parsers share ParseCommonPackages, which writes
 * patient and card data, insurance data, services, diagnoses and permanent diagnoses before each
 * parser adds its own fields. ParseRvsa alone opens a database context and reads per-cost-center
 * properties to build the round robin summary.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;

using Dorrezo.Evlerio.Beo.Accounting.KVDT;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;

using Dorrezo.Evlerio.DataExchange.Xdt;
using Dorrezo.Evlerio.DataExchange.Xdt.Enums;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Beo.RoundRobin;

using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Dal.RoundRobin;
using Dorrezo.Common.Data;
using Dorrezo.Common.DataContainer;
using System.Globalization;

namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{
    /// <summary>
    /// This class encapsulates all the rules for parsing <see cref="KVKScheinContainer"/> instances into KVDT files
    /// for the 1.2018 version of the KVDT structure.
    /// The purpose of the Checkouts is to define all the rules that the parser must follow, in order to control the
    /// validity of the exports.
    /// </summary>
    internal class ParserMethod12018 : AbstractParserMethod
    {
        #region Constants

        /// <summary>
        /// The flag value for exporting an EGK.
        /// </summary>
        private const string _EgkFlag = "1";

        /// <summary>
        /// The value used in FK3116 when the card's CDM version is 5.2.0 or later.
        /// </summary>
        private const string _EgkKV = "00";
        #endregion
        #region Constructor

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="config">The Accounting config that defines the various properties of the Module.</param>
        /// <param name="costCenter">The Cost Center being used for the exporting process.</param>
        public ParserMethod12018(AccountingConfig config, CostCenter costCenter) : 
            base(config, costCenter)
        {
        }

        #endregion
        #region Parsing Methods

        /// <summary>
        /// Parses a signal packet that tells the receiving system that no data packets will follow.
        /// </summary>
        /// <returns>The data ready for mapping to a physical packet.</returns>
        internal override PackageData ParseAdt9()
        {
            // Only the packet type is set; this packet has no fields of its own.
            PackageData parsedPackage = new PackageData();
            parsedPackage.Type = PackageDataType.ADT9;

            return parsedPackage;
        }

        /// <summary>
        /// Parses the Invoice General Information.
        /// </summary>
        /// <param name="adt0Info">The <see cref="Adt0Information"/> object that has all the information regarding the ADT0.</param>
        /// <returns>The data ready for mapping to a physical packet.</returns>
        internal override PackageData ParseAdt0(Adt0Information adt0Info)
        {
            PackageData parsedPackage = new PackageData();
            parsedPackage.Type = PackageDataType.ADT0;

            // The calls follow a fixed sequence, with optional fields placed between mandatory
            // ones rather than grouped at the end.
            NewPackage(parsedPackage, FieldKey.FK0105, adt0Info.KbvNumber);
            NewPackage(parsedPackage, FieldKey.FK9102, GetEmpfaenger9102FromBSNR(true));
            NewPackage(parsedPackage, FieldKey.FK9212, adt0Info.FK9212);
            NewPackage(parsedPackage, FieldKey.FK0102, adt0Info.Fk0102);
            NewPackage(parsedPackage, FieldKey.FK0121, adt0Info.Fk0121);
            NewPackage(parsedPackage, FieldKey.FK0122, adt0Info.Fk0122);
            NewPackage(parsedPackage, FieldKey.FK0123, adt0Info.Fk0123);
            NewPackage(parsedPackage, FieldKey.FK0124, adt0Info.Fk0124);

            // FK0125, FK0111, FK0131 and FK0132 are added only when non-empty. The unguarded
            // fields around them go to NewPackage whatever their value.
            if (!string.IsNullOrEmpty(adt0Info.Fk0125)) // Optional
            {
                NewPackage(parsedPackage, FieldKey.FK0125, adt0Info.Fk0125);
            }

            if (!string.IsNullOrEmpty(adt0Info.Fk0111)) // Optional
            {
                NewPackage(parsedPackage, FieldKey.FK0111, adt0Info.Fk0111);
            }

            NewPackage(parsedPackage, FieldKey.FK0126, adt0Info.Fk0126);
            NewPackage(parsedPackage, FieldKey.FK0127, adt0Info.Fk0127);
            NewPackage(parsedPackage, FieldKey.FK0128, adt0Info.Fk0128);
            NewPackage(parsedPackage, FieldKey.FK0129, adt0Info.Fk0129);
            NewPackage(parsedPackage, FieldKey.FK0130, adt0Info.Fk0130);

            if (!string.IsNullOrEmpty(adt0Info.Fk0131)) // Optional
            {
                NewPackage(parsedPackage, FieldKey.FK0131, adt0Info.Fk0131);
            }

            NewPackage(parsedPackage, FieldKey.FK0103, adt0Info.Fk0103);

            if (!string.IsNullOrEmpty(adt0Info.Fk0132)) // Optional
            {
                NewPackage(parsedPackage, FieldKey.FK0132, adt0Info.Fk0132);
            }

            // FK9115 is the server's current date at parse time. It is formatted yyyyMMdd with the
            // invariant culture, so the host's locale settings cannot change the digits.
            NewPackage(parsedPackage, FieldKey.FK9115, DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

            // The quarter comes from the accounting config, not from adt0Info, and is written with
            // the quarter object's own ToString format.
            NewPackage(parsedPackage, FieldKey.FK9204, CurrentAccountingConfig.Quartal.ToString());

            // FK9250 and FK9251 go through NewOptionalPackage instead of the explicit emptiness
            // checks used for the optional fields above.
            NewOptionalPackage(parsedPackage, FieldKey.FK9250, adt0Info.FK9250);

            NewOptionalPackage(parsedPackage, FieldKey.FK9251, adt0Info.FK9251);

            return parsedPackage;
        }

        /// <summary>
        /// Parses a package where the two encoding systems are defined.
        /// </summary>
        /// <param name="destEncodingSign">
        /// An identification sign that describes the encoding system being used by the sending system to encode it's packages.
        /// For the moment, one of:
        ///     DE_ASCII
        ///     DE_UTF8
        /// </param>
        /// <param name="containedPackages">The value(s) for the "Contained packages" field separated by «;»</param>
        /// <returns>The data ready for mapping to a physical packet.</returns>
        internal override PackageData ParseCon0(string destEncodingSign, string containedPackages)
        {
            PackageData parsedPackage = new PackageData();
            parsedPackage.Type = PackageDataType.CON0;

            // FK9103 gets today's date. The encoding sign and the «;»-separated package list are
            // passed through unchanged, so the caller must supply them already in their final text
            // form.
            NewPackage(parsedPackage, FieldKey.FK9103, DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            NewPackage(parsedPackage, FieldKey.FK9106, destEncodingSign);
            NewPackage(parsedPackage, FieldKey.FK9132, containedPackages);

            return parsedPackage;
        }

        /// <summary>
        /// Parses the signal packet that states the Invoice is over.
        /// </summary>
        /// <returns>The data ready for mapping to a physical packet.</returns>
        internal override PackageData ParseCon9()
        {
            // Like ADT9, this closing packet has only a type and no fields.
            PackageData parsedPackage = new PackageData();
            parsedPackage.Type = PackageDataType.CON9;

            return parsedPackage;
        }

        /// <summary>
        /// Parses the Practice's Information.
        /// </summary>
        /// <returns>The data ready for mapping to a physical packet.</returns>
        internal override PackageData ParsePrax()
        {
            // No longer used in the 1.2018
            return null;
        }

        /// <summary>
        /// Parses the Practice's Summary information for earnings, nr. of invoices, etc.
        /// </summary>
        /// <param name="scheine">The list of Invoices to export.</param>
        /// <returns>The data ready for mapping to a physical packet.</returns>
        internal override PackageData ParseBesa(List<KVKScheinContainer> scheine)
        {
            PackageData parsedPackage = new PackageData();
            parsedPackage.Type = PackageDataType.BESA;
            // All BSNR-level summary fields come from the base helper ParseBSNRs0201, called with
            // a null third argument. This method only fixes the packet type.
            ParseBSNRs0201(parsedPackage,scheine, null);
            return parsedPackage;
        }

        /// <summary>
        /// Parses the Round Robin data.
        /// </summary>
        /// <param name="scheine">The list of Invoices to export.</param>
        /// <returns>The data ready for mapping to a physical packet.</returns>
        internal override PackageData ParseRvsa(List<KVKScheinContainer> scheine)
        {
            // Groups the scheine by BSNR. Each key is a BSNR; the nested dictionary in each value
            // is not read here. With no BSNR, the method skips all database work and returns null.
            var bsnrLaNrs = CommonParserMethods.GetBSNRLaNr(CurrentCostCenter, scheine);
            PackageData parsedPackage = null;
                
            if (bsnrLaNrs.Count > 0)
            {
                // The DbContext is disposed when this block ends, so roundRobinData and both
                // certificate queries must complete inside it.
                using (DbContext context = new DbContext())
                {
                    RoundRobinData roundRobinData = new RoundRobinData(context);

                    long[] legacyIDList = new long[1];
                    
                    // This first query uses cost center ID 0, an empty string, a one-element ID
                    // array and DateTime.MinValue. Its results only feed the GOP lookup list
                    // below.
                    List<RVCertificate> certList = roundRobinData.GetRVCertificates(0, string.Empty, legacyIDList, DateTime.MinValue);
                    List<string> goaeList = new List<string>();

                    // Builds a list of distinct GOP codes from the certificates. The Contains
                    // check skips duplicates, so each code appears once.
                    foreach (RVCertificate rvc in certList)
                    {
                        if (!goaeList.Contains(rvc.GOP))
                        {
                            goaeList.Add(rvc.GOP);
                        }
                    }
                    
                    // Check that if any GOAe is present in the subject, that the package is exported.
                    bool rrGoaeFound = false;
                    // Scans every service of every Schein for an FK5001 that equals a certificate
                    // GOP. The three breaks leave the inner, middle and outer loops as soon as one
                    // match is found. If nothing matches, parsedPackage stays null, even though
                    // BSNRs exist.
                    foreach (KVKScheinContainer scheinContainer in scheine)
                    {
                        foreach (List<Leistung> leistungen in scheinContainer.Leistung.Values)
                        {
                            foreach (Leistung leistung in leistungen)
                            {
                                if (goaeList.Contains(leistung.FK5001))
                                {
                                    rrGoaeFound = true;
                                    break;
                                }
                            }
                            if (rrGoaeFound)
                            {
                                break;
                            }
                        }
                        if (rrGoaeFound)
                        {
                            break;
                        }
                    }

                    if (rrGoaeFound == true)
                    {
                        parsedPackage = new PackageData();
                        parsedPackage.Type = PackageDataType.RVSA;

                        foreach (KeyValuePair<string, Dictionary<string, long>> pair in bsnrLaNrs)
                        {
                            
                            // Each BSNR must resolve to a cost center through
                            // FindCostCenterByBSNR. If one does not, the whole export stops with
                            // InsufficientPrivilegesException, whose German message tells the user
                            // to switch users or change access rights.
                            CostCenter costCenter = FindCostCenterByBSNR(pair.Key);
                            if (costCenter != null)
                            {

                                SubPackageData bsnrPackage = NewPackage(parsedPackage, FieldKey.FK0201, pair.Key);

                                // Round robin settings are read per cost center from the
                                // /RoundRobin/ property path. Missing values default to no
                                // participation, unit use 0 and an empty materials string.
                                IPropertyContainer roundRobinProperties = PropertyServiceProvider.PropertyService.GetPropertyContainer(
                                    costCenter.ID, UncPathHelper.BuildDbsUncPath("/RoundRobin/"),
                                    true);

                                bool rrIsActive = roundRobinProperties.GetBoolean("RV_Participation", false);

                                long unitueChoice = roundRobinProperties.GetInt64("RV_UnitUse", 0);

                                // RV_Materials is a '|'-separated list of flags. Position n
                                // (counting from 1) belongs to MaterialID n, and a material counts
                                // as chosen only when its flag is exactly "1". Example: "1|0|1"
                                // gives three entries, so MaterialIDs 1 and 3 are chosen and 2 is
                                // not. An empty string splits into one empty entry, so no material
                                // is chosen.
                                string[] materialChoice = roundRobinProperties.GetString("RV_Materials", string.Empty).Split(new char[] { '|' });

                                if (rrIsActive)
                                {
                                    // Participation writes FK9218 = "1" under the BSNR, and every
                                    // further round robin field is nested under that FK9218 entry.
                                    SubPackageData rrInPackage = NewPackage(bsnrPackage, FieldKey.FK9218, "1");

                                    // Recover all valid RVCertificates from the database
                                    long[] legacyIDList2 = new long[1];
                                    // This second query filters by the cost center's own ID, so
                                    // only that cost center's certificates produce FK9231, FK9234
                                    // and FK9203 entries. A null or empty result leaves FK9218
                                    // with no children.
                                    List<RVCertificate> certList2 = roundRobinData.GetRVCertificates(costCenter.ID, string.Empty, legacyIDList2, DateTime.MinValue);

                                    if (certList2 != null)
                                    {
                                        if (certList2.Count > 0)
                                        {
                                            // Unit use 0 still writes FK9231 but gives it no
                                            // children. Any other value writes FK9231 and lists
                                            // unit types below it.
                                            if (unitueChoice == 0)
                                            {
                                                NewPackage(rrInPackage, FieldKey.FK9231, unitueChoice.ToString());       
                                            }
                                            else
                                            {
                                                SubPackageData unitue = NewPackage(rrInPackage, FieldKey.FK9231, unitueChoice.ToString());

                                                for (int i = 0; i < certList2.Count; i++)
                                                {
                                                    // Only Typ 2 certificates whose material is chosen
                                                    // add an FK9234 unit type, each with its FK9235
                                                    // manufacturer as a child. The MaterialID <= Length
                                                    // test runs first, so the index MaterialID - 1 stays
                                                    // below the array length.
                                                    if (certList2[i].Typ == 2 && certList2[i].MaterialID <= materialChoice.Length && materialChoice[certList2[i].MaterialID - 1] == "1")
                                                    {
                                                        NewPackage(
                                                            NewPackage(unitue, FieldKey.FK9234,
                                                                       certList2[i].Unittyp), FieldKey.FK9235,
                                                            certList2[i].Manufacturer);
                                                    }
                                                }
                                            }

                                            // Every certificate, chosen or not, gets an FK9203
                                            // analyte entry with an FK9236 child. The number of
                                            // FK9203 entries therefore equals the number of
                                            // certificates.
                                            for (int i = 0 ; i < certList2.Count ; i++)
                                            {
                                                // matValue stays 0 when the material is not chosen.
                                                // For a chosen material it is the certificate's Typ,
                                                // except that Typ 2 is reported as 0 when unit use
                                                // is 0. Example: a chosen Typ 2 certificate gives
                                                // "0" with unit use 0 and "2" with unit use 1; a
                                                // chosen Typ 1 certificate gives "1" either way.
                                                long matValue = 0;

                                                if (certList2[i].MaterialID <= materialChoice.Length && materialChoice[certList2[i].MaterialID - 1] == "1")
                                                {
                                                    if (unitueChoice == 0 && certList2[i].Typ == 2)
                                                    {
                                                        matValue = 0;
                                                    }
                                                    else
                                                    {
                                                        matValue = certList2[i].Typ;
                                                    }
                                                }
                                                
                                                NewPackage(NewPackage(rrInPackage, FieldKey.FK9203, certList2[i].AnalytID), FieldKey.FK9236, matValue.ToString());

                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Non-participation writes FK9218 = "0" with no children and
                                    // skips the certificate query for this cost center.
                                    NewPackage(bsnrPackage, FieldKey.FK9218, "0");
                                }
                            }
                            else
                            {
                                throw new Security.InsufficientPrivilegesException("Der aktuelle Benutzer hat keinen Zugriff auf die benötigten Mandanten. Bitte wechseln Sie den Benutzer oder ändern Sie seine Zugriffsrechte.");
                            }
                        }
                    }
                }
            }
            // Returns null when no BSNR was found or when no service used a round robin GOP.
            // Otherwise it returns the packet with one FK0201 entry per BSNR.
            return parsedPackage;
        }

        /// <summary>
        /// Parses the information regarding a Schein phase 1.
        /// </summary>
        /// <param name="container">
        /// The <see cref="KVKScheinContainer"/> instance that contains all the information about the exportation.
        /// </param>
        /// <returns>The data ready for mapping to a physical packet.</returns>
        internal override PackageData Parse0104(KVKScheinContainer container)
        {
            PackageData parsedPackage = new PackageData();

            // The common records are added before any Schein-specific field. Unlike the other
            // three Schein parsers, this one writes no FK4102 creation date.
            ParseCommonPackages(container, parsedPackage);

            parsedPackage.Type = PackageDataType.Schein0104;

            // When the Schein is not a NotfallSchein, the packet still holds the common records
            // but none of FK4125, FK4126 or FK4243.
            NotfallSchein ns = (container.Schein as NotfallSchein);
            if (ns != null)
            {
                if (ns.FK4125Von != null)
                {
                    if (ns.FK4125Bis != null)
                    {
                        // FK4125 is written only when both dates are set. Its value is the eight
                        // yyyyMMdd digits of Von followed directly by the eight of Bis, 16
                        // characters in all.
                        NewPackage(parsedPackage, FieldKey.FK4125, ((DateTime)ns.FK4125Von).ToString("yyyyMMdd", CultureInfo.InvariantCulture) + ((DateTime)ns.FK4125Bis).ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                    }
                }
            }

            if (ns != null)
            {
                NewOptionalPackage(parsedPackage, FieldKey.FK4126, ns.FK4126);

                // FK4243 goes to NewPackage without an emptiness check, unlike FK4126, which goes
                // through NewOptionalPackage.
                NewPackage(parsedPackage, FieldKey.FK4243, ns.FK4243);
            }
            
            return parsedPackage;
        }

        /// <summary>
        /// Parses the information regarding a Schein phase 1.
        /// </summary>
        /// <param name="container">
        /// The <see cref="KVKScheinContainer"/> instance that contains all the information about the exportation.
        /// </param>
        /// <returns>The data ready for mapping to a physical packet.</returns>
        internal override PackageData Parse0103(KVKScheinContainer container)
        {
            PackageData parsedPackage = new PackageData();

            ParseCommonPackages(container, parsedPackage);

            parsedPackage.Type = PackageDataType.Schein0103;
            BelegaerztlicheBehandlung baerzt = (container.Schein as BelegaerztlicheBehandlung);

            // FK4102 takes the Schein's CreationDate for every container, even when the Schein is
            // not a BelegaerztlicheBehandlung.
            NewPackage(parsedPackage, FieldKey.FK4102, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            
            if (baerzt != null)
                NewOptionalPackage(parsedPackage, FieldKey.FK4126, baerzt.FK4126);
            
            // The patient's DayOfDelivery is written as FK4206 whenever it is set, whatever the
            // Schein subtype.
            if (container.Patient.DayOfDelivery != null)
            {
                NewPackage(parsedPackage, FieldKey.FK4206, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            // Scheine of any other type stop here, so the code below can dereference baerzt
            // without further checks.
            if (baerzt == null)
            {
                return parsedPackage;
            }

            // For subgroup BG, the three text lists are cast to List<string> and passed to AddTo
            // with 60 as the length argument. FK4218 with its FK4242 child is then written even
            // when FK4218 is empty. Other subgroups write FK4218 only when it has text and add
            // none of the three lists.
            if (baerzt.FK4239 == ScheinUntergruppe.BG)
            {
                AddTo(parsedPackage, FieldKey.FK4205, (List<string>)baerzt.FK4205, 60);
                AddTo(parsedPackage, FieldKey.FK4207, (List<string>)baerzt.FK4207, 60);
                AddTo(parsedPackage, FieldKey.FK4208, (List<string>)baerzt.FK4208, 60);
                NewPackage(NewPackage(parsedPackage, FieldKey.FK4218, baerzt.FK4218), FieldKey.FK4242, baerzt.FK4242);
            }
            else if (!string.IsNullOrEmpty(baerzt.FK4218))
            {
                NewPackage(NewPackage(parsedPackage, FieldKey.FK4218, baerzt.FK4218), FieldKey.FK4242, baerzt.FK4242);
            }

            // Untersuchungen
            foreach (FK4233 untersuchung in baerzt.FK4233)
            {
                // Writes one FK4233 field per stay, holding the start and end dates in yyyyMMdd
                // joined into a single 16-character value.
                NewPackage(
                    parsedPackage, FieldKey.FK4233,
                    untersuchung.FK4233Von.ToString("yyyyMMdd", CultureInfo.InvariantCulture) +
                    untersuchung.FK4233Bis.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            // FK4204 is written only as the flag "1". A false flag writes nothing rather than "0".
            if (baerzt != null)
            {
                if (baerzt.FK4204)
                {
                    NewPackage(parsedPackage, FieldKey.FK4204, "1");
                }
            }

            return parsedPackage;
        }

        /// <summary>
        /// Parses the information regarding a Schein phase 1.
        /// </summary>
        /// <param name="container">
        /// The <see cref="KVKScheinContainer"/> instance that contains all the information about the exportation.
        /// </param>
        /// <returns>The data ready for mapping to a physical packet.</returns>
        internal override PackageData Parse0102(KVKScheinContainer container)
        {
            PackageData parsedPackage = new PackageData();

            ParseCommonPackages(container, parsedPackage);

            parsedPackage.Type = PackageDataType.Schein0102;

            NewPackage(parsedPackage, FieldKey.FK4102, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

            // Only an Ueberweisung supplies referral data. Any other Schein gets the common
            // records, FK4102 and an optional FK4206, and nothing more.
            Ueberweisung ueberw = container.Schein as Ueberweisung;

            if (ueberw != null)
            {
                if (ueberw.FK4125Von != null)
                {
                    if (ueberw.FK4125Bis != null)
                    {
                        NewPackage(parsedPackage, FieldKey.FK4125, ((DateTime)ueberw.FK4125Von).ToString("yyyyMMdd", CultureInfo.InvariantCulture) + ((DateTime)ueberw.FK4125Bis).ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                    }
                }
            }

            if (ueberw != null)
                NewOptionalPackage(parsedPackage, FieldKey.FK4126, ueberw.FK4126);

            if (container.Patient.DayOfDelivery != null)
            {
                NewPackage(parsedPackage, FieldKey.FK4206, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }
            if (ueberw == null)
            {
                return parsedPackage;
            }

            // The subgroups MitEPKAsDate and NachEpkWithTime add FK4205 without a null check. All
            // other subgroups check every list, FK4205 included. FK4207 and FK4208 are optional in
            // every branch, and each list goes through AddTo with 60 as the length argument.
            if (ueberw.FK4239 == ScheinUntergruppe.MitEPKAsDate)
            {
                AddTo(parsedPackage, FieldKey.FK4205, (List<string>)ueberw.FK4205, 60);
                
                if (ueberw.FK4207 != null)
                {
                    AddTo(parsedPackage, FieldKey.FK4207, (List<string>)ueberw.FK4207, 60);
                }

                if (ueberw.FK4208 != null)
                {
                    AddTo(parsedPackage, FieldKey.FK4208, (List<string>)ueberw.FK4208, 60);
                }
            }

            else if (ueberw.FK4239 == ScheinUntergruppe.NachEpkWithTime)
            {
                AddTo(parsedPackage, FieldKey.FK4205, (List<string>)ueberw.FK4205, 60);
                
                if (ueberw.FK4207 != null)
                {
                    AddTo(parsedPackage, FieldKey.FK4207, (List<string>)ueberw.FK4207, 60);
                }

                if (ueberw.FK4208 != null)
                {
                    AddTo(parsedPackage, FieldKey.FK4208, (List<string>)ueberw.FK4208, 60);
                }
            }

            else
            {
                if (ueberw.FK4205 != null) 
                {
                    AddTo(parsedPackage, FieldKey.FK4205, (List<string>)ueberw.FK4205, 60);
                }

                if (ueberw.FK4207 != null)
                {
                    AddTo(parsedPackage, FieldKey.FK4207, (List<string>)ueberw.FK4207, 60);
                }

                if (ueberw.FK4208 != null)
                {
                    AddTo(parsedPackage, FieldKey.FK4208, (List<string>)ueberw.FK4208, 60);
                }
            }

            // Referrer data follows a priority order. First comes FK4226, when it is set together
            // with FK4242 or FK4249, with FK4242 winning if both are set. Failing that comes
            // FK4218 with an FK4242 child, and finally FK4219 alone. Example: FK4226 set, FK4242
            // blank and FK4249 set gives FK4226 with an FK4249 child.
            if (!string.IsNullOrWhiteSpace(ueberw.FK4226) && (!string.IsNullOrWhiteSpace(ueberw.FK4242) || !string.IsNullOrWhiteSpace(ueberw.FK4249)))
            {
                SubPackageData fachrichtungPackage = NewPackage(parsedPackage, FieldKey.FK4226, ueberw.FK4226);
                if (!string.IsNullOrWhiteSpace(ueberw.FK4242))
                {
                    NewPackage(fachrichtungPackage, FieldKey.FK4242, ueberw.FK4242);
                }
                else if (!string.IsNullOrWhiteSpace(ueberw.FK4249))
                {
                    NewPackage(fachrichtungPackage, FieldKey.FK4249, ueberw.FK4249);
                }
            }
            else if (!string.IsNullOrEmpty(ueberw.FK4218))
            {
                NewPackage(NewPackage(parsedPackage, FieldKey.FK4218, ueberw.FK4218), FieldKey.FK4242, ueberw.FK4242);
            }
            else
            {
                NewPackage(parsedPackage, FieldKey.FK4219, ueberw.FK4219);
            }

            // FK4220 is optional and is written only when non-empty.
            if (!string.IsNullOrEmpty(ueberw.FK4220))
            {
                NewPackage(parsedPackage, FieldKey.FK4220, ueberw.FK4220);
            }

            // Überweisungsart
            if (ueberw.FK4239 == ScheinUntergruppe.NachEpkWithTime || ueberw.FK4239 == ScheinUntergruppe.NachEpk)
            {
                // The referral kind is written only for NachEpk and NachEpkWithTime. Deposit maps
                // to "4", Consultation to "1" and PmvOrHospital to "2". AmuOrCrossBorder maps to
                // "1" under NachEpk but to "3" under NachEpkWithTime. Any other FK4221 value
                // matches no case and writes no FK4221.
                switch (ueberw.FK4221)
                {
                    case UeberweisungsArt.Deposit:
                        NewPackage(parsedPackage, FieldKey.FK4221, "4");
                        break;
                    case UeberweisungsArt.Consultation:
                        NewPackage(parsedPackage, FieldKey.FK4221, "1");
                        break;
                    case UeberweisungsArt.PmvOrHospital:
                        NewPackage(parsedPackage, FieldKey.FK4221, "2");
                        break;
                    case UeberweisungsArt.AmuOrCrossBorder:
                        if (ueberw.FK4239 == ScheinUntergruppe.NachEpk)
                        {
                            NewPackage(parsedPackage, FieldKey.FK4221, "1");
                        }
                        else
                        {
                            NewPackage(parsedPackage, FieldKey.FK4221, "3");
                        }
                        break;
                }

                // Only NachEpkWithTime adds this block, with the same priority as the FK4226
                // block: FK4225 with an FK4241 or FK4248 child, FK4241 preferred. Failing that it
                // writes FK4217 with FK4241, and otherwise nothing.
                if (ueberw.FK4239 == ScheinUntergruppe.NachEpkWithTime)
                {
                    if (!string.IsNullOrWhiteSpace(ueberw.FK4225) && (!string.IsNullOrWhiteSpace(ueberw.FK4241) || !string.IsNullOrWhiteSpace(ueberw.FK4248)))
                    {
                        SubPackageData scheinHeftPackage = NewPackage(parsedPackage, FieldKey.FK4225, ueberw.FK4225);
                        if (!string.IsNullOrWhiteSpace(ueberw.FK4241))
                        {
                            NewPackage(scheinHeftPackage, FieldKey.FK4241, ueberw.FK4241);
                        }
                        else if (!string.IsNullOrWhiteSpace(ueberw.FK4248))
                        {
                            NewPackage(scheinHeftPackage, FieldKey.FK4248, ueberw.FK4248);
                        }
                    }
                    else if (!string.IsNullOrEmpty(ueberw.FK4217))
                    {
                        NewPackage(NewPackage(parsedPackage, FieldKey.FK4217, ueberw.FK4217), FieldKey.FK4241, ueberw.FK4241);
                    }
                }

                // FK4229 is written for both NachEpk subgroups, and only when non-empty.
                if (!string.IsNullOrEmpty(ueberw.FK4229))
                {
                    NewPackage(parsedPackage, FieldKey.FK4229, ueberw.FK4229);
                }
            }

            // The psychotherapy group is added for any subgroup whose FK4234 flag is true, after
            // all referral fields.
            if (ueberw.FK4234)
            {
                this.ParsePsychoTherapy(ueberw.FK4235, parsedPackage);
            }

            if (ueberw != null)
            {
                if (ueberw.FK4204)
                {
                    NewPackage(parsedPackage, FieldKey.FK4204, "1");
                }
            }

            return parsedPackage;
        }

        /// <summary>
        /// Parses the information regarding a Schein phase 1.
        /// </summary>
        /// <param name="container">
        /// The <see cref="KVKScheinContainer"/> instance that contains all the information about the exportation.
        /// </param>
        /// <returns>The data ready for mapping to a physical packet.</returns>
        internal override PackageData Parse0101(KVKScheinContainer container)
        {
            PackageData parsedPackage = new PackageData();

            ParseCommonPackages(container, parsedPackage);

            parsedPackage.Type = PackageDataType.Schein0101;

            NewPackage(parsedPackage, FieldKey.FK4102, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

            // For Schein types other than AmbulanteBehandlung, only the common records, FK4102 and
            // FK4206 are written.
            AmbulanteBehandlung ab = container.Schein as AmbulanteBehandlung;
            if (ab != null)
            {
                // Both dates must be set before FK4125 is written. The nested checks test Bis
                // first, but the value still puts Von before Bis.
                if (ab.FK4125Bis != null)
                {
                    if (ab.FK4125Von != null)
                    {
                        NewPackage(parsedPackage, FieldKey.FK4125, ((DateTime)ab.FK4125Von).ToString("yyyyMMdd", CultureInfo.InvariantCulture) + ((DateTime)ab.FK4125Bis).ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                    }
                }
            }

            if (ab != null)
                NewOptionalPackage(parsedPackage, FieldKey.FK4126, ab.FK4126);

            if (container.Patient.DayOfDelivery != null)
            {
                NewPackage(parsedPackage, FieldKey.FK4206, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            // Psychotherapeutische Leistungen
            if (ab!= null)
            {
                // The psychotherapy group, FK4236 and FK4204 are added in that order, each only
                // when its flag is true.
                if (ab.FK4234)
                {
                    this.ParsePsychoTherapy(ab.FK4235, parsedPackage);
                }
            }

            if (ab != null)
            {
                if (ab.FK4236)
                {
                    NewPackage(parsedPackage, FieldKey.FK4236, "1");
                }
            }

            if (ab != null)
            {
                if (ab.FK4204)
                {
                    NewPackage(parsedPackage, FieldKey.FK4204, "1");
                }
            }

            return parsedPackage;
        }

        

        /// <summary>
        /// Parses the Psycho Therapy information.
        /// </summary>
        /// <param name="anerkennungsBescheidDatums">A list with all the dates.</param>
        /// <param name="scheinData">The <see cref="PackageData"/> being built for the class calling this method.</param>
        protected override void ParsePsychoTherapy(BindingList<FK4235> anerkennungsBescheidDatums, PackageData scheinData)
        {
            // FK4234 is always written here as "1", and every approval date nests under it. Both
            // callers in this class check their FK4234 flag before calling.
            SubPackageData psychPackage = NewPackage(scheinData, FieldKey.FK4234, "1");

            foreach (FK4235 item in anerkennungsBescheidDatums)
            {
                // Each FK4235 approval date becomes a child of FK4234. The item's optional FK4299
                // text and FK4247 date become children of that date entry.
                SubPackageData aeBescheidPackage = NewPackage(psychPackage, FieldKey.FK4235, item.FK4235Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

                if (!string.IsNullOrWhiteSpace(item.FK4299))
                {
                    NewPackage(aeBescheidPackage, FieldKey.FK4299, item.FK4299);
                }

                if (item.FK4247 != null)
                {
                    NewPackage(aeBescheidPackage, FieldKey.FK4247, ((DateTime)item.FK4247).ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                }

                // An item with at least one FK4244 entry goes to ParseBewilligteLeistung, and an
                // item with a null or empty FK4244 list goes to ParseNewPTFields. Exactly one of
                // the two helpers runs for each item.
                if (item.FK4244 != null && item.FK4244.Count > 0)
                {
                    ParseBewilligteLeistung(item, aeBescheidPackage);
                }
                else
                {
                    ParseNewPTFields(item, aeBescheidPackage);
                }
            }
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// Parses the Schein 3000, 4000, 5000, 6000 and 3670 Records that are required for each Schein
        /// </summary>
        /// <param name="container">
        /// The <see cref="KVKScheinContainer"/> instance that contains all the information about the exportation.
        /// </param>
        /// <param name="scheinData">The PackageData Instance to which the records have to be added</param>
        private void ParseCommonPackages(KVKScheinContainer container, PackageData scheinData)
        {
            // AKR_Aktiv is read once from the current cost center and passed to both diagnosis
            // parsers, so they apply the same filter.
            var aktiv = CurrentCostCenter.AKR_Aktiv;          
            // These calls run in a fixed sequence, which sets the sequence of the added fields:
            // patient and card data, insurance data, services, diagnoses, then permanent
            // diagnoses.
            Parse3000(container, scheinData);
            Parse4000(container, scheinData);
            Parse5000(container, scheinData);
            Parse6000(container, scheinData, aktiv);
            Parse3670(container, scheinData, aktiv);
        }

        /// <summary>
        /// Writes one FK3673 group per permanent diagnosis. With AKR active, only diagnoses marked
        /// IsAbrechnungsrelevant are written; with it inactive, all are. FK3674 sureness is always
        /// written and FK3675 only for a known side. The FK3676 and FK3677 texts go through AddTo
        /// with 60 as the length argument.
        /// </summary>
        private static void Parse3670(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
        {
            // Permanent Diagnoses
            foreach (PermanentScheinDiagnosis item in container.PermanentDiagnoses)
            {
                if (!AKRAktiv || item.IsAbrechnungsrelevant)
                {
                    SubPackageData pDiagPack = NewPackage(scheinData, FieldKey.FK3673, item.PermanentDiagnosis.FK3673);
                    NewPackage(pDiagPack, FieldKey.FK3674, AbstractParserMethod.DiagnosticSurenessToString(item.FK3674));

                    if (item.FK3675 != SideLocalization.Unknown)
                    {
                        NewPackage(pDiagPack, FieldKey.FK3675, AbstractParserMethod.SideLocalizationToString(item.FK3675));
                    }
                    AddTo(pDiagPack, FieldKey.FK3676, item.FK3676, 60);
                    AddTo(pDiagPack, FieldKey.FK3677, item.FK3677, 60);
                }
            }
        }

        /// <summary>
        /// Writes one FK6001 group per Schein diagnosis, under the same AKR filter as Parse3670.
        /// Unlike FK3674, the FK6003 sureness is skipped when it is Unknown or when the stored
        /// number is not a declared DiagnosticSureness member, so an unexpected integer writes
        /// nothing.
        /// </summary>
        private static void Parse6000(KVKScheinContainer container, PackageData scheinData, bool AKRAktiv)
        {
            // Diagnoses
            foreach (ScheinDiagnosis item in container.Diagnoses)
            {
                if (!AKRAktiv || item.IsAbrechnungsrelevant)
                {
                    SubPackageData diagPack = NewPackage(scheinData, FieldKey.FK6001, item.CustomDiagnosis.Diagnosis.FK6001);
                    if (item.FK6003 != DiagnosticSureness.Unknown && Enum.IsDefined(typeof(DiagnosticSureness), item.FK6003))
                    {
                        NewPackage(diagPack, FieldKey.FK6003, AbstractParserMethod.DiagnosticSurenessToString(item.FK6003));
                    }

                    if (item.FK6004 != SideLocalization.Unknown)
                    {
                        NewPackage(diagPack, FieldKey.FK6004, AbstractParserMethod.SideLocalizationToString(item.FK6004));
                    }
                    AddTo(diagPack, FieldKey.FK6006, item.FK6006, 60);
                    AddTo(diagPack, FieldKey.FK6008, item.FK6008, 60);
                }
            }
        }

        /// <summary>
        /// Builds the service block: one FK5000 entry per visit, holding one FK5001 entry per
        /// service, which collects that service's additional fields. Some additional fields go
        /// straight under FK5001. Others are first created detached and attached after the loop,
        /// because their nesting depends on other fields that may appear anywhere in the list.
        /// </summary>
        private void Parse5000(KVKScheinContainer container, PackageData scheinData)
        {
            foreach (PatientVisit item in container.Leistung.Keys)
            {
                // Visits come from the keys of container.Leistung, so they follow the dictionary's
                // enumeration order. Each FK5000 value is the visit's start date.
                SubPackageData eventPackage = NewPackage(scheinData, FieldKey.FK5000, item.VisitStarts.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

                foreach (Leistung leistung in container.Leistung[item])
                {
                    SubPackageData servicePackage = NewPackage(eventPackage, FieldKey.FK5001, leistung.FK5001);



                    // FK5005 is written only for quantities from 2 to 999, zero-padded to three
                    // digits: 5 becomes "005" and 42 becomes "042". A quantity of 1 or of 1000 and
                    // more writes no FK5005.
                    if (leistung.Quantity > 1 && leistung.Quantity < 1000)
                    {
                        NewPackage(servicePackage, FieldKey.FK5005, leistung.Quantity.ToString(CultureInfo.InvariantCulture).PadLeft(3, '0'));
                    }

                    // These hold detached sub-packages created in the switch below. Each stays
                    // null unless its kind occurs, and when a kind occurs several times, the last
                    // occurrence wins.
                    SubPackageData genericData = null;
                    SubPackageData specializedData = null;
                    SubPackageData multipleData = null;
                    SubPackageData singleData = null;
                    SubPackageData labelData = null;
                    SubPackageData labelGroupData = null;
                    // labelGroup collects FK5035 entries and labelGroupOptional collects FK5041
                    // entries, so the two can be paired by GroupPosition after the loop.
                    List<LeistungsZusatz> labelGroup = new List<LeistungsZusatz>();
                    List<LeistungsZusatz> labelGroupOptional = new List<LeistungsZusatz>();

                    SubPackageData bzrData = null;
                    SubPackageData bzrDateData = null;
                    SubPackageData srData = null;
                    SubPackageData srDateData = null;
                    // The FK5074 and FK5075 values are kept as plain strings. They are written
                    // only when FK5012, an ASV number and both values are all present.
                    string srNeStaffbegin = null;
                    string srNeStaffend = null;

                    //5011
                    string labelValue = GetAllZusatztexteForZusatz(Keytabs.GnrZusatzangabe.TextOB, leistung.Zusatzangaben);

                    // Each text field read before the loop combines every Zusatztext of its kind
                    // through GetAllZusatztexteForZusatz. A result that is empty or only
                    // whitespace writes nothing. FK5011 is held detached because it is only ever
                    // placed under FK5012.
                    if (!string.IsNullOrEmpty(labelValue) && !string.IsNullOrEmpty(labelValue.Trim()))
                    {
                        genericData = NewPackage((SubPackageData)null, FieldKey.FK5011, labelValue);
                    }

                    //5015
                    labelValue = GetAllZusatztexteForZusatz(Keytabs.GnrZusatzangabe.EindeDurchfuehrung, leistung.Zusatzangaben);

                    if (!string.IsNullOrEmpty(labelValue) && !string.IsNullOrEmpty(labelValue.Trim()))
                    {
                        // FK5015, FK5016, FK5009 and FK5038 go directly under FK5001 through
                        // AddChunkedDataToPackage, each with 60 as its length argument.
                        AddChunkedDataToPackage(servicePackage, FieldKey.FK5015, labelValue, 60);
                    }

                    //5016
                    labelValue = GetAllZusatztexteForZusatz(Keytabs.GnrZusatzangabe.BewegungsdatenNt, leistung.Zusatzangaben);

                    if (!string.IsNullOrEmpty(labelValue) && !string.IsNullOrEmpty(labelValue.Trim()))
                    {
                        AddChunkedDataToPackage(servicePackage, FieldKey.FK5016, labelValue, 60);
                    }

                    //5009
                    labelValue = GetAllZusatztexteForZusatz(Keytabs.GnrZusatzangabe.PseudoAnwesenheitszeitNT, leistung.Zusatzangaben);

                    if (!string.IsNullOrEmpty(labelValue) && !string.IsNullOrEmpty(labelValue.Trim()))
                    {
                        AddChunkedDataToPackage(servicePackage, FieldKey.FK5009, labelValue, 60);
                    }

                    //5038
                    labelValue = GetAllZusatztexteForZusatz(Keytabs.GnrZusatzangabe.FremderTxt, leistung.Zusatzangaben);

                    if (!string.IsNullOrEmpty(labelValue) && !string.IsNullOrEmpty(labelValue.Trim()))
                    {
                        AddChunkedDataToPackage(servicePackage, FieldKey.FK5038, labelValue, 60);
                    }

                    //5072
                    labelValue = GetAllZusatztexteForZusatz(Keytabs.GnrZusatzangabe.KzbzrBis, leistung.Zusatzangaben);

                    if (!string.IsNullOrEmpty(labelValue) && !string.IsNullOrEmpty(labelValue.Trim()))
                    {
                        // FK5072 and FK5073 are held detached. Their text is later copied under
                        // FK5070 or FK5071, and is not written when that entry is absent.
                        bzrData = NewPackage((SubPackageData)null, FieldKey.FK5072, labelValue);
                    }

                    //5073
                    labelValue = GetAllZusatztexteForZusatz(Keytabs.GnrZusatzangabe.KzSrBis, leistung.Zusatzangaben);

                    if (!string.IsNullOrEmpty(labelValue) && !string.IsNullOrEmpty(labelValue.Trim()))
                    {
                        srData = NewPackage((SubPackageData)null, FieldKey.FK5073, labelValue);
                    }


                    // Each additional field is dispatched by kind. A direct case adds one field
                    // under FK5001 for every occurrence; FK5025, FK5026 and FK5034 pass their text
                    // through ReverseDate first. Kinds with an empty case, and kinds not listed,
                    // write nothing here. FK5009, FK5011, FK5015, FK5016, FK5038, FK5072 and
                    // FK5073 were already handled before the loop.
                    foreach (LeistungsZusatz zusatz in leistung.Zusatzangaben)
                    {
                        switch (zusatz.Zusatzangabe)
                        {
                            case Keytabs.GnrZusatzangabe.EindeLeistungNT: //5025
                                NewPackage(servicePackage, FieldKey.FK5025, ReverseDate(zusatz.Zusatztext));
                                break;
                            case Keytabs.GnrZusatzangabe.RadiologischeURNr: //5036
                                NewPackage(servicePackage, FieldKey.FK5036, zusatz.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.EinheitRaumlnamKennung: //5017
                                // FK5017 is skipped for Belegarzt EBM Scheine and written for
                                // every other Schein type.
                                if (container.Schein.ScheinType != ScheinType.EBMScheinBelegarzt)
                                {
                                    NewPackage(servicePackage, FieldKey.FK5017, zusatz.Zusatztext);
                                }
                                break;
                            case Keytabs.GnrZusatzangabe.IndikAnaesthesieENT:  //5018
                                NewPackage(servicePackage, FieldKey.FK5018, zusatz.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.StrahlenART:  //5008
                                NewPackage(servicePackage, FieldKey.FK5008, zusatz.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.BewegungsdatenRo:  //5026
                                NewPackage(servicePackage, FieldKey.FK5026, ReverseDate(zusatz.Zusatztext));
                                break;
                            case Keytabs.GnrZusatzangabe.MedikamentenPrue:  //5019
                                NewPackage(servicePackage, FieldKey.FK5019, zusatz.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.SeitenKennung:  //5037
                                NewPackage(servicePackage, FieldKey.FK5037, zusatz.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.KatalognrFallpauschale:  //5023
                                NewPackage(servicePackage, FieldKey.FK5023, zusatz.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.ModoTxt:  //5021
                                labelGroupData = NewPackage((SubPackageData)null, FieldKey.FK5021, zusatz.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.InVivoFremdkatalog:  //5043
                                singleData = NewPackage((SubPackageData)null, FieldKey.FK5043, zusatz.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.Extralabor:  //5012
                                labelData = NewPackage((SubPackageData)null, FieldKey.FK5012, zusatz.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.QuantitDeuparam:  //5034
                                NewPackage(servicePackage, FieldKey.FK5034, ReverseDate(zusatz.Zusatztext));
                                break;
                            case Keytabs.GnrZusatzangabe.IndFreitextBTMRezeptgeb:  //5035
                                labelGroup.Add(zusatz);
                                break;
                            case Keytabs.GnrZusatzangabe.BezeichnungZzusatz:  //5024
                                NewPackage(servicePackage, FieldKey.FK5024, zusatz.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.ProzentDerLeistung:  //5013
                                // FK5013 is left-padded to three characters: "50" becomes "050",
                                // and text of three or more characters is unchanged.
                                NewPackage(servicePackage, FieldKey.FK5013, zusatz.Zusatztext.PadLeft(3, '0'));
                                break;
                            case Keytabs.GnrZusatzangabe.ExtraborText:  //5006
                                NewPackage(servicePackage, FieldKey.FK5006, zusatz.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.ArtDerUntersuchung:  //5002
                                NewPackage(servicePackage, FieldKey.FK5002, zusatz.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.KatalogNrFremdkatalog:  //5020
                                specializedData = NewPackage((SubPackageData)null, FieldKey.FK5020, zusatz.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.ExtraborOhneHonorar:  //5041
                                labelGroupOptional.Add(zusatz);
                                break;
                            case Keytabs.GnrZusatzangabe.ZuzahlungNgr:  //5040
                                NewPackage(servicePackage, FieldKey.FK5040, zusatz.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.InViVoSatz:  //5042
                                multipleData = NewPackage((SubPackageData)null, FieldKey.FK5042, zusatz.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.ZuzahlungGebuehr:  //5070
                                // FK5070 and FK5071 fall back to the fixed text "999999" when
                                // their Zusatztext is empty, so the entry and its FK5072 or FK5073
                                // child can still be written.
                                bzrDateData = NewPackage((SubPackageData)null, FieldKey.FK5070, string.IsNullOrEmpty(zusatz.Zusatztext) ? "999999" : zusatz.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.GebuehrErbrachtWaehrend:  //5071
                                srDateData = NewPackage((SubPackageData)null, FieldKey.FK5071, string.IsNullOrEmpty(zusatz.Zusatztext) ? "999999" : zusatz.Zusatztext);
                                break;
                            case Keytabs.GnrZusatzangabe.KenngrberfFreistellung_Tage:  //5074
                                srNeStaffbegin = zusatz.Zusatztext;
                                break;
                            case Keytabs.GnrZusatzangabe.KenngrberfFreigabekz:  //5075
                                srNeStaffend = zusatz.Zusatztext;
                                break;
                            case Keytabs.GnrZusatzangabe.AuftragnehmerBsnr: //5003
                                break;
                            case Keytabs.GnrZusatzangabe.Kilometer: //5004
                                break;
                            case Keytabs.GnrZusatzangabe.Multiplikator: //5005
                                break;
                            case Keytabs.GnrZusatzangabe.BestellAusfuehrungszeit: //5007
                                break;
                            case Keytabs.GnrZusatzangabe.PseudoAnwesenheitszeitNT: //5009
                                break;
                            case Keytabs.GnrZusatzangabe.Chargennummer: //5010
                                break;
                            case Keytabs.GnrZusatzangabe.TextOB: //5011
                                break;
                            case Keytabs.GnrZusatzangabe.Leistungsbegruendung: //5014
                                break;
                            case Keytabs.GnrZusatzangabe.EindeDurchfuehrung: //5015
                                break;
                            case Keytabs.GnrZusatzangabe.BewegungsdatenNt: //5016
                                break;
                            case Keytabs.GnrZusatzangabe.Leistungszusatz: //5022
                                break;
                            case Keytabs.GnrZusatzangabe.Behandlungsbeginn: //5027
                                break;
                            case Keytabs.GnrZusatzangabe.Behandlungsende: //5028
                                break;
                            case Keytabs.GnrZusatzangabe.Behandlungsdauer: //5029
                                break;
                            case Keytabs.GnrZusatzangabe.Sitzungsanzahl: //5030
                                break;
                            case Keytabs.GnrZusatzangabe.Gruppengroesse: //5031
                                break;
                            case Keytabs.GnrZusatzangabe.Therapieeinheit: //5032
                                break;
                            case Keytabs.GnrZusatzangabe.Therapieform: //5033
                                break;
                            case Keytabs.GnrZusatzangabe.FremderTxt: //5038
                                break;
                            case Keytabs.GnrZusatzangabe.Komplikationstext: //5039
                                break;
                            case Keytabs.GnrZusatzangabe.KzbzrBis: //5072
                                break;
                            case Keytabs.GnrZusatzangabe.KzSrBis: //5073
                                break;

                        }
                    }

                    #region ADD SubPackages to Service

                    // Attaching after the loop means the order of additional fields in the input
                    // does not matter. FK5011 text is copied only under FK5012, so without an
                    // FK5012 the FK5011 text is not written at all.
                    if (labelData != null)
                    {
                        if (genericData != null)
                        {
                            AddChunkedDataToPackage(labelData, FieldKey.FK5011, (string)genericData.Value, 60);
                        }

                        // FK5074 and FK5075 join FK5012 only when the service has an ASV number
                        // and both values are non-empty; otherwise neither is written.
                        if (!string.IsNullOrEmpty(leistung.ASVNr) && !string.IsNullOrEmpty(srNeStaffbegin) && !string.IsNullOrEmpty(srNeStaffend))
                        {
                            NewPackage(labelData, FieldKey.FK5074, srNeStaffbegin);
                            NewPackage(labelData, FieldKey.FK5075, srNeStaffend);
                        }

                        servicePackage.SubPackages.AddLast(labelData);
                    }
                    
                    // FK5021 is placed under FK5020 and FK5043 under FK5042. A child whose parent
                    // kind never occurred is not written.
                    if (specializedData != null)
                    {
                        if (labelGroupData != null)
                        {
                            specializedData.SubPackages.AddLast(labelGroupData);
                        }
                        servicePackage.SubPackages.AddLast(specializedData);
                    }

                    if (multipleData != null)
                    {
                        if (singleData != null)
                        {
                            multipleData.SubPackages.AddLast(singleData);
                        }
                        servicePackage.SubPackages.AddLast(multipleData);
                    }

                    // The FK5072 text goes under FK5070 and the FK5073 text under FK5071, each
                    // with 60 as the length argument. The detached entry's Value is read back as a
                    // string.
                    if (bzrDateData != null)
                    {
                        if (bzrData != null)
                        {
                            AddChunkedDataToPackage(bzrDateData, FieldKey.FK5072, (string)bzrData.Value, 60);
                        }
                        servicePackage.SubPackages.AddLast(bzrDateData);
                    }

                    if (srDateData != null)
                    {
                        if (srData != null)
                        {
                            AddChunkedDataToPackage(srDateData, FieldKey.FK5073, (string)srData.Value, 60);
                        }
                        servicePackage.SubPackages.AddLast(srDateData);
                    }
                    
                    // Each FK5035 entry takes at most one FK5041 child: the first unused FK5041
                    // with the same GroupPosition, which is then removed so it cannot pair again.
                    // Example: FK5035 at positions 1 and 2, with one FK5041 at position 2, gives
                    // the second FK5035 a child and the first none. FK5041 entries with no
                    // matching FK5035 are not written.
                    foreach (LeistungsZusatz item3 in labelGroup)
                    {
                        SubPackageData label = NewPackage(servicePackage, FieldKey.FK5035, item3.Zusatztext);
                        for (int k = 0; k < labelGroupOptional.Count; k++)
                        {
                            if (item3.GroupPosition == labelGroupOptional[k].GroupPosition)
                            {
                                NewPackage(label, FieldKey.FK5041, labelGroupOptional[k].Zusatztext);
                                labelGroupOptional.RemoveAt(k);
                                break;
                            }
                        }
                    }

                    // FK5098 is always written, holding the BSNR that GetBSNRForLeistung picks for
                    // this service.
                    String BSNR = this.GetBSNRForLeistung(leistung);

                    NewPackage(servicePackage, FieldKey.FK5098, BSNR);

                    // For the three listed EBM Schein types, a hospital pseudo LANR replaces the
                    // LANR and is written as FK5100 instead of FK5099. Every other Schein type
                    // always writes FK5099.
                    if (container.Schein.ScheinType == ScheinType.EBMSchein || container.Schein.ScheinType == ScheinType.EBMScheinUberweisungOZ || container.Schein.ScheinType == ScheinType.EBMScheinUeberweisungENdo)
                    {
                        if (!string.IsNullOrWhiteSpace(leistung.PseudoLANRHospital))
                        {
                            NewPackage(servicePackage, FieldKey.FK5100, leistung.PseudoLANRHospital);
                        }
                        else
                        {
                            NewPackage(servicePackage, FieldKey.FK5099, leistung.Lanr);
                        }
                    }
                    else
                    {
                        NewPackage(servicePackage, FieldKey.FK5099, leistung.Lanr);
                    }

                    // FK5102 is written only for services that carry an ASV number.
                    if (!string.IsNullOrEmpty(leistung.ASVNr))
                    {
                        NewPackage(servicePackage, FieldKey.FK5102, leistung.ASVNr);
                    }
                    #endregion

                }
            }
        }

        /// <summary>
        /// Writes the insurance and card section. hasReadKVK records whether the card has a
        /// LastRead date; it gates the default FK4133 and the FK4134 name.
        /// </summary>
        private static void Parse4000(KVKScheinContainer container, PackageData scheinData)
        {
            bool hasReadKVK = false;

            NewPackage(scheinData, FieldKey.FK4101, container.Schein.FK4101.ToString(CultureInfo.InvariantCulture));
            NewPackage(scheinData, FieldKey.FK4104, container.KVK.VKNR);
            // FK4106 is derived by KtabToString from the Schein's value together with the card's
            // special person group and its last read date.
            NewPackage(scheinData, FieldKey.FK4106, AbstractParserMethod.KtabToString(container.Schein.FK4106, container.KVK.BesPersonengruppe, container.KVK.LastRead));

            // The reader approval number is trimmed, and a blank or whitespace-only value writes
            // no FK4108.
            if (!string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber) && !string.IsNullOrEmpty(container.KVK.ReaderApprovalNumber.Trim()))
            {
                NewPackage(scheinData, FieldKey.FK4108, container.KVK.ReaderApprovalNumber.Trim());
            }

            if (container.KVK.LastRead != null)
            {
                hasReadKVK = true;
                NewPackage(scheinData, FieldKey.FK4109, container.KVK.LastRead.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            }

            // FK4133 prefers the card's ValidFrom. Without it, a card that was read and has a CDM
            // version gets a fixed default date string; otherwise FK4133 is omitted.
            if (container.KVK.ValidFrom != null)
            {
                NewPackage(scheinData, FieldKey.FK4133, container.KVK.ValidFrom.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture)); // Gültig von - Valid from
            }
            else if (hasReadKVK) 
            {
                if (!string.IsNullOrEmpty(container.KVK.CDMVersion))
                {
                    string defaultDate = "20111001";
                    NewPackage(scheinData, FieldKey.FK4133, defaultDate);
                }
            }

            if (container.KVK.ValidUntil != null)
            {
                NewPackage(scheinData, FieldKey.FK4110, container.KVK.ValidUntil.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture)); // Gültig bis - Valid until
            }

            // A seven-character IK is prefixed with "10" to make nine characters: "1234567"
            // becomes "101234567". Values of any other length, null and empty included, pass to
            // FK4111 unchanged.
            string ik = container.KVK.IK;

            if (!string.IsNullOrEmpty(ik) && ik.Length == 7)
            {
                ik = "10" + ik;
            }

            NewPackage(scheinData, FieldKey.FK4111, ik); //Kostenträger - Insurer

            // FK4134 is written only for read cards. The original insurer name is trimmed and then
            // cut to 45 characters.
            if (hasReadKVK)
            {
                string name = container.KVK.OriginalKVName;

                if (!string.IsNullOrWhiteSpace(name))
                {
                    if (name.Trim().Length > 45)
                    {
                        NewPackage(scheinData, FieldKey.FK4134, name.Trim().Substring(0, 45));
                    }
                    else
                    {
                        NewPackage(scheinData, FieldKey.FK4134, name.Trim());
                    }
                }
            }

            // FK4131 and FK4132 are written as the numeric value of their enum, and only when that
            // value is not None or Default.
            if (container.KVK.BesPersonengruppe != BesonderePersonengruppe.None)    // Set the value
            {
                NewPackage(scheinData, FieldKey.FK4131, ((int)container.KVK.BesPersonengruppe).ToString());
            }

            if (container.KVK.DmpKennzeichen != DMPKennzeichen.Default)
            {
                NewPackage(scheinData, FieldKey.FK4132, ((int)container.KVK.DmpKennzeichen).ToString());
            }

            NewPackage(scheinData, FieldKey.FK4121, AbstractParserMethod.GebOrdToString(container.Schein.FK4121));
            NewPackage(scheinData, FieldKey.FK4122, AbstractParserMethod.AbrechnungsGebietToString(container.Schein.FK4122));
            // FK4123 is skipped when the person group is PatientenKreisUnknown.
            if(container.Schein.FK4123 != PersonenKreis.PatientenKreisUnknown)
            {
                NewPackage(scheinData, FieldKey.FK4123, AbstractParserMethod.PersonenKreisToString(container.Schein.FK4123));
            }
            // Hyphens are stripped from FK4124, so "12-34" becomes "1234".
            if (!string.IsNullOrEmpty(container.Schein.FK4124))
            {
                string date = container.Schein.FK4124.Replace("-", "");
                NewPackage(scheinData, FieldKey.FK4124, date);
            }

            // FK4202 is written only as the flag "1" and is omitted when false.
            if (container.Schein.FK4202)
            {
                NewPackage(scheinData, FieldKey.FK4202, "1");
            }



            // The FK4239 subgroup is always written, as the last field of this section.
            NewPackage(scheinData, FieldKey.FK4239, AbstractParserMethod.ScheinSubGroupToString(container.Schein.FK4239));
        }

        /// <summary>
        /// Writes the patient and card section. The membership branch decides which ID fields
        /// appear, and it throws for a malformed ID. addedEC_0103 records whether FK3006 was
        /// written, which later controls the default FK3114 value.
        /// </summary>
        private static void Parse3000(KVKScheinContainer container, PackageData scheinData)
        {
            KVK kvk = container.KVK;
            string scheinId = container.Schein.ScheinId.ToString(CultureInfo.InvariantCulture);
            // regexFK3103 accepts only six to twelve digits. regexFK3101 accepts one uppercase
            // letter followed by exactly nine digits, for example A123456789.
            const string regexFK3103 = "^\\d{6,12}$";
            const string regexFK3101 = "^[A-Z]\\d{9}$";

            bool addedEC_0103 = false;

            NewOptionalPackage(scheinData, FieldKey.FK3000, container.Patient.PatientNumber.ToString(CultureInfo.InvariantCulture));   //Practice's patient number
            NewOptionalPackage(scheinData, FieldKey.FK3003, scheinId);  // Schein's General Identifier.
            
            // Name affix, prefix word and title are capped at 20 characters. Longer values are cut
            // from the untrimmed text. Shorter affixes and titles are trimmed, while a shorter
            // prefix word is passed as it is.
            if (!string.IsNullOrEmpty(kvk.NameAffix) && kvk.NameAffix.Trim().Length > 0)
            {
                if (kvk.NameAffix.Length > 20)
                {
                    NewPackage(scheinData, FieldKey.FK3100, kvk.NameAffix.Substring(0, 20));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.FK3100, kvk.NameAffix.Trim());
                }
            }

            if (!string.IsNullOrEmpty(kvk.Vorsatzwort) && kvk.Vorsatzwort.Trim().Length > 0)
            {
                if (kvk.Vorsatzwort.Length > 20)
                {
                    NewPackage(scheinData, FieldKey.FK3120, kvk.Vorsatzwort.Substring(0, 20));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.FK3120, kvk.Vorsatzwort);
                }
            }

            // Last and first name are capped at 45 characters, with no emptiness check before the
            // length test.
            if (kvk.Name.Length > 45)
            {
                NewPackage(scheinData, FieldKey.FK3101, kvk.Name.Substring(0, 45)); // Nachname - Last Name
            }
            else
            {
                NewPackage(scheinData, FieldKey.FK3101, kvk.Name);   // Nachname - Last Name
            }
            if (kvk.FirstName.Length > 45)
            {
                NewPackage(scheinData, FieldKey.FK3102, kvk.FirstName.Substring(0, 45));  // Vorname - First Name
            }
            else
            {
                NewPackage(scheinData, FieldKey.FK3102, kvk.FirstName);  // Vorname - First Name
            }

            NewPackage(scheinData, FieldKey.FK3103, kvk.DateOfBirthForADT(true));    // Geburtsdatum - Date of Birth (Invariant)
            
            if (!string.IsNullOrEmpty(kvk.Title) && kvk.Title.Trim().Length > 0)
            {
                if (kvk.Title.Length > 20)
                {
                    NewPackage(scheinData, FieldKey.FK3104, kvk.Title.Substring(0, 20));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.FK3104, kvk.Title.Trim());
                }
            }

            string patientName = string.Empty;   // Used in the exception messages below.

            // patientName becomes "Name, FirstName", or only whichever part is set. It appears
            // solely in the exception messages.
            if (!string.IsNullOrEmpty(kvk.Name))
            {
                patientName = kvk.Name;
            }

            if (!string.IsNullOrEmpty(kvk.FirstName))
            {
                if (patientName.Length > 0)
                {
                    patientName += ", ";
                }

                patientName += kvk.FirstName;
            }

            // Without a MembershipID, the only member ID written is a historical number matching
            // regexFK3103, as FK3105. Nothing is thrown in this branch.
            if (string.IsNullOrEmpty(kvk.MembershipID))
            {
                if (!string.IsNullOrEmpty(kvk.HistoricalKVKNumber))
                {
                    if (System.Text.RegularExpressions.Regex.IsMatch(kvk.HistoricalKVKNumber, regexFK3103))
                    {
                        NewPackage(scheinData, FieldKey.FK3105, kvk.HistoricalKVKNumber);  // Versichertennummer - Member's ID
                    }
                }
            }
            else
            {
                // When a card type is set, the MembershipID must match regexFK3101, or an
                // exception naming the ID and the patient is thrown. When no card type is set, it
                // must instead match regexFK3103 and goes to FK3105; otherwise the same exception
                // is thrown.
                if (kvk.CardType != KVKCardType.None)
                {
                    if (System.Text.RegularExpressions.Regex.IsMatch(kvk.MembershipID, regexFK3101))
                    {
                        NewPackage(scheinData, FieldKey.FK3119, kvk.MembershipID);  // Krankenversichertennummer - Social Insurance's Member's ID
                            
                        // kvkValue is the CardType enum value minus one. Without a reader approval
                        // number, a result of 1 or above 3 becomes 3: value 2 gives 1 and then 3,
                        // value 3 gives 2 and stays 2, and value 5 gives 4 and then 3.
                        Int32 kvkValue = (Int32)kvk.CardType;
                        kvkValue--;

                        if (kvk.LastRead != null)
                        {
                            // FK3006 is written only for read cards outside MitEPKAsDate,
                            // NachEpkWithTime and NachEpk, and only when FixCDMVersion returns
                            // text. This is the only place addedEC_0103 becomes true.
                            if (container.Schein.FK4239 != ScheinUntergruppe.MitEPKAsDate && container.Schein.FK4239 != ScheinUntergruppe.NachEpkWithTime && container.Schein.FK4239 != ScheinUntergruppe.NachEpk)
                            {
                                string cdmVersion = AbstractParserMethod.FixCDMVersion(kvk.CDMVersion, false);  // Retrieve the CDM Version as "1.5.0"

                                if (!string.IsNullOrEmpty(cdmVersion))
                                {
                                    NewPackage(scheinData, FieldKey.FK3006, cdmVersion);
                                    addedEC_0103 = true;
                                }
                            }
                            
                            // With a reader approval number, or when the card was never read,
                            // FK3004 is "0" instead of the adjusted card type.
                            if (string.IsNullOrEmpty(kvk.ReaderApprovalNumber))
                            {
                                if (kvkValue == 1 || kvkValue > 3)   // GENKVK, GENESSO and EGK are treated as eGK (HEALTH INSURANCE)
                                {
                                    kvkValue = 3;
                                }
                                NewPackage(scheinData, FieldKey.FK3004, kvkValue.ToString());
                            }
                            else
                            {
                                NewPackage(scheinData, FieldKey.FK3004, "0");    // Regular eVK / OP-Mode eGK
                            }
                        }
                        else
                        {
                            NewPackage(scheinData, FieldKey.FK3004, "0");    // Regular eVK / OP-Mode eGK
                        }
                    }
                    else
                    {
                        throw new Exception(string.Format(SR.InvalidKvkMembershipFormatWithPatient, kvk.MembershipID, patientName));
                    }

                    // With a card type, a valid historical number is written as FK3105 in addition
                    // to FK3119.
                    if (!string.IsNullOrEmpty(kvk.HistoricalKVKNumber))
                    {
                        if (System.Text.RegularExpressions.Regex.IsMatch(kvk.HistoricalKVKNumber, regexFK3103))
                        {
                            NewPackage(scheinData, FieldKey.FK3105, kvk.HistoricalKVKNumber);  // Versichertennummer - Member's ID
                        }
                    }

                    // Each VSDM update record becomes an FK3010 timestamp to the second. Under it
                    // go the FK3011 status, FK3012 only for error codes above 0, and FK3013 only
                    // for a non-blank checksum.
                    if (kvk.VSDMUpdateData != null && kvk.VSDMUpdateData.Count > 0)
                    {
                        foreach (eGKVSDMData item in kvk.VSDMUpdateData)
                        {
                            SubPackageData statusVsd = NewPackage(scheinData, FieldKey.FK3010, item.TimeStampVSDUpdate.ToString("yyyyMMddHHmmss"));
                            NewPackage(statusVsd, FieldKey.FK3011, item.StatusVSDUpdate.ToString());

                            if (item.ErrorCodeVSDUpdate > 0)
                            {
                                NewPackage(statusVsd, FieldKey.FK3012, item.ErrorCodeVSDUpdate.ToString());
                            }

                            if (!string.IsNullOrWhiteSpace(item.CheckSumVSDUpdate))
                            {
                                NewPackage(statusVsd, FieldKey.FK3013, item.CheckSumVSDUpdate);
                            }
                        }
                    }
                }
                else if (System.Text.RegularExpressions.Regex.IsMatch(kvk.MembershipID, regexFK3103))
                {
                    NewPackage(scheinData, FieldKey.FK3105, kvk.MembershipID);  // Versichertennummer - Member's ID
                }
                else
                {
                    throw new Exception(string.Format(SR.InvalidKvkMembershipFormatWithPatient, kvk.MembershipID, patientName));
                }
            }

            // Street is capped at 46 characters, house number at 9 and address addition at 40. As
            // with the names, longer values are cut from the untrimmed text and shorter ones are
            // trimmed.
            if (!string.IsNullOrEmpty(kvk.StreetOhneHN) && !string.IsNullOrEmpty(kvk.StreetOhneHN.Trim()))
            {
                if (kvk.StreetOhneHN.Length > 46)
                {
                    NewPackage(scheinData, FieldKey.FK3107, kvk.StreetOhneHN.Substring(0, 46));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.FK3107, kvk.StreetOhneHN.Trim());
                }
            }

            if (!string.IsNullOrEmpty(kvk.Hausnummer) && !string.IsNullOrEmpty(kvk.Hausnummer.Trim()))
            {
                if (kvk.Hausnummer.Length > 9)
                {
                    NewPackage(scheinData, FieldKey.FK3109, kvk.Hausnummer.Substring(0, 9));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.FK3109, kvk.Hausnummer.Trim());
                }
            }

            if (!string.IsNullOrEmpty(kvk.AnschriftZusatz) && !string.IsNullOrEmpty(kvk.AnschriftZusatz.Trim()))
            {
                if (kvk.AnschriftZusatz.Length > 40)
                {
                    NewPackage(scheinData, FieldKey.FK3115, kvk.AnschriftZusatz.Substring(0, 40));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.FK3115, kvk.AnschriftZusatz.Trim());
                }
            }

            // newZipCode starts as the substitute ZIP and may be replaced by
            // VerifyZipCodeAndSubstitution through the ref argument. It is used only when
            // non-blank and FK4106 is Ktab.NotSet; otherwise the card's ZipCode is written, if
            // present.
            string newZipCode = kvk.ZipCodeSubstitute;  //if there is a value in ZipCodeSubstitute use that to populate FK3112

            AbstractParserMethod.VerifyZipCodeAndSubstitution(kvk, container.Schein, ref newZipCode);            

            if (!string.IsNullOrEmpty(newZipCode) && !string.IsNullOrEmpty(newZipCode.Trim()) && container.Schein.FK4106 == Ktab.NotSet)
            {
                NewPackage(scheinData, FieldKey.FK3112, newZipCode.Trim());
            }
            else if (!string.IsNullOrEmpty(kvk.ZipCode))
            {
                NewPackage(scheinData, FieldKey.FK3112, kvk.ZipCode);
            }

            // FK3114 takes the trimmed WLC. When that is blank, "D" is written only if FK3006 was
            // added and the Postfach WLC is empty or whitespace.
            if (!string.IsNullOrEmpty(kvk.WLC) && !string.IsNullOrEmpty(kvk.WLC.Trim()))
            {
                NewPackage(scheinData, FieldKey.FK3114, kvk.WLC.Trim());
            }
            else if (addedEC_0103)
            {
                if ((string.IsNullOrEmpty(kvk.PostfachWLC)) ||
                    (!string.IsNullOrEmpty(kvk.PostfachWLC) && string.IsNullOrEmpty(kvk.PostfachWLC.Trim())))
                {
                    NewPackage(scheinData, FieldKey.FK3114, "D");      
                }
            }

            // City is capped at 40 characters and is written untrimmed.
            if (!string.IsNullOrEmpty(kvk.City))
            {
                if (kvk.City.Length > 40)
                {
                    NewPackage(scheinData, FieldKey.FK3113, kvk.City.Substring(0, 40));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.FK3113, kvk.City);
                }
            }

            // The Postfach ZIP is written trimmed, and only when it has non-whitespace text.
            if (!string.IsNullOrEmpty(kvk.PostfachZipCode) && !string.IsNullOrEmpty(kvk.PostfachZipCode.Trim()))
            {
                NewPackage(scheinData, FieldKey.FK3121, kvk.PostfachZipCode.Trim());
            }

            if (!string.IsNullOrEmpty(kvk.PostfachCity) && !string.IsNullOrEmpty(kvk.PostfachCity.Trim()))
            {
                if (kvk.PostfachCity.Length > 40)
                {
                    NewPackage(scheinData, FieldKey.FK3122, kvk.PostfachCity.Substring(0, 40));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.FK3122, kvk.PostfachCity.Trim());
                }
            }

            // Postfach passes through CleanPostfachString first, and the cleaned value is capped
            // at 8 characters.
            if (!string.IsNullOrEmpty(kvk.Postfach) && !string.IsNullOrEmpty(kvk.Postfach.Trim()))
            {
                string cleanPostfach = AbstractParserMethod.CleanPostfachString(kvk.Postfach);

                if (cleanPostfach.Length > 8)
                {
                    NewPackage(scheinData, FieldKey.FK3123, cleanPostfach.Substring(0, 8));
                }
                else
                {
                    NewPackage(scheinData, FieldKey.FK3123, cleanPostfach.Trim());
                }
            }

            if (!string.IsNullOrEmpty(kvk.PostfachWLC) && !string.IsNullOrEmpty(kvk.PostfachWLC.Trim()))
            {
                NewPackage(scheinData, FieldKey.FK3124, kvk.PostfachWLC.Trim());
            }

            // FK3116 takes the card's WOP when it has one or two characters after trimming. A
            // longer or blank WOP falls back to _EgkKV only when CompareCDMVersion rates the CDM
            // version at or above 5.2.0; otherwise FK3116 is omitted.
            if (!string.IsNullOrEmpty(container.KVK.WOP) && !string.IsNullOrEmpty(container.KVK.WOP.Trim()) && container.KVK.WOP.Trim().Length <= 2)
            {
                NewPackage(scheinData, FieldKey.FK3116, container.KVK.WOP.Trim());
            }
            else if (!string.IsNullOrEmpty(container.KVK.CDMVersion) && AbstractParserMethod.CompareCDMVersion(container.KVK.CDMVersion, "5.2.0") >= 0)
            {
                NewPackage(scheinData, FieldKey.FK3116, _EgkKV);
            }            

            // Versichertenart - Type of Patient's KV Status
            switch (kvk.InsurantType)
            {
                // Main, Dependent16to25yrs and DependentUpTo16 map to "1", "3" and "5". Any other
                // insurant type writes no FK3108.
                case InsurantTypes.Main :
                    NewPackage(scheinData, FieldKey.FK3108, "1");
                    break;
                case InsurantTypes.Dependent16to25yrs:
                    NewPackage(scheinData, FieldKey.FK3108, "3");
                    break;
                case InsurantTypes.DependentUpTo16:
                    NewPackage(scheinData, FieldKey.FK3108, "5");
                    break;
            }
            // Geschlecht - Gender
            switch (container.Patient.Gender)
            {
                // FK3110 is always written: W, M and X for the three named genders, and U for any
                // other GenderDef value.
                case GenderDef.Female : 
                    NewPackage(scheinData, FieldKey.FK3110, "W");
                    break;
                case GenderDef.Male : 
                    NewPackage(scheinData, FieldKey.FK3110, "M");
                    break;
                case GenderDef.Unknown : 
                    NewPackage(scheinData, FieldKey.FK3110, "X");
                    break;
                default:
                    NewPackage(scheinData, FieldKey.FK3110, "U");  // Gender not known
                    break;
            }
        }

        #endregion
    }
}
