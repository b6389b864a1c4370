using System;
using Dorrezo.Evlerio.CmdLTran.Properties;

namespace Dorrezo.Evlerio.CmdLTran.Message
{
	/// <summary>
	/// Diese Klasse managed den Überblick über die von der Applikation genutzten Parameter.
	/// Die Parameter können dabei von der Konfigurationsdatei oder von der Kommandozeile entnommen werden.
	/// </summary>
	internal class ParameterManager
	{
		#region Private member variables ----------------------------------------------
		private ConfigReader _ConfigReader;
		private String _AppStartPath;
		#endregion Private member variables




		#region Konstruktor ---------------------------------------------------------

		/// <summary>
		/// Erstellt ein neues ConfigReader Objekt. Sollte ein Zugriffsfehler auftreten, wird eine Exception weiter geworfen.
		/// </summary>
		public ParameterManager()
		{
			// Reading the configuration can throw, for example when the config directory cannot be
			// created.
			this._ConfigReader = new ConfigReader();
		}
		#endregion Konstruktor




		#region Public methods --------------------------------------------------------
		/// <summary>
		/// Gibt die von der Kommandozeile übergebenen Startparameter zurück, ergänzt um die der Konfigurationsdatei.
		/// </summary>
		/// <returns></returns>
		public CmdLineParameter GetCmdLineParameter(String[] args)
		{
			CmdLineParameter fromCmd    = CmdLineReader.GetCmdLineParameter(args);
			CmdLineParameter fromConfig = this._ConfigReader.GetCmdLineParameter();
			CmdLineParameter result     = new CmdLineParameter();

			// PDF-Übertragung? dann noch keine Datei vorhanden:
			if (fromCmd.PdfTransfer == true)
			{
				// For a PDF transfer the command-line values are returned unmerged, but the start
				// path still comes from configuration.
				this._AppStartPath = fromConfig.Start;
				return fromCmd;
			}

			// Parameter der Konfiguration, wenn das Kommando noch nicht ausgelesen
			// bzw. nicht gesetzt wurden (leerer String):
			result.Action       = (fromCmd != null && !String.IsNullOrEmpty(fromCmd.Action))
									? fromCmd.Action
									: fromConfig.Action;
			result.InputFile    = (fromCmd != null && !String.IsNullOrEmpty(fromCmd.InputFile))
									? fromCmd.InputFile
									: fromConfig.InputFile;
			result.OutputFile   = (fromCmd != null && !String.IsNullOrEmpty(fromCmd.OutputFile))
									? fromCmd.OutputFile
									: fromConfig.OutputFile;
			result.Start        = (fromCmd != null && !String.IsNullOrEmpty(fromCmd.Start))
									? fromCmd.Start
									: fromConfig.Start;
			// Recorded so GetApplicationStartPath returns the same program that the merged
			// parameters name.
			this._AppStartPath  = result.Start;

			return result;
		}



		/// <summary>
		/// Gibt die von der Konfigurationsdatei des übertragenden Programms definierten Startparameter zurück.
		/// </summary>
		/// <returns></returns>
		public CmdLineParameter GetCmdLineParameter()
		{
			return this._ConfigReader.GetCmdLineParameter();
		}



		/// <summary>
		/// Gibt die Optionen der Konfigurationsdatei zurück.
		/// </summary>
		/// <returns></returns>
		public AppConfigOptions GetAppConfigOptions()
		{
			return this._ConfigReader.GetApplicationOptions();
		}



		/// <summary>
		/// Gibt den Pfad zum Programm zurück, das die GDT-Datei bearbeiten soll.
		/// </summary>
		/// <returns></returns>
		/// <exception cref="ApplicationException">bei fehlendem Pfad.</exception>
		public String GetApplicationStartPath()
		{
			if (String.IsNullOrEmpty(this._AppStartPath) == true)
			{
				CmdLineParameter dummy = this._ConfigReader.GetCmdLineParameter();
				this._AppStartPath = dummy.Start;
			}
			if (String.IsNullOrEmpty(this._AppStartPath) == true)
			{
				throw new ApplicationException(Resources.StartParameterInvalid);
			}
			return this._AppStartPath;
		}
		#endregion
	}
}
