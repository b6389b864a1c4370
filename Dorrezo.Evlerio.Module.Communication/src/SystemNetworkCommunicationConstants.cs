/*
 * Proxy setting names under a path that, unlike the user-scope paths, begins with "/System/"; one
 * entry switches the proxy on, others give its host, port and credentials.
 */
using System;

namespace Dorrezo.Evlerio.Module.Communication
{
    public sealed class SystemNetworkCommunicationConstants
    {

        /// <summary>
        /// PropertyDirectory für Netzwerk-Konstanten (LifeSensorToken)
        /// </summary>
        public const String PropertyCommunicationNetworkProxyPath               = "/System/Communication/Network/Proxy/";
        public const String PropertyCommunicationNetworkProxyUse                = "Use";
        public const String PropertyCommunicationNetworkProxyHost               = "Host";
        public const String PropertyCommunicationNetworkProxyPort               = "Port";
        /// <summary>
        /// Only the entry names for the credentials are held here, never their values.
        /// </summary>
        public const String PropertyCommunicationNetworkProxyAuthRequired       = "AuthRequired";
        public const String PropertyCommunicationNetworkProxyAuthUser           = "AuthUser";
        public const String PropertyCommunicationNetworkProxyAuthPassword       = "AuthPassword";
    }
}
