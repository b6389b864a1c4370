namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Plugins
{
    /// <summary>
    /// Status codes a prescription's receipt is set to (SetPrescriptionStatusRequest.Type).
    /// </summary>
    internal static class ReceiptStatus
    {
        public const int None = 0;
        public const int Printed = 1;
    }
}
