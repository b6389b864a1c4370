using System;
using System.Data.SqlClient;

#region Dorrezo Namespaces
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Beo;
#endregion

namespace Dorrezo.Evlerio.Beo.KT
{
	/// <summary>
	/// Enthält die Businessklasse für einen KT-StammsatzByOrtssuchname. Ein KT-Stammsatz enthält grundsätzlich
	/// ausschliesslich Informationen über Kassenzentralen (BE XML-Typ 05). 
	/// </summary>
	public class KTStammsatzByOrtssuchname
	{
		#region private Felder der Klasse
		private System.Guid _OrtssuchnameId;
		private long _StammdateiId;
		private System.Guid _StammsatzId;
		private string _Ortssuchname;
		private string _Kassensuchname; 
		private System.Nullable<bool> _Temporaer; 
		private string _Ik;
		#endregion

		#region public properties

		/// <summary>
		/// Liefert den Primärschlüssel des Stammsatzes.
		/// </summary>
		public Guid PrimaryKey
		{
			// PrimaryKey maps to _StammsatzId, not _OrtssuchnameId, so it returns the master
			// record id and the place-name row keeps its own id.
			get { return _StammsatzId; }
			set { _StammsatzId = value; }
		}

		/// <summary>
		/// Liefert den eindeutige Id zum Ortssuchnamen.
		/// </summary>
		public Guid OrtssuchnameId
		{
			get { return _OrtssuchnameId; }
			set { _OrtssuchnameId = value; }
		}

		/// <summary>
		/// Liefert den Businesskey des Stammsatzes.
		/// </summary>
		public long StammdateiId
		{
			get { return _StammdateiId; }
			set { _StammdateiId = value; }
		}

		/// <summary>
		/// Liefert den eindeutige Id zum Stammsatz.
		/// </summary>
		public Guid StammsatzId
		{
			get { return _StammsatzId; }
			set { _StammsatzId = value; }
		}

		public string Ortssuchname
		{
			get {return _Ortssuchname;}
			set {_Ortssuchname = value;}
		}

		public string Kassensuchname
		{
			get {return _Kassensuchname;}
			set {_Kassensuchname = value;}
		}

		public System.Nullable<bool> Temporaer
		{
			get {return _Temporaer;}
			set {_Temporaer = value;}
		}

		public string Ik
		{
			get {return _Ik;}
			set {_Ik = value;}
		}
		#endregion

		#region c´tors

		/// <summary>
		/// Standard-c´tor; erzeugt ein Entity-Objekt des Typs 'KTStammsatzByOrtssuchname'.
		/// </summary>
		public KTStammsatzByOrtssuchname()
		{
		}

		/// <summary>
		/// C´tor; erzeugt ein Entity-Objekt des Typs 'KTStammsatzByOrtssuchname' mit vorgegebenem Schlüssel.
		/// </summary>
		/// <param name="PrimaryKey">
		/// Primärschlüssel
		/// </param>
		public KTStammsatzByOrtssuchname (System.Guid PrimaryKey)
		{
			// The constructor key is the master record id; OrtssuchnameId remains Guid.Empty until
			// it is set.
			_StammsatzId = PrimaryKey;
		}
		#endregion
	}
}
