namespace Dorrezo.Evlerio.Services.Communication.Telematics.Credentials
{
    /// <summary>
    /// The card specification codes the SDK reports for a read card. -1 (undefined), 0 (KVK) and
    /// 1 (eGK) are the codes Dorrezo.Communication's mapping reads; the later ones are numbered on.
    /// </summary>
    public enum CardSpecification
    {
        undefined = -1,
        KVK = 0,
        eGK = 1,
        GVG = 2,
        G2gGVG = 3,
        ELGK = 4
    }
}
