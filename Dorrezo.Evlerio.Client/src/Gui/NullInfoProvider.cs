namespace Dorrezo.Evlerio.Gui
{
    /// <summary>
    /// Implementation of the info provider that ignores all info.
    /// Used to define base state in presenter-view relation.
    /// </summary>
    public class NullInfoProvider : IInfoProvider
    {
        #region IInfoProvider Members

        /// <summary>
        /// Clearing and setting errors do nothing, so validation still runs and focuses the first
        /// failing element but shows no message.
        /// </summary>
        public void ClearErrors() { }

        public void SetError(IViewElement element, string errorMessage) { }

        #endregion
    }
}
