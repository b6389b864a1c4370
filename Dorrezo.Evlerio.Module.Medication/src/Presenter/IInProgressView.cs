/*
 * Lets a caller start and stop an in-progress verification display on a view.
 */
namespace Dorrezo.Evlerio.Module.Medication.Presenter
{
    internal interface IInProgressView
    {
        void StartInProgressVerification();
        void StopInProgressVerification();
    }
}
