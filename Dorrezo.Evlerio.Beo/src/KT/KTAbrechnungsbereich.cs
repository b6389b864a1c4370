using System;
using System.Data.SqlClient;

#region Dorrezo Namespaces
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Beo;
#endregion

namespace Dorrezo.Evlerio.Beo.KT
{
	/// <summary>
	/// Enthält die Businessklasse für einen KTAP (Abrechnungsbereich) des Typs 'Beihilfe'.
	/// </summary>
	public class KTAbrechnungsbereich
	{
		#region Private Felder der Klasse
		private System.Guid _AbrechnungsbereichId; 
		private System.Guid _StammsatzId;
		private string _AbrechnungsbereichCode;
		private string _AbrechnungsbereichDefinition;  
		private string _KassennameBedruckung;
		private System.Nullable<DateTime> _GueltigkeitszeitraumKtabAnfang;
		private System.Nullable<DateTime> _GueltigkeitszeitraumKtabEnde;
		private System.Nullable<bool> _Temporaer; 
		#endregion
		#region Public properties

		/// <summary>
		/// Liefert den Primärschlüssel des Abrechnungsbereichs, der gleich dem Wert der Eigenschaft
		/// 'AbrechnungsbereichId' ist.
		/// </summary>
		public Guid PrimaryKey
		{
			// PrimaryKey and AbrechnungsbereichId share one field, so setting either one changes
			// both.
			get {return _AbrechnungsbereichId;}
			set {_AbrechnungsbereichId = value;}
		}

		/// <summary>
		/// Liefert den Id-Schlüssel des Abrechnungsbereichs, der gleich dem Wert der Eigenschaft
		/// 'PrimaryKey' ist.
		/// </summary>
		public Guid AbrechnungsbereichId
		{
			get {return _AbrechnungsbereichId;}
			set {_AbrechnungsbereichId = value;}
		}
		
		/// <summary>
		/// Liefert den Stammsatz-Id-Wert des Abrechnungsbereichs.
		/// </summary>
		public Guid StammsatzId
		{
			get {return _StammsatzId;}
			set {_StammsatzId = value;}
		}

		/// <summary>
		/// Liefert den enum-Typ des Abrechnungsbereichs; Schreibzugriffe sind dadurch nicht
		/// zugelassen.
		/// </summary>
		public Dorrezo.Evlerio.Beo.ScheinManagement.Ktab Ktab
		{
			  get
			  {
				  // The enum is parsed from the code string on every read. A null code throws
				  // ArgumentNullException, and a code that names no Ktab member throws
				  // ArgumentException. Enum.Parse also accepts a number in string form, and a
				  // numeric code with no named member does not throw.
				  return (Dorrezo.Evlerio.Beo.ScheinManagement.Ktab) Enum.Parse(
					  typeof(Dorrezo.Evlerio.Beo.ScheinManagement.Ktab), _AbrechnungsbereichCode);
			  }
		}

		/// <summary>
		/// Die Code des Abrechnungsbereichs
		/// </summary>
		public string AbrechnungsbereichCode
		{
			// Ktab has no setter, so this code is the only way to change the billing area type; it
			// must hold a Ktab member name or a number.
			get {return _AbrechnungsbereichCode;}
			set {_AbrechnungsbereichCode = value;}
		}

		/// <summary>
		/// Die Bezeichnung des Abrechnungsbereichs
		/// </summary>
		public string AbrechnungsbereichDefinition
		{
			get {return _AbrechnungsbereichDefinition;}
			set {_AbrechnungsbereichDefinition = value;}
		}

		public string KassennameBedruckung
		{
			get {return _KassennameBedruckung;}
			set {_KassennameBedruckung = value;}
		}

		/// <summary>
		/// Beginn des Betrachtungszeitraums des Abrechnungsbereichs
		/// </summary>
		public System.Nullable<DateTime> GueltigkeitszeitraumKtabAnfang
		{
			get {return _GueltigkeitszeitraumKtabAnfang;}
			set {_GueltigkeitszeitraumKtabAnfang = value;}
		}

		/// <summary>
		/// Ende des Betrachtungszeitraums des Abrechnungsbereichs
		/// </summary>
		public System.Nullable<DateTime> GueltigkeitszeitraumKtabEnde
		{
			get {return _GueltigkeitszeitraumKtabEnde;}
			set {_GueltigkeitszeitraumKtabEnde = value;}
		}

		public System.Nullable<bool> Temporaer
		{
			get {return _Temporaer;}
			set {_Temporaer = value;}
		}
		#endregion
		#region c´tors

		/// <summary>
		/// Standard-c´tor; erzeugt die Businessklasse 'KTAbrechnungsbereich'.
		/// </summary>
		public KTAbrechnungsbereich()
		{
		}

		/// <summary>
		/// C´tor; erzeugt die Businessklasse 'KTAbrechnungsbereich' mit vorgegebenem
		/// Primärschlüssel.
		/// </summary>
		/// <param name="PrimaryKey">
		/// Der Primärschlüssel (ist gleich dem Wert der Eigenschaft 'AbrechnungsbereichId'
		/// vom Typ 'System.Guid').
		/// </param>
		public KTAbrechnungsbereich (System.Guid PrimaryKey)
		{
			// The key goes into the shared field, so AbrechnungsbereichId returns the same value.
			_AbrechnungsbereichId = PrimaryKey;
		}
		#endregion
	}
}
