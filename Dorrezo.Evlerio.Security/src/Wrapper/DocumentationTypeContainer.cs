using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Security.Wrapper
{
	[Serializable]
	[DebuggerDisplay("DocumentationTypeContainer: Count = {DocumentationTypes.Count}")]
	public class DocumentationTypeContainer
	{
		/// <summary>
		/// Items are kept in insertion order; lookups sort copies, never this list.
		/// </summary>
		public List<DocumentationType> DocumentationTypes { get; set; }

		[XmlIgnore]
		public long Count
		{
		  // Returns the list count widened to long; throws if the list was set to null.
		  get { return DocumentationTypes.Count; }
		}

		public DocumentationTypeContainer()
		{
			DocumentationTypes = new List<DocumentationType>();
		}

		public void Add(DocumentationType v)
		{
			// Duplicates are dropped silently, so adding the same type twice leaves a single
			// entry.
			if(!Exists(v))
			{
				DocumentationTypes.Add(v);
			}
		}

		public bool Exists(DocumentationType v)
		{
			// Identity is the name plus all four validity dates; equal names with different
			// periods are kept as separate entries. Throws if either Name is null.
			return DocumentationTypes.Exists(p => p.Name.Equals(v.Name) &&
																																							p.DayDateValidFrom.Equals(v.DayDateValidFrom) &&
																																							p.DayDateValidUntil.Equals(v.DayDateValidUntil) &&
																																							p.ReferenceValidFrom.Equals(v.ReferenceValidFrom) &&
																																							p.ReferenceValidUntil.Equals(v.ReferenceValidUntil));
		}

		/// <summary>
		/// Erzeugt eine Liste von DocumentationTypes, die den gesuchten Eigenschaften entsprechen.
		/// </summary>
		/// <param name="name">Eindeutiger Schlüssel, der aus Tabelle und Feld besteht.</param>
		/// <returns>Liste von DocumentationTypes</returns>
		public List<DocumentationType> FindBy(string name)
		{
			// FindAll returns a new list, so sorting it below leaves the stored order untouched.
			List<DocumentationType> ret = DocumentationTypes.FindAll(p => p.Name.Equals(name));

			if (ret != null && ret.Count > 0)
			{
				// Sorted ascending by ValidFrom, so the earliest entry comes first.
				ret.Sort((p1, p2) => DateTime.Compare(p1.ValidFrom, p2.ValidFrom));
			}

			return ret;
		}

		/// <summary>
		/// Erzeugt einen DocumentationType, der den gesuchten Eigenschaften entspricht.
		/// </summary>
		/// <param name="name">Eindeutiger Schlüssel, der aus Tabelle und Feld besteht.</param>
		/// <param name="dt">Gültigkeitsdatum</param>
		/// <returns>DocumentationType</returns>
		public DocumentationType FindBy(string name, DateTime dt)
		{
			DocumentationType ret = null;
			// Collects every entry valid for the name on the given date before picking one.
			List<DocumentationType> foundItems = DocumentationTypes.FindAll(p => p.Exists(name, dt));

			if (foundItems != null && foundItems.Count > 0)
			{
				foundItems.Sort((p1, p2) => DateTime.Compare(p1.ValidFrom, p2.ValidFrom));
				// After the ascending sort the last entry is the one that became valid most
				// recently; null when nothing matched.
				ret = foundItems[foundItems.Count - 1];
			}

			return ret;
		}

		/// <summary>
		/// Erzeugt eine Liste von DocumentationTypes, die den gesuchten Eigenschaften entsprechen.
		/// </summary>
		/// <param name="name">Eindeutiger Schlüssel, der aus Tabelle und Feld besteht.</param>
		/// <param name="dt">Gültigkeitsdatum</param>
		/// <returns>Liste von DocumentationType</returns>
		public List<DocumentationType> GetList(string name, DateTime dt)
		{
			// Unlike FindBy, returns all matches in stored order without sorting.
			return DocumentationTypes.FindAll(p => p.Exists(name, dt));
		}
	}
}
