/*
 * Offers quick entry of Leistungen or diagnoses for the patient and Schein set by the host through
 * write-only properties. When Enter is pressed, the text is split into an entry type word and the
 * entry text. The type is checked against the display type and the date must not be in the future;
 * the entry then goes to the Leistungsvergabe service or the diagnosis service. Afterwards the
 * input is reset and the daily statistic service is asked to update that patient. The care
 * provider selection is shown only in the Leistung view and is refreshed when the cost center
 * changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Win;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Client.Services.LeistungService;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Module.Accounting.Properties;
namespace Dorrezo.Evlerio.Module.Accounting.DailyStatistic
    {
    /// <summary>
    /// Quick entry of Leistungen and diagnoses for the current patient.
    /// </summary>
    [ToolboxItem(false)]
    public class EntryInputControl : System.Windows.Forms.UserControl
        {
        #region members

        /// <summary>
        /// the display type of the grid
        /// </summary>
        DisplayType _DisplayType;

        /// <summary>
        /// The patient owing to which new entries are created
        /// </summary>
        Dorrezo.Evlerio.Beo.PatientManagement.Patient _Patient;

        /// <summary>
        /// The schein owning to which new entries are created
        /// </summary>
        Dorrezo.Evlerio.Beo.ScheinManagement.Schein _Schein;

        /// <summary>
        /// Cached by the UmService property after the first lookup.
        /// </summary>
        private IUserManagementService _UmService;

        #endregion

        #region properties

        /// <summary>
        /// Write-only; until it is set the enum default applies, and it decides which entry types
        /// Enter accepts and which service creates the entry.
        /// </summary>
        public DisplayType DisplayType
            {
            set
                {
                _DisplayType = value;
                }
            }

        public Dorrezo.Evlerio.Beo.PatientManagement.Patient Patient
            {
            set
                {
                _Patient = value;
                }
            }

        public Dorrezo.Evlerio.Beo.ScheinManagement.Schein Schein
            {
            set
                {
                _Schein = value;
                }
            }

        /// <summary>
        /// Looks the service up on first use and throws when it is missing instead of returning
        /// null.
        /// </summary>
        private IUserManagementService UmService
            {
            get
                {
                if (_UmService == null)
                    {
                    _UmService = ServiceManager.GetService<IUserManagementService>();
                    if (_UmService == null)
                        {
                        throw new Exception("user managment service not found.");
                        }
                    }
                return _UmService;
                }
            }
                #endregion

        private System.Windows.Forms.Label l_CreationDate;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dte_CreationDate;
        private System.Windows.Forms.TextBox tb_EntryText;
        private System.Windows.Forms.Label labelCareProvider;
        private Dorrezo.Evlerio.Win.CareProviderSelection cbCareProvider;
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The entry date starts at the current time. Only the Leistung view fills the care
        /// provider list and subscribes to cost center changes; in every other view the selection
        /// stays hidden.
        /// </summary>
        public EntryInputControl(bool isLeistungView)
            {
            InitializeComponent();

            this.dte_CreationDate.Value = System.DateTime.Now;
            if (isLeistungView)
                {
                SetCareProvider();
                UmService.CostCenterSelectionChanged += new EventHandler(UmService_CostCenterSelectionChanged);
                }
            SetCareProviderVisibility(isLeistungView);
            }

        private void SetCareProvider()
            {
            // Uses its own local lookup rather than the cached property. When no cost center is
            // selected, the care provider list is left as it is.
            IUserManagementService UmService = ServiceManager.GetService<IUserManagementService>();
            CostCenterBase cost = UmService.GetSelectedCostCenter();
            if (cost == null)
                {
                return;
                }
            this.cbCareProvider.RefreshCareProviderSelection(cost);
            }

        private void SetCareProviderVisibility(bool visible)
            {
            this.labelCareProvider.Visible = visible;
            this.cbCareProvider.Visible = visible;
            }

        void UmService_CostCenterSelectionChanged(object sender, EventArgs e)
            {
            // Only the Leistung error display depends on the care provider list, so other display
            // types ignore cost center changes.
            if (_DisplayType == DisplayType.LeistungErrors)
                {
                SetCareProvider();
                }
            }

        /// <summary>
        /// Only the Return key triggers processing; empty text is ignored.
        /// </summary>
        private void Tb_EntryText_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
            {
            if (e.KeyCode != Keys.Return)
                return;

            string text = this.tb_EntryText.Text;
            if (string.IsNullOrEmpty(text))
                return;

            // The first word is the entry type
            string entryType = text.Split(new char[] { ' ' })[0];
            // Text without a space, e.g. "abc", has the same length as its first word and is
            // ignored, which also keeps the Remove below inside the string.
            if (text.Length <= entryType.Length)
                return;

            // The rest is the entry text
            string entryText = text.Remove(0, entryType.Length + 1);
            // The first word plus one space is removed, e.g. "abc 12 34" gives the type "abc" and
            // the entry text "12 34"; text like "abc " leaves empty entry text and is ignored.
            if (string.IsNullOrEmpty(entryText))
                return;

            // Checks run in this order and only the first one that fails applies: wrong entry type
            // for the display type, then a future date. An entry is created only when neither
            // check fails.
            if (_DisplayType == DisplayType.LeistungErrors && !entryType.Equals(SR.LeistungShort, StringComparison.OrdinalIgnoreCase))
                {
                MessageDialog.ShowError(this, string.Format(SR.EntryTypeError, SR.Leistung));
                }
            else if (_DisplayType == DisplayType.DiagnosisErrors && (!entryType.Equals(SR.DiagnosisShort, StringComparison.OrdinalIgnoreCase)
                                                                    && !entryType.Equals(SR.PermanentDiagnosis, StringComparison.OrdinalIgnoreCase)))
                {
                MessageDialog.ShowError(this, String.Format(SR.EntryTypeError, SR.DiagnosesAndPermanentDiagnoses));
                }
			else if(dte_CreationDate.DateTime.Date  > DateTime.Today)
                {
				// A future date is reset to today and an error is shown for Leistung and diagnosis
				// views; nothing is created, so the user has to press Enter again.
				dte_CreationDate.DateTime = DateTime.Today;
				if (_DisplayType == DisplayType.LeistungErrors)
					MessageDialog.ShowError(this, String.Format(SR.DatingForwardError, SR.Leistung));
                else if (_DisplayType == DisplayType.DiagnosisErrors)
					MessageDialog.ShowError(this,String.Format(SR.DatingForwardError, SR.DiagnosesAndPermanentDiagnoses));
                }
            else
                {
                // Leistungen are created for the current Schein with the chosen date and care
                // provider. A LeistungsvergabeException is shown to the user, but the input is
                // still reset and the statistic update still runs.
                if (_DisplayType == DisplayType.LeistungErrors)
                    {
                    var leistungsvergabe = ServiceManager.GetService<ILeistungsvergabeService>();
                    var eingabe = cbCareProvider.SelectedCareProvider;
                    var eingabeNummer = cbCareProvider.SelectedCareProviderNumber;
                    try
                        {
                        leistungsvergabe.CreatePhrLeistungenFromQuickEntry(this, entryText, _Schein, this.dte_CreationDate.DateTime, eingabe, eingabeNummer);
                        }
                    catch (LeistungsvergabeException ex)
                        {
                        MessageDialog.ShowError(this, ex.Message);
                        }
                    }
                if (_DisplayType == DisplayType.DiagnosisErrors)
                    {
                    IDiagnosisService diagnosisService = ServiceManager.GetService<IDiagnosisService>();
                    // A diagnosis short type assigns a diagnosis to the Schein; the only other
                    // type that passes the check above is a permanent diagnosis, which is assigned
                    // to the patient without a Schein.
                    if (entryType.Equals(SR.DiagnosisShort, StringComparison.OrdinalIgnoreCase))
                        {
                        diagnosisService.AssignDiagnosis(entryText, _Patient, _Schein, World.Instance.CurrentUser.ID, AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView, dte_CreationDate.DateTime);
                        }
                    else
                        {
                        diagnosisService.AssignPermanentDiagnosis(entryText, _Patient, World.Instance.CurrentUser.ID, dte_CreationDate.DateTime, AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView);
                        }
                    }
                // The input is reset so the next entry starts with empty text and the current
                // time.
                this.tb_EntryText.Text = string.Empty;
                this.dte_CreationDate.DateTime = DateTime.Now;

                // Refreshes the daily statistic for this patient, so Patient must have been set
                // before Enter is pressed.
                ServiceManager.GetService<IDailyStatisticService>().Update(_Patient.PatientID, this);
                }
            }

        /// <summary>
        /// Die verwendeten Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
            {
            // Unsubscribes in every view, even if the constructor never subscribed, which makes no
            // difference to the event; it goes through the UmService property, which throws if the
            // service cannot be found.
            UmService.CostCenterSelectionChanged -= UmService_CostCenterSelectionChanged;
            if (disposing)
                {
                if (components != null)
                    {
                    components.Dispose();
                    }
                }
            base.Dispose(disposing);
            }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf mit dem Code-Editor nicht geändert werden.
        /// </summary>
        private void InitializeComponent()
            {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EntryInputControl));
            this.l_CreationDate = new System.Windows.Forms.Label();
            this.dte_CreationDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.tb_EntryText = new System.Windows.Forms.TextBox();
            this.labelCareProvider = new System.Windows.Forms.Label();
            this.cbCareProvider = new Dorrezo.Evlerio.Win.CareProviderSelection();
            ((System.ComponentModel.ISupportInitialize)(this.dte_CreationDate)).BeginInit();
            this.SuspendLayout();
            // 
            // l_CreationDate
            // 
            resources.ApplyResources(this.l_CreationDate, "l_CreationDate");
            this.l_CreationDate.Name = "l_CreationDate";
            // 
            // dte_CreationDate
            // 
            resources.ApplyResources(this.dte_CreationDate, "dte_CreationDate");
            this.dte_CreationDate.Name = "dte_CreationDate";
            // 
            // tb_EntryText
            // 
            resources.ApplyResources(this.tb_EntryText, "tb_EntryText");
            this.tb_EntryText.Name = "tb_EntryText";
            this.tb_EntryText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_EntryText_KeyDown);
            // 
            // labelCareProvider
            // 
            resources.ApplyResources(this.labelCareProvider, "labelCareProvider");
            this.labelCareProvider.Name = "labelCareProvider";
            // 
            // cbCareProvider
            // 
            resources.ApplyResources(this.cbCareProvider, "cbCareProvider");
            this.cbCareProvider.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCareProvider.FormattingEnabled = true;
            this.cbCareProvider.Name = "cbCareProvider";
            // 
            // EntryInputControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tb_EntryText);
            this.Controls.Add(this.dte_CreationDate);
            this.Controls.Add(this.l_CreationDate);
            this.Controls.Add(this.labelCareProvider);
            this.Controls.Add(this.cbCareProvider);
            this.Name = "EntryInputControl";
            ((System.ComponentModel.ISupportInitialize)(this.dte_CreationDate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

            }
        #endregion
        }
    }
