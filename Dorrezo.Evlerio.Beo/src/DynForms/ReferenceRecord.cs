/*
 * A serializable record linking a patient entry to its form detail: ids for entry, user, patient,
 * care provider and cost center, plus text, accounting mode, context, creation time and a
 * read-only flag. RecordEntryTranslator fills it from a patient record entry.
 */
using System;

using Dorrezo.Common;
using Dorrezo.Evlerio.Security;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Beo.DynForms
{
	[Serializable]
	public sealed class ReferenceRecord
	{
		private long m_CareProviderId;
		/// <summary>
		/// Nullable so an entry without a stored id is null rather than a sentinel number; the
		/// translator maps ids of zero or below to null.
		/// </summary>
		private long? m_Id;
		private long m_UserId;
		private long m_PatientId;
		private long m_CostCenterId;
		private string m_Text;
		private AccountingMode m_AccountingMode;
		/// <summary>
		/// Starts false; its property is excluded from XML, so after an XML round trip it is false
		/// again.
		/// </summary>
		private bool m_ReadOnly = false;
		private Context m_Context;
        private DateTime m_DateCreated;
        /// <summary>
        /// Holds only the dynamic-form detail type; other detail types are not stored here.
        /// </summary>
        private DynFormsRecordEntryDetail m_Detail;  


		public ReferenceRecord()
		{
		}


		public long? Id
		{
			get { return m_Id; }
			set { m_Id = value; }
		}

		public long UserId
		{
			get { return m_UserId; }
			set { m_UserId = value; }
		}

		public long PatientId
		{
			get { return m_PatientId; }
			set { m_PatientId = value; }
		}

		public Context Context
		{
			get { return m_Context; }
			set { m_Context = value; }
		}

		public long CareProviderId
		{
			get { return m_CareProviderId; }
			set { m_CareProviderId = value; }
		}

		public long CostCenterId
		{
			get { return  m_CostCenterId; }
			set { m_CostCenterId = value; }
		}

		public string Text
		{
			get { return m_Text; }
			set { m_Text = value; }
		}

		public AccountingMode AccountingMode
		{
			get { return  m_AccountingMode; }
			set { m_AccountingMode = value; }
		}

        public DynFormsRecordEntryDetail Detail
        {
            get { return m_Detail; }
            set { m_Detail = value; }
        }

        public DateTime DateCreated
        {
            get { return m_DateCreated; }
            set { m_DateCreated = value; }
        }

		[XmlIgnore()]
		public bool ReadOnly
		{
			get { return m_ReadOnly; }
			set { m_ReadOnly = value; }
		}
	}
}
