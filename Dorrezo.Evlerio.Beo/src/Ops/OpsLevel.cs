namespace Dorrezo.Evlerio.Beo.Ops
{
    /// <summary>
    /// The level of an OPS code in the catalogue (stored as its number in ops_level): the
    /// three-character codes under a group, the four-character codes under them, the most
    /// specific codes (custom codes are filed there), and codes of the OPS 2000 catalogue, which
    /// have no level.
    /// </summary>
    public enum OpsLevel
    {
        OPS2000 = 0,
        ThirdLevel = 3,
        FourthLevel = 4,
        BottomLevel = 5
    }
}
