using System;
using System.Data.SqlClient;

#region Dorrezo Namespaces
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Beo;
#endregion

namespace Dorrezo.Evlerio.Beo.KT
{
	/// <summary>
	/// Enthält die Businessklasse für einen KT-Stammsatz. Ein KT-Stammsatz enthält grundsätzlich
	/// ausschliesslich Informationen über Kassenzentralen (BE XML-Typ 05). Stammsatzspezifische
	/// Informationen über Beihilfekassen oder Abrechnungsstellen stehen in den Klassen 'KTAbrechnungsbereich'
	/// bzw. 'KTAbrechnungsstelle'.
	/// </summary>
	public class KTStammsatz
	{
		#region private Felder der Klasse
		
		private System.Guid _StammsatzId; 
		private long _StammdateiId;
		private string _GebuehrenordnungCode;
		private string _GebuehrenordnungDefinition;  
		private string _KostentraegergruppeCode;
		private string _KostentraegergruppeDefinition;
		private string _AbrechnungsVknr;
		/// <summary>
		/// Either end of the validity period may be null; the shown code sets no rule for an open
		/// period.
		/// </summary>
		private System.Nullable<DateTime> _GueltigkeitszeitraumVknrAnfang;
		private System.Nullable<DateTime> _GueltigkeitszeitraumVknrEnde;
		private string _AufnehmenderKt; 
		private string _Kassensuchname; 
		private System.Nullable<bool> _Temporaer; 
		private string _Ik;
		/// <summary>
		/// Nullable, so "not stated" stays distinct from false.
		/// </summary>
		private System.Nullable<bool> _ikIsAbrechnungsIK;
		private string _letztesAbrechnungsquartal;
		private string _vertragsKV;
		private string _abrechnungsStelle;

		/// <summary>
		/// The address is a separate object with its own key; its StammsatzId is not set from this
		/// record.
		/// </summary>
		private KTAdresse _KTAdresse;
		#endregion

		#region public properties

		/// <summary>
		/// Liefert den Primärschlüssel des Stammsatzes.
		/// </summary>
		public Guid PrimaryKey
		{
			// PrimaryKey and StammsatzId share the field _StammsatzId, so setting either one
			// changes both.
			get { return _StammsatzId; }
			set { _StammsatzId = value; }
		}

		/// <summary>
		/// Liefert den eindeutige Id zum Stammsatz.
		/// </summary>
		public Guid StammsatzId
		{
			get { return _StammsatzId; }
			set { _StammsatzId = value; }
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
		/// Code der Gebührenordnung (EBM/GOÄ).
		/// </summary>
		public string GebuehrenordnungCode
		{
			get {return _GebuehrenordnungCode;}
			set {_GebuehrenordnungCode = value;}
		}

		/// <summary>
		/// Bezeichnung der Gebührenordnung (EBM/GOÄ).
		/// </summary>
		public string GebuehrenordnungDefinition
		{
			get {return _GebuehrenordnungDefinition;}
			set {_GebuehrenordnungDefinition = value;}
		}

		public string KostentraegergruppeCode
		{
			get {return _KostentraegergruppeCode;}
			set {_KostentraegergruppeCode = value;}
		}

		public string KostentraegergruppeDefinition
		{
			get {return _KostentraegergruppeDefinition;}
			set {_KostentraegergruppeDefinition = value;}
		}

		/// <summary>
		/// Kassenabrechnungsnummer (KVNR)
		/// </summary>
		public string AbrechnungsVknr
		{
			get {return _AbrechnungsVknr;}
			set {_AbrechnungsVknr = value;}
		}

		/// <summary>
		/// Meldezeitraum Abrechnungsnummer (KVNR) von
		/// </summary>
		public System.Nullable<DateTime> GueltigkeitszeitraumVknrAnfang
		{
			get {return _GueltigkeitszeitraumVknrAnfang;}
			set {_GueltigkeitszeitraumVknrAnfang = value;}
		}

		/// <summary>
		/// Meldezeitraum Abrechnungsnummer (KVNR) bis
		/// </summary>
		public System.Nullable<DateTime> GueltigkeitszeitraumVknrEnde
		{
			get {return _GueltigkeitszeitraumVknrEnde;}
			set {_GueltigkeitszeitraumVknrEnde = value;}
		}

		public string AufnehmenderKt
		{
			get {return _AufnehmenderKt;}
			set {_AufnehmenderKt = value;}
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

		/// <summary>
		/// is IK the abrechnungsIK?
		/// </summary>
		public System.Nullable<bool> IKIsAbrechnungsIK
		{
			get {return _ikIsAbrechnungsIK;}
			set {_ikIsAbrechnungsIK = value;}
		}

		/// <summary>
		/// Jahr und Quartal der letzten Abrechnungsunterlage
		/// </summary>
		public string LetztesAbrechnungsquartal
		{
			get {return _letztesAbrechnungsquartal;}
			set {_letztesAbrechnungsquartal = value;}
		}

		/// <summary>
        /// Abrechnungsstelle
		/// </summary>
		public string AbrechnungsStelle
		{
			get {return _abrechnungsStelle;}
			set {_abrechnungsStelle = value;}
		}

		public string VertragsKV
		{
			get {return _vertragsKV;}
			set {_vertragsKV = value;}
		}

		/// <summary>
		/// Liefert die untergeordnete Businessklasse für die Kassenadresse und das Postfach.
		/// </summary>
		public KTAdresse Adresse
		{
			get {return _KTAdresse;}
			set {_KTAdresse = value;}
		}
		#endregion
		#region c´tors

		/// <summary>
		/// Standard-c´tor; erzeugt ein Entity-Objekt des Typs 'KTStammsatz'; initialisiert 
		/// das untergeordnete Entity-Objekt 'KTAdresse'.
		/// </summary>
		public KTStammsatz()
		{
			// The address is created up front so Adresse is never null after construction; callers
			// can fill its fields without a null check.
			_KTAdresse = new KTAdresse();
		}

		/// <summary>
		/// C´tor; erzeugt ein Entity-Objekt des Typs 'KTStammsatz' mit vorgegebenem
		/// Primärschlüssel; initialisiert das untergeordnete Entity-Objekt 'KTAdresse'.
		/// </summary>
		/// <param name="PrimaryKey">
		/// Primärschlüssel
		/// </param>
		public KTStammsatz (System.Guid PrimaryKey)
		{
			// The given key is stored in _StammsatzId, so it is also returned by StammsatzId.
			_StammsatzId = PrimaryKey;
			// This constructor also creates the address, so Adresse starts non-null with either
			// constructor.
			_KTAdresse = new KTAdresse();
		}
		#endregion
	}
}
