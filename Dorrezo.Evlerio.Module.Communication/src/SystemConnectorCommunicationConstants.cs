/*
 * System-scope connector setting names: a directory path plus the entries Use and Hostname; the
 * path text is identical to the one in UserConnectorCommunicationConstants.
 */
using System;

namespace Dorrezo.Evlerio.Module.Communication
{
    public sealed class SystemConnectorCommunicationConstants
    {
        /// <summary>
        /// PropertyDirectory für Connector-Konstanten
        /// </summary>
        public const String PropertyCommunicationConnectorPath             = "/Communication/Connector/";
        public const String PropertyCommunicationConnectorUse              = "Use";
        public const String PropertyCommunicationConnectorHostname         = "Hostname";
    }
}
