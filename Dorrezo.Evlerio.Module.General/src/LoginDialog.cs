using System;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Common;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.PropertyService.Common;

namespace Dorrezo.Evlerio.Module.General
{
    /// <summary>
    /// The login window. User name and password go to the temporary system store
    /// (System/Temp/LoginUserName, System/Temp/LoginPassword as MD5 hex), from where every proxy
    /// sends them to the server; the server checks them on the first call, which loads the World.
    /// At start-up (LoginInitialization.PerformLogin runs it on its own thread) the window stays
    /// open after a successful login until LoginInitialization.TearDownModule fades it out; at
    /// re-login (reLogin) it closes with OK, or Cancel.
    /// </summary>
    public class LoginDialog : Form
    {
        #region Private Fields

        private const double OPACITYSTEP = 0.05;
        private const int TIMERINTERVALL = 50;

        private readonly bool _ReLogin;
        private IContentManager _ContentManager;

        private Label _UserNameLabel;
        private TextBox _UserNameText;
        private Label _PasswordLabel;
        private TextBox _PasswordText;
        private Label _VersionLabel;
        private Button _OkButton;
        private Button _CancelButton;

        #endregion Private Fields

        #region Constructors

        public LoginDialog(IContentManager contentManager)
            : this(contentManager, false)
        {
        }

