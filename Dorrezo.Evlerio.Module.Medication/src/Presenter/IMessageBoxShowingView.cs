/*
 * Lets a caller switch off message boxes on a view through a write-only flag.
 */
namespace Dorrezo.Evlerio.Module.Medication.Presenter
{
    internal interface IMessageBoxShowingView
    {
        bool SuppressMessages { set; }
    }
}
