/*
 * Shows validation errors through a WinForms ErrorProvider, next to the controls that failed.
 */
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Gui.WinForms
{
    public class InfoProvider : IInfoProvider
    {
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
            // The element must be a ControlAdapter, which then converts implicitly to its Control;
            // any other element throws InvalidCastException.
            _ErrorProvider.SetError((ControlAdapter)element, errorMessage);
        }

        private readonly ErrorProvider _ErrorProvider;
    }
}
