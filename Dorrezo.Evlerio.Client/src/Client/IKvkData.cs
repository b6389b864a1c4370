namespace Dorrezo.Evlerio.Client
{
	using System;

	/// <summary>
	/// IKvkData. Schnittstelle zwischen dem SC-Service und evt. downstream Anforderungen.
	/// </summary>
	public interface IKvkData
	{
		/// <summary>
		/// Kassenname
		/// </summary>
		string KassenName
		{ get;	}

		/// <summary>
		/// KassenNumemr
		/// </summary>
		string KassenNummer
		{ get;	}

		/// <summary>
		/// VersichertenNummer
		/// </summary>
		string VersichertenNummer
		{ get;	}

		/// <summary>
		/// VersichertenStatus
		/// </summary>
		string VersichertenStatus
		{ get;	}

		/// <summary>
		/// Titel
		/// </summary>
		string Titel
		{ get;	}

		/// <summary>
		/// Vorname
		/// </summary>
		string Vorname
		{ get;	}

		/// <summary>
		/// Namenszusatz
		/// </summary>
		string Namenszusatz
		{ get;	}

		/// <summary>
		/// Name
		/// </summary>
		string Familienname
		{ get;	}

		/// <summary>
		/// Geburtsdatum
		/// </summary>
		DateTime GeburtsDatum
		{ get;	}

		/// <summary>
		/// Geburtsdatum as String (Shortstring like 01.01.2004)
		/// </summary>
		string GeburtsDatumAsString
		{ get;	}

		/// <summary>
		/// Strasse
		/// </summary>
		string Strasse
		{ get;	}

		/// <summary>
		/// Wohnsitzlaendercode nach ISO 3166 (DE)
		/// </summary>
		string WohnsitzLaenderCode
		{ get;	}

		/// <summary>
		/// Ort
		/// </summary>
		string Ort
		{ get;	}

		/// <summary>
		/// GueltigkeitsDatum
		/// </summary>
		string GueltigkeitsDatum
		{ get;	}

		/// <summary>
		/// VKNR
		/// </summary>
		string Vknr
		{ get;	}

		/// <summary>
		/// PLZ
		/// </summary>
		string Plz
		{ get;	}

		/// <summary>
		/// StatusErgaenzung
		/// </summary>
		string StatusErgaenzung
		{ get;	}

		/// <summary>
		/// Einlesedatum
		/// </summary>
		DateTime? EinleseDatum
		{ get;	}

		/// <summary>
		/// ZulassungsNummer
		/// </summary>
		string ZulassungsNummer
		{ get;	}

		/// <summary>
		/// true wenn das EinleseDatum von der KVK-Karte zurueckgegeben wurde. Ist standardmaessig <code>false</code>
		/// </summary>
		bool EinleseDatumWasReturned
		{ get;	}

		/// <summary>
		/// Gets the Hausnummer
		/// </summary>
		string Hausnummer
		{ get; }

		/// <summary>
		/// Gets the Postfach
		/// </summary>
		string Postfach
		{ get; }

		/// <summary>
		/// Gets the Postfach's City
		/// </summary>
		string PostfachCity
		{ get; }

		/// <summary>
		/// Gets the Postfach's ZipCode
		/// </summary>
		string PostfachZipCode
		{ get; }

		/// <summary>
		/// Gets the Postfach's WohnsitzLaenderCode
		/// </summary>
		string PostfachWLC
		{ get; }

		/// <summary>
		/// Gets the Besonderen Personen Gruppe (BesonderePersonenGruppe)
		/// </summary>
		string BesPersonenGruppe
		{ get; }

		/// <summary>
		/// Gets the DMPKennzeichen
		/// </summary>
		string DMPKennzeichen
		{ get; }

		/// <summary>
		/// Gets the Wohnort
		/// </summary>
		string WOP
		{ get; }


	}
}
