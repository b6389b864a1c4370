/*
 * Hosts a drop-down grid that lets the user pick one of the current patient's form diagnoses, or
 * type a new diagnosis text and press Return to have it assigned. Initiate builds the combo once,
 * binds it to a list that starts with a placeholder row followed by the diagnoses from
 * IDiagnosisService, and wires the key, row-selection and drop-down handlers. Selections flow from
 * the grid row through the SelectedDiagnosis setter, which raises SelectedDiagnosisChanged for the
 * parent DiagnosisSelections. SetSelectedDiagnosis selects silently instead. Before each
 * drop-down, rows already chosen in sibling selections are hidden. OnDiagnosisAssigned appends
 * newly assigned diagnoses to the bound list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client;
using static Dorrezo.Evlerio.Client.AppRuntime;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Security;
using Infragistics.Win.UltraWinGrid;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

namespace Dorrezo.Evlerio.Module.Forms.UI
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
  /// <summary>
  /// Steuerelement zur Auswahl einer Diagnose im Formular
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2243:AttributeStringLiteralsShouldParseCorrectly")]
  [ToolboxItem(false)]
  public class DiagnosisSelection : Panel, IContextSensitiveControl
  {
    /// <summary>
    /// Created by Initiate and null until then; every member that touches it either checks for null
    /// first or runs only after Initiate.
    /// </summary>
    UltraCombo _CustomUltraComboBoxDiagnosis;
    /// <summary>
    /// Holds the last diagnosis set from outside or read back from the grid, so a value set before
    /// Initiate can be applied once the rows exist.
    /// </summary>
    private FormDiagnosis _SelectedDiagnosis;
    private string _ToolTipText;
    readonly ToolTip _ToolTip;
    /// <summary>
    /// While true, the SelectedDiagnosis setter skips raising SelectedDiagnosisChanged; only
    /// SetSelectedDiagnosis sets it, and it resets it in a finally block.
    /// </summary>
    private bool _SuspendSelectedDiagnosisChanged;
    /// <summary>
    /// Static, so it is shared by all instances; each instance subscribes to
    /// Application.ThreadException, and this field lets only the first handler for a given
    /// exception trace it and show the dialog.
    /// </summary>
    private static Exception _LastCaughtApplicationException;

    /// <summary>
    /// Der ToolTipText des Auswahlfeldes
    /// </summary>
    public string ToolTipText
    {
      get
      {
        // Only stored here; Initiate passes it to the ToolTip once, so changing it after Initiate
        // does not change the shown tip.
        return _ToolTipText;
      }

      set
      {
        _ToolTipText = value;
      }
    }

    public event EventHandler<SelectedDiagnosisChangedEventArgs> SelectedDiagnosisChanged;

    /// <summary>
    /// Die derzeit in diesem Steuerelement ausgewählte Diagnose
    /// </summary>
    public FormDiagnosis SelectedDiagnosis
    {
      get
      {
        // A missing combo, no selected row, or a row whose object is not a FormDiagnosis all count
        // as no selection.
        if (_CustomUltraComboBoxDiagnosis == null || _CustomUltraComboBoxDiagnosis.SelectedRow == null || _CustomUltraComboBoxDiagnosis.SelectedRow.ListObject == null || !(_CustomUltraComboBoxDiagnosis.SelectedRow.ListObject is FormDiagnosis))
        {
          return null;
        }

        // Reading the property also updates the cached field as a side effect.
        _SelectedDiagnosis = (FormDiagnosis)_CustomUltraComboBoxDiagnosis.SelectedRow.ListObject;

        // A row with neither Date nor IcdCode counts as no selection; the placeholder row built in
        // Initiate sets only DiagnosisText, so choosing it yields null.
        if (_SelectedDiagnosis.Date == null && string.IsNullOrEmpty(_SelectedDiagnosis.IcdCode))
        {
          return null;
        }

        return _SelectedDiagnosis;
      }

      set
      {
        _SelectedDiagnosis = value;
        SelectDiagnosis(value);
        // The event is raised on every assignment, even when the value has not changed; the null
        // check avoids invoking an event that has no subscribers.
        if (!_SuspendSelectedDiagnosisChanged && SelectedDiagnosisChanged != null)
        {
          SelectedDiagnosisChanged(this, new SelectedDiagnosisChangedEventArgs(value));
        }
      }
    }

    /// <summary>
    /// Die DiagnosisSelections in deren Liste das dieses DiagnosisSelection eingetragen ist.
    /// </summary>
    public DiagnosisSelections ParentDiagnisisSelections
    {
      get
      {
        // Null unless this panel sits directly inside a DiagnosisSelections; in that case
        // BeforeDropDown hides nothing.
        return Parent as DiagnosisSelections;
      }
    }

    #region constructors

    /// <summary>
    /// Erstellt ein DiagnosisSelection - Control
    /// </summary>
    public DiagnosisSelection()
    {
      _ToolTip = new ToolTip();

      // eventhandler für unbehandelte exceptions
      Application.ThreadException += Application_ThreadException;
      // Unsubscribes on dispose so the static Application event does not keep this control alive
      // or call into it afterwards.
      Disposed += (s, e) => Application.ThreadException -= Application_ThreadException;
    }

    /// <summary>
    /// unhandled exceptions behandeln
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
    {

      // Einen bereits behandelten Fehler ignorieren
      if (_LastCaughtApplicationException == e.Exception)
      {
        // Another instance's handler has already processed this exception.
        return;
      }

      _LastCaughtApplicationException = e.Exception;
      System.Diagnostics.Trace.TraceWarning(e.Exception.Message);
      System.Diagnostics.Trace.WriteLine(e.Exception.StackTrace);
      
      // Für den Fehler, der beim Ausblenden des Textes in einer Combobox beim Aufreten von Drop Down Liste zu sehen ist
      if (e.Exception is NullReferenceException && e.Exception.Source.Contains("Infragistics"))
      {
        // These exceptions are traced but get no dialog.
        return;
      }

      // Otherwise show the error in the standard exception dialog
      using (ThreadExceptionDialog exceptionDialog = new ThreadExceptionDialog(e.Exception))
      {
        if (exceptionDialog.ShowDialog() == DialogResult.Abort)
        {
          // Abort in the dialog closes the whole application, not just this form.
          Application.Exit();
        }
      }
    }

    #endregion constructors

    /// <summary>
    /// Selects the diagnosis like the SelectedDiagnosis setter, but raises no
    /// SelectedDiagnosisChanged. Before Initiate, only the field is stored, and Initiate selects it
    /// later. Errors are traced rather than thrown.
    /// </summary>
    internal void SetSelectedDiagnosis(FormDiagnosis formularDiagnosis)
    {
      try
      {
        _SuspendSelectedDiagnosisChanged = true;

        _SelectedDiagnosis = formularDiagnosis;
        SelectDiagnosis(formularDiagnosis);
      }
      catch (Exception ex)
      {
        System.Diagnostics.Trace.TraceWarning(ex.Message);
      }
      finally
      {
        _SuspendSelectedDiagnosisChanged = false;
      }
    }

    /// <summary>
    /// Weist den eingegebenen Text bei Return dem aktuellen Patienten als Diagnose zu
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void CustomUltraComboBoxDiagnosis_KeyDown(object sender, KeyEventArgs e)
    {
      // Only Return with non-empty text that differs from the selected diagnosis's text triggers
      // an assignment. string.Compare here is case-sensitive, so "abc" against a selected "ABC"
      // still assigns.
      if (e.KeyCode != Keys.Return || string.IsNullOrEmpty(_CustomUltraComboBoxDiagnosis.Text) || (SelectedDiagnosis != null && string.Compare(_CustomUltraComboBoxDiagnosis.Text, SelectedDiagnosis.DiagnosisText) == 0))
      {
        return;
      }

      var diagnosisService = ServiceManager.GetService<IDiagnosisService>();
      if (diagnosisService == null)
      {
        return;
      }

      var pas = ServiceManager.GetService<IPatientRecordService>();
      if (pas == null || pas.CurrentPatient == null)
      {
        return;
      }

      // Passes this control as the last argument. OnDiagnosisAssigned selects the new entry in its
      // sender when that sender is a DiagnosisSelection.
      diagnosisService.AssignDiagnosis(
        _CustomUltraComboBoxDiagnosis.Text,
        pas.CurrentPatient,
        ((Party)World.Instance.CurrentUser).ID,
        LayoutManager.ActiveChildWindow.ActiveSubView,
        DateTime.Now,
        this);
    }

    /// <summary>
    /// Schließt vor dem Öffnen des Dropdowns jedes bereits im entsprechenden Diagnosesteuerelement selektierte 
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void CustomUltraComboBoxDiagnosis_BeforeDropDown(object sender, CancelEventArgs e)
    {
      // Runs on every drop-down, so rows hidden earlier become visible again once the sibling that
      // held them is cleared.
      if (ParentDiagnisisSelections == null)
      {
        return;
      }

      // Includes this control's own selection, so its current diagnosis is hidden too. For
      // example, with codes X and Y chosen in two siblings, both rows are hidden and the rest,
      // plus the placeholder, stay visible.
      var selectedDiagnoses = ParentDiagnisisSelections.SelectedDiagnoses;

      foreach (UltraGridRow row in _CustomUltraComboBoxDiagnosis.Rows)
      {
        var diagnoseItem = row.ListObject as FormDiagnosis;
        // Rows without an ICD code, such as the placeholder, are never hidden.
        if (diagnoseItem == null || string.IsNullOrEmpty(diagnoseItem.IcdCode))
        {
          continue;
        }

        if (!selectedDiagnoses.ContainsKey(diagnoseItem.IcdCode))
        {
          row.Hidden = false;
        }
        else
        {
          row.Hidden = true;
        }
      }
    }

    /// <summary>
    /// Setzt die Eigenschaft SelectedDiagnosis auf die selektierte Diagnose
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ComboBoxDiagnosis_RowSelected(object sender, RowSelectedEventArgs e)
    {
      // Reads the diagnosis from the newly selected row and pushes it through the setter, so
      // SelectedDiagnosisChanged is raised for grid selections.
      SelectedDiagnosis = SelectedDiagnosis;

      if (SelectedDiagnosis == null)
      {
        // The placeholder row yields null, so the selection is cleared instead of leaving the
        // placeholder shown as selected.
        _CustomUltraComboBoxDiagnosis.SelectedRow = null;
      }
    }

    /// <summary>
    /// Markiert im _CustomUltraComboBoxDiagnosis die entsprechende Diagnose
    /// </summary>
    /// <param name="diagnosis"> enthält die zu selektierende Diagnose </param>
    private void SelectDiagnosis(FormDiagnosis diagnosis)
    {
      // Before Initiate there are no rows, so the call does nothing; Initiate calls this again
      // with the stored field.
      if (_CustomUltraComboBoxDiagnosis == null)
      {
        return;
      }

      if (diagnosis == null)
      {
        _CustomUltraComboBoxDiagnosis.SelectedRow = null;
        return;
      }

      // The first matching row wins. If no row matches, the current selection is left unchanged.
      try
      {
        // Serialized once before the loop, for the fallback comparison below.
        string xmlDiagnosis = ContainerTools.SerializeObjectToXml(diagnosis);

        foreach (UltraGridRow row in _CustomUltraComboBoxDiagnosis.Rows)
        {
          var listObject = row.ListObject;
          if (listObject == null || !(listObject is FormDiagnosis))
          {
            continue;
          }

          try
          {
            var formDiagnosis = ((FormDiagnosis)listObject);
            // The ICD code is compared ignoring case, so "a01" matches "A01". Rows with an empty
            // code skip this test and fall through to the XML comparison.
            if (!string.IsNullOrEmpty(formDiagnosis.IcdCode) && string.Compare(formDiagnosis.IcdCode, diagnosis.IcdCode, true) == 0)
            {
              _CustomUltraComboBoxDiagnosis.SelectedRow = row;
              return;
            }
          }
          catch (Exception ex)
          {
            // A failure here is traced and the row still gets the XML comparison below.
            System.Diagnostics.Trace.TraceWarning(ex.Message);
          }

          string xmlRowObject = ContainerTools.SerializeObjectToXml(listObject);

          // Fallback match: the serialized row object must equal the serialized target exactly.
          // This is what matches diagnoses that have no ICD code.
          if (xmlRowObject.Equals(xmlDiagnosis))
          {
            _CustomUltraComboBoxDiagnosis.SelectedRow = row;
            return;
          }
        }
      }
      catch (Exception ex)
      {
        // A serialization failure is traced and leaves the selection as it was.
        System.Diagnostics.Trace.TraceWarning(ex.Message);
      }
    }

    /// <summary>
    /// Registered with IDiagnosisService by DiagnosisSelections for each child. Every registered
    /// control appends the new diagnosis to its own list, but only the sender selects it.
    /// </summary>
    internal void OnDiagnosisAssigned(object sender, FormDiagnosisAddedEventArgs e)
    {
      if (e.FormDiagnosis == null)
      {
        return;
      }

      // Works only on the List<FormDiagnosis> bound by Initiate; before Initiate, or with any
      // other source, nothing happens.
      var lst = _CustomUltraComboBoxDiagnosis.DataSource as List<FormDiagnosis>;
      if (lst == null)
      {
        return;
      }

      lst.Add(e.FormDiagnosis);
      // Rebinding rebuilds the grid rows so the appended item shows up; the rebuilt rows then need
      // styling again.
      _CustomUltraComboBoxDiagnosis.DataBindings.Clear();
      _CustomUltraComboBoxDiagnosis.SetDataBinding(lst, null);
      StyleFormularDiagnosisRows();
      DiagnosisSelection selection = sender as DiagnosisSelection;
      if (selection == null)
      {
        return;
      }

      selection.SelectDiagnosis(e.FormDiagnosis);
    }

    /// <summary>
    /// Initialisierung der UltraGridRows des CustomUltraComboBoxDiagnosis, tooltips in Abhängigkeit von Datenfeldinhalten
    /// </summary>
    private void StyleFormularDiagnosisRows()
    {
      // Turns the single-letter codes into German tooltips. Unknown sureness letters get no
      // tooltip.
      foreach (UltraGridRow row in _CustomUltraComboBoxDiagnosis.Rows)
      {
        //  Sicherheit
        UltraGridCell cell = row.Cells["DiagnosisSureness"];
        if (cell.Value != null)
        {
          switch (cell.Value.ToString().ToUpper())
          {
            case "A":
              cell.ToolTipText = "Ausschluss von";
              break;

            case "Z":
              cell.ToolTipText = "Zustand nach";
              break;

            case "V":
              cell.ToolTipText = "Verdacht auf";
              break;

            case "G":
              cell.ToolTipText = "Gesichert";
              break;

            default:
              break;

          }
        }

        //  Seite
        cell = row.Cells["SideLocalization"];
        // Null, empty and "K" in any case are all written back as an empty string, so they share
        // the "keine" tooltip.
        if (cell.Value == null || string.IsNullOrEmpty(cell.Value.ToString()) || string.Compare(cell.Value.ToString(), "K", true) == 0)
        {
          cell.Value = string.Empty;
        }

        switch (cell.Value.ToString().ToUpper())
        {
          case "":
            cell.ToolTipText = "keine";
            break;

          case "L":
            cell.ToolTipText = "links";
            break;

          case "R":
            cell.ToolTipText = "rechts";
            break;

          case "B":
            cell.ToolTipText = "beiderseits";
            break;

          default:
            break;
        }

        cell = row.Cells["Date"];
        // The placeholder row has no DateTime here and keeps its default style.
        if (cell.Value is DateTime)
        {
          cell.Style = ColumnStyle.Date;
        }

        // Resizes the combo to the visible rows by the diagnosis text column; this call sits
        // inside the loop, so it repeats for every row.
        FormularTools.FitComboBoxSizeToActiveChildTab(_CustomUltraComboBoxDiagnosis, PerformAutoSizeType.VisibleRows, "DiagnosisText");
      }
    }

    public void Initiate(Patient patient, KVK kvk, Schein schein, bool isNewFormular)
    {
      // Runs only once; later calls return at once, whatever their arguments.
      if (_CustomUltraComboBoxDiagnosis != null)
      {
        return;
      }

      _CustomUltraComboBoxDiagnosis = new UltraCombo();
      _CustomUltraComboBoxDiagnosis.DropDownStyle = UltraComboStyle.DropDownList;

      _ToolTip.SetToolTip(_CustomUltraComboBoxDiagnosis, ToolTipText);

      _CustomUltraComboBoxDiagnosis.Location = new Point(0, 0);
      _CustomUltraComboBoxDiagnosis.Name = "customUltraComboBoxDiagnosis";
      _CustomUltraComboBoxDiagnosis.Width = Width;
      _CustomUltraComboBoxDiagnosis.Anchor = AnchorStyles.Left | AnchorStyles.Right;

      _CustomUltraComboBoxDiagnosis.DisplayLayout.Override.TipStyleCell = TipStyle.Show;
      _CustomUltraComboBoxDiagnosis.DisplayLayout.Override.CellAppearance.TextTrimming = Infragistics.Win.TextTrimming.EllipsisWord;

      // This replaces the DropDownList style set above, so the text part stays editable, which the
      // Return handler needs for free text.
      _CustomUltraComboBoxDiagnosis.DropDownStyle = UltraComboStyle.DropDown;
      _CustomUltraComboBoxDiagnosis.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
      _CustomUltraComboBoxDiagnosis.DisplayLayout.Override.HotTrackRowAppearance.BackColor = Color.FromArgb(255, 232, 246, 251);
      _CustomUltraComboBoxDiagnosis.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
      _CustomUltraComboBoxDiagnosis.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;

      _CustomUltraComboBoxDiagnosis.KeyDown += CustomUltraComboBoxDiagnosis_KeyDown;
      _CustomUltraComboBoxDiagnosis.RowSelected += ComboBoxDiagnosis_RowSelected;
      _CustomUltraComboBoxDiagnosis.BeforeDropDown += CustomUltraComboBoxDiagnosis_BeforeDropDown;

      Controls.Add(_CustomUltraComboBoxDiagnosis);

      try
      {
        // These columns with captions and header tips are created before binding; Accountable and
        // IsPrimary are not added here and are looked up only after the data is bound.
        _CustomUltraComboBoxDiagnosis.DisplayLayout.Bands[0].Columns.Add("DiagnosisId");

        UltraGridColumn column = _CustomUltraComboBoxDiagnosis.DisplayLayout.Bands[0].Columns.Add("Date", "Datum");
        column.Header.ToolTipText = "Datum";
        column = _CustomUltraComboBoxDiagnosis.DisplayLayout.Bands[0].Columns.Add("IcdCode", "ICD-Code");
        column.Header.ToolTipText = "ICD-Code";
        column = _CustomUltraComboBoxDiagnosis.DisplayLayout.Bands[0].Columns.Add("DiagnosisText", "Diagnose");
        column.Header.ToolTipText = "Diagnose";
        column = _CustomUltraComboBoxDiagnosis.DisplayLayout.Bands[0].Columns.Add("DiagnosisSureness", "DS");
        column.Header.ToolTipText = "Diagnosesicherheit";
        column = _CustomUltraComboBoxDiagnosis.DisplayLayout.Bands[0].Columns.Add("SideLocalization", "SL");
        column.Header.ToolTipText = "Seitenlokalisation";

        IDiagnosisService diagnosisService = ServiceManager.GetService<IDiagnosisService>();

        ICollection<FormDiagnosis> diagnosisCollection;
        if (patient == null)
        {
          diagnosisCollection = new FormDiagnosis[0];
        }
        else
        {
          // The service may return null, which is treated as an empty collection.
          diagnosisCollection = diagnosisService.GetFormDiagnosis(patient.PatientID, schein.SurgeryId, false, DateTime.Today, this) ?? new FormDiagnosis[0];
        }

        // Die bereits im Formular vorhandenen Diagnosen anzeigen
        List<FormDiagnosis> source = new List<FormDiagnosis>(diagnosisCollection.Count + 1);
        // The placeholder always sits at index 0, and its text depends on whether any diagnoses
        // exist. The capacity above is the count plus one for it.
        FormDiagnosis emptyDiagnosis = new FormDiagnosis();
        emptyDiagnosis.DiagnosisText = (diagnosisCollection.Count > 0 ? "<keine Diagnose auswählen>" : "<keine Diagnosen vorhanden>");
        source.Add(emptyDiagnosis);
        source.AddRange(diagnosisCollection);
        _CustomUltraComboBoxDiagnosis.DataSource = source;

        // DisplayMember ist der Name der Eigenschaft die im Textfeld angezeigt werden soll
        _CustomUltraComboBoxDiagnosis.DisplayMember = "DiagnosisText";

        if (_CustomUltraComboBoxDiagnosis.DisplayLayout.Bands.Count < 1)
        {
          return;
        }

        // Entsprechende Spalten ausblenden
        _CustomUltraComboBoxDiagnosis.DisplayLayout.Bands[0].Columns["DiagnosisId"].Hidden = true;
        // Hiding a column that does not exist throws, and the catch below then shows the message
        // in an error dialog.
        _CustomUltraComboBoxDiagnosis.DisplayLayout.Bands[0].Columns["Accountable"].Hidden = true;
        _CustomUltraComboBoxDiagnosis.DisplayLayout.Bands[0].Columns["IsPrimary"].Hidden = true;

        // Applies a diagnosis set before Initiate, now that rows exist.
        SelectDiagnosis(_SelectedDiagnosis);

        // Die erste Diagnose grau und kursiv darstellen
        if (_CustomUltraComboBoxDiagnosis.Rows.Count > 0)
        {
          // Row 0 is the placeholder.
          _CustomUltraComboBoxDiagnosis.Rows[0].Cells["DiagnosisText"].Appearance.ForeColor = Color.DarkGray;
          _CustomUltraComboBoxDiagnosis.Rows[0].Cells["DiagnosisText"].Appearance.FontData.Italic = Infragistics.Win.DefaultableBoolean.True;
        }

        StyleFormularDiagnosisRows();
      }
      catch (Exception ex)
      {
        // Any failure during setup is shown to the user in an error dialog, so the control may be
        // left with partly built columns or no data.
        MessageDialog.ShowError(this, ex.Message);
      }
    }

    #region nested types

    /// <summary>
    /// Dient dem SelectedDiagnosisChanged-Event unter Zuhilfenahme des EventHandlers.
    /// </summary>
    public class SelectedDiagnosisChangedEventArgs : EventArgs
    {
      /// <summary>
      /// May be null when the selection was cleared.
      /// </summary>
      private FormDiagnosis _Diagnosis;

      public SelectedDiagnosisChangedEventArgs(FormDiagnosis selectedDiagnosis)
      {
        _Diagnosis = selectedDiagnosis;
      }

      public FormDiagnosis Diagnosis
      {
        get
        {
          return _Diagnosis;
        }
      }
    }

    #endregion nested types

  }
}
