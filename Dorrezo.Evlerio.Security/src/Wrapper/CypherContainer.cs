using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Dorrezo.Evlerio.Security.Wrapper
{
	/// <summary>
	/// Container für die Cyphern.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("CypherContainer: Count = {Cyphers.Count}")]
	public class CypherContainer
	{
		/// <summary>
		/// Die Liste der Cyphern.
		/// </summary>
		public List<Cypher> Cyphers { get; set; }

		/// <summary>
		/// constructor
		/// </summary>
		public CypherContainer()
		{
			// Cyphers are kept in insertion order; FindBy with a date sorts only its found copy.
			Cyphers = new List<Cypher>();
		}

		/// <summary>
		/// Erweiterung der CypherListe um mögliche weitere Cyphern.
		/// </summary>
		/// <param name="c">die hinzuzufügende Cypher</param>
		public void Add(Cypher c)
		{
			// Duplicate check delegates to Cypher.Exists with region zero and no insurer.
			if (!this.Cyphers.Exists((p) => {return p.Exists(c, 0, null); }))
			{
				this.Cyphers.Add(c);
			}
		}

		/// <summary>
		/// Gibt zurück ob die gesuchte Cypher vorhanden ist.
		/// </summary>
		/// <param name="cpc">die zu prüfende Beteiligungsreference</param>
		/// <param name="ct">der zu prüfende Cyphertyp</param>
		/// <param name="kvRegion">Die KV-Region des Arztes.</param>
		/// <param name="mhi">Die Mainhealthinsurance des Arztes.</param>
		/// <param name="c">die zu prüfende Cyphernummer</param>
		/// <returns>true = vorhanden</returns>
		public bool Exists(CypherParticipationContext cpc, CypherType ct, long kvRegion, MainHealthInsurance mhi, string c)
		{
			// Undated check; the meaning of the match rests on the matching Cypher.Exists
			// overload.
			return this.Cyphers.Exists(p => {return p.Exists(cpc, ct, kvRegion, mhi, c); });
		}

		/// <summary>
		/// Gibt zurück ob eine neue Zuordnung in diesem Zeitraum gültig ist.
		/// </summary>
		/// <param name="cpc">die zu prüfende Beteiligungsreference</param>
		/// <param name="ct">der zu prüfende Cyphertyp</param>
		/// <param name="kvRegion">Die KV-Region des Arztes.</param>
		/// <param name="mhi">Die Mainhealthinsurance des Arztes.</param>
		/// <param name="dt">das gewünschte Gültigkeitsdatum</param>
		/// <returns></returns>
		public bool Exists(CypherParticipationContext cpc, CypherType ct, long kvRegion, MainHealthInsurance mhi, DateTime dt)
		{
			// True if any cypher of the context and type is valid on the date, whatever its
			// number.
			return Cyphers.Exists(p => {return p.Exists(cpc, ct, kvRegion, mhi, dt); });
		}

		/// <summary>
		/// Prüft die Existenz der Cypher und deren Gültigkeitsdatum.
		/// </summary>
		/// <param name="cpc">die zu prüfende Beteiligungsreference</param>
		/// <param name="ct">der zu prüfende Cyphertyp</param>
		/// <param name="kvRegion">Die KV-Region des Arztes.</param>
		/// <param name="mhi">Die Mainhealthinsurance des Arztes.</param>
		/// <param name="c">die zu prüfende Cyphernummer</param>
		/// <param name="dt">das gewünschte Gültigkeitsdatum</param>
		/// <returns></returns>
		public bool Exists(CypherParticipationContext cpc, CypherType ct, long kvRegion, MainHealthInsurance mhi, string c, DateTime dt)
		{
			return FindBy(cpc, ct, kvRegion, mhi, c, dt) != null;
		}

		/// <summary>
		/// Liefert die Cypher für die Account
		/// </summary>
		/// <param name="cpc">die zu prüfende Beteiligungsreference</param>
		/// <param name="ct">der zu prüfende Cyphertyp</param>
		/// <param name="kvRegion">Die KV-Region des Arztes.</param>
		/// <param name="mhi">Die Mainhealthinsurance des Arztes.</param>
		/// <param name="c">die zu prüfende Cyphernummer</param>
		/// <returns>Cypher</returns>
		public Cypher FindBy(CypherParticipationContext cpc, CypherType ct, long kvRegion, MainHealthInsurance mhi, string c)
		{
			// Returns the first match in stored order, not the latest one as the dated overload
			// does.
			return Cyphers.Find(p => { return p.Exists(cpc, ct, kvRegion, mhi, c); });
		}

		/// <summary>
		/// Liefert die zuletzt gültig gewordene Cypher, die zum angegebenen Datum gültig ist und dem Cyphertype entspricht.
		/// </summary>
		/// <param name="cpc">die zu prüfende Beteiligungsreference</param>
		/// <param name="ct">der zu prüfende Cyphertyp</param>
		/// <param name="kvRegion">Die KV-Region des Arztes.</param>
		/// <param name="mhi">Die Mainhealthinsurance des Arztes.</param>
		/// <param name="c">die zu prüfende Cyphernummer</param>
		/// <param name="dt">das gewünschte Gültigkeitsdatum</param>
		/// <returns>Cypher oder null</returns>
		public Cypher FindBy(CypherParticipationContext cpc, CypherType ct, long kvRegion, MainHealthInsurance mhi, string c, DateTime dt)
		{
			Cypher ret = null;
			// Collects every valid candidate so the most recently started one can be chosen.
			List<Cypher> items = Cyphers.FindAll(p => {return p.Exists(cpc, ct, kvRegion, mhi, c, dt); });

			if (items != null && items.Count > 0)
			{
				items.Sort((c1, c2) => DateTime.Compare(c1.ValidFrom, c2.ValidFrom));
				// Last after the ascending ValidFrom sort, so the newest valid cypher wins; null
				// when none match.
				ret = items[items.Count - 1];
			}

			return ret;
		}

		/// <summary>
		/// Liefert die Liste der Cyphern, die in dem angegebenen Zeitraum gültig sind und dem Cyphertype entsprechen.
		/// </summary>
		/// <param name="cpc">die zu prüfende Beteiligungsreference</param>
		/// <param name="ct">der zu prüfende Cyphertyp</param>
		/// <param name="kvRegion">Die KV-Region des Arztes.</param>
		/// <param name="mhi">Die Mainhealthinsurance des Arztes.</param>
		/// <param name="dt">das gewünschte Gültigkeitsdatum</param>
		/// <returns>Liste von Cyphern</returns>
		public List<Cypher> FindBy(CypherParticipationContext cpc, CypherType ct, long kvRegion, MainHealthInsurance mhi, DateTime dt)
		{
			List<Cypher> ret = Cyphers.FindAll(p => p.Exists(cpc, ct, kvRegion, mhi, dt));

			if (ret != null && ret.Count > 0)
			{
				// Returned list is ordered by short text, not by date; String.Compare is
				// culture-sensitive and sorts null first.
				ret.Sort((c1, c2) => String.Compare(c1.Short, c2.Short));
			}

			return ret;
		}

		/// <summary>
		/// Gibt zurück ob für das angegebene Datum Daten vorliegen.
		/// </summary>
		/// <param name="dt">das gewünschte Gültigkeitsdatum</param>
		/// <returns>true = es sind Daten enthalten</returns>
		public bool HasOneInRange(DateTime dt)
		{
			// Only Leistung cyphers with an Undefined context, no region and no insurer are
			// considered.
			return Cyphers.Exists(p => { return p.Exists(CypherParticipationContext.Undefined, CypherType.Leistung, 0, null, dt); });
		}
	}
}
