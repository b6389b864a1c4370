/*
 * Displays one medication package: Load sets the flag labels, the key-value panels and the
 * embedded result row, and passes each product-information section to VisualizeTabText. The
 * constructor builds the keyed tabs that Load and VisualizeTabText both depend on.
 * VisualizeTabText only parks each section's text in the Tag of a fresh TextControl and a hidden
 * WebBrowser. ultraTabControlSmpc_SelectedTabChanged later loads that text as HTML, falling back
 * to the browser. The clickable flag labels keep the package in their Tag, so their click handlers
 * can open the matching dialog after Load has finished.
 */
using CommunicationEntryType = Dorrezo.Evlerio.Security.Wrapper.CommunicationEntryType;
using ServiceManager = Dorrezo.Common.Services.ServiceManager;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Module.Medication.Presenter;
using Infragistics.Win.UltraWinTabControl;
using Dorrezo.Evlerio.Win;
using Dorrezo.Common.Services;
using Infragistics.Win;

namespace Dorrezo.Evlerio.Module.Medication.Search
{
    /// <summary>
    /// Shows one PackageData as flag labels, key-value panels and one tab per product-information
    /// section. Load fills everything, but a tab's text is only rendered when that tab is selected.
    /// </summary>
    internal class PackageDetailsControl : UserControl, IPackageDataView, IPackageDataLookup, IClearableView
    {
        #region member vars

        /// <summary>
        /// Backing fields for the three service properties below; the rest of the class reads the
        /// services only through those properties.
        /// </summary>
        private IHausarztPlusService _HaService;
        private IPatientRecordService _PhrService;
        private IUserManagementService _UmService;

        /// <summary>
        /// Owns errorProvider1, which InitializeComponent creates with this container, so Dispose
        /// releases it through components.
        /// </summary>
        private IContainer components;
        private Label label1;
        private FlowLayoutPanel flowLayoutPanelFlags;
        private FlowLayoutPanel flowLayoutPanelPackage;
        /// <summary>
        /// Holds one tab per section key from the constructor. After VisualizeTabText, each tab
        /// page contains a TextControl at index 0 and a WebBrowser at index 1.
        /// </summary>
        private UltraTabControl ultraTabControlSmpc;
        private Label labelNeedsPrescription;
        private Label labelNeedsPharmacy;
        private Label labelIsBTM;
        private Label labelIsNegative;
        private Label labelIsOTC;
        private Label labelIsLifestyle;
        private Label labelNeedsNoPrescription;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        /// <summary>
        /// Receives the loaded package in Load through its IPackageDataResultView interface; its
        /// context menu and package processing are switched off there.
        /// </summary>
        private MedicamentSearchResultsControl packageDataControl;

        private KeyValuePanel kvPanelPackageName;
        
        private KeyValuePanel kvPanelPharmaceuticalForm;
        private KeyValuePanel kvPanelReimport;
        private KeyValuePanel kvPanelDivicable;
        private KeyValuePanel kvPanelAtcName;
        private KeyValuePanel kvPanelPulverizable;
        private KeyValuePanel kvPanelChangeOfPrice;
        private KeyValuePanel kvPanelFestbetrag;
        private KeyValuePanel kvPanelProducerName;
        private KeyValuePanel kvPanelOverpayment;
        private Label labelOutOfSale;
        private KeyValuePanel kvPanelAtcLevel7Name;
        /// <summary>
        /// Clickable label; Load stores the package in its Tag only when the AVWG condition holds,
        /// and lblAVWG_Click reads it back.
        /// </summary>
        private Label lblAVWG;
        private Label lblAsv;
        private Label lblTRezept;
        private Label lblIsInPriscusList;
        /// <summary>
        /// Clickable label; its Tag receives the package whenever the package has therapy hints,
        /// and DisplayTherapyHints reads it.
        /// </summary>
        private Label lblTherapyHints;
        /// <summary>
        /// Clickable label; its Tag receives the package only when a matching AMR message exists
        /// for the current patient's age.
        /// </summary>
        private Label lblAMRMessages;
        private KeyValuePanel kvPanelDiscount130B;
        private Label lblTransfusionLaw;
        private Label lblIsMedicinProduct;
        /// <summary>
        /// Used here to show the dated price lines as a tooltip beside kvPanelChangeOfPrice.
        /// Blinking is turned off in InitializeComponent.
        /// </summary>
        private ErrorProvider errorProvider1;

        #endregion member vars

        #region services

        private IHausarztPlusService HaService
        {
            get
            {
                // Each service is resolved on first access outside the designer and then cached;
                // in design mode it stays null.
                if (!DesignMode && _HaService == null)
                    _HaService = ServiceManager.GetService<IHausarztPlusService>();
                return _HaService;
            }
        }

        /// <summary>
        /// Load and DisplayAMRMessages check this property and its CurrentPatient for null before
        /// reading the patient.
        /// </summary>
        private IPatientRecordService PhrService
        {
            get
            {
                if (!DesignMode && _PhrService == null)
                    _PhrService = ServiceManager.GetService<IPatientRecordService>();
                return _PhrService;
            }
        }

        /// <summary>
        /// Read only in Load's OTC check, for the ID of the selected cost center.
        /// </summary>
        private IUserManagementService UmService
        {
            get
            {
                if (!DesignMode && _UmService == null)
                    _UmService = ServiceManager.GetService<IUserManagementService>();
                return _UmService;
            }
        }

        #endregion services

        #region constructor

        public PackageDetailsControl()
        {
            // Must run first, because it creates ultraTabControlSmpc, which the tab setup below
            // fills.
            InitializeComponent();

            // In design mode the tab control keeps whatever tabs the designer resources gave it.
            if (DesignMode) return;

            // keys and descriptions are parallel arrays, so entry i of one belongs to entry i of
            // the other. The keys must match the case labels in Load and the keys passed to
            // VisualizeTabText.
            string[]
                keys = new string[]{"producer", "exceptionindication", "indication", "dosage", "contraindication", "sideeffects", "interactions", "pregnancy", "lactation", "agents", "additives", "equivalences", "medicine", "hints"},
                descriptions = new string[]{SR.Details_ProducerName, SR.Details_ExceptionIndication, SR.Details_Indication, SR.Details_Dosage, SR.Details_ContraIndication, SR.Details_SideEffects, SR.Details_Interactions, SR.Details_Pregnancy, SR.Details_Lactation, SR.Details_Agents, SR.Details_Additives, SR.Details_Equivalences, SR.Details_Medicine, SR.Details_Hints};

            // Guards the pairing: a key added without a description fails at construction.
            if (keys.Length != descriptions.Length)
                throw new InvalidOperationException("unequal array sizes");

            // Removes any tabs that came from the designer resources, so the tab set and order are
            // exactly the keys array, with "producer" first.
            ultraTabControlSmpc.Tabs.Clear();
            // The array is only used below for its length, which sets TabsPerRow.
            UltraTab[] tab = new UltraTab[keys.Length];
            for (int i = 0; i < keys.Length; ++i)
                tab[i] = ultraTabControlSmpc.Tabs.Add(keys[i], descriptions[i]);

            // Puts every tab in a single row, each sized to its text.
            ultraTabControlSmpc.TabsPerRow = tab.Length;

            ultraTabControlSmpc.TabLayoutStyle = TabLayoutStyle.SingleRowAutoSize;
            // Overlapping tabs combined with the LeftTop orientation from InitializeComponent
            // place the vertical tab strip on the left side.
            ultraTabControlSmpc.Style = UltraTabControlStyle.OverlappingTabs;

        }

