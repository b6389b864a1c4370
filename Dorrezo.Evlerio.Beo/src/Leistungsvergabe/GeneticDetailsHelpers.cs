using System;

namespace Dorrezo.Evlerio.Beo.Leistungsvergabe
{
    /// <summary>The OMIM details (fields 5070 to 5073) an EBM fee number needs.</summary>
    [Flags]
    public enum OMIMRequirements
    {
        NoOMIM = 0,
        /// <summary>The gene code (OMIM-G, 5070) is required.</summary>
        OMIMG = 1,
        /// <summary>The phenotype code (OMIM-P, 5071) is required.</summary>
        OMIMP = 2,
        /// <summary>Several genes are examined: the details are entered as a list.</summary>
        MultiOMIM = 4,
        /// <summary>The service is billed only with a gene code, or the gene's name in its place (5072).</summary>
        VORBEFUND_KAPITEL = 8,
        /// <summary>The service is billed only with a phenotype code, or the kind of disease in its place (5073).</summary>
        VORBEFUND_ZIFFER = 16,
        /// <summary>The Schein must hold a diagnosis.</summary>
        OMIM_ICD_MANDATORY = 32,
        /// <summary>The Schein's diagnosis must be a coded ICD-10 diagnosis (not a placeholder).</summary>
        OMIMNeedsICD10 = 64
    }

    /// <summary>The HGNC details (fields 5077 to 5079) an EBM fee number needs.</summary>
    [Flags]
    public enum HGNCRequirements
    {
        NoHGNC = 0,
        /// <summary>The gene symbol (5077) is required.</summary>
        HGNCG = 1,
        /// <summary>The kind of disease (5079) is required.</summary>
        HGNCP = 2,
        /// <summary>Several genes are examined: the details are entered as a list.</summary>
        MultiHGNC = 4
    }

    /// <summary>
    /// Which fee numbers are genetic examinations: the human-genetics sections of the EBM (11.3,
    /// 11.4: fee numbers 113xx, 114xx) and its tumour genetics (19.4: 194xx). The germline
    /// examinations of chapter 11 name the disease and need a diagnosis on the Schein; those of
    /// section 11.4 examine several genes. Services up to <see cref="HgncFrom"/> carry OMIM codes,
    /// later ones the HGNC gene symbol that replaced them.
    /// </summary>
    internal static class GeneticGnr
    {
        internal static readonly DateTime HgncFrom = new DateTime(2023, 7, 1);

        internal static bool IsGenetic(string fk5001)
        {
            return IsHumanGenetics(fk5001) || Starts(fk5001, "194");
        }

        internal static bool IsHumanGenetics(string fk5001)
        {
            return Starts(fk5001, "113") || IsMultiGene(fk5001);
        }

        internal static bool IsMultiGene(string fk5001)
        {
            return Starts(fk5001, "114");
        }

        private static bool Starts(string fk5001, string prefix)
        {
            return fk5001 != null && fk5001.Length >= 5 && fk5001.StartsWith(prefix, StringComparison.Ordinal);
        }
    }

    /// <summary>The OMIM details a fee number needs at a date.</summary>
    public static class OMIMHelper
    {
        /// <summary>Whether the fee number needs OMIM details at the date; null without a fee number.</summary>
        public static bool? IsOmimGnr(string fk5001, DateTime date)
        {
            if (String.IsNullOrEmpty(fk5001))
                return null;
            return GeneticGnr.IsGenetic(fk5001) && date < GeneticGnr.HgncFrom;
        }

        public static OMIMRequirements GetOMIMFlags(string fk5001, DateTime date)
        {
            if (IsOmimGnr(fk5001, date) != true)
                return OMIMRequirements.NoOMIM;

            OMIMRequirements flags = OMIMRequirements.OMIMG | OMIMRequirements.VORBEFUND_KAPITEL;
            if (GeneticGnr.IsHumanGenetics(fk5001))
                flags |= OMIMRequirements.OMIMP | OMIMRequirements.VORBEFUND_ZIFFER
                         | OMIMRequirements.OMIM_ICD_MANDATORY | OMIMRequirements.OMIMNeedsICD10;
            if (GeneticGnr.IsMultiGene(fk5001))
                flags |= OMIMRequirements.MultiOMIM;
            return flags;
        }
    }

    /// <summary>The HGNC details a service needs.</summary>
    public static class HGNCHelper
    {
        public static HGNCRequirements GetHGNCFlags(Leistung leistung)
        {
            if (leistung == null || !GeneticGnr.IsGenetic(leistung.FK5001) || leistung.Date < GeneticGnr.HgncFrom)
                return HGNCRequirements.NoHGNC;

            HGNCRequirements flags = HGNCRequirements.HGNCG;
            if (GeneticGnr.IsHumanGenetics(leistung.FK5001))
                flags |= HGNCRequirements.HGNCP;
            if (GeneticGnr.IsMultiGene(leistung.FK5001))
                flags |= HGNCRequirements.MultiHGNC;
            return flags;
        }
    }

    /// <summary>Fee numbers with details of their own.</summary>
    public static class SpecialGNRHelper
    {
        /// <summary>
        /// Whether the fee number is a COVID-19 vaccination (the pseudo numbers 88331 to 88339 with
        /// an optional letter for the dose), which needs the vaccine's batch number; null without a
        /// fee number.
        /// </summary>
        public static bool? IsCovidImpfziffer(string fk5001)
        {
            if (String.IsNullOrEmpty(fk5001))
                return null;
            return System.Text.RegularExpressions.Regex.IsMatch(fk5001, "^8833[1-9][A-Z]?$");
        }
    }
}
