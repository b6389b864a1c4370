using System;
using System.Data.SqlClient;

#region Dorrezo Namespaces
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Beo;
#endregion

namespace Dorrezo.Evlerio.Beo.KT
{
	/// <summary>
	/// Enthält die Businessklasse für den unzulässigen KV-Geltungsbereich eines KT-Stammsatzes. 
	/// </summary>
	public class KTUnzulaessigerKvGeltungsbereich
	{
		#region private Felder der Klasse

		private System.Guid _UnzulaessigerKvGeltungsbereichId; 
		private System.Guid _StammsatzId;
		private string _UnzulaessigerKvGeltungsbereichCode;
		private string _UnzulaessigerKvGeltungsbereichDefinition;  
		#endregion
		#region Public properties

		/// <summary>
		/// Liefert den Primärschlüssel des Unzulässigen KV-Geltungsbereichs, der gleich dem Wert der Eigenschaft
		/// 'UnzulaessigerKvGeltungsbereichId' ist.
		/// </summary>
		public Guid PrimaryKey
		{
			// PrimaryKey and UnzulaessigerKvGeltungsbereichId share one field; setting either one
			// changes both.
			get {return _UnzulaessigerKvGeltungsbereichId;}
			set {_UnzulaessigerKvGeltungsbereichId = value;}
		}

		/// <summary>
		/// Liefert den Id-Schlüssel des unzulässigen KV-Geltungsbereichs, der gleich 
		/// dem Wert der Eigenschaft 'PrimaryKey' ist.
		/// </summary>
		public Guid UnzulaessigerKvGeltungsbereichId
		{
			get {return _UnzulaessigerKvGeltungsbereichId;}
			set {_UnzulaessigerKvGeltungsbereichId = value;}
		}
		
		/// <summary>
		/// Liefert den Stammsatz-Id-Wert des unzulässigen KV-Geltungsbereichs.
		/// </summary>
		public Guid StammsatzId
		{
			// Links this excluded region to its master record. It stays Guid.Empty until assigned,
			// because neither constructor sets it.
			get {return _StammsatzId;}
			set {_StammsatzId = value;}
		}

		/// <summary>
		/// Die Code des unzulässigen KV-Geltungsbereichs
		/// </summary>
		public string UnzulaessigerKvGeltungsbereichCode
		{
			get {return _UnzulaessigerKvGeltungsbereichCode;}
			set {_UnzulaessigerKvGeltungsbereichCode = value;}
		}

		/// <summary>
		/// Die Bezeichnung des unzulässigen KV-Geltungsbereichs
		/// </summary>
		public string UnzulaessigerKvGeltungsbereichDefinition
		{
			get {return _UnzulaessigerKvGeltungsbereichDefinition;}
			set {_UnzulaessigerKvGeltungsbereichDefinition = value;}
		}

		#endregion
		#region c´tors

		/// <summary>
		/// Standard-c´tor; erzeugt die Businessklasse 'KTUnzulaessigerKvGeltungsbereich'.
		/// </summary>
		public KTUnzulaessigerKvGeltungsbereich()
		{
		}

		/// <summary>
		/// C´tor; erzeugt die Businessklasse 'KTUnzulaessigerKvGeltungsbereich' mit vorgegebenem
		/// Primärschlüssel.
		/// </summary>
		/// <param name="PrimaryKey">
		/// Der Primärschlüssel (ist gleich dem Wert der Eigenschaft 'UnzulaessigerKvGeltungsbereichId'
		/// vom Typ 'System.Guid').
		/// </param>
		public KTUnzulaessigerKvGeltungsbereich (System.Guid PrimaryKey)
		{
			// The key given is also returned by UnzulaessigerKvGeltungsbereichId.
			_UnzulaessigerKvGeltungsbereichId = PrimaryKey;
		}
		#endregion
	}
}
