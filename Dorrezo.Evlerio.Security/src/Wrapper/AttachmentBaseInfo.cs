using System;
using System.Diagnostics;

namespace Dorrezo.Evlerio.Security.Wrapper
{
    /// <summary>
    /// Represents the attachment data entity.
    /// </summary>
    [Serializable]
    [DebuggerDisplay("AttachmentBaseInfo -> Value: {Value}, Id: {Id}, AType: {AType}")]
    public class AttachmentBaseInfo : BaseInformation
    {
        #region public properties

        /// <summary>
        /// Gets the type of the attachment object entity.
        /// </summary>
        public AttachmentObjectType AOType { get; set; }

        /// <summary>
        /// Gets or sets the title.
        /// </summary>
        public string Title { get { return this.Name; } set { this.Name = value; } }

        #endregion

        #region constructors

        /// <summary>
        /// Initializes a new instance of this class.
        /// </summary>
        public AttachmentBaseInfo()
        {
        }

        #endregion
    }
}
