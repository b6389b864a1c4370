/*
 * Lets the user pick another care provider for a patient's contract participation, using a passive
 * view interface and a presenter. The constructor stores the given
 * ApplyForPhysicianAlternationInfo on the view and then creates an
 * ApplyForPhysicianAlternationPresenter bound to this dialog. When the form loads, the presenter
 * reads that info and builds the list of candidate providers, keeping only other providers in the
 * same online contract with each provider once. It pushes the list back through
 * PossibleCareproviders and enables or disables the choice through CareProviederSelectionEnabled.
 * The info must be in place before Load fires, because the presenter reads it only then.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Client.Dialogs;
using System.ComponentModel;
using Dorrezo.Evlerio.Beo.Forms;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Security.Wrapper;

namespace Dorrezo.Evlerio.Module.HausarztPlus.PatientContractManagement
{
    #region IApplyForPhysicianAlternationView

    /// <summary>
    /// Interface für das ApplyForPhysicianAlternationDialog
    /// </summary>
    public interface IApplyForPhysicianAlternationView
    {
        /// <summary>
        /// ApplyForPhysicianAlternationInfo, entünde die angwählten Informationen vom Arzt und Patienten
        /// </summary>
        ApplyForPhysicianAlternationInfo ApplyForPhysicianAlternation { get; }

        /// <summary>
        /// CareProviderParticipation - Teilnahme des ausgewählten Arztes.
        /// </summary>
        CareProviderParticipation SelectedCareProviderParticipation { get; }

        /// <summary>
        /// Teilnahmeerklärung anzeigen?
        /// </summary>
        bool DisplayParticipationForm { get; }

        /// <summary>
        /// Mögliche Ärzte
        /// </summary>
        List<CareProviderWrapper> PossibleCareproviders { set; }

        /// <summary>
        /// Erlaubt oder unterbindet den Arztwechsel, ohne der selektion des zuletzt ausgewählten Arztes zu ändern.
        /// </summary>
        bool CareProviederSelectionEnabled { set; get; }

        /// <summary>
        /// DialogCaption
        /// </summary>
        string DialogCaption { set; }

    }

    #endregion

    /// <summary>
    /// Änderung des behandelnden KV-Arztes
    /// </summary>
    public class ApplyForPhysicianAlternationDialog : DialogBase, IApplyForPhysicianAlternationView
    {
        #region Properties
        /// <summary>
        /// Created once per dialog with this instance as its view, and used only from the Load
        /// handler.
        /// </summary>
        private ApplyForPhysicianAlternationPresenter _Presenter;

        /// <summary>
        /// Owns designer components such as the binding source, and is released in Dispose when
        /// disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The designer sets this checked, so DisplayParticipationForm returns true unless the user
        /// clears the box.
        /// </summary>
        private System.Windows.Forms.CheckBox _cbDisplayParticipation;
        private System.Windows.Forms.BindingSource _bsCareProvider;
        private System.Windows.Forms.Label _LabelInfo;
        /// <summary>
        /// Drop-down list style, so the user can only choose among the items supplied by
        /// PossibleCareproviders; each item is a ComboBoxItem whose Tag holds a
        /// CareProviderWrapper.
        /// </summary>
        private System.Windows.Forms.ComboBox _ComboBoxCareProvider;
        private System.Windows.Forms.Label _LabelCareProvider;
        #endregion

        #region Construction

        /// <summary>
        /// Erstellt eine neue Instanz der ApplyForPhysicianAlternationDialog-Klasse
        /// </summary>
        /// <param name="applyForPhysicianAlternationInfo">ApplyForPhysicianAlternation</param>
        public ApplyForPhysicianAlternationDialog(ApplyForPhysicianAlternationInfo applyForPhysicianAlternationInfo)
            : base()
        {
            // Builds the controls and wires the Load handler before the presenter exists, so
            // Initialize finds a finished combo box when Load fires.
            InitializeComponent();

            // Stored before the presenter is created, but the presenter reads it only later, in
            // Initialize.
            ApplyForPhysicianAlternation = applyForPhysicianAlternationInfo;
            this._Presenter = new ApplyForPhysicianAlternationPresenter(this);
        }

        #endregion

        #region Events

        /// <summary>
        /// Runs when the form is first loaded, so the combo box is filled and its enabled state is
        /// set before the user can interact with it.
        /// </summary>
        private void PatientContractParticipationDialog_Load(object sender, EventArgs e)
        {
            this._Presenter.Initialize();
        }

        #endregion

        #region Protected Member

        /// <summary>
        /// Wird ausgelöst, wenn auf die Schaltfläche „OK“ geklickt wird.
        /// </summary>
        /// <param name="e">System.ComponentModel.CancelEventArgs-Klasse</param>
        protected override void OnOkButtonClick(CancelEventArgs e)
        {
            base.OnOkButtonClick(e);
        }

        /// <summary>
        /// Wird ausgelöst, wenn auf die Schaltfläche „Abbrechen“ geklickt wird.
        /// </summary>
        /// <param name="e">A <see ref="EventArgs"/> that contains the event data.</param>
        protected override void OnCancelButtonClick(EventArgs e)
        {
            base.OnCancelButtonClick(e);
        }

        /// <summary>
        /// Gibt die verwendeten Ressourcen frei.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen freigegeben werden sollen.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region IApplyForPhysicianAlternationView Member

        /// <summary>
        /// DialogCaption
        /// </summary>
        public string DialogCaption
        {
            // The caption is written directly to the form's title bar text.
            set { this.Text = value; }
        }

        /// <summary>
        /// ApplyForPhysicianAlternationInfo, entünde die angwählten Informationen vom Arzt und Patienten
        /// </summary>
        public ApplyForPhysicianAlternationInfo ApplyForPhysicianAlternation
        {
            get;
            set;
        }

        /// <summary>
        /// CareProviderParticipation 
        /// </summary>
        /// <remarks>
        /// Teilnahme des ausgewählten Arztes.
        /// </remarks>
        public CareProviderParticipation SelectedCareProviderParticipation
        {
            get
            {
                // Returns a participation only when the selected item is a ComboBoxItem whose Tag
                // is a CareProviderWrapper, which is how PossibleCareproviders builds them; with
                // an empty list or no selection the getter falls through to null.
                if (this._ComboBoxCareProvider.SelectedItem != null
                    && this._ComboBoxCareProvider.SelectedItem is ComboBoxItem)
                {
                    if (((ComboBoxItem)this._ComboBoxCareProvider.SelectedItem).Tag is CareProviderWrapper)
                    {
                        return ((CareProviderWrapper)((ComboBoxItem)this._ComboBoxCareProvider.SelectedItem).Tag).Participation;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Ermittelt, ob das Formular Teilnahmeerklärung angezeigt werden soll.
        /// </summary>
        public bool DisplayParticipationForm
        {
            get { return this._cbDisplayParticipation.Checked; }
        }

        /// <summary>
        /// Mögliche Aerzte Liste
        /// </summary>
        public List<CareProviderWrapper> PossibleCareproviders
        {
            set
            {
                // Each set builds a new list and binds it as the DataSource, replacing any earlier
                // items; a null value leaves the combo box with an empty list instead of the old
                // entries.
                List<ComboBoxItem> listCareProvider = new List<ComboBoxItem>();
                if (value != null)
                {
                    foreach (CareProviderWrapper careProvider in value)
                    {
                        // The provider's Name becomes the shown text and the whole wrapper goes
                        // into Tag, which SelectedCareProviderParticipation unwraps again.
                        listCareProvider.Add(new ComboBoxItem(careProvider.Name, careProvider));
                    }
                }

                // The item property names are set before the list is bound, so the entries show
                // their Text as soon as DataSource is assigned.
                this._ComboBoxCareProvider.DisplayMember = "Text";
                this._ComboBoxCareProvider.ValueMember = "Tag";

                this._ComboBoxCareProvider.DataSource = listCareProvider;
            }
        }

        /// <summary>
        /// Erlaubt oder unterbindet den Arztwechsel, ohne der selektion des zuletzt ausgewählten Arztes zu ändern.
        /// </summary>
        public bool CareProviederSelectionEnabled
        {
            // The presenter turns this off when it offers zero or one candidate. For example, a
            // single other provider is shown but cannot be changed, while two or more enable the
            // choice.
            get { return this._ComboBoxCareProvider.Enabled; }
            set { this._ComboBoxCareProvider.Enabled = value; }
        }
        #endregion

        #region Designer

        /// <summary>
        /// Designer layout. Here the binding source is typed to CareProviderWrapper, and the Load
        /// event is wired to the handler that starts the presenter.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ApplyForPhysicianAlternationDialog));
            this._cbDisplayParticipation = new System.Windows.Forms.CheckBox();
            this._LabelInfo = new System.Windows.Forms.Label();
            this._LabelCareProvider = new System.Windows.Forms.Label();
            this._ComboBoxCareProvider = new System.Windows.Forms.ComboBox();
            this._bsCareProvider = new System.Windows.Forms.BindingSource(this.components);
            this.ContentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bsCareProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            resources.ApplyResources(this.ContentPanel, "ContentPanel");
            this.ContentPanel.Controls.Add(this._ComboBoxCareProvider);
            this.ContentPanel.Controls.Add(this._LabelCareProvider);
            this.ContentPanel.Controls.Add(this._LabelInfo);
            this.ContentPanel.Controls.Add(this._cbDisplayParticipation);
            // 
            // BtnPanel
            // 
            resources.ApplyResources(this.BtnPanel, "BtnPanel");
            // 
            // _cbDisplayParticipation
            // 
            resources.ApplyResources(this._cbDisplayParticipation, "_cbDisplayParticipation");
            this._cbDisplayParticipation.Checked = true;
            this._cbDisplayParticipation.CheckState = System.Windows.Forms.CheckState.Checked;
            this._cbDisplayParticipation.Name = "_cbDisplayParticipation";
            this._cbDisplayParticipation.UseVisualStyleBackColor = true;
            // 
            // _LabelInfo
            // 
            resources.ApplyResources(this._LabelInfo, "_LabelInfo");
            this._LabelInfo.Name = "_LabelInfo";
            // 
            // _LabelCareProvider
            // 
            resources.ApplyResources(this._LabelCareProvider, "_LabelCareProvider");
            this._LabelCareProvider.Name = "_LabelCareProvider";
            // 
            // _ComboBoxCareProvider
            // 
            this._ComboBoxCareProvider.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this._bsCareProvider, "Name", true));
            this._ComboBoxCareProvider.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this._bsCareProvider, "Participation", true));
            this._ComboBoxCareProvider.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._ComboBoxCareProvider.FormattingEnabled = true;
            resources.ApplyResources(this._ComboBoxCareProvider, "_ComboBoxCareProvider");
            this._ComboBoxCareProvider.Name = "_ComboBoxCareProvider";
            // 
            // _bsCareProvider
            // 
            this._bsCareProvider.DataSource = typeof(CareProviderWrapper);
            // 
            // ApplyForPhysicianAlternationDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ApplyForPhysicianAlternationDialog";
            this.Load += new System.EventHandler(this.PatientContractParticipationDialog_Load);
            this.ContentPanel.ResumeLayout(false);
            this.ContentPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bsCareProvider)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
