/*
 * Shows a patient's CAVE notes, permanent diagnoses and continuous medication in three expandable
 * group boxes stacked vertically, and keeps their heights, the lock icon and a dirty flag in step.
 * The two box lists record which boxes are open. CAVEBox_ExpandedStateChanged and
 * CollapsibleCAVE_SizeChanged give each contracted box its own height and divide the rest among
 * the open ones. UpdateLock sets the lock picture and CAVE header colour from two inputs: whether
 * SensitiveBlock has text and whether its split panel is collapsed. IsDirty is recomputed on each
 * text change by comparing both editors with baselines taken by the text setters and on focus
 * entry. The host fills the lists through the Fill methods and receives checkbox and menu actions
 * as events, while deleting a medication calls IMedicationService directly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Infragistics.Win.FormattedLinkLabel;
using Dorrezo.Evlerio.Beo.Medication;
using Dorrezo.Evlerio.Module.Patient.Diagnoses;

namespace Dorrezo.Evlerio.Module.Patient
{
    /// <summary>
    /// Keeps the control out of the designer toolbox; it is still placed by code or by containing
    /// forms.
    /// </summary>
    [ToolboxItem(false)]
    public class CollapsibleCAVE : UserControl
    {
        /// <summary>
        /// Each of the three boxes is meant to sit in exactly one of these lists; the expanded ones
        /// share the height left over by the contracted ones.
        /// </summary>
        private List<UltraExpandableGroupBox> _ExpandedBoxes;
        /// <summary>
        /// Summed in both height handlers and subtracted from the control height before the open
        /// boxes are sized.
        /// </summary>
        private List<UltraExpandableGroupBox> _ContractedBoxes;
        /// <summary>
        /// Written only by UpdateLock: true when SensitiveBlock holds any text.
        /// </summary>
        private bool _SensitiveData;
        /// <summary>
        /// Baseline for IsDirty on CAVEBlock. It is set by the CaveText setter and again each time
        /// the editor gains focus.
        /// </summary>
        private string _FormerCaveContent = string.Empty;
        /// <summary>
        /// Baseline for IsDirty on SensitiveBlock, set by CaveTextSensitive and by
        /// SensitiveBlockEnter.
        /// </summary>
        private string _FormerSensitiveContent = string.Empty;

        private bool _akrAktivforThisCostCenter = false;

        public CollapsibleCAVE()
        {
            _ExpandedBoxes = new List<UltraExpandableGroupBox>();
            _ContractedBoxes = new List<UltraExpandableGroupBox>();
            InitializeComponent();
            // The starting split puts CAVEBox in the open list and the other two in the contracted
            // list, matching the states that InitializeHeight then applies.
            _ExpandedBoxes.Add(CAVEBox);
            _ContractedBoxes.Add(DiagnosenBox);
            _ContractedBoxes.Add(MedikationBox);
            // Handlers are attached before InitializeHeight, so any ExpandedStateChanged raised
            // there already runs the height redistribution.
            RegisterHandlers();
            _SensitiveData = false;
            InitializeHeight();
            // Reset after setup so construction never counts as an edit.
            IsDirty = false;

            // Both the medication header box and its list report KeyDown here, so RerouteTabKey
            // can tell from the sender which one had focus.
            MedikationBox.KeyDown += RerouteTabKey;
            ContMedicationView.KeyDown += RerouteTabKey;
        }

        public void ToggleAKRAktiv(bool AKRAktiv)
        {
            _akrAktivforThisCostCenter = AKRAktiv;
        }

        /// <summary>
        /// Behandelt TAB im UltraExpandableGroupBoxWithTabs
        /// </summary>
        private void RerouteTabKey(object sender, KeyEventArgs e)
        {
            // 9 is the key code of Tab.
            if (e.KeyValue == 9)
            {
                // Outside a PatientTaskPaneView this is null and the handler does nothing, leaving
                // Tab to the default handling.
                Control parentPane = GetTaskPane(this);
                if (parentPane != null)
                {
                    // Tab on the medication header with the box open moves focus into the list;
                    // anywhere else Tab leaves this control for the first control of the task
                    // pane.
                    if (sender is UltraExpandableGroupBoxWithTabs && MedikationBox.Expanded)
                    {
                        ActiveControl = ContMedicationView;
                    }
                    else
                    {
                        //Combo und TextEditoren sind hier nicht beachtet. Wird ausgelöst, wenn letzter Tab tatsächlich weiter springt.
                        ((PatientTaskPaneView)parentPane).ActivateFirstControl();
                    }
                }
            }
        }

        /// <summary>
        /// Walks up the parent chain until a PatientTaskPaneView is found; returns null when the
        /// control is not hosted in one.
        /// </summary>
        private System.Windows.Forms.Control GetTaskPane(System.Windows.Forms.Control currentControl)
        {
            // The recursion climbs one parent per call and stops at a control with no parent, so
            // its depth equals the nesting depth.
            if (currentControl.Parent == null) return null;
            else
            {
                // The nearest matching ancestor wins; an outer PatientTaskPaneView above it is
                // never reached.
                if (currentControl.Parent is PatientTaskPaneView)
                    return currentControl.Parent;
                else
                    return GetTaskPane(currentControl.Parent);
            }
        }

        /// <summary>
        /// Liste der PermanetDiagnosis befüllen.
        /// </summary>
        /// <param name="perDias"></param>
        public void FillPermanentDiagnosis(ICollection<PermanentDiagnosis> perDias)
        {
            // Cleared first so a repeated call replaces the list instead of appending.
            DauerdiagnosenView.Items.Clear();
            // A null collection throws at the foreach; an empty one leaves the list empty and
            // resets the header colour below.
            foreach (PermanentDiagnosis perDia in perDias)
            {
                ListViewItem tmpItem = null;

                // First column joins FK6001 and the display text of FK3674 with a comma, e.g. "A"
                // and "B" give "A,B".
                tmpItem = new ListViewItem(perDia.CustomDiagnosis.FK6001
                + "," + Dorrezo.Evlerio.Beo.Common.ContainerTools.GetDisplayText(perDia.FK3674));
                // The Tag carries the diagnosis object that ItemChecked reports.
                tmpItem.Tag = perDia;

                // A non-empty CustomText is shown instead of FK6100.
                if (String.IsNullOrEmpty(perDia.CustomDiagnosis.CustomText))                        
                    tmpItem.SubItems.Add(perDia.CustomDiagnosis.FK6100);
                else                        
                    tmpItem.SubItems.Add(perDia.CustomDiagnosis.CustomText);

                // When DiagnoseIstAbgelaufen is set the row is drawn red.
                if (perDia.DiagnoseIstAbgelaufen)
                {
                    tmpItem.ForeColor = Color.Red;
                }

                if (perDia.IsPermanentlyAccountable)
                {
                    // Index 0 is the only image in ilSmallImages; -1 shows no icon.
                    tmpItem.ImageIndex = 0;
                    // These tooltips are visible because ShowItemToolTips is switched on for this
                    // list in InitializeComponent.
                    tmpItem.ToolTipText = "Diagnose ist dauerhaft behandlungsrelevant";
                }
                else
                {
                    tmpItem.ImageIndex = -1;
                    tmpItem.ToolTipText = "Anamnestische Diagnose";
                }                    

                DauerdiagnosenView.Items.Add(tmpItem);
            }

            // Farbtoene
            if (DauerdiagnosenView.Items.Count > 0)
            {
                // Any row, expired or not, turns the header red; an empty list restores the
                // default colour.
                DiagnosenBox.HeaderAppearance.ForeColor = Color.Red;
                DiagnosenBox.HeaderHotTrackingAppearance.ForeColor = Color.Red; ;
            }
            else
            {
                DiagnosenBox.HeaderAppearance.ResetForeColor();
                DiagnosenBox.HeaderHotTrackingAppearance.ResetForeColor();
            }
        }

        /// <summary>
        /// Liste der ContinousMedication befüllen.
        /// </summary>
        /// <param name="conMed"></param>
        public void FillContinuousMedication(ICollection<ContinuousMedication> conMed)
        {
            ContMedicationView.Items.Clear();
            // As with the diagnoses, a null collection throws here and an empty one clears the
            // list and resets the header colour.
            foreach (ContinuousMedication cmed in conMed)
            {
                // A row stored without the drug's data (PharmaceuticalData) has no occurrence to
                // name; as in 039's list of continuous medication it is not shown.
                if (cmed.PharmaceuticalOccurence == null)
                    continue;
                // Column order follows colName, colPzn in the designer.
                ListViewItem tmpItem = new ListViewItem(new string[] { cmed.PharmaceuticalOccurence.ShortName, cmed.PharmaceuticalCentralNumber});
                // The Tag carries the object used by the delete menu.
                tmpItem.Tag = cmed;
                // Skipped rows do not count toward the header colouring below, so a list made only
                // of skipped entries leaves the header uncoloured.
                ContMedicationView.Items.Add(tmpItem);
            }

            // Farbtoene
            if (ContMedicationView.Items.Count > 0)
            {
                MedikationBox.HeaderAppearance.ForeColor = Color.Red;
                MedikationBox.HeaderHotTrackingAppearance.ForeColor = Color.Red; ;
            }
            else
            {
                MedikationBox.HeaderAppearance.ResetForeColor();
                MedikationBox.HeaderHotTrackingAppearance.ResetForeColor();
            }
        }       

        /// <summary>
        /// Schaltet die Checkboxen in der Permanentdiagnosenliste ein/aus
        /// </summary>
        /// <param name="CheckboxesVisible"></param>
        public void ToggleDDCheckboxes(bool CheckboxesVisible)
        {
            // Only the display changes here. If checkboxes are turned off while DiagnosenBox is
            // open, the ItemChecked handler stays attached until that box is collapsed.
            DauerdiagnosenView.CheckBoxes = CheckboxesVisible;
        }

        private void InitializeHeight()
        {
            // Start height is fixed at 270; the CAVE box gets what the two collapsed boxes leave,
            // e.g. 270 - 25 - 25 = 220.
            Height = 270;
            DiagnosenBox.Expanded = false;
            MedikationBox.Expanded = false;
            // The two boxes are collapsed first, so their header heights, not their ExpandedSize,
            // are what gets subtracted.
            CAVEBox.Height = Height - DiagnosenBox.Height - MedikationBox.Height;
            CAVEBox.Expanded = true;
        }

        private void RegisterHandlers()
        {
            // All three boxes share one handler, which uses the sender to find the box that
            // changed.
            CAVEBox.ExpandedStateChanged += CAVEBox_ExpandedStateChanged;
            DiagnosenBox.ExpandedStateChanged += CAVEBox_ExpandedStateChanged;
            MedikationBox.ExpandedStateChanged += CAVEBox_ExpandedStateChanged;

            // Leaving the sensitive block recomputes the lock colour from its content.
            SensitiveBlock.Leave += SensitiveBlock_Leave;
        }

        private void SensitiveBlock_Leave(object sender, System.EventArgs e)
        {
            UpdateLock(); // prüfen, ob Inhalt vohanden ist.
        }

        /// <summary>
        /// While true, any TextChanged handler sets IsDirty to false, because its expression starts
        /// with !_IsInit; it does not leave the old value in place.
        /// </summary>
        private bool _IsInit = false;        

        /// <summary>
        /// The lock picture shows whether the sensitive panel is collapsed (closed) or shown
        /// (open); red picture and red header mean the sensitive block has text.
        /// </summary>
        private void ChangeLock(LockState state)
        {
            // The four states combine two facts: whether the sensitive panel is hidden (locked) or
            // shown (open), and whether it has text.
            switch (state)
            {
                case LockState.OpenFree:
                    LockImage.Image = StringResources.SR.open_blue_16;
                    CAVEBox.HeaderAppearance.ResetForeColor();
                    CAVEBox.HeaderHotTrackingAppearance.ResetForeColor();
                    break;
                case LockState.OpenSensitive:
                    LockImage.Image = StringResources.SR.open_red_16;
                    CAVEBox.HeaderAppearance.ForeColor = Color.Red;
                    CAVEBox.HeaderHotTrackingAppearance.ForeColor = Color.Red;
                    break;
                case LockState.LockedFree:
                    LockImage.Image = StringResources.SR.closed_blue_16;
                    CAVEBox.HeaderAppearance.ResetForeColor();
                    CAVEBox.HeaderHotTrackingAppearance.ResetForeColor();
                    break;
                case LockState.LockedSensitive:
                    LockImage.Image = StringResources.SR.closed_red_16;
                    CAVEBox.HeaderAppearance.ForeColor = Color.Red;
                    CAVEBox.HeaderHotTrackingAppearance.ForeColor = Color.Red;
                    break;
                // No other LockState value changes the picture or the header.
                default:
                    break;
            }
        }        

        /// <summary>
        /// Die verschiedenen Bereiche werden an die Situation angepasst (wer 
        /// aufgeklappt ist soll mehr Platz einnehmen als die anderen).
        /// </summary>
        private void CAVEBox_ExpandedStateChanged(object sender, EventArgs e)
        {
            //Suspend Layout
            this.SuspendLayout();
            // While _IsInit is set, the TextChanged handlers never mark IsDirty.
            _IsInit = true;

            // The handler is attached only to the three group boxes, so the cast yields one of
            // them.
            UltraExpandableGroupBox clicked = sender as UltraExpandableGroupBox;
            //If contracted
            if (!clicked.Expanded)
            {
                // Matches by the designer name, so renaming DiagnosenBox in the designer changes
                // this behaviour.
                if (clicked.Name == "DiagnosenBox")
                {
                    // While the diagnosis box is collapsed, checkbox changes are not reported; the
                    // handler is attached again on expand when checkboxes are shown.
                    DauerdiagnosenView.ItemChecked -= DauerdiagnosenView_ItemChecked;
                }

                int sumHeight = 0;
                // The Contains checks keep a box from appearing twice in a list when the collapse
                // is reported more than once.
                if (!_ContractedBoxes.Contains(clicked))
                    _ContractedBoxes.Add(clicked);
                if (_ExpandedBoxes.Contains(clicked))
                    _ExpandedBoxes.Remove(clicked);
                // The just-collapsed box is now in this list, so its new header height is included
                // in the sum.
                foreach (UltraExpandableGroupBox box in _ContractedBoxes)
                {
                    sumHeight += box.Height;
                }
                // Contracted boxes keep their own height and the open ones share the rest; with
                // Height 270 and two contracted boxes of 25, one open box gets 220.
                int differenceHeight = Height - sumHeight;
                //Falls welche aufgeklappt sind.
                if (_ExpandedBoxes.Count > 0)
                {
                    // Remainder pixels are dropped by the integer division; 221 px shared by two
                    // open boxes gives 110 each.
                    decimal ergebnis = differenceHeight / _ExpandedBoxes.Count;
                    int intValue = Convert.ToInt32(ergebnis);
                    foreach (UltraExpandableGroupBox box in _ExpandedBoxes)
                    {
                        // Only the open boxes are resized; contracted boxes keep whatever height
                        // they have.
                        box.Height = intValue;
                    }
                }
            }
            //if expanded
            else
            {
                // The box that just opened is no longer in the contracted list, so its height is
                // not subtracted and it shares the remainder with the other open boxes.
                int sumHeight = 0;
                _ContractedBoxes.Remove(clicked);
                _ExpandedBoxes.Add(clicked);
                foreach (UltraExpandableGroupBox box in _ContractedBoxes)
                {
                    sumHeight += box.Height;
                }
                int differenceHeight = Height - sumHeight;
                // With all three boxes open and less than 300 px left, the space is split 40/30/30
                // instead of evenly; for 250 px that gives CAVEBox 100 and the other two 75 each.
                if ((_ExpandedBoxes.Count == 3) && (differenceHeight < 300)) //Fixes a Minor issue
                {
                    CAVEBox.Height = (int)(differenceHeight * 0.4);
                    // The casts truncate, so the three heights can total slightly less than
                    // differenceHeight; for 251 px they give 100, 75 and 75, which adds up to 250.
                    int otherHeight = (int)(differenceHeight * 0.3);
                    MedikationBox.Height = otherHeight;
                    DiagnosenBox.Height = otherHeight;
                }
                else
                {
                    // This is integer division: 221 px for two open boxes gives 110 each, and 240
                    // px for a single box gives that box all 240.
                    int AveragedHeight = differenceHeight / _ExpandedBoxes.Count;
                    foreach (UltraExpandableGroupBox box in _ExpandedBoxes)
                    {
                        box.Height = AveragedHeight;
                    }
                }

                // Reporting of checkbox changes starts only on expand with checkboxes shown;
                // ToggleDDCheckboxes alone does not attach it.
                if (clicked.Name == "DiagnosenBox")
                {
                    if (DauerdiagnosenView.CheckBoxes)
                    {
                        // Checkbox changes are reported only if the list shows checkboxes at the
                        // moment DiagnosenBox opens.
                        DauerdiagnosenView.ItemChecked += DauerdiagnosenView_ItemChecked;
                    }
                }
            }
            //Resume Layout
            this.ResumeLayout();
            _IsInit = false;
        }

        /// <summary>
        /// Each click flips the sensitive panel between hidden and shown, so two clicks return it
        /// to the starting state.
        /// </summary>
        private void LockImage_Click(object sender, EventArgs e)
        {
            // Toggles the sensitive panel, then redraws the lock for the new state.
            splitContainer1.Panel2Collapsed = ! splitContainer1.Panel2Collapsed;
            UpdateLock();
        }

        private void UpdateLock()
        {
            // Any text, even only spaces, counts as sensitive data.
            if (SensitiveBlock.Text.Length > 0)
            {
                _SensitiveData = true;
            }
            else
            {
                _SensitiveData = false;
            }
            //Fixes Minor Issue. No lock if neither sensitive Data nor sensitive block is visible. 
            bool ExpandState = splitContainer1.Panel2Collapsed;
            // The four branches cover every combination of the two flags, so exactly one
            // ChangeLock call runs.
            if (ExpandState && _SensitiveData)
            {
                ChangeLock(LockState.LockedSensitive);
            }
            else if (ExpandState && !_SensitiveData) 
            {
                ChangeLock(LockState.LockedFree);
            }
            else if (!ExpandState && _SensitiveData)
            {
                ChangeLock(LockState.OpenSensitive);

            }
            else if (!ExpandState && !_SensitiveData)
            {
                ChangeLock(LockState.OpenFree);
            }         
        }

        #region Content Properties

        /// <summary>
        /// Editor unterdrückt die Änderung der Werte.
        /// </summary>
        public bool ReadOnly
        {
            set
            {
                // This is write-only and affects only the two text editors; the diagnosis and
                // medication lists are left as they are.
                CAVEBlock.ReadOnly = value;
                SensitiveBlock.ReadOnly = value;
            }
        }

        public string CaveText
        {
            get
            {
                return CAVEBlock.Text;
            }
            set
            {
                // Setting text from outside is not a user edit: _IsInit keeps IsDirty unchanged,
                // and the stored former content makes later edits compare against the loaded
                // value.
                _IsInit = true;
                // If this assignment raises TextChanged, the handler runs while _IsInit is true
                // and sets IsDirty to false.
                CAVEBlock.Text = value;
                _FormerCaveContent = value;
                _IsInit = false;
            }
        }

        public string CaveTextSensitive
        {
            get
            {
                return SensitiveBlock.Text;
            }
            set
            {
                _IsInit = true;
                // Loading text into the sensitive block does not open its panel; the lock only
                // changes colour.
                SensitiveBlock.Text = value;
                _FormerSensitiveContent = value;
                // The lock is updated on load so the icon reflects the loaded content at once.
                UpdateLock();
                _IsInit = false;
            }
        }

        /// <summary>
        /// This is write-only: true shows the resource text in the red pregnancy label, and false
        /// clears the label.
        /// </summary>
        public bool Pregnancy
        {
            set
            {
                if (value)
                    txtPregnancy.Text = StringResources.SR.CAVE_Pregnancy;
                else
                    txtPregnancy.Text = string.Empty;
            }
        }

        /// <summary>
        /// This is write-only; null clears the label.
        /// </summary>
        public DateTime? DayOfDelivery
        {
            set
            {
                // The date is appended in the current culture's short date format.
                if (value.HasValue)
                    txtDayOfDelivery.Text = StringResources.SR.PatientTaskPaneView_DayOfDelivery +
                        value.Value.ToShortDateString();
                else
                    txtDayOfDelivery.Text = string.Empty;
            }
        }

        /// <summary>
        /// Gibt an, ob der Inhalt der CAVE geändert wurde.
        /// </summary>
        public bool IsDirty
        {
            // A plain auto-property that the host can read or reset. The constructor sets it to
            // false, and it is recomputed on every text change in either editor.
            get;
            set;
        }

        #endregion
       
        #region Size and visibility Handlers

        /// <summary>
        /// Width is copied to all three boxes and the open boxes share the height not used by the
        /// contracted ones; the null checks cover the designer.
        /// </summary>
        private void CollapsibleCAVE_SizeChanged(object sender, EventArgs e)
        {
            // Verhindern eines Designer Exceptions
            int sumHeight = 0;
            if (_ContractedBoxes != null)
            {
                foreach (UltraExpandableGroupBox box in _ContractedBoxes)
                {
                    sumHeight += box.Height;
                }
            }
            // For example, a control 300 px high with two contracted boxes of 25 px leaves 250 px
            // for the single open box.
            int differenceHeight = Height - sumHeight;

            if (_ExpandedBoxes != null) // Auch der 2.
            {
                if (_ExpandedBoxes.Count > 0)
                {
                    // As in the expand branch, the division is integer and any leftover pixels
                    // remain unused at the bottom.
                    int AveragedHeight = differenceHeight / _ExpandedBoxes.Count;
                    foreach (UltraExpandableGroupBox box in _ExpandedBoxes)
                    {
                        box.Height = AveragedHeight;
                    }
                }
            }
            // The width is copied onto all three boxes, whether they are open or not.
            DiagnosenBox.Width = Width;
            MedikationBox.Width = DiagnosenBox.Width;
            CAVEBox.Width = DiagnosenBox.Width;
        }

        /// <summary>
        /// Setzt den Lock und das Aufklappen des Sensitive Block zurück, sobald das Control dargestellt wird.
        /// </summary>
        private void CollapsibleCAVE_VisibleChanged(object sender, EventArgs e)
        {
            // Each time the control becomes visible the sensitive panel is hidden again.
            if (this.Visible)
            {
                // The panel is collapsed only if it is open, which avoids setting the property
                // when nothing would change.
                if (!splitContainer1.Panel2Collapsed) splitContainer1.Panel2Collapsed = true;
                // The lock is redrawn even when the panel was already collapsed, so the icon
                // matches the current content.
                UpdateLock();
            }
        }
        #endregion

        private void CAVEBox_ExpandedStateChanging(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // ExpandedStateChanging fires before the change, so a collapsed CAVEBox is about to
            // open; the sensitive panel is collapsed first so the box always opens locked.
            if (!CAVEBox.Expanded)
            {
                // Collapsing the panel here hides the sensitive text before the CAVE box content
                // becomes visible again.
                splitContainer1.Panel2Collapsed = true;
                UpdateLock();
            }
        }

        private void CAVEBlockEnter(object sender, EventArgs e)
        {
            // IsDirty compares against the text at focus entry, so typing back to that text clears
            // IsDirty again.
            _FormerCaveContent = CaveText;
        }

        private void SensitiveBlockEnter(object sender, EventArgs e)
        {
            // Same baseline capture as CAVEBlockEnter, here for the sensitive editor.
            _FormerSensitiveContent = CaveTextSensitive;
        }

        private void CAVEBlockTextChanged(object sender, EventArgs e)
        {
            // Both editors are compared, so reverting CAVEBlock leaves IsDirty true as long as
            // SensitiveBlock still differs from its baseline.
            IsDirty = !_IsInit && (CaveText != _FormerCaveContent || CaveTextSensitive != _FormerSensitiveContent);
        }

        private void SensitiveBlockTextChanged(object sender, EventArgs e)
        {
            // This is the same expression as in CAVEBlockTextChanged, so either editor's event
            // gives the same result for the same texts.
            IsDirty = !_IsInit && (CaveText != _FormerCaveContent || CaveTextSensitive != _FormerSensitiveContent);
            // The lock follows every keystroke, so its colour changes as soon as the block becomes
            // empty or non-empty.
            UpdateLock();
        }


        #region DiagnosenAccountability Changed Event und -Handler

        /// <summary>
        /// Raised from DauerdiagnosenView_ItemChecked, which is attached only while DiagnosenBox is
        /// open with checkboxes shown.
        /// </summary>
        public event EventHandler<AccountabilityChangedEventArgs> PermanentDiagnosisAccountabilityChanged;

        /// <summary>
        /// Handler verarbeitet Änderungen der Behandlungsrelevanz beim Ankreuzen von Diagnosen.
        /// Wird ausgelöst durch DauerdiagnosenView.ItemChecked
        /// </summary>
        private void DauerdiagnosenView_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Wenn ItemChecked mit l=false bei Geschwindigkeit am PC während
            // des Ladevorgangs (paar hundert Items) auftritt, bleibt das ContextMenu 
            // am Ende bestehen.
            // Daher Abfrage falls es Handle ist & es sichtbar ist.
            if (DauerdiagnosenView.IsHandleCreated && DauerdiagnosenView.Visible)
            {
                // Rows whose Tag is no PermanentDiagnosis are ignored.
                PermanentDiagnosis pDias = e.Item.Tag as PermanentDiagnosis;
                if (pDias != null)
                {
                    if (PermanentDiagnosisAccountabilityChanged != null)
                    {
                        // A new args object is built for each change, carrying the diagnosis from
                        // the row's Tag.
                        AccountabilityChangedEventArgs args = new AccountabilityChangedEventArgs();
                        args.PermDiagnosis = pDias;
                        // This list holds only permanent diagnoses, so no SchDiagnosis is sent.
                        args.SchDiagnosis = null;
                        // The new checked state is sent as IsAccountable.
                        args.IsAccountable = e.Item.Checked;
                        // The list view is passed on as the sender.
                        PermanentDiagnosisAccountabilityChanged.Invoke(sender, args);
                    }
                }
            }
        }

        /// <summary>
        /// Raised both from the context menu item and from a double-click on the diagnosis list;
        /// the original sender and EventArgs are passed through.
        /// </summary>
        public event EventHandler<EventArgs> DemandDiagnosesAccountabilityDialogue;

        private void DauerdiagnosenView_MouseUp(object sender, MouseEventArgs e)
        {
            // The context menu and the double-click dialog are offered only inside a
            // PatientTaskPaneView.
            if (mayShowDiagnosesAccountabilityDialogue)
            {
                if (e.Button == MouseButtons.Right)
                {
                    // contextMenuDiagnosen is not assigned as the list's ContextMenuStrip in
                    // InitializeComponent, so this call is what opens it, at the mouse position
                    // relative to the list.
                    contextMenuDiagnosen.Show(DauerdiagnosenView, e.X, e.Y);
                }
            }
        }

        private void abrechnungsrelevanzToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (DemandDiagnosesAccountabilityDialogue != null)
            {
                // The sender here is the menu item, while the double-click path passes the list
                // view.
                DemandDiagnosesAccountabilityDialogue.Invoke(sender, e);
            }
        }

        private void DauerdiagnosenView_DoubleClick(object sender, EventArgs e)
        {
            if (mayShowDiagnosesAccountabilityDialogue)
            {
                if (DemandDiagnosesAccountabilityDialogue != null)
                {
                    // The sender here is the list view itself.
                    DemandDiagnosesAccountabilityDialogue.Invoke(sender, e);
                }
            }
        }

        /// <summary>
        /// True only when an ancestor is a PatientTaskPaneView; the chain is walked on every read.
        /// </summary>
        private bool mayShowDiagnosesAccountabilityDialogue
        {
            get
            {
                // The ancestor chain is searched again on every access, so reparenting the control
                // changes the result at once.
                Control taskPane = GetTaskPane(this);
                if (taskPane == null) return false;
                else
                    return true;
            }
        }
        #endregion

        #region Dialog zum Blockieren der Dauerdiagnosenübernahme

        /// <summary>
        /// Raised only from the second entry of contextMenuDiagnosen, which is itself opened only
        /// inside a PatientTaskPaneView.
        /// </summary>
        public event EventHandler<EventArgs> DemandPermanentlyBlockActivationDialogue;

        private void übernahmeVonDauerdiagnosenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (DemandPermanentlyBlockActivationDialogue != null)
            {
                // The menu item is passed as the sender.
                DemandPermanentlyBlockActivationDialogue.Invoke(sender, e);
            }
        }
        #endregion

        #region DauerMedikation

        /// <summary>
        /// Beschreibt, was beim Klicken mit der rechte Maustaste auf der ListView der kontinuierlichen Medikation passieren soll.
        /// </summary>
        private void ContMedicationView_MouseUp(object sender, MouseEventArgs e)
        {
            // The menu opens only when a row is selected.
            if (e.Button == MouseButtons.Right && ContMedicationView.SelectedItems.Count > 0)
            {
                // contextMenuMedication is also assigned as this list's ContextMenuStrip in
                // InitializeComponent.
                contextMenuMedication.Show(ContMedicationView, e.X, e.Y);
            }
        }

        /// <summary>
        /// Löscht ein vorher ausgewähltes Item aus der Liste der Dauermedikation.
        /// </summary>
        private void MnuDeleteContinuousMedication_Click(object sender, EventArgs e)
        {
            if (ContMedicationView.SelectedItems.Count > 0)
            {
                // MultiSelect is off, so index 0 is the only selected item.
                ListViewItem tmpItem = ContMedicationView.SelectedItems[0];
                // Rows whose Tag is not a ContinuousMedication are left alone without a prompt.
                ContinuousMedication tmpMedicine = tmpItem.Tag as ContinuousMedication;
                Int32 tmpIndex = tmpItem.Index;
                if (tmpMedicine != null)
                {
                    long? conMedicationID = tmpMedicine.ContinuousMedicationID;
                    // Entries without a ContinuousMedicationID are skipped without a prompt.
                    if (conMedicationID.HasValue)
                    {
                        // The question is asked for each deletion; answering No leaves both the
                        // service data and the list untouched.
                        DialogResult result = MessageBox.Show("Möchten Sie dieses Dauermedikament wirklich aus der Liste entfernen?",
                                                              "Bestätigung erforderlich",
                                                              MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                        if (result == DialogResult.Yes)
                        {
                            // The service is looked up on each confirmed deletion, not held in a
                            // field.
                            Dorrezo.Evlerio.Client.Services.IMedicationService tmpService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IMedicationService>();

                            // This method removes no row from ContMedicationView; the list changes
                            // only when FillContinuousMedication runs again.
                            tmpService.DeleteContinousMedication(conMedicationID.Value);
                        }
                    }
                }
            }
        }

        #endregion

        #region Component Designer generated code

        private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox1;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel3;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel5;
        /// <summary>
        /// The layout manager arranges the control's children vertically with no gaps and no
        /// wrapping. This stacking is why changing a box's height moves the boxes below it.
        /// </summary>
        private Infragistics.Win.Misc.UltraFlowLayoutManager FlowLayoutManager;
        private Infragistics.Win.Misc.UltraExpandableGroupBox CAVEBox;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel7;
        private Infragistics.Win.Misc.UltraExpandableGroupBox DiagnosenBox;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel6;
        /// <summary>
        /// Its type is the one RerouteTabKey checks for in order to recognise Tab pressed on the
        /// medication header.
        /// </summary>
        private UltraExpandableGroupBoxWithTabs MedikationBox;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel DauerMedBox;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel4;
        /// <summary>
        /// Panel1 holds CAVEBlock, the pregnancy labels and LockImage; Panel2 holds SensitiveBlock.
        /// Panel2Collapsed is the "locked" state read by UpdateLock.
        /// </summary>
        private System.Windows.Forms.SplitContainer splitContainer1;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor CAVEBlock;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor SensitiveBlock;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox LockImage;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource2;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource3;
        private System.Windows.Forms.Label txtPregnancy;
        private System.Windows.Forms.Label txtDayOfDelivery;
        /// <summary>
        /// Rows carry a PermanentDiagnosis in their Tag, filled by FillPermanentDiagnosis.
        /// </summary>
        private Dorrezo.Evlerio.Client.UI.SortedListView DauerdiagnosenView;
        private System.Windows.Forms.ColumnHeader colIcd;
        private System.Windows.Forms.ColumnHeader colText;
        /// <summary>
        /// Rows carry a ContinuousMedication in their Tag, filled by FillContinuousMedication.
        /// </summary>
        private Dorrezo.Evlerio.Client.UI.SortedListView ContMedicationView;
        private System.Windows.Forms.ColumnHeader colPzn;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ContextMenuStrip contextMenuDiagnosen;
        private System.Windows.Forms.ToolStripMenuItem abrechnungsrelevanzToolStripMenuItem;
        private System.Windows.Forms.ImageList ilSmallImages;
        private System.Windows.Forms.ToolStripMenuItem übernahmeVonDauerdiagnosenToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuMedication;
        private System.Windows.Forms.ToolStripMenuItem mnuDeleteContinuousMedication;

        /// <summary>
        /// Holds the components created with this container, such as the layout manager, the image
        /// list, the context menus and the data sources, so that Dispose can release them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The components are disposed only on an explicit Dispose, not on finalization; the base
        /// class then disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides layout, this attaches the handlers for SizeChanged, VisibleChanged,
        /// CAVEBox.ExpandedStateChanging, the editors' TextChanged and Enter events, the list mouse
        /// events and the menu clicks. ExpandedStateChanged and SensitiveBlock.Leave are attached
        /// afterwards in RegisterHandlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CollapsibleCAVE));
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Medikament");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Data");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Data2");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Diagnose");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Data");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Data2");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ID");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn8 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("C2");
            this.ultraExpandableGroupBox1 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.ultraExpandableGroupBoxPanel3 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.ultraExpandableGroupBoxPanel5 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.FlowLayoutManager = new Infragistics.Win.Misc.UltraFlowLayoutManager(this.components);
            this.MedikationBox = new UltraExpandableGroupBoxWithTabs();
            this.DauerMedBox = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.ContMedicationView = new Dorrezo.Evlerio.Client.UI.SortedListView();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colPzn = new System.Windows.Forms.ColumnHeader();
            this.contextMenuMedication = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuDeleteContinuousMedication = new System.Windows.Forms.ToolStripMenuItem();
            this.ultraDataSource3 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.ultraExpandableGroupBoxPanel4 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.DiagnosenBox = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel6 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.DauerdiagnosenView = new Dorrezo.Evlerio.Client.UI.SortedListView();
            this.colIcd = new System.Windows.Forms.ColumnHeader();
            this.colText = new System.Windows.Forms.ColumnHeader();
            this.ilSmallImages = new System.Windows.Forms.ImageList(this.components);
            this.contextMenuDiagnosen = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.abrechnungsrelevanzToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.übernahmeVonDauerdiagnosenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ultraDataSource2 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.CAVEBox = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel7 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.txtDayOfDelivery = new System.Windows.Forms.Label();
            this.txtPregnancy = new System.Windows.Forms.Label();
            this.LockImage = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.CAVEBlock = new Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor();
            this.SensitiveBlock = new Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor();
            this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox1)).BeginInit();
            this.ultraExpandableGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FlowLayoutManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MedikationBox)).BeginInit();
            this.MedikationBox.SuspendLayout();
            this.DauerMedBox.SuspendLayout();
            this.contextMenuMedication.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DiagnosenBox)).BeginInit();
            this.DiagnosenBox.SuspendLayout();
            this.ultraExpandableGroupBoxPanel6.SuspendLayout();
            this.contextMenuDiagnosen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CAVEBox)).BeginInit();
            this.CAVEBox.SuspendLayout();
            this.ultraExpandableGroupBoxPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraExpandableGroupBox1
            // 
            this.ultraExpandableGroupBox1.Controls.Add(this.ultraExpandableGroupBoxPanel1);
            this.ultraExpandableGroupBox1.ExpandedSize = new System.Drawing.Size(0, 0);
            resources.ApplyResources(this.ultraExpandableGroupBox1, "ultraExpandableGroupBox1");
            this.ultraExpandableGroupBox1.Name = "ultraExpandableGroupBox1";
            // 
            // ultraExpandableGroupBoxPanel1
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel1, "ultraExpandableGroupBoxPanel1");
            this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
            // 
            // ultraExpandableGroupBoxPanel3
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel3, "ultraExpandableGroupBoxPanel3");
            this.ultraExpandableGroupBoxPanel3.Name = "ultraExpandableGroupBoxPanel3";
            // 
            // ultraExpandableGroupBoxPanel5
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel5, "ultraExpandableGroupBoxPanel5");
            this.ultraExpandableGroupBoxPanel5.Name = "ultraExpandableGroupBoxPanel5";
            // 
            // FlowLayoutManager
            // 
            this.FlowLayoutManager.ContainerControl = this;
            this.FlowLayoutManager.HorizontalAlignment = Infragistics.Win.Layout.DefaultableFlowLayoutAlignment.Near;
            this.FlowLayoutManager.HorizontalGap = 0;
            this.FlowLayoutManager.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.FlowLayoutManager.VerticalAlignment = Infragistics.Win.Layout.DefaultableFlowLayoutAlignment.Near;
            this.FlowLayoutManager.VerticalGap = 0;
            this.FlowLayoutManager.WrapItems = false;
            // 
            // MedikationBox
            // 
            resources.ApplyResources(this.MedikationBox, "MedikationBox");
            this.MedikationBox.Controls.Add(this.DauerMedBox);
            this.MedikationBox.ExpandedSize = new System.Drawing.Size(236, 123);
            this.MedikationBox.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.Near;
            this.MedikationBox.Name = "MedikationBox";
            this.MedikationBox.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // DauerMedBox
            // 
            this.DauerMedBox.Controls.Add(this.ContMedicationView);
            resources.ApplyResources(this.DauerMedBox, "DauerMedBox");
            this.DauerMedBox.Name = "DauerMedBox";
            // 
            // ContMedicationView
            // 
            this.ContMedicationView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName,
            this.colPzn});
            this.ContMedicationView.ContextMenuStrip = this.contextMenuMedication;
            resources.ApplyResources(this.ContMedicationView, "ContMedicationView");
            this.ContMedicationView.FullRowSelect = true;
            this.ContMedicationView.GridLines = true;
            this.ContMedicationView.HideSelection = false;
            this.ContMedicationView.MultiSelect = false;
            this.ContMedicationView.Name = "ContMedicationView";
            this.ContMedicationView.TooltipEnabled = false;
            this.ContMedicationView.UseCompatibleStateImageBehavior = false;
            this.ContMedicationView.View = System.Windows.Forms.View.Details;
            this.ContMedicationView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ContMedicationView_MouseUp);
            // 
            // colName
            // 
            resources.ApplyResources(this.colName, "colName");
            // 
            // colPzn
            // 
            resources.ApplyResources(this.colPzn, "colPzn");
            // 
            // contextMenuMedication
            // 
            this.contextMenuMedication.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuDeleteContinuousMedication});
            this.contextMenuMedication.Name = "contextMenuMedication";
            resources.ApplyResources(this.contextMenuMedication, "contextMenuMedication");
            // 
            // mnuDeleteContinuousMedication
            // 
            this.mnuDeleteContinuousMedication.Name = "mnuDeleteContinuousMedication";
            resources.ApplyResources(this.mnuDeleteContinuousMedication, "mnuDeleteContinuousMedication");
            this.mnuDeleteContinuousMedication.Click += new System.EventHandler(this.MnuDeleteContinuousMedication_Click);
            // 
            // ultraDataSource3
            // 
            this.ultraDataSource3.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3});
            this.ultraDataSource3.Band.Key = "MainBand";
            // 
            // ultraExpandableGroupBoxPanel4
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel4, "ultraExpandableGroupBoxPanel4");
            this.ultraExpandableGroupBoxPanel4.Name = "ultraExpandableGroupBoxPanel4";
            // 
            // DiagnosenBox
            // 
            resources.ApplyResources(this.DiagnosenBox, "DiagnosenBox");
            this.DiagnosenBox.Controls.Add(this.ultraExpandableGroupBoxPanel6);
            this.DiagnosenBox.ExpandedSize = new System.Drawing.Size(236, 128);
            this.DiagnosenBox.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.Near;
            this.DiagnosenBox.Name = "DiagnosenBox";
            this.DiagnosenBox.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // ultraExpandableGroupBoxPanel6
            // 
            this.ultraExpandableGroupBoxPanel6.Controls.Add(this.DauerdiagnosenView);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel6, "ultraExpandableGroupBoxPanel6");
            this.ultraExpandableGroupBoxPanel6.Name = "ultraExpandableGroupBoxPanel6";
            // 
            // DauerdiagnosenView
            // 
            this.DauerdiagnosenView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colIcd,
            this.colText});
            resources.ApplyResources(this.DauerdiagnosenView, "DauerdiagnosenView");
            this.DauerdiagnosenView.FullRowSelect = true;
            this.DauerdiagnosenView.GridLines = true;
            this.DauerdiagnosenView.HideSelection = false;
            this.DauerdiagnosenView.MultiSelect = false;
            this.DauerdiagnosenView.Name = "DauerdiagnosenView";
            this.DauerdiagnosenView.ShowItemToolTips = true;
            this.DauerdiagnosenView.SmallImageList = this.ilSmallImages;
            this.DauerdiagnosenView.TooltipEnabled = true;
            this.DauerdiagnosenView.UseCompatibleStateImageBehavior = false;
            this.DauerdiagnosenView.View = System.Windows.Forms.View.Details;
            this.DauerdiagnosenView.DoubleClick += new System.EventHandler(this.DauerdiagnosenView_DoubleClick);
            this.DauerdiagnosenView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DauerdiagnosenView_MouseUp);
            // 
            // colIcd
            // 
            resources.ApplyResources(this.colIcd, "colIcd");
            // 
            // colText
            // 
            resources.ApplyResources(this.colText, "colText");
            // 
            // ilSmallImages
            // 
            this.ilSmallImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilSmallImages.ImageStream")));
            this.ilSmallImages.TransparentColor = System.Drawing.Color.Transparent;
            this.ilSmallImages.Images.SetKeyName(0, "RefreshDD_16.png");
            // 
            // contextMenuDiagnosen
            // 
            this.contextMenuDiagnosen.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.abrechnungsrelevanzToolStripMenuItem,
            this.übernahmeVonDauerdiagnosenToolStripMenuItem});
            this.contextMenuDiagnosen.Name = "contextMenuDiagnosen";
            resources.ApplyResources(this.contextMenuDiagnosen, "contextMenuDiagnosen");
            // 
            // abrechnungsrelevanzToolStripMenuItem
            // 
            this.abrechnungsrelevanzToolStripMenuItem.Name = "abrechnungsrelevanzToolStripMenuItem";
            resources.ApplyResources(this.abrechnungsrelevanzToolStripMenuItem, "abrechnungsrelevanzToolStripMenuItem");
            this.abrechnungsrelevanzToolStripMenuItem.Click += new System.EventHandler(this.abrechnungsrelevanzToolStripMenuItem_Click);
            // 
            // übernahmeVonDauerdiagnosenToolStripMenuItem
            // 
            this.übernahmeVonDauerdiagnosenToolStripMenuItem.Name = "übernahmeVonDauerdiagnosenToolStripMenuItem";
            resources.ApplyResources(this.übernahmeVonDauerdiagnosenToolStripMenuItem, "übernahmeVonDauerdiagnosenToolStripMenuItem");
            this.übernahmeVonDauerdiagnosenToolStripMenuItem.Click += new System.EventHandler(this.übernahmeVonDauerdiagnosenToolStripMenuItem_Click);
            // 
            // ultraDataSource2
            // 
            this.ultraDataSource2.Band.Columns.AddRange(new object[] {
            ultraDataColumn4,
            ultraDataColumn5,
            ultraDataColumn6});
            this.ultraDataSource2.Band.Key = "MainBand";
            // 
            // CAVEBox
            // 
            resources.ApplyResources(this.CAVEBox, "CAVEBox");
            this.CAVEBox.Controls.Add(this.ultraExpandableGroupBoxPanel7);
            this.CAVEBox.ExpandedSize = new System.Drawing.Size(236, 159);
            this.CAVEBox.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.Near;
            this.CAVEBox.Name = "CAVEBox";
            this.CAVEBox.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            this.CAVEBox.ExpandedStateChanging += new System.ComponentModel.CancelEventHandler(this.CAVEBox_ExpandedStateChanging);
            // 
            // ultraExpandableGroupBoxPanel7
            // 
            this.ultraExpandableGroupBoxPanel7.Controls.Add(this.splitContainer1);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel7, "ultraExpandableGroupBoxPanel7");
            this.ultraExpandableGroupBoxPanel7.Name = "ultraExpandableGroupBoxPanel7";
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.txtDayOfDelivery);
            this.splitContainer1.Panel1.Controls.Add(this.txtPregnancy);
            this.splitContainer1.Panel1.Controls.Add(this.LockImage);
            this.splitContainer1.Panel1.Controls.Add(this.CAVEBlock);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.SensitiveBlock);
            // 
            // txtDayOfDelivery
            // 
            resources.ApplyResources(this.txtDayOfDelivery, "txtDayOfDelivery");
            this.txtDayOfDelivery.ForeColor = System.Drawing.Color.Red;
            this.txtDayOfDelivery.Name = "txtDayOfDelivery";
            // 
            // txtPregnancy
            // 
            resources.ApplyResources(this.txtPregnancy, "txtPregnancy");
            this.txtPregnancy.ForeColor = System.Drawing.Color.Red;
            this.txtPregnancy.Name = "txtPregnancy";
            // 
            // LockImage
            // 
            resources.ApplyResources(this.LockImage, "LockImage");
            this.LockImage.BackColor = System.Drawing.Color.Transparent;
            this.LockImage.BorderShadowColor = System.Drawing.Color.Transparent;
            this.LockImage.BorderShadowDepth = ((byte)(0));
            this.LockImage.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.LockImage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LockImage.Name = "LockImage";
            this.LockImage.Click += new System.EventHandler(this.LockImage_Click);
            // 
            // CAVEBlock
            // 
            resources.ApplyResources(this.CAVEBlock, "CAVEBlock");
            this.CAVEBlock.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.CAVEBlock.Name = "CAVEBlock";
            this.CAVEBlock.TextChanged += new System.EventHandler(this.CAVEBlockTextChanged);
            this.CAVEBlock.Enter += new System.EventHandler(this.CAVEBlockEnter);
            // 
            // SensitiveBlock
            // 
            resources.ApplyResources(this.SensitiveBlock, "SensitiveBlock");
            this.SensitiveBlock.Name = "SensitiveBlock";
            this.SensitiveBlock.TextChanged += new System.EventHandler(this.SensitiveBlockTextChanged);
            this.SensitiveBlock.Enter += new System.EventHandler(this.SensitiveBlockEnter);
            // 
            // ultraDataSource1
            // 
            this.ultraDataSource1.Band.Columns.AddRange(new object[] {
            ultraDataColumn7,
            ultraDataColumn8});
            this.ultraDataSource1.Band.Key = "MainBand";
            // 
            // CollapsibleCAVE
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.CAVEBox);
            this.Controls.Add(this.DiagnosenBox);
            this.Controls.Add(this.MedikationBox);
            this.Name = "CollapsibleCAVE";
            this.SizeChanged += new System.EventHandler(this.CollapsibleCAVE_SizeChanged);
            this.VisibleChanged += new System.EventHandler(this.CollapsibleCAVE_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox1)).EndInit();
            this.ultraExpandableGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.FlowLayoutManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MedikationBox)).EndInit();
            this.MedikationBox.ResumeLayout(false);
            this.DauerMedBox.ResumeLayout(false);
            this.contextMenuMedication.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DiagnosenBox)).EndInit();
            this.DiagnosenBox.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel6.ResumeLayout(false);
            this.contextMenuDiagnosen.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CAVEBox)).EndInit();
            this.CAVEBox.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel7.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    } 
}
