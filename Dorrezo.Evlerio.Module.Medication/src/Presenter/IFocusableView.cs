/*
 * Declares one Focus operation for views that can take input focus.
 */
namespace Dorrezo.Evlerio.Module.Medication.Presenter
{
    internal interface IFocusableView
    {
        void Focus();
    }
}
