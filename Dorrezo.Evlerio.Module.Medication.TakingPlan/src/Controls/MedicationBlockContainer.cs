/*
 * A Windows Forms container for one block of a medication plan: a heading chosen in a combo box,
 * either a coded entry or free text, above a stack of rows for medications, compositions and
 * free-text lines held in ContentHolderPanel. The Add methods create each row, dock it at the top,
 * wire its move, delete and focus events to this container, place it in the stack and then
 * recompute whether the block may be used. Top-docked controls stack with the highest child index
 * at the top, so a higher index means a row shown further up, and ReadMedicationBlock walks the
 * indexes from highest to lowest to return rows in screen order. The heading lives in two fields
 * that GetUeberschriftCodeFromItem keeps apart. CheckValidity turns that heading state and the row
 * count into blockMayBeUsed and into red or normal caption colors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Dorrezo.Evlerio.Module.Medication.TakingPlan.Utils;
using Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.BMP;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
using Dorrezo.Common.Util;
using Dorrezo.Evlerio.Client.UI;

namespace Dorrezo.Evlerio.Module.Medication.TakingPlan.Controls
{
    public partial class MedicationBlockContainer : MedBlockControlBase
    {
        #region FIELDS
        /// <summary>
        /// Filled on the first read of Darreichungsformen; assigning null through the property
        /// makes the next read load the list again.
        /// </summary>
        private List<Darreichungsform> darreichungsFormen = null;
        /// <summary>
        /// The same lazy cache, here for the dose units behind DosierEinheiten.
        /// </summary>
        private List<Dosiereinheit> dosierEinheiten = null;

        /// <summary>
        /// Coded heading; after GetUeberschriftCodeFromItem runs, at most one of this field and
        /// ueberschriftFreitext carries a heading.
        /// </summary>
        private ZwischenueberschriftCode ueberschriftenCode = ZwischenueberschriftCode.None;
        /// <summary>
        /// Free-text heading, taken from the combo text whenever no coded entry can be parsed.
        /// </summary>
        private string ueberschriftFreitext = null;

        /// <summary>
        /// Recomputed by CheckValidity; when false, IsValid returns false and ReadMedicationBlock
        /// counts one extra invalid item unless invalid items are dropped.
        /// </summary>
        private bool blockMayBeUsed = true;
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="MedicationBlockContainer"/> class.
        /// </summary>
        public MedicationBlockContainer()
        {
            InitializeComponent();
            // The list entries must exist before a coded heading can be selected through
            // UeberschriftCode or LoadMedicationBlock, because FindComboItem only looks up entries
            // already in the list.
            FillCaptionCombo();

            // Focus on the container itself is reported with the container as sender; focus
            // entering a row is reported by MedBlockitem_GotFocus with the row as sender.
            this.GotFocus += new EventHandler(MedicationBlockContainer_GotFocus);
        }

        /// <summary>
        /// Raised with either this container or one of its rows as sender, so handlers cannot rely
        /// on the sender's type.
        /// </summary>
        public event EventHandler FocusHasChanged;

        #region Eventhandling for FocusHasChanged
        private void MedicationBlockContainer_GotFocus(object sender, EventArgs e)
        {
            if (FocusHasChanged != null)
                FocusHasChanged(this, e);
        }
        #endregion

        #region PROPERTIES
        /// <summary>
        /// A value set here is overwritten the next time CheckValidity runs, which happens on every
        /// read, add, delete and heading change.
        /// </summary>
        public bool BlockMayBeUsed
        {
            get { return blockMayBeUsed; }
            set { blockMayBeUsed = value; }
        }

        /// <summary>
        /// Gets or sets DarreichungsformenListe
        /// </summary>
        public List<Darreichungsform> Darreichungsformen
        {
            get
            {
                if (darreichungsFormen == null)
                {
                    // Loaded once per container unless a caller assigns null; every medication row
                    // added later receives the list this property returns.
                    darreichungsFormen = XMLEnumerationUtil.GetDarreichungsformenListe();
                }
                return darreichungsFormen;
            }

            set
            {
                darreichungsFormen = value;
            }
        }

        /// <summary>
        /// Gets or sets DosierEinheitennListe
        /// </summary>
        public List<Dosiereinheit> DosierEinheiten
        {
            get
            {
                if (dosierEinheiten == null)
                {
                    // Loaded once per container in the same way; every medication row added later
                    // receives the list this property returns.
                    dosierEinheiten = XMLEnumerationUtil.GetDosiereinheitenListe();
                }
                return dosierEinheiten;
            }

            set
            {
                dosierEinheiten = value;

            }
        }


        /// <summary>
        /// Gets or sets the ueberschrift.
        /// </summary>
        /// <value>The ueberschrift.</value>
        public string Ueberschrift
        {
            get { return ueberschriftFreitext; }
            set
            {
                // Assigning the combo text raises its TextChanged handler, which re-derives both
                // heading fields from the combo and rechecks validity.
                ueberschriftFreitext = value;
                cboBlockCaption.Text = ueberschriftFreitext;
            }
        }

        /// <summary>
        /// Gets or sets the ueberschrift code.
        /// </summary>
        /// <value>The ueberschrift code.</value>
        public ZwischenueberschriftCode UeberschriftCode
        {
            get { return ueberschriftenCode; }
            set
            {
                // FindComboItem returns null for a code with no list entry, such as None, and that
                // clears the combo selection.
                ueberschriftenCode = value;
                // Changing the selection changes the combo text, so GetUeberschriftCodeFromItem
                // re-derives the code from the selected entry's text.
                cboBlockCaption.SelectedItem = FindComboItem(ueberschriftenCode);
            }
        }

        /// <summary>
        /// Gets or sets the full medication block.
        /// </summary>
        /// <value>The full medication block.</value>
        public MedicationBlock FullMedicationBlock
        {
            get
            {
                int invalidItemsCount = 0;
                // Every valid row is read regardless of its Print flag; invalid rows are dropped,
                // so the count is not used.
                return ReadMedicationBlock(false, true, out invalidItemsCount);
            }
            // Loading appends rows to those already present; nothing is cleared first.
            set { this.LoadMedicationBlock(value); }
        }

        /// <summary>
        /// Gets or sets the printable medication block.
        /// </summary>
        /// <value>The printable medication block.</value>
        public MedicationBlock PrintableMedicationBlock
        {
            get
            {
                int invalidItemsCount = 0;
                // Only rows whose Print flag is set are read, and invalid ones are dropped.
                return ReadMedicationBlock(true, true, out invalidItemsCount);
            }
            set { this.LoadMedicationBlock(value); }
        }
        #endregion

        #region Loading & Saving
        /// <summary>
        /// Copies a block's heading and rows into the controls. A coded heading wins over the
        /// free-text heading, and when both are absent the combo is left as it is.
        /// </summary>
        private void LoadMedicationBlock(MedicationBlock blockToLoad)
        {
            // Load Captions
            if (blockToLoad.CodierteUeberschrift != ZwischenueberschriftCode.None)
            {
                cboBlockCaption.SelectedItem = this.FindComboItem(blockToLoad.CodierteUeberschrift);
            }
            else if (!String.IsNullOrWhiteSpace(blockToLoad.FreitextUeberschrift))
            {
                cboBlockCaption.Text = blockToLoad.FreitextUeberschrift;
            }

            // Load Medication Items
            if (blockToLoad.BlockItems != null)
            {
                foreach (var item in blockToLoad.BlockItems)
                {
                    // Items of any other type are skipped. No InsertAt is passed, so each new row
                    // lands at index 0 below the rows added before it, which keeps the block's
                    // order from top to bottom.
                    if (item is MedicationItem)
                    {
                        AddMedicationItem((MedicationItem)item);
                    }
                    else if (item is RezepturItem)
                    {
                        AddComposition((RezepturItem)item);
                    }
                    else if (item is FreitextItem)
                    {
                        AddFreitextZeile((FreitextItem)item);
                    }
                }
            }
        }
        #endregion

        #region Reading Form Data
        /// <summary>
        /// Builds a new MedicationBlock from the current controls. printableOnly skips rows whose
        /// Print flag is off without counting them, and dropInvalidItems decides whether invalid
        /// rows are only left out or also counted in invalidItemsCount. BlockItems stays null when
        /// no row is taken.
        /// </summary>
        internal MedicationBlock ReadMedicationBlock(bool printableOnly, bool dropInvalidItems, out int invalidItemsCount)
        {
            MedicationBlock medicationBlock = new MedicationBlock();
            invalidItemsCount = 0;

            //First check if this block contains at least one item
            CheckValidity();
            if (!blockMayBeUsed && !dropInvalidItems)
            {
                invalidItemsCount++;
            }

            // Re-derives the heading fields from the combo's current state before copying them; a
            // coded heading takes precedence over free text.
            GetUeberschriftCodeFromItem();
            if (ueberschriftenCode != ZwischenueberschriftCode.None)
            {
                medicationBlock.CodierteUeberschrift = ueberschriftenCode;
            }
            else if (!String.IsNullOrWhiteSpace(ueberschriftFreitext))
            {
                medicationBlock.FreitextUeberschrift = ueberschriftFreitext;
            }
            // Walks from the highest child index down to zero. Top-docked rows stack with the
            // highest index on top, so rows at indexes 0, 1 and 2 are read as 2, 1, 0, which is
            // their order on screen from top to bottom.
            for (int i = this.ContentHolderPanel.Controls.Count - 1; i >= 0; i--)
            {
                Control item = this.ContentHolderPanel.Controls[i];
                // Each of the three row types follows the same pattern: skip it if only printable
                // rows are wanted and it is not printable, count or drop it if invalid, otherwise
                // append its plan item. IsValid is called with true for its visualize flag.
                if (item is MedicationPackageItem)
                {
                    if ((!printableOnly || ((MedicationPackageItem)item).Print))
                    {
                        if (!((MedicationPackageItem)item).IsValid(true))
                        {
                            if (!dropInvalidItems)
                                invalidItemsCount++;
                        }
                        else
                        {
                            var medItem = ((MedicationPackageItem)item).BMPlanMedicationItem;
                            // BlockItems is created only when the first row is taken, so a block
                            // without rows comes back with null instead of an empty list.
                            if (medicationBlock.BlockItems == null)
                                medicationBlock.BlockItems = new List<object>();
                            medicationBlock.BlockItems.Add(medItem);
                        }
                    }
                }
                else if (item is CompositionItem)
                {
                    // Composition rows follow the same pattern and contribute their RezepturItem.
                    if ((!printableOnly || ((CompositionItem)item).Print))
                    {
                        if (!((CompositionItem)item).IsValid(true))
                        {
                            if (!dropInvalidItems)
                                invalidItemsCount++;
                        }
                        else
                        {
                            var rezItem = ((CompositionItem)item).BMPlanRezepturItem;
                            if (medicationBlock.BlockItems == null)
                                medicationBlock.BlockItems = new List<object>();
                            medicationBlock.BlockItems.Add(rezItem);
                        }
                    }
                }
                else if (item is FreeTextItem)
                {
                    // Free-text rows follow the same pattern and contribute their FreitextItem.
                    if ((!printableOnly || ((FreeTextItem)item).Print))
                    {
                        if (!((FreeTextItem)item).IsValid(true))
                        {
                            if (!dropInvalidItems)
                                invalidItemsCount++;
                        }
                        else
                        {
                            FreitextItem freeTextItem = ((FreeTextItem)item).BMPlanFreitextItem;
                            if (medicationBlock.BlockItems == null)
                                medicationBlock.BlockItems = new List<object>();
                            medicationBlock.BlockItems.Add(freeTextItem);
                        }
                    }
                }
            }

            return medicationBlock;
        }
        #endregion

        #region ComboBox Filling
        private void FillCaptionCombo()
        {
            // Every enum value except None gets one entry, in the order Enum.GetValues returns,
            // which is sorted by underlying value.
            foreach (ZwischenueberschriftCode code in Enum.GetValues(typeof(ZwischenueberschriftCode)))
            {
                if (code != ZwischenueberschriftCode.None)
                {
                    cboBlockCaption.Items.Add(CaptionToString(code));

                }
            }
        }

        /// <summary>
        /// Builds the entry text as the code's description followed by its numeric value in
        /// parentheses; GetUeberschriftCodeFromItem parses the number back out of this format, so
        /// the two must change together.
        /// </summary>
        private string CaptionToString(ZwischenueberschriftCode captionCode)
        {
            StringBuilder ueberschriftsText = new StringBuilder();
            ueberschriftsText.Append(captionCode.ToDescription());
            ueberschriftsText.Append(" (");
            ueberschriftsText.Append(((int)captionCode).ToString());
            ueberschriftsText.Append (")");

            return ueberschriftsText.ToString();
        }

        private object FindComboItem(ZwischenueberschriftCode ueberschriftenCode)
        {
            // Matches by rebuilding the same text, so the lookup only works if the description
            // text is the same as when the list was filled.
            string itemToFind = this.CaptionToString(ueberschriftenCode);
            int index = cboBlockCaption.Items.IndexOf(itemToFind);
            if (index >= 0)
            {
                return cboBlockCaption.Items[index];
            }
            // Null is returned for None and for any other code that has no entry.
            return null;
        }
        #endregion

        #region Adding Controls
        /// <summary>
        /// Compares case-insensitively against the container's own id and the ids of its direct
        /// rows; rows nested deeper are not searched.
        /// </summary>
        public bool HoldsUniqueID(string uniqueIDToTest)
        {
            if (string.Compare(uniqueIDToTest, this.UniqueId, true) == 0)
                return true;

            foreach (Control item in this.ContentHolderPanel.Controls)
            {
                if (item is MedBlockControlBase &&
                    string.Compare(uniqueIDToTest, ((MedBlockControlBase)item).UniqueId, true) == 0)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Creates a medication row, optionally filled from a plan item and then from package data,
        /// and places it in the stack. InsertAt names the id of an existing row under which the new
        /// row should appear; an empty id, the container's own id or an id that matches no row puts
        /// the row at the bottom.
        /// </summary>
        internal void AddMedicationItem(MedicationItem medItem = null, PackageData pcnDetails = null, string InsertAt = null)
        {
            MedicationPackageItem medItemControl = new MedicationPackageItem();
            
            medItemControl.Darreichungsformen = this.Darreichungsformen;
            medItemControl.DosierEinheiten = this.DosierEinheiten;
            medItemControl.Dock = DockStyle.Top;
            if (medItem != null)
                medItemControl.BMPlanMedicationItem = medItem;
            if (pcnDetails != null)
                medItemControl.FillDataFromPCNDetails(pcnDetails,true);

            // Each handler wired here is detached again when the row is deleted or removed in
            // FillDataFromPCNDetails; the container, not the row, carries out moves and deletions.
            medItemControl.RequestMovementUp += new EventHandler(MedBlockitem_RequestMovementUp);
            medItemControl.RequestMovementDown += new EventHandler(MedBlockitem_RequestMovementDown);
            medItemControl.RequestDeletion += new EventHandler(MedBlockitem_RequestDeletion);
            medItemControl.Enter += new EventHandler(MedBlockitem_GotFocus);

            // Controls.Add appends at the highest index, which for a top-docked row is the top of
            // the stack, until the code below moves it.
            this.ContentHolderPanel.Controls.Add(medItemControl);

            int insertIndex = -1;
            // The count must exceed 1 because the new row is already in the collection; a row
            // needs at least one other row to be placed under.
            if (!String.IsNullOrWhiteSpace(InsertAt) &&
                (string.Compare(InsertAt, this.UniqueId, true) != 0) &&
                (this.ContentHolderPanel.Controls.Count > 1))
            {
                foreach (var item in this.ContentHolderPanel.Controls)
                {
                    if (item is MedBlockControlBase &&
                        string.Compare(InsertAt, ((MedBlockControlBase)item).UniqueId, true) == 0)
                    {
                        insertIndex = this.ContentHolderPanel.Controls.GetChildIndex(((MedBlockControlBase)item));
                        break;
                    }
                }
                if (insertIndex >= 0)
                {
                    // Moving the new row from the top index to the target's index shifts the
                    // target and every row above it up by one. With rows A, B, C at 0, 1, 2 and
                    // new row N at 3, inserting at B (index 1) gives A 0, N 1, B 2, C 3, so N
                    // shows directly below B.
                    this.ContentHolderPanel.Controls.SetChildIndex(medItemControl, insertIndex);
                }
                else
                {
                    // No row matched: BringToFront moves the row to index 0, the bottom of the
                    // stack.
                    medItemControl.BringToFront();
                }
            }
            else
            {
                // Default placement at index 0, which shows the new row below all existing rows.
                medItemControl.BringToFront();
            }
            // The close button stays disabled while the block holds rows; EnableCloseButton is
            // called again when the last row is removed.
            DisableCloseButton();
            // Rechecked because having rows decides whether a block may be used.
            CheckValidity();
        }

        /// <summary>
        /// Forwards focus entering a row with the row itself as sender, unlike the container's own
        /// GotFocus handler.
        /// </summary>
        private void MedBlockitem_GotFocus(object sender, EventArgs e)
        {
            if (this.FocusHasChanged != null)
                FocusHasChanged(sender, e);
        }

        /// <summary>
        /// Same wiring and placement rules as AddMedicationItem, for a composition row; no lookup
        /// lists are passed to it.
        /// </summary>
        internal void AddComposition(RezepturItem composition = null, string InsertAt = null)
        {
            CompositionItem rezepturItem = new CompositionItem();

            rezepturItem.Dock = DockStyle.Top;
            if (composition != null)
                rezepturItem.BMPlanRezepturItem = composition;

            rezepturItem.RequestMovementUp += new EventHandler(MedBlockitem_RequestMovementUp);
            rezepturItem.RequestMovementDown += new EventHandler(MedBlockitem_RequestMovementDown);
            rezepturItem.RequestDeletion += new EventHandler(MedBlockitem_RequestDeletion);
            rezepturItem.Enter += new EventHandler(MedBlockitem_GotFocus);

            this.ContentHolderPanel.Controls.Add(rezepturItem);

            int insertIndex = -1;
            if (!String.IsNullOrWhiteSpace(InsertAt) &&
                (string.Compare(InsertAt, this.UniqueId, true) != 0) &&
                (this.ContentHolderPanel.Controls.Count > 1))
            {
                foreach (var item in this.ContentHolderPanel.Controls)
                {
                    if (item is MedBlockControlBase &&
                        string.Compare(InsertAt, ((MedBlockControlBase)item).UniqueId, true) == 0)
                    {
                        insertIndex = this.ContentHolderPanel.Controls.GetChildIndex(((MedBlockControlBase)item));
                        break;
                    }
                }
                if (insertIndex >= 0)
                {
                    // Places the composition directly below the row with the matching id, as
                    // traced in AddMedicationItem.
                    this.ContentHolderPanel.Controls.SetChildIndex(rezepturItem, insertIndex);
                }
                else
                {
                    rezepturItem.BringToFront();
                }
            }
            else
            {
                rezepturItem.BringToFront();
            }
            DisableCloseButton();
            CheckValidity();
        }

        /// <summary>
        /// Same wiring and placement rules as AddMedicationItem, for a free-text row.
        /// </summary>
        internal void AddFreitextZeile(FreitextItem freeText = null, string InsertAt = null)
        {
            FreeTextItem freetextItem = new FreeTextItem();

            freetextItem.Dock = DockStyle.Top;
            if (freeText != null)
                freetextItem.BMPlanFreitextItem = freeText;

            freetextItem.RequestMovementUp += new EventHandler(MedBlockitem_RequestMovementUp);
            freetextItem.RequestMovementDown += new EventHandler(MedBlockitem_RequestMovementDown);
            freetextItem.RequestDeletion += new EventHandler(MedBlockitem_RequestDeletion);
            freetextItem.Enter += new EventHandler(MedBlockitem_GotFocus);

            this.ContentHolderPanel.Controls.Add(freetextItem);

            int insertIndex = -1;
            if (!String.IsNullOrWhiteSpace(InsertAt) &&
                (string.Compare(InsertAt, this.UniqueId, true) != 0) &&
                (this.ContentHolderPanel.Controls.Count > 1))
            {
                foreach (var item in this.ContentHolderPanel.Controls)
                {
                    if (item is MedBlockControlBase &&
                        string.Compare(InsertAt, ((MedBlockControlBase)item).UniqueId, true) == 0)
                    {
                        insertIndex = this.ContentHolderPanel.Controls.GetChildIndex(((MedBlockControlBase)item));
                        break;
                    }
                }
                if (insertIndex >= 0)
                {
                    this.ContentHolderPanel.Controls.SetChildIndex(freetextItem, insertIndex);
                }
                else
                {
                    freetextItem.BringToFront();
                }
            }
            else
            {
                freetextItem.BringToFront();
            }
            DisableCloseButton();
            CheckValidity();
        }
        #endregion

        #region Supplementing Details
        /// <summary>
        /// Completes medication rows with package data looked up by each row's PCN; rows without a
        /// PCN are left as they are, and a null list does nothing. For a PCN with no match the user
        /// decides: Yes marks the row for removal, No fills it with a placeholder package carrying
        /// the same PCN.
        /// </summary>
        public void FillDataFromPCNDetails(List<PackageData> pcnDetails)
        {
            if (pcnDetails != null)
            {
                List<Control> itemsToRemove = new List<Control>();
                foreach (Control item in this.ContentHolderPanel.Controls)
                {
                    if (item is MedicationPackageItem)
                    {
                        string ctrlPCN = ((MedicationPackageItem)item).PCN;
                        if (!String.IsNullOrWhiteSpace(ctrlPCN))
                        {
                            // Matching ignores case; if several entries share a PCN, List.Find
                            // returns the first.
                            PackageData pcnData = pcnDetails.Find(pd => string.Compare(pd.PCN, ctrlPCN, true) == 0);
                            if (pcnData == null)
                            {
                                DialogResult lannetorRes = MessageBox.Show(
                                    String.Format("Das Medikament mit der PZN {0} existiert nicht in der Medikamentendatenbank. Soll es vom Plan entfernt werden?", ctrlPCN),
                                    "Ungültige PZN", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                                // Rows are only collected here and removed after the loop, so the
                                // collection being enumerated does not change during the
                                // enumeration.
                                if (lannetorRes == DialogResult.Yes)
                                    itemsToRemove.Add(item);
                                else
                                {
                                    PackageData newPackageData = new PackageData();
                                    newPackageData.Name = "Unbekannte PZN";
                                    newPackageData.PCN = ctrlPCN;
                                    ((MedicationPackageItem)item).FillDataFromPCNDetails(newPackageData, true);
                                }
                            }
                            else
                                ((MedicationPackageItem)item).FillDataFromPCNDetails(pcnData,true);
                        }
                    }
                }
                if (itemsToRemove.Count > 0)
                {
                    foreach (var item in itemsToRemove)
                    {
                        ((MedBlockControlBase)item).RequestMovementUp -= new EventHandler(MedBlockitem_RequestMovementUp);
                        ((MedBlockControlBase)item).RequestMovementDown -= new EventHandler(MedBlockitem_RequestMovementDown);
                        ((MedBlockControlBase)item).RequestDeletion -= new EventHandler(MedBlockitem_RequestDeletion);
                        // Handlers are detached before removal, the same way as in
                        // MedBlockitem_RequestDeletion.
                        item.Enter -= new EventHandler(MedBlockitem_GotFocus);
                        this.ContentHolderPanel.Controls.Remove(item);
                        // Disposed directly, since the removal is not happening inside one of the
                        // row's own events.
                        item.Dispose();
                    }
                    // The close button comes back only when no rows remain, matching
                    // DisableCloseButton in the Add methods.
                    if (this.ContentHolderPanel.Controls.Count == 0)
                        EnableCloseButton();
                    CheckValidity();
                }
            }
        }
        #endregion

        #region Validity
        /// <summary>
        /// Rechecks the block first, then asks each row in turn and stops at the first invalid one,
        /// so rows after it are not asked to mark their fields. Only direct children deriving from
        /// MedBlockControlBase are checked.
        /// </summary>
        public override bool IsValid(bool visualizeInvalidMandatoryFields)
        {
            CheckValidity();

            if (!blockMayBeUsed)
                return false;

            foreach (Control item in this.ContentHolderPanel.Controls)
            {
                if (item is MedBlockControlBase &&
                    !((MedBlockControlBase)item).IsValid(visualizeInvalidMandatoryFields))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// A block counts as empty when it has no rows or when every row reports itself empty;
        /// children of other types are ignored.
        /// </summary>
        public override bool IsEmpty()
        {
            if (this.ContentHolderPanel.Controls.Count == 0)
                return true;

            foreach (Control item in this.ContentHolderPanel.Controls)
            {
                if (item is MedBlockControlBase && !((MedBlockControlBase)item).IsEmpty())
                    return false;
            }

            return true;
        }
        #endregion

        #region Eventhandling for Items
        /// <summary>
        /// Deletes a row after the user confirms; its handlers are detached first so the row's
        /// events no longer reach this container.
        /// </summary>
        private void MedBlockitem_RequestDeletion(object sender, EventArgs e)
        {
            String message = SR.TakingPlan_DeleteSingleRowQuestion;
            if (MessageDialog.YesNo(this, message) == DialogResult.Yes)
            {
                // Validity is checked after the row is removed, so it no longer counts the row
                // being deleted.
                ((MedBlockControlBase)sender).RequestMovementUp -= new EventHandler(MedBlockitem_RequestMovementUp);
                ((MedBlockControlBase)sender).RequestMovementDown -= new EventHandler(MedBlockitem_RequestMovementDown);
                ((MedBlockControlBase)sender).RequestDeletion -= new EventHandler(MedBlockitem_RequestDeletion);
                ((Control)sender).Enter -= new EventHandler(MedBlockitem_GotFocus);

                this.ContentHolderPanel.Controls.Remove((Control)sender);
                // Disposal is posted through BeginInvoke so it runs after the row's
                // RequestDeletion call has returned, instead of while that event is still being
                // raised.
                this.BeginInvoke(new Action(((Control)sender).Dispose));
                CheckValidity();
                // When the last row is gone, the close button is enabled again.
                if (this.ContentHolderPanel.Controls.Count == 0)
                    EnableCloseButton();
            }

        }

        /// <summary>
        /// For top-docked rows a lower child index shows lower on screen, so moving down decrements
        /// the index; a row at index 0 is already at the bottom and stays there.
        /// </summary>
        private void MedBlockitem_RequestMovementDown(object sender, EventArgs e)
        {
            int currentIndex = this.ContentHolderPanel.Controls.GetChildIndex((Control)sender);
            if (currentIndex > 0)
            {
                int newIndex = currentIndex - 1;
                this.ContentHolderPanel.Controls.SetChildIndex((Control)sender, newIndex);
            }
        }

        /// <summary>
        /// Moving up increments the child index, which places the row one position higher on
        /// screen.
        /// </summary>
        private void MedBlockitem_RequestMovementUp(object sender, EventArgs e)
        {
            int newIndex = this.ContentHolderPanel.Controls.GetChildIndex((Control)sender) + 1;
            this.ContentHolderPanel.Controls.SetChildIndex((Control)sender, newIndex);
        }
        #endregion

        #region Eventhandling for cboCaption
        /// <summary>
        /// Runs for each typed character as well as for selection changes, so the heading fields
        /// follow the combo.
        /// </summary>
        private void cboBlockCaption_TextChanged(object sender, EventArgs e)
        {
            GetUeberschriftCodeFromItem();
        }
        #endregion

        #region Catptions
        /// <summary>
        /// Turns the combo state into either a coded heading or a free-text heading. Setting one
        /// always clears the other. Validity is recomputed afterwards.
        /// </summary>
        private void GetUeberschriftCodeFromItem()
        {
            if (cboBlockCaption.SelectedItem != null)
            {
                // List entries are the strings built by CaptionToString, so the cast holds for
                // selected items.
                string s = (string)cboBlockCaption.SelectedItem;
                // Takes the three characters before the closing parenthesis; for an entry "Text
                // (123)" of length 10 that is Substring(6, 3), giving "123".
                string ueberschriftenCodeStr = s.Substring(s.Length - 4, 3);
                int code = 0;
                if (int.TryParse(ueberschriftenCodeStr, out code))
                {
                    // A parsed code makes the coded heading the one in effect and clears any free
                    // text.
                    ueberschriftenCode = (ZwischenueberschriftCode)code;
                    ueberschriftFreitext = null;
                }
                else     // Falls der Benutzer einen Freitext eingibt
                {
                    ueberschriftenCode = ZwischenueberschriftCode.None;
                    ueberschriftFreitext = cboBlockCaption.Text;
                }
            }
            else
            {
                // With no list entry selected, the free text is updated and the code is cleared.
                ueberschriftenCode = ZwischenueberschriftCode.None;
                ueberschriftFreitext = cboBlockCaption.Text;
            }
            // Recomputed on each heading change because the heading decides which rules
            // CheckValidity applies.
            CheckValidity();
        }
        #endregion

        /// <summary>
        /// Derives blockMayBeUsed and the caption colors. Without any heading, the block is usable
        /// when it is the last control in its parent's collection; otherwise its heading label
        /// turns red and it is usable only if it holds rows. With a heading it is usable only if it
        /// holds rows. Without a parent and without a heading nothing changes.
        /// </summary>
        private void CheckValidity()
        {
            if (string.IsNullOrEmpty(ueberschriftFreitext) && UeberschriftCode == 0)
            {
                if (this.Parent != null && this.Parent.Controls != null)
                {
                    // Compares against the control at the parent's highest child index.
                    if (this.Parent.Controls[this.Parent.Controls.Count-1].Equals(this))
                    {
                        blockMayBeUsed = true;
                        // Only this branch sets the heading label back to its normal color.
                        this.lblGroupCaption.ForeColor = System.Drawing.SystemColors.ControlText;
                    }
                    else
                    {
                        this.lblGroupCaption.ForeColor = System.Drawing.Color.Red;

                        if (this.ContentHolderPanel.Controls.Count == 0)
                        {
                            blockMayBeUsed = false;
                            // Red column captions mark a block that has no rows.
                            this.tlpCaptions.ForeColor = System.Drawing.Color.Red;
                        }
                        else
                        {
                            blockMayBeUsed = true;
                            this.tlpCaptions.ForeColor = System.Drawing.SystemColors.ControlText;
                        }
                    }
                }
            }
            else
            {
                if (this.ContentHolderPanel.Controls.Count == 0)
                {
                    blockMayBeUsed = false;
                    // With a heading set, an empty block is likewise unusable and its column
                    // captions turn red.
                    this.tlpCaptions.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    blockMayBeUsed = true;
                    this.tlpCaptions.ForeColor = System.Drawing.SystemColors.ControlText;
                }
            }
        }

        #region Eventhandling for tsManageMedBlockItems
        /// <summary>
        /// The toolbar buttons add an empty row of each kind at the bottom of the stack.
        /// </summary>
        private void tsbAddMedication_Click(object sender, EventArgs e)
        {
            AddMedicationItem();
        }

        private void tsbAddComposition_Click(object sender, EventArgs e)
        {
            AddComposition();
        }

        private void tsbAddFreeText_Click(object sender, EventArgs e)
        {
            AddFreitextZeile();
        }
        #endregion

        /// <summary>
        /// True when the container itself or any of its rows reports focus; the loop stops at the
        /// first focused row.
        /// </summary>
        public override bool HasFocus
        {
            get
            {
                bool hasFocus = base.HasFocus;
                if (!hasFocus)
                {
                    // Testen die Untermedikation den Focus hat
                    foreach (Control item in this.ContentHolderPanel.Controls)
                    {
                        // Each child is cast to MedBlockControlBase, which matches the rows that
                        // the Add methods place in ContentHolderPanel.
                        if (((MedBlockControlBase)item).HasFocus)
                        {
                            hasFocus = true;
                            break;
                        }
                    }
                }
                return hasFocus;
            }
        }
    }
}
