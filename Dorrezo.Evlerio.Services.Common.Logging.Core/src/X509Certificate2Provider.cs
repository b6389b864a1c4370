using System;
using System.IO;
using System.Security.Cryptography.X509Certificates;

namespace Dorrezo.Evlerio.Services.Common.Logging.Core
{
    internal static class X509Certificate2Provider
    {
        /// <summary>
        /// Loaded once per process in the static constructor; a load failure makes every later use
        /// throw TypeInitializationException.
        /// </summary>
        private static readonly X509Certificate2 _DorrezoLogCertificate;

        static X509Certificate2Provider()
        {
            _DorrezoLogCertificate = CreateDorrezoLogCertificate();
        }

        private static X509Certificate2 CreateDorrezoLogCertificate()
        {
            // Wir wollen den Evlerio Core nicht auseinanderreisen, weder beim Namespace noch Projekt, also holen
            // wir das Zertifikat aus dem nicht public Register (SR.DORREZOLog). Das SR-Namespace kann natuerlich technisch aufrecht 
            // erhalten bleiben.
            // Um die schon vorhandene Funktion nutzen zu koennen, wird temporaere das Zertifikat physisch abgelegt, 
            // das X509Certificate2 erzeugt und dann wieder geloescht!

            string fileName = GetTempFileName();
            try
            {
                // The certificate is written to disk only because the X509Certificate2 constructor
                // used here takes a file path.
                File.WriteAllBytes(fileName, SR.DORREZOLog);
                // The constructor reads the file completely, so deleting it afterwards leaves the
                // certificate usable.
                return new X509Certificate2(fileName);
            }
            finally
            {
                // das Zertifikat wegwaerfen.
                File.Delete(fileName);
            }
        }

        private static string GetTempPath()
        {
            return Path.GetTempPath();
        }

        private static string GetTempFileName()
        {
            // The file name comes from the current tick count, e.g. 636000000000000000.tmp in the
            // user's temp folder.
            return Path.Combine(GetTempPath(), DateTime.Now.Ticks + ".tmp");
        }

        internal static X509Certificate2 GetDorrezoLogCertificate()
        {
            return _DorrezoLogCertificate;
        }
    }
}
