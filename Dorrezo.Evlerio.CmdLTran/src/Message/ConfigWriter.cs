/*
 * Holds transfer parameters and options set by the caller and writes them to the XML configuration
 * file. Callers set values through the two setters and then call Save; values never set are
 * written as a newly created object holds them. Save either creates the file with a fixed layout,
 * a CmdLTran root holding CmdLineParameter and Options sections, or loads the existing file and
 * overwrites the text of the matching elements.
 */
using System;
using System.Text;
using System.IO;
using Dorrezo.Evlerio.CmdLTran.Properties;
using System.Xml;


namespace Dorrezo.Evlerio.CmdLTran.Message
{
	/// <summary>
	/// Diese Klasse ist für das Ändern und Erstellen der Konfigurationsdatei zuständig.
	/// </summary>
	class ConfigWriter
	{
		#region Private member variables ----------------------------------------------
		private CmdLineParameter _CmdLineParameter;
		private AppConfigOptions _AppOptions;
		#endregion Private member variables


		#region Constructors ------------------------------------------------------
		public ConfigWriter()
		{
			this._CmdLineParameter  = new CmdLineParameter();
			this._AppOptions        = new AppConfigOptions();
		}
		#endregion Constructors
		
		
		#region Public methods --------------------------------------------------------
		public void SetCmdLineParameter(string action, string inputFile, string outputFile, string start)
		{
			// Null for any argument throws, while empty strings pass and are stored as given.
			if (action == null || inputFile == null || outputFile == null || start == null)
			{
				throw new ArgumentException();
			}


			this._CmdLineParameter.InputFile    = inputFile;
			this._CmdLineParameter.OutputFile   = outputFile;
			this._CmdLineParameter.Start        = start;
			this._CmdLineParameter.Action       = action;
		}


		public void SetApplicationOptions(int protocolStackSize, int findWndRetryCount, int findWndRetryWaitTime)
		{
			// Each value must be at least 1; for example (100, 240, 500) is accepted, while a wait
			// time of 0 throws before any field changes.
			if (protocolStackSize <= 0 || findWndRetryCount <= 0 || findWndRetryWaitTime <= 0)
			{
				throw new ArgumentException();
			}


			this._AppOptions.FindWndRetryCount = findWndRetryCount;
			this._AppOptions.FindWndRetryWaitTime = findWndRetryWaitTime;
			this._AppOptions.ProtocolStackSize = protocolStackSize;
		}


		/// <summary>
		/// Diese Methode speichert die aktuelle Configuration in der Konfigurationsdatei
		/// </summary>
		public void Save()
		{
			// Resolving the path creates the config directories and throws
			// DirectoryNotFoundException if that fails.
			string configFileFullName = UserDirectoryInfo.GetConfigFileFullName();
			FileInfo configFile = new FileInfo(configFileFullName);
			// A missing file is written from scratch with the current values, so the
			// load-and-update path is skipped.
			if (configFile.Exists == false)
			{
				this.CreateCofigDocument(configFileFullName);
				return;
			}
			XmlDocument xmlDoc = new XmlDocument();
			// Load throws XmlException on malformed content; the file is then left unchanged
			// because Save is never reached.
			xmlDoc.Load(configFileFullName);
			this.UpdateConfigDocument(xmlDoc);
			xmlDoc.Save(configFileFullName);
		}
		#endregion Public methods
		
		
		#region Private methods -------------------------------------------------------
		/// <summary>
		/// Überschreibt den internen XMLDocument mit den uebergebenen Daten
		/// </summary>
		/// <example>
		/// <CmdLineParameter>
		/// <Action>ALLG00</Action>
		/// <InputFile>C:\VFA\GDT\VFAin.gdt</InputFile>
		/// <OutputFile>C:\VFA\GDT\VFAout.gdt</OutputFile>
		/// <Start>C:\Program Files (x86)\ElvoDorOne\VFA\Client\Dorrezo.Evlerio.EvlerioLight.exe</Start>
		/// </CmdLineParameter>
		/// </example>
		/// <param name="xmlDoc"></param>
		private void UpdateConfigDocument(XmlDocument xmlDoc)
		{
			// Every value, Action included, is written back into the existing elements.
			xmlDoc.GetElementsByTagName("Action")[0].InnerText                 = this._CmdLineParameter.Action;
			// As with Action above, only the first element of each name anywhere in the document
			// is changed; if an element is missing, the indexer yields null and the assignment
			// throws NullReferenceException.
			xmlDoc.GetElementsByTagName("InputFile")[0].InnerText              = this._CmdLineParameter.InputFile;
			xmlDoc.GetElementsByTagName("OutputFile")[0].InnerText             = this._CmdLineParameter.OutputFile;
			xmlDoc.GetElementsByTagName("Start")[0].InnerText                  = this._CmdLineParameter.Start;
			// The integers are written as plain digits, which ConfigReader parses back with
			// Convert.ToInt32.
			xmlDoc.GetElementsByTagName("ProtocolStackSize")[0].InnerText      = this._AppOptions.ProtocolStackSize.ToString();
			xmlDoc.GetElementsByTagName("FindWndRetryCount")[0].InnerText      = this._AppOptions.FindWndRetryCount.ToString();
			xmlDoc.GetElementsByTagName("FindWndRetryWaitTime")[0].InnerText   = this._AppOptions.FindWndRetryWaitTime.ToString();
		}



