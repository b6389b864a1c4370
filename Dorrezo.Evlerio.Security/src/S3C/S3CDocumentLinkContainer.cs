using System;

namespace Dorrezo.Evlerio.Security.S3C
{
    /// <summary>
    /// Base of the S3C document containers: the document link with which the contained document is linked.
    /// </summary>
    [Serializable]
    public partial class S3CDocumentLinkContainer
    {
        public S3CDocumentLinkContainer()
        {
        }

        public S3CDocumentLinkContainer(dokument_verweis_typ documentLink)
        {
            DocumentLink = documentLink;
        }

        public dokument_verweis_typ DocumentLink { get; set; }
    }
}
