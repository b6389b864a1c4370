/*
 * User control for the workstation's server connection settings: address, port, timeout and an
 * automatic discovery switch. On load it reads these from the workstation property container, with
 * defaults for absent keys. ApplyChanges writes the trimmed field texts back and saves the
 * container without checking them; ValidateData is the separate check that the host page runs. The
 * test button can refill the server list by network discovery, then pings the server in the box
 * through a PingProxy and reports the outcome in a message.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Common.Net;
using Microsoft.Web.Services3;
using Dorrezo.Evlerio.Module.General.Proxies;

namespace Dorrezo.Evlerio.Module.General
{
	[ToolboxItem(false)]
	public class ServerOptions : UserControl
	{
		/// <summary>
		/// These fields mirror the box texts and are kept current by the TextChanged handlers.
		/// _Port and _Timeout hold 0 while their text does not parse, because TryParse zeroes its
		/// output on failure.
		/// </summary>
		private string _Server;
		private UInt16 _Port;
		private byte _Timeout;
		/// <summary>
		/// This is the lower bound for ValidateData's timeout check. InitControl sets it to 20, but
		/// it stays 0 if InitControl returns early because no property container was found.
		/// </summary>
		private byte _TimeoutMin;
		private bool _Automatic;

		private const string _PingUser = @"\PingService\Ping";
		private const string _PingPassword = "<ping-password>";
	
        #region Constructors

		public ServerOptions()
		{
			InitializeComponent();
       }

		#endregion Constructors

		#region Event handlers

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Skipped in design mode, so the designer never queries the property service.
            if (this.DesignMode == false)
                InitControl();
        }

		#endregion Event handlers

		#region Input methods

		private void InitControl()
		{
			// Same container and keys as ApplyChanges, so loading and saving touch the same stored
			// values.
			IPropertyContainer propCon = AppRuntime.PropertyService.GetPropertyContainer(0,
                UncPathHelper.BuildDbsWorkstationUncPath(UncPathHelper.ExtractPath("System/Server/Address")), false);
			if (null == propCon)
				return;


            // Only the stored address goes into the list, and it is then selected; discovered
            // hosts are added later by the test button.
            textBoxServer.Items.Add(propCon.GetString(UncPathHelper.ExtractKey("System/Server/Address"), "127.0.0.1"));
            textBoxServer.SelectedIndex = textBoxServer.Items.Count > 0 ? 0 : textBoxServer.SelectedIndex;

			// Values stay as text here. Assigning Text raises the TextChanged handlers, which
			// parse them into _Port and _Timeout.
			textBoxPort.Text =  propCon.GetString(UncPathHelper.ExtractKey("System/Server/PortNo"), "7810");
			textBoxTimeout.Text = propCon.GetString(UncPathHelper.ExtractKey("System/Server/Timeout"), "240");
			_TimeoutMin = 20;

            // Checked raises CheckedChanged only when its value changes, so UpdateUi is called
            // explicitly below to cover the unchecked default.
            checkBoxAutomatic.Checked = propCon.GetBoolean(UncPathHelper.ExtractKey("System/Server/AutoDiscovery"), false);

            UpdateUi();
        }

        private void UpdateUi()
        {
           // With discovery on, server and port become read-only and the server box becomes a
           // fixed drop-down list, so only listed names can be picked. With discovery off, both
           // can be edited.
           ApplicationAppearance.SetComboBoxReadOnly(textBoxServer, checkBoxAutomatic.Checked, true);
           ApplicationAppearance.SetTextBoxReadOnly(textBoxPort, checkBoxAutomatic.Checked);
           
            textBoxServer.DropDownStyle = checkBoxAutomatic.Checked ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
        }
		#endregion
      
		#region Event handlers

		private void ButtonTest_Click(object sender, EventArgs e)
		{
            _Automatic = checkBoxAutomatic.Checked;


            // && binds tighter than ||, so this reads (server set and port above 0) or automatic.
            // For example, with an empty port box _Port is 0, and the test runs only when
            // discovery is on.
            if (string.Empty != _Server && _Port > 0 || _Automatic)
			{
				try
				{
					Cursor = Cursors.WaitCursor;
                    // Captured before discovery clears the list, so the earlier choice can be
                    // reselected among the discovered hosts and named in the success message.
                    string previousServer = _Server;

                    if (_Automatic)
                    {
                        DiscoveryEndPoint[] endPoints = AutoDiscovery.Discover(5);
                        
                        // An empty result becomes an ApplicationException, which reaches the
                        // general catch below rather than the unreachable-server message.
                        if (endPoints == null || endPoints.Length == 0)
                            throw new ApplicationException();

                        textBoxServer.Items.Clear();
                        textBoxServer.Text = string.Empty;
                        textBoxServer.DropDownStyle = ComboBoxStyle.DropDownList;
                        ApplicationAppearance.SetComboBoxReadOnly(textBoxServer, endPoints.Length < 1, true);



                        foreach (DiscoveryEndPoint endPoint in endPoints)
                            textBoxServer.Items.Add(endPoint.Hostname);

                        if (string.IsNullOrEmpty(previousServer) == false)
                           textBoxServer.SelectedItem =  previousServer;
                        else
                        {
                            if(textBoxServer.Items.Count > 0)
                                textBoxServer.SelectedIndex = 0;
                        }

					    // Discovery mode always tests on port 8080 and replaces any port the user
					    // typed.
					    textBoxPort.Text = "8080";
                    }

					// Runs in both modes. Any failure jumps to a catch that shows a message and
					// returns, and finally restores the cursor on every path.
					SendRequestToServer();

                    MessageDialog.Show(this, string.Format(SR.Msg_ConnectionTestSuccessful, previousServer));					
					return;
				}
				catch (System.Net.WebException)
				{
                    // Web failures and asynchronous operation failures are both reported as an
                    // unreachable server; any other exception goes to the general handler.
                    MessageDialog.Show(this, SR.Msg_ServerUnreachable);					
					return;
				}
                catch (AsynchronousOperationException)
                {
                    MessageDialog.Show(this, SR.Msg_ServerUnreachable);
                    return;
                }
				catch (Exception ex)
				{
                    UnhandledExceptionHandler.Show(ex);
					return;
				}
				finally
				{
					this.Cursor = Cursors.Default;
				}
			}

            // Reached only when the condition above fails, because every path inside the if
            // returns.
            MessageDialog.Show(this, SR.Msg_MissingServerAndPort);			
		}

		/// <summary>
		/// Off-line ping server
		/// </summary>
		private void SendRequestToServer()
		{
            // Always re-instantiate proxy that uses discovery (if it's too slow it may time out)
            using (PingProxy pingProxy = new PingProxy())
            {
                byte timeout=120;
                byte.TryParse(textBoxTimeout.Text, out timeout);
                pingProxy.Timeout = timeout;
                int port=8080;
                int.TryParse(textBoxPort.Text, out port);
                // The URL comes from the current box texts, not from the cached fields, so an
                // unsaved edit is tested exactly as typed.
                pingProxy.SetUrl(textBoxServer.Text.Trim(), port);
                // Any exception from Ping propagates to ButtonTest_Click, and the using block
                // disposes the proxy either way.
                pingProxy.Ping();
            }
			
			return;
		}

		#endregion

		#region Output methods

		/// <summary>
		/// Checks the port, then the server, then the timeout. The first failure shows a message,
		/// focuses the field and returns false. Also refreshes _Port and _Timeout. Ports 1 to 65535
		/// are valid, matching the test button, which requires a port above 0.
		/// </summary>
		public bool ValidateData()
		{
			if (UInt16.TryParse(textBoxPort.Text, out _Port) == false || _Port == 0)
			{
                MessageDialog.Show(this, string.Format(SR.Msg_PortNumberInvalid, 1, UInt16.MaxValue));
                textBoxPort.Focus();
				return false;
			}

			// Reads the box text rather than _Server, which is the same text ApplyChanges stores
			// after trimming.
			if (string.IsNullOrEmpty(textBoxServer.Text))
			{
                MessageDialog.ShowError(this, SR.Msg_ServerInvalid);
                textBoxServer.Focus();
				return false;
			}

            // With the 20 set by InitControl, "20" through "255" pass: "19" fails the bound, and
            // "300" fails the byte parse.
            if (byte.TryParse(textBoxTimeout.Text, out _Timeout) == false || _Timeout < _TimeoutMin)
			{
                MessageDialog.ShowError(this, string.Format(SR.Msg_TimeoutNumberInvalid, _TimeoutMin, Byte.MaxValue));
				textBoxTimeout.Focus();
				return false;
			}


			return true;
		}

		/// <summary>
		/// Writes all four settings to the container that InitControl read, then saves it. If no
		/// container is found, it returns without saving anything.
		/// </summary>
		public void ApplyChanges()
		{
			IPropertyContainer propCon = AppRuntime.PropertyService.GetPropertyContainer(0,
                UncPathHelper.BuildDbsWorkstationUncPath(UncPathHelper.ExtractPath("System/Server/Address")), false);
			if (null == propCon)
				return;

            propCon.SetBoolean( UncPathHelper.ExtractKey("System/Server/AutoDiscovery"), checkBoxAutomatic.Checked);
			propCon.SetProperty(UncPathHelper.ExtractKey("System/Server/Address"), textBoxServer.Text.Trim());
			propCon.SetProperty(UncPathHelper.ExtractKey("System/Server/PortNo"), textBoxPort.Text.Trim());
			propCon.SetProperty(UncPathHelper.ExtractKey("System/Server/Timeout"), textBoxTimeout.Text.Trim());

			AppRuntime.PropertyService.SaveProperties(propCon);
		}

        /// <summary>
        /// The test button reads the check box again before use, so the main effect here is
        /// UpdateUi locking or unlocking the fields.
        /// </summary>
        private void checkBoxAutomatic_CheckedChanged(object sender, EventArgs e)
        {
            _Automatic = checkBoxAutomatic.Checked;
            UpdateUi();
        }
		#endregion
        #region Event Handlers

        /// <summary>
        /// ButtonTest_Click's precondition reads _Server and _Port as kept here, not the box texts
        /// directly.
        /// </summary>
        private void textBoxServer_TextChanged(object sender, EventArgs e)
        {
            _Server = textBoxServer.Text;
        }

        private void textBoxTimeout_TextChanged(object sender, EventArgs e)
        {
            byte.TryParse(textBoxTimeout.Text, out _Timeout);
        }

        private void textBoxPort_TextChanged(object sender, EventArgs e)
        {
            UInt16.TryParse(textBoxPort.Text, out _Port);
        }



        #endregion Event Handlers

        #region Windows Form Designer generated code

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox groupBoxServer;
		private System.Windows.Forms.ComboBox textBoxServer;
		private System.Windows.Forms.Label labelSek;
		private System.Windows.Forms.Button buttonTest;
		private System.Windows.Forms.TextBox textBoxTimeout;
		private System.Windows.Forms.Label labelTimeout;
		private System.Windows.Forms.TextBox textBoxPort;
		private System.Windows.Forms.Label labelPort;
		private System.Windows.Forms.Label labelServer;
        private CheckBox checkBoxAutomatic;
		#region Component Designer generated code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing && components != null) 
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#endregion Windows Form Designer generated code


		/// <summary>
		/// Connects the check box, test button and three input fields to the handlers above; text
		/// and layout come from the resources.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dorrezo.Evlerio.Module.General.ServerOptions));
            this.groupBoxServer = new System.Windows.Forms.GroupBox();
           this.checkBoxAutomatic= new System.Windows.Forms.CheckBox();
            this.labelSek = new System.Windows.Forms.Label();
            this.buttonTest = new System.Windows.Forms.Button();
            this.labelTimeout = new System.Windows.Forms.Label();
            this.textBoxPort = new System.Windows.Forms.TextBox();
            this.textBoxTimeout = new System.Windows.Forms.TextBox();
            this.labelPort = new System.Windows.Forms.Label();
            this.labelServer = new System.Windows.Forms.Label();
            this.textBoxServer = new System.Windows.Forms.ComboBox();
            this.groupBoxServer.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxServer
            // 
            this.groupBoxServer.Controls.Add(this.checkBoxAutomatic);
            this.groupBoxServer.Controls.Add(this.labelSek);
            this.groupBoxServer.Controls.Add(this.buttonTest);
            this.groupBoxServer.Controls.Add(this.labelTimeout);
            this.groupBoxServer.Controls.Add(this.textBoxPort);
            this.groupBoxServer.Controls.Add(this.textBoxTimeout);
            this.groupBoxServer.Controls.Add(this.labelPort);
            this.groupBoxServer.Controls.Add(this.labelServer);
            this.groupBoxServer.Controls.Add(this.textBoxServer);
            resources.ApplyResources(this.groupBoxServer, "groupBoxServer");
            this.groupBoxServer.Name = "groupBoxServer";
            this.groupBoxServer.TabStop = false;
            // 
            // checkBoxAutomatic
            // 
            resources.ApplyResources(this.checkBoxAutomatic, "checkBoxAutomatic");
            this.checkBoxAutomatic.Name = "checkBoxAutomatic";
            this.checkBoxAutomatic.UseVisualStyleBackColor = true;
            this.checkBoxAutomatic.CheckedChanged += new System.EventHandler(this.checkBoxAutomatic_CheckedChanged);
            // 
            // labelSek
            // 
            resources.ApplyResources(this.labelSek, "labelSek");
            this.labelSek.Name = "labelSek";
            // 
            // buttonTest
            // 
            resources.ApplyResources(this.buttonTest, "buttonTest");
            this.buttonTest.Name = "buttonTest";
            this.buttonTest.UseVisualStyleBackColor = true;
            this.buttonTest.Click += new System.EventHandler(this.ButtonTest_Click);
            // 
            // labelTimeout
            // 
            resources.ApplyResources(this.labelTimeout, "labelTimeout");
            this.labelTimeout.Name = "labelTimeout";
            // 
            // textBoxPort
            // 
            resources.ApplyResources(this.textBoxPort, "textBoxPort");
            this.textBoxPort.Name = "textBoxPort";
            this.textBoxPort.TextChanged += new System.EventHandler(this.textBoxPort_TextChanged);
            // 
            // textBoxTimeout
            // 
            resources.ApplyResources(this.textBoxTimeout, "textBoxTimeout");
            this.textBoxTimeout.Name = "textBoxTimeout";
            this.textBoxTimeout.TextChanged += new System.EventHandler(this.textBoxTimeout_TextChanged);
            // 
            // labelPort
            // 
            resources.ApplyResources(this.labelPort, "labelPort");
            this.labelPort.Name = "labelPort";
            // 
            // labelServer
            // 
            resources.ApplyResources(this.labelServer, "labelServer");
            this.labelServer.Name = "labelServer";
            // 
            // textBoxServer
            // 
            resources.ApplyResources(this.textBoxServer, "textBoxServer");
            this.textBoxServer.Name = "textBoxServer";
            this.textBoxServer.TextChanged += new System.EventHandler(this.textBoxServer_TextChanged);
            // 
            // ServerOptions
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxServer);
            this.Name = "ServerOptions";
            this.groupBoxServer.ResumeLayout(false);
            this.groupBoxServer.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

	}
}
