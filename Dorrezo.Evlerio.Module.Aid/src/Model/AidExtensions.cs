/*
 * Extension helpers that turn aid catalog data into the shapes the module uses: filter items for a
 * catalog request, a flat list of product types from a response, display rows for groups' types
 * and products, a subset of those rows matching requested ids, and a prescription Package built
 * from one row. The ids arrive as SortedList<Guid, int> keys, and only the keys are read here.
 * ToAidResults expects a fully filled response, while the other helpers return empty arrays for
 * null input.
 */
using Dorrezo.Evlerio.Client.Services.Medication;
using Dorrezo.Evlerio.Module.Aid.Presenter;
using Dorrezo.Evlerio.Services.Catalogs.Contract.Aid;
using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Module.Aid.Model
{
    internal static class AidExtensions
    {
        /// <summary>
        /// Returns null for a null row. Otherwise the package always has Amount 1. Its description
        /// falls back to the type name when the row has no product name. A row without a product
        /// number becomes a free-text auxiliary package.
        /// </summary>
        internal static Package ConvertToMedicationPackage (this AidResult result)
        {
            if (result == null)
            {
                return null;
            }

            Package package = new Package()
            {
                Amount = 1,
                Description = !String.IsNullOrEmpty(result.ProductName) ? result.ProductName : result.ProductTypeName,
                ID = result.Id,
                Type = !String.IsNullOrEmpty(result.ProductNumber) ? PrescriptionPackageType.Auxiliary : PrescriptionPackageType.AuxiliaryFreetext,
                RequestedFormularType = PrescriptionFormularType.AuxiliaryPrescriptionFormular,
                RebatesCategory = result.ProductNumber,
                TakingPlan = result.TakingPlan,
                SetRecipe7Tag = true
            };

            return package;
        }

        /// <summary>
        /// Creates one filter item per key, in the SortedList's ascending Guid order, and ignores
        /// the int values. A null or empty list gives a zero-length array, not null.
        /// </summary>
        internal static AidFilterItem[] ConvertToAidFilterIdems (this SortedList<Guid, int> aidGuids)
        {
            int amountOfAids = (aidGuids == null) ? 0 : aidGuids.Count;
            AidFilterItem[] aidFilterItems = new AidFilterItem[amountOfAids];

            for (int idx = 0; idx < amountOfAids; idx++)
            {
                aidFilterItems[idx] = new AidFilterItem
                {
                    Id = aidGuids.Keys[idx]
                };
            }

            return aidFilterItems;
        }

        /// <summary>
        /// Flattens groups, then subgroups, into their product types, skipping null groups,
        /// subgroups and type arrays along the way. A null response or null AidGroups gives an
        /// empty array.
        /// </summary>
        internal static AidProductType[] GetAllAidTypes (this GetAidsByFilterResponse response)
        {
            if (response == null)
            {
                return new AidProductType[0];
            }

            return GetAllAidTypes(GetAllAidSubGroups(response.AidGroups));
        }

        private static AidSubGroup[] GetAllAidSubGroups (this AidGroup[] aidGroups)
        {
            if (aidGroups == null)
            {
                return new AidSubGroup[0];
            }

            List<AidSubGroup> groups = new List<AidSubGroup>();

            foreach (AidGroup ag in aidGroups)
            {
                if ((ag != null) && (ag.SubGroups != null))
                {
                    groups.AddRange(ag.SubGroups);
                }
            }

            return groups.ToArray();
        }

        private static AidProductType[] GetAllAidTypes (this AidSubGroup[] aidSubGroups)
        {
            if (aidSubGroups == null)
            {
                return new AidProductType[0];
            }

            List<AidProductType> types = new List<AidProductType>();

            foreach (AidSubGroup ag in aidSubGroups)
            {
                if ((ag != null) && (ag.Types != null))
                {
                    types.AddRange(ag.Types);
                }
            }

            return types.ToArray();
        }

        /// <summary>
        /// Builds one bold row per distinct type plus one row per product, all keyed by Id in a
        /// SortedList. The returned array is therefore ordered by Guid and not by hierarchy, so a
        /// type's products need not follow it. AidGroups, SubGroups, Types, Products and each
        /// Location must be non-null here, because nothing in this method checks them.
        /// </summary>
        internal static AidResult[] ToAidResults (this GetAidsByFilterResponse response)
        {
            SortedList<Guid, AidResult> results = new SortedList<Guid, AidResult>();

            foreach (AidGroup ag in response.AidGroups)
            {
                foreach (AidSubGroup asg in ag.SubGroups)
                {
                    foreach (AidProductType at in asg.Types)
                    {
                        // The same type can appear more than once, so only its first occurrence
                        // adds a type row.
                        if (!results.ContainsKey(at.Id))
                        {
                            AidResult typeToAidResult = new AidResult();
                            typeToAidResult.Id = at.Id;
                            typeToAidResult.ProductNumber = String.Format("{0:00}.{1:00}.{2:00}.{3}", ag.Number, asg.Location.Number, asg.Number, at.Number);
                            typeToAidResult.ProductTypeName = at.Name;
                            typeToAidResult.FormattingOptions.Bold = true;

                            results.Add(at.Id, typeToAidResult);
                        }

                        foreach (AidProduct ap in at.Products)
                        {
                            AidResult productAidResult = new AidResult();
                            productAidResult.Id = ap.Id;
                            productAidResult.ProducerName = ap.Manufacturer;
                            productAidResult.ProductName = ap.Name;
                            productAidResult.ProductNumber = String.Format("{0:00}.{1:00}.{2:00}.{3} {4:000}", ag.Number, asg.Location.Number, asg.Number, at.Number, ap.Number);
                            productAidResult.ProductTypeName = at.Name;

                            // SortedList.Add throws ArgumentException if this Id is already a key,
                            // for example a product seen twice or sharing an Id with a type.
                            results.Add(productAidResult.Id, productAidResult);
                        }
                    }
                }
            }

            AidResult[] searchResult = new AidResult[results.Count];
            results.Values.CopyTo(searchResult, 0);
            return searchResult;
        }

        /// <summary>
        /// Keeps the non-null rows whose Id is among the requested keys, preserving the input
        /// order. The counts stored as values are ignored, and a null argument yields an empty
        /// array.
        /// </summary>
        internal static AidResult[] GettingOnlyExactlyRequestedItemsResolvingHierarchyStructure (this AidResult[] aidResults, SortedList<Guid, int> idsOfRequestedItems)
        {
            if ((aidResults == null) || (idsOfRequestedItems == null))
            {
                return new AidResult[0];
            }

            List<AidResult> onlyRequestedItems = new List<AidResult>();
            List<Guid> idsOfRequestedItemsAsList = new List<Guid>(idsOfRequestedItems.Keys);

            foreach (AidResult ar in aidResults)
            {
                if ((ar != null) && idsOfRequestedItemsAsList.Contains(ar.Id))
                {
                    onlyRequestedItems.Add(ar);
                }
            }

            return onlyRequestedItems.ToArray();
        }
    }
}
