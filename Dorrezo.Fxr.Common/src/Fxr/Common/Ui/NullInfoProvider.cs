/*
 * An IInfoProvider whose calls do nothing; ValidatingPresenter uses it when no provider is given.
 */
namespace Dorrezo.Fxr.Common.Ui
{
    public class NullInfoProvider : IInfoProvider
    {
        public void ClearErrors()
        {
        }

        public void SetError(IViewElement element, string errorMessage)
        {
        }
    }
}