        #endregion constructor

        #region methods

        /// <summary>
        /// Rebuilds one tab's page for a section text. It only stores the text; nothing is rendered
        /// until the tab is selected. Load calls it once per tab, and Load(Producer) and Add call
        /// it again for their own tabs.
        /// </summary>
        private void VisualizeTabText(string tabKey, string text) {
            UltraTab tab;
            // Returns silently on an empty key, a key with no tab, or a tab without a page or
            // control collection, so a mistyped key has no visible effect.
            if (string.IsNullOrEmpty(tabKey) || ultraTabControlSmpc == null || ultraTabControlSmpc.Tabs == null || !ultraTabControlSmpc.Tabs.Exists(tabKey) || ((tab = ultraTabControlSmpc.Tabs[tabKey]) == null || tab.TabPage == null || tab.TabPage.Controls == null))
                return;

            // An empty text hides the tab and leaves whatever controls it had in place.
            if (string.IsNullOrEmpty(text)) {
                tab.Visible = false;
                return;
            }
            // Set back to true because an earlier Load may have hidden this tab when its text was
            // empty.
            tab.Visible = true;
            tab.Appearance.BackColor = Color.White;
            tab.Appearance.ForeColor = Color.DarkBlue;
            // The thread culture is saved before the TextControl is constructed and restored right
            // after. This keeps currency and date formatting in the culture it had before,
            // whatever the constructor does to it.
            CultureInfo ci = Thread.CurrentThread.CurrentCulture;
            TXTextControl.TextControl txCtrl = new TXTextControl.TextControl();
            Thread.CurrentThread.CurrentCulture = ci;
            txCtrl.AllowDrop = false;
            txCtrl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            txCtrl.BackColor = Color.White;
            txCtrl.BorderStyle = TXTextControl.BorderStyle.FixedSingle;
            // Read-only, but the user can still select and copy the text with the mouse.
            txCtrl.EditMode = TXTextControl.EditMode.ReadOnlyMouseSelectionAllowed;
            // Width is reduced by the 5 px left offset used in Location; the anchors then keep the
            // control sized with the page.
            txCtrl.Size = new Size(tab.TabPage.Width - 5, tab.TabPage.Height);
            txCtrl.Location = new Point(5, 0);
            txCtrl.ScrollBars = ScrollBars.Both;
            // The text is parked in Tag, not loaded here; ultraTabControlSmpc_SelectedTabChanged
            // loads it on demand. Both controls carry the same Tag so either can show it.
            txCtrl.Tag = text;
            txCtrl.ViewMode = TXTextControl.ViewMode.DraftOriginal;
            // Clearing first makes a repeated call for the same tab replace its content instead of
            // stacking more controls.
            for (int i = tab.TabPage.Controls.Count - 1; i >= 0; i--)
                tab.TabPage.Controls[i].Dispose();
            tab.TabPage.Controls.Clear();
            // Added first so it sits at index 0, which the selection handler depends on; the
            // browser must follow it.
            tab.TabPage.Controls.Add(txCtrl);

            // Fallback view that the selection handler shows only when the TextControl fails to
            // load the HTML.
            var browser = new WebBrowser();
            browser.AllowWebBrowserDrop = false;
            browser.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            browser.Size = new Size(tab.TabPage.Width - 5, tab.TabPage.Height);
            browser.Location = new Point(5, 0);
            browser.Tag = text;
            // Kept hidden until that fallback happens, so the TextControl is the view the user
            // normally sees.
            browser.Visible = false;
            tab.TabPage.Controls.Add(browser);
            
        }

        #endregion methods

        #region IView

        /// <summary>
        /// Returns this control itself, since it implements IPackageDataView directly.
        /// </summary>
        public IPackageDataView PackageView
        {
            get { return this; }
        }

        /// <summary>
        /// Empties the values Load filled in.
        /// </summary>
        public void Clear()
        {
            // Resets only the key-value panels. The flag labels, tab contents, result row and
            // price tooltip keep their state until the next Load overwrites them. Null panels are
            // skipped.
            foreach (KeyValuePanel panel in new[] { kvPanelPackageName, kvPanelProducerName, kvPanelAtcName, kvPanelAtcLevel7Name, kvPanelPharmaceuticalForm, kvPanelReimport, kvPanelDivicable, kvPanelPulverizable, kvPanelChangeOfPrice, kvPanelFestbetrag, kvPanelOverpayment, kvPanelDiscount130B })
            {
                if (panel != null)
                    panel.Value = string.Empty;
            }
        }