		/// <summary>
		/// Erstellt eine Default XML-Datei 
		/// </summary>
		private void CreateCofigDocument(string filepath)
		{
			// Creates or overwrites the file at filepath; Indented puts each element on its own
			// line.
			XmlTextWriter xmlWriter = new XmlTextWriter(filepath, Encoding.UTF8);
			xmlWriter.Formatting = Formatting.Indented;
			//<?xml version="1.0" encoding="UTF-8"?>
			xmlWriter.WriteProcessingInstruction("xml", "version='1.0' encoding='UTF-8'");

			//<CmdLTran>
			xmlWriter.WriteStartElement("CmdLTran");

			//<CmdLineParameter>
			xmlWriter.WriteStartElement("CmdLineParameter");
			//<Action>ALLGMELD</Action>
			xmlWriter.WriteElementString("Action", this._CmdLineParameter.Action);

			//<InputFile>C:\VFA\GDT\VFAin.gdt</InputFile >
			xmlWriter.WriteElementString("InputFile", this._CmdLineParameter.InputFile);

			//<OutputFile>C:\VFA\GDT\VFAout.gdt</OutputFile>
			xmlWriter.WriteElementString("OutputFile", this._CmdLineParameter.OutputFile);

			//<Start>C:\Program Files (x86)\ElvoDorOne\VFA\Client\Dorrezo.Evlerio.EvlerioLight.exe</Start>
			xmlWriter.WriteElementString("Start", this._CmdLineParameter.Start);
			// Closes CmdLineParameter before Options opens, so the two sections end up as siblings
			// under CmdLTran.
			xmlWriter.WriteEndElement();


			xmlWriter.WriteStartElement("Options");
			//<ProtocolStackSize>500</ProtocolStackSize>
			xmlWriter.WriteElementString("ProtocolStackSize", this._AppOptions.ProtocolStackSize.ToString());

			//<FindWndRetryCount>500</FindWndRetryCount>
			xmlWriter.WriteElementString("FindWndRetryCount", this._AppOptions.FindWndRetryCount.ToString());

			//<FindWndRetryWaitTime>500</FindWndRetryWaitTime>
			xmlWriter.WriteElementString("FindWndRetryWaitTime", this._AppOptions.FindWndRetryWaitTime.ToString());
			xmlWriter.WriteEndElement();

			//</CmdLTran>
			xmlWriter.WriteEndElement();

			// Close flushes and releases the file; until then the written content may still be
			// buffered.
			xmlWriter.Close();
		}
		#endregion Private methods
	}
}
