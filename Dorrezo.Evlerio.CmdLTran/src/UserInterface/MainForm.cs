using Dorrezo.Evlerio.CmdLTran.Message;
using Dorrezo.Evlerio.CmdLTran.Properties;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.CmdLTran.UserInterface
{
    /// <summary>
    /// Mediates between the dialog view and the stored configuration. The reader and writer are
    /// created once here, so every load and save in one dialog session goes through the same
    /// instances.
    /// </summary>
    internal class CmdLTranDialogPresenter
    {
        private ConfigReader _Reader;
        private ConfigWriter _Writer;
        private ICmdLTranDialogView _View;
        private bool _IsSetupMode;

        public CmdLTranDialogPresenter(ICmdLTranDialogView view)
        {
            // If the configuration folder cannot be found, the tray menu is disabled and the
            // dialog closes after the error message. In that case _Reader and _Writer stay null,
            // and Initialize and Save then return without doing anything.
            try
            {
                _View = view;
                _Reader = new ConfigReader();
                _Writer = new ConfigWriter();
            }
            catch (DirectoryNotFoundException ex)
            {
                _View.DisableMenuEntries();
                _View.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// The order matters: all three views are filled before the form is restored, so the user
        /// never sees an empty tab.
        /// </summary>
        public void Initialize()
        {
            if (_Reader == null)
            {
                return;
            }
            _View.SetCmdLineParameter(LoadCmdLineParamter());
            _View.SetAppOptions(LoadAppCofigOptions());
            _View.SetProtocolEntries(LoadProtocolEntries());
            _View.ShowForm();
        }

        /// <summary>
        /// A missing parameter set is treated as a hard error rather than replaced by defaults, so
        /// the settings tab is never shown with invented values.
        /// </summary>
        public CmdLineParameter LoadCmdLineParamter()
        {
            CmdLineParameter parameter = _Reader.GetCmdLineParameter();
            if (parameter == null)
            {
                throw new ArgumentException();
            }
            return parameter;
        }

        public void SaveCmdLineParameter(CmdLineParameter parameter)
        {
            if (parameter == null)
            {
                throw new ArgumentException();
            }
            _Writer.SetCmdLineParameter(parameter.Action, parameter.InputFile, parameter.OutputFile, parameter.Start);
        }

        public AppConfigOptions LoadAppCofigOptions()
        {
            AppConfigOptions options = _Reader.GetApplicationOptions();
            if (options == null)
            {
                throw new ArgumentException();
            }
            return options;
        }

        /// <summary>
        /// Zero is rejected for every option, but negative values pass this check. This method only
        /// stages the values in the writer and does not call Save, so nothing is persisted until
        /// Save is called.
        /// </summary>
        public void SaveAppConfigOptions(int protocolStackSize, int findWndRetryCount, int findWndRetryWaitTime)
        {
            if (protocolStackSize == 0 || findWndRetryCount == 0 || findWndRetryWaitTime == 0)
            {
                throw new ArgumentException("Keiner der Kofigurationswerte darf den Wert 0 haben.");
            }
            _Writer.SetApplicationOptions(protocolStackSize, findWndRetryCount, findWndRetryWaitTime);
        }

        /// <summary>
        /// The list returned by the reader replaces the empty list created just before it.
        /// </summary>
        public List<Protocol> LoadProtocolEntries()
        {
            ProtocolReader reader = new ProtocolReader();
            List<Protocol> protocolEntries = new List<Protocol>();
            protocolEntries = reader.GetProtocolList();
            return protocolEntries;
        }

        /// <summary>
        /// Setzt alle Einstellungen gleichzeitig im Presenter und speichert diese.
        /// Wird benutzt, wenn der Dialog für die erste Einrichtung der Konfiguration benutzt wird.
        /// </summary>
        /// <param name="parameter"></param>
        /// <param name="protocolStackSize"></param>
        /// <param name="findWndRetryCount"></param>
        /// <param name="findWndRetryWaitTime"></param>
        public void Save(CmdLineParameter parameter, int protocolStackSize, int findWndRetryCount, int findWndRetryWaitTime)
        {
            // The options are validated before anything is written to the writer. A rejected call
            // therefore leaves no half-updated configuration behind.
            if (protocolStackSize == 0 || findWndRetryCount == 0 || findWndRetryWaitTime == 0)
            {
                throw new ArgumentException("Keiner der Kofigurationswerte darf den Wert 0 haben.");
            }
            if (parameter == null)
            {
                throw new ArgumentException();
            }
            if (_Writer == null)
            {
                return;
            }
            _Writer.SetCmdLineParameter(parameter.Action, parameter.InputFile, parameter.OutputFile, parameter.Start);
            _Writer.SetApplicationOptions(protocolStackSize, findWndRetryCount, findWndRetryWaitTime);
            _Writer.Save();
            // In setup mode no background transfer was started, so the dialog is closed. In normal
            // mode it is only minimised, because the process has to keep running until the
            // transfer callback exits the application.
            if (_IsSetupMode)
            {
                _View.CloseForm();
            }
            else
            {
                _View.HideForm();
            }
        }

        /// <summary>
        /// Check, if an Setup is necessary
        /// </summary>
        /// <param name="args">All Arguments for the CommandLineParameter</param>
        /// <returns></returns>
        public bool CheckForSetup(string[] args)
        {
            // The parser may throw for unknown or conflicting arguments, and that exception is
            // passed straight to the dialog constructor. The setup flag is remembered here so that
            // Save can later decide between closing and hiding the form.
            CmdLineParameter cmdLine = CmdLineReader.GetCmdLineParameter(args);
            _IsSetupMode = cmdLine.Setup;
            return _IsSetupMode;
        }
    }

    /// <summary>
    /// Dialog, um die Kommandozeilenargumente zentral abzulegen
    /// </summary>
    public partial class CmdLTranDialog : Form, ICmdLTranDialogView
    {
        private CmdLTranDialogPresenter _Presenter;

        /// <summary>
        /// Normaler Start über das Control Panel
        /// </summary>
        public CmdLTranDialog()
        {
            InitializeComponent();
            HideForm();
            _Presenter = new CmdLTranDialogPresenter(this);
            // The transfer runs on a thread-pool thread through the delegate's BeginInvoke. The
            // delegate itself is passed as the state so that MessageFinished can call EndInvoke on
            // it.
            GdtMessageDelegate _worker = new GdtMessageDelegate(new GdtAgent().StartCommunication);
            _worker.BeginInvoke(new AsyncCallback(MessageFinished), _worker);
        }
        /// <summary>
        /// Start über die Kommandozeile mit Übergabe der Parameter
        /// </summary>
        /// <param name="args">Kommandozeilenargumente</param>
        public CmdLTranDialog(string[] args)
        {
            InitializeComponent();
            HideForm();
            _Presenter = new CmdLTranDialogPresenter(this);
            // Exactly one path runs per start: either the transfer job or the setup dialog, never
            // both.
            if (!_Presenter.CheckForSetup(args))
            {
                GdtMessageDelegate _worker = new GdtMessageDelegate(new GdtAgent(args).StartCommunication);
                _worker.BeginInvoke(new AsyncCallback(MessageFinished), _worker);
            }
            else
            {
                InitializePresenter();
                mainTabControl.SelectTab(_tpSettings);
                ShowForm();
            }
        }

        /// <summary>
        /// Lädt die Daten über den Presenter in die Ansicht und zeigt den CmdLTranDialog an.
        /// </summary>
        private void InitializePresenter()
        {
            _Presenter.Initialize();
        }

        /// <summary>
        /// This runs on the worker thread, not the UI thread. EndInvoke rethrows any exception
        /// raised inside the job. The finally block always exits the application, whether the job
        /// succeeded or failed.
        /// </summary>
        private void MessageFinished(IAsyncResult result)
        {
            try
            {
                ((GdtMessageDelegate)result.AsyncState).EndInvoke(result);
                return;
            }
            catch (FileNotFoundException ex)
            {
                // The file-not-found branch currently behaves exactly like the general handler
                // below it.
                MessageBox.Show(ex.Message, Resources.Caption_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Resources.Caption_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Application.Exit();
            }
        }

        private void CmdLTranDialog_Load(object sender, EventArgs e)
        {
        }

        private void _tsiAbout_Click(object sender, EventArgs e)
        {
            notifyIcon.ShowBalloonTip(100);
        }

        /// <summary>
        /// Zeigt den CmdLTranDialog an und wählt den Tab Protkolle aus.
        /// </summary>
        private void _tsiProtkoll_Click(object sender, EventArgs e)
        {
            // The data is reloaded from storage every time the dialog is opened, so any edits that
            // were cancelled earlier are discarded.
            InitializePresenter();
            mainTabControl.SelectTab(_tpProtokoll);
        }

        /// <summary>
        /// Zeigt den CmdLTranDialog an und wählt den Tab Einstellungen aus.
        /// </summary>
        private void _tsiSettings_Click(object sender, EventArgs e)
        {
            InitializePresenter();
            mainTabControl.SelectTab(_tpSettings);
        }

        /// <summary>
        /// Zeigt den CmdLTranDialog an und wählt den Tab Optionen aus.
        /// </summary>
        private void _tsiOptions_Click(object sender, EventArgs e)
        {
            InitializePresenter();
            mainTabControl.SelectTab(_tpOptions);
        }

        /// <summary>
        /// Beendet das Programm komplett, wenn Ja geklickt wird
        /// </summary>
        private void _tsiExit_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(Resources.DialogCancelMessage, Resources.ApplicationTitle, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                Application.Exit();
            }
        }

        /// <summary>
        /// Wenn der Benutzer auf OK klickt, werden die Daten im Presenter abgelegt.
        /// Wird auf Abbrechen geklickt, wird diese Handlung komplett getrennt und
        /// es werden keine Änderungen im Presenter vorgenommen.
        /// </summary>
        private void _btOK_Click(object sender, EventArgs e)
        {
            // The command-line parameters come from the settings view, but the numeric options are
            // read from the options view. Both are saved together in one step.
            CmdLineParameter parameter = _CmdLineParameterView.SaveCmdLineParameter();
            _Presenter.Save(parameter, _AppOptionsView.ProtocolStackSize, _AppOptionsView.FindWndRetryCount, _AppOptionsView.FindWndRetryWaitTime);
        }

        private void _btCancel_Click(object sender, EventArgs e)
        {
            HideForm();
        }

        /// <summary>
        /// A double-click reloads the data and restores whatever tab was selected last.
        /// </summary>
        private void NotifyIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            InitializePresenter();
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        #region ICmdLTranDialogViw Member
        /// <summary>
        /// Zeigt den CmdLTranDialog an.
        /// </summary>
        public void ShowForm()
        {
            WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// Versteckt den CmdLTranDialog. Hierbei ist die Methode Visible nicht anzuwenden, da das Form 
        /// dann nicht im StatusBar sichtbar ist.
        /// </summary>
        public void HideForm()
        {
            WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Beendet den CmdLTranDialog.
        /// </summary>
        public void CloseForm()
        {
            Close();
        }

        /// <summary>
        /// Lädt die Kommandozeilenparameter im UI
        /// </summary>
        /// <param name="parameter">Kommandozeilenparameter</param>
        public void SetCmdLineParameter(CmdLineParameter parameter)
        {
            _CmdLineParameterView.LoadCmdLineParameter(parameter);
        }

        /// <summary>
        /// Lädt die vorhandenen Anwendungsoptionen im UI
        /// </summary>
        /// <param name="options">Anwendungsoptionen</param>
        public void SetAppOptions(AppConfigOptions options)
        {
            _AppOptionsView.LoadAppOptions(options);
        }

        /// <summary>
        /// Lädt die evtl. aufgetretenen Protokolle im UI
        /// </summary>
        /// <param name="protocolEntries">Liste von Protokollen.</param>
        public void SetProtocolEntries(List<Protocol> protocolEntries)
        {
            _ProtocolView.LoadProtocolEntries(protocolEntries);
        }

        /// <summary>
        /// The message text assumes the error comes from the missing-directory case. This is the
        /// only view method that closes the form.
        /// </summary>
        void ICmdLTranDialogView.ShowErrorMessage(string message)
        {
            MessageBox.Show(string.Format(Resources.DirectoryNotFound, message), Resources.Caption_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            CloseForm();
        }

        public void DisableMenuEntries()
        {
            _csTray.Enabled = false;
        }
        #endregion
    }
}
