namespace Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest
{
    /// <summary>
    /// Diagnosis as code system, code and certainty.
    /// </summary>
    public class DiagnoseElement
    {
        /// <summary>
        /// Kodiersystem, aus dem der Diagnosecode entstammt.
        /// </summary>
        public string codeSystemName { get; set; }

        /// <summary>
        /// Diagnose-Code der DiagnoseSicherheit
        /// </summary>
        public string diagnoseCode { get; set; }

        /// <summary>
        /// Dokumentationssicherheit zur DIagnoseEintrag
        /// </summary>
        public string sicherheit { get; set; }
    }
}
