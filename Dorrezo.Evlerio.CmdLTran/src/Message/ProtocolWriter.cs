using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Dorrezo.Evlerio.CmdLTran.Properties;


namespace Dorrezo.Evlerio.CmdLTran.Message
{
	/// <summary>
	/// Diese Klasse kümmert sich um das schreiben des Protokolls.
	/// </summary>
	/// <seealso cref="Dorrezo.Evlerio.CmdLTran.Message.Protocol"/>
	internal class ProtocolWriter
	{
		#region Private member variables ----------------------------------------------
		/// <summary>
		/// Der temporäre Pfadbestandteils zur Protkollsblatt XSD-Datei
		/// </summary>
		private const String _ProtocolXsdFile = "CmdLTranProtocol.xsd";


		/// <summary>
		/// Der temporäre Pfadbestandteils zur Protkollsblatt XML-Datei
		/// </summary>
		private const String _ProtocolXmlFile = "CmdLTranProtocol.xml";


		/// <summary>
		/// Der temporäre Pfadbestandteil zur CmdLTran.ini
		/// </summary>
		private const String _IniName = "CmdLTran.ini";


		/// <summary>
		/// Die maximale Anzahl der zu speichernden Protokols
		/// </summary>
		private int _MaxStackSize;
		#endregion


		#region Konsturktoren
		/// <summary>
		/// Erstellt ein neues ProtocolWriter Objekt.
		/// </summary>
		/// <param name="maxStackSize"> die Maximalanzahl der zu speichernden Protokolle</param>
		public ProtocolWriter(int maxStackSize)
		{
			// Not validated here; ConfigWriter rejects values below 1, but a configuration file
			// can still supply 0.
			this._MaxStackSize = maxStackSize;
		}
		#endregion


		#region Public methods --------------------------------------------------------
		/// <summary> 
		/// Tragt einen Protokolleintrag in die Protkollilste ein.
		/// Dabei beruecksichtigt sie die maximale Anzahl der Einträge.
		/// </summary>
		public void SaveToProtocolFile(CmdLineParameter cmdLineParameter)
		{
			if (cmdLineParameter == null)
			{
				throw new ArgumentException();
			}

			// Throws FileNotFoundException, which GdtAgent shows to the user.
			if (File.Exists(cmdLineParameter.InputFile) == false)
			{
				throw new FileNotFoundException("Importdatei", cmdLineParameter.InputFile);
			}

			// Eintragspfad
			String messagePath = String.Empty;
			String localPath = UserDirectoryInfo.GetProtocolDirectory();
			messagePath = Path.Combine(localPath, _ProtocolXmlFile);


			// Parse throws ArgumentException when mandatory fields are missing, so nothing is
			// logged.
			GdtMessageContent content = this.GetCurrentGdtMessageContent(cmdLineParameter.InputFile);
			XmlDocument xmlProtEntry = this.CreateProtocolEntryXml(cmdLineParameter, content);
			xmlProtEntry.Save(messagePath);
		}


		/// <summary>
		/// Korrigiert in der Protokolldatei den Eintrag auf Vollständig, da die
		/// Übertragung erfolgreich abgeschlossen wurde.
		/// </summary>
		public void FinalizeTransferProtocol()
		{
			XmlDocument xmlProtEntry = new XmlDocument();
			String localPath = UserDirectoryInfo.GetProtocolDirectory();
			String messagePath = Path.Combine(localPath, _ProtocolXmlFile);
			xmlProtEntry.Load(messagePath);
			if (xmlProtEntry.GetElementsByTagName("Completed").Count > 0)
			{
				xmlProtEntry.GetElementsByTagName("Completed")[0].InnerText = "Ja";
				xmlProtEntry.Save(messagePath);
			}
		}
		#endregion


