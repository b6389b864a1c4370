namespace Dorrezo.Evlerio.Module.Forms.UI
{
    using System.ComponentModel;

    /// <summary>
    /// The issue date field of a receipt; it shows and prints its date like <see cref="CurrentDateTime"/>.
    /// </summary>
    [ToolboxItem(false)]
    public class Ausstellungsdatum : CurrentDateTime
    {
    }
}
