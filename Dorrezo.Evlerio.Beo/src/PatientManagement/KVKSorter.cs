using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Beo.Common;

namespace Dorrezo.Evlerio.Beo.PatientManagement
{
	/// <summary>
	/// Sorts insurance cards (KVK) by quarter and picks the card to use. All methods are static and
	/// return an empty list or null for null input.
	/// </summary>
	public class KVKSorter
	{
		/// <summary>
		/// Gibt die gültige Karte für das Quartal von Heute zurück, sonst die aktuellste Karte.
		/// </summary>
		public static KVK GetKVK(List<KVK> listKvk)
		{
			KVK kvkResult = null;

			if (listKvk != null)
			{
				List<KVK> result = SortKVKs(listKvk);

				if (result != null && result.Count > 0)
				{
					// SortKVKs returns newest quarter first, so the first match is the only card
					// for today's quarter that can win.
					foreach (KVK cKvk in result)
					{
						if (new Quarter(cKvk.Quarter).Equals(new Quarter(DateTime.Today)))
						{
							kvkResult = cKvk;
							break;
						}
					}

					// Es muss etwas zurück gegeben werden.
					if (kvkResult == null)
					{
						// No card for the current quarter, so the newest visible card is used. The
						// list is sorted newest first.
						kvkResult = result[0];
					}
				}
			}

			return kvkResult;
		}

		/// <summary>
		/// Gibt die KVKs sortiert zurück
		/// </summary>
		public static List<KVK> GetKVKs(List<KVK> listKvk)
		{
			List<KVK> result = new List<KVK>();

			if (listKvk != null)
			{
				return SortKVKs(listKvk);
			}

			return result;
		}

		/// <summary>
		/// Gibt die gültige Karte für das aktuellste Quartal zurück.
		/// 
		/// Hinweis
		/// Eine Methode mit der gleichen Semantik befindet sich in Patienten.Patient.GetLatestKvk.
		/// </summary>
		public static KVK GetLatestKVK(List<KVK> listKvk)
		{
			KVK kvkResult = null;

			if (listKvk != null)
			{
				List<KVK> result = SortKVKs(listKvk);

				if (result != null && result.Count > 0)
				{
					// Same logic as GetKVK: a card for today's quarter if there is one, otherwise
					// the newest visible card.
					foreach (KVK cKvk in result)
					{
						if (new Quarter(cKvk.Quarter).Equals(new Quarter(DateTime.Today)))
						{
							kvkResult = cKvk;
							break;
						}
					}

					// Es muss etwas zurück gegeben werden.
					if (kvkResult == null)
					{
						kvkResult = result[0];
					}
				}
			}

			return kvkResult;

		}

		/// <summary>
		/// Sortiert die KVKs
		/// </summary>
		public static List<KVK> SortKVKs(List<KVK> listKvk)
		{
			List<KVK> result = new List<KVK>();

			if (listKvk != null)
			{
				// Keyed by quarter start date, so the cards fall into ascending quarter order.
				// Cards with equal quarters share one QuarterKVK bucket.
				SortedList<DateTime, QuarterKVK> sortlist = new SortedList<DateTime, QuarterKVK>();

				foreach (KVK cKvk in listKvk)
				{
					if (!cKvk.Visible)
					{
						continue;
					}

					Quarter kvkquarter = new Quarter(cKvk.Quarter);
					QuarterKVK vkvk = null;

					sortlist.TryGetValue(kvkquarter.GetStartDate(), out vkvk);

					if (vkvk == null)
					{
						vkvk = new QuarterKVK(kvkquarter);

						sortlist.Add(kvkquarter.GetStartDate(), vkvk);
					}

					// Cards that were read are grouped by read time and the others by KVKID. A
					// duplicate key keeps only the first card seen.
					if (cKvk.LastRead.HasValue)
					{
						// Pro Lesezeitpunkt wird nur die erste KVK übernommen.
						if (!vkvk.LastRead.ContainsKey(cKvk.LastRead.Value))
						{
							vkvk.LastRead.Add(cKvk.LastRead.Value, cKvk);
						}
					}
					else
					{
						if (!vkvk.KVKID.ContainsKey(cKvk.KVKID))
						{
							vkvk.KVKID.Add(cKvk.KVKID, cKvk);
						}
					}
				}

				// Walks backwards, so the output runs newest quarter first. Within a quarter, read
				// cards come first, latest read first, then unread cards by descending KVKID.
				for (int i = sortlist.Values.Count - 1; i >= 0; i--)
				{
					QuarterKVK qk = sortlist.Values[i];

					for (int j = qk.LastRead.Count - 1; j >= 0; j--)
					{
						// Invisible cards are skipped before grouping, so they never affect
						// deduplication order.
						if (qk.LastRead.Values[j].Visible)
						{
							result.Add(qk.LastRead.Values[j]);
						}
					}

					for (int j = qk.KVKID.Count - 1; j >= 0; j--)
					{
						if (qk.KVKID.Values[j].Visible)
						{
							result.Add(qk.KVKID.Values[j]);
						}
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Per-quarter bucket holding the cards sorted by read time and by card id.
		/// </summary>
		private class QuarterKVK
		{
			private Quarter _Quarter;
			private SortedList<DateTime, KVK> _listLastRead = new SortedList<DateTime, KVK>();
			private SortedList<Int64, KVK> _listKVKID = new SortedList<Int64, KVK>();

			public QuarterKVK(Quarter q)
			{
				_Quarter = q;
			}

			public Quarter Quarter
			{
				get
				{
					return _Quarter;
				}
			}

			public SortedList<DateTime, KVK> LastRead
			{
				get
				{
					return _listLastRead;
				}
			}

			public SortedList<Int64, KVK> KVKID
			{
				get
				{
					return _listKVKID;
				}
			}
		}
	}
}
