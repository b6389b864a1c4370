using System;
using System.Data.SqlClient;

#region Dorrezo Namespaces
using Dorrezo.Evlerio.Beo;
#endregion

namespace Dorrezo.Evlerio.Beo.KT
{
	/// <summary>
	/// Enthält die Businessklasse für einen KT-Stammsatz mit Informationen zu Privaten Krankenversicherungen. 
	/// </summary>
	public class KTStammsatzPrivat
	{
		#region private Felder der Klasse
		
		/// <summary>
		/// This class has no PrimaryKey property and no constructor that takes a key; StammsatzId
		/// must be set directly.
		/// </summary>
		private System.Guid _StammsatzId;
		private string _Kassensuchname; 
		private string _KatasterNr;
		private string _RegulierungsNr;
		private string _UnternehmensNr;
		private string _Kurzbezeichnung;
		#endregion

		#region public properties

		/// <summary>
		/// Liefert den eindeutige Id zum Stammsatz.
		/// </summary>
		public Guid StammsatzId
		{
			get { return _StammsatzId; }
			set { _StammsatzId = value; }
		}

		public string Kassensuchname
		{
			get {return _Kassensuchname;}
			set {_Kassensuchname = value;}
		}

		public string KatasterNr
		{
			get {return _KatasterNr;}
			set {_KatasterNr = value;}
		}

		public string RegulierungsNr
		{
			get {return _RegulierungsNr;}
			set {_RegulierungsNr = value;}
		}

		public string UnternehmensNr
		{
			get {return _UnternehmensNr;}
			set {_UnternehmensNr = value;}
		}

		public string Kurzbezeichnung
		{
			get {return _Kurzbezeichnung;}
			set {_Kurzbezeichnung = value;}
		}
		#endregion

		#region c´tors

		/// <summary>
		/// Standard-c´tor; erzeugt ein Entity-Objekt des Typs 'KTStammsatzPrivat'.
		/// </summary>
		public KTStammsatzPrivat()
		{
		}
		#endregion
	}
}
