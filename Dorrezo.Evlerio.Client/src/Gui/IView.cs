namespace Dorrezo.Evlerio.Gui
{
    /// <summary>
    /// Main View interface.
    /// </summary>
    public interface IView
    {
        /// <summary>
        /// Provides feedback informing the user of any errors that 
        /// occurs during the communication using the ViewModel.
        /// </summary>
        IInfoProvider InfoProvider { get; }

        /// <summary>
        /// Closes the component.
        /// </summary>
        void Close();
    }
}
