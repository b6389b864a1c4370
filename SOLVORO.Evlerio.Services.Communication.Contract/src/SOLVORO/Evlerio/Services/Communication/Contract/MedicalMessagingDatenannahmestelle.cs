using System;
using Dorrezo.Evlerio.Beo.Common;

namespace SOLVORO.Evlerio.Services.Communication.Contract
{
    /// <summary>
    /// Klasse für die Zusammenfassung der Informationen einer Datenannahmestelle
    /// </summary>
    public class MedicalMessagingDatenannahmestelle
    {
        /// <summary>
        /// Mailaddresse der E-Mail-Empfangsstelle
        /// </summary>
        public string KVConnectMailaddress { get; set; }

        /// <summary>
        /// Private Variable zum Lesen des Property KVConnectType
        /// </summary>
        private MedicalMessageServiceType _kVConnectServiceType = MedicalMessageServiceType.Undefined;

        /// <summary>
        /// Mailaddresse der E-Mail-Empfangsstelle
        /// </summary>
        public string KIMMailaddress { get; set; }

        /// <summary>
        /// Art der E-Mail-Empfangsstelle
        /// </summary>
        public MedicalMessageServiceType KVConnectType
        {
            // The backing field starts as Undefined, so until a type is set,
            // SetMailaddressToTestAddress changes nothing.
            get => _kVConnectServiceType;
            set => _kVConnectServiceType = value;
        }

        /// <summary>
        /// Version der E-Mail-Empfangsstelle
        /// </summary>
        public string ServiceVersion { get; set; }

        /// <summary>
        /// Spezifikatsflags
        /// </summary>
        public KVConnectSpezifika SpezifikaFlags { get; set; }

        /// <summary>
        /// Sollen die Daten verwendet werden oder gibt es neuere? 
        /// </summary>
        public bool IsUptoDate { get; set; }

        /// <summary>
        /// Service ist gültig von
        /// </summary>
        public DateTime? LastValidFrom { get; set; }

        /// <summary>
        /// Replace Email-Address of an existing instance to the correct Email-Address for the test enviroment.
        /// </summary>
        public void SetMailaddressToTestAddress()
        {
            // Only KVConnectMailaddress is replaced here, and KIMMailaddress is left as it is. A
            // type without a case below, Undefined included, leaves the address unchanged. Each
            // case writes a fixed value, so calling this again gives the same result.
            switch (_kVConnectServiceType)
            {
                case MedicalMessageServiceType.OneClick:
                    KVConnectMailaddress = "abrechnung.test@kv-safenet.de";
                    break;
                case MedicalMessageServiceType.eArztbrief:
                    KVConnectMailaddress = "earztbrief1_2.test@kv-safenet.de";
                    break;
                case MedicalMessageServiceType.eNachricht:
                    KVConnectMailaddress = "enachricht.test@kv-safenet.de";
                    break;
                case MedicalMessageServiceType.eDMP:
                    KVConnectMailaddress = "edmp.test@kv-safenet.de";
                    break;
                case MedicalMessageServiceType.DaleUV: // the same address as for eHKS
                case MedicalMessageServiceType.eHKS: // the same address as for DaleUV
                    KVConnectMailaddress = "dale-uv.test@kv-safenet.de";
                    break;
                case MedicalMessageServiceType.eTerminservice:
                    KVConnectMailaddress = "eTerminservice.test@kv-safenet.de";
                    break;
			}
        }
    }
}
