public enum PayorType
{
    /// <summary>
    /// 0 means no payer type was set.
    /// </summary>
    Undefined = 0,
    GKV = 1,//gesetzliche Krankenversicherung / stat. Krankenhaus
    PKV = 2,//private Krankenversicherung
    BG = 3,//Berufsgenossenschaft
    SEL = 4,//Selbstzahler
    SKT = 5,//Sonstige Kostenträger
    UK = 6//Unfallkasse
}
