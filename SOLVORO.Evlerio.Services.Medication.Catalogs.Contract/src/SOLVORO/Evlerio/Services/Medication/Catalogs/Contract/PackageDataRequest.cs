/*
 * Holds the search criteria for a package catalog lookup and works out which kind of lookup it is.
 * The agent, company and name setters normalize their values through GetInvariantSearchValue, so
 * stored values are lowercase and use '%' as the wildcard. SetRequestType picks the request type
 * from whichever criterion is filled. If none is filled, it takes the first usable item of the
 * attached SearchFilter and copies that item's value into the matching property.
 * MatchesPackageSize lets result code test a package size against the filter's PackageSize items.
 * Both constructors run Clear, and Clone and Equals each cover only part of the state.
 */
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
using Dorrezo.Evlerio.Services.Medication.Common;
using Dorrezo.Common.Util;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Xml.Serialization;

namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Contract
{
  [Serializable]
  [DebuggerDisplay("PackageDataRequest-> RequestType: {RequestType}, Pcn: {Pcn}, Agent: {Agent}, AtcCode: {AtcCode}, CompanyName: {CompanyName}, Name: {Name}")]
  public class PackageDataRequest : BaseRequest
  {
    /// <summary>
    /// _Agent, _CompanyName and _Name hold values that their setters already passed through
    /// GetInvariantSearchValue; Clear writes empty strings into them directly.
    /// </summary>
    private string _Agent;
    private string _AtcCode;
    private string[] _AtcCodes;
    private string _AtcDescription;
    private string _CompanyName;
    private string _Name;
    /// <summary>
    /// Clear resets this to None, and SetRequestType infers a type only while it is None.
    /// </summary>
    private PackagaDataRequestType _RequestType;
    private string _Size;
    private SearchFilter _Filter;
    private bool _usePaging = false;
    /// <summary>
    /// Default page size; the PageSize setter falls back to this same 60 for zero or negative
    /// values.
    /// </summary>
    private int _pageSize = 60;
    private bool _getBriefe = false;
    /// <summary>
    /// The Tolerance setter keeps this within 0 to 9.
    /// </summary>
    private int _tolerance = 0;
    private bool _refreshCache = false;

    public PackagaDataRequestType RequestType
    {
      get
      {
        return this._RequestType;
      }
      set
      {
        this._RequestType = value;
      }
    }

    public override string Pcn
    {
      get
      {
        return base.Pcn;
      }
      set
      {
        base.Pcn = value;
      }
    }

    public override List<string> Pcns
    {
      get
      {
        return base.Pcns;
      }
      set
      {
        base.Pcns = value;
      }
    }

    public string Agent
    {
      get
      {
        return this._Agent;
      }
      set
      {
        // Stored normalized: for example, setting 'Ibu Profen*' stores 'ibu%profen%'.
        this._Agent = this.GetInvariantSearchValue(value);
      }
    }

    public override string AtcCode
    {
      get
      {
        return this._AtcCode;
      }
      set
      {
        // Unlike Agent, CompanyName and Name, the ATC code is stored exactly as given.
        this._AtcCode = value;
      }
    }

    public string[] AtcCodes
    {
      get
      {
        return this._AtcCodes;
      }
      set
      {
        this._AtcCodes = value;
      }
    }

    public string AtcDescription
    {
      get
      {
        return this._AtcDescription;
      }
      set
      {
        this._AtcDescription = value;
      }
    }

    public string CompanyName
    {
      get
      {
        return this._CompanyName;
      }
      set
      {
        // Normalized like Agent: 'Müller-Pharma' becomes 'muellerpharma', because the umlaut is
        // expanded and the hyphen is stripped.
        this._CompanyName = this.GetInvariantSearchValue(value);
      }
    }

    public string Name
    {
      get
      {
        return this._Name;
      }
      set
      {
        // Normalized the same way; a null value is stored as an empty string.
        this._Name = this.GetInvariantSearchValue(value);
      }
    }

    public bool InclusiveHitByRecall { get; set; }

    public bool InclusiveOutOfSale { get; set; }

    public bool IncludeDoctorsSamples { get; set; }

    public int PriceComparisonGroup { get; set; }

    public string PriceComparisonPzn { get; set; }

    public bool RebatesAllowed { get; set; }

    public bool RefreshCache
    {
      get
      {
        return this._refreshCache;
      }
      set
      {
        this._refreshCache = value;
      }
    }

    public bool UseORInsteadOfAND { get; set; }

    public SearchFilter Filter
    {
      get
      {
        return this._Filter;
      }
      set
      {
        this._Filter = value;
      }
    }

    public bool HasFilterData
    {
      get
      {
        // True only when at least one filter item exists; SearchFilter creates its Items
        // collection on first read, so Filter.Items itself is never null here.
        return this.Filter != null && this.Filter.Items != null && this.Filter.Items.Items != null && this.Filter.Items.Items.Count > 0;
      }
    }

    public bool IsEmpty
    {
      get
      {
        // Empty means no text criterion, no PCN, no PCN list, no ATC code list and no filter item.
        // PriceComparisonGroup, PriceComparisonPzn and the boolean options are not checked, so a
        // request that carries only a price comparison group still counts as empty.
        return string.IsNullOrEmpty(this._Agent) && string.IsNullOrEmpty(this._AtcCode) && string.IsNullOrEmpty(this._AtcDescription) && (string.IsNullOrEmpty(this._CompanyName) && string.IsNullOrEmpty(this._Name)) && (string.IsNullOrEmpty(this._Size) && string.IsNullOrEmpty(this.Pcn) && (EnumerableExtensions.IsNullOrEmpty<string>((IEnumerable<string>) this.Pcns) && EnumerableExtensions.IsNullOrEmpty<string>((IEnumerable<string>) this._AtcCodes))) && !this.HasFilterData;
      }
    }

    public int Tolerance
    {
      get
      {
        return this._tolerance;
      }
      set
      {
        // Clamps to the range 0 to 9: for example, 12 is stored as 9 and -3 as 0.
        if (value < 0)
          this._tolerance = 0;
        else if (value > 9)
          this._tolerance = 9;
        else
          this._tolerance = value;
      }
    }

    public int PageSize
    {
      get
      {
        return this._pageSize;
      }
      set
      {
        // Zero or negative sizes fall back to the default of 60 instead of being rejected.
        if (value <= 0)
          this._pageSize = 60;
        else
          this._pageSize = value;
      }
    }

    public bool UsePaging
    {
      get
      {
        return this._usePaging;
      }
      set
      {
        this._usePaging = value;
      }
    }

    public bool GetBriefe
    {
      get
      {
        return this._getBriefe;
      }
      set
      {
        this._getBriefe = value;
      }
    }

    public PackageDataRequest()
    {
      // Clear sets the text criteria to empty strings, attaches a new SearchFilter and sets
      // RequestType to None.
      this.Clear();
    }

    public PackageDataRequest(SearchFilter filter)
      : this()
    {
      // A null filter is replaced by a new SearchFilter, so Filter is never null after this
      // constructor.
      this.Filter = filter;
      if (this.Filter != null)
        return;
      this.Filter = new SearchFilter();
    }

    /// <summary>
    /// Resets the text criteria, the filter, the request type, CostCenterId, the recall and
    /// out-of-sale flags, the price comparison values and RebatesAllowed. AtcCodes, AtcDescription,
    /// Tolerance, PageSize, UsePaging, GetBriefe, RefreshCache and the other flags not assigned
    /// here keep their values.
    /// </summary>
    public override void Clear()
    {
      base.Clear();
      this._Agent = string.Empty;
      this._AtcCode = string.Empty;
      this._CompanyName = string.Empty;
      this._Name = string.Empty;
      this._Size = string.Empty;
      this._Filter = new SearchFilter();
      this._RequestType = PackagaDataRequestType.None;
      this.CostCenterId = 0L;
      this.InclusiveHitByRecall = false;
      this.InclusiveOutOfSale = false;
      this.PriceComparisonGroup = 0;
      this.PriceComparisonPzn = string.Empty;
      this.RebatesAllowed = false;
    }

    /// <summary>
    /// Compares the criteria and context one property at a time. Pcns is compared with List.Equals,
    /// which is reference equality, so two requests with equal but separate PCN lists differ. The
    /// last condition needs a PatientID on both sides: if either request has none, the result is
    /// false even when every other field matches. Tolerance, paging and AtcCodes are not compared.
    /// </summary>
    public bool Equals(PackageDataRequest obj)
    {
      if (obj == null)
        return false;
      if (this == obj)
        return true;
      if (obj.Agent.Equals(this.Agent) && obj.AtcCode.Equals(this.AtcCode) && (obj.CompanyDetails.Equals(this.CompanyDetails) && obj.CompanyName.Equals(this.CompanyName)) && (obj.CostCenterId.Equals(this.CostCenterId) && obj.Date.Equals(this.Date) && obj.DiscountFlag.Equals(this.DiscountFlag)) && (obj.PriceComparisonGroup.Equals(this.PriceComparisonGroup) && obj.PriceComparisonPzn.Equals(this.PriceComparisonPzn) && (obj.Filter.Equals((object) this.Filter) && obj.IdentifyingName.Equals(this.IdentifyingName))) && (obj.IK.Equals(this.IK) && obj.InclusiveHitByRecall.Equals(this.InclusiveHitByRecall) && (obj.InclusiveOutOfSale.Equals(this.InclusiveOutOfSale) && obj.Name.Equals(this.Name))) && (obj.Pcn.Equals(this.Pcn) && obj.Pcns.Equals((object) this.Pcns) && (obj.RebatesAllowed.Equals(this.RebatesAllowed) && obj.RebatesBehaviour.Equals((object) this.RebatesBehaviour))) && (obj._RequestType.Equals((object) this._RequestType) && obj.PatientID.HasValue && this.PatientID.HasValue))
        return obj.PatientID.Value.Equals(this.PatientID.Value);
      return false;
    }

    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;
      if (this == obj)
        return true;
      // Requires the exact runtime type, so an instance of a derived class never equals a
      // PackageDataRequest through this overload.
      if (obj.GetType() != typeof (PackageDataRequest))
        return false;
      return this.Equals((PackageDataRequest) obj);
    }

    /// <summary>
    /// Combines the same properties that Equals compares, using the multiply-by-397-and-XOR scheme;
    /// a missing PatientID contributes the hash of 0L.
    /// </summary>
    public override int GetHashCode()
    {
      return (((((((((((((((((((this.Agent.GetHashCode() * 397 ^ this.AtcCode.GetHashCode()) * 397 ^ this.CompanyDetails.GetHashCode()) * 397 ^ this.CompanyName.GetHashCode()) * 397 ^ this.Date.GetHashCode()) * 397 ^ this.DiscountFlag.GetHashCode()) * 397 ^ this.PriceComparisonGroup.GetHashCode()) * 397 ^ this.PriceComparisonPzn.GetHashCode()) * 397 ^ this.Filter.GetHashCode()) * 397 ^ this.IdentifyingName.GetHashCode()) * 397 ^ this.IK.GetHashCode()) * 397 ^ this.InclusiveHitByRecall.GetHashCode()) * 397 ^ this.InclusiveOutOfSale.GetHashCode()) * 397 ^ this.Name.GetHashCode()) * 397 ^ this.Pcn.GetHashCode()) * 397 ^ this.Pcns.GetHashCode()) * 397 ^ this.RebatesBehaviour.GetHashCode()) * 397 ^ this._RequestType.GetHashCode()) * 397 ^ this.RebatesAllowed.GetHashCode()) * 397 ^ this.CostCenterId.GetHashCode()) * 397 ^ (this.PatientID.HasValue ? this.PatientID.Value.GetHashCode() : 0L.GetHashCode());
    }

    /// <summary>
    /// Copies only the criterion that belongs to the current RequestType: for Name only Name is
    /// copied, and with None no criterion is copied. The copy's RequestType stays None from its
    /// constructor. Filter and Pcns are assigned by reference, so the copy shares those objects
    /// with the original. Tolerance, paging, AtcCodes and RefreshCache are not carried over.
    /// </summary>
    public PackageDataRequest Clone()
    {
      PackageDataRequest packageDataRequest = new PackageDataRequest();
      switch (this._RequestType)
      {
        case PackagaDataRequestType.Agent:
          packageDataRequest.Agent = this.Agent;
          break;
        case PackagaDataRequestType.Classification:
          packageDataRequest.AtcCode = this.AtcCode;
          break;
        case PackagaDataRequestType.ClassificationName:
          packageDataRequest.AtcDescription = this.AtcDescription;
          break;
        case PackagaDataRequestType.CompanyName:
          packageDataRequest.CompanyName = this.CompanyName;
          break;
        case PackagaDataRequestType.EquivalentList:
          packageDataRequest.PriceComparisonGroup = this.PriceComparisonGroup;
          packageDataRequest.PriceComparisonPzn = this.PriceComparisonPzn;
          break;
        case PackagaDataRequestType.Name:
          packageDataRequest.Name = this.Name;
          break;
        case PackagaDataRequestType.Pcn:
          packageDataRequest.Pcn = this.Pcn;
          break;
        case PackagaDataRequestType.Pcns:
          packageDataRequest.Pcns = this.Pcns;
          break;
      }
      // The context values below are copied whatever the request type is.
      packageDataRequest.BSNR = this.BSNR;
      packageDataRequest.CareProviderId = this.CareProviderId;
      packageDataRequest.CompanyDetails = this.CompanyDetails;
      packageDataRequest.CostCenterId = this.CostCenterId;
      packageDataRequest.Date = this.Date;
      packageDataRequest.Filter = this.Filter;
      packageDataRequest.GetBriefe = this.GetBriefe;
      packageDataRequest.IdentifyingName = this.IdentifyingName;
      packageDataRequest.IK = this.IK;
      packageDataRequest.InclusiveHitByRecall = this.InclusiveHitByRecall;
      packageDataRequest.InclusiveOutOfSale = this.InclusiveOutOfSale;
      packageDataRequest.LANR = this.LANR;
      packageDataRequest.ParticipationType = this.ParticipationType;
      packageDataRequest.PatientBirthDate = this.PatientBirthDate;
      packageDataRequest.PatientSex = this.PatientSex;
      packageDataRequest.PatientID = this.PatientID;
      packageDataRequest.RebatesAllowed = this.RebatesAllowed;
      packageDataRequest.RebatesBehaviour = this.RebatesBehaviour;
      packageDataRequest.ScheinId = this.ScheinId;
      return packageDataRequest;
    }

    /// <summary>
    /// Infers RequestType only while it is None. Each filled criterion overwrites the type set by
    /// the ones checked before it, so the last match wins: with both Name and Pcn set the type
    /// becomes Pcn, and a non-empty Pcns list beats everything. If nothing matched, the filter
    /// items decide as a fallback.
    /// </summary>
    public void SetRequestType()
    {
      if (this.RequestType == PackagaDataRequestType.None)
      {
        if (!string.IsNullOrEmpty(this.Agent))
          this.RequestType = PackagaDataRequestType.Agent;
        if (!string.IsNullOrEmpty(this.AtcCode))
          this.RequestType = PackagaDataRequestType.Classification;
        if (!string.IsNullOrEmpty(this.AtcDescription))
          this.RequestType = PackagaDataRequestType.ClassificationName;
        if (!string.IsNullOrEmpty(this.CompanyName))
          this.RequestType = PackagaDataRequestType.CompanyName;
        if (this.PriceComparisonGroup > 0)
          this.RequestType = PackagaDataRequestType.EquivalentList;
        if (!string.IsNullOrEmpty(this.PriceComparisonPzn))
          this.RequestType = PackagaDataRequestType.EquivalentList;
        if (!string.IsNullOrEmpty(this.Name))
          this.RequestType = PackagaDataRequestType.Name;
        if (!string.IsNullOrEmpty(this.Pcn))
          this.RequestType = PackagaDataRequestType.Pcn;
        if (this.Pcns != null && this.Pcns.Count > 0)
          this.RequestType = PackagaDataRequestType.Pcns;
      }
      // A type that was set explicitly or just inferred ends the method here, before the filter is
      // read.
      if (this.RequestType != PackagaDataRequestType.None)
        return;
      if (this.HasFilterData)
      {
        foreach (SearchFilterItem searchFilterItem in this.Filter.Items.Items)
        {
          // An item whose type GetRequestType maps to None leaves the type at None, and the loop
          // moves on to the next item.
          this.RequestType = this.GetRequestType(searchFilterItem.Type);
          // IcdCode and IcdFreitext have no case here, so for them only RequestType is set and no
          // value is copied.
          switch (this.RequestType)
          {
            case PackagaDataRequestType.Agent:
              // Assigning through the setters normalizes Agent, CompanyName and Name values taken
              // from the filter; AtcCode and AtcDescription are stored as given.
              this.Agent = searchFilterItem.Value;
              break;
            case PackagaDataRequestType.Classification:
              this.AtcCode = searchFilterItem.Value;
              break;
            case PackagaDataRequestType.ClassificationName:
              this.AtcDescription = searchFilterItem.Value;
              break;
            case PackagaDataRequestType.CompanyName:
              this.CompanyName = searchFilterItem.Value;
              break;
            case PackagaDataRequestType.Name:
              this.Name = searchFilterItem.Value;
              break;
            case PackagaDataRequestType.Pcn:
              this.Pcn = searchFilterItem.Value;
              break;
          }
          // Stops at the first mapped item, so later filter items never change the type.
          if (this.RequestType != PackagaDataRequestType.None)
            break;
        }
      }
    }

    /// <summary>
    /// Maps a filter item type to a request type. Both ATC description kinds map to
    /// ClassificationName, and every unlisted type, PackageSize included, yields None.
    /// </summary>
    public PackagaDataRequestType GetRequestType(SearchFilterItemType sfit)
    {
      switch (sfit)
      {
        case SearchFilterItemType.AgentName:
          return PackagaDataRequestType.Agent;
        case SearchFilterItemType.ATC:
          return PackagaDataRequestType.Classification;
        case SearchFilterItemType.AtcDescription:
        case SearchFilterItemType.AtcLevel4Description:
          return PackagaDataRequestType.ClassificationName;
        case SearchFilterItemType.PackageName:
          return PackagaDataRequestType.Name;
        case SearchFilterItemType.PCN:
          return PackagaDataRequestType.Pcn;
        case SearchFilterItemType.ProducerName:
          return PackagaDataRequestType.CompanyName;
        case SearchFilterItemType.ICDCode:
          return PackagaDataRequestType.IcdCode;
        case SearchFilterItemType.ICDBezeichnung:
          return PackagaDataRequestType.IcdFreitext;
        default:
          return PackagaDataRequestType.None;
      }
    }

    /// <summary>
    /// Returns true when the filter has no PackageSize items at all; otherwise the size must equal
    /// one of those item values, ignoring case. With items N1 and N3, 'n3' matches and 'N2' does
    /// not, and a null or empty size never matches.
    /// </summary>
    public bool MatchesPackageSize(string size)
    {
      bool sizeMatches = true;
      if (this.Filter != null && this.Filter.Items != null && (this.Filter.Items.Items != null && this.Filter.Items.Items.Count > 0) && (this.Filter.Items.GetItemsByTypes(new SearchFilterItemType[] { SearchFilterItemType.PackageSize }) != null && this.Filter.Items.GetItemsByTypes(new SearchFilterItemType[] { SearchFilterItemType.PackageSize }).Count > 0))
      {
        sizeMatches = false;
        if (!string.IsNullOrEmpty(size))
        {
          using (List<SearchFilterItem>.Enumerator enumerator = this.Filter.Items.GetItemsByTypes(new SearchFilterItemType[] { SearchFilterItemType.PackageSize }).GetEnumerator())
          {
            while (enumerator.MoveNext())
            {
              SearchFilterItem current = enumerator.Current;
              if (current.Type == SearchFilterItemType.PackageSize && size.Equals(current.Value, StringComparison.InvariantCultureIgnoreCase))
              {
                sizeMatches = true;
                break;
              }
            }
          }
        }
      }
      return sizeMatches;
    }

    /// <summary>
    /// Lowercases the value, turns spaces and '*' into the '%' wildcard and expands ä, ö and ü to
    /// ae, oe and ue. It then removes every character that is not '%', a digit, a letter a to z or
    /// äöü. A null value becomes an empty string, and characters such as 'ß' or '-' are dropped.
    /// </summary>
    public string GetInvariantSearchValue(string value)
    {
      return Regex.Replace((value ?? string.Empty).ToLower().Replace(' ', '%').Replace('*', '%').Replace("ä", "ae").Replace("ö", "oe").Replace("ü", "ue"), "[^%0-9a-zäöü]", string.Empty);
    }
  }
}
