/*
 * Holds the outcome of a participation import for one year, quarter, contract and context:
 * messages, the patient lists from PatientParticipants, and ProvidedParticipantInfo entries, which
 * are plain data holders. Error, warning and information text is built on demand by filtering the
 * message list by type. PatientsBeforeImport counts the cohort known from stored participations,
 * and PatientsAfterImport counts the patients expected to take part once the import is applied.
 * PatientsAfterImport reads PTVState, so it only gives a meaningful count after
 * SetPTVStateForPatients has run DetectPTVState on every patient in PatientList.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.HausarztPlus.Analyses;
using Dorrezo.Evlerio.Beo.ContractManagement;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Beo.Analyses.SmartObjects;

namespace Dorrezo.Evlerio.Beo.HausarztPlus.Classes
{
  /// <summary>
  /// ProvidedParticipantInfo
  /// </summary>  
  [System.Diagnostics.DebuggerDisplay("ProvidedParticipantInfo-> IdentifyingName: {IdentifyingName}, Year: {Year}, Quarter: {Quarter}, Version: {Version}, CPVersion: {CPVersion}, DokumentIdentifikator: {DokumentIdentifikator}")]
  public class ProvidedParticipantInfo
  {    
    /// <summary>
    /// Default Constructor
    /// </summary>
    public ProvidedParticipantInfo()
    {
    }

    /// <summary>
    /// DokumentIdentifikator
    /// </summary>
    public string DokumentIdentifikator { get; set; }

    /// <summary>
    /// iCode
    /// </summary>
    public string iCode { get; set; }

    /// <summary>
    /// IdentifyingName
    /// </summary>
    public string IdentifyingName { get; set; }

    /// <summary>
    /// LANr
    /// </summary>
    public string LANr { get; set; }

    /// <summary>
    /// VPID
    /// </summary>
    public string VPID { get; set; }

    /// <summary>
    /// Year
    /// </summary>
    public int Year { get; set; }

    /// <summary>
    /// Quarter
    /// </summary>
    public int Quarter { get; set; }

    /// <summary>
    /// AnwendungsVersion
    /// </summary>
    public int Version { get; set; }    

    /// <summary>
    /// CPVersion
    /// </summary>
    public int CPVersion { get; set; }
  }

  /// <summary>
  /// PatientParticipantResponse
  /// </summary>  
  [System.Diagnostics.DebuggerDisplay("PatientParticipantResponse-> CostCenterId: {CostCenterId}, CareProviderId: {CareProviderId}, LANR: {LANR}, Year: {Year}, Quarter: {Quarter}, Contract: {Contract}, Context: {Context}, Patients: {_Patients.Count}, Messages: {_Messages.Count}, HasErrors: {HasErrors}")]
  public class PatientParticipantResponse
  {
    /// <summary>
    /// Backing list for Messages; the public setter can replace it with null, which is why
    /// HasErrors, HasWarnings, HasInformations and GetMessages test for null before using it.
    /// </summary>
    private List<Message> _Messages = null;
    private List<ProvidedParticipantInfo> _ParticipantInfo = null;
    private PatientParticipants _Patients = null;

    /// <summary>
    /// Default Constructor
    /// </summary>
    public PatientParticipantResponse()
    {   
      // All three backing fields are created here so a new response can be filled and counted at
      // once; PatientsBeforeImport and PatientsAfterImport dereference Patients and its lists
      // without a null check.
      _Messages = new List<Message>();
      _ParticipantInfo = new List<ProvidedParticipantInfo>();
      _Patients = new PatientParticipants();
    }

    #region Öffentlich

    /// <summary>
    /// UniqueKey
    /// </summary>
    [XmlIgnore]
    public string UniqueKey { get { return this.Year.ToString() + this.Quarter.ToString() + this.Contract + this.Context; } }

    /// <summary>
    /// CareProviderId
    /// </summary>
    public long CareProviderId { get; set; }

    /// <summary>
    /// CostCenterId
    /// </summary>
    public long CostCenterId { get; set; }

    /// <summary>
    /// Context
    /// </summary>
    public string Context { get; set; }

    /// <summary>
    /// Contract
    /// </summary>
    public string Contract { get; set; }

    /// <summary>
    /// From
    /// </summary>
    public DateTime From { get; set; }

    /// <summary>
    /// Until
    /// </summary>
    public DateTime Until { get; set; }
    
    /// <summary>
    /// ICode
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
    /// QuarterStartDate
    /// </summary>
    public DateTime QuarterStartDate { get { return new Quarter((QuarterIndex)this.Quarter, this.Year).GetStartDate(); } }

    /// <summary>
    /// QuarterEndDate
    /// </summary>
    public DateTime QuarterEndDate { get { return new Quarter((QuarterIndex)this.Quarter, this.Year).GetEndDate(); } }

    /// <summary>
    /// ImportProtocol
    /// </summary>
    public Byte[] ImportProtocol { get; set; }

    /// <summary>
    /// TestRunReport
    /// </summary>
    public Byte[] TestRunReport { get; set; }

    /// <summary>
    /// PTV
    /// </summary>
    public string PTV { get; set; }

    /// <summary>
    /// SpecialCases
    /// </summary>
    public string SpecialCases { get; set; }

    /// <summary>
    /// PTVHistoryId
    /// </summary>
    public Int64 PTVHistoryId { get; set; }

    /// <summary>
    /// ImportDate
    /// </summary>
    public DateTime ImportDate { get; set; }
    
    /// <summary>
    /// UserId
    /// </summary>
    public long UserId { get; set; }

    /// <summary>
    /// Year
    /// </summary>
    public Int32 Year { get; set; }    

    /// <summary>
    /// Errors
    /// </summary>
    [XmlIgnore]
    public string Errors { get { return this.GetMessages(MessageType.Error); } }

    /// <summary>
    /// HasErrors
    /// </summary>
    [XmlIgnore]
    public bool HasErrors { get { return this._Messages != null && this._Messages.Count > 0 && this._Messages.Find(p => p.Type == MessageType.Error) != null; } }

    /// <summary>
    /// HasInformations
    /// </summary>
    [XmlIgnore]
    public bool HasInformations { get { return this._Messages != null && this._Messages.Count > 0 && this._Messages.Find(p => p.Type == MessageType.Information) != null; } }

    /// <summary>
    /// HasWarnings
    /// </summary> 
    [XmlIgnore]
    public bool HasWarnings { get { return this._Messages != null && this._Messages.Count > 0 && this._Messages.Find(p => p.Type == MessageType.Warning) != null; } }

    /// <summary>
    /// Informations
    /// </summary>
    [XmlIgnore]
    public string Informations { get { return this.GetMessages(MessageType.Information); } }

    /// <summary>
    /// Messages
    /// </summary>    
    public List<Message> Messages
    {
      get { return this._Messages; }
      set { this._Messages = value; }
    }

    /// <summary>
    /// Patients
    /// </summary>    
    public PatientParticipants Patients
    {
      // Assigning null here makes both import counters throw, since they read Patients.PatientList
      // directly.
      get { return this._Patients; }
      set { this._Patients = value; }
    }

    /// <summary>
    /// ParticipantInfo
    /// </summary>    
    public List<ProvidedParticipantInfo> ParticipantInfo
    {
      get { return this._ParticipantInfo; }
      set { this._ParticipantInfo = value; }
    }

    /// <summary>
    /// Warnings
    /// </summary>
    [XmlIgnore]
    public string Warnings { get { return this.GetMessages(MessageType.Warning); } }

    /// <summary>
    /// FullImport
    /// </summary>
    public bool FullImport { get; set; }

    /// <summary>
    /// PatientsBeforeImport
    /// </summary>    
    public Int64 PatientsBeforeImport
    {
      // Adds up three groups: stored participations in PatientList, patients in PatientList that
      // have no stored participation but do have PatientIDs, and stored participations in
      // PatientListNotInPTV.
      get
      {
        Int64 same = 0;

        //all in db
        foreach (PatientParticipant pp in this.Patients.PatientList.FindAll(p => p.Contract.Equals(this.Contract) && p.Participations.Exists(p1 => p1.ParticipationFrom.HasValue)))
        {
          // A matching participation must be for this contract and care provider, must have a
          // start date, and must either be open-ended or end on or after QuarterStartDate; one
          // ending the day before the quarter starts does not match, one ending on the start day
          // does.
          PatientParticipation _pp = pp.Participations.Find(p =>
            p.IdentifyingContractName.Equals(this.Contract) &&
            p.CareProviderId.Equals(this.CareProviderId) &&
            (p.ParticipationFrom.HasValue && (!p.ParticipationUntil.HasValue || p.ParticipationUntil.Value >= this.QuarterStartDate)));
          // Participations flagged IsParticipationByProxy are left out of this group, and a
          // patient adds at most one, because Find stops at the first match.
          if (_pp != null && !_pp.IsParticipationByProxy)
            same += 1;
        }

        //in pp but not in sw exists at last quarter (again in pp), but count the patient nevertheless as part of the sw-cohort
        foreach (PatientParticipant pp in this.Patients.PatientList.FindAll(p => p.Contract.Equals(this.Contract) && p.Participations.Count == 0 && p.PatientIDs.Count > 0))
        {
          // Each such patient adds one per entry in PatientIDs rather than one per patient, so a
          // patient carrying three ids adds three.
          same += pp.PatientIDs.Count;
        }        

        // Same filter as the first loop, but without the IsParticipationByProxy exclusion.
        foreach (PatientParticipant pp in this.Patients.PatientListNotInPTV.FindAll(p => p.Contract.Equals(this.Contract) && p.Participations.Exists(p1 => p1.ParticipationFrom.HasValue)))
        {
          PatientParticipation _pp = pp.Participations.Find(p =>
            p.IdentifyingContractName.Equals(this.Contract) &&
            p.CareProviderId.Equals(this.CareProviderId) &&
            (p.ParticipationFrom.HasValue && (!p.ParticipationUntil.HasValue || p.ParticipationUntil.Value >= this.QuarterStartDate)));
          if (_pp != null)
            same += 1;
        }

        return same;
      }
    }

    /// <summary>
    /// PatientsAfterImport
    /// </summary>    
    public Int64 PatientsAfterImport
    {
      // Counts PatientList patients whose import record or stored participation puts them in the
      // contract for this quarter, plus PatientListNotInPTV patients with a stored participation
      // still running at quarter start.
      get
      {
        Int64 same = 0;

        //all in detected
        foreach (PatientParticipant pp in this.Patients.PatientList.FindAll(p => p.Contract.Equals(this.Contract)))
        {
          // Only positive PatientIds are counted; a negative id is the case DetectPTVState marks
          // as Notfound, and zero is skipped as well.
          if (pp.PatientId > 0)
          {
            // The import record counts on its own when it starts on or after the quarter start and
            // is either open (DateTime.MinValue) or reaches at least QuarterEndDate.
            if (pp.ParticipationFrom >= this.QuarterStartDate && (pp.ParticipationUntil.Equals(DateTime.MinValue) || pp.ParticipationUntil >= this.QuarterEndDate))
              same += 1;
            else
            {
              // Otherwise a stored participation is searched for this contract under any care
              // provider, started and not ended before QuarterStartDate.
              PatientParticipation _pp = pp.Participations.Find(p =>
                p.IdentifyingContractName.Equals(this.Contract) &&
                (p.ParticipationFrom.HasValue && (!p.ParticipationUntil.HasValue || p.ParticipationUntil.Value >= this.QuarterStartDate)));
              // With no such match, a patient with exactly one stored participation uses it
              // regardless of its contract or dates; with two or more non-matching ones, _pp stays
              // null and the patient is not counted.
              if (_pp == null && pp.Participations.Count == 1)
              {
                _pp = pp.Participations[0];
              }
              // The patient then counts only if State is Active and PTVState is Special, or Normal
              // with an open end or an end on or after QuarterStartDate; an Active, Normal patient
              // whose ParticipationUntil falls before the quarter start is not counted.
              if (_pp != null && (
                (pp.PTVState == PTVState.Special) || (pp.PTVState == PTVState.Normal && (pp.ParticipationUntil.Equals(DateTime.MinValue) || pp.ParticipationUntil >= this.QuarterStartDate))))
                if (pp.State == ParticipationState.Active)
                  same += 1;
            }
          }
        }

        foreach (PatientParticipant pp in this.Patients.PatientListNotInPTV.FindAll(p => p.Contract.Equals(this.Contract) && p.Participations.Exists(p1 => p1.ParticipationFrom.HasValue)))
        {
          // Unlike PatientsBeforeImport, this match ignores CareProviderId.
          PatientParticipation _pp = pp.Participations.Find(p =>
            p.IdentifyingContractName.Equals(this.Contract) &&
            (p.ParticipationFrom.HasValue && (!p.ParticipationUntil.HasValue || p.ParticipationUntil.Value >= this.QuarterStartDate)));          
          if (_pp != null)
            same += 1;
        }

        return same;
      }
    }
    #endregion

    #region Private

    /// <summary>
    /// GetMessages
    /// </summary>
    /// <param name="mt">MessageType</param>
    /// <returns>Messages</returns>
    private string GetMessages(MessageType mt)
    {
      // Joins the Information text of every message of the given type, in list order, with NewLine
      // between entries and none at the end; two errors "A" and "B" give "A" + NewLine + "B", and
      // no matches or a null list give an empty string.
      string ret = string.Empty;

      if (this.Messages != null)
      {
        foreach (Message m in this.Messages.FindAll(p => p.Type.Equals(mt)))
          ret += (ret.Length > 0 ? System.Environment.NewLine : string.Empty) + m.Information;
      }

      return ret;
    }
    #endregion
  }
}
