/*
 * Callback signature that receives a single RecordEntryCallbackArgs object instead of a sender and
 * EventArgs.
 */
namespace Dorrezo.Evlerio.Client.Services
{
    public delegate void RecordEntryCallbackDelegate(RecordEntryCallbackArgs args);
}
