namespace Dorrezo.Evlerio.Module.Medication.Search
{
    /// <summary>
    /// The result list of the DiGA search windows: the medicament result list, told apart by its
    /// type so that the presenter prescribes its packages as DiGA.
    /// </summary>
    public class DiGASearchResultsControl : MedicamentSearchResultsControl
    {
    }
}
