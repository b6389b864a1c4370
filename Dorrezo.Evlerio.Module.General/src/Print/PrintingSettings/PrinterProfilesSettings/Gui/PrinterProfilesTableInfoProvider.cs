using Dorrezo.Evlerio.Gui;

namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings.PrinterProfilesSettings.Gui
{
    /// <summary>
    /// Info provider for the printer profiles table. Impelements the <see cref="ILabeledInfoProvider"/> and the 
    /// <see cref="IInfoProvider"/> interfaces.
    /// </summary>
    public class PrinterProfilesTableInfoProvider : ILabeledInfoProvider
    {
        /// <summary>
        /// Keeps only the most recent error, whatever element it came from; starts out empty and
        /// ClearErrors empties it again.
        /// </summary>
        private string _ErrorMessage = "";
        #region IInfoProvider Members

        public void ClearErrors()
        {
            _ErrorMessage = "";
        }

        public void SetError(IViewElement element, string errorMessage)
        {
            _ErrorMessage = errorMessage;
        }

        public string GetError()
        {
            return _ErrorMessage;
        }

        #endregion
    }
}
