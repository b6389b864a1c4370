using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Security;
using System.Diagnostics;
using Dorrezo.Evlerio.Beo.PatientManagement;

namespace Dorrezo.Evlerio.Beo.Lab
{
	/// <summary>
    /// Represents a laboratory.
	/// </summary>
    [Serializable]
	[DebuggerDisplay("Laboratory-> Name: {Name}, ShortKey: {ShortKey}, Internal: {Internal}, TestIdents: {TestIdents.Count}, LabID: {LabID}")]
	public class Laboratory: IComparable
	{
		private long? _LabID;
		private long _OrganisationID;
		private LabType _LabType;
		private string _Name;
		private string _ShortKey;
        private string _Street;
        private string _HouseNumber;
        private string _PostalCode;
        private string _City;
        private string _Phone;
        private string _Fax;
        private string _EMail;
        private string _LdtDirectory;
		private string _CurrentDirectory;
		private List<LabCostCenterCooperation> _LabCostCenterCooperationList;
		private List<TestIdent> _TestIdents;
		private List<TestIdent> _DeletedTestIdents;
		private bool _HasChanges;

        /// <summary>
        /// DB Field name for the laboratory entity -- used by DAL - in oracle.xml.
        /// </summary>
		public const string C_LAB_NAME = "Name";

        /// <summary>
        /// DB Field name for the laboratory entity ID -- used by DAL - in oracle.xml.
        /// </summary>
        public const string C_LAB_ID = "LabID";

        /// <summary>
        /// DB Field name for the laboratory entity owner organisation ID -- used by DAL - in oracle.xml.
        /// </summary>
        public const string C_ORGANISATION_ID = "OrganisationID";

        /// <summary>
        /// DB Field name for the laboratory entity laboratory type -- used by DAL - in oracle.xml.
        /// </summary>
        public const string C_LAB_TYPE = "LabType";

        /// <summary>
        /// DB Field name for the laboratory entity name -- used by DAL - in oracle.xml.
        /// </summary>
        public const string C_NAME = "Name";

        /// <summary>
        /// DB Field name for the laboratory entity short key -- used by DAL - in oracle.xml.
        /// </summary>
        public const string C_SHORT_KEY = "ShortKey";

        /// <summary>
        /// DB Field name for the laboratory entity lab street -- used by DAL - in oracle.xml.
        /// </summary>
        public const string C_STREET = "Street";

        /// <summary>
        /// DB Field name for the laboratory entity lab house number name -- used by DAL - in oracle.xml.
        /// </summary>
        public const string C_HOUSE_NUMBER = "HouseNumber";

        /// <summary>
        /// DB Field name for the laboratory entity lab postal code name -- used by DAL - in oracle.xml.
        /// </summary>
        public const string C_POSTAL_CODE = "PostalCode";

        /// <summary>
        /// DB Field name for the laboratory entity lab city -- used by DAL - in oracle.xml.
        /// </summary>
        public const string C_CITY = "City";

        /// <summary>
        /// DB Field name for the laboratory entity lab phone -- used by DAL - in oracle.xml.
        /// </summary>
        public const string C_PHONE = "Phone";

        /// <summary>
        /// DB Field name for the laboratory entity lab fax -- used by DAL - in oracle.xml.
        /// </summary>
        public const string C_FAX = "Fax";

        /// <summary>
        /// DB Field name for the laboratory entity lab eMail name -- used by DAL - in oracle.xml.
        /// </summary>
        public const string C_E_MAIL = "EMail";

        /// <summary>
        /// DB Field name for the laboratory entity LDT directory -- used by DAL - in oracle.xml.
        /// </summary>
        public const string C_LDT_DIRECTORY = "LdtDirectory";

		/// <summary>
		/// DB Field name for the laboratory entity current directory -- used by DAL - in oracle.xml.
		/// </summary>
		public const string C_CURRENT_DIRECTORY = "CurrentDirectory";