        /// <summary>
        /// Fills the control from one package: flags first, then the result row, key-value panels,
        /// clickable labels and tabs, and finally the producer and exception tabs. A repeated Load
        /// overwrites every value set here, and the order of the last steps matters as noted below.
        /// </summary>
        public void Load(PackageData package)
        {
            // A null package throws before any label changes, so the previous package stays on
            // screen.
            if (package == null) throw new ArgumentNullException("package");

            labelIsBTM.Visible = package.IsBTM;
            labelIsLifestyle.Visible = package.IsLifeStyle;
            // The lifestyle label text is chosen even when IsLifeStyle hides the label.
            if (package.IsRecipeRequiredLifeStyleWithExceptions)
                labelIsLifestyle.Text = SR.Details_IsLifestyleWithExceptions;
            else
                labelIsLifestyle.Text = SR.Details_IsLifestyle;
            labelIsNegative.Visible = package.Negative;
            labelIsOTC.Visible = package.IsOTXProduct;
            // For a patient with hasHzvContext whose contract enables the software function
            // checked here, the OTC flag is shown only from age 18 on. Otherwise it follows
            // IsOTXProduct alone.
            if (PhrService != null && PhrService.CurrentPatient != null && PhrService.CurrentPatient.hasHzvContext && HaService.CheckPatientContractSoftwareFunction(PhrService.CurrentPatient, UmService.GetSelectedCostCenter().ID, DateTime.Now, "VSST977"))
                labelIsOTC.Visible = package.IsOTXProduct && !(PhrService.CurrentPatient.GetAgeAtSpecificDate(DateTime.Now) < 18);
            // These two labels are driven by the same flag with opposite values, so exactly one of
            // them is visible.
            labelNeedsNoPrescription.Visible = !package.RecipeRequired;
            labelNeedsPharmacy.Visible = package.PharmacyRequired;
            labelNeedsPrescription.Visible = package.RecipeRequired;
            labelOutOfSale.Visible = package.IsOutOfSale;
            lblTRezept.Visible = package.TRecipe;
            lblTransfusionLaw.Visible = package.TransfusionLaw;
            lblIsMedicinProduct.Visible = package.MedicineProduct;

            // The medicine product label turns green only for products needing no prescription
            // that carry an exception, AMR messages, MedicalAccessory or Mull.
            if (package != null && package.MedicineProduct && !package.RecipeRequired)
            {
                if (package.HasMedicineProductException || ((package.AMRMessages != null && package.AMRMessages.Count > 0) || package.MedicalAccessory || package.Mull))
                    this.lblIsMedicinProduct.ForeColor = Color.Green;
                else
                    this.lblIsMedicinProduct.ForeColor = Color.Black;
            }
            else
                this.lblIsMedicinProduct.ForeColor = Color.Black;

            this.lblIsInPriscusList.Visible = package.PriscusList;

            // The package is added between BeginUpdate and EndUpdate through the result-view
            // interface.
            IPackageDataResultView tmp = packageDataControl;
            tmp.BeginUpdate();
            tmp.Add(package);
            tmp.EndUpdate();
            // The embedded result row only displays the package, with its context menu and package
            // processing switched off.
            packageDataControl.DisableResultsContextMenu = true;
            packageDataControl.DisablePackageProcessing = true;

            var descrs = new string[]{SR.Details_PackageName, SR.Details_ProducerName, SR.Details_ATC, SR.Details_AtcGroup, SR.Details_PharmaceuticalForm, SR.Details_Divisible, SR.Details_Pulverisable, SR.Details_ChangeOfPrice, SR.Details_Festbetrag, SR.Details_Overpayment};
            for (int i = 0; i < descrs.Length; i++)
                descrs[i] = string.Format("{0}: ", descrs[i]);
            // Set directly from package.Name without an empty check.
            kvPanelPackageName.Value = package.Name;

            // A null or empty AllATCCodesAndNames becomes an empty string. The ATC block further
            // down may replace this value.
            if (string.IsNullOrEmpty(package.AllATCCodesAndNames))
                kvPanelAtcName.Value = string.Empty;
            else
                kvPanelAtcName.Value = package.AllATCCodesAndNames;

            // Reimport is shown as a yes or no text, never as empty.
            kvPanelReimport.Value = package.IsReImport ? SR.Details_Yes : SR.Details_No;
            kvPanelPharmaceuticalForm.Value = package.DaFo;
            // The first true flag wins, from fourths down to plain divisibility. For example, with
            // DivisibleFourth and DivisibleTwice both true the panel shows Details_Devicable4.
            // Only when all four flags are false does it show Details_No.
            kvPanelDivicable.Value = package.DivisibleFourth
                                           ? SR.Details_Devicable4
                                           : (package.DivisibleTrice
                                               ? SR.Details_Devicable3
                                               : (package.DivisibleTwice
                                                   ? SR.Details_Devicable2
                                                   : package.Divisible
                                                      ? SR.Details_Yes
                                                      : SR.Details_No));
            // Crackable drives the pulverizable panel as a yes or no text.
            kvPanelPulverizable.Value = package.Crackable ? SR.Details_Yes : SR.Details_No;

            // Prices must not be null here, since Any is called on it directly.
            if (package.Prices.Any())
            {
                StringBuilder priceInfo = new StringBuilder();
                // Starts at 0, so when no dated price differs from the current one the change
                // below equals the full current price.
                int prevPriceInCent = 0;
                int actPriceInCent = package.Price;

                // Only prices dated within the last two years count, and undated prices are
                // skipped. prevPriceInCent ends as the last entry, in list order, whose price
                // differs from package.Price.
                foreach (Price price in package.Prices.FindAll(p => p.PriceDate.HasValue && p.PriceDate.Value >= DateTime.Today.AddYears(-2)))
                {
                    // Entries equal to the current price never set prevPriceInCent, but they still
                    // appear in the tooltip text.
                    if (price.PriceInCent != actPriceInCent)
                        prevPriceInCent = price.PriceInCent;
                    // Each price counted by the filter adds one line, using Price.ToString.
                    priceInfo.AppendLine(price.ToString());
                }

                // Example: Price 1250 with entries 1100 and 1250 gives prev 1100 and a change of
                // 1.50 in the current culture's currency. If no entry differs, prev stays 0 and
                // the change equals the full current price.
                int cent = actPriceInCent - prevPriceInCent;
                // A falling price gives a negative amount. For example, Price 1100 with a
                // differing entry of 1250 gives cent −150, shown as −1.50 in the current culture's
                // currency.
                kvPanelChangeOfPrice.Value = ((float)cent / 100).ToString("c");
                // The collected price lines appear as the error provider tooltip beside the change
                // panel. The else branch clears it so the previous package's history does not
                // remain.
                errorProvider1.SetError(kvPanelChangeOfPrice, priceInfo.ToString());
            }
            else
            {
                // Without any prices the change is a zero currency amount, and the tooltip from an
                // earlier package is removed.
                kvPanelChangeOfPrice.Value = 0.ToString("c");
                errorProvider1.Clear();
            }
            // A fixed amount of 0 or less counts as missing. Other values are cent divided by 100,
            // e.g. 1999 becomes 19.99.
            kvPanelFestbetrag.Value = package.FixedPrice <= 0 ? SR.MedicationSearch_NoData : ((float)package.FixedPrice / 100).ToString("c");
            // The co-payment shows when it is below the price, or equal to it for a
            // prescription-only package; otherwise the panel stays empty.
            if (package.PatientPayment < package.Price || (package.PatientPayment == package.Price && package.RecipeRequired))
                kvPanelOverpayment.Value = GetPatientPaymentDisplayTextByValue(package.PatientPayment);
            else
                kvPanelOverpayment.Value = string.Empty;
            // A discount of 0 or less is shown as a zero amount, not as missing.
            kvPanelDiscount130B.Value = package.Discount130B <= 0 ? ((float)0).ToString("c") : (((double)package.Discount130B / 100)).ToString("c");

            #region AVWG

            bool enableAVWGWarnings = false;
            // The AVWG label requires a PCN and ARV entries. Its Tag holds the package for the
            // click handler and is reset to null otherwise, so a click never opens the dialog for
            // a previously loaded package.
            if (package != null && !string.IsNullOrEmpty(package.PCN) && package.ARVEntries.HasEntries)
                enableAVWGWarnings = true;

            // Visibility and Tag are set together, so a visible AVWG label always carries the
            // current package.
            lblAVWG.Visible = enableAVWGWarnings;
            if (enableAVWGWarnings)
                lblAVWG.Tag = package;
            else
                lblAVWG.Tag = null;

            #endregion AVWG
            #region AMR
            // The AMR label needs a current patient and a message matching that patient's age
            // today; without a patient it stays hidden.
            if (package != null && (package.HasExceptionsHints || package.HasMedicineProductException || package.HasAMRException) && (PhrService != null && PhrService.CurrentPatient != null && package.HasAMRMessageForAge(this.PhrService.CurrentPatient.GetAgeAtSpecificDate(DateTime.Today))))
            {
                // The Tag is set only in this branch; in the else branch the label is just hidden.
                this.lblAMRMessages.Visible = true;
                this.lblAMRMessages.Tag = package;
            }
            else
                this.lblAMRMessages.Visible = false;

            #endregion AMR
            #region Therapyhints

            // The therapy hints label needs only HasTherapyHints, not a current patient.
            if (package != null && package.HasTherapyHints)
            {
                lblTherapyHints.Visible = true;
                lblTherapyHints.Tag = package;
            }
            else
                lblTherapyHints.Visible = false;

            #endregion Therapyhints

            // Cleared first, so a package without ATCs leaves the level panel empty rather than
            // showing the previous package's value.
            kvPanelAtcLevel7Name.Value = string.Empty;
            if (package.HasATCs)
            {
                // The first ATC entry replaces the AllATCCodesAndNames value set above; a null
                // entry leaves that value in place.
                ATCCode atc = package.ATCs[0];
                // A null first entry skips the whole block, so both ATC panels keep the values set
                // earlier.
                if (atc != null)
                {
                    if (string.IsNullOrEmpty(atc.Code))
                        kvPanelAtcName.Value = string.Empty;
                    else
                        kvPanelAtcName.Value = atc.Name + " (" + atc.Code + ")";
                    // The entry returned for level 4 fills kvPanelAtcLevel7Name, and a missing
                    // entry or empty code clears it.
                    atc = atc.GetByLevel(4);
                    // The GetByLevel result is checked for null here, because it replaces atc.
                    if (atc == null || string.IsNullOrEmpty(atc.Code))
                        kvPanelAtcLevel7Name.Value = string.Empty;
                    else
                        kvPanelAtcLevel7Name.Value = atc.Name + " (" + atc.Code + ")";
                }
            }
            // Each tab gets its section text through VisualizeTabText. Tabs whose text comes out
            // empty are hidden, so a section without data does not appear.
            for (int i = 0; i < ultraTabControlSmpc.Tabs.Count; ++i)
            {
                UltraTab tab = ultraTabControlSmpc.Tabs[i],
                         t = tab;
                if (tab == null || t.TabPage == null || t.TabPage.Controls == null)
                    continue;
                StringBuilder sb = new StringBuilder();
                // The tab key decides which package data fills the StringBuilder; each key from
                // the constructor has a case here.
                switch (tab.Key)
                {
                    // "producer" and "exceptionindication" fall through to the indication text
                    // here. Load(Producer) and Add(ExceptionsHints) run after this loop and
                    // replace those two tabs, so they must stay after it.
                    case "producer":
                    case "exceptionindication":
                    case "indication":
                        // The indication text is read from the package's document info and passed
                        // through DecodeLongText before display.
                        sb.Append(DecodingHelper.DecodeLongText(package.getDocumentInfo(DocumentInfoType.RdbIndikationGebiete)));
                        break;
                    case "dosage":
                        sb.Append(DecodingHelper.DecodeLongText(package.getDocumentInfo(DocumentInfoType.RdbDosierung)));
                        break;
                    case "contraindication":
                        sb.Append(DecodingHelper.DecodeLongText(package.getDocumentInfo(DocumentInfoType.RdbKontraindikationen)));
                        break;
                    case "sideeffects":
                        sb.Append(DecodingHelper.DecodeLongText(package.getDocumentInfo(DocumentInfoType.RdbNebenwirkungen)));
                        break;
                    case "interactions":
                        sb.Append(DecodingHelper.DecodeLongText(package.getDocumentInfo(DocumentInfoType.RdbWechselwirkungen)));
                        break;
                    case "pregnancy":
                        sb.Append(DecodingHelper.DecodeLongText(package.getDocumentInfo(DocumentInfoType.RdbSchwangerschaft)));
                        break;
                    case "lactation":
                        sb.Append(DecodingHelper.DecodeLongText(package.getDocumentInfo(DocumentInfoType.RdbStillzeit)));
                        break;
                    case "hints":
                        sb.Append(DecodingHelper.DecodeLongText(package.getDocumentInfo(DocumentInfoType.RdbWarnhinweise)));
                        break;
                    case "agents":
                        // One line per agent via ToString; an empty Agents list gives an empty
                        // text and hides the tab. The same applies to additives and equivalences
                        // below.
                        for (int j = 0; j < package.Agents.Count; ++j)
                            sb.AppendLine(package.Agents[j].ToString());
                        break;
                    case "additives":
                        for (int j = 0; j < package.Additives.Count; ++j)
                            sb.AppendLine(package.Additives[j].ToString());
                        break;
                    case "equivalences":
                        for (int j = 0; j < package.Equivalences.Count; ++j)
                            sb.AppendLine(package.Equivalences[j].ToString());
                        break;
                    case "medicine":
                        // Only the first medicine product exception is shown; any further entries
                        // in the list are not displayed.
                        if (package.HasMedicineProductException)
                        {
                            sb.AppendLine(SR.Details_MedicineText + ":");
                            sb.AppendLine(package.MedicineProductException[0].Text);
                        }
                        // The limitation date shows only when set, i.e. later than
                        // DateTime.MinValue, and always as dd.MM.yyyy regardless of culture.
                        if (package.HasMedicineProductException && (package.MedicineProductException[0].Limitation > DateTime.MinValue))
                        {
                            sb.AppendLine();
                            sb.AppendLine(SR.Details_MedicineLimitationDate + ":");
                            sb.AppendLine(package.MedicineProductException[0].Limitation.ToString("dd.MM.yyyy"));
                        }
                        break;

                    default:
                        // A tab key with no case here gets an empty text, so VisualizeTabText
                        // hides that tab; the key is traced for diagnosis.
                        Trace.WriteLine("Tab-Key: " + tab.Key + "; content: " + package.getDocumentInfo(DocumentInfoType.Unknown));
                        break;
                }
                // Called for every tab, including those whose text is empty, so the previous
                // package's content is replaced or hidden.
                VisualizeTabText(tab.Key, sb.ToString());
            }
            // With a producer, Load(Producer) sets both the name panel and the producer tab.
            // Without one, both are cleared here instead.
            if (package.Producer != null)
                this.Load(package.Producer);
            else
            {
                kvPanelProducerName.Value = string.Empty;
                VisualizeTabText("producer", string.Empty);
            }
            // ExceptionsHints must not be null, since Add throws ArgumentNullException for null.
            // An empty list hides the tab.
            Add(package.ExceptionsHints);

            // Called last, after every panel value has been set.
            KeyValuePanel.SyncTabs(kvPanelPackageName, kvPanelProducerName, kvPanelAtcName, kvPanelAtcLevel7Name, kvPanelPharmaceuticalForm, kvPanelReimport, kvPanelPharmaceuticalForm, kvPanelDivicable, kvPanelPulverizable, kvPanelChangeOfPrice, kvPanelFestbetrag, kvPanelOverpayment, kvPanelDiscount130B);
        }


