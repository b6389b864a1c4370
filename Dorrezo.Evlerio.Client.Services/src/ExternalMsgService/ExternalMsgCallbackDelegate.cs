/*
 * Callback signature that receives only the Guid of an external message, like IExternalMessage.Id.
 */
using System;

namespace Dorrezo.Evlerio.Client.Services.ExternalMsgService
{
    public delegate void ExternalMsgCallbackDelegate(Guid messageId);
}
