using PMSubviewChoice = Dorrezo.Evlerio.Module.UserManagement.View.Base.PMSubviewChoice;
namespace Dorrezo.Evlerio.Module.Patient
{
    using System;
    using System.Windows.Forms;

    using Client.Services;
    using PatientManagement.Library;

    using Infragistics.Win.UltraWinEditors;

    /// <summary>
    /// Sub view of the patient document for entering the patient's weight
    /// </summary>
    [global::System.ComponentModel.ToolboxItem(false)]
    public class NFDMDPEView : Dorrezo.Evlerio.Client.DocumentView.SubView
    {
        private System.Windows.Forms.GroupBox _GroupBoxProfile;
        
        private System.Windows.Forms.Label _LabelWeight;
        
        private System.Windows.Forms.Label _LabelKG;
        
        private System.Windows.Forms.TextBox _TextBoxWeight;

        /// <summary>
        /// The patient document
        /// </summary>
        private PatientDocument _Document;

        private Dorrezo.Evlerio.Client.UI.ApplicationCommand _CmdCancel;

        private Dorrezo.Evlerio.Client.UI.ApplicationCommand _CmdSave;
            
        private System.ComponentModel.IContainer components;
        
        private System.Windows.Forms.ToolTip toolTip1;

        private System.Windows.Forms.ErrorProvider _WeightErrorProvider;

        #region Initialize Component Method

