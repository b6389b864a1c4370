/*
 * Declares a single Clear operation that several views share, so callers can reset them.
 */
namespace Dorrezo.Evlerio.Module.Medication.Presenter
{
    internal interface IClearableView
    {
        void Clear();
    }
}
