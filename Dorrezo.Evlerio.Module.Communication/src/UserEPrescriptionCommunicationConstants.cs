/*
 * Entry names for per-user e-prescription settings below "/Communication/EPrescription/".
 */
using System;

namespace Dorrezo.Evlerio.Module.Communication
{
    public sealed class UserEPrescriptionCommunicationConstants
    {
        /// <summary>
        /// PropertyDirectory für E-Rezept-Konstanten (ScanToken)
        /// </summary>
        public const String PropertyCommunicationEPrescriptionPath                         = "/Communication/EPrescription/";
        public const String PropertyCommunicationEPrescriptionSaveXml                      = "SaveXml";
        /// <summary>
        /// The constant name and the stored key differ: AvailableFunctions is kept as "Functions",
        /// so a lookup by literal text must use the shorter form.
        /// </summary>
        public const String PropertyCommunicationEPrescriptionAvailableFunctions           = "Functions";
        public const String PropertyCommunicationEPrescriptionSignPrescription             = "SignPrescription";
    }


}