        /// <summary>
        /// Returns the display text for a patient payment value in cent.
        /// </summary>
        /// <param name="realPPValue"></param>
        /// <returns></returns>
        private static string GetPatientPaymentDisplayTextByValue(int realPPValue)
        {
            // Values are in cent. 1 gives "frei" and negatives give the no-data text. 0 and
            // anything above 1 are formatted as currency, e.g. 500 becomes 5.00 in the current
            // culture.
            string tmp = string.Empty; ;
            if (realPPValue == 1)
                tmp = "frei";
            if (realPPValue < 0)
                tmp = SR.MedicationSearch_NoData;
            if (realPPValue > 1 || realPPValue == 0)
                tmp = ((float)realPPValue / 100).ToString("c");

            // The three conditions together cover every int value (1, negatives, 0 and above 1),
            // so the method never returns the initial empty string.
            return tmp;
        }



        #endregion IView

        #region IList<AMRMessage> Members

        /// <summary>
        /// Builds the exception hints tab from AMR messages. It replaces whatever Load put on that
        /// tab, and an empty list hides it.
        /// </summary>
        public void Add(List<AMRMessage> items)
        {
            if (items == null) throw new ArgumentNullException("items");
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < items.Count; ++i)
            {
                // Titles are wrapped in <b> because the tab text is loaded as HTML, and messages
                // are separated by a blank line.
                sb.AppendLine("<b>" + items[i].Title + "</b>");
                // The message text is appended as given, directly below its bold title.
                sb.AppendLine(items[i].Text);
                sb.AppendLine();
            }
            // The line breaks added here become <br> only when the tab is first selected.
            VisualizeTabText("exceptionindication", sb.ToString());

        }

