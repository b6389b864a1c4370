using System;
using System.Data.SqlClient;

#region Dorrezo Namespaces
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Beo;
#endregion

namespace Dorrezo.Evlerio.Beo.KT
{
	/// <summary>
	/// Enthält die Businessklasse für einen KT-StammsatzByIk. Ein KT-Stammsatz enthält grundsätzlich
	/// ausschliesslich Informationen über Kassenzentralen (BE XML-Typ 05). 
	/// </summary>
	public class KTStammsatzByIk
	{
		#region private Felder der Klasse
		private System.Guid _IkId; 
		private long _StammdateiId;
		private System.Guid _StammsatzId;
		private string _Ik;
		private string _Kassensuchname; 
		private System.Nullable<bool> _Temporaer; 
		#endregion

		#region public properties

		/// <summary>
		/// Liefert den Primärschlüssel des Stammsatzes.
		/// </summary>
		public Guid PrimaryKey
		{
			// PrimaryKey maps to _StammsatzId, not _IkId, so it returns the master record id and
			// the IK row id stays separate.
			get { return _StammsatzId; }
			set { _StammsatzId = value; }
		}

		/// <summary>
		/// Liefert den eindeutige Id zum Ik.
		/// </summary>
		public Guid IkId
		{
			get { return _IkId; }
			set { _IkId = value; }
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

		public string Ik
		{
			get {return _Ik;}
			set {_Ik = value;}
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
		#endregion

		#region c´tors

		/// <summary>
		/// Standard-c´tor; erzeugt ein Entity-Objekt des Typs 'KTStammsatzByIk'.
		/// </summary>
		public KTStammsatzByIk()
		{
		}

		/// <summary>
		/// C´tor; erzeugt ein Entity-Objekt des Typs 'KTStammsatzByIk' mit vorgegebenem Schlüssel.
		/// </summary>
		/// <param name="PrimaryKey">
		/// Primärschlüssel
		/// </param>
		public KTStammsatzByIk (System.Guid PrimaryKey)
		{
			// The constructor key is the master record id; IkId remains Guid.Empty until it is
			// set.
			_StammsatzId = PrimaryKey;
		}
		#endregion
	}
}
