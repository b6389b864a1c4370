/*
 * Carries the package list returned by a catalog lookup, along with the BaseResult status, and
 * adds helpers on it. The Data setter replaces null with an empty list, so Count and HasData
 * report zero or false rather than failing. The two Add overloads merge packages but skip any
 * whose PCN is already present. getAutIdemState compares one package against the list for cheaper
 * alternatives, and BindTo clears a lookup and then hands it this result.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Serialization;
using Dorrezo.Common.Util;

namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Contract
{
  [Serializable]
  [DebuggerDisplay("PackageDataResult-> HasData: {HasData}, Count: {Count}, Successful: {Successful}, Error: {Error}, IsDiGAData: {IsDiGAData}")]
  public class PackageDataResult : BaseResult
  {
    private List<PackageData> _Data;
    private bool _isDiGAData = false;

    public int Count
    {
      get
      {
        return this.HasData ? this.Data.Count : 0;
      }
    }

    public List<PackageData> Data
    {
      get
      {
        return this._Data;
      }
      set
      {
        // Assigning null stores a new empty list instead.
        if (value != null)
          this._Data = value;
        else
          this._Data = new List<PackageData>();
      }
    }

    [XmlIgnore]
    public bool HasData
    {
      get
      {
        return !EnumerableExtensions.IsNullOrEmpty<PackageData>((IEnumerable<PackageData>) this.Data);
      }
    }

    public bool IsDiGAData
    {
      get
      {
        return this._isDiGAData;
      }
      set
      {
        this._isDiGAData = value;
      }
    }

    public PackageDataResult()
    {
      this.Data = new List<PackageData>();
    }

    /// <summary>
    /// All four flags start false and stay false unless pd is given, the result is Successful and
    /// Data holds packages; in that case both 'any' flags become true. A listed package counts as a
    /// cheaper alternative when it is on sale, not recalled, priced above zero and below pd, and
    /// both PCNs are present and differ ignoring case. Example: pd at 1000 and a rebated package at
    /// 800 set both cheaper flags and end the loop. A cheaper package that is not rebated only sets
    /// IsCheaperPackagesAvailable, and the search goes on.
    /// </summary>
    public AutIdemState getAutIdemState(PackageData pd)
    {
      AutIdemState autIdemState = new AutIdemState();
      autIdemState.IsAnyAutIdemPackagesAvailable = false;
      autIdemState.IsAnyAutIdemRebatedPackagesAvailable = false;
      autIdemState.IsCheaperPackagesAvailable = false;
      autIdemState.IsCheaperRebatedPackagesAvailable = false;
      if (pd != null && this.Successful && (this.Data != null && this.Data.Count > 0))
      {
        autIdemState.IsAnyAutIdemPackagesAvailable = true;
        autIdemState.IsAnyAutIdemRebatedPackagesAvailable = true;
        foreach (PackageData packageData in this.Data)
        {
          if (!(packageData.IsOutOfSale || packageData.IsHitByProductRecall || (packageData.Price <= 0 || pd.Price <= packageData.Price) || (string.IsNullOrEmpty(packageData.PCN) || string.IsNullOrEmpty(pd.PCN))) && !packageData.PCN.Equals(pd.PCN, StringComparison.InvariantCultureIgnoreCase))
          {
            autIdemState.IsCheaperPackagesAvailable = true;
            autIdemState.IsCheaperRebatedPackagesAvailable = packageData.IsRebated && packageData.Price < pd.Price;
            if (autIdemState.IsCheaperRebatedPackagesAvailable && autIdemState.IsCheaperPackagesAvailable)
              break;
          }
        }
      }
      return autIdemState;
    }

    /// <summary>
    /// Appends packages from another result but skips any whose PCN, compared case-sensitively, is
    /// already present; packages without a PCN are always appended. Because the list grows during
    /// the loop, a PCN repeated inside the incoming result is also added only once.
    /// </summary>
    public void Add(PackageDataResult result)
    {
      if (result == null || !result.HasData)
        return;
      foreach (PackageData pd in result.Data)
      {
        if (!string.IsNullOrEmpty(pd.PCN))
        {
          if (!this.Data.Exists((Predicate<PackageData>) (p =>
          {
            if (!string.IsNullOrEmpty(p.PCN))
              return p.PCN.Equals(pd.PCN);
            return false;
          })))
            this.Data.Add(pd);
        }
        else
          this.Data.Add(pd);
      }
    }

    public void Add(PackageData pd)
    {
      if (pd == null)
        return;
      if (!string.IsNullOrEmpty(pd.PCN))
      {
        if (this.Data.Exists((Predicate<PackageData>) (p => !string.IsNullOrEmpty(p.PCN) && p.PCN.Equals(pd.PCN))))
          return;
      }
      this.Data.Add(pd);
    }

    /// <summary>
    /// Replaces whatever the lookup held with this result; a null lookup throws
    /// ArgumentNullException.
    /// </summary>
    public void BindTo(IPackageDataResultLookup lookup)
    {
      if (lookup == null)
        throw new ArgumentNullException("lookup");
      lookup.Clear();
      lookup.Add(this);
    }
  }
}
