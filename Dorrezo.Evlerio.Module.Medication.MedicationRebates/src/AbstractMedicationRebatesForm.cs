/*
 * Hosts a modal dialog that shows the package a prescription started from next to a control
 * offering substitute packages, with labels flagging properties of the selected package.
 * Construction stores the initial package and, in the three-argument overload, the cost center and
 * any contract found for today; each package-taking constructor also calls the InitCustomControls
 * hook, where a derived form places its two controls through the protected overloads. InitContent
 * must run next: it asks the derived CreatePresenter for a presenter and loads the initial package
 * into it. The presenter then drives the form through IRebatesView and sets the flag labels
 * through the form's own IPackageDataLookup, while the OK, Cancel and accept paths by default end
 * in presenter calls.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
using Dorrezo.Evlerio.Beo.ContractManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.S3C;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Services.Medication.MedicationRebates.Contract;
using IPackageDataLookup = Dorrezo.Evlerio.Services.Medication.MedicationRebates.Contract.IPackageDataLookup;
using ServiceManager = Dorrezo.Evlerio.Client.Services.ServiceManager;
using Dorrezo.Common.Services;
using System.Windows.Forms.VisualStyles;
using Infragistics.Win.UltraWinToolTip;
using Dorrezo.Evlerio.Module.Medication.MedicationRebates.Properties;

namespace Dorrezo.Evlerio.Module.Medication.MedicationRebates
{
    /// <summary>
    /// A derived form supplies the presenter and the two custom controls; the base class creates
    /// neither of them itself.
    /// </summary>
    [ToolboxItem(false)]
    public class AbstractMedicationRebatesForm
        : Form,
          IRebatesView,
          IPackageSelectable,
          IPackageDataLookup
    {

        /// <summary>
        /// Replaced on every InitContent call; the button, selection and Show handlers dereference
        /// it directly, so InitContent has to run before the dialog is shown or used.
        /// </summary>
        private AbstractRebatesViewPresenter _Presenter;
        /// <summary>
        /// Set by both package-taking constructors and left null by the parameterless one;
        /// InitContent passes it to the presenter's Load as it stands.
        /// </summary>
        private PackageData _InitialPackage;


        /// <summary>
        /// Created by the first BeginUpdate; EndUpdate closes its dialog but does not clear the
        /// field.
        /// </summary>
        private RebatesInProgressFormHelper _RebatesInProgressHelper;



        /// <summary>
        /// Null until a derived form calls one of the protected InitCustomControls overloads.
        /// </summary>
        protected AbstractInitialPackageControl _InitialPackageControl;
        /// <summary>
        /// One object fills three IRebatesView roles: initial-package control, equivalent-packages
        /// control and substitution control.
        /// </summary>
        protected AbstractAtcSubstitutionControl _SubstitutionControl;
        /// <summary>
        /// Set only by the three-argument constructor and not read anywhere in this class, so it is
        /// there for derived forms.
        /// </summary>
        protected CostCenterBase _CostCenter;
        /// <summary>
        /// Wraps whichever contract type was found; null when the three-argument constructor found
        /// none or another constructor ran.
        /// </summary>
        protected GeneralContractInformation _Contract;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button buttonDetails;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        /// <summary>
        /// Starts with a placeholder resource image, which the image overload of InitCustomControls
        /// replaces.
        /// </summary>
        protected Infragistics.Win.UltraWinEditors.UltraPictureBox pictureBoxRebatesLogo;
        /// <summary>
        /// Host panels for the custom controls, which are docked to fill them.
        /// </summary>
        protected System.Windows.Forms.Panel substitutionControlPanel;
        protected System.Windows.Forms.Panel initialPackageControlPanel;
        protected PictureBox pictureBoxHausarztPlus;
        /// <summary>
        /// Holds the six flag labels in a fixed order; a FlowLayoutPanel leaves invisible children
        /// out when arranging.
        /// </summary>
        private FlowLayoutPanel flowLayoutPanel1;
        private Label labelBTM;
        private Label labelOTC;
        private Label labelNegative;
        private Label labelLifestyle;
        /// <summary>
        /// Owned by the components container and passed to the substitution control in
        /// InitCustomControls.
        /// </summary>
        private UltraToolTipManager toolTipManager;
        private Label labelOutOfSale;
        private Label labelRebatesLogo;
        private Label labelIsInPriscusList;





        #region Ctor

        /// <summary>
        /// Used by the designer and as the base of the other constructors; it only builds the
        /// controls and sets no package.
        /// </summary>
        public AbstractMedicationRebatesForm()
        {
            InitializeComponent();

            // In the designer the runtime content manager is not consulted.
            if (DesignMode)
            {
                return;
            }

            // Any failure while fetching the application icon is swallowed, so the dialog opens
            // with the default icon instead of failing.
            try
            {
                if (AppRuntime.ContentManager != null)
                {
                    this.Icon = AppRuntime.ContentManager.ApplicationIcon;
                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// Lighter overload that does no cost center or contract lookup.
        /// </summary>
        public AbstractMedicationRebatesForm(PackageData initialPackage)
            : this()
        {
            // Checked only after the parameterless constructor has already built the controls.
            if (initialPackage == null)
                throw new ArgumentNullException("initialPackage");

            // Runs before _InitialPackage is set, and this overload leaves _CostCenter and
            // _Contract null, so an override must not rely on any of them here.
            InitCustomControls();

            this._InitialPackage = initialPackage;
        }


        /// <summary>
        /// costCenter and identifyingName are passed unchecked to both contract lookups, and
        /// DateTime.Today ties the choice to the local date at construction time.
        /// </summary>
        public AbstractMedicationRebatesForm(PackageData initialPackage, CostCenterBase costCenter, string identifyingName)
            : this()
        {
            if (initialPackage == null)
                throw new ArgumentNullException("initialPackage");

            this._InitialPackage = initialPackage;
            this._CostCenter = costCenter;

            // An integrated-care contract valid today wins. The S3C contract is looked up only
            // when there is none, and _Contract stays null when neither exists.
            IntegratedCareContract integratedCareContract = World.Instance.IntegratedCareContracts.getIntegratedCareContract(costCenter, identifyingName, DateTime.Today);
            if (integratedCareContract != null)
            {
                _Contract = new GeneralContractInformation(integratedCareContract);
            }
            else
            {
                S3CDataContainer s3cContract = World.Instance.S3CContracts.GetContract(costCenter, identifyingName, DateTime.Today);
                if (s3cContract != null)
                {
                    _Contract = new GeneralContractInformation(s3cContract);
                }
            }

            // Runs after the package, cost center and contract are set, so an override of
            // InitCustomControls can read them.
            InitCustomControls();
        }



        #endregion

        #region Abstract Methods


        /// <summary>
        /// Derived forms must override this, because InitContent calls Load on the result without a
        /// null check.
        /// </summary>
        protected virtual AbstractRebatesViewPresenter CreatePresenter(IRebatesView rebatesView, ICatalogsService service)
        {
            return null;
        }

        /// <summary>
        /// Called by both package-taking constructors; the default adds no controls, leaving both
        /// control fields null.
        /// </summary>
        protected virtual void InitCustomControls()
        {
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// The image variant shows the insurer logo and hides the text label. The text variant
        /// below does the reverse and hides the HausarztPlus picture.
        /// </summary>
        protected void InitCustomControls(AbstractAtcSubstitutionControl substitutionControl, AbstractInitialPackageControl initialPackageControl, Image healthInsuranceLogoImage)
        {
            InitCustomControls(substitutionControl, initialPackageControl);
            pictureBoxRebatesLogo.Image = healthInsuranceLogoImage;
            labelRebatesLogo.Visible = false;
        }

        /// <summary>
        /// The substitution panel is cleared first but the initial-package panel is not, so this
        /// should run once per form. The handlers attached here call _Presenter, which exists only
        /// after InitContent.
        /// </summary>
        private void InitCustomControls(AbstractAtcSubstitutionControl substitutionControl, AbstractInitialPackageControl initialPackageControl)
        {
            _SubstitutionControl = substitutionControl;
            _SubstitutionControl.Dock = DockStyle.Fill;
            _SubstitutionControl.PackageAccepted += new EventHandler(OnSubstitutionControlPackageAccepted);
            _SubstitutionControl.SelectedPackageChanged += new EventHandler(OnSubstitutionControlSelectedPackageChanged);
            _SubstitutionControl.toolTipManagerInfo = toolTipManager;
            substitutionControlPanel.Controls.Clear();
            substitutionControlPanel.Controls.Add(_SubstitutionControl);

            _InitialPackageControl = initialPackageControl;
            _InitialPackageControl.Dock = DockStyle.Fill;
            initialPackageControlPanel.Controls.Add(_InitialPackageControl);
        }

        protected void InitCustomControls(AbstractAtcSubstitutionControl substitutionControl, AbstractInitialPackageControl initialPackageControl, string healthInsuranceLogoText)
        {
            InitCustomControls(substitutionControl, initialPackageControl);
            labelRebatesLogo.Text = healthInsuranceLogoText;
            pictureBoxHausarztPlus.Visible = false;
        }

        #endregion

        /// <summary>
        /// Forwards every selection change in the substitution control to the presenter.
        /// </summary>
        void OnSubstitutionControlSelectedPackageChanged(object sender, EventArgs e)
        {
            _Presenter.OnSelectedPackageChanged();
        }

        #region private Methods

        /// <summary>
        /// Puts keyboard focus in the substitution control when the form opens. Forms without
        /// custom controls skip this.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // The base call raises the Load event first, so its subscribers run before focus
            // moves.
            base.OnLoad(e);
            if (_SubstitutionControl == null)
            {
                return;
            }
            _SubstitutionControl.Select();
        }

        /// <summary>
        /// With no selection or no PCN there is nothing to look up, so the click is ignored. A
        /// missing medication service is an error.
        /// </summary>
        private void ButtonDetails_Click(object sender, EventArgs e)
        {
            if ((SelectedPackage == null) || (SelectedPackage.PCN == null))
            {
                return;
            }
            // Looked up on each click from the client service manager, not the common one that
            // InitContent uses.
            IMedicationService service = ServiceManager.GetService<IMedicationService>();
            if (service == null)
            {
                throw new InvalidOperationException("med service not found");
            }
            // Shown modally with this form as owner, so the rebates dialog stays blocked until the
            // details window closes.
            service.ShowMedicamentDetailsFormModal(SelectedPackage.PCN, this);
        }


        /// <summary>
        /// Overridable so derived forms can act before or instead of the presenter. Accepting a
        /// package inside the substitution control bypasses this hook and calls Accept directly.
        /// </summary>
        protected virtual void OnOkClick()
        {
            // buttonOK has no DialogResult of its own, so the dialog stays open unless the
            // presenter closes it, for example through Close(true).
            this._Presenter.Accept();
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            OnOkClick();
        }

        protected virtual void OnCancelClick()
        {
            // buttonCancel carries DialogResult.Cancel, so a modal showing ends with Cancel after
            // this click even when the presenter does not close the form.
            this._Presenter.Cancel();
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            OnCancelClick();
        }

        void OnSubstitutionControlPackageAccepted(object sender, EventArgs e)
        {
            this._Presenter.Accept();
        }




        #endregion

        #region IRebatesView Members

        /// <summary>
        /// The initial control comes first, then the substitution control, which also serves as an
        /// initial-package control. Both entries are null until InitCustomControls has run.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IInitialPackageControl[] InitialPackageControls
        {
            get
            {
                // A new array is built on every read, so changes to the returned array do not
                // reach the form.
                return new IInitialPackageControl[] { this._InitialPackageControl, this._SubstitutionControl };
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IEquivalentPackagesControl EquivalentPackagesControl
        {
            get
            {
                // Same object as SubstitutionControl; the substitution control type implements
                // both interfaces.
                return _SubstitutionControl;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ISubstitutionControl SubstitutionControl
        {
            get
            {
                return _SubstitutionControl;
            }
        }

        public string Title
        {
            // Write-only; it sets the form caption.
            set { base.Text = value; }
        }

        /// <summary>
        /// Only the first call creates the progress helper. The field is never reset, so later
        /// calls return at once.
        /// </summary>
        public void BeginUpdate()
        {
            if (_RebatesInProgressHelper != null)
            {
                return;
            }
            _RebatesInProgressHelper = new RebatesInProgressFormHelper();
            _RebatesInProgressHelper.ShowDialog();
        }

        public void EndUpdate()
        {
            try
            {
                if (substitutionControlPanel == null)
                {
                    return;
                }

                // The substitution control draws its content here, when the update ends.
                _SubstitutionControl.DisplayContent();
            }
            catch
            {
                throw;
            }
            finally
            {
                // Closes the progress helper even when DisplayContent throws.
                if (_RebatesInProgressHelper != null)
                {
                    _RebatesInProgressHelper.CloseDialog();
                }
            }
        }

        public void Close(bool ok)
        {
            // Setting DialogResult before closing makes the ShowDialog call in Show return it.
            DialogResult = (ok) ? DialogResult.OK : DialogResult.Cancel;
            // Form.Close; for a modal showing this ends ShowDialog with the DialogResult set
            // above.
            Close();
        }

        public void SelectPackage(string pcn, bool setInitialPackageAsSelectedPackage)
        {
            // Without custom controls there is nothing to select, so both SelectPackage overloads
            // then do nothing.
            if (_SubstitutionControl == null)
            {
                return;
            }
            _SubstitutionControl.SelectPackage(pcn, setInitialPackageAsSelectedPackage);
        }

        public void SelectPackage()
        {
            if (_SubstitutionControl == null)
            {
                return;
            }
            _SubstitutionControl.SelectPackage();
        }

        public bool InitContent()
        {
            // Uses the catalogs service registered with the common service manager.
            return InitContent(Dorrezo.Common.Services.ServiceManager.GetService<ICatalogsService>());
        }

        /// <summary>
        /// Creates a new presenter on each call and returns what its Load reports for the initial
        /// package.
        /// </summary>
        public bool InitContent(ICatalogsService service)
        {
            // The previous presenter is dropped without teardown; the handlers read the field at
            // call time, so they switch to the new presenter.
            _Presenter = this.CreatePresenter(this, service);
            return _Presenter.Load(this._InitialPackage);
        }

        /// <summary>
        /// When the presenter displays only the initial package, the dialog is skipped and the
        /// result counts as accepted. A disposed form returns false. Any text description is shown
        /// as a message before the dialog, and the main window becomes its owner when one exists.
        /// </summary>
        bool IRebatesView.Show()
        {
            // Checked before IsDisposed, so a form whose presenter shows only the initial package
            // reports true even when disposed.
            if (_Presenter.DisplaysOnlyInitialPackage)
            {
                return true;
            }

            if (!IsDisposed)
            {

                // The cast needs the substitution control to be an AbstractAtcSubstitutionControl,
                // which holds whenever it was set through InitCustomControls.
                if (((AbstractAtcSubstitutionControl)this.SubstitutionControl).HasTextDescription)
                {
                    MessageDialog.ShowInformation(((AbstractAtcSubstitutionControl)this.SubstitutionControl).GetTextDescription);
                }

                // With no main window, ShowDialog without an owner uses the currently active
                // window as owner.
                if (AppRuntime.MainWindow == null)
                {
                    return (ShowDialog() == DialogResult.OK);
                }
                else
                {
                    return (ShowDialog(AppRuntime.MainWindow) == DialogResult.OK);
                }
            }
            return false;
        }


        /// <summary>
        /// The presenter sets the flags below through this, and the form itself is the lookup.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IPackageDataLookup SelectedPackageInformation
        {
            get { return this; }
        }

        public event EventHandler PackageAccepted;


        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public PackageData SelectedPackage
        {
            get
            {
                if (substitutionControlPanel != null)
                {
                    return this._SubstitutionControl.SelectedPackage;
                }
                return null;
            }
        }


        #endregion

        #region IPackageDataLookup Members

        /// <summary>
        /// Each flag only toggles a label in the flow panel. Hidden labels take no space there, so
        /// the visible ones close up.
        /// </summary>
        bool IPackageDataLookup.IsBTM
        {
            set { this.labelBTM.Visible = value; }
        }

        bool IPackageDataLookup.IsInPriscusList
        {
            set { this.labelIsInPriscusList.Visible = value; }
        }

        bool IPackageDataLookup.IsLifestyle
        {
            set { this.labelLifestyle.Visible = value; }
        }

        bool IPackageDataLookup.IsNegative
        {
            set { this.labelNegative.Visible = value; }
        }

        bool IPackageDataLookup.IsOTC
        {
            set { this.labelOTC.Visible = value; }
        }

        bool IPackageDataLookup.IsOutOfSale
        {
            set { this.labelOutOfSale.Visible = value; }
        }

        #endregion





        #region Windows Forms Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components also holds the tooltip manager, so disposing the container releases the
            // manager as well.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Öffnen Sie die Detailinformationen für das gewählte Medikament. Bitte beachten Sie, dass nicht alle Angaben der Fachinformation angezeigt sein könnten. Eine Haftung wird nicht übernommen.", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.True);
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AbstractMedicationRebatesForm));
            this.buttonDetails = new System.Windows.Forms.Button();
            this.initialPackageControlPanel = new System.Windows.Forms.Panel();
            this.substitutionControlPanel = new System.Windows.Forms.Panel();
            this.pictureBoxRebatesLogo = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.pictureBoxHausarztPlus = new System.Windows.Forms.PictureBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.labelBTM = new System.Windows.Forms.Label();
            this.labelOTC = new System.Windows.Forms.Label();
            this.labelNegative = new System.Windows.Forms.Label();
            this.labelLifestyle = new System.Windows.Forms.Label();
            this.labelOutOfSale = new System.Windows.Forms.Label();
            this.labelIsInPriscusList = new System.Windows.Forms.Label();
            this.labelRebatesLogo = new System.Windows.Forms.Label();
            this.toolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHausarztPlus)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonDetails
            // 
            resources.ApplyResources(this.buttonDetails, "buttonDetails");
            this.buttonDetails.Name = "buttonDetails";
            ultraToolTipInfo1.Enabled = Infragistics.Win.DefaultableBoolean.True;
            ultraToolTipInfo1.ToolTipImage = Infragistics.Win.ToolTipImage.Default;
            resources.ApplyResources(ultraToolTipInfo1, "ultraToolTipInfo1");
            this.toolTipManager.SetUltraToolTip(this.buttonDetails, ultraToolTipInfo1);
            this.buttonDetails.UseVisualStyleBackColor = true;
            this.buttonDetails.Click += new System.EventHandler(this.ButtonDetails_Click);
            // 
            // initialPackageControlPanel
            // 
            resources.ApplyResources(this.initialPackageControlPanel, "initialPackageControlPanel");
            this.initialPackageControlPanel.Name = "initialPackageControlPanel";
            // 
            // substitutionControlPanel
            // 
            resources.ApplyResources(this.substitutionControlPanel, "substitutionControlPanel");
            this.substitutionControlPanel.Name = "substitutionControlPanel";
            // 
            // pictureBoxRebatesLogo
            // 
            resources.ApplyResources(this.pictureBoxRebatesLogo, "pictureBoxRebatesLogo");
            appearance1.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance1.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.pictureBoxRebatesLogo.Appearance = appearance1;
            this.pictureBoxRebatesLogo.BorderShadowColor = System.Drawing.Color.Empty;
            this.pictureBoxRebatesLogo.Image = global::Dorrezo.Evlerio.Module.Medication.MedicationRebates.Properties.Resources.noimage;
            this.pictureBoxRebatesLogo.Name = "pictureBoxRebatesLogo";
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            // 
            // pictureBoxHausarztPlus
            // 
            resources.ApplyResources(this.pictureBoxHausarztPlus, "pictureBoxHausarztPlus");
            this.pictureBoxHausarztPlus.Image = global::Dorrezo.Evlerio.Module.Medication.MedicationRebates.Properties.Resources.Logo_HausarztPLUS;
            this.pictureBoxHausarztPlus.Name = "pictureBoxHausarztPlus";
            this.pictureBoxHausarztPlus.TabStop = false;
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Controls.Add(this.labelBTM);
            this.flowLayoutPanel1.Controls.Add(this.labelOTC);
            this.flowLayoutPanel1.Controls.Add(this.labelNegative);
            this.flowLayoutPanel1.Controls.Add(this.labelLifestyle);
            this.flowLayoutPanel1.Controls.Add(this.labelOutOfSale);
            this.flowLayoutPanel1.Controls.Add(this.labelIsInPriscusList);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // labelBTM
            // 
            resources.ApplyResources(this.labelBTM, "labelBTM");
            this.labelBTM.Name = "labelBTM";
            // 
            // labelOTC
            // 
            resources.ApplyResources(this.labelOTC, "labelOTC");
            this.labelOTC.Name = "labelOTC";
            // 
            // labelNegative
            // 
            resources.ApplyResources(this.labelNegative, "labelNegative");
            this.labelNegative.Name = "labelNegative";
            // 
            // labelLifestyle
            // 
            resources.ApplyResources(this.labelLifestyle, "labelLifestyle");
            this.labelLifestyle.Name = "labelLifestyle";
            // 
            // labelOutOfSale
            // 
            resources.ApplyResources(this.labelOutOfSale, "labelOutOfSale");
            this.labelOutOfSale.Name = "labelOutOfSale";
            // 
            // labelIsInPriscusList
            // 
            resources.ApplyResources(this.labelIsInPriscusList, "labelIsInPriscusList");
            this.labelIsInPriscusList.Name = "labelIsInPriscusList";
            // 
            // labelRebatesLogo
            // 
            resources.ApplyResources(this.labelRebatesLogo, "labelRebatesLogo");
            this.labelRebatesLogo.Name = "labelRebatesLogo";
            // 
            // toolTipManager
            // 
            this.toolTipManager.AutoPopDelay = 0;
            this.toolTipManager.ContainingControl = this;
            this.toolTipManager.DisplayStyle = Infragistics.Win.ToolTipDisplayStyle.Office2007;
            // 
            // AbstractMedicationRebatesForm
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.labelRebatesLogo);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.pictureBoxHausarztPlus);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonDetails);
            this.Controls.Add(this.pictureBoxRebatesLogo);
            this.Controls.Add(this.initialPackageControlPanel);
            this.Controls.Add(this.substitutionControlPanel);
            this.Name = "AbstractMedicationRebatesForm";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHausarztPlus)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
        #endregion


    }
}
