namespace Dorrezo.Evlerio.Services.Dmp.Core.DMP.Export
{
    using Dorrezo.Evlerio.Services.Dmp.Contract.Export;
    using Dorrezo.Common;
    using Dorrezo.Common.Collections;

    /// <summary>
    /// Represents a 'XkmCipher' execution result entry. 
    /// </summary>
    public class XkmCipherResultEntry
    {
        private DmpDocumentationContext[] m_DmpDocContexts;
        /// <summary>
        /// Key is the file name and Value the text content, which is converted to bytes when the
        /// files are sorted into bundles.
        /// </summary>
        private XmlSerializableKeyValuePair<string, string> m_ConcomitantFile = new XmlSerializableKeyValuePair<string, string>();
        private DictionaryWrapper<string, byte[]> m_FileList = new DictionaryWrapper<string, byte[]>();

        /// <summary>
        /// Initializes a new instance of the <see cref="XkmCipherResultEntry"/> class.
        /// </summary>
        public XkmCipherResultEntry()
        {
            // Starts with an empty file list so Files can be added to at once. A sorted entry with
            // no files adds no bundle and drops its accompanying file.
            this.m_FileList.DictionaryList = new System.Collections.Generic.List<XmlSerializableKeyValuePair<string, byte[]>>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="XkmCipherResultEntry"/> class.
        /// </summary>
        /// <param name="dmpDocContexts">The DMP doc contexts.</param>
        public XkmCipherResultEntry(DmpDocumentationContext[] dmpDocContexts) : this()
        {
            // A null array is rejected here. The parameterless constructor leaves DmpDocContexts
            // null, and sorting such an entry fails when the first context is read.
            Guard.ArgumentNotNull(dmpDocContexts, "dmpDocContexts");
            this.m_DmpDocContexts = dmpDocContexts;
        }

        /// <summary>
        /// Gets or sets the concomitand file.
        /// </summary>
        /// <value>The concomitand file.</value>
        public XmlSerializableKeyValuePair<string, string> ConcomitandFile
        {
            get
            {
                return this.m_ConcomitantFile;
            }

            set
            {
                this.m_ConcomitantFile = value;
            }
        }

        /// <summary>
        /// Gets or sets the DMP doc contexts.
        /// </summary>
        /// <value>The DMP doc contexts.</value>
        public DmpDocumentationContext[] DmpDocContexts
        {
            get
            {
                return this.m_DmpDocContexts;
            }

            set
            {
                this.m_DmpDocContexts = value;
            }
        }

        /// <summary>
        /// Gets or sets the files.
        /// </summary>
        /// <value>The files.</value>
        public DictionaryWrapper<string, byte[]> Files
        {
            get
            {
                return this.m_FileList;
            }

            set
            {
                this.m_FileList = value;
            }
        }
    }
}
