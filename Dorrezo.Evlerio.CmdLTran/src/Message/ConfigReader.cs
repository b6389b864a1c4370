/*
 * Reads the transfer parameters (action, input and output file, start program) and three integer
 * options from an XML configuration. The source is either the file at the configured path or a
 * supplied stream. Each constructor fills one CmdLineParameter and one AppConfigOptions once, and
 * the getters then hand out those same objects. When no file exists, built-in defaults are used
 * instead.
 */
using System;
using System.Xml;
using System.IO;
using Dorrezo.Evlerio.CmdLTran.Properties;


namespace Dorrezo.Evlerio.CmdLTran.Message
{
	/// <summary>
	/// Diese Klasse überprüft im Konstruktor den Inhalt der Konfigurationsdatei.
	/// </summary>
	class ConfigReader
	{
		#region Private member variables ----------------------------------------------
		private CmdLineParameter _CmdLineParameter;
		private AppConfigOptions _AppOptions;
		#endregion member variables ---------------------------------------------------


		#region Constructors ------------------------------------------------------
		/// <summary>
		/// Resolving the path also creates the config directories if needed, and throws
		/// DirectoryNotFoundException when that fails.
		/// </summary>
		public ConfigReader()
		{
			this._CmdLineParameter = new CmdLineParameter();
			this._AppOptions = new AppConfigOptions();


			// Erstellt ein xmlDocument und liest die Konfdatei in das Objekt ein:
			string configFileFullName = UserDirectoryInfo.GetConfigFileFullName();
			// Fallback - Setzt Default-Werte:
			if (System.IO.File.Exists(configFileFullName) == false)
			{
				// These defaults apply only when the file is missing; an existing file that lacks
				// an element leaves that value as a newly created object holds it.
				this._CmdLineParameter.Action       = "ALLG00";
				this._CmdLineParameter.InputFile    = "C:\\VFA\\GDT\\VFAin.gdt";
				this._CmdLineParameter.OutputFile   = "C:\\VFA\\GDT\\VFAout.gdt";
				this._CmdLineParameter.Start        = @"C:\Program Files (x86)\ElvoDorOne\VFA\Client\Dorrezo.Evlerio.EvlerioLight.exe";
				this._AppOptions.ProtocolStackSize  = 100;
				this._AppOptions.FindWndRetryCount  = 240;
				this._AppOptions.FindWndRetryWaitTime = 500;
			}


			// lade die Datei
			if (System.IO.File.Exists(configFileFullName) == true)
			{
				XmlTextReader xmlReader = new XmlTextReader(configFileFullName);
				try
				{
					// With no resolver, external DTDs or entities are not fetched while reading;
					// the finally closes the file even when a value fails to convert.
					xmlReader.XmlResolver = null;
					this.ExtractConfigContent(xmlReader);
				}
				finally
				{
					xmlReader.Close();
				}
			}
		}



		/// <summary>
		/// Unlike the file constructor, no defaults are set here; anything absent from the stream
		/// stays at its initial value.
		/// </summary>
		public ConfigReader(Stream stream)
		{
			this._CmdLineParameter = new CmdLineParameter();
			this._AppOptions = new AppConfigOptions();

			XmlTextReader xmlReader = new XmlTextReader(stream);
			xmlReader.XmlResolver = null;
			this.ExtractConfigContent(xmlReader);
			xmlReader.Close();
		}
		#endregion Constructors


		#region Public methods --------------------------------------------------------
		/// <summary>
		/// Returns the same instance on every call, so a change made by one caller is seen by the
		/// next.
		/// </summary>
		public CmdLineParameter GetCmdLineParameter()
		{
			return this._CmdLineParameter;
		}


		public AppConfigOptions GetApplicationOptions()
		{
			return this._AppOptions;
		}
		#endregion Public methods
		
		
		#region Private methods -------------------------------------------------------
		/// <summary>
		/// Función para leer la siguiente etiqueta del archivo xml, y asignarla a una variable
		/// </summary>
		/// <param name="xmlReader"></param>
		private void ExtractConfigContent(XmlTextReader xmlReader)
		{
			// Element names are matched at any depth, and a repeated element overwrites the
			// earlier value; unknown elements are skipped.
			while (xmlReader.Read())
			{
				switch (xmlReader.NodeType)
				{
					// Ist der Lesezeiger auf einem Element, wird er mit einem wertenden
					// Konstrukt überprüft:
					case XmlNodeType.Element:
						switch (xmlReader.Name)
						{
							case "Action":
								this._CmdLineParameter.Action = xmlReader.ReadString();
								break;


							case "InputFile":
								this._CmdLineParameter.InputFile = xmlReader.ReadString();
								break;


							case "OutputFile":
								this._CmdLineParameter.OutputFile = xmlReader.ReadString();
								break;


							case "Start":
								this._CmdLineParameter.Start = xmlReader.ReadString();
								break;


							case "ProtocolStackSize":
								// ReadString yields the element's text, so "100" becomes 100;
								// empty or non-numeric text makes Convert.ToInt32 throw
								// FormatException.
								this._AppOptions.ProtocolStackSize = Convert.ToInt32(xmlReader.ReadString());
								break;


							case "FindWndRetryCount":
								this._AppOptions.FindWndRetryCount = Convert.ToInt32(xmlReader.ReadString());
								break;


							case "FindWndRetryWaitTime":
					 			this._AppOptions.FindWndRetryWaitTime = Convert.ToInt32(xmlReader.ReadString());
								break;
						}
						break;
				}
			}
		}
		#endregion Private methods
	}
}
