/*
 * Base query that fetches aid catalog data for the Guid keys a subclass supplies through
 * GetIdsOfAidsToRequest. Execute first runs the BeforeExecute hook, so subclasses can load their
 * ids, and then checks that at least one id exists. It then sends two catalog requests with the
 * same ids, one filtering types and one filtering products. MergeResponses combines them into one
 * group, subgroup and type tree. With no ids it returns an empty response without calling the aid
 * service.
 */
using Dorrezo.Evlerio.Services.Catalogs.Contract.Aid;
using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Module.Aid.Model
{
    internal abstract class AidsQueryByAidIds : Query
    {
        internal abstract SortedList<Guid, int> GetIdsOfAidsToRequest ();

        /// <summary>
        /// BeforeExecute must come first because the id check and both requests read
        /// GetIdsOfAidsToRequest, which derived queries fill in that hook.
        /// </summary>
        internal GetAidsByFilterResponse Execute ()
        {
            BeforeExecute();

            return IsAnyAidIdAvailableForRequest()
                ? ExecuteForAnyAvailableAidIdAvailable()
                : ExecuteForNoAidIdAvailable();
        }

        private GetAidsByFilterResponse ExecuteForAnyAvailableAidIdAvailable ()
        {
            var aidTypes = RequestAidTypes();
            var aidProducts = RequestAidProducts();

            return MergeResponses(aidTypes, aidProducts);
        }

        /// <summary>
        /// Merges into the group objects of the types response, which comes first, replacing their
        /// SubGroups, Types and Products arrays in place. Both responses must have non-null
        /// AidGroups and SubGroups. Every subgroup's GroupId and every type's SubGroupId must
        /// resolve to an entry in allGroups, because Find returns null otherwise and the next
        /// dereference throws.
        /// </summary>
        private GetAidsByFilterResponse MergeResponses (GetAidsByFilterResponse aidTypes, GetAidsByFilterResponse aidProducts)
        {
            List<AidProductType> allTypes = new List<AidProductType>();
            allTypes.AddRange(aidTypes.GetAllAidTypes());
            allTypes.AddRange(aidProducts.GetAllAidTypes());

            List<AidGroup> aidGroups = new List<AidGroup>();
            aidGroups.AddRange(aidTypes.AidGroups);
            aidGroups.AddRange(aidProducts.AidGroups);

            List<AidSubGroup> subGroups = new List<AidSubGroup>();

            foreach (AidGroup ag in aidTypes.AidGroups)
            {
                subGroups.AddRange(ag.SubGroups);
            }

            foreach (AidGroup ag in aidProducts.AidGroups)
            {
                subGroups.AddRange(ag.SubGroups);
            }

            List<AidGroup> allGroups = new List<AidGroup>();

            // Deduplicates groups by Id and keeps the first instance, which is taken from the
            // types response whenever both responses contain that group.
            foreach (AidGroup group in aidGroups)
            {
                if (!allGroups.Exists(delegate (AidGroup x)
                    {
                        return x.Id == group.Id;
                    }
                ))
                {
                    allGroups.Add(group);
                }
            }

            // Attaches each subgroup to its group unless a subgroup with the same Id is already
            // there. Subgroups already owned by a kept group match themselves and change nothing.
            foreach (AidSubGroup subGroup in subGroups)
            {
                AidGroup matchingGroup = allGroups.Find(delegate (AidGroup x)
                {
                    return x.Id == subGroup.GroupId;
                }
                );

                List<AidSubGroup> matchingGroupSubGroups = new List<AidSubGroup>(matchingGroup.SubGroups);

                if (!matchingGroupSubGroups.Exists(delegate (AidSubGroup x)
                {
                    return x.Id == subGroup.Id;
                }
                ))
                {
                    matchingGroupSubGroups.Add(subGroup);
                    matchingGroup.SubGroups = matchingGroupSubGroups.ToArray();
                }
            }

            // Locates the group holding a subgroup with the type's SubGroupId, then that subgroup.
            // A new type is appended; for a known type, only its missing products are added.
            foreach (AidProductType type in allTypes)
            {
                AidSubGroup matchingSubGroup = new List<AidSubGroup>(allGroups.Find(delegate (AidGroup x)
                {
                    return new List<AidSubGroup>(x.SubGroups).Exists(delegate (AidSubGroup y)
                    {
                        return y.Id == type.SubGroupId;
                    }
                    );
                }
                ).SubGroups).Find(delegate (AidSubGroup y)
                {
                    return y.Id == type.SubGroupId;
                }
                );

                List<AidProductType> matchingSubGroupTypes = new List<AidProductType>(matchingSubGroup.Types);

                if (!matchingSubGroupTypes.Exists(delegate (AidProductType x)
                {
                    return x.Id == type.Id;
                }
                ))
                {
                    matchingSubGroupTypes.Add(type);
                    matchingSubGroup.Types = matchingSubGroupTypes.ToArray();
                }
                else
                {
                    // Suppose type T from the types response holds products A and B, and the
                    // products response returns T again with B and C. Only C is appended, giving
                    // A, B, C on the kept instance.
                    AidProductType matchingMasterType = matchingSubGroupTypes.Find(delegate (AidProductType x)
                    {
                        return x.Id == type.Id;
                    }
                    );

                    List<AidProduct> matchingMasterTypeProducts = new List<AidProduct>(matchingMasterType.Products);

                    foreach (AidProduct prod in type.Products)
                    {
                        if (!matchingMasterTypeProducts.Exists(delegate (AidProduct x)
                        {
                            return x.Id == prod.Id;
                        }
                        ))
                        {
                            matchingMasterTypeProducts.Add(prod);
                            matchingMasterType.Products = matchingMasterTypeProducts.ToArray();
                        }
                    }
                }
            }

            return new GetAidsByFilterResponse
            {
                AidGroups = allGroups.ToArray()
            };
        }

        private GetAidsByFilterResponse ExecuteForNoAidIdAvailable ()
        {
            return new GetAidsByFilterResponse();
        }

        /// <summary>
        /// Clearing the product items leaves this request filtered by type ids alone, while the
        /// types section still carries the requested ids.
        /// </summary>
        private GetAidsByFilterResponse RequestAidTypes ()
        {
            GetAidsByFilterRequest request = CreateAidServiceRequest();
            request.Filter.Products.Items = new AidFilterItem[] { };

            return GetAidService().GetAidsByFilter(request);
        }

        /// <summary>
        /// The mirror of RequestAidTypes: the type items are cleared, so the same ids are sent as
        /// product ids only.
        /// </summary>
        private GetAidsByFilterResponse RequestAidProducts ()
        {
            GetAidsByFilterRequest request = CreateAidServiceRequest();
            request.Filter.Types.Items = new AidFilterItem[] { };

            return GetAidService().GetAidsByFilter(request);
        }

        protected virtual void BeforeExecute ()
        {
        }

        private GetAidsByFilterRequest CreateAidServiceRequest ()
        {
            return new GetAidsByFilterRequest()
            {
                Filter = CreateAidServiceRequestFilter()
            };
        }

        private AidFilter CreateAidServiceRequestFilter ()
        {
            return new AidFilter()
            {
                Groups = CreateAidServiceRequestGroupsSection(),
                Locations = CreateAidServiceRequestLocationsSection(),
                Manufacturers = CreateAidServiceRequestManufacturersSection(),
                ProductNumbers = CreateAidServiceRequestProductNumbersSection(),
                Products = CreateAidServiceRequestProductsSection(),
                SubGroups = CreateAidServiceRequestSubGroupsSection(),
                Types = CreateAidServiceRequestTypesSection()
            };
        }

        private AidFilterSection CreateAidServiceRequestGroupsSection ()
        {
            return new AidFilterSection()
            {
                Requested = true
            };
        }

        private AidFilterSection CreateAidServiceRequestLocationsSection ()
        {
            return new AidFilterSection()
            {
                Requested = true
            };
        }

        private AidFilterSection CreateAidServiceRequestManufacturersSection ()
        {
            return new AidFilterSection()
            {
                Requested = true
            };
        }

        private AidFilterSection CreateAidServiceRequestProductNumbersSection ()
        {
            return new AidFilterSection()
            {
                Requested = true
            };
        }

        /// <summary>
        /// This section and the types section each call GetIdsOfAidsToRequest and put the same ids
        /// in both. The two Request methods then empty one of them.
        /// </summary>
        private AidFilterSection CreateAidServiceRequestProductsSection ()
        {
            return new AidFilterSection()
            {
                Items = GetIdsOfAidsToRequest().ConvertToAidFilterIdems(),
                Requested = true
            };
        }

        private AidFilterSection CreateAidServiceRequestSubGroupsSection ()
        {
            return new AidFilterSection()
            {
                Requested = true
            };
        }

        private AidFilterSection CreateAidServiceRequestTypesSection ()
        {
            return new AidFilterSection()
            {
                Items = GetIdsOfAidsToRequest().ConvertToAidFilterIdems(),
                Requested = true
            };
        }

        /// <summary>
        /// False for a null or empty list, so the caller returns an empty response instead of
        /// querying.
        /// </summary>
        private bool IsAnyAidIdAvailableForRequest ()
        {
            SortedList<Guid, int> idsOfAidsToRequest = GetIdsOfAidsToRequest();

            if ((idsOfAidsToRequest == null) || (idsOfAidsToRequest.Count < 1))
            {
                return false;
            }

            return true;
        }
    }
}
