/*
 * Outcome of an import lookup; the import handler singles out only Failure.
 */
namespace Dorrezo.Evlerio.Services.Communications.Pxs.ClientModule {
    internal enum InfoStatus {
        Failure,
        NotAvailable,
        Success
    }
}