        /// <summary>
        /// Initializes the component.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(NFDMDPEView));
            this._GroupBoxProfile = new System.Windows.Forms.GroupBox();
            this._TextBoxWeight = new System.Windows.Forms.TextBox();
            this._LabelKG = new System.Windows.Forms.Label();
            this._LabelWeight = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this._WeightErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._GroupBoxProfile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._WeightErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // _GroupBoxProfile
            // 
            this._GroupBoxProfile.Controls.Add(this._TextBoxWeight);
            this._GroupBoxProfile.Controls.Add(this._LabelKG);
            this._GroupBoxProfile.Controls.Add(this._LabelWeight);
            resources.ApplyResources(this._GroupBoxProfile, "_GroupBoxProfile");
            this._GroupBoxProfile.Name = "_GroupBoxProfile";
            this._GroupBoxProfile.TabStop = false;
            // 
            // _TextBoxWeight
            // 
            resources.ApplyResources(this._TextBoxWeight, "_TextBoxWeight");
            this._TextBoxWeight.Name = "_TextBoxWeight";
            this._TextBoxWeight.TextChanged += new System.EventHandler(this.TextBoxWeightTextChanged);
            this._TextBoxWeight.Enter += new System.EventHandler(this.TextBoxWeightEnter);
            this._TextBoxWeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxWeightKeyPress);
            this._TextBoxWeight.Validated += new System.EventHandler(this.TextBoxWeightValidated);
            // 
            // _LabelKG
            // 
            resources.ApplyResources(this._LabelKG, "_LabelKG");
            this._LabelKG.Name = "_LabelKG";
            // 
            // _LabelWeight
            // 
            resources.ApplyResources(this._LabelWeight, "_LabelWeight");
            this._LabelWeight.Name = "_LabelWeight";
            // 
            // _WeightErrorProvider
            // 
            this._WeightErrorProvider.ContainerControl = this;
            // 
            // NFDMDPEView
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this._GroupBoxProfile);
            this.Name = "NFDMDPEView";
            this._GroupBoxProfile.ResumeLayout(false);
            this._GroupBoxProfile.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._WeightErrorProvider)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #region Event Handling
        /// <summary>
        /// Handles the TextChanged event of the weight text box.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void TextBoxWeightTextChanged(object sender, EventArgs e)
        {
            this.SetDataChanged(true);
        }

        /// <summary>
        /// Handles the Enter event of the weight text box.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void TextBoxWeightEnter(object sender, EventArgs e)
        {
            this._WeightErrorProvider.Clear();
        }

        /// <summary>
        /// Handles the KeyPress event of the weight text box.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyPressEventArgs"/> instance containing the event data.</param>
        private void TextBoxWeightKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != Convert.ToChar(Keys.Back, System.Globalization.CultureInfo.InvariantCulture))
            {
                if (Tools.IsInvalidWeightCharacter(e.KeyChar))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Handles the Validated event of the weight text box.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void TextBoxWeightValidated(object sender, EventArgs e)
        {
            if (this._TextBoxWeight.Text != string.Empty)
            {
                System.Globalization.NumberFormatInfo numberFormatInfo = new System.Globalization.NumberFormatInfo();
                numberFormatInfo.NumberDecimalDigits = 3;

                try
                {
                    decimal weight = Convert.ToDecimal(this._TextBoxWeight.Text, System.Globalization.CultureInfo.CurrentUICulture);
                    int weightValue = Convert.ToInt32(weight * 1000);
                    if (this._Document.SelectedPatient.Weight != weightValue)
                    {
                    }
                }
                catch (FormatException)
                {
                    this._TextBoxWeight.Text = string.Empty;
                }
                catch (OverflowException)
                {
                    this._TextBoxWeight.Text = string.Empty;
                }
            }
            else
            {
                this._Document.SelectedPatient.Weight = 0;
            }
        }

        /// <summary>
        /// Called when the patient data changed
        /// </summary>
        private void OnPatientDataChanged()
        {
            this.InitializeControls();
        }


        #endregion

        #region Fill Controls

        /// <summary>
        /// Initializes the controls.
        /// </summary>
        private void InitializeControls()
        {
            // weight
            if (this._Document.SelectedPatient.Weight > 0)
            {
                System.Globalization.NumberFormatInfo numberFormatInfo = new System.Globalization.NumberFormatInfo();
                numberFormatInfo.NumberDecimalDigits = 3;

                decimal weightValue = Convert.ToDecimal(this._Document.SelectedPatient.Weight, numberFormatInfo);
                weightValue = weightValue / 1000;
                this._TextBoxWeight.Text = weightValue.ToString(System.Globalization.CultureInfo.CurrentUICulture);
            }
            else
            {
                this._TextBoxWeight.Text = string.Empty;
            }

            this.SetDataChanged(false);
        }

        #endregion

        #region central print

        /// <summary>
        /// Called when [print single doc].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        [Client.DocumentView.ExecuteHandlerAttribute("PatientView.Print")]
        private void OnPrintDocument(object sender, EventArgs e)
        {
            this._Document.OnPrintDocument(this, PMSubviewChoice.NFDMDPE);
        }

        /// <summary>
        /// Called when [print preview single doc].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        [Client.DocumentView.ExecuteHandlerAttribute("PatientView.PrintPreview")]
        private void OnPrintPreviewDocument(object sender, EventArgs e)
        {
            this._Document.OnPrintPreviewDocument(this, PMSubviewChoice.NFDMDPE);
        }

        /// <summary>
        /// Called when [print settings single doc].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        [Client.DocumentView.ExecuteHandlerAttribute("PatientView.PrintSettings")]
        private void OnPrintSettings(object sender, EventArgs e)
        {
            this._Document.OnPrintSettings(this, PMSubviewChoice.NFDMDPE);
        }

        /// <summary>
        /// Called when [central print].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        [Client.DocumentView.ExecuteHandlerAttribute("PatientView.CentralPrint")]
        private void OnCentralPrint(object sender, EventArgs e)
        {
            // zuerst speichern
            this.SaveFullContent();

            // dann zeigen
            this._Document.OnCentralPrint(this, PMSubviewChoice.NFDMDPE);
        }

        #endregion

        #region Document
        /// <summary>
        /// Saves the entry.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="args">The <see cref="Dorrezo.Evlerio.Client.DocumentView.CommandEventArgs"/> instance containing the event data.</param>
        private void SaveEntry(object sender, Client.DocumentView.CommandEventArgs args)
        {
            this.SaveFullContent();
        }

        /// <summary>
        /// Cancels the entry.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="args">The <see cref="Dorrezo.Evlerio.Client.DocumentView.CommandEventArgs"/> instance containing the event data.</param>
        private void CancelEntry(object sender, Client.DocumentView.CommandEventArgs args)
        {
        }

        /// <summary>
        /// Updates the patient.
        /// </summary>
        private void UpdatePatient()
        {
            decimal weight;
            if (this._TextBoxWeight.Text != string.Empty && decimal.TryParse(this._TextBoxWeight.Text, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.CurrentUICulture, out weight))
            {
                this._Document.SelectedPatient.Weight = Convert.ToInt32(weight * 1000);
            }

            IPatientManagementService service = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IPatientManagementService>();
            if (service != null)
            {
                service.UpdatePatient(this._Document.SelectedPatient);
            }
        }

        #endregion

        #region IView Members

        /// <summary>
        /// Called when [show UI].
        /// </summary>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected override void OnShowUI(EventArgs e)
        {
            ((Dorrezo.Evlerio.Client.UI.UIBase)_UIService.GetButton("ribbon.cancel")).Enabled = false;

            Dorrezo.Evlerio.Client.UI.ApplicationCommand command = _UIService["Patient.RootData.Save"];
            command.Enabled = true;
            command.CommandHandler = new Client.DocumentView.CommandEventHandler(this.SaveEntry);
            ((Dorrezo.Evlerio.Client.UI.UIBase)_UIService.GetButton("ribbon.save")).LinkedCommand = command;

            // enable toolbar printing on this page
            this._UIService["CPV.Preview"].Visible = true;
            this._UIService["CPV.Settings"].Visible = true;
            this._UIService.BindCommand("CPV.Print", new Client.DocumentView.CommandEventHandler(this.OnPrintDocument)).Enabled = true;
            this._UIService.BindCommand("CPV.Preview", new Client.DocumentView.CommandEventHandler(this.OnPrintPreviewDocument)).Enabled = true;
            this._UIService.BindCommand("CPV.Settings", new Client.DocumentView.CommandEventHandler(this.OnPrintSettings)).Enabled = true;
            this._UIService.BindCommand("ribbon.print.centralprint", "ribbon.print.centralprint", new Client.DocumentView.CommandEventHandler(this.OnCentralPrint)).Enabled = true;

            this._UIService.ShowTab("ribbon.patient");

            this.SetUiCommandHandler();
            this.EnableRibbonButtonsByDataChanged();

            _Document.ShowInitialMessageDialog();
        }

        /// <summary>
        /// Called when [hide UI].
        /// </summary>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected override void OnHideUI(EventArgs e)
        {
            base.OnHideUI(e);

            try
            {
                this._UIService["CPV.Print"].Enabled = false;
                this._UIService["CPV.Preview"].Enabled = false;
                this._UIService["CPV.Settings"].Enabled = false;
                this._UIService["CPV.Preview"].Visible = false;
                this._UIService["CPV.Settings"].Visible = false;

                this._UIService["ribbon.print.centralprint"].Enabled = false;

            }
            catch (Exception)
            {
            }
        }

        #endregion

        private System.ComponentModel.IContainer _Components = null;

        /// <summary>
        /// flag to remember if data have changed
        /// </summary>
        private bool _DataChanged = false;

        /// <summary>
        /// The UI service
        /// </summary>
        private Dorrezo.Evlerio.Client.Services.IUIService _UIService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IUIService>();

        private Dorrezo.Evlerio.Client.Services.IUserManagementService _UMService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IUserManagementService>();

        /// <summary>
        /// dispose flag
        /// </summary>
        private bool _Disposed = false;

        #region c'tor

        /// <summary>
        /// Konstruktor der NFDMDPEView Class
        /// </summary>
        /// <param name="document">patientDocument</param>
        public NFDMDPEView(PatientDocument document)
        {
            InitUiCommands();

            _Document = document;

            InitializeComponent();
            this.InitializeControls();

            // register at the patient document to inform 
            // when patient data changed
            this._Document.PatientDataChangedEvent += new PatientManagement.Library.PMLibrary.PatientDocumentChangedDelegate(this.OnPatientDataChanged);
        }
        #endregion

        #region Properties

        /// <summary>
        /// The UI service, looked up on demand
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Dorrezo.Evlerio.Client.Services.IUIService UiService
        {
            get
            {
                if (this._UIService == null)
                {
                    this._UIService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IUIService>();

                    if (this._UIService == null)
                    {
                        throw new InvalidOperationException("UI service not found");
                    }
                }

                return this._UIService;
            }
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (!this._Disposed)
            {
                try
                {
                    if (disposing)
                    {
                        // deregister from the patient document to inform 
                        // when patient data changed
                        this._Document.PatientDataChangedEvent -= new PatientManagement.Library.PMLibrary.PatientDocumentChangedDelegate(this.OnPatientDataChanged);

                        // release the document
                        this._Document = null;

                        if (this._Components != null)
                        {
                            this._Components.Dispose();
                        }

                        if (this.components != null)
                        {
                            this.components.Dispose();
                        }
                    }
                }
                finally
                {
                    base.Dispose(disposing);
                }

                _Disposed = true;
            }
        }

        #endregion

        #region Don't save without changing...
        
        /// <summary>
        /// Called when [closing].
        /// </summary>
        /// <param name="e">The <see cref="System.Windows.Forms.FormClosingEventArgs"/> instance containing the event data.</param>
        protected override void OnClosing(FormClosingEventArgs e)
        {
            if (this._Document.SelectedPatient == null)
            {
                return;
            }
            
            if (this._DataChanged)
            {
                if (Dorrezo.Evlerio.Client.UI.MessageDialog.YesNo(this, StringResources.SR.NFDMDPEView_SaveChangedData) == DialogResult.Yes)
                {
                    this.SaveFullContent();
                }
            }

            base.OnClosing(e);
        }

        /// <summary>
        /// Called when [deactivate view].
        /// </summary>
        /// <param name="args">The e.</param>
        protected override void OnDeactivateView(System.ComponentModel.CancelEventArgs args)
        {
            if (this._Document.SelectedPatient == null)
            {
                return;
            }
            
            if (this._DataChanged)
            {
                switch (Dorrezo.Evlerio.Client.UI.MessageDialog.YesNoCancel(this, StringResources.SR.NFDMDPEView_SaveChangedData))
                {
                    case System.Windows.Forms.DialogResult.Cancel:
                        args.Cancel = true;
                        break;
                    case System.Windows.Forms.DialogResult.Yes:
                        this.SaveFullContent();
                        break;
                    case System.Windows.Forms.DialogResult.No:
                        this.InitializeControls();
                        break;
                }
            }

            base.OnDeactivateView(args);
        }

        /// <summary>
        /// Saves the full content of the form.
        /// </summary>
        private void SaveFullContent()
        {
            this._TextBoxWeight.Focus();
            this.UpdatePatient();

            this.SetDataChanged(false);
        }

        #endregion

        #region methods

        /// <summary>
        /// Initialize UI commands
        /// </summary>
        private void InitUiCommands()
        {
            this._CmdCancel = this.UiService["Patient.RootData.Cancel"];
            this._CmdSave = this.UiService["Patient.RootData.Save"];
            this.SetUiCommandHandler();
        }

        /// <summary>
        /// Sets the ribbon button state
        /// </summary>
        private void EnableRibbonButtonsByDataChanged()
        {
            this._CmdCancel.Enabled = this._DataChanged;
            this._CmdSave.Enabled = this._DataChanged;
        }

        /// <summary>
        /// Sets the ui command handler.
        /// </summary>
        private void SetUiCommandHandler()
        {
            //Bind Cancel Command Handler
            ((Dorrezo.Evlerio.Client.UI.UIBase)this.UiService.GetButton("ribbon.cancel")).LinkedCommand = this._CmdCancel;
            this._CmdCancel.CommandHandler = this.CancelPatientDataHandler;

            //Bind Save Command Handler
            ((Dorrezo.Evlerio.Client.UI.UIBase)this.UiService.GetButton("ribbon.save")).LinkedCommand = this._CmdSave;
            this._CmdSave.CommandHandler = this.SavePatientDataHandler;
        }

        /// <summary>
        /// Saves the patient data
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Dorrezo.Evlerio.Client.DocumentView.CommandEventArgs"/> instance containing the event data.</param>
        [Dorrezo.Evlerio.Client.DocumentView.ExecuteHandler("Patient.RootData.Save")]
        private void SavePatientDataHandler(object sender, Dorrezo.Evlerio.Client.DocumentView.CommandEventArgs e)
        {
            this.SaveFullContent();
            e.Handled = true;
        }

        /// <summary>
        /// Asks to save changed patient data on cancel
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Dorrezo.Evlerio.Client.DocumentView.CommandEventArgs"/> instance containing the event data.</param>
        private void CancelPatientDataHandler(object sender, Dorrezo.Evlerio.Client.DocumentView.CommandEventArgs e)
        {
            if (this._DataChanged)
            {
                if (Dorrezo.Evlerio.Client.UI.MessageDialog.YesNo(this, StringResources.SR.NFDMDPEView_SaveChangedData) == DialogResult.Yes)
                {
                    this.SaveFullContent();
                }
                else
                {
                    this.InitializeControls();
                }
            }
            e.Handled = true;
        }

        /// <summary>
        /// Sets the data changed flag
        /// </summary>
        /// <param name="changed">if set to <c>true</c> [changed].</param>
        private void SetDataChanged(bool changed)
        {
            this._DataChanged = changed;

            if (Dorrezo.Evlerio.Client.AppRuntime.LayoutManager.ActiveChildWindow != null)
            {
                if (Dorrezo.Evlerio.Client.AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView == this)
                {
                    this.EnableRibbonButtonsByDataChanged();
                }
            }
        }
        #endregion
    }
}