        public LoginDialog(IContentManager contentManager, bool reLogin)
        {
            _ReLogin = reLogin;
            InitializeComponent();
            _UserNameText.Text = ReadLastLoggedInUserName();
            RefreshUI(contentManager, !reLogin);
        }

        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// Shows the content manager's title, image and version; called again after the licence
        /// check, when the title may change.
        /// </summary>
        public void RefreshUI(IContentManager contentManager, bool beforeLicenceCheck)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<IContentManager, bool>(RefreshUI), contentManager, beforeLicenceCheck);
                return;
            }

            _ContentManager = contentManager;
            if (contentManager == null)
                return;
            Text = beforeLicenceCheck ? contentManager.ApplicationTitleBeforeLicenceCheck : contentManager.ApplicationTitle;
            Icon = contentManager.ApplicationIcon;
            BackgroundImage = contentManager.LoginBackgroundImage;
            _VersionLabel.Text = string.Format("{0} {1}", SR.Login_Version, contentManager.ApplicationVersion);
        }

        /// <summary>
        /// Fades the window out and closes it (end of the start-up login).
        /// </summary>
        public void FadeOut()
        {
            Timer timer = new Timer();
            timer.Interval = TIMERINTERVALL;
            timer.Tick += delegate
            {
                Opacity -= OPACITYSTEP;
                if (Opacity <= 0)
                {
                    timer.Stop();
                    timer.Dispose();
                    Close();
                }
            };
            timer.Start();
        }

        #endregion Public Methods

        #region Internal Methods

        /// <summary>
        /// Stores the credentials and checks them against the server by loading the World with
        /// them. A refusal (wrong password, unknown user, no server) is shown with the client's
        /// error dialog and returns false.
        /// </summary>
        internal bool TryLogin(string userName, string password)
        {
            AppRuntime.StoreLoginCredentials(userName, AppRuntime.HashPassword(password));
            try
            {
                IAccessControlStorage storage = Dorrezo.Common.Services.ServiceManager.GetService<IAccessControlStorage>();
                // The proxy takes the credentials when it is configured: configure it again with
                // the ones just stored.
                WebServiceAccessBase proxy = storage as WebServiceAccessBase;
                if (proxy != null)
                    proxy.ServiceName = proxy.ServiceName;
                World.Initialize(storage);
                User user = User.FindByLogin(userName);
                if (user == null)
                {
                    AppRuntime.StoreLoginCredentials(userName, string.Empty);
                    UnhandledExceptionHandler.Show(this, true, UnhandledExceptionType.InvalidCredentials, string.Empty);
                    return false;
                }
                AppRuntime._CurrentUserID = user.ID;
                return true;
            }
            catch (Exception e)
            {
                AppRuntime.StoreLoginCredentials(userName, string.Empty);
                UnhandledExceptionHandler.Show(e, true);
                return false;
            }
        }

        #endregion Internal Methods

        #region Private Methods

        /// <summary>
        /// The user name 069 stores at this workstation after an administrator's login.
        /// </summary>
        private static string ReadLastLoggedInUserName()
        {
            try
            {
                IPropertyContainer pc = AppRuntime.PropertyService.GetPropertyContainer(0,
                    UncPathHelper.BuildDbsWorkstationUncPath(UncPathHelper.ExtractPath(Constants.PropertyLastLoggedInUserName)), false);
                return pc.GetString(UncPathHelper.ExtractKey(Constants.PropertyLastLoggedInUserName), string.Empty);
            }
            catch (Exception)
            {
                // No property store reachable before the login: the field starts empty.
                return string.Empty;
            }
        }

        private void OnOkButtonClick(object sender, EventArgs e)
        {
            string password = _PasswordText.Text;
            _PasswordText.Text = string.Empty;
            Cursor = Cursors.WaitCursor;
            try
            {
                if (!TryLogin(_UserNameText.Text.Trim(), password))
                {
                    _PasswordText.Focus();
                    return;
                }
            }
            finally
            {
                Cursor = Cursors.Default;
            }

            if (_ReLogin)
            {
                DialogResult = DialogResult.OK;
                return;
            }
            // Start-up: the window stays until TearDownModule fades it out.
            _UserNameText.Enabled = false;
            _PasswordText.Enabled = false;
            _OkButton.Enabled = false;
            _CancelButton.Enabled = false;
        }

        private void OnCancelButtonClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void InitializeComponent()
        {
            _UserNameLabel = new Label();
            _UserNameText = new TextBox();
            _PasswordLabel = new Label();
            _PasswordText = new TextBox();
            _VersionLabel = new Label();
            _OkButton = new Button();
            _CancelButton = new Button();
            SuspendLayout();

            _UserNameLabel.Location = new Point(20, 150);
            _UserNameLabel.Size = new Size(110, 20);
            _UserNameLabel.BackColor = Color.Transparent;
            _UserNameLabel.Text = SR.Login_Username;
            _UserNameText.Location = new Point(140, 148);
            _UserNameText.Size = new Size(220, 20);
            _UserNameText.Name = "_UserNameText";

            _PasswordLabel.Location = new Point(20, 180);
            _PasswordLabel.Size = new Size(110, 20);
            _PasswordLabel.BackColor = Color.Transparent;
            _PasswordLabel.Text = SR.Login_Password;
            _PasswordText.Location = new Point(140, 178);
            _PasswordText.Size = new Size(220, 20);
            _PasswordText.UseSystemPasswordChar = true;
            _PasswordText.Name = "_PasswordText";

            _OkButton.Location = new Point(200, 215);
            _OkButton.Size = new Size(75, 25);
            _OkButton.Text = SR.Login_OkText;
            _OkButton.Name = "_OkButton";
            _OkButton.Click += OnOkButtonClick;
            _CancelButton.Location = new Point(285, 215);
            _CancelButton.Size = new Size(75, 25);
            _CancelButton.Text = SR.Login_Canel;
            _CancelButton.Name = "_CancelButton";
            _CancelButton.Click += OnCancelButtonClick;

            _VersionLabel.Location = new Point(20, 255);
            _VersionLabel.Size = new Size(340, 20);
            _VersionLabel.BackColor = Color.Transparent;

            AcceptButton = _OkButton;
            CancelButton = _CancelButton;
            ClientSize = new Size(380, 285);
            Controls.AddRange(new Control[] { _UserNameLabel, _UserNameText, _PasswordLabel, _PasswordText, _OkButton, _CancelButton, _VersionLabel });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "LoginDialog";
            StartPosition = FormStartPosition.CenterScreen;
            BackgroundImageLayout = ImageLayout.Stretch;
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion Private Methods
    }
}
