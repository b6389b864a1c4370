using System;
using System.Collections.Generic;
using Dorrezo.Common.DataContainer;

namespace Dorrezo.Common.Util
{
	public class VSDMDataUtil
	{
		/// <summary>
		/// Holt von einer Liste von Versicherten-Stammdaten den "besten" Stammdaten-Satz anhand des gesetzten Prüfdatums.
		/// </summary>
		public static eGKVSDMData GetBestVSDMDataContainerFromList(List<eGKVSDMData> listOfPNs, DateTime QuarterDate,
			bool validOnly)
		{
			// Null or an empty list gives null. Note the list passed in is sorted in place.
			if (listOfPNs == null || listOfPNs.Count == 0)
				return null;

			// Für das übergebene Quartal bestimmen wir das Startdatum und Enddatum.
			eGKVSDMData rawVsdmData = null;
			var QuarterStartDate = DateUtils.GetQuarterStartDate(QuarterDate);
			var QuarterEndDate = DateUtils.GetQuarterEndDate(QuarterDate);

			// Liste soll aufsteigend sortiert werden
			listOfPNs.Sort(
				delegate(eGKVSDMData list1, eGKVSDMData list2)
				{
					// Die commonformatsdaten müssen immer vorliegen.
					return list1.TimeStampVSDUpdate.CompareTo(list2.TimeStampVSDUpdate);
				}
			);            // listOfPNs.Sort

			// Zuerst wird versucht, einen gültigen Stammsatz (gültig = Versichert in angefragtem Quartal) 
			// zu finden. Sollte dies nicht gelingen, wird geprüft, 
			// ob überhaupt ein StatusInValid false war. Wenn ja, wird der erste, sonst der letzte, Stammsatz geliefert
			var validData = true;
			for (var i = 0; i < listOfPNs.Count; i++)
			{
				// Only status 1 or 2 is picked; once any such record is seen, validData is false.
				if (listOfPNs[i].StatusVSDUpdate == 1 || listOfPNs[i].StatusVSDUpdate == 2)
				{
					validData = false;
					if (validOnly)
					{
						// With validOnly, a record qualifies only if its update date falls inside
						// the quarter of QuarterDate.
						if (listOfPNs[i].TimeStampVSDUpdate.Date >= QuarterStartDate &&
							listOfPNs[i].TimeStampVSDUpdate.Date <= QuarterEndDate)
						{
							rawVsdmData = listOfPNs[i];
							break;
						}
					}
					else
					{
						rawVsdmData = listOfPNs[i];
						break;
					}
				}
			}           // for

			// Falls kein passender Stammsatz gefunden wurde, wird der letzte Stammsatz geliefert
			if (rawVsdmData == null)
			{
				// If nothing is picked, the newest record is returned unless validOnly is set and
				// a status 1 or 2 record existed, which gives null.
				if (validData || !validOnly)
				{
					rawVsdmData = listOfPNs[listOfPNs.Count - 1];
				}
			}

			return rawVsdmData;
		}
	}
}
