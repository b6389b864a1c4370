using Dorrezo.Evlerio.Beo.Analyses.SmartObjects;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.ContractManagement;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Diagnostics;
using Dorrezo.Evlerio.Beo.HausarztPlus.Analyses;
using Dorrezo.Evlerio.Beo.HausarztPlus;

namespace Dorrezo.Evlerio.Beo.HausarztPlus.Classes
{
  /// <summary>
  /// PatientParticipant
  /// </summary>  
  [DebuggerDisplay("State: {State}, PTVState: {PTVState}, GroupState: {GroupState}, Name: {Name}, FirstName: {FirstName}, PatientId: {PatientId}, ParticipationFrom: {ParticipationFrom}, ParticipationUntil: {ParticipationUntil}, Reason: {Reason}, Conflict: {Conflict}")]
  public class PatientParticipant : Dorrezo.Evlerio.Beo.Analyses.SmartObjects.Patient
  {
    /// <summary>
    /// Contract
    /// </summary>
    public string Contract { get; set; }
           
    /// <summary>
    /// The Biological Gene-Type
    /// </summary>
    public Gender Gender { get; set; }

    /// <summary>
    /// IK
    /// </summary>
    public string Ik { get; set; }    

    /// <summary>
    /// Patient begins participation in a specific contract on this date
    /// </summary>
    public DateTime ParticipationFrom { get; set; }

    /// <summary>
    /// Patient ends participation in a specific contract on this date
    /// </summary>
    public DateTime ParticipationUntil { get; set; }

    /// <summary>
    /// Patient requests a participation on this date (if it’s a request-contract)
    /// </summary>
    public DateTime ParticipationRequested { get; set; }

    /// <summary>
    /// Patient rejected the participation on this date (if the case has arisen)
    /// </summary>
    public DateTime ParticipationRejected { get; set; }

    /// <summary>
    /// Patient cancels the participation on this date (if the case has arisen)
    /// </summary>
    public DateTime ParticipationCancelled { get; set; }
        
    /// <summary>
    /// The reason for the participation in the specific contract
    /// </summary>
    public string Reason { get; set; }
      
    /// <summary>
    /// ParticipationState
    /// </summary>
    public ParticipationState State { get; set; }

    /// <summary>
    /// Patientparticipationstate
    /// </summary>
    public PTVState PTVState { get; set; }

    /// <summary>
    /// PTVGroupState
    /// </summary>
    public PTVGroupState GroupState { get; set; }

    /// <summary>
    /// Memberships or Patientids
    /// </summary>
    public List<long> PatientIDs = new List<long>();

    /// <summary>
    /// Conflict
    /// </summary>
    public string Conflict { get; set; }

    /// <summary>
    /// Participations (from Db)
    /// </summary>
    public List<PatientParticipation> Participations { get; set; } 

    /// <summary>
    /// Default Constructor
    /// </summary>
    public PatientParticipant()
    {

    }

    /// <summary>
    /// ParseGender
    /// </summary>
    /// <param name="value">value</param>
    /// <returns>Gender</returns>
    public Gender ParseGender(string value)
    {
      // ToLower uses the current culture, and a null value throws here; any letter other than f or
      // m, including an empty string, falls through to Gender.Both.
      switch (value.ToLower())
      {
        case "f": return Gender.Female;
        case "m": return Gender.Male;
        default: return Gender.Both;
      }      
    }

    /// <summary>
    /// ParseParticipationState
    /// </summary>
    /// <param name="value">value</param>
    /// <returns>ParticipationState</returns>
    public ParticipationState ParseParticipationState(string value)
    {
      // TryParse ignores case and also accepts numeric strings; when it fails it sets p to the
      // default enum value, not to Undefined.
      ParticipationState p = ParticipationState.Undefined;
      Enum.TryParse(value, true, out p);

      return p;
    }

