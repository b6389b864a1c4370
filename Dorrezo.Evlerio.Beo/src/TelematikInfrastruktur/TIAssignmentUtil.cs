using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.TelematikInfrastruktur
{
    /// <summary>
    /// Picks the connector assignment (workstation, user, care provider, cost center) that fits a
    /// request best.
    /// </summary>
    public static class TIAssignmentUtil
    {
        /// <summary>
        /// An assignment fits when each of its set values (workstation name, ids above 0) equals the
        /// requested one; a requested id of 0 or less asks for any. Of the fitting ones, the one
        /// with most matching values wins (workstation before user before care provider before
        /// cost center); null when none fits.
        /// </summary>
        public static TIAssignment GetBestSuitedAssignment(string workstationName, long userID, long careProviderID, long costCenterID, List<TIAssignment> assignments)
        {
            TIAssignment best = null;
            int bestScore = -1;
            if (assignments == null)
            {
                return null;
            }
            foreach (TIAssignment assignment in assignments)
            {
                if (assignment == null)
                {
                    continue;
                }
                int score = 0;
                if (!string.IsNullOrEmpty(assignment.WorkstationName))
                {
                    if (!string.Equals(assignment.WorkstationName, workstationName, StringComparison.OrdinalIgnoreCase))
                        continue;
                    score += 8;
                }
                if (!Fits(assignment.UserID, userID, 4, ref score) || !Fits(assignment.CareProviderID, careProviderID, 2, ref score) || !Fits(assignment.CostCenterID, costCenterID, 1, ref score))
                {
                    continue;
                }
                if (score > bestScore)
                {
                    best = assignment;
                    bestScore = score;
                }
            }
            return best;
        }

        private static bool Fits(long assigned, long requested, int weight, ref int score)
        {
            if (assigned <= 0 || requested <= 0)
            {
                return true;
            }
            if (assigned != requested)
            {
                return false;
            }
            score += weight;
            return true;
        }
    }
}
