using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Dorrezo.Evlerio.Security.Wrapper
{
	/// <summary>
	/// Encapsulation of data representing a cypherproperty of a cypher.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("CypherProperty -> Description: {Description}, Content: {Content}, Rules: {Rules}, Amounts: {Amounts.Count}")]
	public class CypherProperty
	{
		/// <summary>
		/// Information about the amount of the cypher and its valid date.
		/// </summary>
		public List<CypherAmount> Amounts { get; set; }

		/// <summary>
		/// Description of the cypher.
		/// </summary>
		public string Description { get; set; }

		/// <summary>
		/// The conditions of the cypher.
		/// </summary>
		public ConditionContainer Conditions { get; set; }

		/// <summary>
		/// Content of the cypher.
		/// </summary>
		public string Content { get; set; }

		/// <summary>
		/// rules of the cypher.
		/// </summary>
		public string Rules { get; set; }

		/// <summary>
		/// Flag, ob die Properties ein Default sind.
		/// </summary>
		public bool IsDefault { get; set; }

		/// <summary>
		/// die Id dieses Properties.
		/// </summary>
		public string ID { get; set; }

		/// <summary>
		/// Constructor
		/// </summary>
		public CypherProperty()
		{
			// Lists start empty so Amount, IsInRange and Clone need no null checks.
			Amounts = new List<CypherAmount>();
			Conditions = new ConditionContainer();
		}

		/// <summary>
		/// Deep copy: amounts and conditions are cloned, so changing the copy leaves the original's
		/// amounts and conditions untouched; the strings are immutable.
		/// </summary>
		public CypherProperty Clone()
		{
			CypherProperty copy = new CypherProperty();

			foreach (CypherAmount d in Amounts)
			{
				copy.Amounts.Add(d.Clone());
			}

			copy.Conditions = Conditions.Clone();
			copy.Content = Content;
			copy.Description = Description;
			copy.Rules = Rules;
			copy.IsDefault = IsDefault;
			copy.ID = ID;

			return copy;
		}

		/// <summary>
		/// Gibt die CypherAmount des übergebenen Datums zurück.
		/// </summary>
		/// <param name="dt">Gültigkeitsdatum.</param>
		/// <returns>CypherAmount</returns>
		public CypherAmount Amount(DateTime dt)
		{
			// The query date is reduced to midnight, while ValidFrom and ValidUntil are compared
			// as stored. An open end (MinValue) is replaced by the unreduced date, so a query at
			// 10:00 still satisfies it. With overlapping periods the first in the list wins; null
			// if no period covers the date.
			CypherAmount ca = Amounts.Find(p => p.ValidFrom <= dt.Date && (p.ValidUntil.Equals(DateTime.MinValue) ? dt : p.ValidUntil) >= dt.Date);

			return ca;
		}

		/// <summary>
		/// Gibt true etc. zurück, wenn die konfigurierbare(n) Kriterien erfüllt werden.
		/// Prüfung nach den definierten Beziehungstypen!
		/// </summary>
		/// <param name="kvRegion">Die abzugleichende KV-Region.</param>
		/// <param name="mhi">Das abzugleichende MainHealthInsurance-Objekt.</param>
		/// <param name="dt">Prüfdatum</param>
		/// <returns></returns>
		public bool IsInRange(long kvRegion, MainHealthInsurance mhi, DateTime dt)
		{
			// Checks run in order region, main IK, IK group; each later check runs only if the
			// previous passed.
			bool ret = false;

			// Kvregion überprüfen
			ret = ((kvRegion != 0 && Conditions.HasKVRegions) ? Conditions.ExistsKVRegion(kvRegion, dt) : true);

			// MainInsurance überprüfen, wenn Man überhaupt existiert.
			if (ret)
			{
				// Main IK is checked only if an insurer with a main insurance is given; otherwise
				// the check passes.
				ret = ((mhi != null && mhi.MainInsurance != null && Conditions.HasMainIks) ? Conditions.ExistsMainIK(mhi.MainInsurance.Ik, dt) : true);
			}

			// IkGroup überprüfen
			if (ret)
			{
				// IK groups are checked only when the insurer has a group on this date and the
				// property has any IK group conditions at all.
				if (mhi != null && mhi.HasIkGroup(dt) && Conditions.HasIKGroupsGenerally())
				{
					List<IKConditionGroup> ikCons = Conditions.IKGroupConditions.FindAll(p => p.IsInRange(dt));
					if (ikCons != null && ikCons.Count > 0)
					{
						// Among the group conditions valid on the date, one must match the
						// insurer's group for this region.
						ret = ikCons.Exists(p => mhi.MatchesIkGroup(kvRegion, p.IKGroup, dt));
					}
					else
					{
						// Group conditions exist but none are valid on this date, so the property
						// is rejected rather than treated as unconditioned.
						ret = false;
					}
				}
			}

			return ret;
		}
	}

	/// <summary>
	/// Object refers to cypherproperty model in pub.cypher binding.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("CypherPropertyContainer: Count = {Count}")]
	public class CypherPropertyContainer
	{
		/// <summary>
		/// Liste der Eigenschaften.
		/// </summary>
		public List<CypherProperty> Properties { get; set; }

		/// <summary>
		/// Gibt die Anzahl der Properties zurück.
		/// </summary>
		public long Count
		{
			// Throws if Properties was set to null.
			get { return this.Properties.Count; }
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		public CypherPropertyContainer()
		{
			Properties = new List<CypherProperty>();
		}

		/// <summary>
		/// Prüft ob die Properties für das gegebene Datum existieren.
		/// </summary>
		/// <param name="dt">Das Prüfdatum.</param>
		/// <returns>True, wenn Property existiert.</returns>
		public bool Exists(DateTime dt)
		{
			// Region zero and no insurer skip the region and main IK checks, so any property
			// passes unless its IK group conditions reject it.
			return Properties.Exists(p => p.IsInRange(0, null, dt));
		}

		/// <summary>
		/// Prüft ob die Properties für das gegebene Datum und den kvRegionCode existieren.
		/// </summary>
		/// <param name="kvRegion">Die abzugleichende KV-Region.</param>
		/// <param name="mhi">Das abzugleichende MainHealthInsurance-Objekt.</param>
		/// <param name="dt">Das Prüfdatum.</param>
		/// <returns>True, wenn Property existiert.</returns>
		public bool Exists(long kvRegion, MainHealthInsurance mhi, DateTime dt)
		{
			return FindBy(kvRegion, mhi, dt) != null;
		}

		/// <summary>
		/// Liefert das CypherProperty für das gegebene Datum und den kvRegionCode.
		/// </summary>
		/// <param name="kvRegion">Die abzugleichende KV-Region.</param>
		/// <param name="mhi">Das abzugleichende MainHealthInsurance-Objekt.</param>
		/// <param name="dt">Das Prüfdatum.</param>
		/// <returns>CypherProperty o. null.</returns>
		public CypherProperty FindBy(long kvRegion, MainHealthInsurance mhi, DateTime dt)
		{
			CypherProperty ret = null;
			// Properties are not sorted; the last matching one in insertion order wins, so the
			// order of Add calls decides which property applies.
			List<CypherProperty> foundItems = Properties.FindAll(p => p.IsInRange(kvRegion, mhi, dt));

			if (foundItems != null && foundItems.Count > 0)
			{
				ret = foundItems[foundItems.Count - 1];
			}

			return ret;
		}

		/// <summary>
		/// Fügt dieser Liste Cypherproperties hinzu.
		/// </summary>
		/// <param name="cp">Property</param>
		public void Add(CypherProperty cp)
		{
			// Nothing is deduplicated here, unlike the other containers, because order and
			// repetition decide FindBy.
			this.Properties.Add(cp);
		}

		public CypherPropertyContainer Clone()
		{
			CypherPropertyContainer copy = new CypherPropertyContainer();

			foreach (CypherProperty d in Properties)
			{
				// Clones are added in the same order so FindBy picks the same property on the
				// copy.
				copy.Add(d.Clone());
			}

			return copy;
		}
	}
}
