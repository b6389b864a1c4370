/*
 * Groups DiagnosisSelection children, keeping them in a list sorted by control Name. It treats
 * them as ordered slots: selections are compacted toward the front, only filled slots plus the
 * next empty one are enabled, and the first slot is always enabled. Each added child is also
 * registered with IDiagnosisService for assignment callbacks. SelectedDiagnoses gives the children
 * the ICD codes already in use, so they can hide those rows.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System;
using Dorrezo.Evlerio.Client.Services;
using System.Collections.Generic;
using Infragistics.Win.UltraWinGrid;
using Dorrezo.Evlerio.Beo.Diagnoses;


namespace Dorrezo.Evlerio.Module.Forms.UI
{  
  [ToolboxItem(false)]
  public class DiagnosisSelections : UserControl
  {
    // first string is diagnosecontrol name string
    private SortedList<string, DiagnosisSelection> _DiagnosisSelectionList;
    
    public DiagnosisSelections()
    {
      _DiagnosisSelectionList = new SortedList<string, DiagnosisSelection>();
    }

    /// <summary>
    /// Soll auf das hinzufügen eines Steuerelements zu einem übergeordneten Steuerelement reagieren
    /// </summary>
    /// <param name="e"> ControlEventArgs </param>
    protected override void OnControlAdded(ControlEventArgs e)
    {
      base.OnControlAdded(e);

      var diagnosisSelection = e.Control as DiagnosisSelection;
      // A second child with an already-registered Name is neither tracked nor subscribed.
      if (diagnosisSelection == null || _DiagnosisSelectionList.ContainsKey(diagnosisSelection.Name))
      {
        return;
      }
      diagnosisSelection.SelectedDiagnosisChanged += DiagnosisSelections_SelectedDiagnosisChanged;
      _DiagnosisSelectionList.Add(diagnosisSelection.Name, diagnosisSelection);

      // Runs the layout pass at once so the new child's Enabled state fits the current selections.
      DiagnosisSelections_SelectedDiagnosisChanged(diagnosisSelection, new DiagnosisSelection.SelectedDiagnosisChangedEventArgs(diagnosisSelection.SelectedDiagnosis));
      try
      {
        IDiagnosisService diagnosisService = ServiceManager.GetService<IDiagnosisService>();
        if (diagnosisService == null)
        {
          return;
        }
        diagnosisService.RegisterAssignDiagnosisHandler(diagnosisSelection.OnDiagnosisAssigned);
      }
      catch (Exception ex)
      {
        System.Diagnostics.Trace.TraceWarning(ex.Message);
      }
    }

    /// <summary>
    /// Dieser Code wird ausgeführt, wenn die Eigenschaft SelectedDiagnosis eines DiagnosisSelection-Steuerelements geändert wird. 
    /// </summary>
    /// <param name="sender"> sender</param>
    /// <param name="e"> EventArgs </param>
    void DiagnosisSelections_SelectedDiagnosisChanged(object sender, DiagnosisSelection.SelectedDiagnosisChangedEventArgs e)
    {
      DiagnosisSelection control = sender as DiagnosisSelection;

      // The sender must be tracked, so the list holds at least one entry in the rest of this
      // method.
      if (control == null || !_DiagnosisSelectionList.ContainsValue(control))
      {
        return;
      }

      control.Enabled = false;

      foreach (DiagnosisSelection item in _DiagnosisSelectionList.Values)
      {
        // The sender was disabled just above, but this loop resets every entry, including the
        // sender, by whether it holds a diagnosis.
        item.Enabled = null != item.SelectedDiagnosis;
      }

      // Compacts the selections toward the front: an empty slot takes the next filled slot after
      // it. i = 0 restarts the scan, then the loop increment moves it to 1, so slot 0 is not
      // checked again after a move.
      for (int i = 0; i < _DiagnosisSelectionList.Count; i++)
      {
        if (null == _DiagnosisSelectionList.Values[i].SelectedDiagnosis)
        {
          for (int j = i + 1; j < _DiagnosisSelectionList.Count; j++)
          {
            if (null != _DiagnosisSelectionList.Values[j].SelectedDiagnosis)
            {
              // Each assignment goes through the SelectedDiagnosis setter, which raises
              // SelectedDiagnosisChanged again, so this method runs re-entrantly for every move.
              _DiagnosisSelectionList.Values[i].SelectedDiagnosis = _DiagnosisSelectionList.Values[j].SelectedDiagnosis;
              _DiagnosisSelectionList.Values[j].SelectedDiagnosis = null;
              i = 0;
              break;
            }
          }
        }
      }

      // Enables the slot right after the last enabled one. For example, with slots [filled,
      // filled, empty, empty], i=3 finds slot 2 disabled, then i=2 finds slot 1 enabled, so slot 2
      // becomes enabled and slot 3 stays disabled.
      for (int i = _DiagnosisSelectionList.Count - 1; i >= 1; i--)
      {
        if (_DiagnosisSelectionList.Values[i - 1].Enabled)
        {
          _DiagnosisSelectionList.Values[i].Enabled = true;
          break;
        }
      }

      // Keeps the first slot usable even when nothing is selected; with a single slot the loop
      // above does not run.
      if (!_DiagnosisSelectionList.Values[0].Enabled)
      {
        _DiagnosisSelectionList.Values[0].Enabled = true;
      }

      foreach (DiagnosisSelection item in _DiagnosisSelectionList.Values)
      {
        // Focus passes through the slots in order, and the last slot that accepts focus keeps it.
        item.Focus();
      }
    }

    internal Dictionary<string,FormDiagnosis> SelectedDiagnoses
    {
      get
      {
        Dictionary<string, FormDiagnosis> diagnoses = new Dictionary<string, FormDiagnosis>(_DiagnosisSelectionList.Count);

        foreach (var item in _DiagnosisSelectionList.Values)
        {
          // Keyed by ICD code. Null codes are skipped, and when two slots share a code, the first
          // slot in Name order is kept.
          if (item.SelectedDiagnosis != null && item.SelectedDiagnosis.IcdCode != null && !diagnoses.ContainsKey(item.SelectedDiagnosis.IcdCode))
          {
            diagnoses.Add(item.SelectedDiagnosis.IcdCode, item.SelectedDiagnosis);
          }
        }
        return diagnoses;
      }
    }

    protected override void OnControlRemoved(ControlEventArgs e)
    {
      base.OnControlRemoved(e);

      var diagnosisSelection = e.Control as DiagnosisSelection;
      if (diagnosisSelection == null || !_DiagnosisSelectionList.ContainsValue(diagnosisSelection))
      {
        return;
      }

      // Removes by Name, matching the key used in OnControlAdded.
      _DiagnosisSelectionList.Remove(diagnosisSelection.Name);
    }

    /// <summary>
    /// Selektiert das letzte enthaltene DiagnosisSelection welches eine SelectedDiagnosis enthält
    /// </summary>
    /// <param name="e"></param>
    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
      // Selections set without an event, such as through SetSelectedDiagnosis, get their Enabled
      // layout here from the last filled slot. When nothing is filled, no pass runs.
      for (int i = (_DiagnosisSelectionList.Count - 1); i >= 0; i--)
      {
        if (null != _DiagnosisSelectionList.Values[i].SelectedDiagnosis)
        {
          DiagnosisSelections_SelectedDiagnosisChanged(_DiagnosisSelectionList.Values[i], new DiagnosisSelection.SelectedDiagnosisChangedEventArgs(_DiagnosisSelectionList.Values[i].SelectedDiagnosis));
          break;
        }
      }
    }
  }
}
