/*
 * Abstract base for one row of contact data, holding a caption value, a type label, an entry type,
 * a default flag and a free tag. Each subclass decides through IsContact whether the row is a
 * contact or patient data.
 */
using System;

using Dorrezo.Evlerio.Beo.PatientManagement.Contacts;
using Dorrezo.Evlerio.Beo;

namespace Dorrezo.Evlerio.Module.Patient.PatientManagement
{
	[Serializable]
	public abstract class ContactDataItem
	{
		private string					_Caption;
		private string					_TypeText;
		private ContactDataEntryType	_DataType;
		private bool					_IsDefault;
		private object					_Tag;

		public abstract bool IsContact { get; }

		public string Caption
		{
			get { return _Caption; }
			set { _Caption = value; }
		}

		public string TypeText
		{
			get { return _TypeText; }
			set { _TypeText = value; }
		}

		public ContactDataEntryType DataType
		{
			get { return _DataType; }
			set { _DataType = value; }
		}

		public bool IsDefault
		{
			get { return _IsDefault; }
			set { _IsDefault = value; }
		}

		public object Tag
		{
			get { return _Tag; }
			set { _Tag = value; }
		}

		public ContactDataItem(string caption, string typeText, ContactDataEntryType dataType, bool isDefault, object tag)
		{
			// A null caption or type text becomes empty, so display code can put them straight
			// into labels. The tag is stored as given.
			_Caption	= caption ?? string.Empty;
			_TypeText	= typeText ?? string.Empty;
			_DataType	= dataType;
			_IsDefault	= isDefault;
			_Tag		= tag;
		}
	}
}
