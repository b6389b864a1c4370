namespace Dorrezo.Evlerio.Beo.PatientManagement
{
    /// <summary>
    /// Kind of cost carrier a card belongs to (KVK.GetKTArt): statutory, private, other cost
    /// carrier (SKT). AllgOrtsKK is the statutory kind under the name the eAU coverage gives it;
    /// the kinds after ARGE are the older names of single statutory funds, which the card alone
    /// does not tell apart.
    /// </summary>
    public enum KostentraegerArt
    {
        Unbekannt = 0,
        GKV = 1,
        Privat = 2,
        SKT = 3,
        ARGE = 4,
        AllgOrtsKK = GKV,
        Ersatzkasse = 5,
        BetriebsKK = 6,
        InnungsKK = 7
    }
}
