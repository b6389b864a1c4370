namespace Dorrezo.Evlerio.Module.HausarztPlus.LeistungSearch
{
    /// <summary>
    /// Search tag of the Leistung search input: SearchTermChanged carries it to the result control
    /// with the search term.
    /// </summary>
    public class LeistungSearchAttributes
    {
    }
}
