/*
 * Shows an exception to the user in a dialog that starts collapsed. The constructor sets the icon,
 * caption and button visibility, then shrinks the form to hide the details area; the caller then
 * assigns Message and DisplayedException. DisplayedException classifies the exception, either
 * through UnhandledExceptionHandler or by a type given to the constructor. It then picks a plain
 * text view of the messages or, for known categories, an image with XHTML text, and always fills
 * the details box. The details button restores the saved full height, and clicks on the caption
 * icon drive a small state field.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Dorrezo.Fxr.Common.Resources;
using Dorrezo.Fxr.Common.Util;
using UnhandledExceptionHandler = Dorrezo.Fxr.Common.Util.UnhandledExceptionHandler;
using UnhandledExceptionType = Dorrezo.Fxr.Common.Util.UnhandledExceptionType;
using UnsafeNativeMethods = Dorrezo.Fxr.Common.Util.UnsafeNativeMethods;
using XhtmlLabel = Dorrezo.Fxr.Common.Ui.XhtmlLabel;

namespace Dorrezo.Fxr.Common.Dialogs {
    /// <summary>
    /// Shows specific exceptions with user-friendly text messages.
    /// </summary>
    internal partial class UnhandledExceptionDialog : GradientDialogBase {
        /// <summary>
        /// Progress of the click sequence handled in ProcessImageInteraction: 1 to 3 count
        /// Alt+clicks, 4 means a following Ctrl+click completed it, and 99 means the sequence broke
        /// and can no longer advance.
        /// </summary>
        private int _ButtonDetailsState = 0;

        private string _Message = string.Empty;
        // variables
        private int _ExpandedDialog;
        private Exception _DisplayedException;
        private bool _CanSendReport = true;

        /// <summary>
        /// When true, the category passed to the constructor replaces the one
        /// UnhandledExceptionHandler would derive from the exception.
        /// </summary>
        private bool _ShowPredefinedExceptionType;
        private UnhandledExceptionType _PredefinedExceptionType = UnhandledExceptionType.Other;

        /// <summary>
        /// Category in effect for the current DisplayedException; it decides whether the text view
        /// or the image with XHTML is visible.
        /// </summary>
        private UnhandledExceptionType _UnhandledExceptionType = UnhandledExceptionType.Other;

        // controls
        private PictureBox _ErrorImage;
        private XhtmlLabel _XError;

        private PictureBox pictureBox1;
        private TextBox textMessage;
        private TextBox textDetails;
        private Label lblDetails;
        private Label lblMessage;
        private Button btnDetails;
        private Button btnReportError;
        private Label lblTop;

        /// <summary>
        /// Creates a form to display a unhandled exception.
        /// </summary>
        public UnhandledExceptionDialog() : this(false) { }

        /// <summary>
        /// Creates a form to display a unhandled exception.
        /// </summary>
        /// <param name="canRecoverFromError">
        /// Set this value to true if the user can catch the exception
        /// and continue working with the application;
        /// otherwise, false.
        /// </param>
        public UnhandledExceptionDialog(bool canRecoverFromError) : this(canRecoverFromError, true, false, UnhandledExceptionType.Other) { }

        /// <summary>
        /// For a known category the report option is off, and the given type is always used instead
        /// of classifying the exception.
        /// </summary>
        public UnhandledExceptionDialog(bool canRecoverFromError, UnhandledExceptionType predefinedExceptionType) : this(canRecoverFromError, false, true, predefinedExceptionType) { }

        /// <summary>
        /// Creates a form to display a unhandled exception.
        /// </summary>
        /// <param name="canRecoverFromError">
        /// Set this value to true if the user can catch the exception
        /// and continue working with the application;
        /// otherwise, false.
        /// </param>
        public UnhandledExceptionDialog(bool canRecoverFromError, bool canSendReport, bool showPredefinedExceptionType, UnhandledExceptionType predefinedExceptionType) {
            InitializeComponent();

            // In the designer only the layout from InitializeComponent is needed, so the runtime
            // setup below, with native icon loading and resource captions, is skipped.
            if (DesignMode)
                return;

            _ShowPredefinedExceptionType = showPredefinedExceptionType;
            _PredefinedExceptionType = predefinedExceptionType;

            _CanSendReport = canSendReport;

            // replace the close button at the dialog title 1) with no button at all
            this.CancelButtonVisible = false;

            // 2) or with a send report button
            this.btnReportError.Left = this.BtnPanel.Width - 9 - btnReportError.Width;
            this.btnReportError.Anchor = AnchorStyles.Right;

            this.btnReportError.Visible = _CanSendReport;
            this.btnReportError.Visible = false;
            this.btnDetails.Visible = true;

            // restore default system icons (OIC_WARNING or OIC_ERROR)
            int iconId = canRecoverFromError ? 32515 : 32513;
            // LoadIcon with a zero module handle loads a stock system icon by its numeric id. The
            // icon is turned into a Bitmap because the PictureBox takes an Image.
            pictureBox1.Image = Icon.FromHandle(
                UnsafeNativeMethods.LoadIcon(new IntPtr(0), new IntPtr(iconId))).ToBitmap();

            // update title if we can recover from this error
            if (canRecoverFromError) {
                // Only a recoverable error gets the caption and info text from resources;
                // otherwise the designer texts stay.
                this.Text = AppResources.UnhandledExceptionLannetorCaption;
                this.lblTop.Text = AppResources.UnhandledExceptionLannetorInfo;
            }

            this.lblDetails.Visible = false;
            // The full height is kept in _ExpandedDialog, and the form then shrinks by the space
            // below textMessage, which hides the details area. Example: a ContentPanel 300 high
            // with textMessage.Bottom at 120 makes the form 180 pixels shorter until ShowDetails
            // restores it.
            _ExpandedDialog = Height;
            Height -= ContentPanel.Height - textMessage.Bottom;
            textDetails.Visible = false;

            // Focus goes to the accept button if one is set and is a Control; otherwise
            // ActiveControl becomes null.
            ActiveControl = AcceptButton as Control;
        }

        /// <summary>
        /// Updates the unhandled exception type a exception belongs to.
        /// </summary>
        private void UpdateUnhandledExceptionType(Exception e) {
            if (this._ShowPredefinedExceptionType) {
                this._UnhandledExceptionType = this._PredefinedExceptionType;
            }
            else
                this._UnhandledExceptionType = UnhandledExceptionHandler.GetUnhandledExceptionType(e);
        }

        /// <summary>
        /// Loads a error image.
        /// </summary>
        private void LoadErrorImage(string name) {
            // The name refers to an embedded resource in this class's assembly. Any exception from
            // a missing resource or an unreadable image is caught and not passed on, so the image
            // box keeps its previous image.
            try {
                Assembly assembly = GetType().Assembly;
                Stream strm = assembly.GetManifestResourceStream(name);

                Image errorImage = Image.FromStream(strm);
                this._ErrorImage.Image = errorImage;
            }
            catch(Exception ex) {
                if(ex == null)
                    throw;
            }
        }

        /// <summary>
        /// Gets/Sets the custom message to display with exception message.
        /// </summary>
        public string Message {
            get => this._Message;
            set {
                // The value must not be null, since Trim is called on it. A blank value is stored
                // as empty and leaves textMessage alone. Otherwise the trimmed text and a blank
                // line go in front of whatever textMessage holds, so the message sits above the
                // exception text whether it is set before or after DisplayedException.
                this._Message = value.Trim();
                if(_Message.Length == 0) return;
                this.textMessage.Text = this.Message + Environment.NewLine + Environment.NewLine + this.textMessage.Text;
            }
        }

        /// <summary>
        /// Gets or sets the exception on which to display information.
        /// </summary>
        public Exception DisplayedException {
            get => this._DisplayedException;
            set {
                this._DisplayedException = value;

                this.UpdateUnhandledExceptionType(this._DisplayedException);

                // Other shows the plain label and text box; every other category swaps them for
                // the image and the XHTML label. VersionMismatch has no case in the switch, so its
                // image and XHTML label show whatever they already hold.
                this.lblMessage.Visible = _UnhandledExceptionType == UnhandledExceptionType.Other;
                this.textMessage.Visible = _UnhandledExceptionType == UnhandledExceptionType.Other;

                this._ErrorImage.Visible = _UnhandledExceptionType != UnhandledExceptionType.Other;
                this._XError.Visible = _UnhandledExceptionType != UnhandledExceptionType.Other;

                switch(this._UnhandledExceptionType) {
                    case UnhandledExceptionType.NetworkError:
                        this._XError.Xhtml = AppResources.NetworkErrorXhtmlMsg;
                        // Resource names must match the embedded names exactly; a wrong name
                        // leaves the image unchanged because LoadErrorImage catches the failure.
                        LoadErrorImage("Dorrezo.Evlerio.Client.Resources.NetworkError.png");
                        break;
                    case UnhandledExceptionType.ServerError:
                        this._XError.Xhtml = AppResources.ServerErrorXhtmlMsg;
                        LoadErrorImage("Dorrezo.Evlerio.Client.Resources.ServerError.gif");
                        break;
                    case UnhandledExceptionType.Timeout:
                        this._XError.Xhtml = AppResources.TimeoutXhtmlMsg;
                        LoadErrorImage("Dorrezo.Evlerio.Client.Resources.TimeoutError.gif");
                        break;
                    case UnhandledExceptionType.TimestampError:
                        this._XError.Xhtml = AppResources.TimestampErrorXhtmlMsg;
                        LoadErrorImage("Dorrezo.Evlerio.Client.Resources.TimestampError.png");
                        break;
                    case UnhandledExceptionType.InvalidCredentials:
                        this._XError.Xhtml = AppResources.InvalidCredentialsXhtmlMsg;
                        this.LoadErrorImage("Dorrezo.Evlerio.Client.Resources.CredentialsError.png");
                        break;
                }

                // build summary text
                var messageText = new System.Text.StringBuilder ();
                // build detail text
                var detailText = new System.Text.StringBuilder ();

                // Without an exception, the custom message fills both the summary and the details.
                if (_DisplayedException != null)
                    messageText.Append(this._DisplayedException.Message);
                else
                    messageText.Append(_Message);

                if (_DisplayedException != null) {
                    string exString = this._DisplayedException.ToString();
                    // Line breaks are normalized in two steps, so a lone \n becomes
                    // Environment.NewLine and existing ones are not doubled. On Windows, a\r\nb\nc
                    // becomes a\nb\nc and then a\r\nb\r\nc, which a multiline TextBox shows as
                    // three lines.
                    exString = exString.Replace(System.Environment.NewLine, "\n");
                    exString = exString.ToString().Replace("\n", Environment.NewLine);

                    detailText.Append(exString);
                } else {
                    detailText.Append(_Message);
                }

                if (_DisplayedException != null) {
                    Exception innerEx = _DisplayedException;
                    // Walks the whole InnerException chain and adds each message as its own
                    // paragraph with a "-> " prefix. An outer "A" with inner "B" and innermost "C"
                    // gives A, blank line, -> B, blank line, -> C.
                    while (innerEx.InnerException != null) {
                        messageText.Append("\r\n\r\n");
                        messageText.Append("-> ");
                        messageText.Append(innerEx.InnerException.Message);

                        innerEx = innerEx.InnerException;
                    }
                }

                // The summary is appended to the existing text, which keeps a Message set earlier,
                // so assigning DisplayedException twice adds both summaries; the details text is
                // replaced.
                this.textMessage.Text = this.textMessage.Text + messageText.ToString();
                this.textDetails.Text = detailText.ToString();
            }
        }

        /// <summary>
        /// Displays a detail panel with a stacktrace of the exception.
        /// </summary>
        private void ShowDetails(object sender, EventArgs e) {
            btnDetails.Visible = false;
            lblDetails.Visible = true;
            textDetails.Visible = true;
            // Hiding the button means the details expand only once; the height comes back to the
            // value saved by the constructor.
            Height = this._ExpandedDialog;
        }

        private void ReportError(object sender, EventArgs e) {
        }

        private void ProcessImageInteraction(object sender, EventArgs e) {
            Keys modifierKeys = ModifierKeys;
            // Three Alt+clicks in a row move the state from 0 to 3; each returns early so the
            // reset at the end is not reached.
            if(modifierKeys == (Keys.Alt)) { //alt down + click => possible heimlicher (mein) klick
                if (this._ButtonDetailsState == 0) {
                    this._ButtonDetailsState = 1;
                    return;
                }

                if (this._ButtonDetailsState == 1) {
                    this._ButtonDetailsState = 2;
                    return;
                }

                if (this._ButtonDetailsState == 2) {
                    this._ButtonDetailsState = 3;
                    return;
                }
            }

            // A Ctrl+click counts only right after the three Alt+clicks; it sets state 4 and shows
            // the details button.
            if (modifierKeys == (Keys.Control)) { // control down + click => trigger heimlichen klick
                if (this._ButtonDetailsState == 3) {
                    this._ButtonDetailsState = 4;
                    this.btnDetails.Visible = true;
                    return;
                }
            }

            // Every other click ends here: a fourth Alt+click, a click with other or no modifiers,
            // or any click after state 4.
            this._ButtonDetailsState = 99;
        }

        private void UnhandledExceptionDialog_Shown (object sender, EventArgs e) {
            // Only a dialog without an owner is pushed forward; switching TopMost on and off
            // raises it above other windows without leaving it always on top.
            if (this.Owner != null)
                return;

            this.TopMost = true;
            this.TopMost = false;
            this.BringToFront();

        }
    }
}
