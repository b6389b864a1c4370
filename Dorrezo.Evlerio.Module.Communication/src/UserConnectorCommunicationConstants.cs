/*
 * Per-user connector setting names that share the "/Communication/Connector/" directory with the
 * system-scope connector class, plus a default for the viewer address.
 */
using System;

namespace Dorrezo.Evlerio.Module.Communication
{
    public sealed class UserConnectorCommunicationConstants
    {
        /// <summary>
        /// PropertyDirectory für Connectorkonstanten 
        /// </summary>
        public const String PropertyCommunicationConnectorPath                              = "/Communication/Connector/";
        public const String PropertyCommunicationConnectorWorkplaceID                       = "WorkplaceID";

        public const String PropertyCommunicationConnectorTrustedViewerUrl                  = "TrustedViewerUrl";
        /// <summary>
        /// Tied to TrustedViewerUrl only through its name; nothing in this class links the two.
        /// </summary>
        public const String PropertyCommunicationConnectorTrustedViewerUrlDefault           = "https://127.0.0.1:3496/https-security-layer-request";
    }


}
