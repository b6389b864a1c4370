/*
 * Purpose: Holds all Codesystems occuring at one or more positions in the CDA-Doc
 */

using System.Collections.Generic;

// Code2Text conversion

namespace Bellanix.URRMap
{
    /// <summary>
    /// Two-way lookup between codes and their display text for one code system; unknown input
    /// passes through unchanged in both directions.
    /// </summary>
    public class CDACodeGroup
    {
        private Dictionary<string, string> translations;

        public CDACodeGroup()
        {
            translations = new Dictionary<string, string>();
        }

        /// <summary>
        /// Adding an existing key replaces its text instead of throwing, so the last AddCode for a
        /// key wins.
        /// </summary>
        public void AddCode(string key, string code)
        {
            if (translations.ContainsKey(key))
            {
                translations[key] = code;
                return;
            }
            translations.Add(key, code);
        }

        /// <summary>
        /// Returns the input itself when no mapping exists, so callers always get a printable
        /// string.
        /// </summary>
        public string Translate(string code)
        {
            if (translations.ContainsKey(code))
            {
                return translations[code];
            }
            return code;
        }

        /// <summary>
        /// Reverse lookup by linear scan. When several keys share a text, as "SL" does in one
        /// group, the first key in the dictionary's enumeration order is returned. Text with no key
        /// comes back unchanged.
        /// </summary>
        public string Code(string translation)
        {
            if (translations.ContainsValue(translation))
            {
                foreach (string key in translations.Keys)
                {
                    if (translations[key] == translation)
                        return key;
                }
            }
            return translation;
        }
    }

    /// <summary>
    /// Keeps the translation tables in static fields shared by all instances; the constructor fills
    /// them on first use.
    /// </summary>
    public class CDACodeSystem
    {
        public const string DORREZO_GEN_OBSERVATION_BIRTH_MODE_DE = "2.16.840.1.113883.3.37.1.9.11.21.1";
        public const string DORREZO_GEN_OBSERVATION_LIE_DE = "2.16.840.1.113883.3.37.1.9.11.26.1";
        public const string DORREZO_GEN_OBSERVATION_PRENATAL_DIAGNOSTICS_DE = "2.16.840.1.113883.3.37.1.9.11.9.1";
        public const string DORREZO_GEN_OBSERVATION_HIP_SONO_DE = "2.16.840.1.113883.3.37.1.9.11.30.1";
        public const string DORREZO_GEN_OBSERVATION_GRAV_AGERISK_DE = "2.16.840.1.113883.3.37.1.9.11.39.1";

        /// <summary>
        /// This is set before the tables are filled, so a second Init from any instance returns at
        /// once and leaves the tables as built.
        /// </summary>
        private static bool initialized = false;
        private static Dictionary<string, CDACodeGroup> codesystems;
        /// <summary>
        /// Only the keys of this table matter: both code systems point to the same empty group, and
        /// Translate just tests membership.
        /// </summary>
        private static Dictionary<string, CDACodeGroup> riskcodesystems;

        /// <summary>
        /// Builds the four translation groups keyed by code-system identifier, plus the two risk
        /// systems. Later calls do nothing.
        /// </summary>
        public void Init()
        {
            if (initialized)
                return;
            initialized = true;
            codesystems = new Dictionary<string, CDACodeGroup>();
            riskcodesystems = new Dictionary<string, CDACodeGroup>();
            
            CDACodeGroup risk;

            risk = new CDACodeGroup();
            risk.AddCode("LETH18", "<18");
            risk.AddCode("BT1835", "18-35");
            risk.AddCode("GRTHBT35", ">35");
            codesystems.Add(DORREZO_GEN_OBSERVATION_GRAV_AGERISK_DE, risk);

            risk = new CDACodeGroup();
            risk.AddCode("ACT", "Amniozentese");
            risk.AddCode("CVB", "Chorionzottenbiopsie");
            risk.AddCode("UCP", "Nabelschnurpunktion");
            codesystems.Add(DORREZO_GEN_OBSERVATION_PRENATAL_DIAGNOSTICS_DE, risk);

            risk = new CDACodeGroup();
            risk.AddCode("OCCPRT", "SL");
            risk.AddCode("PSTOC", "SL");
            risk.AddCode("ANTOC", "SL");
            risk.AddCode("PELVIC", "BEL");
            risk.AddCode("PELEND", "BEL");
            risk.AddCode("CROSS", "QL");
            risk.AddCode("RUMPFO", "BEL");
            risk.AddCode("CEPRES", "SL");
            risk.AddCode("OBPRES", "S");
            codesystems.Add(DORREZO_GEN_OBSERVATION_LIE_DE, risk);

            risk = new CDACodeGroup();
            risk.AddCode("HNG-TYP-001", "Ia");
            risk.AddCode("HNG-TYP-002", "Ib");
            risk.AddCode("HNG-TYP-003", "IIa+");
            risk.AddCode("HNG-TYP-004", "IIa-");
            risk.AddCode("HNG-TYP-005", "Iib");
            risk.AddCode("HNG-TYP-006", "Iic");
            risk.AddCode("HNG-TYP-007", "Iig");
            risk.AddCode("HNG-TYP-008", "IIIa");
            risk.AddCode("HNG-TYP-009", "IIIb");
            risk.AddCode("HNG-TYP-010", "IV");
            codesystems.Add(DORREZO_GEN_OBSERVATION_HIP_SONO_DE, risk);

            risk = new CDACodeGroup();
            riskcodesystems.Add("2.16.840.1.113883.3.37.1.9.11.36.1", risk);
            riskcodesystems.Add("2.16.840.1.113883.3.37.1.9.11.37.1", risk);
        }

        public CDACodeSystem()
        {
            Init();
        }

        /// <summary>
        /// Risk systems take precedence: their codes longer than two characters are cut to the last
        /// two, so "ABC07" gives "07". Otherwise the code's group translates it. A code from an
        /// unknown system, or a risk code of two characters or fewer, is returned as is.
        /// </summary>
        public string Translate(string code, string codeSystem)
        {
            if (IsRiskCodeSystem(codeSystem) && code.Length > 2)
            {
                return code.Substring(code.Length-2);
            }
            if (codesystems.ContainsKey(codeSystem))
            {
                CDACodeGroup cg = codesystems[codeSystem];
                return cg.Translate(code);
            }
            return code;
        }

        private bool IsRiskCodeSystem(string s)
        {
            return riskcodesystems.ContainsKey(s);
        }
    }
}
