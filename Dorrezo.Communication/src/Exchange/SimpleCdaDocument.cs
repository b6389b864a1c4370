using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;
using Dorrezo.Common.Cda;

namespace Dorrezo.Communication.Exchange
{
	/// <summary>
	/// A CDA document read from a file just far enough to forward it: title, effective time, the
	/// ids of patient, author, recipient, custodian and legal authenticator, and the media objects
	/// it holds or references. A media object whose reference is changed makes
	/// RecreateModifiedDocument write the new reference into the document.
	/// </summary>
	public class SimpleCdaDocument
	{
		internal const string HL7Namespace = "urn:hl7-org:v3";

		private string _Filename;
		private byte[] _RawContent;
		private XmlDocument _Xml;
		private XmlNamespaceManager _Ns;
		private string _Title;
		private DateTime _EffectiveTime;
		private List<InstanceIdentifier> _PatientRoleIds = new List<InstanceIdentifier>();
		private List<InstanceIdentifier> _AuthorIds = new List<InstanceIdentifier>();
		private List<InstanceIdentifier> _RecipientIds = new List<InstanceIdentifier>();
		private List<InstanceIdentifier> _CustodianIds = new List<InstanceIdentifier>();
		private List<InstanceIdentifier> _LegalAuthenticatorIds = new List<InstanceIdentifier>();
		private List<ObservationMedia> _ObservationMedias = new List<ObservationMedia>();

		public string Filename
		{
			get { return _Filename; }
			set { _Filename = value; }
		}

		/// <summary>
		/// The file's bytes as loaded.
		/// </summary>
		public byte[] RawContent
		{
			get { return _RawContent; }
		}

		public string Title
		{
			get { return _Title; }
		}

		/// <summary>
		/// The document's effectiveTime; DateTime.MinValue when it has none.
		/// </summary>
		public DateTime EffectiveTime
		{
			get { return _EffectiveTime; }
		}

		public List<InstanceIdentifier> PatientRoleIds
		{
			get { return _PatientRoleIds; }
		}

		public List<InstanceIdentifier> AuthorIds
		{
			get { return _AuthorIds; }
		}

		public List<InstanceIdentifier> RecipientIds
		{
			get { return _RecipientIds; }
		}

		public List<InstanceIdentifier> CustodianIds
		{
			get { return _CustodianIds; }
		}

		public List<InstanceIdentifier> LegalAuthenticatorIds
		{
			get { return _LegalAuthenticatorIds; }
		}

		public List<ObservationMedia> ObservationMedias
		{
			get { return _ObservationMedias; }
		}

		/// <summary>
		/// Reads and parses the file; a file that is no CDA document (no ClinicalDocument root)
		/// throws.
		/// </summary>
		public void Load(string filename)
		{
			_Filename = filename;
			_RawContent = File.ReadAllBytes(filename);

			XmlDocument xml = new XmlDocument();
			xml.PreserveWhitespace = true;
			using (MemoryStream stream = new MemoryStream(_RawContent))
			{
				xml.Load(stream);
			}
			if (xml.DocumentElement == null || xml.DocumentElement.LocalName != "ClinicalDocument" || xml.DocumentElement.NamespaceURI != HL7Namespace)
			{
				throw new XmlException("No CDA document: " + filename);
			}
			_Xml = xml;
			_Ns = new XmlNamespaceManager(xml.NameTable);
			_Ns.AddNamespace("hl7", HL7Namespace);

			XmlNode title = xml.DocumentElement.SelectSingleNode("hl7:title", _Ns);
			_Title = title == null ? null : title.InnerText.Trim();

			XmlElement effectiveTime = xml.DocumentElement.SelectSingleNode("hl7:effectiveTime", _Ns) as XmlElement;
			_EffectiveTime = effectiveTime == null ? DateTime.MinValue : ParseTimeStamp(effectiveTime.GetAttribute("value"));

			_PatientRoleIds = ReadIds("hl7:recordTarget/hl7:patientRole/hl7:id");
			_AuthorIds = ReadIds("hl7:author/hl7:assignedAuthor/hl7:id");
			_RecipientIds = ReadIds("hl7:informationRecipient/hl7:intendedRecipient/hl7:id");
			_CustodianIds = ReadIds("hl7:custodian/hl7:assignedCustodian/hl7:representedCustodianOrganization/hl7:id");
			_LegalAuthenticatorIds = ReadIds("hl7:legalAuthenticator/hl7:assignedEntity/hl7:id");

			_ObservationMedias = new List<ObservationMedia>();
			string folder = Path.GetDirectoryName(Path.GetFullPath(filename));
			foreach (XmlElement media in xml.SelectNodes("//hl7:observationMedia", _Ns))
			{
				XmlElement value = media.SelectSingleNode("hl7:value", _Ns) as XmlElement;
				if (value != null)
				{
					_ObservationMedias.Add(new ObservationMedia(value, _Ns, folder));
				}
			}
		}

