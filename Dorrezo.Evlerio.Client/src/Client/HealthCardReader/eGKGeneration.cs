namespace Dorrezo.Evlerio.Client.HealthCardReader
{
    /// <summary>
    /// G0_or_older = 0 makes an uninitialised value mean the oldest generation, not unknown.
    /// </summary>
    public enum eGKGeneration
    {
        G0_or_older = 0,
        G1TestCard,
        G1,
        G1plus,
        G2,
        unknown,
        eGK_PKV,
        // Joker cards (a KVK in the eGK format, printed or not), which the patient module's card
        // reading maps to its joker card type.
        KVK_joker_bedruckt_auf_EGK_Format,
        KVK_joker_unbedruckt_auf_EGK_Format
    }
}
