/*
 * Collects the dosage entries found for a patient and offers the one with the latest projected end
 * Date. FoundInHighPrescriptionList is set by the caller, while FoundPatientData is derived from
 * whether List has any entries.
 */
using System;
using System.Collections.Generic;
using Framework = Dorrezo.Evlerio.Beo.HausarztPlus;

namespace Dorrezo.Evlerio.Beo.HausarztPlus.Classes
{
  #region PcnAtcForHighPrescriptionResult

  /// <summary>
  /// PcnAtcForHighPrescriptionResult
  /// </summary>  
  public class PcnAtcForHighPrescriptionResult
  {
    /// <summary>
    /// PcnAtcForHighPrescriptionResult
    /// </summary>
    public PcnAtcForHighPrescriptionResult()
    {
      // List starts empty, so FoundPatientData is false until entries are added; the setter can
      // still assign null, which FoundPatientData also handles.
      this.List = new List<PcnAtcForHighPrescriptionDosage>();
    }

    /// <summary>
    /// FoundInHighPrescriptionList
    /// </summary>
    public bool FoundInHighPrescriptionList { get; set; }

    /// <summary>
    /// FoundPatientData
    /// </summary>
    public bool FoundPatientData { get { return this.List != null && this.List.Count > 0; } }
   
    /// <summary>
    /// List
    /// </summary>
    public List<PcnAtcForHighPrescriptionDosage> List { get; set; }

    /// <summary>
    /// GetEntryWithHighestDate
    /// </summary>
    public PcnAtcForHighPrescriptionDosage GetEntryWithHighestDate
    {
      get 
      {
        PcnAtcForHighPrescriptionDosage result = null;
        // Starting from MinValue with a strict comparison means entries dated MinValue are never
        // chosen and, on equal dates, the earlier entry wins; the result is null when the list is
        // empty, null, or holds only such entries.
        DateTime date = DateTime.MinValue;

        if (this.FoundPatientData)
        {
          foreach(PcnAtcForHighPrescriptionDosage p in this.List)
          {
            if (p.Date > date)
            {
              result = p;
              date = p.Date;
            }
          }
        }

        return result;
      }
    }
  }
  #endregion
}
