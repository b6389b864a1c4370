namespace Dorrezo.Evlerio.Services.Communication.Telematics
{
    /// <summary>
    /// Class to hold header informaton for a pdf document.
    /// </summary>
    public class PdfDocumentHeader
    {
        #region Constructors

        /// <summary>
        /// Creates an empty instance of PdfDocumentHeader.
        /// </summary>
        public PdfDocumentHeader()
        {
        }
        #endregion

        #region members
        /// <summary>
        /// All values are passed straight into the PDF metadata; set every field before the maker
        /// is built.
        /// </summary>
        private string _Author;
        private string _Creator;
        private string _Keywords;
        private string _Subject;
        private string _Title;
        #endregion


        /// <summary>
        /// Document author.
        /// </summary>
        public string Author
        {
            get { return _Author; }
            set { this._Author = value; }
        }

        /// <summary>
        /// Document creator.
        /// </summary>
        public string Creator
        {
            get { return _Creator; }
            set { this._Creator = value; }
        }

        /// <summary>
        /// Document keywords.
        /// </summary>
        public string Keywords
        {
            get { return _Keywords; }
            set { this._Keywords = value; }
        }

        /// <summary>
        /// Document subject.
        /// </summary>
        public string Subject
        {
            get { return _Subject; }
            set { this._Subject = value; }
        }

        /// <summary>
        /// Document title.
        /// </summary>
        public string Title
        {
            get { return _Title; }
            set { this._Title = value; }
        }
    }
}
