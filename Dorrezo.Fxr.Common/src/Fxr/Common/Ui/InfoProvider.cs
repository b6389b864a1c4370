/*
 * Shows validation messages on WinForms controls through the ErrorProvider it is given.
 */
using System.Windows.Forms;

namespace Dorrezo.Fxr.Common.Ui
{
    public class InfoProvider : IInfoProvider
    {
        private readonly ErrorProvider _ErrorProvider;

        public InfoProvider(ErrorProvider errorProvider)
        {
            _ErrorProvider = errorProvider;
        }

        public void ClearErrors()
        {
            _ErrorProvider.Clear();
        }

        public void SetError(IViewElement element, string errorMessage)
        {
            // The element must be a ControlAdapter, otherwise the cast throws
            // InvalidCastException.
            _ErrorProvider.SetError((Control)(ControlAdapter) element, errorMessage);
        }
    }
}
