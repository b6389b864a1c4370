/*
 * Plain value record of a user, a cost centre and five access flags; Default has ids 0 and every
 * flag false.
 */
using System;

namespace Dorrezo.Evlerio.Security
{
    [Serializable()]
    public struct CostCenterUserRelationData
    {
        public Int64 UserID;
        public Int64 CostCenterID;
        public bool ZugriffGesetzlich;
        public bool ZugriffPrivat;
        public bool ZugriffIGEL;
        public bool ZugriffBG;
        public bool ZugriffIV;
        public static CostCenterUserRelationData Default
        {
            get { return new CostCenterUserRelationData(); }
        }
    }
}
