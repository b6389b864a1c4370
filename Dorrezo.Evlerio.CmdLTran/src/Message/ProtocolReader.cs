using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Dorrezo.Evlerio.CmdLTran.Properties;
using System.Xml.Schema;


namespace Dorrezo.Evlerio.CmdLTran.Message
{
	/// <summary>
	/// Diese Klasse wird verwendet um die Protokolldatei in der Oberfläche darstellen zu können.
	/// </summary>
	/// <seealso cref="Dorrezo.Evlerio.CmdLTran.Message.Protocol"/>
	/// <seealso cref="UserDirectoryInfo"/>
	internal class ProtocolReader
	{

		#region Private member variables
		/// <summary>
		/// Der Dateiname der Protokoll XML-Datei
		/// </summary>
		private const String _ProtocolFileName = "CmdLTranProtocol.xml";
		#endregion
		
		#region Konstruktorer
		/// <summary>
		/// Erstellt ein neues ProtocolReader Objekt.
		/// </summary>
		public ProtocolReader()
		{}
		#endregion


		#region Public methods --------------------------------------------------------
		/// <summary>
		/// Gibt die Liste aller alle Protokolleinträge
		/// </summary>
		public List<Protocol> GetProtocolList()
		{
			return this.GetProtocolList(this.GetReaderPath());
		}



		/// <summary>
		/// Gibt die Liste aller Protokolleinträge der angegebenen Datei zurück.
		/// </summary>
		/// <param name="filePath"></param>
		/// <returns></returns>
		public List<Protocol> GetProtocolList(String filePath)
		{
			if (File.Exists(filePath) == false)
			{
				try
				{
					File.WriteAllText(filePath, @"<?xml version=""1.0"" standalone=""yes""?><Protocol></Protocol>");	
				}
				catch (Exception)
				{
				}
			}

			if (File.Exists(filePath) == false)
			{
				throw new FileNotFoundException(String.Format(Resources.FileNotFoundMessage, filePath));
			}


			XmlTextReader xmlReader = new XmlTextReader(filePath);
			// Prevents resolving external entities while reading the log.
			xmlReader.XmlResolver = null;
			List<Protocol> result;
			try
			{
				result = this.ReadXmlFile(xmlReader);
			}
			finally
			{
				// The reader is closed even if parsing throws.
				xmlReader.Close();
			}
			
			if (result == null)
			{
				throw new ArgumentException();
			}
			return result;
		}



		/// <summary>
		/// Gibt die Liste aller Protokolleinträge aus dem angegebenen Stream zurück.
		/// </summary>
		/// <param name="stream"></param>
		/// <returns></returns>
		/// <exception cref="ArgumentNullException">bei einem Fehler.</exception>
		public List<Protocol> GetProtocolList(Stream stream)
		{
			if (stream == null)
			{
				throw new ArgumentNullException();
			}

			XmlTextReader xmlReader = new XmlTextReader(stream);
			xmlReader.XmlResolver = null;
			List<Protocol> result   = this.ReadXmlFile(xmlReader);
			xmlReader.Close();

			if (result == null)
			{
				throw new ArgumentException();
			}
			return result;
		}
		#endregion


		#region Private methods -------------------------------------------------------
		/// <summary>
		/// Liest die Datei aus und gibt alle Einträge als Liste von Protocol-Objekten
		/// zurück.
		/// </summary>
		private List<Protocol> ReadXmlFile(XmlTextReader reader)
		{
			List<Protocol> result = new List<Protocol>();
			Protocol protocolEntry = null;
			String xmlTemp = String.Empty;

			// XML auslesen
			while (reader.Read())
			{
				switch (reader.NodeType)
				{
					// Ist der Lesezeiger auf einem Element, wird er mit einem wertenden
					// Konstrukt überprüft:
					case XmlNodeType.Element:
						switch (reader.Name)
						{
							// Eintrag in der Protkolldatei
							case "Entry":
								protocolEntry = new Protocol();
								break;
							case "MessageDateTime":
								protocolEntry.MessageDateTime = reader.ReadString();
								break;
							case "PatNo":
								protocolEntry.PatNo = reader.ReadString();
								break;
							case "PatientName":
								protocolEntry.PatientName = reader.ReadString();
								break;
							case "MessageType":
								protocolEntry.MessageType = reader.ReadString();
								break;
							case "Function":
								protocolEntry.Function = reader.ReadString();
								break;
							case "Completed":
								protocolEntry.Completed = reader.ReadString();
								break;
						}
						break;

					// End-TAG "Entry" gefunden:
					case XmlNodeType.EndElement:
						// The entry is added only at its end tag; an unclosed Entry is dropped.
						if (reader.Name == "Entry")
						{
							result.Add(protocolEntry);
						}
						break;
				}
			}
			return result;
		}


		/// <summary>
		/// Diese Methode gibt den Pfad zur Protokolldatei zurück.
		/// </summary>
		/// <returns></returns>
		private String GetReaderPath()
		{
			String localPath = UserDirectoryInfo.GetProtocolDirectory();
			return Path.Combine(localPath, _ProtocolFileName);
		}

		/// <summary>
		/// Writes schema validation messages to the console; other severities are ignored.
		/// </summary>
		private void XmlSettings_ValidationEventHandler(object sender, ValidationEventArgs e)
		{
			if (e.Severity == XmlSeverityType.Warning)
			{
				Console.Write("WARNING: ");
				Console.WriteLine(e.Message);
			}
			else if (e.Severity == XmlSeverityType.Error)
			{
				Console.Write("ERROR: ");
				Console.WriteLine(e.Message);
			}
		}

		#endregion
	}
}
