/*
 * Holds a laboratory order as a patient record entry, together with the findings the lab sent back
 * for it. The setters for the lab, patient, dates, IDs, AnforderungsIdent and AbrechnungsTyp raise
 * a change flag that ResetHasChanges clears. OrderID, Schein, LANR, HasUeberweisung and
 * FindingList are assigned without marking a change. Adding or removing a finding, and asking for
 * the record text, sort the finding list in place. The same calls rebuild the display text from
 * the last finding, so the list's order changes as a side effect of these calls.
 */
using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Beo.Lab
{
	/// <summary>
    /// Represents an order for tests which a laboratory should carry out. 
	/// </summary>
    [Serializable]
	public class Order : AbstractPatientRecordEntryDetail, IComparer<Finding>, IComparable
	{
		private long? _OrderID;
		private Laboratory _Lab;
		private long _CostCenterID;
		private long _CareProviderID;
		private string _AnforderungsIdent;
		private DateTime _OrderDate;
		private Patient _Patient;
		/// <summary>
		/// Set by a setter only when the new value differs from the stored one; cleared only by
		/// ResetHasChanges.
		/// </summary>
		private bool _HasChanges;
        private string _AbrechnungsTyp;
        private string _LANR;
        private Schein _Schein;
        private List<Finding> _FindingList;
        private bool _HasUeberweisung;
		/// <summary>
		/// Display text for the patient record, rebuilt by UpdateText; it starts empty and is reset
		/// to empty whenever the finding list is empty.
		/// </summary>
		private string _Text;

       /// <summary>
        /// Db field
       /// </summary>
        public const string C_ORDER_ID ="OrderID";

        /// <summary>
        /// Db field used by DAL
        /// </summary>
        public const string C_LAB_ID = "LabID";

        /// <summary>
        /// DB field used by DAL
        /// </summary>
        public const string C_COST_CENTER_ID = "CostCenterID";

        /// <summary>
        /// DB field used by DAL
        /// </summary>
        public const string C_CARE_PROVIDER_ID = "CareProviderID";

        /// <summary>
        /// DB field used by DAL
        /// </summary>
        public const string C_ANFORDERUNGS_IDENT = "AnforderungsIdent";

        /// <summary>
        /// DB field used by DAL
        /// </summary>
        public const string C_ORDER_DATE = "OrderDate";

        /// <summary>
        /// DB field used by DAL
        /// </summary>
        public const string C_PATIENT_ID = "PatientID";

        public const string C_LANR = "LANR";

        public const string C_SCHEIN_ID = "ScheinId";

        public const string C_ABRECHNUNGS_TYP = "AbrechnungsTyp";

        //Only used in particular methods.
        private const int EQUAL = 0;
        /// <summary>
        /// Return values of Compare, following the usual comparer sign convention where SMALLER
        /// sorts first.
        /// </summary>
        private const int GREATER = 1;
        private const int SMALLER = -1;

		public Order()
			: base()
        {
			_HasChanges = false;
			_HasUeberweisung = false;
			_FindingList = new List<Finding>();
			_Text = String.Empty;
        }

		public long? OrderID 
		{
			get { return _OrderID; }
			set { _OrderID = value; }
		}

		public Laboratory Lab
		{
			get { return _Lab; }
			// Laboratory defines no equality operator, so this compares references: assigning a
			// different instance holding the same data still marks a change.
			set { if (_Lab != value) {_HasChanges = true;} _Lab = value; }
		}

		public string AnforderungsIdent
		{
			get { return _AnforderungsIdent; }
			set
			{
				if (_AnforderungsIdent != value)
				{
					_HasChanges = true;
				}
				_AnforderungsIdent = value;
			}
		}

		public DateTime OrderDate
		{
			get { return _OrderDate; }
			set 
			{
				if (_OrderDate != value)
				{
					_HasChanges = true;
				}
				_OrderDate = value; 
			}
		}

		public Patient Patient
		{
			get { return _Patient; }
			set { if (_Patient != value) { _HasChanges = true; } _Patient = value; }
		}

		public long CostCenterID
		{
			get { return _CostCenterID; }
			set { if (_CostCenterID != value) { _HasChanges = true; }  _CostCenterID = value; }
		}

		public long CareProviderID
		{
			get { return _CareProviderID; }
			set { if (_CareProviderID != value) { _HasChanges = true; } _CareProviderID = value; }
		}

		public bool HasChanges
		{
			get { return _HasChanges; }
        }

        public string AbrechnungsTyp
        {
            get { return _AbrechnungsTyp; }
            set
            {
                if (_AbrechnungsTyp != value)
                {
                    _HasChanges = true;
                }
                _AbrechnungsTyp = value;
            }
        }

        public Schein Schein
        {
            get { return _Schein; }
            set
            {
                // Unlike the neighbouring setters, assigning Schein never marks the order as
                // changed.
                _Schein = value;
            }
        }

        public List<Finding> FindingList
        {
            get { return _FindingList; }
            set { _FindingList = value; }
        }

        public string LANR
        {
            get { return _LANR; }
            set { _LANR = value; }
        }

        /// <summary>
        /// True if there is atleast one ueberweisung for this order.
        /// False if there is no ueberweisung for this order or the ueberweisung is not properly stored in the db.
        /// </summary>
        public bool HasUeberweisung
        {
            get { return _HasUeberweisung; }
            set { _HasUeberweisung = value; }
        }

        public bool CreatePatientRecordEntry 
        { 
            get; 
            set; 
        }

		[XmlIgnore]
		public override long IdDetail
		{
			// Reports -1 for an order without an OrderID; the setter discards its value, so the ID
			// can only come from OrderID.
			get { return this.OrderID.HasValue ? this.OrderID.Value : -1; }
			set { /* Do nothing */ }
		}

		[XmlIgnore]
		public override SystemEntryType SystemEntryType 
		{
			get { return SystemEntryType.Laboratory; }
			set { /* Do nothing*/ }
		}

		public override string ToPatientRecordString()
		{
			// Rebuilt on every call so the text matches the current findings; as a side effect
			// FindingList is re-sorted.
			UpdateText();
			return _Text;
		}

		public override string ToPatientRecordStringShort()
		{
			UpdateText();
			return _Text;
		}

		public override void ShowAndEdit()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public override AbstractPatientRecordEntryDetail ParseText(string text)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public override bool IsModified
		{
			get { return false; }
		}

		public override bool Editable
		{
			get { return false; }
		}

        public void AddFinding(Finding pFinding)
        {
            _FindingList.Add(pFinding);
			// Keeps _Text in step with the list, which also re-sorts FindingList.
			UpdateText();
        }

        public void RemoveFinding(Finding pFinding)
        {
            _FindingList.Remove(pFinding);
			UpdateText();
        }

        /// <summary>
        /// IComparer. Used for lists of <see cref="Finding"/>.
        /// </summary>
        public int Compare(Finding x, Finding y)
        {
            // If either finding has no Order, the pair counts as equal and neither their OrderIDs
            // nor their types are looked at.
            if (x.Order != null && y.Order != null)
            {
                // Nullable Equals treats two missing OrderIDs as the same order, so such findings
                // fall through to the finding-type ranking.
                if (x.Order.OrderID.Equals(y.Order.OrderID))
                {
                    if (x.FindingType.Equals(y.FindingType))
                    {
                        return EQUAL;
                    }
                    // Ranks types from low to high: VorlaeufigerBefund and Teilbefund (equal to
                    // each other), then Nachforderung, Endbefund and Archivbefund. For example, x
                    // Endbefund against y Nachforderung gives GREATER, so the Endbefund sorts
                    // after it.
                    switch (x.FindingType)
                    {
                        case FindingType.Archivbefund:
                            return GREATER;
                        case FindingType.Endbefund:
                            return y.FindingType.Equals(FindingType.Archivbefund) ? SMALLER : GREATER;
                        case FindingType.Nachforderung:
                            return y.FindingType.Equals(FindingType.Archivbefund) || y.FindingType.Equals(FindingType.Endbefund) ? SMALLER : GREATER;
                        case FindingType.VorlaeufigerBefund:
                        case FindingType.Teilbefund:
                            if (y.FindingType.Equals(FindingType.VorlaeufigerBefund) || y.FindingType.Equals(FindingType.Teilbefund))
                                return EQUAL;
                            // A y type outside the ranked ones makes a preliminary or partial
                            // finding GREATER. When x has such a type instead, the default branch
                            // returns EQUAL.
                            return y.FindingType.Equals(FindingType.Archivbefund) || y.FindingType.Equals(FindingType.Endbefund) || y.FindingType.Equals(FindingType.Nachforderung) ? SMALLER : GREATER;
                        default:
                            return EQUAL;
                    }
                }
                else
                {
                    // This is a lifted comparison on long?, so if only one OrderID is null the
                    // test is false and x is reported SMALLER. For example, OrderIDs 7 and 5 give
                    // GREATER.
                    return x.Order.OrderID > y.Order.OrderID ? GREATER : SMALLER;
                }
            }
            return EQUAL;
        }

        /// <summary>
        /// Sort all findings (<see cref="FindingList"/>) in this Order
        /// </summary>
        public void SortFindings()
        {
            // Passes this order as the comparer, but Compare reads each finding's own Order.
            // Findings that belong to other orders are therefore grouped by ascending OrderID.
            _FindingList.Sort(this);
        }

        /// <summary>
        /// Indicates if there are findings which are regarded as final, i.e. findings of the types
        /// Endbefund and Archivbefund.
        /// </summary>
        public bool HasFinalOrArchivalFindings
        {
            get
            {
                foreach (Finding f in FindingList)
                {
                    // Returns on the first Endbefund or Archivbefund found; an empty list gives
                    // false.
                    if (f.FindingType.Equals(FindingType.Endbefund) || f.FindingType.Equals(FindingType.Archivbefund))
                    {
                        return true;
                    }
                }
                return false;
            }
        }

		public bool HasAdditionalFindings
		{
			get
			{
				foreach (Finding f in FindingList)
				{
					if (f.FindingType.Equals(FindingType.Nachforderung))
						return true;
				}
				return false;
			}
		}

        /// <summary>
        /// Clears only this order's flag; the flags of the lab, the patient and the findings are
        /// left unchanged.
        /// </summary>
        public void ResetHasChanges()
        {
            _HasChanges = false;
        }

		#region Private methods
		private void UpdateText()
		{
            if (_FindingList.Count > 0)
            {
                // Uses the first finding as the comparer. After sorting, the last entry is the
                // highest-ranked finding, and its type and lab decide the text.
                _FindingList.Sort(_FindingList[0]);
                Finding lastFinding = FindingList[FindingList.Count - 1];
                // An external lab gives the finding type's long display value plus this order's
                // Lab name; an internal lab also appends the finding's AnforderungsIdent. Lab must
                // be set whenever the last finding has a Laboratory. If that Laboratory is null,
                // neither branch runs and _Text keeps its previous value.
                if ((lastFinding.Laboratory != null) && (!(lastFinding.Laboratory.Internal)))
                    _Text = string.Format("{0} von Labor {1}", lastFinding.FindingTypeDisplayValueLong, this.Lab.Name);
                else
                    // in case of internal Laboratories: show additional AnforderungsIdent
                    if ((lastFinding.Laboratory != null) && (lastFinding.Laboratory.Internal))
                        _Text = string.Format("{0} von Labor {1} ({2})", lastFinding.FindingTypeDisplayValueLong, this.Lab.Name, lastFinding.AnforderungsIdent);
            }
            else
            {
                _Text = "";
            }
		}
		#endregion

		/// <summary>
		/// IComparable - Interface
		/// </summary>
		/// <param name="pToCompare">The object to compare to.</param>
		/// <returns>-1= this is smaller than toCompare, 0=this is equal to toCompare, or 1=this is greater than toCompare</returns>
		public int CompareTo(object pToCompare)
		{
			if (!(pToCompare is Order))
			{
				throw new ArgumentException("Object is not an Order.");
			}
			Order comparedToOrder = pToCompare as Order;

			// Orders rank by OrderID. Reading Value on a null OrderID throws
			// InvalidOperationException, so only orders that have an ID can be compared.
			return this.OrderID.Value.CompareTo(comparedToOrder.OrderID.Value);

		}
    }
}
