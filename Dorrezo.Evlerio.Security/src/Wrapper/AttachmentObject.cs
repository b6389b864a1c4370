using System;
using System.Diagnostics;

namespace Dorrezo.Evlerio.Security.Wrapper
{
    /// <summary>
    /// Represents an attachment object entity.
    /// </summary>
    [Serializable]
    [DebuggerDisplay("AttachmentFile -> ID: {Id}, Title: {Title}, AOType: {AOType}, FileName: {FileName}, Link: {Link}, Text: {Text}")]
    public class AttachmentObject : AttachmentBaseInfo
    {
        #region public properties

        /// <summary>
        /// Gets file name of the attachment.
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// Gets the link.
        /// </summary>
        public string Link { get; set; }

        /// <summary>
        /// Gets the text.
        /// </summary>
        public string Text { get; set; }
        #endregion

        #region constructors

        /// <summary>
        /// Initializes a new instance of this class.
        /// </summary>
        public AttachmentObject()
        {
        }

        #endregion
    }
}
