using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Diagnostics;

namespace Dorrezo.Evlerio.Security.Wrapper
{
	/// <summary>
	/// Ein Attachment enthält Attachmentobjects die für den entsprechenden Anwender zu diesem Attachment zugelassen sind.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("Attachment -> Id: {Id}, AT: {AT}, Title: {Title}, HasConditions: {Conditions.HasConditions}, HasO: {HasOthers}, HasEL: {HasExternalLinks}, HasFactSheets: {HasFactSheets}, HasHints: {HasHints}")]
	public class Attachment : BaseInformation
	{
		// Die Bedingungen für den Anwender zu diesem Attachment.
		public ConditionContainer Conditions { get; set; }

		// Die Attachmentobjecte für die Bedingungen.
		public List<AttachmentObject> AOs { get; set; }

		// Einordung der Information
		public AttachmentType AT { get; set; }

		/// <summary>
		/// Constructor
		/// </summary>
		public Attachment()
		{
			// Conditions and the object list start empty so the Has* checks and Exists never meet
			// null on a new instance.
			this.Conditions = new ConditionContainer();
			this.AOs = new List<AttachmentObject>();
			this.AT = AttachmentType.Undefined;
		}

		/// <summary>
		/// Diese Methode fügt ein Attachmentobject an die Liste.
		/// </summary>
		/// <param name="ao">Das Attachmentobject</param>
		/// <returns>true = Attachmentobject wurde hinzugefügt, false = war null und wurde nicht hinzugefügt</returns>
		public bool Add(AttachmentObject ao)
		{
			// Null objects are rejected and reported by returning false; duplicates are accepted.
			bool added = false;
			
			// Hinzufügen des Attachmentobjects
			if(ao != null)
			{
				this.AOs.Add(ao);
				added = true;
			}

			return added;  
		}

		/// <summary>
		/// Prüfung, ob das Attachment für alle Bereiche gültig ist.
		/// </summary>
		/// <param name="id">Eindeutiger Schlüssel.</param>
		/// <returns>true für gültig, false für nicht gültig</returns>
		public bool Exists(long id)
		{
			// Today with no region, insurer or IK means only the id and the date limits are
			// checked, since the insurer and region conditions are skipped for null and zero.
			return Exists(id, DateTime.Today, 0, null, string.Empty);
		}

		/// <summary>
		/// Prüfung, ob das Attachment für alle Bereiche gültig ist.
		/// </summary>
		/// <param name="id">Eindeutiger Schlüssel.</param>
		/// <param name="dt">Datum der Gültigkeit.</param>
		/// <returns>true für gültig, false für nicht gültig</returns>
		public bool Exists(long id, DateTime dt)
		{
			return Exists(id, dt, 0, null, string.Empty);
		}

		/// <summary>
		/// Prüfung, ob das Attachment für alle Bereiche gültig ist.
		/// </summary>
		/// <param name="id">Der eindeutige Schlüssel.</param>
		/// <param name="date">Das abzugleichende Datum.</param>
		/// <param name="kvRegion">Die abzugleichende KV-Region.</param>
		/// <param name="mhi">Das abzugleichende MainHealthInsurance-Objekt.</param>
		/// <param name="ik">Der abzugleichende ik.</param>
		/// <returns>true oder false</returns>
		public bool Exists(long id, DateTime date, long kvRegion, MainHealthInsurance mhi, string ik)
		{
			// Id is compared as text, so an id stored with leading zeros never matches the numeric
			// argument. MinValue as an end date means open-ended. Both the day date and reference
			// date ranges must contain the date.
			return Id.Equals(id.ToString()) &&
				   DayDateValidFrom <= date &&
				   ReferenceValidFrom <= date &&
				  (DayDateValidUntil.Equals(DateTime.MinValue) || DayDateValidUntil >= date) &&
				  (ReferenceValidUntil.Equals(DateTime.MinValue) || ReferenceValidUntil >= date) &&
					(!Conditions.HasIKGroups(date) || mhi == null || Conditions.IKGroupConditions.Exists(p => mhi.MatchesIkGroup(kvRegion, p.IKGroup, date))) &&
					(!Conditions.HasMainIks || mhi == null || Conditions.ExistsMainIK(mhi.MainInsurance.Ik, date)) &&
					(!Conditions.HasKVRegions || Conditions.ExistsKVRegion(kvRegion, date));
	  }

		[XmlIgnore]
		public bool HasOthers
		{
			get { return AOs != null && AOs.Exists(p => p.AOType == AttachmentObjectType.Others); }
		}

		[XmlIgnore]
		public bool HasExternalLinks
		{
			get { return AOs != null && AOs.Exists(p => p.AOType == AttachmentObjectType.ExternalLink); }
		}

		[XmlIgnore]
		public bool HasFactSheets
		{
			get { return AOs != null && AOs.Exists(p => p.AOType == AttachmentObjectType.FactSheet); }
		}

		[XmlIgnore]
		public bool HasHints
		{
			get { return AOs != null && AOs.Exists(p => p.AOType == AttachmentObjectType.Hint); }
		}

		[XmlIgnore]
		public bool HasUndefs
		{
			get { return AOs != null && AOs.Exists(p => p.AOType == AttachmentObjectType.Undefined); }
		}

		[XmlIgnore]
		public bool HasPDFs
		{
			// Only objects of type Undefined or Others count as PDFs; the check is a
			// case-insensitive file name ending. Throws if FileName is null.
			get { return AOs != null && AOs.Exists(p => (p.AOType == AttachmentObjectType.Undefined || p.AOType == AttachmentObjectType.Others) && p.FileName.ToLower().EndsWith(".pdf")); }
		}

		/// <summary>
		/// Title is serialized and shares storage with Name, so setting either changes both.
		/// </summary>
		public string Title
		{
			get { return Name; }
			set { Name = value; }
		}

		[XmlIgnore]
		public DateTime ValidFrom
		{
			// Day dates take precedence; the reference date is used only when the day date is
			// unset (MinValue).
			get { return (DayDateValidFrom > DateTime.MinValue) ? DayDateValidFrom : ReferenceValidFrom; }
		}

		[XmlIgnore]
		public DateTime ValidUntil
		{
			// Same fallback as ValidFrom; a MinValue result means no end date at all.
			get { return (DayDateValidUntil > DateTime.MinValue) ? DayDateValidUntil : ReferenceValidUntil; }
		}
	}
}
