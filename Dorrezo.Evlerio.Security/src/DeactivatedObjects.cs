/*
 * Static lookups that scan the registries in World.Instance for users, cost centres, annexes and
 * care providers flagged as deactivated within one organisation. Each returns a new array in the
 * registry's enumeration order, empty when nothing matches, and objects without an organisation
 * are skipped.
 */
using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Security
{

    [Serializable()]
    public class DeactivatedObjects
    {
        /// <summary>
        /// The Organisation null check comes first because reading its ID would otherwise throw
        /// NullReferenceException.
        /// </summary>
        public static User[] GetDeactivatedUserFromOrg(Int64 organisationID)
        {
            List<User> vals = new List<User>();

            foreach (User userObj in World.Instance._AllUser.Values)
            {
               if(userObj.Organisation != null)
                    if ((userObj.Organisation.ID == organisationID) && (userObj.IsDeactivated == true))  vals.Add(userObj);
            }

            return vals.ToArray();
        }

        /// <summary>
        /// Same filter as the user lookup, over _AllCostCenter.
        /// </summary>
        public static CostCenter[] GetDeactivatedCostCenterFromOrg(Int64 organisationID)
        {
            List<CostCenter> vals = new List<CostCenter>();

            foreach (CostCenter costCenterObj in World.Instance._AllCostCenter.Values)
            {
                if (costCenterObj.Organisation != null)
                    if ((costCenterObj.Organisation.ID == organisationID) && (costCenterObj.IsDeactivated == true)) vals.Add(costCenterObj);
            }

            return vals.ToArray();
        }

        /// <summary>
        /// Same filter over _AllCostCenterAnnexes.
        /// </summary>
        public static CostCenterAnnex[] GetDeactivatedCostCenterAnnexFromOrg(Int64 organisationID)
        {
            List<CostCenterAnnex> vals = new List<CostCenterAnnex>();

            foreach (CostCenterAnnex costCenterAnnexObj in World.Instance._AllCostCenterAnnexes.Values)
            {
                if (costCenterAnnexObj.Organisation != null)
                    if ((costCenterAnnexObj.Organisation.ID == organisationID) && (costCenterAnnexObj.IsDeactivated == true)) vals.Add(costCenterAnnexObj);
            }

            return vals.ToArray();
        }

        /// <summary>
        /// Same filter over _AllCareProvider.
        /// </summary>
        public static CareProvider[] GetDeactivatedCareProviderFromOrg(Int64 organisationID)
        {
            List<CareProvider> vals = new List<CareProvider>();

            foreach (CareProvider careProviderObj in World.Instance._AllCareProvider.Values)
            {
                if (careProviderObj.Organisation != null)
                    if ((careProviderObj.Organisation.ID == organisationID) && (careProviderObj.IsDeactivated == true)) vals.Add(careProviderObj);
            }

            return vals.ToArray();
        }
    }
}
