/*
 * Names of the BCS settings kept under one property directory: the path constant names the
 * directory and each other constant names one entry inside it.
 */
using System;

namespace Dorrezo.Evlerio.Module.Communication
{
    public sealed class SystemCommunicationBcsConstants
    {
        /// <summary>
        /// PropertyDirectory für BCS-Konstanten im Mandant
        /// </summary>
        public const String PropertyCommunicationBcsPath                                   = "/Communication/Bcs/";
        /// <summary>
        /// Entry names carry no slashes, so appending one to the path, as "/Communication/Bcs/" +
        /// "Use", gives "/Communication/Bcs/Use".
        /// </summary>
        public const String PropertyCommunicationBcsUse                                    = "Use";
        public const String PropertyCommunicationBcsTransportServerType                    = "TransportServerType";
        public const String PropertyCommunicationBcsReaderType                             = "ReaderType";
        public const String PropertyCommunicationBcsInterfaceType                          = "InterfaceType";
        public const String PropertyCommunicationBcsInterfaceCt                            = "InterfaceCt";
        public const String PropertyCommunicationBcsInterfacePort                          = "InterfacePort";
        public const String PropertyCommunicationBcsInterfaceSpeed                         = "InterfaceSpeed";
    }
}
