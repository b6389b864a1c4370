using System;
using System.Text;

namespace Dorrezo.Evlerio.Module.GDT
{
    /// <summary>
    /// Hilfsfunktionen für die Ausnahmebehandlung
    /// </summary>
    public class ExceptionUtils
    {
        #region ThrowException verschiedene überladungen

        /// <summary>
        /// Wirft eine neue Evlerio-GDT-Exception.
        /// Die Nachricht wird aus den Ressourcen zur ExceptionID ermittelt.
        /// </summary>
        /// <param name="aExceptionId">Grund der Ausnahme</param>
        public static void ThrowException(GdtException aExceptionId)
        {
            // The cast picks the Exception overload, so the message comes from the resources for
            // this ID instead of being null.
            ThrowException(aExceptionId, (Exception)null);
        }

        /// <summary>
        /// Wirft neue Evlerio-GDT-Exception.
        /// Inhalt der Ausnahme ist lediglich ein String und in den Exception-Data
        /// hinterlegte spezifische Eigenschaften:
        ///   "ID" - ExceptionID
        /// </summary>
        /// <param name="aExceptionId">Grund der Ausnahme</param>
        /// <param name="aMessage">Nachricht im Bereich der Ausnahme</param>
        public static void ThrowException(GdtException aExceptionId, string aMessage)
        {
            Exception ex = new GdtProcessingException(aMessage);
            // Catch sites read the reason from Data["ID"] as an int, not from the exception type,
            // which is the same for every reason.
            ex.Data.Add("ID", (int)aExceptionId);
            throw ex;
        }

        /// <summary>
        /// Wirft neue Evlerio-GDT-Exception.
        /// Inhalt der Ausnahme ist lediglich ein String und in den Exception-Data
        /// hinterlegte spezifische Eigenschaften:
        ///   "ID" - ExceptionID
        /// </summary>
        /// <param name="aExceptionId">Grund der Ausnahme</param>
        /// <param name="aMessage">Nachricht im Bereich der Ausnahme</param>
        /// <param name="aInnerException">Ursprüngliche Ausnahme</param>
        public static void ThrowException(GdtException aExceptionId, string aMessage, Exception aInnerException)
        {
            Exception ex = new GdtProcessingException(aMessage, aInnerException);
            ex.Data.Add("ID", (int)aExceptionId);
            throw ex;
        }

        /// <summary>
        /// Wirft neue Evlerio-GDT-Exception mit der zur ExceptionID gehörenden Nachricht.
        /// In den Exception-Data hinterlegte spezifische Eigenschaften:
        ///   "ID" - ExceptionID
        /// </summary>
        /// <param name="aExceptionId">Grund der Ausnahme</param>
        /// <param name="aInnerException">Ursprüngliche Ausnahme</param>
        public static void ThrowException(GdtException aExceptionId, Exception aInnerException)
        {
            // If the resources hold no text for this ID, the message is null and the exception
            // falls back to the default Exception text.
            string msg = GetMessageString(aExceptionId);
            ThrowException(aExceptionId, msg, aInnerException);
        }

        /// <summary>
        /// Fragt den Text ab, der zu einer bestimmten GdtException-ID gehört
        /// </summary>
        public static string GetMessageString(GdtException aExceptionId)
        {
            // The resource key is the enum member name, so renaming a GdtException member needs a
            // matching resource entry.
            return SR.ResourceManager.GetString(aExceptionId.ToString());

        }
        #endregion ThrowException verschiedene überladungen

    }
}
