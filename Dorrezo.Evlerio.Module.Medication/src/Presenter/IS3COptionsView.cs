using Dorrezo.Evlerio.Security.S3C;

namespace Dorrezo.Evlerio.Module.Medication.Presenter
{
    /// <summary>
    /// S3C options page (colour check, aut idem) of the medication options.
    /// </summary>
    internal interface IS3COptionsView : IS3COptionsLookup
    {
    }
}
