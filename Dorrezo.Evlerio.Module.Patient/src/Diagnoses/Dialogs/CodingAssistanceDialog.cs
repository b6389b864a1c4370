/*
 * Lets the user replace or extend a base diagnosis code with a more specific one by using two list
 * views. Picking a row in the main list rebuilds the child list, and OK or a double-click ends the
 * choice. Each constructor that takes a base diagnosis first builds the controls. It then sets the
 * header label, stores the base diagnosis and the incoming certainty, fits columns and size to its
 * mode, and fills the main list, trying to select the row that matches the base code. The loaders
 * and both selection handlers share the mode field, the stored data sources and the _IsInit flag.
 * After closing, the caller reads Result, which turns the cancel flag, both selections, the
 * action's selection type and the checked certainty option into code and certainty pairs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Security.Wrapper;
using Diagnosis = Dorrezo.Evlerio.Beo.Diagnoses.Diagnosis;

namespace Dorrezo.Evlerio.Module.Patient.Diagnoses.Dialogs
{
    /// <summary>
    /// Dialog for choosing a more specific diagnosis code. It has three modes: Normal with main and
    /// child codes from an array, SVD driven by a CodingAssistanceAction, and urgent with one code
    /// plus chronic children. Result holds the chosen codes with their certainty.
    /// </summary>
    public class CodingAssistanceDialog : DialogBase
    {
        #region enum CodingAssistanceDialogType

        /// <summary>
        /// The array constructor takes any of these values from its caller. The urgent and SVD
        /// constructors set their own value. No member has the value 2.
        /// </summary>
        public enum CodingAssistanceDialogType
        {
            /// <summary>
            /// Uses the array data: the main list shows code and name, and Result adds a dash to a
            /// main pick.
            /// </summary>
            Normal = 0,
            SVDDiagnoses = 1,
            UrgentDiagnoses = 3,
        }
        #endregion

        #region Fields

        /// <summary>
        /// Holds the entries copied from the array constructor's argument. The main-list handler
        /// searches it by main code to find the children of the selected row.
        /// </summary>
        private List<CodingAssistanceDiagnosis> _CodingAssistanceDiagnosis = new List<CodingAssistanceDiagnosis>();
        /// <summary>
        /// Starts as a new instance. Only the SVD constructor replaces it. Result reads its
        /// DiagnosesSelector whenever a child is selected, in any mode.
        /// </summary>
        private CodingAssistanceAction _CodingAssistanceAction = new CodingAssistanceAction();
        /// <summary>
        /// Decides the columns, which loader fills the main list, where the children come from and
        /// how Result formats a main pick.
        /// </summary>
        private CodingAssistanceDialogType _DialogType;
        /// <summary>
        /// Set only by the urgent constructor and null otherwise. Its loader and the main-list
        /// handler both check for null before using it.
        /// </summary>
        private CodingAssistanceUrgentDiagnosis _CodingAssistanceUrgentDiagnosis = null;
        /// <summary>
        /// FK6001 is the code used for every match and for the cancelled result. FK6100 is the text
        /// shown in the header label.
        /// </summary>
        private Diagnosis _BaseDiagnosis;
        /// <summary>
        /// Stays true while the constructors fill and select the lists. A main selection made in
        /// that time may also pre-select the child equal to the base code.
        /// </summary>
        private bool _IsInit = true;
        /// <summary>
        /// Stays true until OK or a double-click confirms. Closing any other way makes Result
        /// return the base diagnosis.
        /// </summary>
        private bool _Cancelled = true;

        /// <summary>
        /// The certainty the dialog started with. Result pairs it with the base code and with any
        /// main-list pick, whatever the option set shows.
        /// </summary>
        private DiagnosticSureness _CDSureness;

        /// <summary>
        /// Designer container, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region CTor/Dtor

        /// <summary>
        /// Builds all controls. The other constructors chain to this one, so every label, list and
        /// column exists before they change it.
        /// </summary>
        public CodingAssistanceDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Used for the Normal mode, and for whichever dialogType the caller passes, with main and
        /// child codes taken from the array. baseDiagnosis and its FK6001 must not be null, because
        /// the loader takes a substring of the code.
        /// </summary>
        public CodingAssistanceDialog(
            Diagnosis baseDiagnosis,
            CodingAssistanceDiagnosis[] codingAssistanceDiagnosis,
            DiagnosticSureness ds,
            CodingAssistanceDialogType dialogType
            )
            : this()
        {
            label1.Text = string.Format(SR.CodingAssistanceDiagnosis, baseDiagnosis.FK6001, baseDiagnosis.FK6100);
            _BaseDiagnosis = baseDiagnosis;
            _CDSureness = ds;
            _DialogType = dialogType;
            
            gb_diagnosisSecurity.Visible = false;
            // In this mode the child list shows only code and one text column, so the description
            // column is removed. The certainty box stays hidden.
            listViewChildDiagnosis.Columns.Remove(columnHeader5);
            // Narrower than the 960 urgent width, because the certainty box is not needed here.
            Size = new Size(825, 402);

            // The array must not be null, since AddRange throws on null.
            _CodingAssistanceDiagnosis.AddRange(codingAssistanceDiagnosis);
            // The main-list selection made here is what the main-list handler uses to build the
            // child list.
            LoadCodingAssistanceDiagnosis();
        }

        /// <summary>
        /// Sets up the urgent mode. The main list holds one urgent code, the child list holds its
        /// chronic diagnoses, and the certainty can be edited.
        /// </summary>
        public CodingAssistanceDialog(
            Diagnosis baseDiagnosis,
            CodingAssistanceUrgentDiagnosis codingAssistanceUrgentDiagnosis,
            DiagnosticSureness ds
            )
            : this()
        {
            _DialogType = CodingAssistanceDialogType.UrgentDiagnoses;
            label1.Text = string.Format(SR.CodingAssistanceDiagnosis, baseDiagnosis.FK6001, baseDiagnosis.FK6100);

            // The box is shown and left enabled, so in this mode the user can change the certainty
            // before confirming.
            gb_diagnosisSecurity.Visible = true;

            listViewChildDiagnosis.Columns.Remove(columnHeader5);

            _CDSureness = ds;
            // Pre-selects the incoming certainty. A value outside these four leaves the option set
            // unchanged.
            switch (ds)
            {
                case DiagnosticSureness.Assured:
                    uos_DiagnosticSureness.CheckedIndex = 0;
                    break;
                case DiagnosticSureness.ConditionAfter:
                    uos_DiagnosticSureness.CheckedIndex = 1;
                    break;
                case DiagnosticSureness.ExclusionOf:
                    uos_DiagnosticSureness.CheckedIndex = 2;
                    break;
                case DiagnosticSureness.SuspicionOf:
                    uos_DiagnosticSureness.CheckedIndex = 3;
                    break;
            }

            // Wide enough to show the certainty box, which sits to the right of the child list.
            Size = new Size(960, 402);

            _BaseDiagnosis = baseDiagnosis;
            _CodingAssistanceUrgentDiagnosis = codingAssistanceUrgentDiagnosis;
            // Both hint labels are cleared, because this mode carries no hint text.
            label2.Text = string.Empty;
            label3.Text = string.Empty;
            // The second column of both lists now holds position text rather than complication
            // text, so its header is changed to match.
            listViewMainDiagnosis.Columns[1].Text = "Diagnosetext";
            listViewChildDiagnosis.Columns[1].Text = "Diagnosetext";
            // The main list gets the single urgent code. Selecting it fills the child list from
            // ChronicDiagnoses.
            LoadCodingAssistanceUrgentDiagnosis();

            _cbShowInformation.Visible = false;

        }

        /// <summary>
        /// Sets up the SVD mode from a coding action. The action, its Hint and its
        /// DiagnosesSelector must not be null, because they are read here and in
        /// LoadCodingAssistanceAction.
        /// </summary>
        public CodingAssistanceDialog(
            Diagnosis baseDiagnosis,
            string diagnosticAssureness,
            CodingAssistanceAction action
            )
            : this()
        {
            label1.Text = string.Format(SR.CodingAssistanceDiagnosis, baseDiagnosis.FK6001, baseDiagnosis.FK6100);
            _BaseDiagnosis = baseDiagnosis;
            // The certainty comes in as display text and is turned back into a value. Text that
            // matches nothing becomes Assured.
            _CDSureness = GetSelectedDiagnosticAssureness(diagnosticAssureness);
            _DialogType = CodingAssistanceDialogType.SVDDiagnoses;

            // Stays empty when the hint message is empty. The split then yields no entries.
            string message = string.Empty;
            // Fills the placeholders with the base code, its text and its certainty display text.
            // The ATC placeholder is always removed.
            if (!string.IsNullOrEmpty(action.Hint.Message))
                message = action.Hint.Message
                    .Replace("%%AusloeserICDCode%%", _BaseDiagnosis.FK6001)
                    .Replace("%%AusloeserICDBezeichnung%%", _BaseDiagnosis.FK6100)
                    .Replace("%%AusloeserICDSicherheit%%", ContainerTools.GetDisplayText(GetSelectedDiagnosticAssureness(diagnosticAssureness), null))
                    .Replace("%%AusloeserATCBezeichnung%%", string.Empty);

            // Only the first two non-empty lines of the hint are shown, in label2 and label3, and
            // later lines are dropped. E.g. "A\r\n\r\nB\r\nC" shows "A" and "B". An empty hint
            // blanks both labels.
            string[] errors =
                message.Split(
                new string[] { "\r\n" },
                StringSplitOptions.RemoveEmptyEntries);

            // Example: a message of "A" alone sets label2 to "A" and clears label3.
            if (errors != null && errors.Length > 0)
                label2.Text = errors[0];
            else
                label2.Text = string.Empty;

            if (errors != null && errors.Length > 1)
                label3.Text = errors[1];
            else
                label3.Text = string.Empty;

            // The certainty box is visible but disabled, so the user cannot change it. Only the
            // child selection handler sets its value.
            gb_diagnosisSecurity.Visible = true;
            gb_diagnosisSecurity.Enabled = false;

            Size = new Size(825, 402);

            // Main column 2 holds the certainty text and child column 2 the certainty, so both get
            // a one-letter header. The description goes into the third child column, which stays
            // in this mode.
            this.columnHeader3.Text = "S";
            this.columnHeader3.Width = 20;
            this.columnHeader4.Text = "S";
            this.columnHeader4.Width = 20;

            // Keeps the description column wide, because in this mode it is the only column with
            // longer text.
            this.columnHeader5.Width = 340;

            // The action must be stored before the loader runs, because the loader reads its
            // selection type.
            _CodingAssistanceAction = action;
            LoadCodingAssistanceAction();
        }

        #endregion

        #region Properties

        /// <summary>
        /// When cancelled, Result returns only the base code with its original certainty. A pick
        /// from the main list also keeps the original certainty. Child picks take the certainty
        /// currently checked in the option set.
        /// </summary>
        public List<KeyValuePair<string,DiagnosticSureness>> Result
        {
            // The certainty is read from the option set before branching, but only child picks use
            // it. The base code and main picks keep _CDSureness.
            get
            {
                // Order matters to callers: in the additive case the base code comes first.
                List<KeyValuePair<string, DiagnosticSureness>> result = new List<KeyValuePair<string, DiagnosticSureness>>();
                
                // An unchecked option set (index -1) gives NULL here.
                DiagnosticSureness ds = DiagnosticSureness.NULL;
                // Index order is Secured, State, SuspectedRuleOut, Suspection. The urgent
                // constructor and the child selection handler use the same order, so all three
                // must change together with the option items.
                switch (uos_DiagnosticSureness.CheckedIndex)
                {
                    case 0:
                        ds = DiagnosticSureness.Assured;
                        break;
                    case 1:
                        ds = DiagnosticSureness.ConditionAfter;
                        break;
                    case 2:
                        ds = DiagnosticSureness.ExclusionOf;
                        break;
                    case 3:
                        ds = DiagnosticSureness.SuspicionOf;
                        break;
                    default:
                        ds = DiagnosticSureness.NULL;
                        break;
                }
                
                if (_Cancelled)
                {
                    result.Add(new KeyValuePair<string, DiagnosticSureness>(_BaseDiagnosis.FK6001, _CDSureness));
                }
                else
                {
                    // With no child selected, only a main-list pick can add an entry. If neither
                    // list has a selection, the returned list is empty.
                    if (listViewChildDiagnosis.SelectedItems.Count == 0)
                    {
                        if(listViewMainDiagnosis.SelectedItems != null && listViewMainDiagnosis.SelectedItems.Count > 0)
                        {
                            ListViewItem item = listViewMainDiagnosis.SelectedItems[0];
                            string itemText = string.Empty;
                            switch (_DialogType)
                            {
                                case CodingAssistanceDialogType.Normal:
                                    // In Normal mode the main list holds shortened codes, so a
                                    // trailing dash is added, e.g. "E12.9" becomes "E12.9-". Other
                                    // modes return the text as shown.
                                    itemText = item.Text + '-';
                                    break;
                                default:
                                    itemText = item.Text;
                                    break;
                            }
                            // Example in Normal mode: a selected main row "E12.9" with an incoming
                            // Assured gives ("E12.9-", Assured).
                            result.Add(new KeyValuePair<string, DiagnosticSureness>(itemText, _CDSureness));
                        }
                    }
                    else
                    {
                        // Children are returned only through a DiagnosesSelector. Without one,
                        // this branch adds nothing and Result is empty even though children are
                        // selected.
                        if (this._CodingAssistanceAction.DiagnosesSelector != null)
                        {
                            // The strings are compared exactly and with case. A type that is not
                            // listed here adds no base code.
                            switch (_CodingAssistanceAction.DiagnosesSelector.SelectionType)
                            {
                                // Additive selection types return the base diagnosis first,
                                // followed by the chosen children. Substitutive types return only
                                // the children.
                                case ("aditiv_multi"):
                                case ("aditiv_single"):
                                    result.Add(new KeyValuePair<string, DiagnosticSureness>(_BaseDiagnosis.FK6001, _CDSureness));
                                    break;
                            }
                            // Set by the single types after their first child is added, and it
                            // ends the loop.
                            bool breakIt = false;
                            // The "_single" selection types stop after the first selected child,
                            // so at most one child is returned even if more are selected.
                            for (int i = 0; i < listViewChildDiagnosis.SelectedItems.Count; i++)
                            {
                                // Example: for aditiv_single with base "E11.9" (Assured), selected
                                // children "E11.90" and "E11.91", and option index 3, the result
                                // is ("E11.9", Assured) then ("E11.90", SuspicionOf).
                                result.Add(new KeyValuePair<string, DiagnosticSureness>(listViewChildDiagnosis.SelectedItems[i].Text, ds));
                                switch (_CodingAssistanceAction.DiagnosesSelector.SelectionType)
                                {
                                    case ("substitutiv_single"):
                                        breakIt = true;
                                        break;
                                    case ("aditiv_single"):
                                        breakIt = true;
                                        break;
                                }
                                if (breakIt)
                                    break;
                            }
                        }
                    }
                }
                return result;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Ends the init phase, so later selection changes no longer pre-select a child matching
        /// the base code.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // Base loading runs first. Only after that does the flag drop, so selection changes
            // raised during load still count as init.
            base.OnLoad(e);
            _IsInit = false;
        }

        protected override void OnCancelButtonClick(EventArgs e)
        {
            base.OnCancelButtonClick(e);
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
        }

        /// <summary>
        /// Runs for the OK button and is also called directly by both double-click handlers.
        /// </summary>
        protected override void OnOkButtonClick(CancelEventArgs e)
        {
            // With nothing selected in either list, the error is shown and closing is cancelled.
            if (listViewMainDiagnosis.SelectedItems.Count == 0
                && listViewChildDiagnosis.SelectedItems.Count == 0)
            {
                MessageDialog.ShowError(this, SR.CodingAssistanceError);
                e.Cancel = true;
            }

            // _Cancelled is cleared only when the check passes, so Result then reads the list
            // selections instead of falling back to the base code.
            if (!e.Cancel)
                _Cancelled = false;
            // The base class gets the same arguments, so it sees the Cancel value set above.
            base.OnOkButtonClick(e);
        }


        /// <summary>
        /// Matches by display text, not by enum name. Text that matches no display text yields
        /// Secured.
        /// </summary>
        private DiagnosticSureness GetSelectedDiagnosticAssureness(string assureness)
        {
            // The fallback when nothing matches.
            DiagnosticSureness result = DiagnosticSureness.Assured;
            foreach (DiagnosticSureness value in Enum.GetValues(typeof(DiagnosticSureness)))
            {
                if (ContainerTools.GetDisplayText(value, null).Equals(assureness))
                {
                    result = value;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Fills the main list from the array. In Normal mode each item also gets the name, while
        /// SVD mode shows the code alone. Afterwards the item matching the base code is selected.
        /// </summary>
        private void LoadCodingAssistanceDiagnosis()
        {
            // Lets the user pick several children.
            listViewChildDiagnosis.MultiSelect = true;
            foreach (CodingAssistanceDiagnosis cad in _CodingAssistanceDiagnosis)
            {
                ListViewItem item = new ListViewItem(cad.MainDiagnosisCode);
                // Any other mode value gets the code alone, as SVD does.
                switch (_DialogType)
                {
                    case CodingAssistanceDialogType.Normal:
                        item.SubItems.Add(cad.MainDiagnosisName);
                        break;
                    case CodingAssistanceDialogType.SVDDiagnoses:
                        break;
                }
                listViewMainDiagnosis.Items.Add(item);
            }
            // Only the first matching main item is selected, and the rest stay unselected.
            foreach (ListViewItem i in listViewMainDiagnosis.Items)
            {
                // Only the first five characters of the base code are compared, e.g. "E12.90"
                // matches a main item "E12.9". Shorter codes are compared whole.
                if (i.Text == _BaseDiagnosis.FK6001.Substring(0, _BaseDiagnosis.FK6001.Length >= 5 ? 5 : _BaseDiagnosis.FK6001.Length))
                {
                    i.Selected = true;
                    break;
                }
            }

        }

        /// <summary>
        /// Does nothing when the urgent data is null, which leaves the main list empty.
        /// </summary>
        private void LoadCodingAssistanceUrgentDiagnosis()
        {
            if (_CodingAssistanceUrgentDiagnosis != null)
            {
                // The child list is single-select here, so the user can pick at most one chronic
                // diagnosis.
                listViewChildDiagnosis.MultiSelect = false;
                // The one urgent code becomes the only main-list row, with its position text as
                // the second column.
                ListViewItem item = new ListViewItem(_CodingAssistanceUrgentDiagnosis.DiagnosisCode);
                string subItem = _CodingAssistanceUrgentDiagnosis.Position4;
                // Position5 is appended only when non-empty, e.g. "X" and "Y" give "X, Y".
                // Position4 and Position5 must not be null.
                if (_CodingAssistanceUrgentDiagnosis.Position5.Length > 0)
                {
                    subItem += ", ";
                    subItem += _CodingAssistanceUrgentDiagnosis.Position5;
                }
                item.SubItems.Add(subItem);
                listViewMainDiagnosis.Items.Add(item);
                // The row is selected only if its code equals the full base code. Otherwise
                // nothing is selected, and the child list stays empty until the user clicks the
                // row.
                foreach (ListViewItem i in listViewMainDiagnosis.Items)
                {
                    if (i.Text == _BaseDiagnosis.FK6001)
                    {
                        i.Selected = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// The main list shows only the base code and its certainty text. The children come from
        /// the action's selector when the main item is selected.
        /// </summary>
        private void LoadCodingAssistanceAction()
        {
            // Only "aditiv_multi" allows several child picks. Every other selection type is
            // single-select.
            listViewChildDiagnosis.MultiSelect = _CodingAssistanceAction.DiagnosesSelector.SelectionType.Equals("aditiv_multi");
            // The main list has just this one row, with the base code.
            ListViewItem item = new ListViewItem(_BaseDiagnosis.FK6001);
            // Shows the certainty's display text, the same text the SVD constructor turned into
            // _CDSureness.
            item.SubItems.Add(ContainerTools.GetDisplayText(_CDSureness, null));
            listViewMainDiagnosis.Items.Add(item);

            // The row was just added with FK6001 as its text, so it always matches and is
            // selected.
            foreach (ListViewItem i in listViewMainDiagnosis.Items)
            {
                if (i.Text == _BaseDiagnosis.FK6001)
                {
                    i.Selected = true;
                    break;
                }
            }

        }

        /// <summary>
        /// Fills the child list for the selected main row, from the source chosen by the mode. It
        /// may also pre-select a child and move focus.
        /// </summary>
        private void listViewMainDiagnosis_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The child list is rebuilt on every main selection change, so any child selection is
            // lost when the main pick changes.
            listViewChildDiagnosis.Items.Clear();
            // When the main selection is cleared, the child list stays empty.
            if (listViewMainDiagnosis.SelectedItems.Count > 0)
            {
                ListViewItem item = listViewMainDiagnosis.SelectedItems[0];
                if (item != null)
                {
                    // ChronicDiagnoses must not be null, and each entry needs a non-null
                    // Position5.
                    if (_DialogType == CodingAssistanceDialogType.UrgentDiagnoses && _CodingAssistanceUrgentDiagnosis != null)
                    {
                        foreach (CodingAssistanceChronicDiagnosis cad in _CodingAssistanceUrgentDiagnosis.ChronicDiagnoses)
                        {
                            ListViewItem subItem = new ListViewItem(cad.DiagnosisCode);
                            string subSubItem = cad.Position4;
                            if (cad.Position5.Length > 0)
                            {
                                subSubItem += ", ";
                                subSubItem += cad.Position5;
                            }
                            subItem.SubItems.Add(subSubItem);
                            listViewChildDiagnosis.Items.Add(subItem);
                        }
                    }
                    else if (_DialogType == CodingAssistanceDialogType.SVDDiagnoses && _CodingAssistanceAction.DiagnosesSelector.Diagnoses != null)
                    {
                        foreach (Dorrezo.Evlerio.Security.Wrapper.CodingAssistanceDiagnosis diag in _CodingAssistanceAction.DiagnosesSelector.Diagnoses)
                        {
                            ListViewItem subItem = new ListViewItem(diag.Code);
                            // A null certainty is stored as empty text. The child handler then
                            // maps it through the same lookup, which falls back to Assured when
                            // nothing matches.
                            subItem.SubItems.Add(string.IsNullOrEmpty(diag.Sureness) ? string.Empty : diag.Sureness);
                            subItem.SubItems.Add(diag.Description);
                            listViewChildDiagnosis.Items.Add(subItem);
                        }
                    }
                    else
                    {
                        // Children come from the entry whose main code equals the selected item's
                        // text. No match leaves the child list empty.
                        if (_CodingAssistanceDiagnosis.Exists(delegate(CodingAssistanceDiagnosis x) { return x.MainDiagnosisCode == item.Text; }))
                        {
                            CodingAssistanceDiagnosis cad2 = _CodingAssistanceDiagnosis.Find(delegate(CodingAssistanceDiagnosis x) { return x.MainDiagnosisCode == item.Text; });
                            foreach (CodingAssistanceDiagnosis cad in cad2.ChildDiagnosis)
                            {
                                ListViewItem subItem = new ListViewItem(cad.MainDiagnosisCode);

                                // For any other mode value the child row has only the code column.
                                switch (_DialogType)
                                {
                                    case CodingAssistanceDialogType.Normal:
                                        subItem.SubItems.Add(cad.MainDiagnosisName);
                                        break;
                                    case CodingAssistanceDialogType.SVDDiagnoses:
                                        subItem.SubItems.Add(cad.MainDiagnosisName);
                                        break;
                                }
                                listViewChildDiagnosis.Items.Add(subItem);
                            }
                        }
                    }

                    // Records whether focus has moved to the child list, so focus can go back to
                    // the main list otherwise.
                    bool autoSelected = false;
                    // The child equal to the full base code is pre-selected and focused only while
                    // _IsInit is set, and OnLoad clears it. Otherwise, or when no child matches,
                    // focus goes back to the main list.
                    if (_IsInit)
                    {
                        foreach (ListViewItem i in listViewChildDiagnosis.Items)
                        {
                            if (i.Text == _BaseDiagnosis.FK6001)
                            {
                                i.Selected = true;
                                // Focuses the child list, so the pre-selected child is the active
                                // control.
                                listViewChildDiagnosis.Select();
                                autoSelected = true;
                                break;
                            }
                        }
                    }
                    if (!autoSelected)
                    {
                        listViewMainDiagnosis.Select();
                    }
                }
            }
        }

        /// <summary>
        /// Updates the certainty options when a child is chosen. Clearing the child selection
        /// leaves them as they are.
        /// </summary>
        private void listViewChildDiagnosis_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Picking a chronic diagnosis resets the certainty to Secured. The user can still
            // change it before confirming.
            if (_DialogType == CodingAssistanceDialogType.UrgentDiagnoses)
            {
                if (listViewChildDiagnosis.SelectedItems.Count > 0)
                    uos_DiagnosticSureness.CheckedIndex = 0;
            }
            else if (_DialogType == CodingAssistanceDialogType.SVDDiagnoses)
            {
                if (listViewChildDiagnosis.SelectedItems.Count > 0)
                {
                    // Reads the certainty text in column 1 of the first selected child. Example:
                    // text that matches the display text of ConditionAfter checks index 1.
                    switch (GetSelectedDiagnosticAssureness(listViewChildDiagnosis.SelectedItems[0].SubItems[1].Text))
                    {
                        case DiagnosticSureness.Assured:
                            uos_DiagnosticSureness.CheckedIndex = 0;
                            break;
                        case DiagnosticSureness.ConditionAfter:
                            uos_DiagnosticSureness.CheckedIndex = 1;
                            break;
                        case DiagnosticSureness.ExclusionOf:
                            uos_DiagnosticSureness.CheckedIndex = 2;
                            break;
                        case DiagnosticSureness.SuspicionOf:
                            uos_DiagnosticSureness.CheckedIndex = 3;
                            break;
                        // Anything not mapped above falls back to Secured.
                        default:
                            uos_DiagnosticSureness.CheckedIndex = 0;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Confirms the selected children in one step, ending the dialog the same way OK does.
        /// </summary>
        private void listViewChildDiagnosis_DoubleClick(object sender, EventArgs e)
        {
            if (listViewChildDiagnosis.SelectedItems.Count != 0)
            {
                // Cleared before the OK logic runs. With a child selected, the empty-selection
                // check in OnOkButtonClick always passes.
                this._Cancelled = false;

                // Runs the same empty-selection check as the OK button. The dialog closes only if
                // that check did not cancel.
                System.ComponentModel.CancelEventArgs ex = new System.ComponentModel.CancelEventArgs();
                // The dialog closes here itself, and only if the OK logic left Cancel unset.
                OnOkButtonClick(ex);
                if (!ex.Cancel)
                    this.Close();
            }
        }

        /// <summary>
        /// Confirms the selected main row in one step, ending the dialog the same way OK does.
        /// </summary>
        private void listViewMainDiagnosis_DoubleClick(object sender, EventArgs e)
        {
            if (listViewMainDiagnosis.SelectedItems.Count != 0)
            {
                // Clearing the child selection makes Result take the main-list path, so only the
                // main code is returned.
                listViewChildDiagnosis.SelectedItems.Clear();
                this._Cancelled = false;

                System.ComponentModel.CancelEventArgs ex = new System.ComponentModel.CancelEventArgs();
                OnOkButtonClick(ex);
                if (!ex.Cancel)
                    this.Close();
            }
        }

        /// <summary>
        /// Keeps the dialog at the narrow width whenever it is activated and the certainty box is
        /// hidden.
        /// </summary>
        private void CodingAssistanceDialog_Activated(object sender, EventArgs e)
        {
            // Re-applies the narrow size on every activation in modes where the certainty box is
            // hidden.
            if (_DialogType != CodingAssistanceDialogType.UrgentDiagnoses
                && !gb_diagnosisSecurity.Visible)
                this.Size = new Size(825, 402);

        }

        private void CodingAssistanceDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.WindowsShutDown || e.CloseReason == CloseReason.UserClosing)
            {

            }
        }

        /// <summary>
        /// Releases the designer container before the base class disposes the form and its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places every control. It wires the selection and double-click handlers of
        /// both lists, plus Activated and FormClosing. The label texts set here are replaced by the
        /// constructors, except that the array constructor leaves label2 and label3 with this text.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            this._cbShowInformation = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.listViewMainDiagnosis = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.listViewChildDiagnosis = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.label4 = new System.Windows.Forms.Label();
            this.gb_diagnosisSecurity = new System.Windows.Forms.GroupBox();
            this.uos_DiagnosticSureness = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.ContentPanel.SuspendLayout();
            this.BtnPanel.SuspendLayout();
            this.gb_diagnosisSecurity.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uos_DiagnosticSureness)).BeginInit();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.Controls.Add(this.gb_diagnosisSecurity);
            this.ContentPanel.Controls.Add(this.label4);
            this.ContentPanel.Controls.Add(this.listViewChildDiagnosis);
            this.ContentPanel.Controls.Add(this.listViewMainDiagnosis);
            this.ContentPanel.Controls.Add(this.label3);
            this.ContentPanel.Controls.Add(this.label2);
            this.ContentPanel.Controls.Add(this.label1);
            this.ContentPanel.Location = new System.Drawing.Point(6, 5);
            this.ContentPanel.Size = new System.Drawing.Size(939, 355);
            // 
            // BtnPanel
            // 
            this.BtnPanel.Controls.Add(this._cbShowInformation);
            this.BtnPanel.Location = new System.Drawing.Point(0, 0);
            this.BtnPanel.Size = new System.Drawing.Size(786, 36);
            // 
            // _cbShowInformation
            // 
            this._cbShowInformation.AutoSize = true;
            this._cbShowInformation.Location = new System.Drawing.Point(12, 11);
            this._cbShowInformation.Name = "_cbShowInformation";
            this._cbShowInformation.Size = new System.Drawing.Size(154, 17);
            this._cbShowInformation.TabIndex = 2;
            this._cbShowInformation.Text = "Dialog nicht mehr anzeigen";
            this._cbShowInformation.UseVisualStyleBackColor = true;
            this._cbShowInformation.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(1, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(798, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "\"E12.90 Diabetes mellitus in Verbindung mit Fehl- oder Mangelernährung [Malnutrit" +
                "ion] ohne Komplikationen, nicht als entgleist bezeichnet\"";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(3, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(929, 49);
            this.label2.TabIndex = 1;
            this.label2.Text = "Nur wenn keine Komplikation(en) vorliegen, ist ein Diabetes mellitus zu kodieren " +
                "mit der vierten Stelle .9 ohne Komplikationen.";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(2, 98);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(365, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Sie können zu Ihrer gewählten Diagnose folgende Komplikationen kodieren:";
            // 
            // listViewMainDiagnosis
            // 
            this.listViewMainDiagnosis.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.listViewMainDiagnosis.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2,
            this.columnHeader3});
            this.listViewMainDiagnosis.FullRowSelect = true;
            this.listViewMainDiagnosis.GridLines = true;
            this.listViewMainDiagnosis.HideSelection = false;
            this.listViewMainDiagnosis.Location = new System.Drawing.Point(5, 115);
            this.listViewMainDiagnosis.Name = "listViewMainDiagnosis";
            this.listViewMainDiagnosis.ShowItemToolTips = true;
            this.listViewMainDiagnosis.Size = new System.Drawing.Size(364, 237);
            this.listViewMainDiagnosis.TabIndex = 3;
            this.listViewMainDiagnosis.UseCompatibleStateImageBehavior = false;
            this.listViewMainDiagnosis.View = System.Windows.Forms.View.Details;
            this.listViewMainDiagnosis.SelectedIndexChanged += new System.EventHandler(this.listViewMainDiagnosis_SelectedIndexChanged);
            this.listViewMainDiagnosis.DoubleClick += new System.EventHandler(this.listViewMainDiagnosis_DoubleClick);
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "ICD";
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "mögliche Komplikationen (4.Stelle)";
            this.columnHeader3.Width = 300;
            // 
            // listViewChildDiagnosis
            // 
            this.listViewChildDiagnosis.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.listViewChildDiagnosis.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader4,
            this.columnHeader5});
            this.listViewChildDiagnosis.FullRowSelect = true;
            this.listViewChildDiagnosis.GridLines = true;
            this.listViewChildDiagnosis.HideSelection = false;
            this.listViewChildDiagnosis.Location = new System.Drawing.Point(375, 115);
            this.listViewChildDiagnosis.Name = "listViewChildDiagnosis";
            this.listViewChildDiagnosis.ShowItemToolTips = true;
            this.listViewChildDiagnosis.Size = new System.Drawing.Size(424, 237);
            this.listViewChildDiagnosis.TabIndex = 4;
            this.listViewChildDiagnosis.UseCompatibleStateImageBehavior = false;
            this.listViewChildDiagnosis.View = System.Windows.Forms.View.Details;
            this.listViewChildDiagnosis.SelectedIndexChanged += new System.EventHandler(this.listViewChildDiagnosis_SelectedIndexChanged);
            this.listViewChildDiagnosis.DoubleClick += new System.EventHandler(this.listViewChildDiagnosis_DoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "ICD";
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "mögliche Komplikationen (5.Stelle)";
            this.columnHeader4.Width = 340;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Bezeichnung";
            this.columnHeader5.Width = 340;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 27);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(270, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "Bitte beachten Sie bei der Diagnose folgenden Hinweis:";
            // 
            // gb_diagnosisSecurity
            // 
            this.gb_diagnosisSecurity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.gb_diagnosisSecurity.Controls.Add(this.uos_DiagnosticSureness);
            this.gb_diagnosisSecurity.Location = new System.Drawing.Point(805, 115);
            this.gb_diagnosisSecurity.Name = "gb_diagnosisSecurity";
            this.gb_diagnosisSecurity.Size = new System.Drawing.Size(127, 123);
            this.gb_diagnosisSecurity.TabIndex = 6;
            this.gb_diagnosisSecurity.TabStop = false;
            this.gb_diagnosisSecurity.Text = "&Diagnosesicherheit";
            // 
            // uos_DiagnosticSureness
            // 
            appearance3.FontData.Name = "Microsoft Sans Serif";
            appearance3.FontData.SizeInPoints = 8.25F;
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uos_DiagnosticSureness.Appearance = appearance3;
            this.uos_DiagnosticSureness.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            appearance10.FontData.Name = "Microsoft Sans Serif";
            appearance10.FontData.SizeInPoints = 8.25F;
            appearance10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uos_DiagnosticSureness.ItemAppearance = appearance10;
            valueListItem1.DataValue = "Default Item";
            valueListItem1.DisplayText = "Gesichert";
            valueListItem2.DataValue = "ValueListItem1";
            valueListItem2.DisplayText = "Zustand nach";
            valueListItem3.DataValue = "ValueListItem2";
            valueListItem3.DisplayText = "Verdacht auf";
            valueListItem4.DataValue = "ValueListItem3";
            valueListItem4.DisplayText = "Ausschluss von";
            this.uos_DiagnosticSureness.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4});
            this.uos_DiagnosticSureness.ItemSpacingHorizontal = 5;
            this.uos_DiagnosticSureness.ItemSpacingVertical = 9;
            this.uos_DiagnosticSureness.Location = new System.Drawing.Point(10, 17);
            this.uos_DiagnosticSureness.Name = "uos_DiagnosticSureness";
            this.uos_DiagnosticSureness.Size = new System.Drawing.Size(111, 100);
            this.uos_DiagnosticSureness.TabIndex = 0;
            // 
            // CodingAssistanceDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(954, 402);
            this.Name = "CodingAssistanceDialog";
            this.Text = "Kodierhilfe";
            this.Activated += new System.EventHandler(this.CodingAssistanceDialog_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CodingAssistanceDialog_FormClosing);
            this.ContentPanel.ResumeLayout(false);
            this.ContentPanel.PerformLayout();
            this.BtnPanel.ResumeLayout(false);
            this.BtnPanel.PerformLayout();
            this.gb_diagnosisSecurity.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uos_DiagnosticSureness)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #region UI

        private CheckBox _cbShowInformation;
        private Label label1;
        private Label label2;
        private Label label3;
        /// <summary>
        /// Starts with three columns. The array and urgent constructors remove the third
        /// (columnHeader5), while the SVD mode keeps it for the description.
        /// </summary>
        private ListView listViewChildDiagnosis;
        private ColumnHeader columnHeader1;
        private ListView listViewMainDiagnosis;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader3;
        private Label label4;
        private GroupBox gb_diagnosisSecurity;
        /// <summary>
        /// The item indexes 0 to 3 are the CheckedIndex values that Result and both constructors'
        /// mappings use.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraOptionSet uos_DiagnosticSureness;
        private ColumnHeader columnHeader5;
        #endregion
    }
}