		/// <summary>
		/// DB Field name for the laboratory entity LDT Errors ToleratedFlag -- used by DAL - in oracle.xml.
		/// </summary>
		public const string C_TolerateLDTErrors = "TolerateLDTErrors";

		/// <summary>
		/// DB Field name for the laboratory entity DontAddEBMCyphers flag -- used by DAL - in oracle.xml.
		/// </summary>
		public const string C_DontAddEBMCyphers = "DontAddEBMCyphers";

		/// <summary>
		/// DB Field name for the laboratory entity Internal flag -- used by DAL - in oracle.xml.
		/// </summary>
		public const string C_Internal = "Internal";

        /// <summary>
		/// Constructor with default organisation ID.
        /// </summary>
		public Laboratory()
			: this(1)
		{
			
		}

		/// <summary>
		/// Defaults: LDT errors are tolerated, EBM cyphers are not added, and a lab is not
		/// internal. These three flags change without setting HasChanges, as do LabID,
		/// OrganisationID and CurrentDirectory.
		/// </summary>
		private bool _tolerateLDTErrors = true;
		private bool _dontAddEBMCyphers = true;
		private bool _Internal = false;

		/// <summary>
		/// A negative OrganisationID takes the organisation of the current user from
		/// World.Instance, which therefore needs a logged-in user. Zero and positive values are
		/// stored as given. The parameterless constructor passes 1.
		/// </summary>
		public Laboratory(long OrganisationID)
		{
			_LabCostCenterCooperationList = new List<LabCostCenterCooperation>();
            _TestIdents = new List<TestIdent>();
			_DeletedTestIdents = new List<TestIdent>();
			_LabType = LabType.None;

			if (OrganisationID < 0)
			{
				_OrganisationID = ((Party)World.Instance.CurrentUser.Organisation).ID;
			}
			else
			{
				_OrganisationID = OrganisationID;
			}
			// A new lab starts unchanged; only the tracked setters below raise the flag.
			_HasChanges = false;
		}

		public long? LabID
		{
			get { return _LabID; }
			set { _LabID = value; }
		}

		public bool TolerateLDTErrors
		{
			get { return _tolerateLDTErrors; }
			set { _tolerateLDTErrors = value; }
		}

		public bool DontAddEBMCyphers
		{
			get { return _dontAddEBMCyphers; }
			set { _dontAddEBMCyphers = value; }
		}

		public bool Internal
		{
			get { return _Internal; }
			set { _Internal = value; }
		}

		public long OrganisationID
		{
			get { return _OrganisationID; }
			set {
				_OrganisationID = value;
			}
		}

		public LabType LabType
		{
			get { return _LabType; }
			set
			{
				// The flag is set only when the new value differs, so assigning the same value
				// keeps an unchanged lab clean. The other tracked setters follow the same pattern.
				if (_LabType != value)
				{
					_HasChanges = true;
				}
				_LabType = value;
			}
		}

		public string Name
		{
			get { return _Name; }
			set {
				// Strings compare by value, and null differs from "", so replacing null with ""
				// marks a change.
				if (_Name != value)
				{
					_HasChanges = true;
				}
				_Name = value; 
			}
		}

		public string ShortKey
		{
			get { return _ShortKey; }
			set {
				if (_ShortKey != value)
				{
					_HasChanges = true;
				}
				_ShortKey = value;
			}
		}

        public string Street
        {
            get { return _Street; }
            set
            {
                if (_Street != value)
                {
                    _HasChanges = true;
                }
                _Street = value;
            }
        }

        public string HouseNumber
        {
            get { return _HouseNumber; }
            set
            {
                if (_HouseNumber != value)
                {
                    _HasChanges = true;
                }
                _HouseNumber = value;
            }
        }

        public string PostalCode
        {
            get { return _PostalCode; }
            set
            {
                if (_PostalCode != value)
                {
                    _HasChanges = true;
                }
                _PostalCode = value;
            }
        }

