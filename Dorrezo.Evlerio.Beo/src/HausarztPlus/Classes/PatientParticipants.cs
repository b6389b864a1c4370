using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Beo.ContractManagement;

namespace Dorrezo.Evlerio.Beo.HausarztPlus.Classes
{
  /// <summary>
  /// PatientParticipants
  /// </summary>
  public class PatientParticipants
  {
    /// <summary>
    /// The list setters accept null; Count guards against it, but the other members do not.
    /// </summary>
    private List<PatientParticipant> _PatientList;
    private List<PatientParticipant> _PatientListNotInVSW;
    private List<PatientParticipant> _PatientListNotInPTV;

    /// <summary>
    /// Default Constructor
    /// </summary>
    public PatientParticipants()
    {
      this._PatientList = new List<PatientParticipant>();
      this._PatientListNotInVSW = new List<PatientParticipant>();
      this._PatientListNotInPTV = new List<PatientParticipant>();
    }

    /// <summary>
    /// Beschrieben befindet sich in der PTV und im VSW
    /// </summary>
    public List<PatientParticipant> PatientList
    {
      get { return this._PatientList; }
      set { this._PatientList = value; }
    }  
    
    /// <summary>
    /// Beschrieben befindet sich in den PTV-Daten, aber nicht im VSW.
    /// </summary>
    public List<PatientParticipant> PatientListNotInPTV
    {
      get { return this._PatientListNotInPTV; }
      set { this._PatientListNotInPTV = value; }
    }

    /// <summary>
    /// Beschrieben befindet sich im VSW aber nicht in den PTV-Daten
    /// </summary>
    public List<PatientParticipant> PatientListNotInVSW
    {
      get { return this._PatientListNotInVSW; }
      set { this._PatientListNotInVSW = value; }
    }

    /// <summary>
    /// Anzahl DSK-Versicherten befinden sich in der PTV und nicht im VSW.
    /// </summary>
    [XmlIgnore]
    public Int64 PatientInPTVAndNotInSW { get { return this._PatientListNotInVSW.Count; } }

    /// <summary>
    /// Anzahl DSK-Versicherten befinden sich in der IT-Sys und nicht in der PTV-Daten.
    /// </summary>
    [XmlIgnore]
    public Int64 PatientInSWAndNotInPTV { get { return this._PatientListNotInPTV.Count; } }

    /// <summary>
    /// Count
    /// </summary>
    [XmlIgnore]
    public Int64 Count { get { return this._PatientList != null ? this._PatientList.Count : 0; } }

    /// <summary>
    /// SetPTVStateForPatients
    /// </summary>
    /// <param name="careProviderId">careProviderId</param>
    /// <param name="dt">CreatedAt</param>
    /// <param name="fullImport">fullImport</param>
    public void SetPTVStateForPatients(long careProviderId, DateTime dt, bool fullImport)
    {
      // Each patient is classified independently against the same quarter date.
      foreach (PatientParticipant pp in this.PatientList)
        pp.DetectPTVState(careProviderId, dt, fullImport);
    }

    /// <summary>
    /// GetGroupState
    /// </summary>
    /// <param name="state">PTVState</param>
    /// <param name="group">PTVGroupState</param>
    /// <returns>counter</returns>
    public Int64 GetGroupState(PTVState state, PTVGroupState group)
    {
      // Counts only patients matching both the state and the group, for example Normal plus
      // NewParticipation.
      long x = 0;
      foreach (PatientParticipant pp in this.PatientList)
      {
        if (pp.PTVState == state)        
           if(pp.GroupState == group) x++;        
      }
      return x;
    }
  }
}
