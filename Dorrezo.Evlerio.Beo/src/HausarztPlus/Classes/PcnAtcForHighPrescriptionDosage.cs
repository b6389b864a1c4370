/*
 * Describes one prescribed package for a patient and projects, through Recalc, the date on which
 * that package runs out given the dosage and its interval. PackageAmount and Dosage are whole
 * numbers read as hundredths. The result is stored in Date, which PcnAtcForHighPrescriptionResult
 * compares to find the latest entry.
 */
using System;
using Dorrezo.Evlerio.Beo.Common;
using Framework = Dorrezo.Evlerio.Beo.HausarztPlus;

namespace Dorrezo.Evlerio.Beo.HausarztPlus.Classes
{
  #region PcnAtcForHighPrescriptionDosage

  /// <summary>
  /// PcnAtcForHighPrescriptionDosage
  /// </summary>  
  public class PcnAtcForHighPrescriptionDosage
  {
    /// <summary>
    /// CostCenterId
    /// </summary>
    public long CostCenterId { get; set; }

    /// <summary>
    /// PatientId
    /// </summary>
    public long PatientId { get; set; }    

    /// <summary>
    /// IdentifyingName
    /// </summary>
    public string IdentifyingName { get; set; }
        
    /// <summary>
    /// PCN
    /// </summary>
    public string PCN { get; set; }

    /// <summary>
    /// Name
    /// </summary>
    public string Name { get; set; }
    
    /// <summary>
    /// ATC
    /// </summary>
    public string ATC { get; set; }

    /// <summary>
    /// PackageAmount
    /// </summary>
    public long PackageAmount { get; set; }

    /// <summary>
    /// Dosage
    /// </summary>
    public long Dosage { get; set; }

    /// <summary>
    /// Interval
    /// </summary>
    public PcnAtcForHighPrescriptionInterval Interval { get; set; }

    /// <summary>
    /// IntervalText
    /// </summary>
    public string IntervalText
    {
      get { return ContainerTools.GetDisplayText(this.Interval, null); }
    }

    /// <summary>
    /// Date
    /// </summary>
    public DateTime Date { get; set; }    

    /// <summary>
    /// Recalc
    /// </summary>
    /// <param name="date">date</param>
    public void Recalc(DateTime date)
    {
      // With a zero or negative Dosage the division below is skipped and Date keeps its previous
      // value.
      if (this.Dosage > 0)
      {
        Decimal package = Convert.ToDecimal(this.PackageAmount) / 100;
        // Both values are divided by 100, so the scaling cancels and consume is PackageAmount /
        // Dosage; 10000 with 200 gives 50 intervals.
        Decimal consume = package / (Convert.ToDecimal(this.Dosage) / 100);
        // An Interval other than these three leaves Date unchanged.
        switch (this.Interval)
        {
          case PcnAtcForHighPrescriptionInterval.Daily:
            // AddDays accepts fractions, so 12.5 adds twelve days and twelve hours.
            this.Date = date.AddDays(Convert.ToDouble(consume));
            break;
          case PcnAtcForHighPrescriptionInterval.Weekly:
            // Weekly multiplies by 7; 50 intervals become 350 days.
            this.Date = date.AddDays(Convert.ToDouble(consume) * 7);
            break;
          case PcnAtcForHighPrescriptionInterval.Monthly:
            // AddMonths needs whole months, and Convert.ToInt32 rounds to the nearest integer with
            // halves going to the even one, so 2.5 becomes 2 and 3.5 becomes 4.
            this.Date = date.AddMonths(Convert.ToInt32(consume));
            break;
        }
      }
    }
  }
  #endregion
}
