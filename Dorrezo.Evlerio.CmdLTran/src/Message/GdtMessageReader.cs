using System;
using System.IO;
using Dorrezo.Evlerio.CmdLTran.Properties;

namespace Dorrezo.Evlerio.CmdLTran.Message
{
	/// <summary>
	/// Diese Klasse liest die Nachrichtenmitteilung ein.
	/// </summary>
	internal class GdtMessageReader : IDisposable
	{
		#region Private member variables ----------------------------------------------
		private StreamReader _StreamReader;
		#endregion Private member variables ------------------------------------------


		#region Constructors ------------------------------------------------------
		/// <summary>
		/// Erstellt ein Streamreader Objekt
		/// </summary>
		/// <param name="gdtPath">Pfad to GDT-File</param>
		public GdtMessageReader(String gdtPath)
		{
			// Checked up front so a missing file raises the resource message instead of the
			// StreamReader error.
			if (File.Exists(gdtPath) == false)
			{
				throw new FileNotFoundException(Resources.MessagePathNotSpecified);
			}
			this._StreamReader = new StreamReader(gdtPath);
		}
		#endregion Constructors				
		public GdtMessageReader(StreamReader reader)
		{
			if (reader == null)
			{
				throw new ArgumentNullException();
			}
			this._StreamReader = reader;
		}
		
		
		#region Methods ---------------------------------------------------------------
		/// <summary>
		/// Diese Methode liest die Nachrichtenmitteilungsdatei aus.
		/// </summary>
		/// <returns>Datenfelder aus VFA-GDT-Datei</returns>
		public GdtMessageContent Parse()
		{
			String line;


			//Inhalte aus GDT-Datei einlesen und in einem Content Objekt speichern:
			String differentiationParameter = String.Empty;
			String dataString = String.Empty;
			GdtMessageContent result = new GdtMessageContent();
			try
			{
				// Zeile für Zeile aus der gdt-Nachrichtendatei Auslesen
				while ((line = this._StreamReader.ReadLine()) != null)
				{
					// Nur auslesen, wenn gültige Zeilen
					if(line.Length > 7)
					{
						// Erkennung des Attributs aus dem Zeileninhalt:
						differentiationParameter = line.Substring(3,4).Trim();
						dataString = line.Substring(7).Trim();

						// A repeated code keeps the last value; unknown codes are ignored.
						switch (differentiationParameter)
						{
							// Nachrichtenkennung
							case "8000":
								result.MessageNumber = dataString;
								break;

							// Patientennummer
							case "3000":
								result.PatientNumber = dataString;
								break;

							// Name des Patienten
							case "3101":
								result.Name = dataString;
								break;

							// Vorname des Patienten
							case "3102":
								result.FirstName = dataString;
								break;

							// Geburtsdatum des Patienten
							case "3103":
								result.Birthdate = dataString;
								break;
						}
					}
				}


				// Überprüft, ob mindestens Attribute mit Inhalt für VFA zur Bearbeitung vorliegen:
				if (
						(!String.IsNullOrEmpty(result.MessageNumber)) && 
							(!String.IsNullOrEmpty(result.PatientNumber) ||
								(!String.IsNullOrEmpty(result.Name) && !String.IsNullOrEmpty(result.FirstName))
							)
				   )
				{
					return result;
				}
				else
				{
					throw new ArgumentException(Resources.MandatoryMessageFieldNotSpecified);
				}
			}
			catch (Exception exception)
			{
				// Rethrowing the caught variable resets the stack trace to this line.
				throw exception;
			}
			finally
			{
				// Closes the reader whether parsing succeeded or not.
				this._StreamReader.Close();
			}
			
		}



		#region IDisposable Members
		public void Dispose()
		{
			this._StreamReader.Dispose();
		}

		#endregion
		#endregion Methods
	}
}
