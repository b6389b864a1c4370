/*
 * Lays out a configurable number of MedicamentSelection boxes stacked in a panel and fills them
 * with medications chosen in a shared search window. The GotFocus handler of each box records it
 * as the last active box. The KeyDown handler of each box moves focus with Up and Down. On Return
 * it starts a background thread that marshals back to the UI thread, docks the search window into
 * the active sub view as a flyout and runs the search. When the window accepts a result, the
 * chosen occurrences go into the last active box or the next empty ones, after a check against the
 * prescription template; occurrences that do not fit open a follow-up prescription, and later
 * overflows are forwarded to that prescription's own MedicamentSelections. InitMedicationSearch
 * has to be called before any search window can appear.
 */
namespace Dorrezo.Evlerio.Module.Forms.UI
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;

    using Dorrezo.Evlerio.Beo.Forms;
    using SR = Dorrezo.Evlerio.Module.Forms.SR;
    using Dorrezo.Evlerio.Beo.Medication;
    using Dorrezo.Evlerio.Beo.PatientManagement;
    using Dorrezo.Evlerio.Beo.ScheinManagement;
    using Dorrezo.Evlerio.Client;
    using Dorrezo.Evlerio.Client.DocumentView;
    using Dorrezo.Evlerio.Client.Services;
    using Dorrezo.Evlerio.Client.UI;
    using Dorrezo.Evlerio.Module.Medication.Search;
    using Dorrezo.Evlerio.Win;

    using Infragistics.Win.UltraWinDock;

    /// <summary>
    /// This is a compound which contains by default three MedicamentSelection controls.
    /// </summary>
    [ToolboxItem(false)]
    public class MedicamentSelections : Panel, IEnumerable<MedicamentSelection>, IContextSensitiveControl
    {
        #region Private Fields

        /// <summary>
        /// All MedicamentSelection controls.
        /// </summary>
        private List<MedicamentSelection> _MedicamentSelectionList;

        /// <summary>
        /// The number of SelectionBoxes. Default is three.
        /// </summary>
        private int _SelectionBoxCount;

        /// <summary>
        /// The medication search window.
        /// </summary>
        private MedicamentSearchWindow _MedicationSearchWindow;

        /// <summary>
        /// The patient id.
        /// </summary>
        private long _PatientID;

        /// <summary>
        /// The last active selection text box.
        /// </summary>
        private MedicamentSelection _LastActiveSelectionTextBox;

        /// <summary>
        /// If true autidems will be shown.
        /// </summary>
        private bool _ShowAutIdems = true;

        /// <summary>
        /// Flag for indicating whether the component is allready disposed.
        /// </summary>
        private bool _Disposed;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the MedicamentSelections class with three selection boxes.
        /// </summary>
        public MedicamentSelections()
        {
            this._ShowAutIdems = true;
            // The count must be set before InitMedicamentSelections runs, because that method
            // creates exactly this many boxes.
            this._SelectionBoxCount = 3;
            // The list has to exist before InitMedicamentSelections, which adds every new box to
            // it.
            this._MedicamentSelectionList = new List<MedicamentSelection>(this._SelectionBoxCount);
            this.InitMedicamentSelections();
        }

        #endregion

        #region Events

        /// <summary>This event is raised when a new medication search flyout was added.</summary>
        internal event EventHandler<ControlEventArgs> MedicationSearchFlyoutAdded;

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the selection box count, default is three.
        /// </summary>
        public int SelectionBoxCount
        {
            get
            {
                return this._SelectionBoxCount;
            }

            set
            {
                // Returning early matters because a rebuild disposes every box and loses whatever
                // medications they hold.
                if (this._SelectionBoxCount == value)
                {
                    return;
                }

                // A value below 1 makes InitMedicamentSelections throw when it focuses element 0,
                // and the field keeps the new value even so.
                this._SelectionBoxCount = value;
                this.InitMedicamentSelections();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether ShowAutIdems.
        /// </summary>
        public bool ShowAutIdems
        {
            get
            {
                return this._ShowAutIdems;
            }

            set
            {
                this._ShowAutIdems = value;
                // This only reaches the boxes that exist now; boxes built later copy the field in
                // InitMedicamentSelections.
                for (int i = 0; i < this.Count; i++)
                {
                    this[i].ShowAutIdem = this._ShowAutIdems;
                }
            }
        }

        private bool _ShowAmountInput = false;

        /// <summary>
        /// Gets or sets a value indicating whether ShowAmountInput.
        /// </summary>
        [DefaultValue(false)]
        public bool ShowAmountInput
        {
            get
            {
                return this._ShowAmountInput;
            }

            set
            {
                this._ShowAmountInput = value;
                for (int i = 0; i < this.Count; i++)
                {
                    this[i].ShowAmountInput = this._ShowAmountInput;
                }

                // OnSizeChanged re-places the boxes, whose vertical positions are computed from
                // their current Height.
                this.OnSizeChanged(EventArgs.Empty);
            }
        }

        private IFormularService _FormsService;
        private IPatientManagementService _PmService;
        private IPatientRecordService _PhrService;

        /// <summary>
        /// Looked up once through ServiceManager and cached in the field; a missing service throws
        /// instead of returning null, so callers never check for null. PmService and PhrService
        /// below work the same way, and Dispose clears all three caches.
        /// </summary>
        private IFormularService FormsService
        {
            get 
            {
                if (this._FormsService == null)
                {
                    this._FormsService = ServiceManager.GetService<IFormularService>();
                    if (this._FormsService == null)
                    {
                        throw new Exception("forms service not found");
                    }
                }

                return this._FormsService;
            }
        }

        private IPatientManagementService PmService
        {
            get
            {
                if (this._PmService == null)
                {
                    this._PmService = ServiceManager.GetService<IPatientManagementService>();
                    if (this._PmService == null)
                    {
                        throw new Exception("pm service not found");
                    }
                }

                return this._PmService;
            }
        }

        private IPatientRecordService PhrService
        {
            get
            {
                if (this._PhrService == null)
                {
                    this._PhrService = ServiceManager.GetService<IPatientRecordService>();
                    if (this._PhrService == null)
                    {
                        throw new Exception("phr service not found");
                    }
                }

                return this._PhrService;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>includes disposing managed resources </summary>
        /// <param name="disposing">Dispose all managed Objects?</param>
        protected override void Dispose(bool disposing)
        {
            // The flag makes repeated Dispose calls do nothing after the first.
            if (!this._Disposed)
            {
                try
                {
                    if (disposing)
                    {
                        // Unhooks and disposes every box before the search window goes, so no box
                        // event reaches a half-disposed panel.
                        this.CleanUpMedicamentSelectionList();
                        if (this._MedicationSearchWindow != null)
                        {
                            // The handler is removed before disposing so an accepted result can no
                            // longer call back into this panel.
                            this._MedicationSearchWindow.SearchResultAccepted -=
                                new EventHandler<SearchResultAcceptedEventArgs>(this.MedicationSearchWindow_SearchResultAccepted);
                            this._MedicationSearchWindow.Dispose();
                        }

                        this._LastActiveSelectionTextBox = null;
                        this._FormsService = null;
                        this._PmService = null;
                        this._PhrService = null;
                    }
                }
                catch (Exception e)
                {
                    // Cleanup errors are only traced so that base.Dispose in the finally block
                    // still runs.
                    Trace.WriteLine(e.Message);
                }
                finally
                {
                    base.Dispose(disposing);
                }

                this._Disposed = true;
            }
        }

        /// <summary>
        ///   Initializes the MedicamentSelections-Control (loads the medicamentnames from the search-db's etc.)
        /// </summary>
        /// <param name="patient">
        /// the currenlty selected patient
        /// </param>
        /// <param name="kvk">
        /// the currently selected kvk
        /// </param>
        /// <param name="schein">
        /// the currently used schein
        /// </param>
        /// <param name="isNewFormular">
        /// true if this form is newly opened
        /// </param>
        public void Initiate(Patient patient, KVK kvk, Schein schein, bool isNewFormular)
        {
            // Only the patient ID is kept from the arguments; a null patient is stored as -1.
            this._PatientID = patient == null ? -1 : patient.PatientID;
        }

        /// <summary>The init medication search.</summary>
        public void InitMedicationSearch()
        {
            // Creates the window and subscribes its handler once, so repeated calls never stack
            // handlers. Until this runs, the threaded ShowMedicamentSearch returns without showing
            // anything.
            if (this._MedicationSearchWindow != null)
            {
                return;
            }

            this._MedicationSearchWindow = new MedicamentSearchWindow();
            this._MedicationSearchWindow.SearchResultAccepted +=
                new EventHandler<SearchResultAcceptedEventArgs>(this.MedicationSearchWindow_SearchResultAccepted);
        }

        /// <summary>
        /// Show the medication search as a flyout window.
        /// </summary>
        /// <param name="flySearchWindowOut">
        /// The fly search window out.
        /// </param>
        public void ShowMedicamentSearch(bool flySearchWindowOut)
        {
            // Calling the focus handler directly makes the first box the last active one, so
            // results from this search land there even if the user never clicked it.
            if (this._MedicamentSelectionList.Count > 0)
            {
                this.TextBoxSelection_GotFocus(this._MedicamentSelectionList[0], EventArgs.Empty);
            }

            // The null sender makes the search use the first box with an empty search text.
            this.ShowMedicamentSearch(flySearchWindowOut, null);
        }

        #endregion
        #region Methods

        /// <summary>
        /// This deletes all textboxes and clears the MedicamentSelectionList.
        /// </summary>
        private void CleanUpMedicamentSelectionList()
        {
            if (this._MedicamentSelectionList != null)
            {
                // Walks backwards so RemoveAt never shifts an index that is still to be visited;
                // handlers are removed before Dispose so a disposed box cannot call back.
                for (int i = this._MedicamentSelectionList.Count - 1; i >= 0; i--)
                {
                    this._MedicamentSelectionList[i].KeyDown -= this.MedicamentSelectionOnKeyDown;
                    this._MedicamentSelectionList[i].GotFocus -= this.TextBoxSelection_GotFocus;
                    this._MedicamentSelectionList[i].Dispose();
                    this.Controls.Remove(this._MedicamentSelectionList[i]);
                    this._MedicamentSelectionList.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Initializes the control depending on the number of generic TextBoxes.
        /// </summary>
        private void InitMedicamentSelections()
        {
            // Every call rebuilds all boxes from scratch, so selections held by earlier boxes are
            // dropped.
            this.CleanUpMedicamentSelectionList();
            for (int i = 0; i < this._SelectionBoxCount; i++)
            {
                MedicamentSelection newTextBox = new MedicamentSelection();
                newTextBox.ShowAutIdem = this._ShowAutIdems;
                newTextBox.KeyDown += this.MedicamentSelectionOnKeyDown;
                newTextBox.GotFocus += this.TextBoxSelection_GotFocus;
                // Names are 1-based, for example medicationSelection1 to medicationSelection3 for
                // the default count.
                newTextBox.Name = string.Format("medicationSelection{0}", i + 1);
                this._MedicamentSelectionList.Add(newTextBox);
                this.Controls.Add(newTextBox);
            }

            // Requires at least one box; with a count of 0 or less this index throws.
            this._MedicamentSelectionList[0].Focus();
            this.OnSizeChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Shows the search-window of the Medikamentenkatalog.
        /// </summary>
        /// <param name="state">
        /// The Thread_Param.
        /// </param>
        private void ShowMedicamentSearch(object state)
        {
            // The state is the object array built in the other ShowMedicamentSearch overload:
            // search text, the allowed-only flag and the flyout flag. Any other shape is ignored
            // silently.
            object[] param = state as object[];
            if (param == null || param.Length < 3 || !(param[0] is string) || !(param[1] is bool) || !(param[2] is bool))
            {
                return;
            }

            string searchText = (string)param[0];
            bool showAllowedOnly = (bool)param[1];
            bool flySearchOut = (bool)param[2];

            try
            {
                // Nothing is shown unless InitMedicationSearch created the window first.
                if (this._MedicationSearchWindow == null)
                {
                    return;
                }

                // This runs on the worker thread started by the other overload, so the first pass
                // re-enters this same method on the window's UI thread through Invoke with the
                // same state and then returns.
                if (this._MedicationSearchWindow.InvokeRequired)
                {
                    this._MedicationSearchWindow.Invoke(new ShowMedicamentSearchAsync(this.ShowMedicamentSearch), state);
                    return;
                }

                if (AppRuntime.LayoutManager == null || AppRuntime.LayoutManager.ActiveChildWindow == null
                    || AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView == null)
                {
                    return;
                }

                // A second hop covers the case where the active sub view lives on a different
                // thread from the search window.
                if (AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView.InvokeRequired)
                {
                    AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView.Invoke(
                        new ShowMedicamentSearchAsync(this.ShowMedicamentSearch), state);
                    return;
                }

                // On the first call the window has no parent yet, so it is registered with the
                // active sub view under the key "search", which the flyout step below looks up
                // again. Later calls only re-dock the existing window.
                if (this._MedicationSearchWindow.Parent == null)
                {
                    IMedicationService medicationService = ServiceManager.GetService<IMedicationService>();
                    if (medicationService == null)
                    {
                        return;
                    }

                    medicationService.AddNewSearchWindowToSubView(
                        this._MedicationSearchWindow,
                        AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView,
                        "search",
                        SR.MedicationSearch_Name,
                        SR.MedicationSearch_Name,
                        SR.MedicationSearch_Name,
                        SR.MedicationSearch_Name,
                        flySearchOut);

                    // Raised only when the window is first added, not on every search.
                    if (this.MedicationSearchFlyoutAdded != null)
                    {
                        this.MedicationSearchFlyoutAdded(this, new ControlEventArgs(this._MedicationSearchWindow));
                    }
                }
                else
                {
                    this._MedicationSearchWindow.Dock = DockStyle.Fill;
                }
            }
            catch (Exception ex)
            {
                // Failures here are only traced; the method still goes on to the flyout step and
                // the search.
                Trace.TraceWarning(string.Format("Adding Medikamentensuche as Flyout failed: '{0}'", ex.Message));
            }

            try
            {
                if (flySearchOut)
                {
                    AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView.ActivateFlyoutWindow("search");
                    // The window's parent is expected to be a DockableWindow; if it is anything
                    // else the cast throws and the catch below traces it.
                    DockableWindow dockableWindow = (DockableWindow)(object)this._MedicationSearchWindow.Parent;
                    if (dockableWindow.Pane != null)
                    {
                        dockableWindow.Pane.Flyout(true, true);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.TraceWarning(string.Format("Activating Medikamentensuche Flyout failed: '{0}'", ex.Message));
            }

            // An empty search text, as sent when no box was given, only shows the window without
            // running a search.
            if (!string.IsNullOrEmpty(searchText))
            {
                this._MedicationSearchWindow.ProcessSearch("catalogBasedSearch", "simpleSearch", searchText);
            }
        }

        /// <summary>
        /// Shows the search-window of the Medikamentenkatalog.
        /// </summary>
        /// <param name="flySearchWindowOut">
        /// The fly Search Window Out.
        /// </param>
        /// <param name="sender">
        /// The sender.
        /// </param>
        private void ShowMedicamentSearch(bool flySearchWindowOut, object sender)
        {
            bool showAllowedOnly = false;
            MedicamentSelection medSelection = null;

            // Wenn keine Sender angegeben ist, verwendet die Medikamentensuche das erste Selection-Control
            if (sender == null)
            {
                if (this._MedicamentSelectionList == null || this._MedicamentSelectionList.Count < 1)
                {
                    return;
                }

                // With no sender the allowed-only flag is set, which also skips the search-text
                // block below, so the search text stays empty.
                showAllowedOnly = true;
                medSelection = this._MedicamentSelectionList[0];
            }
            else if (sender is MedicamentSelection)
            {
                medSelection = (MedicamentSelection)sender;
            }
            else
            {
                // Senders other than a MedicamentSelection are ignored.
                return;
            }

            string searchText = string.Empty;
            if (!showAllowedOnly)
            {
                // macht nur Sinn wenn ausgewählte Medikament den Namen des Textfelds hat
                if (medSelection.PharmaceuticalText.Equals(this.GetPhamaceuticalVisualizationString(medSelection.SelectedPharmaceuticalOccurence))
                    && medSelection.SelectedPharmaceuticalOccurence != null)
                {
                    searchText = medSelection.SelectedPharmaceuticalOccurence.Parent.Name;
                }
                else
                {
                    searchText = medSelection.PharmaceuticalText;
                }
            }

            // A new thread is started for each search; its method hands the work straight back to
            // the UI thread.
            Thread thread = new Thread(this.ShowMedicamentSearch);
            thread.Start(new object[] { searchText, showAllowedOnly, flySearchWindowOut });
        }

        /// <summary>This keeps track of the last active/focused text box.</summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void TextBoxSelection_GotFocus(object sender, EventArgs e)
        {
            // Only MedicamentSelection senders are recorded, so the last active box is always a
            // box, or null.
            if (!(sender is MedicamentSelection))
            {
                return;
            }

            // Wenn über den Button ein Medikament ausgewählt wird, muss wissen auf welches TextField 
            // das Medikament gesetzt werden muss, gesetzt wird auch die Anzahl
            this._LastActiveSelectionTextBox = (MedicamentSelection)sender;
        }

        /// <summary>
        /// Arranges the MedicamentSelection-Controls to fit into the space of the user-Control.
        /// </summary>
        /// <param name="e">
        /// The e.
        /// </param>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            for (int i = 0; i < this._MedicamentSelectionList.Count; i++)
            {
                // Box i is placed at (Height + box height - 4) / (count + 1) * i. Example: panel
                // Height 100, box Height 20, count 3 gives 116 / 4 = 29, so the boxes sit at y =
                // 0, 29 and 58. The divisor uses the configured count, which equals the list
                // length after each rebuild.
                int height = (int)((this.Height + this._MedicamentSelectionList[i].Height - 4) / (double)(this._SelectionBoxCount + 1) * i);
                this._MedicamentSelectionList[i].Location = new Point(0, height);
                // Each box is stretched to the full panel width.
                this._MedicamentSelectionList[i].Width = this.Width;
            }
        }
        #endregion

        private void MedicationSearchWindow_SearchResultAccepted(object sender, SearchResultAcceptedEventArgs e)
        {
            // ResultTag holds either one occurrence or a list of them; anything else is ignored.
            if (e.ResultTag == null)
            {
                return;
            }

            PharmaceuticalOccurence pharmaOcc = e.ResultTag as PharmaceuticalOccurence;
            List<PharmaceuticalOccurence> pharmaOccs = e.ResultTag as List<PharmaceuticalOccurence>;

            if (pharmaOcc == null && pharmaOccs == null)
            {
                return;
            }

            if (pharmaOcc != null)
            {
                // A single occurrence is wrapped into a one-item list so both cases share the
                // placement code below.
                pharmaOccs = new List<PharmaceuticalOccurence>(new PharmaceuticalOccurence[] { pharmaOcc });
            }

            bool isFull;
            // AddPharmaceuticalOccurences removes every occurrence it places from pharmaOccs, so
            // afterwards the list holds only the ones that did not fit.
            this.AddPharmaceuticalOccurences(pharmaOccs, out isFull);
            if (isFull)
            {
                // On the first overflow the user is told and, if the active form is a
                // prescription, a new prescription of the same template is created with the
                // leftover occurrences, opened and remembered. If the active form is no
                // prescription, only the message is shown.
                if (this._SubsequentPrescriptions == null)
                {
                    MessageDialog.Show(this, SR.Medication_IsFull);

                    FormularContainer fc = this.FormsService.GetActiveFormularData();

                    // Folgerezept
                    if (fc != null && fc.IsAnyPrescription)
                    {
                        Patient patient = this.PmService.GetPatientByID(fc.PatientID, this);
                        if (patient != null)
                        {
                            SubView subView = this.FormsService.AutoCreatePrescription(fc.FormularTemplateName, patient, pharmaOccs.ToArray());
                            if (subView != null)
                            {
                                this.PhrService.OpenFormularView(subView);
                            }

                            // The as-cast leaves the field null when the created view is not a
                            // Formular, so the next overflow starts over with a new prescription.
                            this._SubsequentPrescriptions = (object)subView as Formular;
                            return;
                        }
                    }
                }
                else
                {
                    // While a follow-up prescription exists, later overflows are forwarded to its
                    // own control, which repeats this same logic there and may create a further
                    // follow-up.
                    MedicamentSelections ms = this._SubsequentPrescriptions.GetMedicamentSelectionsControl();
                    if (ms == null)
                    {
                        return;
                    }

                    ms.MedicationSearchWindow_SearchResultAccepted(sender, e);
                    return;
                }
            }
            else
            {
                // Reset when placement did not overflow, either because everything fit or because
                // it was refused for another reason, so the next overflow creates a new
                // prescription.
                this._SubsequentPrescriptions = null;
            }
        }

        #region Private Methodes

        /// <summary>
        /// Übernimmt das Medicament und verteilt es in die MedicationControls
        /// </summary>
        /// <param name="pharmaOcc">
        /// gewähltes Medicament
        /// </param>
        /// <param name="isFull">
        /// Alle MedicationControls sind gefüllt
        /// </param>
        /// <returns>
        /// true gelungen f falsch
        /// </returns>
        private bool AddPharmaceuticalOccurence(Dorrezo.Evlerio.Beo.Medication.PharmaceuticalOccurence pharmaOcc, out bool isFull)
        {
            // A null occurrence throws instead of returning false, unlike the other refusal cases.
            if (pharmaOcc == null)
            {
                throw new ArgumentNullException("pharmaOcc");
            }

            isFull = false;

            // Without a box that has had focus there is no target, so the occurrence is refused
            // without counting as full.
            if (this._LastActiveSelectionTextBox == null)
            {
                return false;
            }

            // Betaubungsmittel nicht im Kassenrezept erlauben
            try
            {
                // The template of the active sub view decides which medications this form accepts.
                string formularTemplateName = this.FormsService.GetFormularTemplateName(AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView);
                if (formularTemplateName == null)
                {
                    return false;
                }

                // On these four prescription templates an occurrence flagged IsAnesthetic is
                // refused with a stop message.
                if (string.Compare(formularTemplateName, FormularTemplateName.KvPrescription) == 0
                    || string.Compare(formularTemplateName, FormularTemplateName.PrivatePrescription) == 0
                    || string.Compare(formularTemplateName, FormularTemplateName.GreenPrescription) == 0
                    || string.Compare(formularTemplateName, FormularTemplateName.SSBPrescription) == 0)
                {
                    if (pharmaOcc.IsAnesthetic)
                    {
                        MessageDialog.ShowStop(this, SR.Medication_BtmNotAllowedAtKv);
                        return false;
                    }
                }

                // The reverse rule: the BtmPrescription template accepts only occurrences flagged
                // IsAnesthetic.
                if (string.Compare(formularTemplateName, FormularTemplateName.BtmPrescription) == 0
                    && !pharmaOcc.IsAnesthetic)
                {
                    MessageDialog.ShowStop(this, SR.Medication_NonBtmNotAllowedOnBtm);
                    return false;
                }
            }
            catch (Exception e0)
            {
                // Any exception during the template lookup or the checks is only traced, and
                // placement then continues without them.
                Trace.WriteLine(e0.Message);
            }

            // The last active box is filled first if it is still empty.
            if (this._LastActiveSelectionTextBox.SelectedPharmaceuticalOccurence == null)
            {
                this._LastActiveSelectionTextBox.SelectedPharmaceuticalOccurence = pharmaOcc;
                return true;
            }
            
            // 2. Suche nächstes freies TextBox
            bool found = false;
            // Otherwise the first empty box in list order gets the occurrence.
            foreach (MedicamentSelection textBox in this._MedicamentSelectionList)
            {
                if (textBox.SelectedPharmaceuticalOccurence == null)
                {
                    textBox.SelectedPharmaceuticalOccurence = pharmaOcc;
                    found = true;
                    break;
                }
            }

            if (found)
            {
                // After a placement this panel's own MouseClick is raised as a right click at the
                // next still-empty box, using that box's location converted to screen coordinates
                // plus 5 pixels.
                for (int i = 0; i < this._MedicamentSelectionList.Count; i++)
                {
                    if (this._MedicamentSelectionList[i].SelectedPharmaceuticalOccurence == null)
                    {
                        Point mousePosition = this.PointToScreen(this._MedicamentSelectionList[i].Location);
                        this.OnMouseClick(new MouseEventArgs(MouseButtons.Right, 1, mousePosition.X + 5, mousePosition.Y + 5, 0));
                        break;
                    }
                }

                return true;
            }

            // No empty box was left, so the occurrence is refused and reported as full.
            isFull = true;
            return false;
        }

        /// <summary>Übernimmt die Medicamente und verteilt sie in die MedicationControls</summary>
        /// <param name="pharmaOccs">The pharma occs.</param>
        /// <param name="isFull">The is Full.</param>
        /// <returns>The for Multi.</returns>
        private bool AddPharmaceuticalOccurences(List<PharmaceuticalOccurence> pharmaOccs, out bool isFull)
        {
            if (pharmaOccs == null)
            {
                throw new ArgumentNullException("pharmaOccs");
            }
            
            isFull = false;

            // reversed list 
            List<PharmaceuticalOccurence> pharmaList = new List<PharmaceuticalOccurence>(pharmaOccs.Count);
            // The copy is reversed here and walked from its end below, which visits the items in
            // their original order. Example: [A, B, C] is copied as [C, B, A], and i runs 2, 1, 0,
            // picking A, B, C; removing at i from the end keeps the remaining indices valid.
            for (int i = pharmaOccs.Count - 1; i >= 0; i--)
            {
                pharmaList.Add(pharmaOccs[i]);
            }

            for (int i = pharmaList.Count - 1; i >= 0; i--)
            {
                // Stops at the first occurrence that is refused or overflows; the earlier ones are
                // already removed from pharmaOccs, so the caller sees only what is left.
                if (!this.AddPharmaceuticalOccurence(pharmaList[i], out isFull) || isFull)
                {
                    return false;
                }

                // Fokus auf erstes leeres setzen
                for (int j = 0; j < this._MedicamentSelectionList.Count; j++)
                {
                    // Focus goes to the first empty box, or to the last box when no earlier box is
                    // empty.
                    if ((this._MedicamentSelectionList[j] != null && j == this._MedicamentSelectionList.Count -1)
                        || (this._MedicamentSelectionList[j] != null && this._MedicamentSelectionList[j].SelectedPharmaceuticalOccurence == null))
                    {
                        this._MedicamentSelectionList[j].CustomTextBoxSelection.Focus();
                        this._MedicamentSelectionList[j].CustomTextBoxSelection.Select(0, 0);
                        break;
                    }
                }

                // The placed occurrence is taken out of the caller's list; List.Remove drops the
                // first element equal to it.
                pharmaOccs.Remove(pharmaList[i]);
                pharmaList.RemoveAt(i);
            }

            return true;
        }

        /// <summary>Allows moving around the text boxes with the VALUE_UP / VALUE_DOWN</summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void MedicamentSelectionOnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode.Equals(Keys.Return) || e.KeyCode.Equals(Keys.Up) || e.KeyCode.Equals(Keys.Down))
            {
                // Return opens the search only when this panel's grandparent is a SubView;
                // otherwise the key is ignored.
                if (e.KeyCode == Keys.Return && (this.Parent == null || this.Parent.Parent == null || !(this.Parent.Parent is SubView)))
                {
                    return;
                }

                if ((e.KeyCode.Equals(Keys.Down) || e.KeyCode.Equals(Keys.Up)) && this._MedicamentSelectionList == null)
                {
                    return;
                }

                if (e.KeyCode == Keys.Return)
                {
                    // The search opens as a flyout, and the pressed box supplies the search text.
                    this.ShowMedicamentSearch(true, sender);
                    return;
                }

                lock (this._MedicamentSelectionList)
                {
                    MedicamentSelection currSelection = this._LastActiveSelectionTextBox;
                    // If no box is tracked yet, or the tracked box is no longer in the list, focus
                    // falls back to the first box instead of moving.
                    if (currSelection == null || !this._MedicamentSelectionList.Contains(currSelection))
                    {
                        if (this._MedicamentSelectionList.Count > 0 && this._MedicamentSelectionList[0] != null
                            && this._MedicamentSelectionList[0].CustomTextBoxSelection != null)
                        {
                            this._MedicamentSelectionList[0].CustomTextBoxSelection.Focus();
                        }

                        return;
                    }

                    int curTextControlIdx = this._MedicamentSelectionList.IndexOf(currSelection);
                    // Up and Down wrap around. Example: with three boxes, Up from index 0 goes to
                    // 2, and Down from index 2 goes to 0.
                    switch (e.KeyCode)
                    {
                        case Keys.Up:
                            curTextControlIdx--;
                            if (curTextControlIdx < 0)
                            {
                                curTextControlIdx = this._MedicamentSelectionList.Count - 1;
                            }

                            break;
                        case Keys.Down:
                            curTextControlIdx++;
                            if (curTextControlIdx >= this._MedicamentSelectionList.Count)
                            {
                                curTextControlIdx = 0;
                            }

                            break;
                    }

                    if (this._MedicamentSelectionList[curTextControlIdx] == null
                        || this._MedicamentSelectionList[curTextControlIdx].CustomTextBoxSelection == null)
                    {
                        return;
                    }

                    // Focus goes to the inner text box rather than the MedicamentSelection itself.
                    this._MedicamentSelectionList[curTextControlIdx].CustomTextBoxSelection.Focus();
                }
            }
        }

        /// <summary>Gibt einen Datenstring für visuelle Repräsentation der PharmaceuticalOccurence aus</summary>
        /// <param name="occurence">Occurence, von der ein Datenstring gebraucht wird.</param>
        /// <returns>The get pharmaceutical visualization string.</returns>
        private string GetPhamaceuticalVisualizationString(PharmaceuticalOccurence occurence)
        {
            // Null yields an empty string, which the search-text comparison in
            // ShowMedicamentSearch relies on.
            if (occurence == null)
            {
                return string.Empty;
            }

            // Produces "Name [central number]", the text a box shows for an occurrence it holds.
            return string.Format("{0} [{1}]", occurence.Parent.Name, occurence.PharmaceuticalCentralNumber);
        }
        #endregion

        #region IEnumerable<MedicamentSelection> Members

        /// <summary>The get enumerator.</summary>
        /// <returns>The System.Collections.Generic.IEnumerator`1[T -&gt; Dorrezo.Evlerio.Module.Forms.UI.MedicamentSelection].</returns>
        public IEnumerator<MedicamentSelection> GetEnumerator()
        {
            // The list is walked lazily, so rebuilding the boxes during enumeration makes the List
            // enumerator throw InvalidOperationException.
            foreach (MedicamentSelection current in this._MedicamentSelectionList)
            {
                yield return current;
            }
        }

        /// <summary>The this.</summary>
        /// <param name="index">The index.</param>
        /// <value>The this[ index ].</value>
        public MedicamentSelection this[int index]
        {
            get
            {
                // There is no setter; an index outside 0 to Count - 1 throws
                // ArgumentOutOfRangeException from the list.
                return this._MedicamentSelectionList[index];
            }
        }

        #endregion

        #region IEnumerable Members

        /// <summary>The get enumerator.</summary>
        /// <returns>The System.Collections.IEnumerator.</returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            // The non-generic enumerator just delegates to the generic one.
            return this.GetEnumerator();
        }

        /// <summary>
        /// Gets the number of MedicamentSelection controls in MedicamentSelectionList
        /// </summary>
        public int Count
        {
            get
            {
                // After each rebuild this equals SelectionBoxCount.
                return this._MedicamentSelectionList.Count;
            }
        }

        #endregion

        #region Private Fields

        /// <summary>
        /// Holds the follow-up prescription created when the boxes overflowed; it stays null until
        /// then and is reset once a result fits again.
        /// </summary>
        private Formular _SubsequentPrescriptions;

        #endregion

        #region Private Methods

        /// <summary>Handles the Thread-Invoke-Logic(access to form objects from another thread)</summary>
        /// <param name="state">The state.</param>
        private delegate void ShowMedicamentSearchAsync(object state);

        #endregion
    }
}
