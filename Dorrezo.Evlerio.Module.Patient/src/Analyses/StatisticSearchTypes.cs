namespace Dorrezo.Evlerio.Module.Patient.Analyses
{
    /// <summary>What the HzV statistic (HVGSearchStatisticView) lists.</summary>
    public enum HVGStatistic_SearchType
    {
        VEL,
        VERAH,
        eAU,
        eLetters
    }

    /// <summary>What the GKV statistic lists: chronically ill patients or remedies.</summary>
    public enum GKVStatistic_SearchType
    {
        Chronicler,
        Remedies
    }
}
