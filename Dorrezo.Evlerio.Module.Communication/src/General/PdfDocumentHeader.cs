/*
 * Holds five text fields of PDF document metadata: author, creator, keywords, subject and title.
 * Each property reads and writes its own backing field with no checks, so a value starts as null
 * and any string, including null or empty, is kept exactly as assigned.
 */
namespace Dorrezo.Evlerio.Module.Communication.General
{
    /// <summary>
    /// Header-Ausgabe für PDF-Dokumente.
    /// </summary>
    public class PdfDocumentHeader
    {
        /// <summary>
        /// The backing fields are only touched through the matching properties below, and no
        /// property depends on another.
        /// </summary>
        private string _Author;
        private string _Creator;
        private string _Keywords;
        private string _Subject;
        private string _Title;

        /// <summary>
        /// Autor
        /// </summary>
        public string Author
        {
            get { return _Author; }
            set { _Author = value; }
        }
        /// <summary>
        /// Ersteller
        /// </summary>
        public string Creator
        {
            get { return _Creator; }
            set { _Creator = value; }
        }
        /// <summary>
        /// Stichworte.
        /// </summary>
        public string Keywords
        {
            get { return _Keywords; }
            set { _Keywords = value; }
        }

        /// <summary>
        /// Betreff
        /// </summary>
        public string Subject
        {
            get { return _Subject; }
            set { _Subject = value; }
        }
        /// <summary>
        /// Titel
        /// </summary>
        public string Title
        {
            get { return _Title; }
            set { _Title = value; }
        }
    }
}
