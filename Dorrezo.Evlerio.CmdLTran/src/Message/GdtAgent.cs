using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.CmdLTran.Properties;
using System.IO;

namespace Dorrezo.Evlerio.CmdLTran.Message
{
	/// <summary>
	/// Diese Facade Klasse, kapselt die komplette Kommunikation.
	/// 1. Parametereinlesen (Formularargumente, AppConfig, CmdPararmeter)
	/// 2. Horchendes Programm starten und Event auslösen
	/// 3. Protokolleintrag update
	/// </summary>
	internal class GdtAgent
	{
		#region Private member variables ----------------------------------------------
		private CmdLineParameter _CurrentCmdLineParameter;
		private AppConfigOptions _AppOptions;
		private String _ExternalAppPath;
		#endregion Private member variables

		#region Constructors ----------------------------------------------------------
		/// <summary>
		/// args takes precedence over configuration values; see
		/// ParameterManager.GetCmdLineParameter.
		/// </summary>
		public GdtAgent(string[] args)
		{
			this.AssignApplicationsSettings(args);
		}



		public GdtAgent()
		{
			this.AssignApplicationsSettings(null);
		}
		#endregion Constructors


		#region Public methods --------------------------------------------------------
		public void StartCommunication()
		{
			try
			{
				// Both are set by AssignApplicationsSettings, so null here means the parameter
				// source returned null.
				if (_CurrentCmdLineParameter == null || _AppOptions == null)
				{
					throw new ArgumentException();
				}


				// Muss die Startparamter vor dem übergeben setzen
				int protocolStackSize = this._AppOptions.ProtocolStackSize;
				ITargetAppNotifier notifier = new WndMessageNotifier(_CurrentCmdLineParameter, this._AppOptions);


				// The log entry is written before notifying so the request is recorded even when
				// the transfer never completes.
				ProtocolWriter writer = new ProtocolWriter(protocolStackSize);
				// PDF-Übertragung hat noch keine GDT-Datei:
				if (!this._CurrentCmdLineParameter.PdfTransfer)
				{
					writer.SaveToProtocolFile(this._CurrentCmdLineParameter);
				}

				// Blocks until the target confirms through the named event, at most 15 minutes (then it
				// throws); a window that is never found returns without waiting.
				notifier.NotifyTargetApp(this._ExternalAppPath);

				if (!this._CurrentCmdLineParameter.PdfTransfer)
				{
					// Reached only when NotifyTargetApp returns normally, so a failed send leaves
					// the entry marked "Nein".
					writer.FinalizeTransferProtocol();
				}
			}
			catch (FileNotFoundException exc)
			{
				MessageBox.Show(String.Format(Resources.ExternalPathNotFound, exc.FileName, exc.Message), Resources.Caption_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		#endregion Public methods
		
		
		#region Private methods -------------------------------------------------------
		/// <summary>
		/// The start path is read before args are parsed, so it comes from configuration, not from
		/// the command line.
		/// </summary>
		private void AssignApplicationsSettings(String[] args)
		{
			ParameterManager paramManager = new ParameterManager();
			this._ExternalAppPath = paramManager.GetApplicationStartPath();

			if (args != null)
			{
				this._CurrentCmdLineParameter = paramManager.GetCmdLineParameter(args);
			}
			else
			{
				this._CurrentCmdLineParameter = paramManager.GetCmdLineParameter();
			}
			this._AppOptions = paramManager.GetAppConfigOptions();
		}
		#endregion Private methods
	}
}
