using System;
using System.IO;
using MimeKit;

namespace SOLVORO.Evlerio.Services.Communication.Contract {
    /// <summary>
    /// Helpers shared by the KIM and KV-Connect mail contracts.
    /// </summary>
    public static class KIM_KVC_CommonContractUtils {
        /// <summary>
        /// Reads the service type from a Dienstkennung header ("service;application;version",
        /// e.g. "Arztbrief;VHitG-Versand;V1.0"). Unknown values give Undefined.
        /// </summary>
        public static MedicalMessageServiceType ParseDienstkennung(this string dienstkennung) {
            if (string.IsNullOrWhiteSpace(dienstkennung)) {
                return MedicalMessageServiceType.Undefined;
            }
            string[] parts = dienstkennung.Split(';');
            string service = parts[0].Trim();
            string application = parts.Length > 1 ? parts[1].Trim() : string.Empty;
            bool isReceipt = Is(application, "Eingangsbestaetigung");

            switch (service.ToLowerInvariant()) {
                case "1clickabrechnung":
                    if (isReceipt) return MedicalMessageServiceType.OneClickMDN;
                    if (Is(application, "Pruefprotokoll")) return MedicalMessageServiceType.OneClick_Pruefprotokoll;
                    if (Is(application, "Rueckmeldung")) return MedicalMessageServiceType.OneClickRueckmeldung;
                    return MedicalMessageServiceType.OneClick;
                case "arztbrief":
                    if (isReceipt) return MedicalMessageServiceType.eArztbriefMDN;
                    if (Is(application, "Pruefprotokoll")) return MedicalMessageServiceType.eArztbrief_Pruefprotokoll;
                    return MedicalMessageServiceType.eArztbrief;
                case "nachricht":
                case "enachricht":
                    return isReceipt ? MedicalMessageServiceType.eNachrichtMDN : MedicalMessageServiceType.eNachricht;
                case "edmp":
                    return Is(application, "Quittung") ? MedicalMessageServiceType.eDMPQuittung : MedicalMessageServiceType.eDMP;
                case "dale-uv":
                case "daleuv":
                    return Is(application, "Quittung") ? MedicalMessageServiceType.DaleUVQuittung : MedicalMessageServiceType.DaleUV;
                case "ehks":
                    return MedicalMessageServiceType.eHKS;
                case "ekolo":
                case "ekoloskopie":
                    return MedicalMessageServiceType.eKolo;
                case "edialyse":
                case "edialysedoku":
                    return MedicalMessageServiceType.eDialyseDoku;
                case "eqsdoku":
                    return MedicalMessageServiceType.eQSDoku;
                case "labor":
                    return MedicalMessageServiceType.Labor;
                case "eau":
                    if (isReceipt) return MedicalMessageServiceType.eAUMDN;
                    if (Is(application, "Storno-Arzt")) return MedicalMessageServiceType.eAUStorno;
                    if (Is(application, "Fehlerbericht")) return MedicalMessageServiceType.eAUFehlerbericht;
                    return MedicalMessageServiceType.eAU;
                case "eeb":
                    return MedicalMessageServiceType.eErsatzbescheinigung;
                case "ets":
                case "eterminservice": {
                    // The application names the message, e.g. "ZALVINIA-Abrechnungsinformation-Anforderung"
                    // or "VCode-Anforderung-Muster6", which are the enum names without dashes.
                    string name = application.Replace("-", string.Empty);
                    MedicalMessageServiceType type;
                    if (Enum.TryParse(name, true, out type) || Enum.TryParse("TSS" + name, true, out type)) {
                        return type;
                    }
                    return MedicalMessageServiceType.eTerminservice;
                }
                case "mdn":
                    return MedicalMessageServiceType.MDN;
                case "sdn":
                    return MedicalMessageServiceType.SDN;
                default:
                    return MedicalMessageServiceType.Undefined;
            }
        }

        /// <summary>
        /// The whole MIME message (headers and body) as bytes.
        /// </summary>
        public static byte[] GetBytesFromMimeMail(this MimeMessage mail) {
            using (MemoryStream ms = new MemoryStream()) {
                mail.WriteTo(ms);
                return ms.ToArray();
            }
        }

        private static bool Is(string value, string expected) {
            return string.Equals(value, expected, StringComparison.OrdinalIgnoreCase);
        }
    }
}
