/*
 * A borderless dialog for editing the server address and port kept in the workstation property
 * container. It can also test a connection to that server before saving. The constructor maps each
 * text editor's Name to its label, which the text-changed handler uses to color empty fields.
 * Loading fills the editors from the container, OK validates before writing both values back, and
 * the test button pings the entered address. Mouse-down and mouse-move together let the user drag
 * the frameless window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Common;
using Dorrezo.Evlerio.Client.Security;
using Dorrezo.Evlerio.Client.Tools;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.General.Proxies;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Module.General
{
    /// <summary>
    /// Network options dialog
    /// </summary>
    public class NetworkOptionsDialog : Form
    {
        #region Fields

        // Member vars
        private Point mouse_offset;
        private IContentManager _ContentManager = null;
        /// <summary>
        /// Shared by the test button and ValidateData, which both overwrite it through
        /// ushort.TryParse. A failed parse leaves 0, so text that is not a number and values above
        /// 65535 both end up rejected as port 0.
        /// </summary>
        private ushort _Port;

        private const string _PingUser = @"\PingService\Ping";
        private const string _PingPassword = "<ping-password>";

        /// <summary>
        /// Keyed by editor Name. OnTextChanged indexes it directly, so any editor wired to that
        /// handler must have an entry here or typing in it throws KeyNotFoundException.
        /// </summary>
        private Dictionary<string, UltraLabel> _ValidationDict = null;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="NetworkOptionsDialog"/> class.
        /// </summary>
        public NetworkOptionsDialog(IContentManager manager)
        {
            InitializeComponent();

            _ContentManager = manager;
            _ValidationDict = new Dictionary<string, UltraLabel>();
            // The keys are control names, which only exist once InitializeComponent has run, so
            // these adds must stay after that call.
            _ValidationDict.Add(_IP.Name, _ServerLbl);            
            _ValidationDict.Add(_ServerPort.Name, _ServerPortLbl);

            _OK.Text = SR.NetworkOptions_OK;
            _Cancel.Text = SR.NetworkOptions_Cancel;
            _IP.NullText = SR.IPNullText;
            _ServerPort.NullText = SR.PortNullText;
            this._Title.Text = string.Format(SR.NetworkOptionsTitle, _ContentManager.ApplicationTitleBeforeLicenceCheck);
            lblCopyRight.Text = _ContentManager.CopyrightTextWithYear;
        }

        #endregion

        #region Methods

        /// <see cref="Control.OnLoad"/>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Skipped in the designer, where the runtime property service lookup in InitControl is
            // not wanted.
            if (DesignMode == false)
            {
                InitControl();
            }
        }

        private void InitControl()
        {
            // Retrieve server setting
            IPropertyContainer container = AppRuntime.PropertyService.GetPropertyContainer(0, UncPathHelper.BuildDbsWorkstationUncPath(UncPathHelper.ExtractPath("System/Server/Address")), false);
            // No administrator set the ip address
            if (container == null)
            {
                // With no container the editors stay empty and show their NullText hints.
                return;
            }            

            _IP.Text = container.GetString(UncPathHelper.ExtractKey("System/Server/Address"), "127.0.0.1");
            _ServerPort.Text = container.GetString(UncPathHelper.ExtractKey("System/Server/PortNo"), "7810");
        }

        private void Form_MouseDown(object sender, MouseEventArgs e)
        {
            // Stores the negated click point within the form. For example, clicking at (10,5)
            // gives the offset (-10,-5).
            mouse_offset = new Point(-e.X, -e.Y);
        }

        private void Form_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                Point mousePos = Control.MousePosition;
                // Continuing that example, a cursor at screen (300,200) places the form at
                // (290,195). The clicked point therefore stays under the cursor while dragging.
                mousePos.Offset(mouse_offset.X, mouse_offset.Y);
                Location = mousePos;
            }

        }

        private void _Ok_Click(object sender, EventArgs e)
        {
            // The designer gives _OK DialogResult.OK, which would close the form on any click.
            // That is why a failed validation must reset the result to None below.
            if (ValidateData())
            {
                ApplyChanges();
                DialogResult = DialogResult.OK;
            }
            else
            {
                // Keep the form open if the validation fails
                DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// Applies the changes the user has made.
        /// </summary>
        public void ApplyChanges()
        {
            IPropertyContainer container = AppRuntime.PropertyService.GetPropertyContainer(0, UncPathHelper.BuildDbsWorkstationUncPath(UncPathHelper.ExtractPath("System/Server/Address")), false);
            // Values are trimmed before storing, and nothing is written until SaveProperties
            // persists the container.
            container.SetProperty(UncPathHelper.ExtractKey("System/Server/Address"), _IP.Text.Trim());
            container.SetProperty(UncPathHelper.ExtractKey("System/Server/PortNo"), _ServerPort.Text.Trim());

            AppRuntime.PropertyService.SaveProperties(container);
        }

        private void ButtonTest_Click(object sender, EventArgs e)
        {
            // Parsing here also overwrites the _Port field that ValidateData uses.
            ushort.TryParse(_ServerPort.Text, out _Port);

            if (!string.IsNullOrEmpty(_IP.Text) && _Port > 0)
            {
                string address = this._IP.Text;
                using (CursorControl cr = new CursorControl())
                {
                    try
                    {
                        // Success is assumed when Ping returns. Any failure comes back as an
                        // exception that the catch blocks turn into a message.
                        SendRequestToServer();

                        MessageDialog.Show(this, string.Format(SR.Msg_ConnectionTestSuccessful, address));
                    }
                    catch (System.Net.WebException)
                    {
                        MessageDialog.ShowError(this, string.Format(SR.Msg_ServerUnreachable, address));
                    }
                    catch (Microsoft.Web.Services3.AsynchronousOperationException)
                    {
                        MessageDialog.ShowError(this, string.Format(SR.Msg_ServerUnreachable, address));
                    }
                    catch (Exception ex)
                    {
                        // Exceptions other than the two network types are classified. Timestamp
                        // and version problems get dedicated messages, and everything else goes to
                        // the general handler.
                        switch (UnhandledExceptionHandler.GetUnhandledExceptionType(ex))
                        {
                            case UnhandledExceptionType.TimestampError:
                                MessageDialog.ShowError(this, SR.TimestampErrorMsg);
                                break;
                            case UnhandledExceptionType.VersionMismatch:
                                MessageDialog.ShowError(this, SR.NetworkOptionsDialog_ClientVersionError);
                                break;
                            default:
                                UnhandledExceptionHandler.Show(ex);
                                break;
                        }
                    }
                }
            }
            else
            {
                // Lists each missing field under the header. A port that is present but invalid,
                // such as "abc" or "0", adds neither line, so only the header is shown.
                MessageDialog.ShowError(this, SR.Msg_MissingServerAndPort + "\n" +
                    (string.IsNullOrEmpty(_IP.Text) ? "\n- Serveradresse" : string.Empty) +
                    (string.IsNullOrEmpty(_ServerPort.Text) ? "\n- Port" : string.Empty));
            }
        }

        private void OnTextChanged(object sender, EventArgs e)
        {
            UltraTextEditor utx = sender as UltraTextEditor;

            if (utx != null)
            {
                UltraLabel label = _ValidationDict[utx.Name];
                // Only the two registered editors reach this point, and both map to non-null
                // labels.
                if (label != null)
                {
                    // The label turns red while its editor is empty and goes back to black once
                    // any character is typed.
                    label.Appearance.ForeColor = utx.Text.Length > 0 ? Color.Black : Color.Red;
                }
            }
        }

        private void SendRequestToServer()
        {
            using (PingProxy proxy = new PingProxy())
            {
                proxy.Timeout = 120;
                int port = 8080;
                // Callers only get here after the port parsed as 1 to 65535, so this parse
                // succeeds and replaces the initial 8080.
                int.TryParse(_ServerPort.Text, out port);
                proxy.SetUrl(_IP.Text.Trim(), port);

                proxy.Ping();
            }
        }

        /// <summary>
        /// Validate the data has been entered correctly.
        /// </summary>
        /// <returns>True if the data is OK.</returns>
        public bool ValidateData()
        {
            // Any port from 1 to 65535 passes here, matching the test button, which requires a port
            // above 0.
            if (ushort.TryParse(_ServerPort.Text, out _Port) == false || _Port == 0)
            {
                // The message is formatted with the accepted range, 1 to 65535. This is the same
                // rule that the test button applies.
                MessageDialog.Show(this,
                    string.Format(SR.Msg_PortNumberInvalid, 1, ushort.MaxValue));
                _ServerPort.Focus();

                return false;
            }

            // Check the address
            if (string.IsNullOrEmpty(_IP.Text))
            {
                MessageDialog.ShowError(this, SR.Msg_ServerInvalid);
                // Only the emptiness of the address is checked here. Whitespace or an unreachable
                // host still passes and is only caught by the test button.
                _IP.Focus();

                return false;
            }

            return true;
        }

        /// <summary>
        /// Disposes of the component.
        /// </summary>
        /// <param name="disposing">True if resources are to be released.</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container only on explicit disposal, not from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dorrezo.Evlerio.Module.General.NetworkOptionsDialog));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            this._Title = new Infragistics.Win.Misc.UltraLabel();
            this._ServerGroup = new Infragistics.Win.Misc.UltraGroupBox();
            this._ServerPortLbl = new Infragistics.Win.Misc.UltraLabel();
            this._ServerPort = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._IP = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ServerLbl = new Infragistics.Win.Misc.UltraLabel();
            this._OK = new Infragistics.Win.Misc.UltraButton();
            this._Cancel = new Infragistics.Win.Misc.UltraButton();
            this._Test = new Infragistics.Win.Misc.UltraButton();
            this.lblCopyRight = new System.Windows.Forms.Label();

            ((System.ComponentModel.ISupportInitialize)(this._ServerGroup)).BeginInit();
            this._ServerGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ServerPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._IP)).BeginInit();
            this.SuspendLayout();
            // 
            // _Title
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            appearance1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(141)))), ((int)(((byte)(213)))));
            this._Title.Appearance = appearance1;
            resources.ApplyResources(this._Title, "_Title");
            this._Title.Name = "_Title";
            // 
            // _ServerGroup
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            this._ServerGroup.Appearance = appearance3;
            this._ServerGroup.Controls.Add(this._ServerPortLbl);
            this._ServerGroup.Controls.Add(this._ServerPort);
            this._ServerGroup.Controls.Add(this._IP);
            this._ServerGroup.Controls.Add(this._ServerLbl);
            resources.ApplyResources(this._ServerGroup, "_ServerGroup");
            this._ServerGroup.Name = "_ServerGroup";
            // 
            // _ServerPortLbl
            // 
            resources.ApplyResources(this._ServerPortLbl, "_ServerPortLbl");
            this._ServerPortLbl.Name = "_ServerPortLbl";
            // 
            // _ServerPort
            // 
            resources.ApplyResources(this._ServerPort, "_ServerPort");
            this._ServerPort.MaxLength = 4;
            this._ServerPort.Name = "_ServerPort";
            appearance5.ForeColor = System.Drawing.Color.Silver;
            this._ServerPort.NullTextAppearance = appearance5;
            this._ServerPort.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // _IP
            // 
            resources.ApplyResources(this._IP, "_IP");
            this._IP.Name = "_IP";
            appearance6.ForeColor = System.Drawing.Color.Silver;
            this._IP.NullTextAppearance = appearance6;
            this._IP.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // _ServerLbl
            // 
            resources.ApplyResources(this._ServerLbl, "_ServerLbl");
            this._ServerLbl.Name = "_ServerLbl";
            // 
            // _OK
            // 
            this._OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this._OK, "_OK");
            this._OK.Name = "_OK";
            this._OK.Click += new System.EventHandler(this._Ok_Click);
            // 
            // _Cancel
            // 
            this._Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this._Cancel, "_Cancel");
            this._Cancel.Name = "_Cancel";
            // 
            // _Test
            // 
            resources.ApplyResources(this._Test, "_Test");
            this._Test.Name = "_Test";
            this._Test.Click += new System.EventHandler(this.ButtonTest_Click);
            // 
            // lblCopyRight
            // 
            resources.ApplyResources(this.lblCopyRight, "lblCopyRight");
            this.lblCopyRight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(208)))), ((int)(((byte)(176)))));
            this.lblCopyRight.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(112)))), ((int)(((byte)(97)))));
            this.lblCopyRight.Name = "lblCopyRight";
            // 
            // NetworkOptionsDialog
            // 
            this.AcceptButton = this._OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::Dorrezo.Evlerio.Module.General.SR.Network_BG_SOLVORO;
            this.CancelButton = this._Cancel;
            this.Controls.Add(this.lblCopyRight);
            this.Controls.Add(this._ServerGroup);
            this.Controls.Add(this._Cancel);
            this.Controls.Add(this._Test);
            this.Controls.Add(this._OK);
            this.Controls.Add(this._Title);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NetworkOptionsDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this._ServerGroup)).EndInit();
            this._ServerGroup.ResumeLayout(false);
            this._ServerGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ServerPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._IP)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraLabel _Title;
        private Infragistics.Win.Misc.UltraGroupBox _ServerGroup;
        private Infragistics.Win.Misc.UltraLabel _ServerPortLbl;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ServerPort;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _IP;
        private Infragistics.Win.Misc.UltraLabel _ServerLbl;
        private Infragistics.Win.Misc.UltraButton _OK;
        private Infragistics.Win.Misc.UltraButton _Cancel;
        private Infragistics.Win.Misc.UltraButton _Test;
        private System.Windows.Forms.Label lblCopyRight;

        #endregion
        #endregion
    }
}