        #endregion

        #region IView Members

        /// <summary>
        /// Shows a producer's name in the name panel and its address and contact lines on the
        /// producer tab. A null producer throws before anything changes.
        /// </summary>
        public void Load(Producer item)
        {
            if (item == null) throw new ArgumentNullException("item");
            if (kvPanelProducerName != null)
                kvPanelProducerName.Value = item.Name;
            StringBuilder sb = new StringBuilder();
            // ZIP and city share one line. Trim removes the stray space when one of them is
            // missing, and empty address lines are skipped.
            string[] tmp = new string[]{item.Name, item.Street, string.Format("{0} {1}", item.ZIP, item.City).Trim()};
            // Name, street and the ZIP/city line each appear on their own line when not empty.
            for (int i = 0; i < tmp.Length; ++i)
                if (!string.IsNullOrEmpty(tmp[i]))
                    sb.AppendLine(tmp[i]);
            // A blank line separates the address from the communication entries.
            sb.AppendLine(string.Empty);
            // Each entry with text and a known type adds one labelled line, in list order.
            for (int i = 0; i < item.CommunicationEntries.Count; ++i)
            {
                if (string.IsNullOrEmpty(item.CommunicationEntries[i].Entry))
                    continue;
                string commType;
                switch (item.CommunicationEntries[i].CommunicationType)
                {
                    case CommunicationEntryType.Email:
                        commType = SR.Details_Email;
                        break;
                    case CommunicationEntryType.EmergencyPhone:
                        commType = SR.Details_EmergencyPhone;
                        break;
                    case CommunicationEntryType.Fax:
                        commType = SR.Details_Fax;
                        break;
                    case CommunicationEntryType.Phone:
                        commType = SR.Details_Phone;
                        break;
                    case CommunicationEntryType.Telegram:
                        commType = SR.Details_Telegram;
                        break;
                    case CommunicationEntryType.Telex:
                        commType = SR.Details_Telex;
                        break;
                    case CommunicationEntryType.Web:
                        commType = SR.Details_Web;
                        break;
                    // Unknown and Org entries are left out, as are entries with empty text.
                    case CommunicationEntryType.Unknown:
                    case CommunicationEntryType.Org:
                    default:
                        commType = null;
                        break;
                }
                if (string.IsNullOrEmpty(commType))
                    continue;
                // For example, a Phone entry "x" gives the line Details_Phone followed by ": x".
                sb.AppendLine(string.Format("{0}: {1}", commType, item.CommunicationEntries[i].Entry));
            }
            VisualizeTabText("producer", sb.ToString());
        }

        /// <summary>
        /// Accepts the update bracket but does nothing; changes apply immediately.
        /// </summary>
        public void BeginUpdate()
        {
        }

        /// <summary>
        /// No batched work is pending, so ending the update has nothing to apply.
        /// </summary>
        public void EndUpdate()
        {
        }

        #endregion

        #region event handling

        /// <summary>
        /// Opens the AVWG dialog for the package stored in this label's Tag.
        /// </summary>
        private void lblAVWG_Click(object sender, EventArgs e)
        {
            DisplayAVWGWarnings();
        }

        /// <summary>
        /// Opens the therapy hints dialog for the package stored in this label's Tag.
        /// </summary>
        private void lblTherapyHints_Click(object sender, EventArgs e)
        {
            DisplayTherapyHints();
        }

        /// <summary>
        /// Opens the AMR messages dialog for the package stored in this label's Tag.
        /// </summary>
        private void lblAMRMessages_Click(object sender, EventArgs e)
        {
            DisplayAMRMessages();
        }

        /// <summary>
        /// Renders a tab's stored text when the tab is selected, switching to the browser if the
        /// TextControl rejects the HTML.
        /// </summary>
        private void ultraTabControlSmpc_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            // Relies on VisualizeTabText adding the TextControl first and the WebBrowser second.
            // The text is loaded on the first selection only, while the control is still empty,
            // from the raw string kept in Tag.
            TXTextControl.TextControl tx = e.Tab.TabPage.Controls.Count > 0 ? e.Tab.TabPage.Controls[0] as TXTextControl.TextControl : null;
            var browser = e.Tab.TabPage.Controls.Count > 1 ? e.Tab.TabPage.Controls[1] as WebBrowser : null;
            
            // Hidden on every selection, so a browser from an earlier failed load does not stay
            // over the TextControl.
            if(browser!=null)
                browser.Visible = false;

