/*
 * Error dialog that reports an exception to the user in one of two layouts. Setting
 * DisplayedException classifies the exception, either through UnhandledExceptionHandler or by the
 * type fixed in the constructor. The Other type shows a message text box; every other type shows a
 * canned XHTML message with a matching embedded image. The message box gets the exception's
 * message followed by each inner exception's message, and the hidden details box gets the full
 * exception text. The dialog opens collapsed to the message area, and the details button restores
 * the saved full height.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.Versioning;
using System.Text;
using System.Windows.Forms;
using Dorrezo;
using Dorrezo.Evlerio.Client.UI;

namespace Dorrezo.Evlerio.Client.Dialogs
{
	internal class UnhandledExceptionDialog : GradientDialogBase
	{
		/// <summary>
		/// Trims the value and, if anything remains, puts it above the current message text with a
		/// blank line between. For example, "  Disk full " becomes "Disk full", followed by two
		/// line breaks and the old text. An empty result is stored but leaves the text box
		/// unchanged.
		/// </summary>
		public string Message
		{
			get
			{
				return this._Message;
			}
			set
			{
				this._Message = value.Trim();
				if (this._Message.Length == 0)
				{
					return;
				}
				this.textMessage.Text = this.Message + Environment.NewLine + Environment.NewLine + this.textMessage.Text;
			}
		}

		public Exception DisplayedException
		{
			get
			{
				return this._DisplayedException;
			}
			set
			{
				this._DisplayedException = value;
				this.UpdateUnhandledExceptionType(this._DisplayedException);
				this.lblMessage.Visible = (this._UnhandledExceptionType == UnhandledExceptionType.Other);
				this.textMessage.Visible = (this._UnhandledExceptionType == UnhandledExceptionType.Other);
				this._ErrorImage.Visible = (this._UnhandledExceptionType != UnhandledExceptionType.Other);
				this._XError.Visible = (this._UnhandledExceptionType != UnhandledExceptionType.Other);
				// Other has no case here, so its XHTML label keeps the designer text; that label
				// is hidden in this layout anyway.
				switch (this._UnhandledExceptionType)
				{
				case UnhandledExceptionType.NetworkError:
					this._XError.Xhtml = SR.NetworkErrorXhtmlMsg;
					this.LoadErrorImage("Dorrezo.Evlerio.Client.Resources.NetworkError.png");
					break;
				case UnhandledExceptionType.ServerError:
					this._XError.Xhtml = SR.ServerErrorXhtmlMsg;
					this.LoadErrorImage("Dorrezo.Evlerio.Client.Resources.ServerError.gif");
					break;
				case UnhandledExceptionType.Timeout:
					this._XError.Xhtml = SR.TimeoutXhtmlMsg;
					this.LoadErrorImage("Dorrezo.Evlerio.Client.Resources.TimeoutError.gif");
					break;
				case UnhandledExceptionType.TimestampError:
					this._XError.Xhtml = SR.TimestampErrorXhtmlMsg;
					this.LoadErrorImage("Dorrezo.Evlerio.Client.Resources.TimestampError.png");
					break;
				case UnhandledExceptionType.InvalidCredentials:
					this._XError.Xhtml = SR.InvalidCredentialsXhtmlMsg;
					this.LoadErrorImage("Dorrezo.Evlerio.Client.Resources.CredentialsError.png");
					break;
				}
				StringBuilder messageBuilder = new StringBuilder();
				StringBuilder detailsBuilder = new StringBuilder();
				// Without an exception, both the message and the details fall back to the stored
				// Message text.
				if (this._DisplayedException != null)
				{
					messageBuilder.Append(this._DisplayedException.Message);
				}
				else
				{
					messageBuilder.Append(this._Message);
				}
				if (this._DisplayedException != null)
				{
					// Normalizes every line break to CRLF, which a multi-line TextBox needs. For
					// example, "a\r\nb\nc" becomes "a\nb\nc" and then "a\r\nb\r\nc".
					string text = this._DisplayedException.ToString().Replace(Environment.NewLine, "\n");
					text = text.ToString().Replace("\n", Environment.NewLine);
					detailsBuilder.Append(text);
				}
				else
				{
					detailsBuilder.Append(this._Message);
				}
				if (this._DisplayedException != null)
				{
					Exception ex = this._DisplayedException;
					// Walks the whole inner-exception chain. An outer "A" with inner "B" and
					// innermost "C" gives "A", then "-> B", then "-> C", each after a blank line.
					while (ex.InnerException != null)
					{
						messageBuilder.Append("\r\n\r\n-> ");
						messageBuilder.Append(ex.InnerException.Message);
						ex = ex.InnerException;
					}
				}
				// Appends rather than replaces, so assigning the property twice repeats the
				// messages.
				this.textMessage.Text += messageBuilder.ToString();
				this.textDetails.Text = detailsBuilder.ToString();
			}
		}

		public UnhandledExceptionDialog() : this(false)
		{
		}

		/// <summary>
		/// Default path: no preset type is given, so UnhandledExceptionHandler classifies the
		/// exception.
		/// </summary>
		public UnhandledExceptionDialog(bool canRecoverFromError) : this(canRecoverFromError, true, false, UnhandledExceptionType.Other)
		{
		}

		public UnhandledExceptionDialog(bool canRecoverFromError, UnhandledExceptionType predefinedExceptionType) : this(canRecoverFromError, false, true, predefinedExceptionType)
		{
		}

		public UnhandledExceptionDialog(bool canRecoverFromError, bool canSendReport, bool showPredefinedExceptionType, UnhandledExceptionType predefinedExceptionType)
		{
			this.InitializeComponent();
			if (this.DesignMode)
			{
				return;
			}
			this._ShowPredefinedExceptionType = showPredefinedExceptionType;
			this._PredefinedExceptionType = predefinedExceptionType;
			this._CanSendReport = canSendReport;
			this.CancelButtonVisible = false;
			this.btnReportError.Left = this.BtnPanel.Width - 9 - this.btnReportError.Width;
			this.btnReportError.Anchor = AnchorStyles.Right;
			this.btnReportError.Visible = this._CanSendReport;
			this.btnReportError.Visible = false;
			this.btnDetails.Visible = true;
			// Picks one of two system icons depending on canRecoverFromError. The zero module
			// handle makes LoadIcon return a predefined system icon.
			uint iconId = (canRecoverFromError ? 32515u : 32513u);
			this.pictureBox1.Image = Icon.FromHandle(NativeMethods.LoadIcon(new IntPtr(0), new IntPtr((long)((ulong)iconId)))).ToBitmap();
			if (canRecoverFromError)
			{
				this.Text = SR.UnhandledExceptionLannetorCaption;
				this.lblTop.Text = SR.UnhandledExceptionLannetorInfo;
			}
			this.lblDetails.Visible = false;
			// The full height is saved first, then the dialog shrinks by the content space below
			// the message box. For example, a 300-pixel content panel whose message box ends at
			// 120 loses 180 pixels, which ShowDetails gives back.
			this._ExpandedDialog = base.Height;
			this.Height -= this.ContentPanel.Height - this.textMessage.Bottom;
			this.textDetails.Visible = false;
			this.ActiveControl = (base.AcceptButton as Control);
		}

		private void UpdateUnhandledExceptionType(Exception e)
		{
			if (this._ShowPredefinedExceptionType)
			{
				this._UnhandledExceptionType = this._PredefinedExceptionType;
				return;
			}
			this._UnhandledExceptionType = UnhandledExceptionHandler.GetUnhandledExceptionType(e);
		}

		/// <summary>
		/// Any failure, such as a missing resource name, is swallowed and the previous image stays.
		/// </summary>
		private void LoadErrorImage(string name)
		{
			try
			{
				Image image = Image.FromStream(base.GetType().Assembly.GetManifestResourceStream(name));
				this._ErrorImage.Image = image;
			}
			catch (Exception)
			{
			}
		}

		private void ShowDetails(object sender, EventArgs e)
		{
			this.btnDetails.Visible = false;
			this.lblDetails.Visible = true;
			this.textDetails.Visible = true;
			base.Height = this._ExpandedDialog;
		}

		private void ReportError(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Hidden gesture on the top icon. Three clicks with only Alt held move the state from 0 to
		/// 3, and a click with only Ctrl held at state 3 shows the details button again. Any other
		/// click sets the state to 99, which no branch leaves, so one wrong step ends the sequence
		/// for this dialog.
		/// </summary>
		private void ProcessImageInteraction(object sender, EventArgs e)
		{
			Keys modifierKeys = ModifierKeys;
			if (modifierKeys == Keys.Alt)
			{
				if (this._ButtonDetailsState == 0)
				{
					this._ButtonDetailsState = 1;
					return;
				}
				if (this._ButtonDetailsState == 1)
				{
					this._ButtonDetailsState = 2;
					return;
				}
				if (this._ButtonDetailsState == 2)
				{
					this._ButtonDetailsState = 3;
					return;
				}
			}
			if (modifierKeys == Keys.Control && this._ButtonDetailsState == 3)
			{
				this._ButtonDetailsState = 4;
				this.btnDetails.Visible = true;
				return;
			}
			this._ButtonDetailsState = 99;
		}

		private void UnhandledExceptionDialog_Shown(object sender, EventArgs e)
		{
			// Switching TopMost on and off brings an ownerless dialog to the front once, without
			// leaving it pinned above other windows.
			if (base.Owner == null)
			{
				base.TopMost = true;
				base.TopMost = false;
				base.BringToFront();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(UnhandledExceptionDialog));
			this.pictureBox1 = new PictureBox();
			this.lblMessage = new Label();
			this.lblTop = new Label();
			this.textMessage = new TextBox();
			this.textDetails = new TextBox();
			this.lblDetails = new Label();
			this.btnDetails = new Button();
			this.btnReportError = new Button();
			this._ErrorImage = new PictureBox();
			this._XError = new XhtmlLabel();
			this.DialogCaptionPanel.SuspendLayout();
			this.ContentPanel.SuspendLayout();
			this.BtnPanel.SuspendLayout();
			((ISupportInitialize)this.pictureBox1).BeginInit();
			((ISupportInitialize)this._ErrorImage).BeginInit();
			base.SuspendLayout();
			this.DialogCaptionPanel.Controls.Add(this.lblTop);
			this.DialogCaptionPanel.Controls.Add(this.pictureBox1);
			resources.ApplyResources(this.DialogCaptionPanel, "DialogCaptionPanel");
			this.ContentPanel.Controls.Add(this._ErrorImage);
			this.ContentPanel.Controls.Add(this._XError);
			this.ContentPanel.Controls.Add(this.textDetails);
			this.ContentPanel.Controls.Add(this.textMessage);
			this.ContentPanel.Controls.Add(this.lblDetails);
			this.ContentPanel.Controls.Add(this.lblMessage);
			resources.ApplyResources(this.ContentPanel, "ContentPanel");
			this.BtnPanel.Controls.Add(this.btnReportError);
			this.BtnPanel.Controls.Add(this.btnDetails);
			resources.ApplyResources(this.BtnPanel, "BtnPanel");
			this.pictureBox1.BackColor = Color.Transparent;
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Click += this.ProcessImageInteraction;
			this.lblMessage.FlatStyle = FlatStyle.System;
			resources.ApplyResources(this.lblMessage, "lblMessage");
			this.lblMessage.Name = "lblMessage";
			this.lblTop.BackColor = Color.Transparent;
			resources.ApplyResources(this.lblTop, "lblTop");
			this.lblTop.ForeColor = SystemColors.ActiveCaptionText;
			this.lblTop.Name = "lblTop";
			this.lblTop.UseMnemonic = false;
			this.textMessage.BackColor = SystemColors.Control;
			resources.ApplyResources(this.textMessage, "textMessage");
			this.textMessage.Name = "textMessage";
			this.textMessage.ReadOnly = true;
			this.textDetails.BackColor = SystemColors.Control;
			resources.ApplyResources(this.textDetails, "textDetails");
			this.textDetails.Name = "textDetails";
			this.textDetails.ReadOnly = true;
			this.lblDetails.FlatStyle = FlatStyle.System;
			resources.ApplyResources(this.lblDetails, "lblDetails");
			this.lblDetails.Name = "lblDetails";
			resources.ApplyResources(this.btnDetails, "btnDetails");
			this.btnDetails.Name = "btnDetails";
			this.btnDetails.Click += this.ShowDetails;
			resources.ApplyResources(this.btnReportError, "btnReportError");
			this.btnReportError.Name = "btnReportError";
			this.btnReportError.Click += this.ReportError;
			this._ErrorImage.BackColor = Color.White;
			this._ErrorImage.BorderStyle = BorderStyle.FixedSingle;
			resources.ApplyResources(this._ErrorImage, "pbErrorImage");
			this._ErrorImage.Name = "_ErrorImage";
			this._ErrorImage.TabStop = false;
			this._XError.BackColor = SystemColors.Control;
			this._XError.BorderStyle = BorderStyle.None;
			this._XError.Cursor = Cursors.Default;
			resources.ApplyResources(this._XError, "xlblError");
			this._XError.Name = "_XError";
			this._XError.Xhtml = "<body style=\"font-family:Microsoft Sans Serif; font-size:8pt;\">Error</body>";
			resources.ApplyResources(this, "$this");
			base.Name = "UnhandledExceptionDialog";
			base.Shown += this.UnhandledExceptionDialog_Shown;
			this.DialogCaptionPanel.ResumeLayout(false);
			this.DialogCaptionPanel.PerformLayout();
			this.ContentPanel.ResumeLayout(false);
			this.ContentPanel.PerformLayout();
			this.BtnPanel.ResumeLayout(false);
			((ISupportInitialize)this.pictureBox1).EndInit();
			((ISupportInitialize)this._ErrorImage).EndInit();
			base.ResumeLayout(false);
		}

		private UnhandledExceptionType _UnhandledExceptionType = UnhandledExceptionType.Other;

		private UnhandledExceptionType _PredefinedExceptionType = UnhandledExceptionType.Other;

		/// <summary>
		/// Full designer height, captured before the dialog collapses and restored by ShowDetails.
		/// </summary>
		private int _ExpandedDialog;

		private string _Message = string.Empty;

		private Exception _DisplayedException;

		private bool _CanSendReport = true;

		private bool _ShowPredefinedExceptionType;

		private PictureBox _ErrorImage;

		private XhtmlLabel _XError;

		/// <summary>
		/// Progress of the hidden click gesture: 0 to 4 while the sequence holds, 99 once it is
		/// broken.
		/// </summary>
		private int _ButtonDetailsState;

		private IContainer components;

		private PictureBox pictureBox1;

		private TextBox textMessage;

		private TextBox textDetails;

		private Label lblDetails;

		private Label lblMessage;

		private Button btnDetails;

		private Button btnReportError;

		private Label lblTop;
	}
}
