using System;
using System.Data.SqlClient;

#region Dorrezo Namespaces
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Beo;
#endregion

namespace Dorrezo.Evlerio.Beo.KT
{
	/// <summary>
	/// Diese Businessklasse enthält die Adreßinformation eines KT-Stammsatzobjekts.
	/// </summary>
	public class KTAdresse
	{
		#region private Felder der Klasse
		private System.Guid _AdresseId;
		private System.Guid _StammsatzId;
		private string _StrasseKtAdresse;
		private string _HausnrKtAdresse;
		private string _PlzKtAdresse;
		private string _OrtKtAdresse;
		private string _Postfach;
		private string _PlzPostfach;
		private string _OrtPostfach;
		#endregion
		#region public properties

		/// <summary>
		/// Der Primärschlüssel der Businessklasse.
		/// </summary>
		public System.Guid PrimaryKey
		{
			// PrimaryKey and AdresseId share _AdresseId, so they always agree.
			get { return _AdresseId; }
			set { _AdresseId = value; }
		}

		/// <summary>
		/// Der Id-Wert (gleich Primärschlüssel).
		/// </summary>
		public System.Guid AdresseId
		{
			get { return _AdresseId; }
			set { _AdresseId = value; }
		}

		/// <summary>
		/// Der übergeordneter Stammsatz-Id-Wert
		/// </summary>
		public System.Guid StammsatzId
		{
			// Links the address to its master record. No constructor sets it, so it stays
			// Guid.Empty until assigned.
			get { return _StammsatzId; }
			set { _StammsatzId = value; }
		}

		/// <summary>
		/// Der Straßenname aus der Kassenadresse
		/// </summary>
		public string StrasseKtAdresse
		{
			get {return _StrasseKtAdresse;}
			set {_StrasseKtAdresse = value;}
		}

		/// <summary>
		/// Die Hausnummer aus der Kassenadrese
		/// </summary>
		public string HausnrKtAdresse
		{
			get {return _HausnrKtAdresse;}
			set {_HausnrKtAdresse = value;}
		}

		/// <summary>
		/// Die Postleitzahl aus der Kassenadresse
		/// </summary>
		public string PlzKtAdresse
		{
			get {return _PlzKtAdresse;}
			set {_PlzKtAdresse = value;}
		}

		/// <summary>
		/// Ort aus der Kassenadresse
		/// </summary>
		public string OrtKtAdresse
		{
			get {return _OrtKtAdresse;}
			set {_OrtKtAdresse = value;}
		}

		/// <summary>
		/// Die Postfachnummer aus der Kassenadresse
		/// </summary>
		public string Postfach
		{
			get {return _Postfach;}
			set {_Postfach = value;}
		}

		/// <summary>
		/// Die Postleitzahl zum Postfach aus der Kassenadresse
		/// </summary>
		public string PlzPostfach
		{
			get {return _PlzPostfach;}
			set {_PlzPostfach = value;}
		}

		/// <summary>
		/// Der Ort der Postfachnummer aus der Kassenadresse
		/// </summary>
		public string OrtPostfach
		{
			get {return _OrtPostfach;}
			set {_OrtPostfach = value;}
		}
		#endregion
		#region c´tors

		/// <summary>
		/// Standard-c´tor; erzeugt die BO 'KTAdresse'.
		/// </summary>
		public KTAdresse()
		{
		}

		/// <summary>
		/// C´tor; erzeugt die BO 'KTAdresse' mit der Übergabe eines Parameters für den 
		/// Primärschlüssel
		/// </summary>
		/// <param name="PrimaryKey">
		/// Primärschlüssel
		/// </param>
		public KTAdresse (System.Guid PrimaryKey)
		{
			// The given key also becomes the value of AdresseId, since both read the same field.
			_AdresseId = PrimaryKey;
		}
		#endregion
	}
}
