namespace Dorrezo.Fxr.Common.Util
{
    public class Attachment : IAttachment
    {
        private string _Filename;
        private byte[] _Content;

        #region IAttachment Members

        public string FileName
        {
            get { return _Filename; }
            set { _Filename = value; }
        }

        public static System.ComponentModel.MemberDescriptor Descriptor
        {
            get { return _Descriptor; }
        }

        public byte[] Content
        {
            get { return _Content; }
            set { _Content = value; }
        }

        #endregion

        #region Fields

        private static readonly System.ComponentModel.MemberDescriptor _Descriptor = new AttachmentMemberDescriptor();

        #endregion
    }

    /// <summary>
    /// Class to define meta information to the <see cref="Attachment"/> class.
    /// </summary>
    internal sealed class AttachmentMemberDescriptor : System.ComponentModel.MemberDescriptor
    {
        #region Public Methods

        /// <summary>
        /// Initializes a new instance of the <see cref="AttachmentMemberDescriptor"/> class.
        /// </summary>
        public AttachmentMemberDescriptor()
            : base("Attachment") { }

        #endregion
    }
}
