using System;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.HausarztPlus.Analyses;

namespace Dorrezo.Evlerio.Beo.HausarztPlus.Classes
{
  /// <summary>
  /// PatientParticipantRequest
  /// </summary>  
  [System.Diagnostics.DebuggerDisplay("PatientParticipantRequest-> CostCenterId: {CostCenterId}, CareProviderId: {CareProviderId}, LANR: {LANR}, Contract: {Contract} Year: {Year}, Quarter: {Quarter}, Contract: {Contract}, Context: {Context}, ICode: {ICode}, DocumentIdentificator: {DocumentIdentificator}")]
  public class PatientParticipantRequest
  {
    /// <summary>
    /// PTVHistoryId
    /// </summary>
    public Int64 PTVHistoryId { get; set; }

    /// <summary>
    /// CareProviderId
    /// </summary>
    public long CareProviderId { get; set; }

    /// <summary>
    /// Context
    /// </summary>
    public string Context { get; set; }

    /// <summary>
    /// Contract
    /// </summary>
    public string Contract { get; set; }    

    /// <summary>
    /// CostCenterId
    /// </summary>
    public long CostCenterId { get; set; }

    /// <summary>
    /// DocumentIdentificator
    /// </summary>
    public string DocumentIdentificator { get; set; }

    /// <summary>
    /// iCode
    /// </summary>
    public string ICode { get; set; }

    /// <summary>
    /// LANr
    /// </summary>
    public string LANR { get; set; }

    /// <summary>
    /// VPID
    /// </summary>
    public string VPID { get; set; }
    
    /// <summary>
    /// Quarter
    /// </summary>
    public Int32 Quarter { get; set; }

    /// <summary>
    /// UserId
    /// </summary>
    public long UserId { get; set; }

    /// <summary>
    /// Year
    /// </summary>
    public Int32 Year { get; set; }

    /// <summary>
    /// SpecialCases
    /// </summary>
    public bool SpecialCases { get; set; }

    /// <summary>
    /// FullImport
    /// </summary>
    public bool FullImport { get; set; }

    public bool TestUebermittlung { get; set; }

    /// <summary>
    /// Default Constructor
    /// </summary>
    public PatientParticipantRequest()
    { 

    }

    /// <summary>
    /// Its body is empty, so calling it has no effect.
    /// </summary>
    public void AddPatient()
    {
      
    }
  }
}