        public string City
        {
            get { return _City; }
            set
            {
                if (_City != value)
                {
                    _HasChanges = true;
                }
                _City = value;
            }
        }

        public string Phone
        {
            get { return _Phone; }
            set
            {
                if (_Phone != value)
                {
                    _HasChanges = true;
                }
                _Phone = value;
            }
        }

        public string Fax
        {
            get { return _Fax; }
            set
            {
                if (_Fax != value)
                {
                    _HasChanges = true;
                }
                _Fax = value;
            }
        }

        public string EMail
        {
            get { return _EMail; }
            set
            {
                if (_EMail != value)
                {
                    _HasChanges = true;
                }
                _EMail = value;
            }
        }

        public string LdtDirectory
        {
            get { return _LdtDirectory; }
            set
            {
				if (_LdtDirectory != value)
				{
					_HasChanges = true;
				}
                _LdtDirectory = value;
            }
        }

		/// <summary>
		/// Not change-tracked, so switching to another directory does not mark the lab as modified.
		/// </summary>
		public string CurrentDirectory
		{
			get { return _CurrentDirectory; }
			set { _CurrentDirectory = value;}
		}

		public string LatestDirectory
		{
			// Falls back to LdtDirectory when CurrentDirectory is null or empty. Example:
			// LdtDirectory "in" with CurrentDirectory "" gives "in"; with CurrentDirectory "in2"
			// it gives "in2".
			get { return string.IsNullOrEmpty(_CurrentDirectory) ? LdtDirectory : CurrentDirectory; }
		}

		public List<LabCostCenterCooperation> LabCostCenterCooperationList
		{
			get { return _LabCostCenterCooperationList; }
			set { _LabCostCenterCooperationList = value; }
		}

        public List<TestIdent> TestIdents
        {
            get { return _TestIdents; }
			set { _TestIdents = value; }
        }

		/// <summary>
        /// This list is needed by the GUI. It contains deleted TestIdents. The Property is not stored in the db.
		/// </summary>
		public List<TestIdent> DeletedTestIdents
		{
			get { return _DeletedTestIdents; }
			set { _DeletedTestIdents = value; }
		}

		/// <summary>
		/// Tells whether the public property values have been changed or not. 
		/// </summary>
		public bool HasChanges
		{
			get { return _HasChanges; }
		}

		/// <summary>
		/// Resets the change flags of this laboratory, its cost center cooperations and its test idents.
		/// </summary>
		public void ResetHasChanges()
		{
			// The reset cascades to every cooperation and test ident, and a null or empty list is
			// skipped. Resetting a cooperation also clears its IsDeactivated flag.
			_HasChanges = false;

			if (LabCostCenterCooperationList != null && LabCostCenterCooperationList.Count > 0)
			{
				foreach (LabCostCenterCooperation labCostCooperation in LabCostCenterCooperationList)
					labCostCooperation.ResetHasChanges();
			}
			if (TestIdents != null && TestIdents.Count > 0)
			{
				foreach (TestIdent testIdent in TestIdents)
					testIdent.ResetHasChanges();
			}
		}

		/// <summary>
		/// IComparable - Interface
		/// </summary>
		/// <param name="pToCompare">The object to compare to.</param>
		/// <returns>-1= this is smaller than toCompare, 0=this is equal to toCompare, or 1=this is greater than toCompare</returns>
		public int CompareTo(object pToCompare)
		{
			// Anything that is not a Laboratory, including null, raises ArgumentException.
			if (!(pToCompare is Laboratory))
			{
				throw new ArgumentException("Object is not a Laboratory.");
			}
			Laboratory comparedToLab = pToCompare as Laboratory;

			// Sorts by Name using culture-sensitive string comparison. This lab's Name must not be
			// null; if the other lab's Name is null, the other lab sorts first.
			return this.Name.CompareTo(comparedToLab.Name);

		}

    }
}
