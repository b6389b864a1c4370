using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Security.Wrapper
{
	[Serializable]
	[DebuggerDisplay("MetaInformationContainer: Count = {MetaInformations.Count}")]
	public class MetaInformationContainer
	{
		/// <summary>
		/// Insertion order is kept; FindBy sorts only the found copy.
		/// </summary>
		public List<MetaInformation> MetaInformations { get; set; }

		[XmlIgnore]
		public long Count
		{
		  get { return MetaInformations.Count; }
		}

		public MetaInformationContainer()
		{
			MetaInformations = new List<MetaInformation>();
		}

		public void Add(MetaInformation v)
		{
			if(!Exists(v))
			{
				MetaInformations.Add(v);
			}
		}

		public bool Exists(MetaInformation v)
		{
			// Identity includes the type, the four dates, the number of KV regions and the online
			// flag; region contents are not compared, so two entries with different regions of
			// equal count count as duplicates.
			return MetaInformations.Exists(p => p.InformationType.Equals(v.InformationType) &&
																																											p.DayDateValidFrom.Equals(v.DayDateValidFrom) &&
																																											p.DayDateValidUntil.Equals(v.DayDateValidUntil) &&
																																											p.ReferenceValidFrom.Equals(v.ReferenceValidFrom) &&
																																											p.ReferenceValidUntil.Equals(v.ReferenceValidUntil) &&
																																											p.Conditions.KVRegions.Count.Equals(v.Conditions.KVRegions.Count) &&
																																											p.IsOnline.Equals(v.IsOnline));
		}

		public bool Exists(MetaInformationType v)
		{
			// Ignores all dates and conditions; true if any entry of this type was ever loaded.
			return MetaInformations.Exists(p => p.InformationType.Equals(v));
		}

		public bool Exists(MetaInformationType v, DateTime dt)
		{
			// Uses region zero, so region conditions are evaluated as for FindBy without a region.
			return FindBy(v, dt) != null;
		}

		/// <summary>
		/// Erzeugt eine Liste von MetaInformations, die den gesuchten Eigenschaften entsprechen.
		/// </summary>
		/// <param name="name">Eindeutiger Schlüssel, der aus Tabelle und Feld besteht.</param>
		/// <returns>Liste von MetaInformation</returns>
		public List<MetaInformation> FindBy(string name)
		{
			// Matches by Name only and sorts the result ascending by ValidFrom; an empty list,
			// never null, when nothing matches.
			List<MetaInformation> ret = MetaInformations.FindAll(p => p.Name.Equals(name));

			if (ret != null && ret.Count > 0)
			{
				ret.Sort((p1, p2) => DateTime.Compare(p1.ValidFrom, p2.ValidFrom));
			}

			return ret;
		}

		/// <summary>
		/// Liefert die MetaInformation, die den gesuchten Eigenschaften entspricht.
		/// </summary>
		/// <param name="v">Der Typ der Infomarion.</param>
		/// <returns>MetaInformation oder null</returns>
		public MetaInformation FindBy(MetaInformationType v)
		{
			// Defaults to today and region zero.
			return FindBy(v, DateTime.Today, 0);
		}

		/// <summary>
		/// Liefert die MetaInformation, die den gesuchten Eigenschaften entspricht.
		/// </summary>
		/// <param name="v">Der Typ der Infomarion.</param>
		/// <param name="dt">Das Gültigkeitsdatum</param>
		/// <returns>MetaInformation oder null</returns>
		public MetaInformation FindBy(MetaInformationType v, DateTime dt)
		{
			return FindBy(v, dt, 0);
		}

		/// <summary>
		/// Liefert die MetaInformation, die den gesuchten Eigenschaften entspricht.
		/// </summary>
		/// <param name="v">Der Typ der Infomarion.</param>
		/// <param name="dt">Das Gültigkeitsdatum.</param>
		/// <param name="kvRegion">Die KV-Region des Arztes.</param>
		/// <returns>MetaInformation oder null</returns>
		public MetaInformation FindBy(MetaInformationType v, DateTime dt, long kvRegion)
		{
			MetaInformation ret = null;
			// The trailing zero and null are passed as the extra arguments of
			// MetaInformation.Exists.
			List<MetaInformation> foundItems = MetaInformations.FindAll((p) => { return p.Exists(v, dt, kvRegion, 0, null); });

			if (foundItems != null && foundItems.Count > 0)
			{
				foundItems.Sort((p1, p2) => DateTime.Compare(p1.ValidFrom, p2.ValidFrom));
				// Latest start date wins; with equal start dates the sort order between them is
				// not fixed.
				ret = foundItems[foundItems.Count - 1];
			}

			return ret;
		}

		/// <summary>
		/// Erstellt eine Liste von MetaInformations für die übergebenen Parameter.
		/// </summary>
		/// <param name="v">Der Typ der Information.</param>
		/// <param name="kvRegion">Die KV-Region des Arztes.</param>
		public List<MetaInformation> GetList(MetaInformationType v, long kvRegion)
		{
				// Ignores all validity dates; only the type and region are checked.
				return MetaInformations.FindAll((p) => 
				{
					return p.InformationType.Equals(v) && 
							((kvRegion == 0 || !p.Conditions.HasKVRegions) ? true : p.Conditions.ExistsKVRegion(kvRegion));
				});
		}   	

		/// <summary>
		/// Erzeugt eine Liste von MetaInformations, die den gesuchten Eigenschaften entsprechen.
		/// </summary>
		/// <param name="v">Der Typ der Infomarion.</param>
		/// <param name="dt">Das Gültigkeitsdatum.</param>
		/// <returns>Liste von MetaInformation</returns>
		public List<MetaInformation> GetList(MetaInformationType v, DateTime dt)
		{
			// Two-argument Exists overload: no region filter, unlike the three-argument GetList
			// below.
			return MetaInformations.FindAll(p => p.Exists(v, dt));
		}

		/// <summary>
		/// Erzeugt eine Liste von MetaInformations, die den gesuchten Eigenschaften entsprechen.
		/// </summary>
		/// <param name="v">Der Typ der Infomarion.</param>
		/// <param name="dt">Das Gültigkeitsdatum.</param>
		/// <param name="kvRegion">Die KV-Region des Arztes.</param>
		/// <returns>Liste von MetaInformation</returns>
		public List<MetaInformation> GetList(MetaInformationType v, DateTime dt, long kvRegion)
		{
			return MetaInformations.FindAll((p) => { return p.Exists(v, dt, kvRegion, 0, null); });
		}  

		/// <summary>
		/// Testet, ob mind. eine MI für die im Argument aufgeführte KVRegion Gültigkeit besitzt.
		/// Die Methode ist für die Menü-Icons zuständig, 
		/// damit nur die Icons aktiv bzw. zu öffnen sind, für die wirklich auch MIs/ASSis für den angemeldeten 
		/// Anwender (hier = Arzt) existieren.
		/// </summary>
		/// <param name="kvRegion">Die KV-Region des Arztes.</param>
		/// <returns>true oder false</returns>
		public bool HasRegion(long kvRegion)
		{
			// Ignores type and dates; an entry without region conditions makes this true for every
			// region.
			return MetaInformations.Exists(p => !p.Conditions.HasKVRegions || p.Conditions.ExistsKVRegion(kvRegion));
		}
	}
}
