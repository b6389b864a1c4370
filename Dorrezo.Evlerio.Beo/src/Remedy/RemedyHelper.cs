/*
 * Converts remedy lists to and from a delimited hidden-info string, folds several entries into
 * one, and maps remedy names to and from entries of an hzvheilmittel_katalog. GetHiddenInfo writes
 * "id|bvblhm|entries", with entries separated by "###" and fields by "@". ParseId, ParseIsLHM and
 * ParseRemedies each split that string on "|" again and read their own part, so writer and readers
 * must keep the same field order. Catalog lookups accept only variants whose von/bis dates include
 * today. The bracketed price text that GetTranslatedString builds is what GetHzVRemedy,
 * GetHzVPrice and TranslateFromHzV strip or read back.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Common.Util;
using Dorrezo.FormDesigner.FormElements;

namespace Dorrezo.Evlerio.Beo.Remedy
{
  public static class RemedyHelper
  {
    /// <summary>
    /// update with postfix to mark if a remedy is of type bvb or lhm from hidden
    /// </summary>
    /// <remarks>hidden info will be fetched in calling function</remarks>
    public static string BVBLHMMarker = " *";
    /// <summary>
    /// Group 1 is the leading run of dots, word characters and whitespace, group 2 an optional
    /// bracket directly after it, and group 3 the bracket content, which may hold ';'-separated
    /// values but cannot start with ';'. Matching is unanchored and takes the first hit, so for "KG
    /// (A;B)" group 1 is "KG " and group 3 is "A;B". A character outside the class, such as '-',
    /// ends group 1 and, unless it is '(', leaves group 2 unmatched.
    /// </summary>
    private static Regex SHMKRegex = new Regex(@"([\.\w\s]+)(\(([\.\w\s]+[;\.\w\s]*)\))?", RegexOptions.Compiled);

    /// <summary>
    /// Joins the Remedy texts of all entries with no separator, so a bracket split across entries
    /// is read as one, and returns the ';'-separated values of the bracket that follows the leading
    /// name. Values are not trimmed ("A; B" gives "A" and " B") and whitespace-only values are
    /// dropped. An empty input or a text without that bracket yields an empty list rather than
    /// null.
    /// </summary>
    public static List<string> GetHeimittelListFromSHMK(List<RemedyBaseInfo> heilmittelListe)
    {
      List<string> returnList = new List<string>();
      if (heilmittelListe.IsNullOrEmpty()) return returnList;
      StringBuilder oneString = new StringBuilder();
      foreach (RemedyBaseInfo oneEntry in heilmittelListe)
        oneString.Append(oneEntry.Remedy);
      if (SHMKRegex.IsMatch(oneString.ToString()))
      {
        Match m = SHMKRegex.Match(oneString.ToString());
        if (m.Groups[2].Success)
        {
          // Group 3 is the text inside the brackets, without "(" and ")".
          var k = m.Groups[3].Value;
          var kValues = k.Split(';');
          foreach (var oneValue in kValues)
            if (!string.IsNullOrWhiteSpace(oneValue))
              returnList.Add(oneValue);
        }
      }
      return returnList;
    }

    /// <summary>
    /// Uses the same concatenation and regex as GetHeimittelListFromSHMK but returns the trimmed
    /// name in front of the bracket: "KG (A;B)" gives "KG". Returns null for an empty input or when
    /// no character matches the name class.
    /// </summary>
    public static string GetSHMKNameFromHMList(List<RemedyBaseInfo> heilmittelListe)
    {
      if (heilmittelListe.IsNullOrEmpty()) return null;
      StringBuilder oneString = new StringBuilder();
      foreach (RemedyBaseInfo oneEntry in heilmittelListe)
        oneString.Append(oneEntry.Remedy);
      if (SHMKRegex.IsMatch(oneString.ToString()))
      {
        Match m = SHMKRegex.Match(oneString.ToString());
        if (m.Groups[1].Success)
          return m.Groups[1].Value.Trim();
      }
      return null;
    }

    /// <summary>
    /// reduce the shmk remedy values to a single entry
    /// </summary>
    /// <param name="heilmittelListe"></param>
    /// <returns></returns>
    public static List<RemedyBaseInfo> ReduceSHMKToSingleEntryList(List<RemedyBaseInfo> heilmittelListe)
    {
      // Returns null, not an empty list, for empty input, so callers must check before indexing
      // the result.
      if (heilmittelListe.IsNullOrEmpty()) return null;

      // Remedy becomes the plain concatenation of all Remedy texts ("KG (" and "A;B)" give "KG
      // (A;B)"), which is the form the SHMK regex methods parse. Every other field is taken from
      // the first entry, and Additional is always false.
      RemedyBaseInfo rbi = new RemedyBaseInfo();
      StringBuilder oneString = new StringBuilder();
      foreach (RemedyBaseInfo oneEntry in heilmittelListe)
        oneString.Append(oneEntry.Remedy);

      rbi.Additional = false;
      rbi.Costs = heilmittelListe[0].Costs;
      rbi.Frequency = heilmittelListe[0].Frequency;
      rbi.IsLHM = heilmittelListe[0].IsLHM;
      rbi.IsMassagetechnik = heilmittelListe[0].IsMassagetechnik;
      rbi.IsPartOfStandardizedRemedyCombination = heilmittelListe[0].IsPartOfStandardizedRemedyCombination;
      rbi.Optional = heilmittelListe[0].Optional;
      rbi.OwnText = heilmittelListe[0].OwnText;
      rbi.Priority = heilmittelListe[0].Priority;
      rbi.Quantity = heilmittelListe[0].Quantity;
      rbi.Remedy = oneString.ToString();
      rbi.RemedyHzV = heilmittelListe[0].RemedyHzV;

      return new List<RemedyBaseInfo>() {rbi};
    }
    /// <summary>
    /// reduce all values to a single entry
    /// </summary>
    /// <param name="heilmittelListe"></param>
    /// <returns></returns>
    public static List<RemedyBaseInfo> ReduceAllRemediesToSingleEntryList(List<RemedyBaseInfo> heilmittelListe)
    {
      // Like ReduceSHMKToSingleEntryList, this returns null for empty input. Otherwise it yields
      // one entry whose texts list every source entry with its quantity and price.
      if (heilmittelListe.IsNullOrEmpty()) return null;

      RemedyBaseInfo rbi = new RemedyBaseInfo();
      StringBuilder oneString = new StringBuilder();
      StringBuilder oneStringHzV = new StringBuilder();
      StringBuilder oneStringOwnText = new StringBuilder();
      int quantity = 0;
      decimal costs = 0M;
      for (int i = 0; i < heilmittelListe.Count; i++)
      {
        RemedyBaseInfo oneValue = heilmittelListe[i];
        if (i == 0)
        {
          rbi.Additional = oneValue.Additional;
          rbi.Priority = oneValue.Priority;
        }
        // The " (Nx price)" suffix is shared by all three texts. Costs uses the current culture's
        // currency format, so the text differs between cultures.
        StringBuilder quantityStringBuilder = new StringBuilder(" (");
        quantityStringBuilder.Append(oneValue.Quantity.ToString());
        quantityStringBuilder.Append("x ");
        quantityStringBuilder.Append(oneValue.Costs.ToString("c"));
        quantityStringBuilder.Append(")");
        // Entries with an empty Remedy add nothing here but can still add to OwnText and
        // RemedyHzV, so the three texts may list different numbers of entries.
        if (!string.IsNullOrEmpty(oneValue.Remedy))
        {
          if (oneString.Length > 0)
            oneString.Append(", ");
          oneString.Append(oneValue.Remedy);
          oneString.Append(quantityStringBuilder.ToString());
        }
        // OwnText falls back to Remedy for entries without own text, so OwnText lists every entry
        // that has either value.
        if (!string.IsNullOrEmpty(oneValue.OwnText))
        {
          if (oneStringOwnText.Length > 0)
            oneStringOwnText.Append(", ");
          oneStringOwnText.Append(oneValue.OwnText);
          oneStringOwnText.Append(quantityStringBuilder.ToString());
        }
        else if (!string.IsNullOrEmpty(oneValue.Remedy))
        {
          if (oneStringOwnText.Length > 0)
            oneStringOwnText.Append(", ");
          oneStringOwnText.Append(oneValue.Remedy);
          oneStringOwnText.Append(quantityStringBuilder.ToString());
        }

        if (!string.IsNullOrEmpty(oneValue.RemedyHzV))
        {
          if (oneStringHzV.Length > 0)
            oneStringHzV.Append(", ");
          oneStringHzV.Append(oneValue.RemedyHzV);
          oneStringHzV.Append(quantityStringBuilder.ToString());
        }

        // Quantity counts only priority entries, plus an additional entry when it is the only one.
        // Costs adds each entry's Costs as is, not multiplied by Quantity. Example: KG (6x, 20.00,
        // Priority) and WT (6x, 5.00, Additional) give Quantity 6, Costs 25.00 and, under a German
        // culture, Remedy "KG (6x 20,00 €), WT (6x 5,00 €)".
        if (oneValue.Priority || (oneValue.Additional && heilmittelListe.Count == 1)) quantity += oneValue.Quantity;
        costs += oneValue.Costs;
      }

      rbi.Quantity = quantity;
      rbi.Costs = costs;
      // Frequency and the remaining flags come from the first entry only.
      rbi.Frequency = heilmittelListe[0].Frequency;
      rbi.IsLHM = heilmittelListe[0].IsLHM;
      rbi.IsMassagetechnik = heilmittelListe[0].IsMassagetechnik;
      rbi.IsPartOfStandardizedRemedyCombination = heilmittelListe[0].IsPartOfStandardizedRemedyCombination;
      rbi.Optional = heilmittelListe[0].Optional;
      rbi.Remedy = oneString.ToString();
      rbi.RemedyHzV = oneStringHzV.ToString();
      rbi.OwnText = oneStringOwnText.ToString();

      return new List<RemedyBaseInfo>() {rbi};
    }

    /// <summary>
    /// parse remedy whether it is an blanko vo.
    /// </summary>
    /// <param name="heilmittelListe"></param>
    /// <returns></returns>
    public static bool ParseBlanko(List<RemedyBaseInfo> heilmittelListe)
    {
      // True only for a single entry flagged Priority whose Remedy equals "BLANKOVERORDNUNG" in a
      // case-sensitive, culture-aware comparison. A blank entry mixed with others gives false.
      if (heilmittelListe.IsNullOrEmpty()) return false;
      if (heilmittelListe.Count == 1 && heilmittelListe[0].Priority &&
          string.Compare(heilmittelListe[0].Remedy, "BLANKOVERORDNUNG", false) == 0)
        return true;
      return false;
    }

    /// <summary>
    /// Reads the entries part of a hidden-info string back into RemedyBaseInfo objects. Empty or
    /// malformed input gives an empty list, never null.
    /// </summary>
    public static List<RemedyBaseInfo> ParseRemedies(string hiddenInfo)
    {
      List<RemedyBaseInfo> lst = new List<RemedyBaseInfo>();
      if (!string.IsNullOrEmpty(hiddenInfo))
      {
        string[] globalParts = hiddenInfo.Split(new string[] {"|"}, StringSplitOptions.None);
        if (globalParts.Length >= 2)
        {
          // With two parts the entries are in part 1, and with exactly three (the layout
          // GetHiddenInfo writes) they are in part 2. With four or more parts, pos stays 1.
          int pos = 1;
          if (globalParts.Length == 3)
            pos = 2;
          if (!string.IsNullOrEmpty(globalParts[pos]))
          {
            // Field values must not contain "|", "###" or "@", as neither GetHiddenInfo nor this
            // parser escapes them.
            string[] rem = globalParts[pos].Split(new string[] {"###"}, StringSplitOptions.None);
            foreach (string oneValue in rem)
            {
              string[] rem2 = oneValue.Split(new string[] {"@"}, StringSplitOptions.None);
              // Entries with fewer than three '@' fields are skipped. Quantity is empty for 0 and
              // otherwise parsed with int.Parse, which throws on non-numeric text.
              if (rem2.Length >= 3)
              {
                RemedyBaseInfo rbi = new RemedyBaseInfo();
                rbi.Remedy = rem2[0];
                rbi.Quantity = int.Parse(string.IsNullOrEmpty(rem2[1]) ? "0" : rem2[1]);
                rbi.Frequency = rem2[2];
                if (rem2.Length >= 4)
                  rbi.RemedyHzV = rem2[3];
                decimal price = 0.0M;
                // With 5 to 8 fields, field 4 is the price. With 9 or more, fields 4 to 7 hold the
                // P/A tag, the combination and massage Y flags and OwnText, and field 8 holds the
                // price. GetHiddenInfo always writes nine fields.
                if (rem2.Length >= 5)
                {
                  int startPos = 4;
                  if (rem2.Length >= 9)
                  {
                    startPos = 8;

                    var tag0 = rem2[4];
                    if (!string.IsNullOrEmpty(tag0))
                    {
                      // The single tag sets at most one of Additional and Priority.
                      if (string.Compare(tag0, "A", true) == 0)
                        rbi.Additional = true;
                      else if (string.Compare(tag0, "P", true) == 0) rbi.Priority = true;
                    }
                    var tag1 = rem2[5];
                    if (!string.IsNullOrEmpty(tag1))
                    {
                      if (string.Compare(tag1, "Y", true) == 0) rbi.IsPartOfStandardizedRemedyCombination = true;
                    }
                    var tag2 = rem2[6];
                    if (!string.IsNullOrEmpty(tag2))
                    {
                      if (string.Compare(tag2, "Y", true) == 0) rbi.IsMassagetechnik = true;
                    }
                    rbi.OwnText = rem2[7];
                  }

                  // A price that does not parse under the current culture leaves Costs at 0.
                  decimal.TryParse(rem2[startPos], out price);
                }

                rbi.Costs = price;
                lst.Add(rbi);
              }
            }
          }
        }
      }

      return lst;
    }

    public static long ParseId(string hiddenInfo)
    {
      // Returns the first "|" part as a long, or 0 for null, empty or non-numeric input.
      long id = 0;

      if (!string.IsNullOrEmpty(hiddenInfo))
      {
        string[] globalParts = hiddenInfo.Split(new string[] {"|"}, StringSplitOptions.None);

        if (globalParts.Length >= 1)
        {
          long.TryParse(globalParts[0], out id);
        }
      }

      return id;
    }

    /// <summary>
    /// Returns the middle part of a three-part hidden-info string, and empty otherwise. With
    /// translateValues, the '/'-separated codes 1, 2 and 3 become BVB, LHM and PSG.
    /// </summary>
    public static string ParseIsLHM(string hiddenInfo, bool translateValues)
    {
      string isLHM = string.Empty;

      if (!string.IsNullOrEmpty(hiddenInfo))
      {
        string[] globalParts = hiddenInfo.Split(new string[] {"|"}, StringSplitOptions.None);

        if (globalParts.Length == 3)
        {
          isLHM = globalParts[1];
        }
      }

      if (translateValues && !string.IsNullOrEmpty(isLHM))
      {
        // "0" becomes an empty string, which yields no entries below and so returns empty.
        if (isLHM == "0")
          isLHM = string.Empty;
        string[] entries = isLHM.Split('/');
        StringBuilder lhmString = new StringBuilder();
        foreach (string lhmEntry in entries)
        {
          // Empty, non-numeric and unknown codes are skipped: "1/3" becomes "BVB/PSG", and "1/9"
          // becomes "BVB".
          if (string.IsNullOrEmpty(lhmEntry)) continue;
          if (!lhmEntry.IsNumeric(false)) continue;
          switch (lhmEntry)
          {
            case "1": // bvb
              if (lhmString.Length > 0)
                lhmString.Append("/");
              lhmString.Append("BVB");
              break;
            case "2": // lhm
              if (lhmString.Length > 0)
                lhmString.Append("/");
              lhmString.Append("LHM");
              break;
            case "3": // psg
              if (lhmString.Length > 0)
                lhmString.Append("/");
              lhmString.Append("PSG");
              break;
          }
        }

        // If no code was recognised, the raw value is returned unchanged, so "9" stays "9".
        if (lhmString.Length > 0)
          isLHM = lhmString.ToString();
      }

      return isLHM;
    }

    public static string GetHiddenInfo(long id, string bvblhm, List<RemedyBaseInfo> list)
    {
      StringBuilder sb = new StringBuilder();

      // Set after the first entry so that "###" goes only in front of each later entry.
      bool first = false;

      foreach (RemedyBaseInfo oneInfo in list)
      {
        if (first)
          sb.Append("###");

        sb.Append(oneInfo.Remedy);
        sb.Append("@");
        // Zero is written as an empty field, which ParseRemedies reads back as 0.
        sb.Append(oneInfo.Quantity == 0 ? string.Empty : oneInfo.Quantity.ToString());
        sb.Append("@");
        sb.Append(oneInfo.Frequency);
        sb.Append("@");
        sb.Append(oneInfo.RemedyHzV);
        sb.Append("@");
        // Priority wins over Additional, so an entry with both flags comes back with only Priority
        // set.
        sb.Append(oneInfo.Priority ? "P" : oneInfo.Additional ? "A" : string.Empty);
        sb.Append("@");
        sb.Append(oneInfo.IsPartOfStandardizedRemedyCombination ? "Y" : "N");
        sb.Append("@");
        sb.Append(oneInfo.IsMassagetechnik ? "Y" : "N");
        sb.Append("@");
        sb.Append(string.IsNullOrWhiteSpace(oneInfo.OwnText) ? string.Empty : oneInfo.OwnText);
        sb.Append("@");
        // Formatted with the current culture, which ParseRemedies also uses to parse, so both must
        // run under the same culture.
        sb.Append(oneInfo.Costs.ToString("0.00"));

        first = true;
      }

      return string.Join("|", id.ToString(), bvblhm, sb.ToString());
    }

    /// <summary>
    /// Strips a single bracket suffix such as the price GetTranslatedString adds: "KG HzV (12,50
    /// €)" gives "KG HzV". With no '(' or with two or more, the input comes back unchanged and
    /// untrimmed.
    /// </summary>
    public static string GetHzVRemedy(string remedy)
    {
      string s = remedy;
      var k = remedy.Split(new char[] {'('});
      if (k != null && k.Length == 2)
        s = k[0].Trim();
      return s;
    }

    /// <summary>
    /// Reads the price from the text after the last '(', dropping a trailing ')' and the '€' sign
    /// before parsing with the current culture. Without '(' the whole text is parsed, and any parse
    /// failure gives 0.
    /// </summary>
    public static decimal GetHzVPrice(string remedy)
    {
      decimal price = 0M;
      var k = remedy.Split(new char[] {'('});
      if (k != null && k.Length > 0)
        decimal.TryParse(k[k.Length - 1].TrimStart(new char[] {'('}).TrimEnd(new char[] {')'}).Replace("€", string.Empty),
                         out price);

      return price;
    }

    /// <summary>
    /// Returns the original_name and price of the first catalog variant whose bezeichnung equals
    /// the remedy (with a single bracket suffix removed) and whose von/bis range includes today.
    /// Returns a default pair with a null key and price 0 when nothing matches or the catalog is
    /// empty.
    /// </summary>
    public static KeyValuePair<string, decimal> GetTranslatedHzVPrice(hzvheilmittel_katalog remedyHzVData, string remedy)
    {
      KeyValuePair<string, decimal> returnEntry = new KeyValuePair<string, decimal>();
      if (remedyHzVData != null && remedyHzVData.hzv_heilmittel != null && remedyHzVData.hzv_heilmittel.Length > 0)
      {
        bool found = false;
        var k = remedy.Split(new char[] {'('});
        if (k != null && k.Length == 2)
          remedy = k[0].Trim();

        List<hzvheilmittel_katalogHeilmittel> lst = new List<hzvheilmittel_katalogHeilmittel>(remedyHzVData.hzv_heilmittel);
        // The Exists check only decides whether to scan at all. The loop then picks the first
        // variant, in catalog order, that is also valid today. Names are compared
        // case-sensitively.
        if (lst.Exists(p => (p.hzv_heilmittelauspraegung != null && new List<hzvheilmittel_katalogHeilmittelHzv_heilmittelauspraegung>(p.hzv_heilmittelauspraegung).Exists(p1 => p1.bezeichnung.Equals(remedy)))))
        {
          foreach (hzvheilmittel_katalogHeilmittel heilmittel in lst)
          {
            if (heilmittel.hzv_heilmittelauspraegung == null)
              continue;
            foreach (hzvheilmittel_katalogHeilmittelHzv_heilmittelauspraegung hma in heilmittel.hzv_heilmittelauspraegung)
            {
              if (hma.bezeichnung.Equals(remedy))
              {
                DateTime timeBegin = DateTime.MinValue;
                DateTime timeEnd = DateTime.MaxValue;
                DateTime.TryParse(hma.von, out timeBegin);
                DateTime.TryParse(hma.bis, out timeEnd);
                if (DateTime.Today >= timeBegin && DateTime.Today <= timeEnd)
                {
                  decimal price = 0;
                  // A price that does not parse gives 0.
                  decimal.TryParse(hma.preis, out price);
                  returnEntry = new KeyValuePair<string, decimal>(heilmittel.original_name, price);
                  found = true;
                  // found also stops the outer loop, so the first valid match wins.
                  break;
                }
              }
            }

            if (found)
              break;
          }
        }
      }

      return returnEntry;
    }

    /// <summary>
    /// Formats each pair as its key and, with withPrice, adds " (12.50 €)" using the "0.00 €"
    /// pattern and the culture's decimal separator. A null or empty list gives an empty list.
    /// </summary>
    public static List<string> GetTranslatedString(string original, List<KeyValuePair<string, decimal>> list,
                                                   bool withPrice)
    {
      List<string> returnValue = new List<string>();
      if (list != null && list.Count > 0)
      {
        foreach (KeyValuePair<string, decimal> kvPair in list)
        {
          returnValue.Add(kvPair.Key + (withPrice ? (" (" + kvPair.Value.ToString("0.00 €") + ")") : string.Empty));
        }
      }
      return returnValue;
    }

    /// <summary>
    /// For each catalog entry whose original_name equals remedy exactly, collects every variant
    /// valid today as a bezeichnung/price pair, in catalog order.
    /// </summary>
    public static List<KeyValuePair<string, decimal>> TranslateToHzV(hzvheilmittel_katalog remedyHzVData,
                                                                     string remedy)
    {
      List<KeyValuePair<string, decimal>> returnValue = new List<KeyValuePair<string, decimal>>();
      if (remedyHzVData != null && remedyHzVData.hzv_heilmittel != null && remedyHzVData.hzv_heilmittel.Length > 0)
      {
        List<hzvheilmittel_katalogHeilmittel> lst = new List<hzvheilmittel_katalogHeilmittel>(remedyHzVData.hzv_heilmittel);
        if (lst.Exists(p => p.original_name.Equals(remedy)))
        {
          foreach (hzvheilmittel_katalogHeilmittel heilmittel in lst.FindAll(p => p.original_name.Equals(remedy)))
          {
            if (heilmittel.hzv_heilmittelauspraegung != null && heilmittel.hzv_heilmittelauspraegung.Length > 0)
            {
              foreach (hzvheilmittel_katalogHeilmittelHzv_heilmittelauspraegung hma in
              heilmittel.hzv_heilmittelauspraegung)
              {
                DateTime timeBegin = DateTime.MinValue;
                DateTime timeEnd = DateTime.MaxValue;
                DateTime.TryParse(hma.von, out timeBegin);
                DateTime.TryParse(hma.bis, out timeEnd);
                if (DateTime.Today >= timeBegin && DateTime.Today <= timeEnd)
                {
                  decimal price = 0;
                  decimal.TryParse(hma.preis, out price);
                  // A bezeichnung already collected keeps its first price; later duplicates,
                  // including those from other catalog entries, are dropped.
                  if (!returnValue.Exists(p => p.Key.Equals(hma.bezeichnung)))
                  {
                    returnValue.Add(new KeyValuePair<string, decimal>(hma.bezeichnung, price));
                  }
                }
              }
            }
          }
        }
      }
      return returnValue;
    }

    /// <summary>
    /// Reverse of TranslateToHzV: maps a variant name, possibly carrying a price bracket, back to
    /// the original_name of the first catalog entry that has a matching variant valid today. The
    /// input is returned unchanged if nothing matches or the catalog is empty.
    /// </summary>
    public static string TranslateFromHzV(hzvheilmittel_katalog remedyHzVData, string remedy)
    {
      string returnValue = remedy;
      if (remedyHzVData != null && remedyHzVData.hzv_heilmittel != null && remedyHzVData.hzv_heilmittel.Length > 0)
      {
        bool found = false;
        // Drops every '(' segment ending in "€)" and rejoins the rest with '('. For example, "A
        // (B) (3,00 €)" splits into "A ", "B) " and "3,00 €)", and becomes "A (B)" after trimming.
        var k = remedy.Split(new char[] {'('});
        remedy = string.Empty;
        foreach (string oneRemedy in k)
        {
          if (!oneRemedy.EndsWith("€)"))
            remedy += (!string.IsNullOrEmpty(remedy) ? "(" : string.Empty) + oneRemedy;
        }
        remedy = remedy.Trim();

        List<hzvheilmittel_katalogHeilmittel> lst = new List<hzvheilmittel_katalogHeilmittel>(remedyHzVData.hzv_heilmittel);
        if (lst.Exists(p => (p.hzv_heilmittelauspraegung != null && new List<hzvheilmittel_katalogHeilmittelHzv_heilmittelauspraegung>(p.hzv_heilmittelauspraegung).Exists(p1 => p1.bezeichnung.Equals(remedy)))))
        {
          foreach (hzvheilmittel_katalogHeilmittel heilmittel in lst)
          {
            if (heilmittel.hzv_heilmittelauspraegung == null)
              continue;
            foreach (hzvheilmittel_katalogHeilmittelHzv_heilmittelauspraegung hma in heilmittel.hzv_heilmittelauspraegung)
            {
              if (hma.bezeichnung.Equals(remedy))
              {
                DateTime timeBegin = DateTime.MinValue;
                DateTime timeEnd = DateTime.MaxValue;
                DateTime.TryParse(hma.von, out timeBegin);
                DateTime.TryParse(hma.bis, out timeEnd);
                if (DateTime.Today >= timeBegin && DateTime.Today <= timeEnd)
                {
                  decimal price = 0;
                  decimal.TryParse(hma.preis, out price);
                  returnValue = heilmittel.original_name;
                  found = true;
                  break;
                }
              }
            }
            if (found)
              break;
          }
        }
      }

      return returnValue;
    }
  }
}
