namespace Dorrezo.Evlerio.Module.Medication.Search
{
    /// <summary>
    /// The details pane of the DiGA search windows: the medicament details of the selected DiGA.
    /// </summary>
    public class DiGASearchResultDetailsControl : MedicamentSearchResultDetailsControl
    {
    }
}
