namespace Dorrezo.Evlerio.Beo.Properties
{
    /// <summary>
    /// The assembly's resources under the name UltraschallScreening2 reads them by: the check
    /// texts of the Mutterpass objects.
    /// </summary>
    internal class Resources : Dorrezo.Evlerio.Beo.SR
    {
    }
}