		#region Private methods
		/// <summary>
		/// Löscht alle überflüssige Protokolleinträge
		/// </summary>
		/// <param name="xmlDoc">Protokolleintragsstack als XmlDocument</param>
		private void DeleteSurplusProtocolEntries(XmlDocument xmlDoc)
		{
			int actCount    = xmlDoc.GetElementsByTagName("Entry").Count;
			int maxStackSize= this._MaxStackSize;
			// Trims to maxStackSize - 1 so the new entry brings the count to maxStackSize; e.g.
			// 100 entries with size 100 leave 99, indices 99 down to 99.
			if (actCount >= maxStackSize)
			{
				XmlNode parent = xmlDoc.GetElementsByTagName("Protocol")[0];
				// Die Prot.-eintraege lassen sich nach Definition immer nur Oben "pushen",
				// Die Eintraege unten sind somit die aeltesten.
				// Hier muss wegen der xml (en)indexierung von hinten gelöscht werden
				for (int i = actCount - 1; i >= 0 && i > (maxStackSize - 2); i--)
				{
					parent.RemoveChild(xmlDoc.GetElementsByTagName("Entry")[i]);
				}
			}
		}


		/// <summary>
		/// Erstellt einen neuen Protkolleintrags als XmlDocument
		/// </summary>
		/// <param name="cmdLineParameter">Die Aufrufparameter</param>
		private XmlDocument CreateProtocolEntryXml(CmdLineParameter cmdLineParameter, GdtMessageContent content)
		{
			XmlDocument result  = new XmlDocument();
			String localPath    = UserDirectoryInfo.GetProtocolDirectory();
			// Load throws if the log file does not exist yet.
			result.Load(Path.Combine(localPath, _ProtocolXmlFile));
			this.DeleteSurplusProtocolEntries(result);

			// Hauptknoten:
			XmlElement entry = result.CreateElement("Entry");
			// Schritt 1: Datum & Uhrzeit
			DateTime currentTime = DateTime.Now;
			XmlElement messageDateTime = result.CreateElement("MessageDateTime");
			// Short date and time formats follow the current culture.
			XmlText xmlMessageDateTime = result.CreateTextNode(String.Format("{0}, {1}", currentTime.ToShortDateString(), currentTime.ToShortTimeString()));
			messageDateTime.AppendChild(xmlMessageDateTime);

			// Schritt 2: Patientennummer
			XmlElement patNo = result.CreateElement("PatNo");
			XmlText xmlPatNo = result.CreateTextNode(content.PatientNumber);
			patNo.AppendChild(xmlPatNo);

			// Schritt 3: Patientenname
			XmlElement patName = result.CreateElement("PatientName");
			XmlText xmlPatName = result.CreateTextNode(String.Format("{0}, {1}", content.Name, content.FirstName));
			patName.AppendChild(xmlPatName);

			// Schritt 4: Nachrichtenmitteilungstyp mit der GDT-Satznummer
			XmlElement messageType = result.CreateElement("MessageType");
			XmlText xmlMessageType = result.CreateTextNode(content.MessageString);
			messageType.AppendChild(xmlMessageType);

			// Schritt 5: Funktions-Art
			XmlElement function = result.CreateElement("Function");
			XmlText xmlFunction = result.CreateTextNode(cmdLineParameter.Action);
			function.AppendChild(xmlFunction);

			// Schritt 6:
			XmlElement completed = result.CreateElement("Completed");
			XmlText xmlCompleted = result.CreateTextNode("Nein");
			completed.AppendChild(xmlCompleted);

			// Die AppendChild-Vorgänge können nicht in einer Funktion vor dem
			// Hauptknoten zusammengefasst, da die Child-Nodes nur einmal verwoerten
			// werden können!
			entry.AppendChild(messageDateTime);
			entry.AppendChild(patNo);
			entry.AppendChild(patName);
			entry.AppendChild(messageType);
			entry.AppendChild(function);
			entry.AppendChild(completed);
			// Inserting before the first child puts the newest entry on top, which
			// DeleteSurplusProtocolEntries and FinalizeTransferProtocol rely on.
			result.DocumentElement.InsertBefore(entry, result.DocumentElement.FirstChild);
			return result;
		}
		

		/// <summary>
		/// Erzeugt eine neuen GDT-Message-Container und list die GDT-Nachricht
		/// aus der angegebenen Datei hinein ein.
		/// </summary>
		/// <param name="transferPath"></param>
		/// <returns></returns>
		private GdtMessageContent GetCurrentGdtMessageContent(String transferPath)
		{
			GdtMessageReader reader = new GdtMessageReader(transferPath);
			return reader.Parse();
		}
		#endregion
	}
}
