/*
 * Describes a catalog search as a collection of typed filter items plus a context, a search type
 * and a value range, and checks the search before use. The static From helpers build filters of
 * OR-linked PCN or ATC items, padding integer PCNs to eight digits. Validate runs a fixed sequence
 * of checks and returns the first failure it finds, or IsValid. Items is created on first read, so
 * callers such as PackageDataRequest can read it without checking for null.
 */
namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Contract
{
  using Dorrezo.Evlerio.Services.Medication.Common;
  using Dorrezo.Common.Util;
  using System;
  using System.Collections.Generic;
  using System.Text.RegularExpressions;

  [Serializable]
  public class SearchFilter
  {
    private SearchFilterItemCollection _Items;
    /// <summary>
    /// Excluded from serialization, so a deserialized filter has a null Tag.
    /// </summary>
    [NonSerialized]
    private object _Tag;
    /// <summary>
    /// MinValue and MaxValue default to the full non-negative int range, 0 to int.MaxValue.
    /// </summary>
    private int _MinValue = 0;
    private int _MaxValue = 0x7fffffff;

    public SearchFilter()
    {
      this.NoDataForPackages = new List<string>();
    }

    public SearchFilterContext Context { get; set; }

    public SearchFilterItemCollection Items
    {
      // Created on demand, so Items never returns null, even after null was assigned.
      get
      {
        if (this._Items == null)
        {
          this._Items = new SearchFilterItemCollection();
        }
        return this._Items;
      }
      set
      {
        this._Items = value;
      }
    }

    public SearchType SearchType { get; set; }

    public object Tag
    {
      get
      {
        return this._Tag;
      }
      set
      {
        this._Tag = value;
      }
    }

    public int MinValue
    {
      get
      {
        return this._MinValue;
      }
      set
      {
        this._MinValue = value;
      }
    }

    public int MaxValue
    {
      get
      {
        return this._MaxValue;
      }
      set
      {
        this._MaxValue = value;
      }
    }

    public List<string> NoDataForPackages { get; set; }

    /// <summary>
    /// True when some item has the given type and a value equal to filterValue ignoring case; with
    /// no items the result is false.
    /// </summary>
    public bool HasFilter(SearchFilterItemType filterType, string filterValue)
    {
      if ((this.Items == null) || this.Items.IsEmpty() || EnumerableExtensions.IsNullOrEmpty<SearchFilterItem>(this.Items.Items))
      {
        return false;
      }
      return !this.Items.Items.Find(i => (i.Type == filterType) && (string.Compare(i.Value, filterValue, true) == 0)).IsEmpty;
    }

    public static SearchFilter FromPcns(params string[] pcns)
    {
      return FromValues(SearchFilterItemType.PCN, pcns);
    }

    /// <summary>
    /// Each number is zero-padded to at least eight digits, so 1234567 becomes '01234567', which
    /// fits the eight-digit PCN rule in Validate.
    /// </summary>
    public static SearchFilter FromPcns(params int[] pcns)
    {
      string[] pcnsAsStrings = new string[pcns.Length];
      ArrayExtension.DoForEachNotNull<int>(pcns, delegate (int pcnIndex, int pcn) {
        pcnsAsStrings[pcnIndex] = pcn.ToString("00000000");
      });
      return FromValues(SearchFilterItemType.PCN, pcnsAsStrings);
    }

    public static SearchFilter FromAtcs(params string[] atcs)
    {
      return FromValues(SearchFilterItemType.ATC, atcs);
    }

    /// <summary>
    /// Every value becomes an item linked with OR, so the filter matches any of the values.
    /// </summary>
    private static SearchFilter FromValues(SearchFilterItemType itemType, params string[] values)
    {
      SearchFilter filter = new SearchFilter();
      ArrayExtension.DoForEachNotNull<string>(values, delegate (int valueIndex, string value) {
        filter.Items.Add(SearchFilterItemOperator.OR, itemType, value);
      });
      return filter;
    }

    /// <summary>
    /// Equal when the instance is the same one or when Items and Context are equal; in either case
    /// SearchType must also match.
    /// </summary>
    public bool Equals(SearchFilter obj)
    {
      if (obj == null)
      {
        return false;
      }
      return (ReferenceEquals(this, obj) || (Equals(obj.Items, this.Items) && Equals(obj.Context, this.Context))) && Equals(obj.SearchType, this.SearchType);
    }

    public override bool Equals(object obj)
    {
      if (obj == null)
      {
        return false;
      }
      if (this != obj)
      {
        return (obj.GetType() == typeof(SearchFilter)) && this.Equals((SearchFilter)obj);
      }
      return true;
    }

    /// <summary>
    /// Uses the same multiply-by-397 (0x18d) and XOR scheme as PackageDataRequest, over Items,
    /// Context and SearchType.
    /// </summary>
    public override int GetHashCode()
    {
      int hashCode = this.Items.GetHashCode();
      hashCode = (hashCode * 0x18d) ^ this.Context.GetHashCode();
      return (hashCode * 0x18d) ^ this.SearchType.GetHashCode();
    }

    public bool IsEmpty()
    {
      return this.Items.IsEmpty();
    }

    /// <summary>
    /// Runs the checks in a fixed order and returns the first failure: empty filter, only package
    /// sizes, more than one AND-linked PCN item, more than one AND-linked package size item,
    /// name-like values that are too short, unknown package size codes, then PCNs that are not
    /// eight digits.
    /// </summary>
    public SearchFilterValidationResult Validate()
    {
      SearchFilterValidationResult result;
      if (this.IsEmpty())
      {
        return SearchFilterValidationResult.IsEmpty;
      }
      if (this.Items.ContainsOnlyTypes(new SearchFilterItemType[] { SearchFilterItemType.PackageSize }))
      {
        return SearchFilterValidationResult.ContainsOnlyPackageSizeItems;
      }
      // One AND-linked item of a kind is allowed; the second one fails.
      bool andLinkedItemSeen = false;
      List<SearchFilterItem> items = this.Items.GetItemsByTypes(new SearchFilterItemType[] { SearchFilterItemType.PCN }) ?? new List<SearchFilterItem>();
      for (int i = 0; i < items.Count; i++)
      {
        if (items[i].Operator == SearchFilterItemOperator.AND)
        {
          if (!andLinkedItemSeen)
          {
            andLinkedItemSeen = true;
            continue;
          }
          if (andLinkedItemSeen)
          {
            return SearchFilterValidationResult.ContainsTooManyAndLinkedPcnItems;
          }
        }
      }
      andLinkedItemSeen = false;
      items = this.Items.GetItemsByTypes(new SearchFilterItemType[] { SearchFilterItemType.PackageSize }) ?? new List<SearchFilterItem>();
      for (int j = 0; j < items.Count; j++)
      {
        if (items[j].Operator == SearchFilterItemOperator.AND)
        {
          if (!andLinkedItemSeen)
          {
            andLinkedItemSeen = true;
            continue;
          }
          if (andLinkedItemSeen)
          {
            return SearchFilterValidationResult.ContainsTooManyAndLinkedPackageSizeItems;
          }
        }
      }
      // The three arrays are read in parallel by index: producer names need 2 characters and the
      // other name-like types need 3.
      SearchFilterItemType[] nameLikeItems = new SearchFilterItemType[] { SearchFilterItemType.AgentName, SearchFilterItemType.PackageName, SearchFilterItemType.ProducerName, SearchFilterItemType.ATC, SearchFilterItemType.AtcDescription, SearchFilterItemType.AtcLevel4Description };
      int[] minimumCharactersCounts = new int[] { 3, 3, 2, 3, 3, 3 };
      SearchFilterValidationResult[] invalidationResults = new SearchFilterValidationResult[] { SearchFilterValidationResult.InvalidAgentNameItemValue, SearchFilterValidationResult.InvalidPackageNameItemValue, SearchFilterValidationResult.InvalidProducerNameItemValue, SearchFilterValidationResult.InvalidAtcCodeItemValue, SearchFilterValidationResult.InvalidAtcDescriptionItemValue, SearchFilterValidationResult.InvalidAtcLevel4DescriptionItemValue };
      // Guards the parallel arrays: adding a type without its minimum and its result throws here
      // instead of pairing the wrong entries.
      if ((nameLikeItems.Length != minimumCharactersCounts.Length) || (nameLikeItems.Length != invalidationResults.Length))
      {
        throw new InvalidOperationException("unequal array sizes");
      }
      for (int i = 0; i < nameLikeItems.Length; i++)
      {
        items = this.Items.GetItemsByTypes(new SearchFilterItemType[] { nameLikeItems[i] }) ?? new List<SearchFilterItem>();
        for (int k = 0; k < items.Count; k++)
        {
          string value = ClearFilterItemValue(items[k].Value);
          int minimumCharacters = minimumCharactersCounts[i];
          // A value fails if, after cleaning, it is shorter than the minimum, has fewer than the
          // minimum minus one letters or digits, or is shorter than the minimum once leading '%'
          // wildcards are trimmed. With minimum 3, '*ib' cleans to '%ib' and passes the first two
          // checks, but trimming leaves 'ib', so it fails.
          if ((value.Length < minimumCharacters) || (Regex.Replace(value, @"[^0-9a-zA-ZäöüÄÖÜ]", string.Empty).Length < minimumCharacters - 1) || (value.TrimStart(new char[] { '%' }).Length < minimumCharacters))
          {
            return invalidationResults[i];
          }
        }
      }
      items = this.Items.GetItemsByTypes(new SearchFilterItemType[] { SearchFilterItemType.PackageSize }) ?? new List<SearchFilterItem>();
      List<string> packageSizeItems = new List<string> { "N1", "N2", "N3", "NB", "NT", "A" };
      for (int l = 0; l < items.Count; l++)
      {
        // Codes are compared in upper case, so 'n1' is accepted; an empty value fails.
        if (string.IsNullOrEmpty(items[l].Value) || !packageSizeItems.Contains(items[l].Value.ToUpper()))
        {
          return SearchFilterValidationResult.InvalidPackageSizeItemValue;
        }
      }
      items = this.Items.GetItemsByTypes(new SearchFilterItemType[] { SearchFilterItemType.PCN }) ?? new List<SearchFilterItem>();
      for (int m = 0; m < items.Count; m++)
      {
        // Separators are removed before the check, so '0123-4567' cleans to '01234567' and passes.
        string pcn = ClearFilterItemValue(items[m].Value);
        if (!Regex.IsMatch(pcn, @"^[\d]{8}$"))
        {
          return SearchFilterValidationResult.InvalidPcnFilterItemValue;
        }
      }
      result = SearchFilterValidationResult.IsValid;
      return result;
    }

    /// <summary>
    /// Keeps only ASCII letters, digits, umlauts and '*', turns '*' into '%' and expands umlauts in
    /// their own case, for example 'Ä' to 'AE'; null becomes an empty string.
    /// </summary>
    private static string ClearFilterItemValue(string input)
    {
      return Regex.Replace(input ?? string.Empty, @"[^0-9a-zA-ZäöüÄÖÜ*]", string.Empty).Replace("*", "%").Replace("ä", "ae").Replace("ö", "oe").Replace("ü", "ue").Replace("Ä", "AE").Replace("Ö", "OE").Replace("Ü", "UE");
    }
  }
}
