using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Security.Wrapper
{
	[Serializable]
	[DebuggerDisplay("AttachmentContainer: Count = {Attachments.Count}")]
	public class AttachmentContainer
	{
		/// <summary>
		/// Insertion order is kept; FindBy sorts only the found copy.
		/// </summary>
		public List<Attachment> Attachments { get; set; }

		[XmlIgnore]
		public long Count
		{
		  get { return Attachments.Count; }
		}

		public AttachmentContainer()
		{
			Attachments = new List<Attachment>();
		}

		public void Add(Attachment v)
		{
			if(!Exists(v))
			{
				Attachments.Add(v);
			}
		}

		public bool Exists(Attachment v)
		{
			// Identity uses the id text, the four dates and only the count of KV regions;
			// attachments differing just in which regions they name are treated as duplicates and
			// the later one is dropped.
			return Attachments.Exists(p => p.Id.Equals(v.Id) &&
											      																		  p.DayDateValidFrom.Equals(v.DayDateValidFrom) &&
											      																		  p.DayDateValidUntil.Equals(v.DayDateValidUntil) &&
											      																		  p.ReferenceValidFrom.Equals(v.ReferenceValidFrom) &&
											      																		  p.ReferenceValidUntil.Equals(v.ReferenceValidUntil) &&
											      																		  p.Conditions.KVRegions.Count.Equals(v.Conditions.KVRegions.Count));
		}

		public bool Exists(long id)
		{
			// Ignores dates and conditions; the numeric id is compared against the stored text id.
			return Attachments.Exists(p => p.Id.Equals(id.ToString()));
		}

		public bool Exists(long id, DateTime dt)
		{
			// Checks with region zero and no insurer.
			return FindBy(id, dt) != null;
		}

		/// <summary>
		/// Erzeugt ein Attachment, welches den gesuchten Eigenschaften entspricht.
		/// </summary>
		/// <param name="id">Der eindeutige Schlüssel.</param>
		/// <returns>Attachment oder null</returns>
		public Attachment FindBy(long id)
		{
			// Today, region zero and no insurer: only the id and dates are checked, plus any
			// region condition, which region zero fails.
			return FindBy(id, DateTime.Today, 0);
		}

		/// <summary>
		/// Erzeugt ein Attachment, welches den gesuchten Eigenschaften entspricht.
		/// </summary>
		/// <param name="id">Der eindeutige Schlüssel.</param>
		/// <param name="dt">Das Gültigkeitsdatum</param>
		/// <returns>Attachment oder null</returns>
		public Attachment FindBy(long id, DateTime dt)
		{
			return FindBy(id, dt, 0);
		}

		/// <summary>
		/// Erzeugt ein Attachment, welches den gesuchten Eigenschaften entspricht.
		/// </summary>
		/// <param name="id">Der eindeutige Schlüssel.</param>
		/// <param name="dt">Das Gültigkeitsdatum.</param>
		/// <param name="kvRegion">Die KV-Region des Arztes.</param>
		/// <returns>Attachment oder null</returns>
		public Attachment FindBy(long id, DateTime dt, long kvRegion)
		{
			return FindBy(id, dt, kvRegion, null, string.Empty);
		}

		/// <summary>
		/// Erzeugt ein Attachment, welches den gesuchten Eigenschaften entspricht.
		/// </summary>
		/// <param name="id">Der eindeutige Schlüssel.</param>
		/// <param name="dt">Das Gültigkeitsdatum.</param>
		/// <param name="kvRegion">Die KV-Region des Arztes.</param>
		/// <param name="mhi">Die Mainhealthinsurance des Arztes.</param>
		/// <param name="ik">Der Ik des Münznutzers.</param>
		/// <returns>Attachment oder null</returns>
		public Attachment FindBy(long id, DateTime dt, long kvRegion, MainHealthInsurance mhi, string ik)
		{
			Attachment ret = null;
			// The IK argument is handed through to Attachment.Exists, whose shown body does not
			// compare it.
			List<Attachment> foundItems = Attachments.FindAll(p => p.Exists(id, dt, kvRegion, mhi, ik));

			if (foundItems != null && foundItems.Count > 0)
			{
				foundItems.Sort((p1, p2) => DateTime.Compare(p1.ValidFrom, p2.ValidFrom));
				// The most recently started valid attachment wins; null if none.
				ret = foundItems[foundItems.Count - 1];
			}

			return ret;
		}

		/// <summary>
		/// Testet, ob mind. ein Attachment für die im Argument aufgeführte KVRegion Gültigkeit besitzt.
		/// Die Methode ist für die Menü-Icons zuständig, 
		/// damit nur die Icons aktiv bzw. zu öffnen sind, für die wirklich auch MIs/ASSis für den angemeldeten 
		/// Anwender (hier = Arzt) existieren.
		/// </summary>
		/// <param name="kvRegion">Die KV-Region des Arztes.</param>
		/// <returns>true oder false</returns>
		public bool HasRegion(long kvRegion)
		{
			// Ignores dates; attachments with no region conditions count for every region.
			return Attachments.Exists(p => !p.Conditions.HasKVRegions || p.Conditions.ExistsKVRegion(kvRegion));
		}
	}
}
