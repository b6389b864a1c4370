using Dorrezo.Common.Validation;
using Dorrezo.Fxr.Extensibility;
using System.Drawing;
using Dorrezo.Fxr.Common.Extensions;

namespace Dorrezo.Fxr.Elements
{
    /// <summary>
    /// An Fxr button element.
    /// </summary>
    public class Button : StatefulFormElement< string >
    {
        private const string TextPropertyIdentifier = "Text";
        private System.Windows.Forms.FlatStyle _Style;
        private System.Drawing.Image _Image;
        private System.Drawing.ContentAlignment _ImageAlign;
        private System.Drawing.ContentAlignment _TextAlign;
        private Attachment _Attachment;

        /// <summary>
        /// Instansiates a new instance.
        /// </summary>
        /// <param name="id"></param>
        public Button(string id) : base( id )
		{
            this.ImageAlign = ContentAlignment.MiddleCenter;
			this.TextAlign = ContentAlignment.MiddleCenter;

            // OnClickedInternal looks this point up by the same name on every click, so it must be
            // registered at construction.
            AddPluginPoint(new PluginPoint(FormElementPluginPoints.MouseClick.ToString()));
		}

        public void OnClick()
        {
            OnClickedInternal();
        }

        /// <summary>
        /// Event handler to raise an event when the button is clicked.
        /// </summary>
        private void OnClickedInternal()
        {
            // Plugins run first, then the attachment is opened, on every click.
            FindPluginPoint(FormElementPluginPoints.MouseClick.ToString()).Execute(new MouseArgs(this));
            OpenAttachmentIfExist();
        }
        
        private void OpenAttachmentIfExist()
        {
            if (IsNoAttachmentAvailable()) return;

            // Building the FileOpener does the opening. Only a failure reason it reports is shown.
            var fileOpener = new Dorrezo.Fxr.Common.Util.FileOpener(Attachment.Content, Attachment.FileName);
            // An empty reason means the open went through, and no message box is shown.
            if (fileOpener.KnownFailureReason != "")
            {
                System.Windows.Forms.MessageBox.Show(fileOpener.KnownFailureReason);
            }
        }

        private bool IsNoAttachmentAvailable()
        {
            // A null attachment, null content and zero-length content all count as no attachment,
            // so the click only runs the plugins.
            return Attachment == null || Attachment.Content == null || Attachment.Content.Length == 0;
        }

        /// <summary>
        /// Set/Get the Text of the Element
        /// </summary>
        /// 
        public string Text
		{
			get { return State; }

			set
			{
				State = value;
				// Only Text raises a property change. The Style, Image and alignment setters
				// change silently.
				OnPropertyChanged( TextPropertyIdentifier );
			}
		}

        /// <summary>
        /// Set/Get the FlatStyle of the Element
        /// </summary>
		public System.Windows.Forms.FlatStyle Style
		{
			get{ return _Style; }
			set{ _Style = value; }
		}

        /// <summary>
        /// Set/Get the Image of the Element
        /// </summary>
		public System.Drawing.Image Image
		{
			get{ return _Image; }
			set{ _Image = value; }
		}

        /// <summary>
        /// Set/Get the ImageAlign of the Element
        /// </summary>
		public System.Drawing.ContentAlignment ImageAlign
		{
			get{ return _ImageAlign; }
			set{ _ImageAlign = value; }
		}

        /// <summary>
        /// Set/Get the TextAlign of the Element
        /// </summary>
		public System.Drawing.ContentAlignment TextAlign
		{
			get{ return _TextAlign; }
			set{ _TextAlign = value; }
		}
        /// <summary>
        /// The attachment of the button, opened when the button is clicked.
        /// </summary>
        public Attachment Attachment
        {
            get { return _Attachment; }
            set { _Attachment = value; }
        }

        /// <summary>
        /// An empty implementation of validation. Validation of buttons doesn't have any sense.
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public override NotificationCollection Validate( ValidationContext context )
        {
            // There isn't a validator on the buttons.
            return new NotificationCollection();
        }

        #region -- IPrintable --
        protected  override void OnPrinting( System.Drawing.Graphics gfx, System.Drawing.RectangleF targetRectangle )
        {
            if ( ShouldPrintElement() )
                PrintingHelper.PrintText(Text, gfx, Font, targetRectangle );
        }

        private bool ShouldPrintElement()
        {
            // A button with no text prints nothing, even when PrintIt is set.
            return !string.IsNullOrEmpty( Text ) && PrintIt;
        }
        #endregion //-- IPrintable --
    }
}