		/// <summary>
		/// The document with the references of the media objects whose TargetFilename was set.
		/// </summary>
		public byte[] RecreateModifiedDocument()
		{
			if (_Xml == null)
			{
				throw new InvalidOperationException("The document is not loaded.");
			}
			foreach (ObservationMedia media in _ObservationMedias)
			{
				media.ApplyTargetFilename();
			}
			using (MemoryStream stream = new MemoryStream())
			{
				_Xml.Save(stream);
				return stream.ToArray();
			}
		}

		private List<InstanceIdentifier> ReadIds(string xpath)
		{
			List<InstanceIdentifier> ids = new List<InstanceIdentifier>();
			foreach (XmlElement id in _Xml.DocumentElement.SelectNodes(xpath, _Ns))
			{
				ids.Add(new InstanceIdentifier(id.GetAttribute("extension"), id.GetAttribute("root"), "id"));
			}
			return ids;
		}

		/// <summary>
		/// An HL7 time stamp: yyyyMMdd[HHmm[ss]] with an optional fraction and zone, which are
		/// dropped.
		/// </summary>
		internal static DateTime ParseTimeStamp(string value)
		{
			if (string.IsNullOrEmpty(value))
			{
				return DateTime.MinValue;
			}
			int cut = value.IndexOfAny(new char[] { '+', '-', '.' });
			string digits = cut > 0 ? value.Substring(0, cut) : value;
			string[] formats = { "yyyyMMddHHmmss", "yyyyMMddHHmm", "yyyyMMddHH", "yyyyMMdd", "yyyyMM", "yyyy" };
			DateTime result;
			if (DateTime.TryParseExact(digits, formats, CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
			{
				return result;
			}
			return DateTime.MinValue;
		}
	}

	/// <summary>
	/// One observationMedia of a CDA document: its value either references a file (relative to
	/// the document's folder) or holds the data inline as base64.
	/// </summary>
	public class ObservationMedia
	{
		private readonly XmlElement _Value;
		private readonly XmlElement _Reference;
		private readonly string _Folder;
		private string _TargetFilename;

		internal ObservationMedia(XmlElement value, XmlNamespaceManager ns, string folder)
		{
			_Value = value;
			_Folder = folder;
			_Reference = value.SelectSingleNode("hl7:reference", ns) as XmlElement;
		}

		/// <summary>
		/// The referenced file name; the id of the media object for inline data.
		/// </summary>
		public string Filename
		{
			get
			{
				if (_Reference != null)
				{
					return _Reference.GetAttribute("value");
				}
				XmlElement media = _Value.ParentNode as XmlElement;
				return media == null ? null : media.GetAttribute("ID");
			}
		}

		public string MediaType
		{
			get
			{
				string type = _Value.GetAttribute("mediaType");
				return string.IsNullOrEmpty(type) ? null : type;
			}
		}

		/// <summary>
		/// The new reference; written into the document by RecreateModifiedDocument.
		/// </summary>
		public string TargetFilename
		{
			get { return _TargetFilename; }
			set { _TargetFilename = value; }
		}

		public byte[] GetBinary()
		{
			if (_Reference != null)
			{
				string reference = _Reference.GetAttribute("value");
				string path = Path.IsPathRooted(reference) ? reference : Path.Combine(_Folder, reference);
				return File.ReadAllBytes(path);
			}
			return Convert.FromBase64String(_Value.InnerText.Trim());
		}

		internal void ApplyTargetFilename()
		{
			if (_TargetFilename == null)
			{
				return;
			}
			XmlElement reference = _Reference;
			if (reference == null)
			{
				reference = _Value.OwnerDocument.CreateElement("reference", SimpleCdaDocument.HL7Namespace);
				while (_Value.HasChildNodes)
				{
					_Value.RemoveChild(_Value.FirstChild);
				}
				_Value.RemoveAttribute("representation");
				_Value.AppendChild(reference);
			}
			reference.SetAttribute("value", _TargetFilename);
		}
	}
}