    /// <summary>
    /// DetectPTVState
    /// </summary>
    /// <param name="careProviderId">careProviderId</param>
    /// <param name="dt">CreatedAt</param>
    /// <param name="fullImport">fullImport</param>
    public void DetectPTVState(long careProviderId, DateTime dt, bool fullImport)
    {
      //initor
      this.PTVState = PTVState.Undefined;

      //create quarters
      Quarter quarter = new Quarter(dt);
      // The previous quarter: a termination is taken as current when ParticipationUntil lies on or
      // after this quarter's start.
      Quarter q3 = new Quarter(dt.AddMonths(-3));
      // Fifteen months back, which is five quarters; a participation starting before this is
      // treated as long standing.
      Quarter q15 = new Quarter(dt.AddMonths(-15));

      //neutral         
      this.PTVState = PTVState.Undefined;      
      // Every branch below that sets no group leaves the patient as Unchanged, so GroupState is
      // only meaningful together with PTVState.
      this.GroupState = PTVGroupState.Unchanged;

      //----------------------------------------------

      //no permission 
      bool notfound = Participations.Count == 0;

      //no permission but rights from a contract with another providerid
      if (Participations.Count > 0 && !Participations.Exists(p => p.CareProviderId.Equals(careProviderId)))
      {
        //a participation begins in the current quarter, so no severe error
        if (!Participations.Exists(p => p.ParticipationUntil.HasValue && p.ParticipationUntil.Value >= quarter.GetStartDate()))
          notfound = true;
        else          
          this.PTVState = PTVState.Special;
      }

      //000. general special cases
      if (notfound)
      {
        // States other than Active, Rejected and Requested, and an Active patient whose
        // ParticipationFrom is not the quarter start, stay Undefined here and end up Special at
        // the bottom.
        switch (this.State)
        {
          #region Patient will rein ohne alte Berechtigung
          case ParticipationState.Active:
            // A negative PatientId means no record could be matched to this transfer row.
            if (this.PatientId < 0)
              this.PTVState = PTVState.Notfound; //This transfer-data-set does not contain the identifying MEMBERSHIPID, hence no PatientId could be computed                
            else if (this.ParticipationFrom.Equals(quarter.GetStartDate()))
            {
              // Only an entry that starts exactly on the current quarter's first day counts as a
              // new participation without stored rights.
              this.PTVState = PTVState.Normal; //Valid Enrollment between the given StartDate and the given EndDate = one quarter
              this.GroupState = PTVGroupState.NewParticipation;
            }
            break;
          #endregion                    

          #region Patient will rein1 ohne alte Berechtigung
          // A rejection without a stored participation is still a normal case, since a denial
          // needs no prior rights.
          case ParticipationState.Rejected:
            if (this.PatientId < 0)
              this.PTVState = PTVState.Notfound; //This transfer-data-set does not contain the identifying MEMBERSHIPID, hence no PatientId could be computed
            else
            {
              this.PTVState = PTVState.Normal;
              this.GroupState = PTVGroupState.NewlyDenied;
            }
            break;
          #endregion

          #region Patient will rein2 ohne alte Berechtigung
          // A request without a stored participation is likewise normal; it is only under
          // verification.
          case ParticipationState.Requested:
            if (this.PatientId < 0)
              this.PTVState = PTVState.Notfound; //This transfer-data-set does not contain the identifying MEMBERSHIPID, hence no PatientId could be computed
            else
            {
              this.PTVState = PTVState.Normal;
              this.GroupState = PTVGroupState.InVerification;
            }
            break;
          #endregion          
        } //switch(this.State)
      } //if (notfound)
      //001. match & init default state
      else if (Participations.Exists(p => p.IdentifyingContractName.ToLower().Equals(this.Contract.ToLower()) && p.CareProviderId.Equals(careProviderId)))
      {
        // Each matching stored participation overwrites the result, so with several matches the
        // last one in list order decides.
        foreach(PatientParticipation pp in Participations.FindAll(p => p.IdentifyingContractName.ToLower().Equals(this.Contract.ToLower()) && p.CareProviderId.Equals(careProviderId)))
        {
          // The same nullable or MinValue pairing is used throughout: a missing
          // pp.ParticipationUntil must meet this.ParticipationUntil == DateTime.MinValue.
          switch (this.State)
          {            
            #region Active -> keen Änderung 
            //Both ParticipationFrom = Start of the current Quarter
            case ParticipationState.Active:
              // The same start and the same end date, or both open ended, means nothing has
              // changed since the last import.
              if (pp.ParticipationFrom.Equals(this.ParticipationFrom) && ((!pp.ParticipationUntil.HasValue && this.ParticipationUntil.Equals(DateTime.MinValue) || pp.ParticipationUntil.HasValue && pp.ParticipationUntil.Value.Date.Equals(this.ParticipationUntil.Date))))
              {
                this.PTVState = PTVState.Normal; //Patient bereits DSK-Versicherter in diesem Quartal
                this.GroupState = PTVGroupState.Unchanged;
              }
              //der Patient ist schon in vergangenen Quartalen drin gewesen -> seine ParticipationUntil erreicht den StartDate des aktuellen Quartals
              else if ((this.ParticipationFrom < q15.GetStartDate() && ((!pp.ParticipationUntil.HasValue && this.ParticipationUntil.Equals(DateTime.MinValue) || pp.ParticipationUntil.HasValue && pp.ParticipationUntil.Value.Date.Equals(this.ParticipationUntil.Date)))))
              {
                //ParticipationState.Active + Participation durch den DSK kommt aus einem vergangenen Quartal
                this.PTVState = PTVState.Normal; //Patient bereits DSK-Versicherter seit lange vergangenen Quartalen
                // A start more than five quarters back is accepted even when the stored start
                // differs, as long as the end dates still match.
                this.GroupState = PTVGroupState.Unchanged;
              }
              else if (this.ParticipationFrom.Equals(quarter.GetStartDate()) && !pp.ParticipationFrom.HasValue && (pp.ParticipationRequested.HasValue || pp.HandedOver.HasValue || pp.Received.HasValue))
              {
                // The stored entry has no start yet but shows a request, hand-over or receipt, so
                // the partner has now confirmed it.
                this.PTVState = PTVState.Normal; //Patient neu an DSK-Versicherter in diesem Quartal
                this.GroupState = PTVGroupState.NewParticipation;
              }
              else
                this.PTVState = PTVState.Special; //special case                              
              // Without this break, control would fall through into the Terminated checks.
              break;
            #endregion

            #region Terminated -> keen Änderung
            case ParticipationState.Terminated:
              // Only the date part of ParticipationUntil is compared, so a time of day on either
              // side does not cause a mismatch.
              if (pp.ParticipationFrom.Equals(this.ParticipationFrom) && pp.ParticipationUntil.HasValue && pp.ParticipationUntil.Value.Date.Equals(this.ParticipationUntil.Date)) //8.	Gekündigter Patient -> kein Änderung
              {
                // The termination is already stored, so this is not a new change.
                this.PTVState = PTVState.Normal; //Kein Änderung -> Patient ist seit vergangener Zeit in diesem DSK-Vertrag versichert
                this.GroupState = PTVGroupState.Unchanged;
              }
              else if (!pp.ParticipationUntil.HasValue && this.ParticipationUntil >= q3.GetStartDate() && pp.ParticipationFrom.HasValue && pp.ParticipationFrom.Equals(this.ParticipationFrom)) //9.	Gekündigter Patient im aktuellen Quartal -> gute Zusammenarbeit -> Beendigung der Teilnahme in diesem Quartal
              {
                // The stored entry is still open, the same start has been confirmed, and the
                // partner reports an end on or after the previous quarter's start.
                this.PTVState = PTVState.Normal; //Normale Behandlung
                this.GroupState = PTVGroupState.NewlyTerminated;
              }
              else if (!pp.ParticipationUntil.HasValue && this.ParticipationUntil >= q3.GetStartDate() && this.ParticipationFrom < q15.GetStartDate() && pp.ParticipationFrom.HasValue) //10.	Gekündigter Patient aus einem vergangenen Quartal -> gute Zusammenarbeit zwischen HZV und VSW -> Beendigung der HZV von VSW in diesem Quartal
              {
                // This is the same termination rule for long-standing participants, but here the
                // stored start need not equal the reported one.
                this.PTVState = PTVState.Normal; //Normale Behandlung
                this.GroupState = PTVGroupState.NewlyTerminated;
              }
              else
                this.PTVState = PTVState.Special; //special case
              break;
            #endregion

            #region Rejected -> keen Änderung ohne alte Berechtigung  
            case ParticipationState.Rejected:
              // This branch requires that there is no stored start plus some sign of a request; an
              // already granted participation makes the rejection Special.
              if (!pp.ParticipationFrom.HasValue && (pp.ParticipationRequested.HasValue || pp.HandedOver.HasValue || pp.Received.HasValue))
              {
                this.PTVState = PTVState.Normal; //Patient will rein aber keine Berechtigung
                this.GroupState = PTVGroupState.NewlyDenied;
              }
              else                
                this.PTVState = PTVState.Special; //special case
              break;
            #endregion            

            #region Requested -> keen Änderung ohne alte Berechtigung 
            case ParticipationState.Requested:
              // The same test is used as for Rejected; only the group differs.
              if (!pp.ParticipationFrom.HasValue && (pp.ParticipationRequested.HasValue || pp.HandedOver.HasValue || pp.Received.HasValue))
              {
                this.PTVState = PTVState.Normal; //Patient will rein aber keine Berechtigung
                this.GroupState = PTVGroupState.InVerification;
              }
              else
                this.PTVState = PTVState.Special; //special case
              break;
            #endregion
            
            #region Cancelled -> special case
            // Cancelled leaves PTVState untouched, so unless an earlier iteration set it, the
            // final fallback makes it Special.
            case ParticipationState.Cancelled:              
              break;
            #endregion

            #region NotInPTV -> Fall von Verteidigung
            case ParticipationState.NotInPTV:
              // This state marks a patient that is missing on one side of the comparison, so it is
              // reported as not found.
              this.PTVState = PTVState.Notfound;
              break;
            #endregion

            #region NotInVSW -> Fall von Verteidigung
            case ParticipationState.NotInVSW:
              this.PTVState = PTVState.Notfound;
              break;
            #endregion
          } //underlyingswitch
        } //foreach(PatientParticipation pp in ...)
      } //else if (Participations.Exists(p => p.IdentifyingContractName.ToLower().Equals(this.Contract.ToLower()) && p.CareProviderId.Equals(careProviderId)))
      //002. match & init default state from another contract-type
      else if (Participations.Exists(p => !p.IdentifyingContractName.ToLower().Equals(this.Contract.ToLower())))
      {
        // The patient only holds participations in other contracts for this provider.
        this.PTVState = PTVState.Special; //special case
      }
      //special case
      else if (this.PTVState != PTVState.Special)
      {
        // This is reached when participations exist for the provider and contract but none from
        // another provider applies.
        this.PTVState = PTVState.Notfound;
      }

      //extra hotfixes for special cases that not in the list above
      if (this.PTVState == PTVState.Undefined)
        this.PTVState = PTVState.Special;
    }

    /// <summary>
    /// GetSpecialCaseInfo
    /// </summary>
    /// <param name="error">error msg</param>
    /// <returns>special case info string</returns>
    public string GetSpecialCaseInfo(string error)
    {
      // The output is a ###-separated record; the field order is the column layout, so new fields
      // must only be appended. All dates use dd.MM.yyyy, and an unset date prints as 01.01.0001.
      // BirthDate uses the current culture's default format.
      return
        this.PatientId + "###" +
        this.MemberShipId + "###" +
        this.Name + "###" +
        this.FirstName + "###" +
        this.BirthDate + "###" +
        error + "###" +
        this.Contract + "###" +
        this.ParticipationRequested.ToString("dd.MM.yyyy") + "###" +
        this.ParticipationFrom.ToString("dd.MM.yyyy") + "###" +
        this.ParticipationUntil.ToString("dd.MM.yyyy") + "###" +
        this.ParticipationCancelled.ToString("dd.MM.yyyy") + "###" +
        this.ParticipationRejected.ToString("dd.MM.yyyy") + "###" +
        this.Reason + "###" +
        this.State.ToString();
    }
  }
}
