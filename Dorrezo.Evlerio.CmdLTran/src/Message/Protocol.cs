/*
 * Holds one protocol entry as plain string properties: message time, patient number and name,
 * message type, function and a completion flag. The parameterless constructor and the public
 * setters let a reader fill an entry field by field, as ProtocolReader does. Add overwrites the
 * first five fields of an existing entry.
 */
using System;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.CmdLTran.Message
{
	/// <summary>
	/// Ein Protokolleintrag entspricht einen Nachrichtenmitteilungs- bzw.
	/// Nachrichtenmitteilung-Anzeigen-Aufruf.
	/// </summary>
	public class Protocol
	{
		#region Private member variables ----------------------------------------------
		private String _MessageDateTime;
		private String _PatientNumber;
		private String _PatientName;
		private String _MessageType;
		private String _Function;
		private String _Completed;
		#endregion


		#region Constructors ------------------------------------------------------
		/// <summary>
		/// Four fields start as empty strings, while MessageType and Completed stay null until set.
		/// </summary>
		public Protocol()
		{
			this._MessageDateTime   = String.Empty;
			this._PatientNumber     = String.Empty;
			this._PatientName       = String.Empty;
			this._Function          = String.Empty;
		}



		/// <summary>
		/// Completed is not among the arguments and stays null until its setter is called.
		/// </summary>
		public Protocol(String explorationDate, String patientNumber, String patientName, String messageType, String functionType)
		{
			this._MessageDateTime   = explorationDate;
			this._PatientNumber     = patientNumber;
			this._PatientName       = patientName;
			this._MessageType       = messageType;
			this._Function          = functionType;
		}
		#endregion Constructors


		#region Public methods --------------------------------------------------------
		/// <summary>
		/// Overwrites the same five fields the constructor sets and leaves Completed as it was; the
		/// object keeps only one set of values, so a second call replaces the first.
		/// </summary>
		public void Add(String explorationDate, String patientNumber, String patientName, String messageType, String functionType)
		{
			this._MessageDateTime   = explorationDate;
			this._PatientNumber     = patientNumber;
			this._PatientName       = patientName;
			this._MessageType       = messageType;
			this._Function          = functionType;
		}
		#endregion Public methods


		#region Properties ------------------------------------------------------------
		/// <summary>
		/// Erfasst den Bearbeitungszeitpunkt
		/// </summary>
		public String MessageDateTime
		{
			get
			{
				return this._MessageDateTime;
			}
			set
			{
				this._MessageDateTime = value;
			}
		}


		/// <summary>
		/// Erfasst die Patientennummer
		/// </summary>
		public String PatNo
		{
			// The property is named PatNo while the field is _PatientNumber; ProtocolReader fills
			// it from an XML element also named PatNo.
			get
			{
				return this._PatientNumber;
			}
			set
			{
				this._PatientNumber = value;
			}
		}


		/// <summary>
		/// Erfasst den Patientennamen
		/// </summary>
		public String PatientName
		{
			get
			{
				return this._PatientName;
			}
			set
			{
				this._PatientName = value;
			}
		}



		/// <summary>
		/// Erfasst die Funktionsart
		/// </summary>
		public String Function
		{
			get
			{
				return this._Function;
			}
			set
			{
				this._Function = value;
			}
		}


		/// <summary>
		/// Erfasst den Nachrichtenmitteilungstyp
		/// </summary>
		public String MessageType
		{
			get
			{
				return this._MessageType;
			}
			set
			{
				this._MessageType = value;
			}
		}


		/// <summary>
		/// Erfasst ob der Aufruf ordnungsgemäß beendet wurde
		/// </summary>
		public String Completed
		{
			// Holds a text flag: ProtocolWriter writes "Nein" for a new entry, and
			// FinalizeTransferProtocol changes the first one to "Ja".
			get
			{
				return this._Completed;
			}
			set
			{
				this._Completed = value;
			}
		}
		#endregion Properties
	}
}
