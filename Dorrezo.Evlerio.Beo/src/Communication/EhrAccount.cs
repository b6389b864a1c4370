using System;

namespace Dorrezo.Evlerio.Beo.Communication
{
	/// <summary>
	/// EhrAccount represents a personalized form of a EHR system.
	/// </summary>
    [Serializable]
	public class EhrAccount
	{
		/// <summary>
		/// The EHR system groups an account belongs to; the telematics (LifeSensor) group is 1.
		/// </summary>
		public enum SystemIds
		{
			DorrezoMedicalMhsArterie = 1
		}

		public EhrAccount()
		{
		}
		private int _SystemID;
		public int SystemID 
		{
			get { return _SystemID; }
			set { _SystemID = value; }
		}
		private int _SystemGroupID;
		public int SystemGroupID 
		{
			get { return _SystemGroupID; }
			set { _SystemGroupID = value; }
		}
		private long _PartyID;
		public long PartyID 
		{
			get { return _PartyID; }
			set { _PartyID = value; }
		}
		private DateTime _CreatedDate;
		public DateTime CreatedDate 
		{
			get { return _CreatedDate; }
			set { _CreatedDate = value; }
		}
		private string _Username;
		public string Username 
		{
			get { return _Username; }
			set { _Username = value; }
		}
		private string _Password;
		/// <summary>
		/// Held in plain text in this object and serialized with it.
		/// </summary>
		public string Password 
		{
			get { return _Password; }
			set { _Password = value; }
		}
		
        /// <summary>
        /// An empty string counts as no password.
        /// </summary>
        public bool PasswordSet
        {
            get
            {
                return !string.IsNullOrEmpty(_Password);
            }
        }
		private string _ActionKey;
		/// <summary>
		/// Ein Schlüssel für die Autorisierung
		/// </summary>
		public string ActionKey 
		{
			get { return _ActionKey; }
			set { _ActionKey = value; }
		}
		private string _ActionKeyChild;
		/// <summary>
		/// Ein weiterer Schlüssel für die Autorisierung (wird aktuell nicht unterstützt)
		/// </summary>
		public string ActionKeyChild 
		{
			get { return _ActionKeyChild; }
			set { _ActionKeyChild = value; }
		}
		/// <summary>
		/// Decides whether the username and password or an inserted HPC is used for authentication.
		/// </summary>
		private bool _HpcAuthentication;
		/// <summary>
		/// Soll die Authentisierung per HPC vorgenommen werden?
		/// false => Username und Password wird verwendet
		/// true => der Arzt muss ein HPC stecken
		/// </summary>
		public bool HpcAuthentication 
		{
			get { return _HpcAuthentication; }
			set { _HpcAuthentication = value; }
		}
		private bool _ActiveInGroup;
		/// <summary>
		/// Ist das zugehörige System innerhalb einer Gruppe aktiviert?
		/// </summary>
		public bool ActiveInGroup 
		{
			get { return _ActiveInGroup; }
			set { _ActiveInGroup = value; }
		}
		private string _Provisioner;
		/// <summary>
		/// Wird bei Policy-Konfiguration verwendet
		/// </summary>
		public string Provisioner 
		{
			get { return _Provisioner; }
			set { _Provisioner = value; }
		}
		private string _EhrAccountId;
		/// <summary>
		/// "EHR-System"-ID from HCS
		/// </summary>
		public string EhrAccountId 
		{
			get { return _EhrAccountId; }
			set { _EhrAccountId = value; }
		}
		private string _EhrAccountCombinedName;
		/// <summary>
		/// If already known the combined name of EhrSystem.EhrSystemCombinedName - EhrAccount.EhrAccountId
		/// </summary>
		public string EhrAccountCombinedName 
		{
			get { return _EhrAccountCombinedName; }
			set { _EhrAccountCombinedName = value; }
		}
	}
}
