/*
 * Walks the Leistung entries of a set of KVK schein containers to collect LANRs. ParseLANRs adds
 * one LANR node per distinct LANR to a package tree, with the care provider's name fields nested
 * below it, and stores the distinct LANRs in the accounting config. GetBSNRLaNr instead groups
 * LANRs under a BSNR and maps each to a care provider ID. In both, scheine are read in order, so
 * the first occurrence of a LANR decides what is recorded. The two NewPackage overloads build the
 * field/value nodes.
 */
using Dorrezo.Evlerio.DataExchange.Xdt;
using Dorrezo.Evlerio.DataExchange.Xdt.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using Dorrezo.Evlerio.Beo.Accounting.KVDT;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{
    class CommonParserMethods
    {
        /// <summary>
        /// Only the first Leistung with a given LANR produces nodes; later ones with that LANR are
        /// skipped, even when they come from another schein or care provider ID. Because LANRs is
        /// set to null first, an exception partway through leaves null in the config instead of an
        /// earlier list.
        /// </summary>
        internal static void ParseLANRs(PackageData besaData, List<KVKScheinContainer> scheine, AccountingConfig _AccountingConfig)
        {
            // Config-Objekt initialisieren
            _AccountingConfig.LANRs = null;

            // Alle LANRs ermitteln, die für die Abrechnung verwendet wurden
            List<string> lanrs = new List<string>();
            SubPackageData package = null;
            foreach (KVKScheinContainer scheinContainer in scheine)
            {
                // Alle Leistungserbringer heraussuchen
                foreach (PatientVisit visit in scheinContainer.Leistung.Keys)
                {
                    foreach (Leistung verbleib in scheinContainer.Leistung[visit])
                    {
                        if (!lanrs.Contains(verbleib.Lanr))
                        {
                            // The LANR node goes at the top level of besaData, and the name fields
                            // hang below it. For an AKT schein the order is, for example,
                            // TitelDesArztes, VornameDesArztes, NamenszusatzDesArztes,
                            // NameDesArztes.
                            lanrs.Add(verbleib.Lanr);

                            // Gefunden, also an besaData ran
                            package = NewPackage(besaData, FieldKey.Lanr, verbleib.Lanr);

                            // Arzt zur LANR ermitteln
                            CareProvider cp = CareProvider.FindByID(verbleib.CareProviderId);

                            // Title, first name and name suffix are added only for AKT scheine and
                            // only when they are non-empty. NameDesArztes is added for every
                            // schein type, even when it is empty, so a non-AKT LANR node has just
                            // that one child.
                            if (scheinContainer.Schein.FK4239 == ScheinUntergruppe.AKT)
                            {
                                if (cp.Titel.Length > 0)
                                {
                                    NewPackage(package, FieldKey.TitelDesArztes, cp.Titel);
                                }
                                if (cp.Vorname.Length > 0)
                                {
                                    NewPackage(package, FieldKey.VornameDesArztes, cp.Vorname);
                                }
                                if (cp.Namenszusatz.Length > 0)
                                {
                                    NewPackage(package, FieldKey.NamenszusatzDesArztes, cp.Namenszusatz);
                                }
                            }
                            NewPackage(package, FieldKey.NameDesArztes, cp.Name);
                        }
                    }
                }
            }
            _AccountingConfig.LANRs = lanrs.ToArray();
        }

        /// <summary>
        /// Returns BSNR → (LANR → CareProviderId), and an empty dictionary when costCenter is null.
        /// If Leistung A has Bsnr X and LANR 1, and Leistung B has no AdditionalInfos but also LANR
        /// 1, the result is X:{1} plus costCenter.BSNR:{1}, so one LANR can appear under several
        /// BSNRs. Within one BSNR, the first Leistung's CareProviderId is kept.
        /// </summary>
        internal static Dictionary<string, Dictionary<string, long>> GetBSNRLaNr(CostCenter costCenter, List<KVKScheinContainer> scheine)
        {
            Dictionary<string, Dictionary<string, long>> retVal = new Dictionary<string, Dictionary<string, long>>();

            if (costCenter != null)
            {
                // Alle Scheine durchgehen um zu pruefen ob die BSNRs aus der Leistung kommen. Z.b. bei Professoren
                foreach (KVKScheinContainer scheinContainer in scheine)
                {
                    // Alle Leistungserbringer heraussuchen
                    foreach (PatientVisit visit in scheinContainer.Leistung.Keys)
                    {
                        foreach (Leistung verbleib in scheinContainer.Leistung[visit])
                        {
                            // BSNR aus Leistungs-Objekt holen, wenn vorhanden. Sonst die BSNR der Kostenstelle verwenden
                            string bsnr;
                            // A service with AdditionalInfos and a non-empty BSNR uses its own
                            // BSNR; otherwise the cost center's BSNR is used.
                            if (verbleib.AdditionalInfos != null && !string.IsNullOrEmpty(verbleib.AdditionalInfos.Bsnr))
                            {
                                bsnr = verbleib.AdditionalInfos.Bsnr;
                            }
                            else
                            {
                                bsnr = costCenter.BSNR;
                            }

                            if (!retVal.ContainsKey(bsnr))
                            {
                                retVal.Add(bsnr, new Dictionary<string, long>());
                            }
                            if (!retVal[bsnr].ContainsKey(verbleib.Lanr))
                            {
                                retVal[bsnr].Add(verbleib.Lanr, verbleib.CareProviderId);
                            }
                        }
                    }
                }
            }

            return retVal;
        }

        #region Helper-Functions to build big sub-package trees easier

        /// <summary>
        /// Creates a field/value node and, if a parent is given, appends it to the end of the
        /// parent's SubPackages, so siblings keep insertion order. With a null parent the node is
        /// returned detached.
        /// </summary>
        private static SubPackageData NewPackage(PackageData packageData, FieldKey fieldKey, string value)
        {
            SubPackageData newEle = new SubPackageData();
            newEle.Field = fieldKey;
            newEle.Value = value;

            if (packageData != null)
            {
                packageData.SubPackages.AddLast(newEle);
            }
            return newEle;
        }

        /// <summary>
        /// Does the same for a SubPackageData parent; ParseLANRs uses it to nest name fields under
        /// a LANR node.
        /// </summary>
        private static SubPackageData NewPackage(SubPackageData packageData, FieldKey fieldKey, string value)
        {
            SubPackageData newEle = new SubPackageData();
            newEle.Field = fieldKey;
            newEle.Value = value;

            if (packageData != null)
            {
                packageData.SubPackages.AddLast(newEle);
            }
            return newEle;
        }
        #endregion
    }
}
