/*
 * Carries the fields read from a GDT message: name, first name, birth date, patient number and
 * message number. All of them are plain settable strings. MessageString derives a German
 * description from the message number each time it is read.
 */
using System;

namespace Dorrezo.Evlerio.CmdLTran.Message
{
	/// <summary>
	/// Diese Klasse enthält den Inhalt die auslied. Nachrichtenmitteilung.
	/// </summary>
	internal class GdtMessageContent
	{
		#region Private member variables ----------------------------------------------
		private String _Name;
		private String _FirstName;
		private String _Birthdate;
		private String _PatientNumber;
		private String _MessageNumber;
		private String _MessageString;
		#endregion Private member variables ------------------------------------------


		#region Constructors ------------------------------------------------------
		/// <summary>
		/// Every field starts as an empty string, so unset fields read as "" rather than null;
		/// _MessageString is left out because MessageString assigns it on every path before
		/// returning it.
		/// </summary>
		public GdtMessageContent()
		{
			this._Name              = String.Empty;
			this._FirstName         = String.Empty;
			this._Birthdate         = String.Empty;
			this._PatientNumber     = String.Empty;
			this._MessageNumber     = String.Empty;
		}



		/// <summary>
		/// Arguments are stored exactly as given, null included, without any check.
		/// </summary>
		public GdtMessageContent(String name, String firstName, String birthDate, String patientNumber, String messageNumber)
		{
			this._Name              = name;
			this._FirstName         = firstName;
			this._Birthdate         = birthDate;
			this._PatientNumber     = patientNumber;
			this._MessageNumber     = messageNumber;
		}
		#endregion Constructors


		#region Properties ------------------------------------------------------------
		public String Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				this._Name = value;
			}
		}



		public String FirstName
		{
			get
			{
				return this._FirstName;
			}
			set
			{
				this._FirstName = value;
			}
		}



		public String PatientNumber
		{
			get
			{
				return this._PatientNumber;
			}
			set
			{
				this._PatientNumber = value;
			}
		}


		public String Birthdate
		{
			get
			{
				return this._Birthdate;
			}
			set
			{
				this._Birthdate = value;
			}
		}


		public String MessageNumber
		{
			get
			{
				return this._MessageNumber;
			}
			set
			{
				this._MessageNumber = value;
			}
		}
		#endregion Properties
		
		
		#region Public methods --------------------------------------------------------
		/// <summary>
		/// Recomputed on each read from the current message number, so a later change to
		/// MessageNumber changes the result. For example, "6310" gives the transmission text, while
		/// an unknown, empty or null number falls to default and gives an empty string.
		/// </summary>
		public String MessageString
		{
			get
			{
				// Die Funktionscodes sind für die Erweiterung angefügt, bekommt man noch Auskunft wird dieser noch ergeänzt:
				switch (this._MessageNumber)
				{
					// Vorsorgedokumentation wird versucht einzulesen
					case "6302":
						this._MessageString = "Anfordern von Daten durch PEDV";
						break;

					// ärzliche Daten uebertragen
					case "6310":
						this._MessageString = "Übermitteln von Daten an PEDV";
						break;

					// Daten anzeigen
					case "6311":
						this._MessageString = "Anzeigen von Daten";
						break;

					default:
						this._MessageString = String.Empty;
						break;
				}
				return this._MessageString;
			}
		}

		#endregion Public methods
	}
}
