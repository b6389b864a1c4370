using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;

namespace Dorrezo.Evlerio.Beo.Leistungsvergabe.Ebm
{
    /// <summary>A fee number of the EBM catalogue (legend, valuation, conditions, check time).</summary>
    [Serializable]
    public class Gebuehrennummer
    {
        public Guid Id { get; set; }
        /// <summary>Marks the row for deletion when the catalogue is written back.</summary>
        public bool Deleted { get; set; }
        public bool IsCustom { get; set; }
        public bool IsAccountable { get; set; }
        public string Kapitelbezeichnung { get; set; }
        public string Gebuehrenziffer { get; set; }
        public DateTime Bearbeitungsdatum { get; set; }
        public DateTime FachlicheGueltigkeitVon { get; set; }
        public DateTime FachlicheGueltigkeitBis { get; set; }
        public string Kurztext { get; set; }
        public string Quittungstext { get; set; }
        public double? Pruefzeitangabe { get; set; }
        public Zeiteinheit PruefzeitZeiteinheit { get; set; }
        public Profilart PruefzeitProfilart { get; set; }
        public bool Berichtspflicht { get; set; }
        public bool Genehmigungspflicht { get; set; }
        public Geschlecht Geschlecht { get; set; }
        public int? MinAlter { get; set; }
        public Guid MinAlterEinheitId { get; set; }
        public int? MaxAlter { get; set; }
        public Guid MaxAlterEinheitId { get; set; }
        public double? Bewertung { get; set; }
        public Bewertungseinheit Bewertungseinheit { get; set; }
        public bool Arztpraxis { get; set; }
        public bool HasZusatzangaben { get; set; }
        public LeistungserbringerArt Leistungserbringerart { get; set; }
        public bool HasSubstitution { get; set; }
        public bool IsIVD { get; set; }

        /// <summary>The number and short text as a plain fee number.</summary>
        public static implicit operator SimpleZiffer(Gebuehrennummer gnr)
        {
            return new SimpleZiffer { Id = gnr.Id, Gebuehrenziffer = gnr.Gebuehrenziffer, Kurztext = gnr.Kurztext, Source = gnr };
        }

        /// <summary>The entry a plain fee number was taken from, or one of its number and short text.</summary>
        public static explicit operator Gebuehrennummer(SimpleZiffer ziffer)
        {
            return ziffer.Source as Gebuehrennummer
                ?? new Gebuehrennummer { Id = ziffer.Id, Gebuehrenziffer = ziffer.Gebuehrenziffer, Kurztext = ziffer.Kurztext };
        }
    }

    /// <summary>An exclusion or base-service rule: the fee numbers it names within reference periods.</summary>
    [Serializable]
    public class Regel
    {
        public Regel() { }

        /// <summary>A new rule for the given reference area.</summary>
        public Regel(Guid bezugsraumId)
        {
            BezugsraumId = bezugsraumId;
        }

        public Guid Id { get; set; }
        /// <summary>Marks the row for deletion when the catalogue is written back.</summary>
        public bool Deleted { get; set; }
        public short AnzahlBezugsraum { get; set; }
        public Guid BezugsraumId { get; set; }
        public List<RegelZiffer> Ziffern { get; set; } = new List<RegelZiffer>();
    }

    [Serializable]
    public class RegelZiffer
    {
        public RegelZiffer() { }

        public RegelZiffer(Guid id, Guid gebuehrenzifferId, string gebuehrenziffer)
        {
            Id = id;
            GebuehrenzifferId = gebuehrenzifferId;
            Gebuehrenziffer = gebuehrenziffer;
        }

        public Guid Id { get; set; }
        /// <summary>Marks the row for deletion when the catalogue is written back.</summary>
        public bool Deleted { get; set; }
        public Guid RegelId { get; set; }
        public Guid GebuehrenzifferId { get; set; }
        public string Gebuehrenziffer { get; set; }
    }

    /// <summary>How often a fee number may be billed within reference periods, for which ages.</summary>
    [Serializable]
    public class AnzahlBedingung
    {
        public Guid Id { get; set; }
        /// <summary>Marks the row for deletion when the catalogue is written back.</summary>
        public bool Deleted { get; set; }
        public int Anzahl { get; set; }
        public short AnzahlBezugsraum { get; set; }
        public Guid BezugsraumId { get; set; }
        public short MinAlter { get; set; }
        public Guid MinAlterGuid { get; set; }
        public string MinAlterCode { get; set; }
        public string MinAlterDefinition { get; set; }
        public short MaxAlter { get; set; }
        public Guid MaxAlterGuid { get; set; }
        public string MaxAlterCode { get; set; }
        public string MaxAlterDefinition { get; set; }
        public List<PflichtZusatzangabe> AussetzungsgrundList { get; set; } = new List<PflichtZusatzangabe>();
    }

    [Serializable]
    public class Bewertung
    {
        public Bewertung() { }

        /// <summary>A valuation in the given unit; without a fee schedule it holds for all.</summary>
        public Bewertung(double wert, Guid einheitId, Guid? gebuehrenordnungId)
        {
            Wert = wert;
            EinheitId = einheitId;
            GebuehrenordnungId = gebuehrenordnungId;
        }

        public Guid Id { get; set; }
        /// <summary>Marks the row for deletion when the catalogue is written back.</summary>
        public bool Deleted { get; set; }
        public double Wert { get; set; }
        public Guid EinheitId { get; set; }
        public Guid? GebuehrenordnungId { get; set; }
    }

    [Serializable]
    public class Zeitbedarf
    {
        public Guid Id { get; set; }
        /// <summary>Marks the row for deletion when the catalogue is written back.</summary>
        public bool Deleted { get; set; }
        public double Zeit { get; set; }
        public Guid EinheitId { get; set; }
    }

    /// <summary>The fee numbers of a chapter with the chapter rows below it.</summary>
    [Serializable]
    public class EbmCatalogueResult
    {
        public EbmCatalogueResult() { }

        public EbmCatalogueResult(List<Gebuehrennummer> gnrList, List<Kapitel> kapitelList)
        {
            GNrList = gnrList;
            KapitelList = kapitelList;
        }

        public List<Gebuehrennummer> GNrList { get; set; }
        public List<Kapitel> KapitelList { get; set; }
    }
}
