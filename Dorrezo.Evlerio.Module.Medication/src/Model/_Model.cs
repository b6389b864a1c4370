/*
 * Adds extension methods that attach per-instance data to catalog packages and search filters,
 * read and rewrite search filter items, and translate client prescription package types into
 * grouping keys, shared contract types and display medication records. Packages and filters each
 * carry a private ExtensionData object in their Tag property. It is created on first access and
 * reused afterwards, so a value set through one call is seen by later calls on the same instance.
 * The client type mappings are switch tables that throw NotImplementedException for any enum value
 * they do not list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;

namespace Dorrezo.Evlerio.Module.Medication.Model
{
    /// <summary>
    /// Package state lives in the Tag slot; if Tag holds any object that is not this ExtensionData,
    /// it is replaced by a new ExtensionData the first time one of these methods runs.
    /// </summary>
    public static class PackageDataExtension
    {
        /// <summary>
        /// Returns the ExtensionData cached in Tag, creating and storing it on first use; the
        /// public methods below call it while holding the lock on the package.
        /// </summary>
        private static ExtensionData GetExtensionData(this PackageData p)
        {
            if (p == null)
                return null;

            var data = p.Tag as ExtensionData;
           
            if (data == null)
            {
                var tag = new ExtensionData(p);
                p.Tag = tag;

                data = tag;
            }

            return data;
        }

        /// <summary>
        /// The identifier is fixed when the extension data is first created: the package's PCN if
        /// it has one, otherwise a new GUID string. A later change to PCN does not alter it, and a
        /// package without PCN keeps the same GUID across calls.
        /// </summary>
        public static string GetPackageIdentifier(this PackageData p)
        {
            if (p == null)
                return null;
            
            lock (p)
            {
                var data = GetExtensionData(p);
                return data.Identifier;
            }
        }

        /// <summary>
        /// A null package is ignored; the stored type is read back only through
        /// GetPrescriptionPackageType on the same package instance.
        /// </summary>
        public static void SetPrescriptionPackageType(this PackageData p, Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract.PrescriptionPackageType type)
        {
            if (p == null)
                return;

            lock (p)
            {
                var data = GetExtensionData(p);
                data.PackageType = type;
            }
        }

        /// <summary>
        /// Returns the value last set, or the enum's zero value if none was set; a null package
        /// gives CombinationPackage.
        /// </summary>
        public static Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract.PrescriptionPackageType GetPrescriptionPackageType(this PackageData p)
        {
            if (p == null)
                return Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract.PrescriptionPackageType.CombinationPackage;
            
            // Reads and SetPrescriptionPackageType both lock the package, so a set cannot run
            // beside a get.
            lock (p)
            {
                var data = GetExtensionData(p);
                return data.PackageType;
            }
        }

        /// <summary>
        /// Per-package data kept in Tag; the identifier is computed once in the constructor and
        /// PackageType starts at its enum's zero value until set.
        /// </summary>
        private class ExtensionData
        {
            internal ExtensionData(PackageData p)
            {
                Dorrezo.Common.Guard.ArgumentNotNull(p, "p");
                // Packages without a PCN each get their own GUID string, so two such packages get
                // distinct identifiers.
                if (String.IsNullOrEmpty(p.PCN))
                {
                    Identifier = Guid.NewGuid().ToString();
                }
                else
                {
                    Identifier = p.PCN;
                }
            }

            public String Identifier { get; private set; }
            public Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract.PrescriptionPackageType PackageType {get;set;}
        }
    }

    /// <summary>
    /// Filter state is kept in Tag with the same lazy create-on-first-access scheme as for
    /// packages.
    /// </summary>
    public static class SearchFilterExtension
    {
        private static ExtensionData GetExtensionData(this SearchFilter f)
        {
            if (f == null)
                return null;

            var data = f.Tag as ExtensionData;

            if (data == null)
            {
                var tag = new ExtensionData();
                f.Tag = tag;

                data = tag;
            }

            return data;
        }

        /// <summary>
        /// Returns the Value of the first FormPackage item, or null when the filter is null or has
        /// no such item.
        /// </summary>
        public static string GetFirstPackageSizeFilterValue(this SearchFilter f)
        {
            SearchFilterItem i;
            if (f == null || !f.TryGetFirstPackageSizeFilterItem(out i, SearchFilterItemType.FormPackage))
                return null;
            return i.Value;
        }
        /// <summary>
        /// Returns the Value of the first item whose type is SimpleInput, Name or Pcn, taking
        /// whichever comes first in the list rather than preferring one type. Example: items
        /// [FormPackage, Pcn, Name] give the Pcn item's value.
        /// </summary>
        public static string GetFirstSimpleInputStringFilterValue(this SearchFilter f)
        {
            SearchFilterItem i;
            if (f == null || !f.TryGetFirstPackageSizeFilterItem(out i, SearchFilterItemType.SimpleInput, SearchFilterItemType.Name, SearchFilterItemType.Pcn))
                return null;
            return i.Value;
        }
        /// <summary>
        /// Filters in place and returns the same instance, so calls can be chained; the item list
        /// is replaced by a new list holding every non-FormPackage item in its original order.
        /// </summary>
        public static SearchFilter RemovePackageSizeFilterItems(this SearchFilter f)
        {
            if (f == null)
                return null;

            // A null Items or a null inner list counts as zero items.
            var count = f.Items == null || f.Items.Items == null ? 0 : f.Items.Items.Count;
            var filterItems = new List<SearchFilterItem>(count);

            for (var i = 0; i < count; i++)
            {
                var item = f.Items.Items[i];
                if (item.Type == SearchFilterItemType.FormPackage)
                   continue;

               filterItems.Add(item);
            }

            // If Items is set but its inner list was null, this stores an empty list; if Items
            // itself is null, nothing is written.
            if (f.Items != null)
                f.Items.Items = filterItems;

            return f;
        }

        /// <summary>
        /// Stored per filter instance; a null filter is ignored.
        /// </summary>
        public static void SetSuppressNoResultsMessage(this SearchFilter f, bool value)
        {
            if (f == null)
                return;

            var data = GetExtensionData(f);
            data.SuppressNoSearchResultsMessage = value;
        }

        /// <summary>
        /// Returns false for a null filter or for one on which the flag was never set.
        /// </summary>
        public static bool GetSuppressNoResultsMessage(this SearchFilter f)
        {
            if (f == null)
                return false;

            var data = GetExtensionData(f);
            return data.SuppressNoSearchResultsMessage;
        }

        /// <summary>
        /// Scans items in list order and returns true with the first item whose Type is among the
        /// given types. On no match, a null filter or null types, item is set to its default and
        /// false is returned; an empty types array finds nothing.
        /// </summary>
        private static bool TryGetFirstPackageSizeFilterItem(this SearchFilter f, out SearchFilterItem item, params SearchFilterItemType[] types)
        {
            if (f == null)
            {
                item = default(SearchFilterItem);
                return false;
            }

            if (types == null)
            {
                item = default(SearchFilterItem);
                return false;
            }

            var collection = new List<SearchFilterItemType>(types);
            var count = f.Items == null || f.Items.Items == null ? 0 : f.Items.Items.Count;

            for (var i = 0; i < count; i++)
            {
                // item is assigned on every pass, so the default assignment after the loop is what
                // clears it when nothing matched.
                var item2 = item = f.Items.Items[i];
                if (collection.Contains(item2.Type))
                {
                    return true;
                }
            }

            item = default(SearchFilterItem);
            return false;
        }

        /// <summary>
        /// Holds only the no-results flag, which starts false.
        /// </summary>
        private class ExtensionData
        {
            internal ExtensionData()
            {
                this.SuppressNoSearchResultsMessage = false;
            }

            internal bool SuppressNoSearchResultsMessage { get; set; }
        }
    }

    public static class ClientPackageExtension
    {
        /// <summary>
        /// Builds a key from the requested formular type and a group number for the package type: 0
        /// for BtmPackage and Narcotic, 1 for CombinationPackage, MedicalAid, CommonPackage,
        /// TRecipe and TakingPlan, 2 for GreenPackage. Example: a MedicalAid package and a
        /// TakingPlan package with the same requested type get equal keys. A null package gives the
        /// default pair, whose value 0 matches the BTM group; an unlisted type throws.
        /// </summary>
        public static KeyValuePair<Client.Services.Medication.PrescriptionFormularType, int> CreatePrescriptionFormularTypeKey(this Client.Services.Medication.Package package)
        {
            if (package == null)
                return default(KeyValuePair<Client.Services.Medication.PrescriptionFormularType, int>);

            Client.Services.Medication.PrescriptionFormularType type = package.RequestedFormularType;

            int format;
            switch (package.Type)
            {
                case Client.Services.Medication.PrescriptionPackageType.BtmPackage:
                case Client.Services.Medication.PrescriptionPackageType.Narcotic:
                    format = 0;
                    break;

                case Client.Services.Medication.PrescriptionPackageType.CombinationPackage:
                case Client.Services.Medication.PrescriptionPackageType.MedicalAid:
                case Client.Services.Medication.PrescriptionPackageType.CommonPackage:
                case Client.Services.Medication.PrescriptionPackageType.TRecipe:
                case Client.Services.Medication.PrescriptionPackageType.TakingPlan:
                    format = 1;
                    break;

                case Client.Services.Medication.PrescriptionPackageType.GreenPackage:
                    format = 2;
                    break;

                default:
                    throw new NotImplementedException("new type?");
            }

            return new KeyValuePair<Client.Services.Medication.PrescriptionFormularType, int>(type, format);
        }

        /// <summary>
        /// Copies the package's fields into a new display record, converting the type with
        /// ToMedicationType, so a type that method does not map throws here too; a null package
        /// gives null.
        /// </summary>
        public static Dorrezo.Fxr.Elements.Medication ToMedication(this Client.Services.Medication.Package p)
        {
            if (p == null)
                return null;

            return new Fxr.Elements.Medication()
            {
                AutIdem = p.AutIdem,
                ATC = p.ATC,
                Category = p.RebatesCategory,
                Count = p.Amount,
                DisplayText = p.Description,
                Pcn = p.Pcn,
                TakingPlan = p.TakingPlan,
                Type = p.Type.ToMedicationType(),
                IsBTM = p.IsBTM
            };
        }
    }

    public static class ClientPrescriptionPackageTypeExtension
    {
        /// <summary>
        /// Answers whether a package of type y can go with one of type x. CommonPackage,
        /// CombinationPackage, MedicalAid and TakingPlan pair only among themselves; BtmPackage and
        /// Narcotic pair with each other and TakingPlan; TRecipe only with TakingPlan; GreenPackage
        /// with nothing, not even itself. Argument order matters: x BtmPackage with y TakingPlan
        /// gives true, but x TakingPlan with y BtmPackage gives false.
        /// </summary>
        public static bool IsCombinable(this Client.Services.Medication.PrescriptionPackageType x, Client.Services.Medication.PrescriptionPackageType y)
        {
            switch (x)
            {
                case Client.Services.Medication.PrescriptionPackageType.CommonPackage:
                case Client.Services.Medication.PrescriptionPackageType.CombinationPackage:
                case Client.Services.Medication.PrescriptionPackageType.MedicalAid:
                case Client.Services.Medication.PrescriptionPackageType.TakingPlan:
                    if (y == Client.Services.Medication.PrescriptionPackageType.CommonPackage
                        || y == Client.Services.Medication.PrescriptionPackageType.CombinationPackage
                        || y == Client.Services.Medication.PrescriptionPackageType.MedicalAid
                        || y == Client.Services.Medication.PrescriptionPackageType.TakingPlan)
                        return true;
                    return false;

                case Client.Services.Medication.PrescriptionPackageType.BtmPackage:
                case Client.Services.Medication.PrescriptionPackageType.Narcotic:
                    if (y == Client.Services.Medication.PrescriptionPackageType.BtmPackage
                        || y == Client.Services.Medication.PrescriptionPackageType.Narcotic
                        || y == Client.Services.Medication.PrescriptionPackageType.TakingPlan)
                        return true;
                    return false;

                case Client.Services.Medication.PrescriptionPackageType.GreenPackage:
                    return false;

                case Client.Services.Medication.PrescriptionPackageType.TRecipe:
                    if (y == Client.Services.Medication.PrescriptionPackageType.TakingPlan)
                        return true;
                    return false;

                default:
                    throw new NotImplementedException("new type?");
            }
        }
        /// <summary>
        /// One-to-one except that MedicalAid becomes CommonPackage, so converting back cannot
        /// recover MedicalAid; unlisted values throw.
        /// </summary>
        public static Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract.PrescriptionPackageType ToSharedPrescriptionPackageType(this Client.Services.Medication.PrescriptionPackageType type)
        {
            switch (type)
            {
                case Client.Services.Medication.PrescriptionPackageType.BtmPackage:
                    return Evlerio.Services.Medication.MedicamentPrescription.Contract.PrescriptionPackageType.BtmPackage;
                case Client.Services.Medication.PrescriptionPackageType.CommonPackage:
                case Client.Services.Medication.PrescriptionPackageType.MedicalAid:
                    return Evlerio.Services.Medication.MedicamentPrescription.Contract.PrescriptionPackageType.CommonPackage;
                case Client.Services.Medication.PrescriptionPackageType.CombinationPackage:
                    return Evlerio.Services.Medication.MedicamentPrescription.Contract.PrescriptionPackageType.CombinationPackage;
                case Client.Services.Medication.PrescriptionPackageType.GreenPackage:
                    return Evlerio.Services.Medication.MedicamentPrescription.Contract.PrescriptionPackageType.GreenPackage;
                case Client.Services.Medication.PrescriptionPackageType.TakingPlan:
                    return Evlerio.Services.Medication.MedicamentPrescription.Contract.PrescriptionPackageType.TakingPlan;
                case Client.Services.Medication.PrescriptionPackageType.Narcotic:
                    return Evlerio.Services.Medication.MedicamentPrescription.Contract.PrescriptionPackageType.Narcotic;
                case Client.Services.Medication.PrescriptionPackageType.TRecipe:
                    return Evlerio.Services.Medication.MedicamentPrescription.Contract.PrescriptionPackageType.TRecipe;
                default:
                    throw new NotImplementedException("new type?");
            }
        }

        /// <summary>
        /// TakingPlan becomes CombinationAgent, and CommonPackage, CombinationPackage and
        /// MedicalAid all become Common; the other four map to a like-named value.
        /// </summary>
        public static Dorrezo.Fxr.Elements.MedicationType ToMedicationType(this Client.Services.Medication.PrescriptionPackageType type)
        {
            switch (type)
            {
                case Client.Services.Medication.PrescriptionPackageType.TakingPlan:
                    return Fxr.Elements.MedicationType.CombinationAgent;
                case Client.Services.Medication.PrescriptionPackageType.CommonPackage:
                case Client.Services.Medication.PrescriptionPackageType.CombinationPackage:
                case Client.Services.Medication.PrescriptionPackageType.MedicalAid:
                    return Fxr.Elements.MedicationType.Common;
                case Client.Services.Medication.PrescriptionPackageType.GreenPackage:
                    return Fxr.Elements.MedicationType.GreenRecipe;
                case Client.Services.Medication.PrescriptionPackageType.BtmPackage:
                    return Fxr.Elements.MedicationType.BtmCompliant;
                case Client.Services.Medication.PrescriptionPackageType.Narcotic:
                    return Fxr.Elements.MedicationType.Narcotic;
                case Client.Services.Medication.PrescriptionPackageType.TRecipe:
                    return Fxr.Elements.MedicationType.TRecipe;
                default:
                    throw new NotImplementedException("new type?");
            }
        }
    }
}
