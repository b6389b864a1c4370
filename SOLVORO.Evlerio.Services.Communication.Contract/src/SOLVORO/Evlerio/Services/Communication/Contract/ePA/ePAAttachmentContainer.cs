using System;

namespace SOLVORO.Evlerio.Services.Communication.Contract.ePA
{
    /// <summary>
    /// Datei eines ePA-Eintrags mit ihren Metadaten
    /// </summary>
    public class ePAAttachmentContainer
    {
        /// <summary>
        /// Kennung des Dokuments in der Akte
        /// </summary>
        public string Identifier { get; set; }
        /// <summary>
        /// Repository, in dem das Dokument liegt
        /// </summary>
        public string RepositoryIdentifier { get; set; }
        /// <summary>
        /// Titel
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// MIME-Typ
        /// </summary>
        public string ContentType { get; set; }
        /// <summary>
        /// Sprache (z.B. de-DE)
        /// </summary>
        public string Language { get; set; }
        /// <summary>
        /// Dateiname
        /// </summary>
        public string FileName { get; set; }
        /// <summary>
        /// Dateiendung
        /// </summary>
        public string FileExtension { get; set; }
        /// <summary>
        /// Inhalt
        /// </summary>
        public byte[] FileContent { get; set; }
        /// <summary>
        /// Größe in Bytes
        /// </summary>
        public long Size { get; set; }
        /// <summary>
        /// Prüfsumme
        /// </summary>
        public string Hash { get; set; }
        /// <summary>
        /// Erstellt am
        /// </summary>
        public DateTime? Creation { get; set; }
        /// <summary>
        /// Adresse des Dokuments
        /// </summary>
        public string Url { get; set; }
        /// <summary>
        /// Formatcode (Code, Codesystem, Anzeigetext)
        /// </summary>
        public string Format_Code { get; set; }
        public string Format_System { get; set; }
        public string Format_Display { get; set; }
    }
}
