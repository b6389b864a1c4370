/*
 * Delegate taking a sender and RefreshLicenseKeyCompletedEventArgs for completion handlers.
 */
namespace Dorrezo.Evlerio.Security
{
    public delegate void RefreshLicenseKeyCompletedEventHandler(object sender, RefreshLicenseKeyCompletedEventArgs e);
}
