using System;
using System.IO;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.CmdLTran.Message
{
	/// <summary>
	/// Diese Klasse stellt Methoden bereit, die den GDT-Datenspeicherort bzw. den Ort der Logarchivierungsdateien zurückliefert.
	/// Die GDT-Dateien werden immer ins Application-Belong geschrieben, das Endnutzer innerhalb ihrer Userdomain betrifft.
	/// Protokolldateien liegen im gleichen Pfad mit ".../sample/Protocol.
	/// </summary>
	internal class UserDirectoryInfo
	{
		#region Private member variables
		private static String _CurrentUserDirectory;
		private static String _AllUserDirectory;


		/// <summary>
		/// Basisordner: @"DORREZO\VFA\GDT\"
		/// </summary>
		private static String _DorrezoApplicationDirectory;


		/// <summary>
		/// Unterordner: "Config"
		/// </summary>
		private static String _ConfigDirectory;


		/// <summary>
		/// Unterordner: "Protocol"
		/// </summary>
		private static String _ProtocolDirectory;


		/// <summary>
		/// Dateiname: "CmdLTran.xml"
		/// </summary>
		private static String _ConfigFileName;
		#endregion


		#region Contructoren
		/// <summary>
		/// static initializer
		/// </summary>
		static UserDirectoryInfo()
		{
			_DorrezoApplicationDirectory = @"DORREZO\VFA\GDT\";
			_ConfigDirectory = "Config";
			_ProtocolDirectory = "Protocol";
			_ConfigFileName = "CmdLTran.xml";


			// Both base folders are read once; the choice between them is made on every call by
			// GetBasicDirectory.
			_CurrentUserDirectory = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
			_AllUserDirectory = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
		}
		#endregion


		#region Public functions ------------------------------------------------------
		/// <summary>
		/// Gibt den Basispfad \DORREZO\VFA\GDT des VFA-Datenspeicherorts zurück.
		/// </summary>
		/// <returns></returns>
		/// <exception cref="DirectoryNotFoundException">wenn der Pfad nicht existiert.</exception>
		public static String GetGdtRootDirectory()
		{
			String result = UserDirectoryInfo.GetBasicDirectory();
			result = Path.Combine(result, _DorrezoApplicationDirectory);


			if (Directory.Exists(result) == false)
			{
				// A creation failure is swallowed; the existence check below reports it.
				try
				{
					Directory.CreateDirectory(result);
				}
				catch (Exception)
				{
				}
			}


			if (Directory.Exists(result) == false)
			{
				throw new DirectoryNotFoundException(result);
			}
			return result;
		}



		/// <summary>
		/// Gibt den Pfad des Konfiguration von VFA zurück.
		/// </summary>
		/// <returns></returns>
		/// <exception cref="DirectoryNotFoundException">wenn der Pfad nicht existiert.</exception>
		public static String GetConfigDirectory()
		{
			String result = UserDirectoryInfo.GetGdtRootDirectory();
			result = Path.Combine(result, _ConfigDirectory);


			if (Directory.Exists(result) == false)
			{
				try
				{
					Directory.CreateDirectory(result);
				}
				catch (Exception)
				{
				}
			}


			if (Directory.Exists(result) == false)
			{
				throw new DirectoryNotFoundException(result);
			}
			return result;
		}



		/// <summary>
		/// Gibt den Pfad des Protokolspeicherorts von VFA zurück.
		/// </summary>
		/// <returns></returns>
		/// <exception cref="DirectoryNotFoundException">wenn der Pfad nicht existiert.</exception>
		public static String GetProtocolDirectory()
		{
			String result = UserDirectoryInfo.GetGdtRootDirectory();
			result = Path.Combine(result, _ProtocolDirectory);


			if (Directory.Exists(result) == false)
			{
				try
				{
					Directory.CreateDirectory(result);
				}
				catch (Exception)
				{
				}
			}


			if (Directory.Exists(result) == false)
			{
				throw new DirectoryNotFoundException(result);
			}
			return result;
		}



		/// <summary>
		/// Gibt den Pfad des Programms zurück.
		/// </summary>
		/// <returns></returns>
		public static String GetApplicationDirectory()
		{
			return Application.StartupPath;
		}



		/// <summary>
		/// Gibt den Namen der Konfigurationsdatei zurück
		/// </summary>
		/// <returns></returns>
		public static String GetConfigFileName()
		{
			return _ConfigFileName;
		}



		/// <summary>
		/// Gibt den Namen der Konfigurationsdatei inklusive des Pfads zurück
		/// </summary>
		/// <returns></returns>
		/// <exception cref="DirectoryNotFoundException">wenn der Pfad nicht existiert.</exception>
		public static String GetConfigFileFullName()
		{
			return Path.Combine(UserDirectoryInfo.GetConfigDirectory(), _ConfigFileName);
		}
		#endregion Public functions



		#region Private functions ------------------------------------------------------
		/// <summary>
		/// Liefert als Basispfad entweder den Pfad des aktuellen Anwendernutzers,
		/// wenn Application in einer Terminalanwendung läuft, oder den Pfad für alle Nutzer,
		/// wenn die Anwendung in einem keinem Terminalsession abgearbeitet wird.
		/// </summary>
		/// <returns></returns>
		private static String GetBasicDirectory()
		{
			String result = String.Empty;


			// The terminal check is evaluated on each call, so the base folder can change if the
			// app setting or session changes.
			if (TerminalSession.IsTerminalSession == true)
			{
				result = _CurrentUserDirectory;
			}
			else
			{
				result = _AllUserDirectory;
			}


			return result;
		}
		#endregion Private Functions
	}
}
