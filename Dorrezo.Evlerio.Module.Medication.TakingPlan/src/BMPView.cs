using Dorrezo.Evlerio.Security;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.DocumentView;

using Dorrezo.Evlerio.Client.Services.Medication;
using Dorrezo.Evlerio.Client.UI;



using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
using Dorrezo.Evlerio.Module.Medication.TakingPlan.Controls;
using Dorrezo.Evlerio.Module.Medication.TakingPlan.Utils;
using Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract;
using Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.BMP;
using Dorrezo.Common;
using Dorrezo.Common.Services;
using Dorrezo.Common.Util;
using ServiceManager = Dorrezo.Common.Services.ServiceManager;

namespace Dorrezo.Evlerio.Module.Medication.TakingPlan
{
    /// <summary>
    ///   View for editing a medication plan
    /// </summary>
    public partial class BMPView
        : SubView, ITakingPlanView, ITakingPlanLookup
    {
        /// <summary>
        /// BMP Object which is displayed...
        /// </summary>
        private BMPlan planToUse;

        /// <summary>
        ///   Presenter
        /// </summary>
        private TakingPlanPresenter _Presenter;

        /// <summary>
        ///   Command for saving the plan
        /// </summary>
        private ApplicationCommand _SaveCommand;

        //Internal variables for persist state in LOV Mode
        private List<Darreichungsform> darreichungsFormen;
        private List<Dosiereinheit> dosierEinheiten;

        #region Constructor

        /// <summary>
        ///   Default Constructor
        /// </summary>
        public BMPView()
            : base()
        {
            InitializeComponent();
            _Presenter = new TakingPlanPresenter(this);
            InitializeKeyTabListen();
        }

        /// <summary>
        ///   Construcor which takes an initial BM-Plan as an argument
        /// </summary>
        /// <param name="plan"></param>
        public BMPView(BMPlan plan)
            : this()
        {
            planToUse = plan;
            LoadBMPlan();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Main property to get or set the plan to be used
        /// </summary>
        public BMPlan Plan
        {
            get
            {
                int invalidItemsCount;
                // Each read builds a fresh BMPlan from the controls and the presenter's services.
                // Invalid items are dropped, and their count is thrown away.
                return ReadBMPlan(false, true, out invalidItemsCount);
            }

            set
            {
                // Setting the plan loads it into the controls. LoadBMPlan only adds groups and
                // never clears existing ones, so assigning a plan twice shows the medication
                // blocks of both.
                planToUse = value;
                LoadBMPlan();
            }
        }

        /// <summary>
        ///   Proxy for UIService
        /// </summary>
        internal IUIService UIService
        {
            // Resolved lazily on first use and cached in _UIService afterwards.
            get
                { return _UIService ?? (_UIService = ServiceManager.GetService<IUIService>()); }
        }
        /// <summary>
        /// Local instance of the UIService object to control the UI command elements
        /// </summary>
        private IUIService _UIService;

        /// <summary>
        ///   Default key for the sub view
        /// </summary>
        internal protected string DefaultSubViewKey { get { return "Medication.TakingPlan.View.Plan"; } }

        /// <summary>
        ///   Default caption for the sub view
        /// </summary>
        internal protected string DefaultSubViewCaption
        {
            get
                { return SR.TakingPlanView_Caption; }
        }

        /// <summary>
        /// Last focused unique ID for the med block container
        /// </summary>
        private string lastFocusedID;

        #endregion

        /// <summary>
        /// Copies planToUse into the form. It does nothing when planToUse is null. pcnDetails is
        /// used only when it is a List&lt;PackageData&gt;; any other object is ignored, and the
        /// blocks are then loaded without package details.
        /// </summary>
        private void LoadBMPlan(object pcnDetails = null)
        {
            if (planToUse == null)
                return;

            if (planToUse.Author != null && planToUse.Author.PrintingDate > DateTime.MinValue)
            {
                // "HH" is the 24-hour clock, so morning and afternoon times stay distinct.
                lblLatestPrintdate.Text = "Letzte Aktualisierung:\n" + planToUse.Author.PrintingDate.ToString("dd.MM.yyyy HH:mm");
            }
            else
            {
                lblLatestPrintdate.Text = "Letzte Aktualisierung:\nk.A. (neuer Plan)";
            }

            if (planToUse.OptionaleAngaben != null)
            {
                if (planToUse.OptionaleAngaben.CreatininWertSpecified)
                    this._tbCrea.Text = planToUse.OptionaleAngaben.CreatininWert.ToString();

                if (planToUse.OptionaleAngaben.HeightSpecified)
                    this._tbHeight.Text = planToUse.OptionaleAngaben.Height.ToString();

                if (planToUse.OptionaleAngaben.WeightSpecified)
                    this._tbWeight.Text = planToUse.OptionaleAngaben.Weight.ToString();

                // Removes the "~" separators that ChunkValue inserted on save, so the text box
                // shows the free text as one run. The line breaks between chunks are not restored.
                this.tbSonstiges.Text = !string.IsNullOrEmpty(planToUse.OptionaleAngaben.FreitextFeld) ? planToUse.OptionaleAngaben.FreitextFeld.Replace("~", string.Empty) : planToUse.OptionaleAngaben.FreitextFeld;
                 this.tbAllergien.Text = planToUse.OptionaleAngaben.Allergien;
                this.cbSchwanger.Checked = planToUse.OptionaleAngaben.Pregnant;
                this.cbStillend.Checked = planToUse.OptionaleAngaben.Stillend;
            }
            // When BmpPatient is null the sex radio buttons keep their current state. The designer
            // default for them is rbNone.
            if (planToUse.BmpPatient != null)
            {
                switch (planToUse.BmpPatient.Sex)
                {
                    case AdministrativeSex.Male:
                        rbM.Checked = true;
                        break;
                    case AdministrativeSex.Female:
                        rbW.Checked = true;
                        break;
                    case AdministrativeSex.Undefined:
                        rbX.Checked = true;
                        break;
                    case AdministrativeSex.Divers:
                        rbD.Checked = true;
                        break;
                    default:
                        rbNone.Checked = true;
                        break;
                }
            }
            // A plan with no block list still gets one empty group, so there is always a container
            // that SetSelectedMedication can fill.
            if (planToUse.MedicationBlocks != null)
            {
                foreach (MedicationBlock b in planToUse.MedicationBlocks)
                {
                    if (pcnDetails != null && pcnDetails is List<PackageData>)
                    {
                        AddGroup(b, (List<PackageData>) pcnDetails);
                    }
                    else
                    {
                        AddGroup(b);
                    }
                }

            }
            else
            {
                AddGroup();
            }

        }

        /// <summary>
        /// Works through the whole content panel and creates BMP.MedicationBlock-elements from the entered data.
        /// </summary>
        /// <param name="printableOnly"></param>
        /// <param name="dropInvalidItems"></param>
        /// <param name="invalidItemsCount"></param>
        /// <returns></returns>
        private List<MedicationBlock> GetAllMedicationBlocks(bool printableOnly, bool dropInvalidItems, out int invalidItemsCount)
        {
            var groups = new List<MedicationBlock>();
            invalidItemsCount = 0;

            // Walks the controls from last to first. AddGroup calls BringToFront on each new
            // container, which moves it to index 0, so the last index holds the container that
            // sits highest on screen. Reading backwards therefore returns the blocks in their
            // visible top-to-bottom order.
            for (int i = ContentPanel.Controls.Count - 1; i >= 0; i--)
            {
                var c = ContentPanel.Controls[i];
                if (c is MedicationBlockContainer)
                {
                    //check if block may be printed.
                    if (!((MedicationBlockContainer)c).BlockMayBeUsed && dropInvalidItems) continue;

                    // With printableOnly set, a container whose Print flag is off contributes no
                    // block at all. It also adds nothing to invalidItemsCount.
                    if (printableOnly)
                    {
                        if (((MedicationBlockContainer)c).Print)
                        {
                            int invalidCount;
                            //check if block may be printed
                            var result = ((MedicationBlockContainer)c).ReadMedicationBlock(true, dropInvalidItems, out invalidCount);
                            invalidItemsCount += invalidCount;
                            groups.Add(result);
                        }
                    }
                    else
                    {
                        int invalidCount;
                        var result = ((MedicationBlockContainer)c).ReadMedicationBlock(false, dropInvalidItems, out invalidCount);
                        invalidItemsCount += invalidCount;
                        groups.Add(result);
                    }
                }
            }

            return groups;
        }

        /// <summary>
        /// Reads all items, settings and user-data and creates a complete BMPlan Object.
        /// If printableOnly is set, only printable items are read.
        /// </summary>
        private BMPlan ReadBMPlan(bool printableOnly, bool dropInvalidItems, out int invalidItemsCount)
        {
            // Author and patient are always rebuilt from the currently selected cost center, care
            // provider and patient. The values loaded from planToUse are not kept.
            BMPlan result = new BMPlan();

            var cc = _Presenter.UserManagementService.GetSelectedCostCenter();
            var ca = _Presenter.UserManagementService.SelectedCareProvider;
            Dorrezo.Evlerio.Beo.PatientManagement.Patient p = _Presenter.PmService.GetPatientByID(_Presenter.PatientId, null);

            result.Author = new BMPAuthor(cc, ca);
            result.BmpPatient = new BMPMikroPatient(p);

            // The radio buttons share one parent, so at most one of them is checked. If none is
            // checked, Sex keeps whatever BMPMikroPatient set from the patient.
            if (rbM.Checked)
                result.BmpPatient.Sex = AdministrativeSex.Male;

            if (rbW.Checked)
                result.BmpPatient.Sex = AdministrativeSex.Female;

            if (rbX.Checked)
                result.BmpPatient.Sex = AdministrativeSex.Undefined;

            if (rbD.Checked)
                result.BmpPatient.Sex = AdministrativeSex.Divers;

            if (rbNone.Checked)
                result.BmpPatient.Sex = AdministrativeSex.None;

            result.OptionaleAngaben = GetOptionaleAngaben();
            int invalidCount = 0;
            result.MedicationBlocks = GetAllMedicationBlocks(printableOnly, dropInvalidItems, out invalidCount);
            invalidItemsCount = invalidCount;

            return result;
        }

        /// <summary>
        /// Fills the UI data into the plan, optional data block in particular
        /// </summary>
        /// <returns></returns>
        private OptionaleZusatzangaben GetOptionaleAngaben()
        {
            OptionaleZusatzangaben result = new OptionaleZusatzangaben();
            result.Allergien = tbAllergien.Text;
            
            decimal dTmp = 0;

            // Empty or unparsable input leaves the Specified value unset rather than writing 0.
            // The same applies to height and weight.
            if (!string.IsNullOrWhiteSpace(_tbCrea.Text))
            {
                if (decimal.TryParse(_tbCrea.Text, out dTmp))
                {
                    result.CreatininWert = dTmp;
                }
            }
            result.FreitextFeld = ChunkValue(tbSonstiges.Text, 25, 3);
            int iTmp = 0;
            if (!string.IsNullOrWhiteSpace(_tbHeight.Text))
            {
                // Height is parsed as an int. The designer limits it to 10–299 (cm) with the mask
                // "nnn", but the parsed value is not checked against those limits here.
                if (int.TryParse(_tbHeight.Text, out iTmp))
                {
                    result.Height = iTmp;
                }
            }
            dTmp = 0;
            if (!string.IsNullOrWhiteSpace(_tbWeight.Text))
            {
                if (decimal.TryParse(_tbWeight.Text, out dTmp))
                {
                    result.Weight = dTmp;
                }
            }
            result.Pregnant = cbSchwanger.Checked;
            result.Stillend = cbStillend.Checked;


            return result;
        }

        /// <summary>
        ///   Split value into chunks
        /// </summary>
        /// <param name = "valueTobeChunked"></param>
        private string ChunkValue(string valueTobeChunked, int maxChunkLength, int maxChunkCount)
        {
            if (string.IsNullOrEmpty(valueTobeChunked))
                return valueTobeChunked;
            // A text shorter than one chunk is returned unchanged, with no "~" in it. A text
            // exactly maxChunkLength long still goes through the chunking loop, but it comes out
            // as a single chunk.
            if(valueTobeChunked.Length < maxChunkLength)
                return valueTobeChunked;

            // Example with maxChunkLength 25 and maxChunkCount 3: a 60-character text becomes
            // chunks of 25, 25 and 10 characters, joined as "a~b~c". The count check runs before
            // the append and compares with ">", so up to maxChunkCount + 1 chunks can be written.
            // The designer caps tbSonstiges at 75 characters, which keeps the field at no more
            // than three chunks here.
            List<string> chunks = valueTobeChunked.Chunk(maxChunkLength);
            var result = new StringBuilder();
            int count = 0;
            foreach (string chunk in chunks)
            {
                if (count > maxChunkCount)
                    break;
                if (result.Length > 0)
                    result.Append("~");

                result.Append(chunk);
                count++;
            }
            return result.ToString();
        }

        /// <summary>
        /// Fills the author-element from the curently logged on costCenter and careProvider.
        /// </summary>
        /// <returns></returns>
        private BMPAuthor GetBMPAuthorFromBSAndCP()
        {
            BMPAuthor a = new BMPAuthor();
            CostCenterBase cc = _Presenter.UserManagementService.GetSelectedCostCenter();
            CareProvider cp = _Presenter.UserManagementService.SelectedCareProvider;
            // Assumes the care provider has at least one number. An empty Items list throws here.
            string lanr = cp.CareProviderNumbers.Items[0];
            a.AuthorAddress = (cc.Street + " " + cc.HouseNumber).Trim();
            a.AuthorName = cp.ToString("t A F L");
            a.City = cc.City;
            a.EMail = cc.Email;
            a.LANR = lanr;
            a.Phone = cc.Phone;
            a.PLZ = cc.PostCode;

            return a;
        }

        /// <summary>
        /// Loads the lists of dosage forms and dosage units
        /// </summary>
        private void InitializeKeyTabListen()
        {
            this.darreichungsFormen = XMLEnumerationUtil.GetDarreichungsformenListe();
            this.dosierEinheiten = XMLEnumerationUtil.GetDosiereinheitenListe();
        }

        /// <summary>
        /// Adds a new container with a new medication group
        /// </summary>
        /// <param name="blockToLoad"></param>
        /// <param name="pznDetails">
        /// Pass object which may comprise additional detail infos
        /// The type of the object is List&lt;PackageData&gt; 
        /// </param>
        private void AddGroup(MedicationBlock blockToLoad = null, List<PackageData> pznDetails = null)
        {
            // The dosage-form and unit lists are shared by reference with every container. They
            // are loaded once in the constructor through InitializeKeyTabListen.
            MedicationBlockContainer c = new MedicationBlockContainer();
            c.Darreichungsformen = this.darreichungsFormen;
            c.DosierEinheiten = this.dosierEinheiten;

            c.Dock = DockStyle.Top;

            if (blockToLoad != null)
            {
                c.FullMedicationBlock = blockToLoad;
            }

            c.RequestMovementUp += MedBlockitem_RequestMovementUp;
            c.RequestMovementDown += MedBlockitem_RequestMovementDown;
            c.RequestDeletion += Group_RequestDeletion;
            // Groups report focus through FocusHasChanged, while single items use Enter. Both
            // paths set lastFocusedID, which GetSelectedGroupControl later uses to find the target
            // group.
            c.FocusHasChanged += MedItemOrGroup_FocusHasChanged;

            if (pznDetails != null)
            {
                c.FillDataFromPCNDetails(pznDetails);
            }

            ContentPanel.Controls.Add(c);
            // BringToFront puts the new control at index 0. Combined with DockStyle.Top, this
            // places it below the existing controls on screen.
            c.BringToFront();
        }

        /// <summary>
        /// Helper method to store the last choosen medication item
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MedItemOrGroup_FocusHasChanged(object sender, EventArgs e)
        {
            if (sender is Controls.MedBlockControlBase)
            {
                // Only controls derived from MedBlockControlBase update lastFocusedID. A focus
                // event from any other sender keeps the previous ID.
                lastFocusedID = ((MedBlockControlBase)sender).UniqueId;
            }
        }


        /// <summary>
        /// Adds a new container with a new package-medication-item
        /// </summary>
        /// <param name="medItem"></param>
        private void AddMedicationItem(MedicationItem medItem = null, PackageData pznDetails = null)
        {
            MedicationPackageItem c = new MedicationPackageItem();
            c.Darreichungsformen = this.darreichungsFormen;
            c.DosierEinheiten = this.dosierEinheiten;
            c.Dock = DockStyle.Top;

            if (medItem != null)
                c.BMPlanMedicationItem = medItem;

            c.RequestMovementUp += MedBlockitem_RequestMovementUp;
            c.RequestMovementDown += MedBlockitem_RequestMovementDown;
            c.RequestDeletion += this.MedBlockitem_RequestDeletion;

            c.Enter += MedItemOrGroup_FocusHasChanged;

            if (pznDetails != null)
                c.FillDataFromPCNDetails(pznDetails, true);

            ContentPanel.Controls.Add(c);
            c.BringToFront();
        }

        /// <summary>
        /// Default handler for deleting a medication item
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MedBlockitem_RequestDeletion(object sender, EventArgs e)
        {
            string msg = SR.TakingPlan_DeleteSingleRowQuestion;
            if (MessageDialog.YesNo(this, msg) == DialogResult.Yes)
            {
                ((MedBlockControlBase)sender).RequestMovementUp -= MedBlockitem_RequestMovementUp;
                ((MedBlockControlBase)sender).RequestMovementDown -= MedBlockitem_RequestMovementDown;
                ((MedBlockControlBase)sender).RequestDeletion -= MedBlockitem_RequestDeletion;
                ((Control)sender).Enter -= MedItemOrGroup_FocusHasChanged;
                ContentPanel.Controls.Remove((Control)sender);
                // The item raised this event itself, so it is disposed only after the event has
                // returned.
                this.BeginInvoke(new Action(((Control)sender).Dispose));
            }
        }

        /// <summary>
        /// Handles deletion of a group ( which means the ocmplete group being deleted)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Group_RequestDeletion(object sender, EventArgs e)
        {
            string msg = SR.TakingPlan_DeleteGroup;
            if (MessageDialog.YesNo(this, msg) == DialogResult.Yes)
            {
                ((MedBlockControlBase)sender).RequestMovementUp -= MedBlockitem_RequestMovementUp;
                ((MedBlockControlBase)sender).RequestMovementDown -= MedBlockitem_RequestMovementDown;
                ((MedBlockControlBase)sender).RequestDeletion -= Group_RequestDeletion;
                ((MedicationBlockContainer)sender).FocusHasChanged -= MedItemOrGroup_FocusHasChanged;
                ContentPanel.Controls.Remove((Control)sender);
                this.BeginInvoke(new Action(((Control)sender).Dispose));
            }
        }

        /// <summary>
        /// Default event handler for movement requests of a medication item
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MedBlockitem_RequestMovementDown(object sender, EventArgs e)
        {

            // In ContentPanel a lower child index sits lower on screen, because each control is
            // brought to the front and docked to the top. So moving "down" decrements the index.
            // Index 0 is already the bottom entry and stays where it is.
            int newIndex = ContentPanel.Controls.GetChildIndex((Control)sender);
            if (newIndex > 0)
            {
                newIndex -= 1;
                ContentPanel.Controls.SetChildIndex((Control)sender, newIndex);
            }
        }

        /// <summary>
        /// Default event handler for movement requests of a medication item
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MedBlockitem_RequestMovementUp(object sender, EventArgs e)
        {
            // Moving "up" increments the index. The index is not checked against the upper end.
            // The shown code does not reveal how SetChildIndex behaves when the index goes past
            // the last position.
            int newIndex = ContentPanel.Controls.GetChildIndex((Control)sender) + 1;
            ContentPanel.Controls.SetChildIndex((Control)sender, newIndex);
        }

        /// <summary>
        /// Adds a new container with a new medication composition item
        /// </summary>
        /// <param name="composition"></param>
        private void AddComposition(RezepturItem composition = null)
        {
            CompositionItem c = new CompositionItem();
            c.Dock = DockStyle.Top;

            if (composition != null)
                c.BMPlanRezepturItem = composition;

            c.RequestMovementUp += MedBlockitem_RequestMovementUp;
            c.RequestMovementDown += MedBlockitem_RequestMovementDown;
            c.RequestDeletion += this.MedBlockitem_RequestDeletion;
            c.Enter += MedItemOrGroup_FocusHasChanged;

            ContentPanel.Controls.Add(c);
            c.BringToFront();
        }

        /// <summary>
        /// Adds a new model of a free text line
        /// </summary>
        /// <param name="freeText"></param>
        private void AddFreitextZeile(FreitextItem freeText = null)
        {
            FreeTextItem c = new FreeTextItem();
            c.Dock = DockStyle.Top;
            if (freeText != null)
                c.BMPlanFreitextItem = freeText;

            c.RequestMovementUp += MedBlockitem_RequestMovementUp;
            c.RequestMovementDown += MedBlockitem_RequestMovementDown;
            c.RequestDeletion += this.MedBlockitem_RequestDeletion;
            c.Enter += MedItemOrGroup_FocusHasChanged;

            ContentPanel.Controls.Add(c);
            c.BringToFront();
        }

        #region ITakingPlanView Members

        public void CreateNewBMPlan()
        {
            //Calling the presenter method for displaying a new plan
            _Presenter.OnNewPlanViewLoading();
        }

        /// <summary>
        ///   Not used
        /// </summary>
        public void Add()
        {
        }

        /// <summary>
        ///   Not used
        /// </summary>
        public void DeleteSelectedPackages()
        {
            //Not used
        }

        public Plan Get()
        {
            return null;
        }

        public BMPlan GetBMP(bool printableOnly, bool dropInvalidItems, out int invalidItemsCount)
        {
            return ReadBMPlan(printableOnly, dropInvalidItems, out invalidItemsCount);
        }

        public void LoadBMP(BMPlan item, object pcnDetails)
        {
            planToUse = item;
            LoadBMPlan(pcnDetails);
        }

        /// <summary>
        ///   Not used
        /// </summary>
        /// <param name="bmpId"></param>
        public void OpenBMPlan(long bmpId)
        {
            //Loading a BMPlan is handled by the presenter
        }


        /// <summary>
        /// Loads the plan and package a new group with an empty medication-block.
        /// This method is called by several panes in the BM-Plan-Workflow
        /// </summary>
        /// <param name="bmPlan"></param>
        public void OpenBMPlan(BMPlan bmPlan)
        {
            planToUse = bmPlan;

            LoadBMPlan();
        }

        /// <summary>
        ///   Not used
        /// </summary>
        /// <param name="planId"></param>
        public void OpenTakingPlan(long planId)
        {
            //Not used
        }

        /// <summary>
        ///   Not used
        /// </summary>
        /// <param name = "takingPlan"> </param>
        public void OpenTakingPlan(Plan takingPlan)
        {
            //Not used
        }

        /// <summary>
        /// Sets the selected medication to the GUI
        /// </summary>
        /// <param name="packageResult">Contract for the package to be set</param>
        public void SetSelectedMedication(PackageData packageResult)
        {
            SetSelectedMedication(packageResult, PrescriptionPackageType.Medicament);
        }

        /// <summary>
        /// Searches the currently focused medication block group. If nothing is focused the first group is returned.
        /// </summary>
        /// <returns></returns>
        private MedicationBlockContainer GetSelectedGroupControl()
        {
            if (!string.IsNullOrEmpty(lastFocusedID))
            {
                // Only children of ContentPanel that are MedicationBlockContainer are checked;
                // other kinds of control in the panel are skipped.
                foreach (Control child in ContentPanel.Controls)
                {
                    var container = child as Controls.MedicationBlockContainer;
                    if (container != null && container.HoldsUniqueID(lastFocusedID))
                    {
                        return container;
                    }
                }
            }
            // Index 0 is the most recently brought-to-front control, which is the bottom group on
            // screen, not the top one.
            if (ContentPanel.Controls.Count > 0 && ContentPanel.Controls[0] is MedicationBlockContainer)
            {
                return (MedicationBlockContainer)ContentPanel.Controls[0];
            }
            return null;
        }

        /// <summary>
        /// Sets the selected medication to the GUI
        /// </summary>
        /// <param name = "packageResult">Contract for the package to be set</param>
        /// <param name = "medicationtype">Contract for the medicationtype</param>
        public void SetSelectedMedication(PackageData packageResult, PrescriptionPackageType medicationtype)
        {
            MedicationBlockContainer currentContainer = GetSelectedGroupControl();

            // When no group exists, one is created and then looked up again. The new group sits at
            // index 0, so the fallback branch finds it.
            if (currentContainer == null) //no focused group found
            {
                AddGroup();
                currentContainer = GetSelectedGroupControl();
            }

            MedicationItem item = new MedicationItem();
            int pznInt = 0;
            // A PCN that is not a valid integer leaves PZN at 0. The package data is still passed
            // along to the container.
            if (int.TryParse(packageResult.PCN, out pznInt))
            {
                item.PZN = pznInt;
            }
            currentContainer.AddMedicationItem(item, packageResult, lastFocusedID);
        }

        #endregion

        #region ITakingPlanLookup Members

        void ITakingPlanLookup.Load(Plan item)
        {
            //Not used  
        }

        #endregion

        #region Commands

        private void RefreshCommandEventHandler(object sender, CommandEventArgs e)
        {
            // The save result becomes the printing date before the reload. planToUse must not be
            // null, and it must have an Author, or this line throws.
            planToUse.Author.PrintingDate= _Presenter.OnSave(false);

            long planId = planToUse.BMPId;

            // A BMPId of -1 or lower is treated as a plan that has not been stored yet, and a new
            // plan view is loaded instead of the existing one.
            if (planId > -1)
            {
                _Presenter.OnExistingPlanLoading(planId);
            }
            else
            {
                _Presenter.OnNewPlanViewLoading();
            }
        }

        private void PrintSettingsCommandEventHandler(object sender, CommandEventArgs e)
        {
            _Presenter.OnPrint(false, false, true);
        }

        private void PrintPreviewCommandEventHandler(object sender, CommandEventArgs e)
        {
            _Presenter.OnPrint(true, false, false);
        }

        private void CancelCommandEventHandler(object sender, CommandEventArgs e)
        {
            _Presenter.OnAbort();
        }

        private void SaveCommandEventHandler(object sender, CommandEventArgs e)
        {
            int invalidItemsCount;
            // A dry read that only counts invalid items; the plan it returns is discarded.
            // Answering "Yes" returns so the user can correct the entries. Answering "No"
            // continues to the save, where the dialog text says invalid entries are discarded.
            GetBMP(false, false, out invalidItemsCount);
            if(invalidItemsCount > 0 )
            {
                if(MessageBox.Show("Der BMP enthält ungültige oder unvollständige Angaben. "+
            "Möchten Sie diese jetzt korrigieren (mit einem Klick auf Nein werden die entsprechenden Eingaben verworfen)?", "Fehler: Ungültige Angaben", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    return;
            }
            _Presenter.OnSave(true);
        }

        /// <summary>
        /// Command event handler for printing the plan
        /// </summary>
        /// <param name = "sender"></param>
        /// <param name = "e"></param>
        private void PrintCommandEventHandler(object sender, CommandEventArgs e)
        {
            _Presenter.OnPrint(false, false, false);
        }

        /// <summary>
        /// Event handler for filling certain data from the patient data of the active patient
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFillFromPatientData_Click(object sender, EventArgs e)
        {
            Dorrezo.Evlerio.Beo.PatientManagement.Patient p = _Presenter.PmService.GetPatientByID(_Presenter.PatientId, null);
            if (p != null)
            {
                if(p.Height > 0)
                    _tbHeight.Text = p.Height.ToString();
                if(p.Weight>0)
                    _tbWeight.Text = (p.Weight / 1000).ToString();
                // The creatinine value is copied only when the record gives it in mg/dL, the unit
                // shown next to the field. A value in any other unit leaves the field untouched.
                if (p.SerumCreatinineLevel > 0 && p.SerumCreatinineLevelUnit == 0 /* mg/dl */)
                    _tbCrea.Text = p.SerumCreatinineLevel.ToString();
                cbSchwanger.Checked = p.Pregnant;
                switch (p.Gender)
                {
                    case GenderDef.Male:
                        rbM.Checked = true;
                        break;
                    case GenderDef.Female:
                        rbW.Checked = true;
                        break;
                    case GenderDef.Diverse:
                        rbD.Checked = true;
                        break;
                    case GenderDef.Unknown:
                        rbX.Checked = true;
                        break;
                    default:
                        rbNone.Checked = true;
                        break;
                }
                if(p.Cave!=null && !string.IsNullOrEmpty(p.Cave.Text))
                    tbAllergien.Text = p.Cave.Text;

                // The patient record holds no breastfeeding flag or free text. These two fields
                // are therefore cleared rather than left holding values from an earlier plan.
                cbStillend.Checked = false;
                tbSonstiges.Text = string.Empty;
            }
        }

        /// <summary>
        /// Sets all optional fields ot empty values:
        ///  - text and numeric values: empty.
        ///  - checkboxes: unchecked
        ///  - optionbuttons: none
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnResetFields_Click(object sender, EventArgs e)
        {
            this._tbHeight.Text = string.Empty;
            this._tbWeight.Text = string.Empty;
            this._tbCrea.Text = string.Empty;
            this.cbSchwanger.Checked = false;
            this.cbStillend.Checked = false;
            this.rbNone.Checked = true;
            this.tbAllergien.Text = string.Empty;
            this.tbSonstiges.Text = string.Empty;
        }

        #endregion

        /// <summary>
        /// Takes a appropriate created MedBlockContainer and apends it to the contentPanel
        /// </summary>
        private void tsbAddGroup_Click(object sender, EventArgs e)
        {
            AddGroup();
        }

        /// <summary>
        /// Takes a appropriate created MedPackageItem and apends it to the contentPanel
        /// </summary>
        private void tsbAddMedication_Click(object sender, EventArgs e)
        {
            AddMedicationItem();
        }

        /// <summary>
        /// Takes a appropriate created CompositionItem and apends it to the contentPanel
        /// </summary>
        private void tsbAddComposition_Click(object sender, EventArgs e)
        {
            AddComposition();
        }

        /// <summary>
        /// Takes a appropriate created FreeTextItem and apends it to the contentPanel
        /// </summary>
        private void tsbAddFreeText_Click(object sender, EventArgs e)
        {
            AddFreitextZeile();
        }

        /// <summary>
        ///   Method called when hiding the UI
        /// </summary>
        /// <param name = "e"></param>
        protected override void OnHideUI(EventArgs e)
        {
            // add disabling of commands and deregistering of the command event handlers
            base.OnHideUI(e);

            //Disable commands
            UIService["Patient.RootData.Save"].Enabled = false;
            UIService["Patient.RootData.Cancel"].Enabled = false;
            UIService["CPV.Refresh.Refresh"].Enabled = false;
            UIService["CPV.Preview"].Enabled = false;
            UIService["CPV.Print"].Enabled = false;
            UIService["CPV.Settings"].Enabled = false;
            // The handlers are detached so that the shared application commands stop calling into
            // this view while it is hidden.
            UIService["Patient.RootData.Save"].CommandHandler = null;
            UIService["Patient.RootData.Cancel"].CommandHandler = null;
            UIService["CPV.Refresh.Refresh"].CommandHandler = null;
            UIService["CPV.Preview"].CommandHandler = null;
            UIService["CPV.Print"].CommandHandler = null;
            UIService["CPV.Settings"].CommandHandler = null;
        }

        /// <summary>
        ///   Method called when showing the UI
        /// </summary>
        /// <param name = "e"></param>
        protected override void OnShowUI(EventArgs e)
        {
            //Add enabling of commands and registering of the command event handlers
            base.OnShowUI(e);

            //Save Command
            _SaveCommand = UIService["Patient.RootData.Save"];
            _SaveCommand.CommandHandler = SaveCommandEventHandler;
            _SaveCommand.Enabled = true;

            //Cancel Command
            ApplicationCommand cancelCommand = UIService["Patient.RootData.Cancel"];
            cancelCommand.CommandHandler = CancelCommandEventHandler;
            cancelCommand.Enabled = true;

            // Refresh Command
            ApplicationCommand c = UIService["CPV.Refresh.Refresh"];
            c.CommandHandler = RefreshCommandEventHandler;
            c.Enabled = true;

            //Print Command
            ApplicationCommand c3 = UIService["CPV.Print"];
            c3.CommandHandler = PrintCommandEventHandler;
            c3.Enabled = true;

            ApplicationCommand c4 = UIService["CPV.Preview"];
            c4.CommandHandler = PrintPreviewCommandEventHandler;
            c4.Enabled = true;
            // Preview and Settings are also made visible, which suggests other views may hide
            // them. OnHideUI only disables them and leaves them visible.
            c4.Visible = true;

            //Print Settings
            ApplicationCommand c5 = UIService["CPV.Settings"];
            c5.CommandHandler = PrintSettingsCommandEventHandler;
            c5.Visible = true;
            c5.Enabled = true;
        }

        /// <summary>
        ///   Method called when closing the UI
        /// </summary>
        /// <param name = "e"></param>
        protected override void OnClosing(FormClosingEventArgs e)
        {
            // The presenter decides whether the view may close. Returning Cancel keeps the view
            // open.
            if (_Presenter.OnViewClosing() == DialogResult.Cancel)
            {
                e.Cancel = true;
            }
        }

        private void BMPView_Load(object sender, EventArgs e)
        {
            _Presenter.InitializeMedicationSearch(DefaultSubViewKey, AppRuntime.LayoutManager);
        }

        private void tbSonstiges_TextChanged(object sender, EventArgs e)
        {
            // Runs on every edit of the free-text box. Because "~" is used as the chunk separator
            // in ChunkValue, a tilde typed by the user would otherwise be confused with a
            // separator on reload.
            InputHelper.CheckForTilde(tbSonstiges);
        }
    }
}