            // If an earlier load failed, the TextControl is still empty, so selecting the tab
            // again retries the load and shows the browser again if it still fails.
            if (tx != null && tx.Text.Length == 0)
            {
                string text = tx.Tag as string ?? string.Empty;
                // Line breaks become <br> because the text is loaded as HTML, where a bare CRLF
                // does not start a new line.
                text = text.Replace("\r\n", "<br>");
                
                try
                {
                    // Loads the text as HTML, so the <b> tags that Add writes for titles are
                    // rendered as bold.
                    tx.Load(text, TXTextControl.StringStreamType.HTMLFormat);
                }
                catch
                {
                    // If the TextControl cannot load the HTML, it is hidden and the same text is
                    // shown in the browser instead. There it is wrapped in a UTF-8 page with a 9pt
                    // Arial body.
                    tx.Visible = false;
                    if (browser != null)
                        browser.Visible = true;
                    var header = "<html><head><meta http-equiv=\"content-type\" content=\"text/html; charset=utf-8\" /></head><body style=\"font-size:9pt;font-family:Arial;\">";
                    var footer = "</body></html>";
                    text = header+text+footer;
                    browser.DocumentText = text;
                    
                }

                // The font is applied to the whole loaded text, and then the selection is
                // collapsed so nothing stays highlighted.
                tx.SelectAll();
                tx.Selection.FontName = "Microsoft Sans Serif";
                tx.Selection.FontSize = 165;
                tx.Selection.Length = 0;
            }
        }

        /// <summary>
        /// Opens the AVWG warnings dialog for the package in lblAVWG.Tag, passing the package's
        /// producer along, which may be null.
        /// </summary>
        private void DisplayAVWGWarnings()
        {
            // Errors while reading the Tag are only traced; no dialog opens unless a package was
            // found.
            PackageData package = null;
            Producer producer = null;
            try
            {
                if (lblAVWG.Tag != null)
                {
                    package = lblAVWG.Tag as PackageData;
                    if (package != null)
                        producer = package.Producer;
                }
            }
            catch (Exception e)
            {
                Trace.TraceWarning(e.Message);
            }
            if (package != null)
            {
                // The dialog is modal and is disposed by the using block once it closes. Unlike
                // the other two dialogs, it is opened without an owner.
                using (MedicamentSearchAVWGWarningsDialog lannetor = new MedicamentSearchAVWGWarningsDialog(package, producer))
                    lannetor.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the therapy hints dialog modally, owned by this control, for the package in
        /// lblTherapyHints.Tag.
        /// </summary>
        private void DisplayTherapyHints()
        {
            // Any exception from building or showing the dialog is traced and not rethrown.
            try
            {
                if (lblTherapyHints.Tag != null)
                {
                    PackageData package = lblTherapyHints.Tag as PackageData;
                    if (package != null)
                    {
                        using (MedicamentSearchHintsDialog lannetor = new MedicamentSearchHintsDialog(package, HintsDialog.TherapyHints))
                            lannetor.ShowDialog(this);
                    }
                }
            }
            catch (Exception e)
            {
                Trace.TraceWarning(e.Message);
            }
        }

        /// <summary>
        /// Opens the AMR messages dialog for the package in lblAMRMessages.Tag, bound to the
        /// current patient when one exists. Exceptions are traced and not rethrown.
        /// </summary>
        private void DisplayAMRMessages()
        {
            try
            {
                if (lblAMRMessages.Tag != null)
                {
                    PackageData package = lblAMRMessages.Tag as PackageData;
                    if (package != null)
                    {
                        MedicamentSearchHintsDialog mainChargeLannetor = null;
                        // With a current patient, the dialog is built with that patient; otherwise
                        // it is built from the package alone.
                        if (PhrService != null && PhrService.CurrentPatient != null)
                            mainChargeLannetor = new MedicamentSearchHintsDialog(package, HintsDialog.AMRMessages, PhrService.CurrentPatient);
                        else
                            mainChargeLannetor = new MedicamentSearchHintsDialog(package, HintsDialog.AMRMessages);

                        // Whichever constructor was used, the dialog is disposed after its modal
                        // call returns.
                        using (mainChargeLannetor)
                            mainChargeLannetor.ShowDialog(this);
                    }

                }
            }
            catch (Exception e)
            {
                Trace.TraceWarning(e.Message);
            }
        }

        #endregion event handling

        #region Overrides of Control

        /// <summary>
        /// Disposes the designer components, which include the error provider.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on explicit disposal, not when called from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }


        #region designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PackageDetailsControl));
            this.label1 = new System.Windows.Forms.Label();
            this.flowLayoutPanelFlags = new System.Windows.Forms.FlowLayoutPanel();
            this.labelNeedsNoPrescription = new System.Windows.Forms.Label();
            this.labelNeedsPrescription = new System.Windows.Forms.Label();
            this.labelOutOfSale = new System.Windows.Forms.Label();
            this.labelNeedsPharmacy = new System.Windows.Forms.Label();
            this.labelIsBTM = new System.Windows.Forms.Label();
            this.labelIsNegative = new System.Windows.Forms.Label();
            this.labelIsOTC = new System.Windows.Forms.Label();
            this.labelIsLifestyle = new System.Windows.Forms.Label();
            this.lblAVWG = new System.Windows.Forms.Label();
            this.lblAsv = new System.Windows.Forms.Label();
            this.lblTRezept = new System.Windows.Forms.Label();
            this.lblIsInPriscusList = new System.Windows.Forms.Label();
            this.lblTherapyHints = new System.Windows.Forms.Label();
            this.lblAMRMessages = new System.Windows.Forms.Label();
            this.lblTransfusionLaw = new System.Windows.Forms.Label();
            this.lblIsMedicinProduct = new System.Windows.Forms.Label();
            this.flowLayoutPanelPackage = new System.Windows.Forms.FlowLayoutPanel();
            this.kvPanelPackageName = new Dorrezo.Evlerio.Module.Medication.Search.KeyValuePanel();
            this.kvPanelProducerName = new Dorrezo.Evlerio.Module.Medication.Search.KeyValuePanel();
            this.kvPanelAtcName = new Dorrezo.Evlerio.Module.Medication.Search.KeyValuePanel();
            this.kvPanelAtcLevel7Name = new Dorrezo.Evlerio.Module.Medication.Search.KeyValuePanel();
            this.kvPanelReimport = new Dorrezo.Evlerio.Module.Medication.Search.KeyValuePanel();
            this.kvPanelPharmaceuticalForm = new Dorrezo.Evlerio.Module.Medication.Search.KeyValuePanel();
            this.kvPanelDivicable = new Dorrezo.Evlerio.Module.Medication.Search.KeyValuePanel();
            this.kvPanelPulverizable = new Dorrezo.Evlerio.Module.Medication.Search.KeyValuePanel();
            this.kvPanelChangeOfPrice = new Dorrezo.Evlerio.Module.Medication.Search.KeyValuePanel();
            this.kvPanelFestbetrag = new Dorrezo.Evlerio.Module.Medication.Search.KeyValuePanel();
            this.kvPanelOverpayment = new Dorrezo.Evlerio.Module.Medication.Search.KeyValuePanel();
            this.kvPanelDiscount130B = new Dorrezo.Evlerio.Module.Medication.Search.KeyValuePanel();
            this.ultraTabControlSmpc = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.packageDataControl = new Dorrezo.Evlerio.Module.Medication.Search.MedicamentSearchResultsControl();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.flowLayoutPanelFlags.SuspendLayout();
            this.flowLayoutPanelPackage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControlSmpc)).BeginInit();
            this.ultraTabControlSmpc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // flowLayoutPanelFlags
            // 
            resources.ApplyResources(this.flowLayoutPanelFlags, "flowLayoutPanelFlags");
            this.flowLayoutPanelFlags.BackColor = System.Drawing.SystemColors.Control;
            this.flowLayoutPanelFlags.Controls.Add(this.labelNeedsNoPrescription);
            this.flowLayoutPanelFlags.Controls.Add(this.labelNeedsPrescription);
            this.flowLayoutPanelFlags.Controls.Add(this.labelOutOfSale);
            this.flowLayoutPanelFlags.Controls.Add(this.labelNeedsPharmacy);
            this.flowLayoutPanelFlags.Controls.Add(this.labelIsBTM);
            this.flowLayoutPanelFlags.Controls.Add(this.labelIsNegative);
            this.flowLayoutPanelFlags.Controls.Add(this.labelIsOTC);
            this.flowLayoutPanelFlags.Controls.Add(this.labelIsLifestyle);
            this.flowLayoutPanelFlags.Controls.Add(this.lblAVWG);
            this.flowLayoutPanelFlags.Controls.Add(this.lblAsv);
            this.flowLayoutPanelFlags.Controls.Add(this.lblTRezept);
            this.flowLayoutPanelFlags.Controls.Add(this.lblIsInPriscusList);
            this.flowLayoutPanelFlags.Controls.Add(this.lblTherapyHints);
            this.flowLayoutPanelFlags.Controls.Add(this.lblAMRMessages);
            this.flowLayoutPanelFlags.Controls.Add(this.lblTransfusionLaw);
            this.flowLayoutPanelFlags.Controls.Add(this.lblIsMedicinProduct);
            this.flowLayoutPanelFlags.Name = "flowLayoutPanelFlags";
            // 
            // labelNeedsNoPrescription
            // 
            resources.ApplyResources(this.labelNeedsNoPrescription, "labelNeedsNoPrescription");
            this.labelNeedsNoPrescription.ForeColor = System.Drawing.Color.Green;
            this.labelNeedsNoPrescription.Name = "labelNeedsNoPrescription";
            // 
            // labelNeedsPrescription
            // 
            resources.ApplyResources(this.labelNeedsPrescription, "labelNeedsPrescription");
            this.labelNeedsPrescription.Name = "labelNeedsPrescription";
            // 
            // labelOutOfSale
            // 
            resources.ApplyResources(this.labelOutOfSale, "labelOutOfSale");
            this.labelOutOfSale.Name = "labelOutOfSale";
            // 
            // labelNeedsPharmacy
            // 
            resources.ApplyResources(this.labelNeedsPharmacy, "labelNeedsPharmacy");
            this.labelNeedsPharmacy.Name = "labelNeedsPharmacy";
            // 
            // labelIsBTM
            // 
            resources.ApplyResources(this.labelIsBTM, "labelIsBTM");
            this.labelIsBTM.Name = "labelIsBTM";
            // 
            // labelIsNegative
            // 
            resources.ApplyResources(this.labelIsNegative, "labelIsNegative");
            this.labelIsNegative.Name = "labelIsNegative";
            // 
            // labelIsOTC
            // 
            resources.ApplyResources(this.labelIsOTC, "labelIsOTC");
            this.labelIsOTC.Name = "labelIsOTC";
            // 
            // labelIsLifestyle
            // 
            resources.ApplyResources(this.labelIsLifestyle, "labelIsLifestyle");
            this.labelIsLifestyle.Name = "labelIsLifestyle";
            // 
            // lblAVWG
            // 
            resources.ApplyResources(this.lblAVWG, "lblAVWG");
            this.lblAVWG.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAVWG.ForeColor = System.Drawing.Color.Blue;
            this.lblAVWG.Name = "lblAVWG";
            this.lblAVWG.Click += new System.EventHandler(this.lblAVWG_Click);
            // 
            // lblAsv
            // 
            resources.ApplyResources(this.lblAsv, "lblAsv");
            this.lblAsv.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblAsv.Name = "lblAsv";
            // 
            // lblTRezept
            // 
            resources.ApplyResources(this.lblTRezept, "lblTRezept");
            this.lblTRezept.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTRezept.Name = "lblTRezept";
            // 
            // lblIsInPriscusList
            // 
            resources.ApplyResources(this.lblIsInPriscusList, "lblIsInPriscusList");
            this.lblIsInPriscusList.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblIsInPriscusList.Name = "lblIsInPriscusList";
            // 
            // lblTherapyHints
            // 
            resources.ApplyResources(this.lblTherapyHints, "lblTherapyHints");
            this.lblTherapyHints.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblTherapyHints.ForeColor = System.Drawing.Color.Blue;
            this.lblTherapyHints.Name = "lblTherapyHints";
            this.lblTherapyHints.Click += new System.EventHandler(this.lblTherapyHints_Click);
            // 
            // lblAMRMessages
            // 
            resources.ApplyResources(this.lblAMRMessages, "lblAMRMessages");
            this.lblAMRMessages.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAMRMessages.ForeColor = System.Drawing.Color.Blue;
            this.lblAMRMessages.Name = "lblAMRMessages";
            this.lblAMRMessages.Click += new System.EventHandler(this.lblAMRMessages_Click);
            // 
            // lblTransfusionLaw
            // 
            resources.ApplyResources(this.lblTransfusionLaw, "lblTransfusionLaw");
            this.lblTransfusionLaw.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTransfusionLaw.Name = "lblTransfusionLaw";
            // 
            // lblIsMedicinProduct
            // 
            resources.ApplyResources(this.lblIsMedicinProduct, "lblIsMedicinProduct");
            this.lblIsMedicinProduct.Name = "lblIsMedicinProduct";
            // 
            // flowLayoutPanelPackage
            // 
            resources.ApplyResources(this.flowLayoutPanelPackage, "flowLayoutPanelPackage");
            this.flowLayoutPanelPackage.BackColor = System.Drawing.Color.White;
            this.flowLayoutPanelPackage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flowLayoutPanelPackage.Controls.Add(this.kvPanelPackageName);
            this.flowLayoutPanelPackage.Controls.Add(this.kvPanelProducerName);
            this.flowLayoutPanelPackage.Controls.Add(this.kvPanelAtcName);
            this.flowLayoutPanelPackage.Controls.Add(this.kvPanelAtcLevel7Name);
            this.flowLayoutPanelPackage.Controls.Add(this.kvPanelReimport);
            this.flowLayoutPanelPackage.Controls.Add(this.kvPanelPharmaceuticalForm);
            this.flowLayoutPanelPackage.Controls.Add(this.kvPanelDivicable);
            this.flowLayoutPanelPackage.Controls.Add(this.kvPanelPulverizable);
            this.flowLayoutPanelPackage.Controls.Add(this.kvPanelChangeOfPrice);
            this.flowLayoutPanelPackage.Controls.Add(this.kvPanelFestbetrag);
            this.flowLayoutPanelPackage.Controls.Add(this.kvPanelOverpayment);
            this.flowLayoutPanelPackage.Controls.Add(this.kvPanelDiscount130B);
            this.flowLayoutPanelPackage.Name = "flowLayoutPanelPackage";
            // 
            // kvPanelPackageName
            // 
            resources.ApplyResources(this.kvPanelPackageName, "kvPanelPackageName");
            this.kvPanelPackageName.KeyForeColor = System.Drawing.Color.DarkBlue;
            this.kvPanelPackageName.Name = "kvPanelPackageName";
            // 
            // kvPanelProducerName
            // 
            resources.ApplyResources(this.kvPanelProducerName, "kvPanelProducerName");
            this.kvPanelProducerName.KeyForeColor = System.Drawing.Color.DarkBlue;
            this.kvPanelProducerName.Name = "kvPanelProducerName";
            // 
            // kvPanelAtcName
            // 
            resources.ApplyResources(this.kvPanelAtcName, "kvPanelAtcName");
            this.kvPanelAtcName.KeyForeColor = System.Drawing.Color.DarkBlue;
            this.kvPanelAtcName.Name = "kvPanelAtcName";
            // 
            // kvPanelAtcLevel7Name
            // 
            resources.ApplyResources(this.kvPanelAtcLevel7Name, "kvPanelAtcLevel7Name");
            this.kvPanelAtcLevel7Name.KeyForeColor = System.Drawing.Color.DarkBlue;
            this.kvPanelAtcLevel7Name.Name = "kvPanelAtcLevel7Name";
            // 
            // kvPanelReimport
            // 
            resources.ApplyResources(this.kvPanelReimport, "kvPanelReimport");
            this.kvPanelReimport.KeyForeColor = System.Drawing.Color.DarkBlue;
            this.kvPanelReimport.Name = "kvPanelReimport";
            // 
            // kvPanelPharmaceuticalForm
            // 
            resources.ApplyResources(this.kvPanelPharmaceuticalForm, "kvPanelPharmaceuticalForm");
            this.kvPanelPharmaceuticalForm.KeyForeColor = System.Drawing.Color.DarkBlue;
            this.kvPanelPharmaceuticalForm.Name = "kvPanelPharmaceuticalForm";
            // 
            // kvPanelDivicable
            // 
            resources.ApplyResources(this.kvPanelDivicable, "kvPanelDivicable");
            this.kvPanelDivicable.KeyForeColor = System.Drawing.Color.DarkBlue;
            this.kvPanelDivicable.Name = "kvPanelDivicable";
            // 
            // kvPanelPulverizable
            // 
            resources.ApplyResources(this.kvPanelPulverizable, "kvPanelPulverizable");
            this.kvPanelPulverizable.KeyForeColor = System.Drawing.Color.DarkBlue;
            this.kvPanelPulverizable.Name = "kvPanelPulverizable";
            // 
            // kvPanelChangeOfPrice
            // 
            resources.ApplyResources(this.kvPanelChangeOfPrice, "kvPanelChangeOfPrice");
            this.kvPanelChangeOfPrice.KeyForeColor = System.Drawing.Color.DarkBlue;
            this.kvPanelChangeOfPrice.Name = "kvPanelChangeOfPrice";
            // 
            // kvPanelFestbetrag
            // 
            resources.ApplyResources(this.kvPanelFestbetrag, "kvPanelFestbetrag");
            this.kvPanelFestbetrag.KeyForeColor = System.Drawing.Color.DarkBlue;
            this.kvPanelFestbetrag.Name = "kvPanelFestbetrag";
            // 
            // kvPanelOverpayment
            // 
            resources.ApplyResources(this.kvPanelOverpayment, "kvPanelOverpayment");
            this.kvPanelOverpayment.KeyForeColor = System.Drawing.Color.DarkBlue;
            this.kvPanelOverpayment.Name = "kvPanelOverpayment";
            // 
            // kvPanelDiscount130B
            // 
            resources.ApplyResources(this.kvPanelDiscount130B, "kvPanelDiscount130B");
            this.kvPanelDiscount130B.KeyForeColor = System.Drawing.Color.DarkBlue;
            this.kvPanelDiscount130B.Name = "kvPanelDiscount130B";
            // 
            // ultraTabControlSmpc
            // 
            resources.ApplyResources(this.ultraTabControlSmpc, "ultraTabControlSmpc");
            this.ultraTabControlSmpc.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabControlSmpc.Name = "ultraTabControlSmpc";
            this.ultraTabControlSmpc.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTabControlSmpc.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.LeftTop;
            this.ultraTabControlSmpc.TextOrientation = Infragistics.Win.UltraWinTabs.TextOrientation.VerticalLeftFacing;
            this.ultraTabControlSmpc.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.ultraTabControlSmpc_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            resources.ApplyResources(this.ultraTabSharedControlsPage1, "ultraTabSharedControlsPage1");
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            // 
            // packageDataControl
            // 
            resources.ApplyResources(this.packageDataControl, "packageDataControl");
            this.packageDataControl.DisableResultsContextMenu = false;
            this.packageDataControl.InProgress = false;
            this.packageDataControl.Name = "packageDataControl";
            this.packageDataControl.ResultOddRowBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(241)))), ((int)(((byte)(250)))));
            // 
            // errorProvider1
            // 
            this.errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider1.ContainerControl = this;
            resources.ApplyResources(this.errorProvider1, "errorProvider1");
            // 
            // PackageDetailsControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.packageDataControl);
            this.Controls.Add(this.ultraTabControlSmpc);
            this.Controls.Add(this.flowLayoutPanelFlags);
            this.Controls.Add(this.flowLayoutPanelPackage);
            this.Controls.Add(this.label1);
            this.Name = "PackageDetailsControl";
            this.flowLayoutPanelFlags.ResumeLayout(false);
            this.flowLayoutPanelFlags.PerformLayout();
            this.flowLayoutPanelPackage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControlSmpc)).EndInit();
            this.ultraTabControlSmpc.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion designer generated code

        #endregion Overrides of Control
    }
}
