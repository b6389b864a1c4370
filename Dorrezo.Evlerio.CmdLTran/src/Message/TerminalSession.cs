using System;
using System.Windows.Forms;
using System.Configuration;

namespace Dorrezo.Evlerio.CmdLTran.Message
{
	/// <summary>
	/// Bestimmt ob Terminalsitzung
	/// </summary>
	class TerminalSession
	{
		#region Properties ------------------------------------------------------------
		/// <summary>
		/// Gibt an ob es sich bei der Session um eine Terminalsitzung handelt.
		/// </summary>
		public static bool IsTerminalSession
		{
			get
			{
				// Testzwecke:
				String configVal = ConfigurationManager.AppSettings.Get("_ConfigIsTerminalServerSession");
				bool result = ((!String.IsNullOrEmpty(configVal)) && (configVal.ToLower() == "true"));
				if (result == true)
				{
					return result;
				}
				
				result = SystemInformation.TerminalServerSession;
				String sessionName = Environment.GetEnvironmentVariable("SESSIONNAME");
				// A terminal server session reported by Windows, an "RDP-" session name or a session
				// name containing "nc-vspace#" each count on their own.
				if (result == true || (!String.IsNullOrEmpty(sessionName) && sessionName.Contains("RDP-")))
				{
					result = true;
				}
				else if (!String.IsNullOrEmpty(sessionName) && sessionName.ToLower().Contains("nc-vspace#"))
				{
					result = true;
				}
				else
				{
					result = false;
				}
				return result;
			}
		}
		#endregion Properties
	}
}
