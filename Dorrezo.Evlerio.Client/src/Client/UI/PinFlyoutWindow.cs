using System;

namespace Dorrezo.Evlerio.Client.UI
{
    /// <summary>
    /// Keeps the flyout windows out while it lives: a dialog opened from a flyout takes the focus,
    /// which would otherwise let the flyout fly in. Disposing it lets them hide again.
    /// </summary>
    public sealed class PinFlyoutWindow : IDisposable
    {
        private bool _Disposed;

        public PinFlyoutWindow()
        {
            FlyoutWindowManager.PinCount++;
        }

        public void Dispose()
        {
            if (_Disposed)
                return;
            _Disposed = true;
            FlyoutWindowManager.PinCount--;
        }
    }
}
