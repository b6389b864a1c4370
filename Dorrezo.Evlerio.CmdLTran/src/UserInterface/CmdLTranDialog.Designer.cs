namespace Dorrezo.Evlerio.CmdLTran.UserInterface
{
    partial class CmdLTranDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.NotifyIcon notifyIcon;
        private System.Windows.Forms.ContextMenuStrip _csTray;
        private System.Windows.Forms.ToolStripMenuItem _tsiAbout;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem _tsiProtkoll;
        private System.Windows.Forms.ToolStripMenuItem _tsiSettings;
        private System.Windows.Forms.ToolStripMenuItem _tsiOptions;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem _tsiExit;
        private System.Windows.Forms.Button _btCancel;
        private System.Windows.Forms.Button _btOK;
        private System.Windows.Forms.TabPage _tpOptions;
        private System.Windows.Forms.TabPage _tpSettings;
        private System.Windows.Forms.TabPage _tpProtokoll;
        private ProtocolView _ProtocolView;
        private System.Windows.Forms.TabControl mainTabControl;
        private AppOptionsView _AppOptionsView;
        private CmdLineParameterView _CmdLineParameterView;
        private CmdLineParameterView CmdLineParameterView;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CmdLTranDialog));
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this._csTray = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._tsiAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this._tsiProtkoll = new System.Windows.Forms.ToolStripMenuItem();
            this._tsiSettings = new System.Windows.Forms.ToolStripMenuItem();
            this._tsiOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this._tsiExit = new System.Windows.Forms.ToolStripMenuItem();
            this._btCancel = new System.Windows.Forms.Button();
            this._btOK = new System.Windows.Forms.Button();
            this._tpOptions = new System.Windows.Forms.TabPage();
            this._AppOptionsView = new AppOptionsView();
            this._tpSettings = new System.Windows.Forms.TabPage();
            this._CmdLineParameterView = new CmdLineParameterView();
            this._tpProtokoll = new System.Windows.Forms.TabPage();
            this._ProtocolView = new ProtocolView();
            this.mainTabControl = new System.Windows.Forms.TabControl();
            this.CmdLineParameterView = new CmdLineParameterView();
            this._csTray.SuspendLayout();
            this._tpOptions.SuspendLayout();
            this._tpSettings.SuspendLayout();
            this._tpProtokoll.SuspendLayout();
            this.mainTabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // notifyIcon
            // 
            this.notifyIcon.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.notifyIcon.BalloonTipText = "(c) 2008 DORREZO AG";
            this.notifyIcon.BalloonTipTitle = "DORREZO Kommunikationsprogramm";
            this.notifyIcon.ContextMenuStrip = this._csTray;
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Text = "Weitere Optionen über Kontextmenü";
            this.notifyIcon.Visible = true;
            this.notifyIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.NotifyIcon_MouseDoubleClick);
            // 
            // _csTray
            // 
            this._csTray.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._tsiAbout,
            this.toolStripSeparator1,
            this._tsiProtkoll,
            this._tsiSettings,
            this._tsiOptions,
            this.toolStripSeparator2,
            this._tsiExit});
            this._csTray.Name = "_csTray";
            this._csTray.Size = new System.Drawing.Size(149, 126);
            // 
            // _tsiAbout
            // 
            this._tsiAbout.Name = "_tsiAbout";
            this._tsiAbout.Size = new System.Drawing.Size(148, 22);
            this._tsiAbout.Text = "Über...";
            this._tsiAbout.Click += new System.EventHandler(this._tsiAbout_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(145, 6);
            // 
            // _tsiProtkoll
            // 
            this._tsiProtkoll.Name = "_tsiProtkoll";
            this._tsiProtkoll.Size = new System.Drawing.Size(148, 22);
            this._tsiProtkoll.Text = "Protokoll";
            this._tsiProtkoll.Click += new System.EventHandler(this._tsiProtkoll_Click);
            // 
            // _tsiSettings
            // 
            this._tsiSettings.Name = "_tsiSettings";
            this._tsiSettings.Size = new System.Drawing.Size(148, 22);
            this._tsiSettings.Text = "Einstellungen";
            this._tsiSettings.Click += new System.EventHandler(this._tsiSettings_Click);
            // 
            // _tsiOptions
            // 
            this._tsiOptions.Name = "_tsiOptions";
            this._tsiOptions.Size = new System.Drawing.Size(148, 22);
            this._tsiOptions.Text = "Optionen";
            this._tsiOptions.Click += new System.EventHandler(this._tsiOptions_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(145, 6);
            // 
            // _tsiExit
            // 
            this._tsiExit.Name = "_tsiExit";
            this._tsiExit.Size = new System.Drawing.Size(148, 22);
            this._tsiExit.Text = "Beenden";
            this._tsiExit.Click += new System.EventHandler(this._tsiExit_Click);
            // 
            // _btCancel
            // 
            this._btCancel.Location = new System.Drawing.Point(543, 338);
            this._btCancel.Name = "_btCancel";
            this._btCancel.Size = new System.Drawing.Size(75, 23);
            this._btCancel.TabIndex = 2;
            this._btCancel.Text = "Abbrechen";
            this._btCancel.UseVisualStyleBackColor = true;
            this._btCancel.Click += new System.EventHandler(this._btCancel_Click);
            // 
            // _btOK
            // 
            this._btOK.Location = new System.Drawing.Point(462, 338);
            this._btOK.Name = "_btOK";
            this._btOK.Size = new System.Drawing.Size(75, 23);
            this._btOK.TabIndex = 2;
            this._btOK.Text = "OK";
            this._btOK.UseVisualStyleBackColor = true;
            this._btOK.Click += new System.EventHandler(this._btOK_Click);
            // 
            // _tpOptions
            // 
            this._tpOptions.Controls.Add(this._AppOptionsView);
            this._tpOptions.Location = new System.Drawing.Point(4, 22);
            this._tpOptions.Name = "_tpOptions";
            this._tpOptions.Size = new System.Drawing.Size(628, 305);
            this._tpOptions.TabIndex = 2;
            this._tpOptions.Text = "Optionen";
            this._tpOptions.UseVisualStyleBackColor = true;
            // 
            // _AppOptionsView
            // 
            this._AppOptionsView.FindWndRetryCount = 0;
            this._AppOptionsView.FindWndRetryWaitTime = 0;
            this._AppOptionsView.Location = new System.Drawing.Point(3, 3);
            this._AppOptionsView.Name = "_AppOptionsView";
            this._AppOptionsView.ProtocolStackSize = 0;
            this._AppOptionsView.Size = new System.Drawing.Size(621, 305);
            this._AppOptionsView.TabIndex = 0;
            // 
            // _tpSettings
            // 
            this._tpSettings.Controls.Add(this._CmdLineParameterView);
            this._tpSettings.Location = new System.Drawing.Point(4, 22);
            this._tpSettings.Name = "_tpSettings";
            this._tpSettings.Padding = new System.Windows.Forms.Padding(3);
            this._tpSettings.Size = new System.Drawing.Size(628, 305);
            this._tpSettings.TabIndex = 1;
            this._tpSettings.Text = "Einstellungen";
            this._tpSettings.UseVisualStyleBackColor = true;
            // 
            // _CmdLineParameterView
            // 
            this._CmdLineParameterView.InputPath = "";
            this._CmdLineParameterView.Location = new System.Drawing.Point(5, 3);
            this._CmdLineParameterView.Name = "_CmdLineParameterView";
            this._CmdLineParameterView.OutputPath = "";
            this._CmdLineParameterView.Size = new System.Drawing.Size(611, 299);
            this._CmdLineParameterView.Start = "";
            this._CmdLineParameterView.TabIndex = 0;
            // 
            // _tpProtokoll
            // 
            this._tpProtokoll.Controls.Add(this._ProtocolView);
            this._tpProtokoll.Location = new System.Drawing.Point(4, 22);
            this._tpProtokoll.Name = "_tpProtokoll";
            this._tpProtokoll.Padding = new System.Windows.Forms.Padding(3);
            this._tpProtokoll.Size = new System.Drawing.Size(628, 305);
            this._tpProtokoll.TabIndex = 0;
            this._tpProtokoll.Text = "Protokoll";
            this._tpProtokoll.UseVisualStyleBackColor = true;
            // 
            // _ProtocolView
            // 
            this._ProtocolView.Dock = System.Windows.Forms.DockStyle.Fill;
            this._ProtocolView.Location = new System.Drawing.Point(3, 3);
            this._ProtocolView.Name = "_ProtocolView";
            this._ProtocolView.Size = new System.Drawing.Size(622, 299);
            this._ProtocolView.TabIndex = 0;
            // 
            // mainTabControl
            // 
            this.mainTabControl.Controls.Add(this._tpProtokoll);
            this.mainTabControl.Controls.Add(this._tpSettings);
            this.mainTabControl.Controls.Add(this._tpOptions);
            this.mainTabControl.Location = new System.Drawing.Point(0, 1);
            this.mainTabControl.Name = "mainTabControl";
            this.mainTabControl.SelectedIndex = 0;
            this.mainTabControl.Size = new System.Drawing.Size(636, 331);
            this.mainTabControl.TabIndex = 0;
            // 
            // CmdLineParameterView
            // 
            this.CmdLineParameterView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CmdLineParameterView.InputPath = "";
            this.CmdLineParameterView.Location = new System.Drawing.Point(3, 3);
            this.CmdLineParameterView.Name = "CmdLineParameterView";
            this.CmdLineParameterView.OutputPath = "";
            this.CmdLineParameterView.Size = new System.Drawing.Size(619, 299);
            this.CmdLineParameterView.Start = "";
            this.CmdLineParameterView.TabIndex = 0;
            // 
            // CmdLTranDialog
            // 
            this.AcceptButton = this._btOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(637, 371);
            this.Controls.Add(this.mainTabControl);
            this.Controls.Add(this._btCancel);
            this.Controls.Add(this._btOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "CmdLTranDialog";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "DORREZO Kommunikationsprogramm";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.Load += new System.EventHandler(this.CmdLTranDialog_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this._csTray.ResumeLayout(false);
            this._tpOptions.ResumeLayout(false);
            this._tpSettings.ResumeLayout(false);
            this._tpProtokoll.ResumeLayout(false);
            this.mainTabControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
