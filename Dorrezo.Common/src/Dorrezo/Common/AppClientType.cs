namespace Dorrezo.Common
{
    /// <summary>
    /// The kind of client a licence key is for; AppClientTypeConverter reads it from the key and
    /// the feature provider decides by it which functions a client has.
    /// </summary>
    public enum AppClientType
    {
        Undefined,
        DEMO,
        Demo,
        Comm,
        Ivc,
        Pnp,
        Praxis4MoreHA,
        Praxis4MoreIV,
        Praxis4MorePNP,
        P4MHzv,
        P4MPnp,
        P4mLight,
        PCD,
        Pcd,
        Pvs,
        GKV,
        Ambulant,
        Insured,
        Mobile,
        Tablet,
        Home,
        Portable,
        PORTABLE_NPPC,
        PMS_FOR_COMMUNITY,
        COMMUNITY_CARE_GIRNE,
        COMMUNITY_CARE_HAEV,
        ISSUE_VIEWER,
        Viewer,
        InternetViewer,
        SOLVOROOne,
        WELDELOR,
        Weldelor,
        Evlerio,
        ADT,
        AdHoc,
        COGNITOSERVER,
        DOCUMENTATION,
        NOTES,
        LilyWin,
        LilyMac,
        LilyMobile,

        // The names AppClientTypeConverter gives a licence key's client type, for the types the
        // feature provider lists functions and contracts by.
        P4M = PMS_FOR_COMMUNITY,
        PNP = PORTABLE_NPPC,
        IV = ISSUE_VIEWER,
        CommHaev = COMMUNITY_CARE_HAEV
    }
}
