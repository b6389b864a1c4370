/*
 * Builds the simple search input for Leistungsziffern: a date picker, two radio buttons choosing
 * between all and selected Fachgruppen, one checkbox per Fachgruppe, and a rule-check checkbox. On
 * Load it finds its parent LeistungSearchWindow, takes the current Schein, builds the window's
 * LeistungContext and passes an ExtendedSearchInfo to the base class through SearchTag. Later
 * checkbox, radio and date changes write into that same ExtendedSearchInfo object, and date
 * changes also replace the parent's context. A care-provider change only sets a flag, and the
 * checkboxes and context are rebuilt the next time the search window is about to fly out.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Win;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Module.Leistungsvergabe.Controller;
using Dorrezo.Evlerio.Module.Leistungsvergabe.Model;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.View.Search
{
    /// <summary>
    /// Implementiert eine Suchoberfläche für Leistungsziffern
    /// </summary>
    [ToolboxItem(false)]
    public class LeistungSearchSimpleInputControl : SearchSimpleInputControl
    {
        #region Fields

        /// <summary>
        /// Codes of the checked Fachgruppen. FachgruppenComboBoxCheckedChanged clears and refills
        /// this list in place rather than replacing it, so anything holding this list object sees
        /// the new selection.
        /// </summary>
        private List<string> _FachgruppenListe = new List<string>();
        private Schein _Schein;
        /// <summary>
        /// Set by the care-provider event and cleared by RefreshOnFlyout once it has rebuilt the
        /// context and checkboxes, so nothing is rebuilt at the moment the provider changes.
        /// </summary>
        private bool _AbrechnungsInfoChanged;
        /// <summary>
        /// Null until Load resolves it, so handlers that use it depend on Load having run.
        /// </summary>
        private LeistungSearchWindow _ParentSearchWindow;

        /// <summary>
        /// Holds no Fachgruppen and the current time until Load replaces it with the object passed
        /// to SearchTag. From then on the handlers change that object in place.
        /// </summary>
        private ExtendedSearchInfo _SearchInfo = new ExtendedSearchInfo(null, DateTime.Now);

        private IContainer components;
        private Panel pnFachgruppen;
        private RadioButton rbAllFachgebiete;
        private RadioButton rbAssignedFachgebiete;
        private CheckBox cbDirectRuleCheck;
        private DateTimePicker dtpAssignmentDate;
        private Label lbDate;

        #endregion

        #region Ctor

        /// <summary>
        /// Initializes a new instance of the <see cref="LeistungSearchSimpleInputControl"/> class.
        /// </summary>
        public LeistungSearchSimpleInputControl()
        {
            this.InitializeComponent();
            // Subscribes to an application-wide service event. Through this handler the service
            // keeps the control reachable until Dispose removes it.
            ServiceManager.GetService<IUserManagementService>().CareProviderSelectionChanged += new EventHandler<CareProviderSelectionChangedEventArgs>(LeistungSearchSimpleInputControl_CareProviderSelectionChanged);
        }

        #endregion

        #region Methods

        /// <summary>
        /// sets the initial AssignmentDate to today
        /// </summary>
        private void SetDtpAssignmentDate()
        {
            // Today has a midnight time part. If that differs from the picker's current value,
            // ValueChanged fires and pushes the date into the search info and a new parent
            // context.
            this.dtpAssignmentDate.Value = DateTime.Today;
        }

        /// <summary>
        /// generates Fachgruppen-Checkboxes
        /// </summary>
        private void GenerateFachgruppenCbs()
        {
            // The controls are copied to an array first because disposing a control removes it
            // from its parent's collection, which would change the collection during the loop.
            // Clear detaches them, then each one is disposed.
            Control[] oldControls = new Control[this.pnFachgruppen.Controls.Count];
            this.pnFachgruppen.Controls.CopyTo(oldControls, 0);
            this.pnFachgruppen.Controls.Clear();
            foreach (Control oldControl in oldControls)
            {
                oldControl.Dispose();
            }

            // The Fachgruppen come from the parent's current context, so that context must already
            // be set. Load and RefreshOnFlyout both set it before calling this.
            _FachgruppenListe = _ParentSearchWindow.Context.Fachgruppen;

            // Checkboxes line up with the radio button and stack 22 pixels apart from y=5: the
            // first at 5, the second at 27 and the third at 49.
            int xCBPos = this.rbAssignedFachgebiete.Left;
            int yCBPos = 5;

            foreach (string fachgruppe in _FachgruppenListe)
            {
                CheckBox checkBox = new CheckBox();

                checkBox.Location = new Point(xCBPos, yCBPos);
                checkBox.AutoSize = true;
                checkBox.AutoEllipsis = true;
                // The label is the name looked up by code, followed by the code in parentheses. A
                // code missing from FachgruppenInfo makes the Dictionary indexer throw
                // KeyNotFoundException. The bare code goes into Tag for the checked-change
                // handler.
                checkBox.Text = _ParentSearchWindow.FachgruppenInfo[fachgruppe] + " (" + fachgruppe + ")";
                checkBox.Tag = fachgruppe;
                // Every Fachgruppe starts checked, matching the full list just taken from the
                // context. Each box can only be used while the assigned-Fachgebiete radio button
                // is selected.
                checkBox.Checked = true;
                checkBox.Enabled = this.rbAssignedFachgebiete.Checked;

                checkBox.CheckedChanged += new EventHandler(this.FachgruppenComboBoxCheckedChanged);

                this.pnFachgruppen.Controls.Add(checkBox);
                yCBPos += 22;
            }            
        }

        /// <summary>
        /// Handles the CheckedChanged event of Fachgruppen-Level-RadioButtons
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The event data.</param>
        private void FachgruppenComboBoxCheckedChanged(object sender, EventArgs e)
        {
            // Rebuilds the selection by scanning every checkbox in the panel, so the result does
            // not depend on which box raised the event. Unchecking every box leaves an empty list,
            // not null.
            _FachgruppenListe.Clear();
            foreach (Control control in this.pnFachgruppen.Controls)
            {
                if (control is CheckBox && ((CheckBox)control).Checked)
                {
                    _FachgruppenListe.Add(((CheckBox)control).Tag.ToString());
                }
            }
            _SearchInfo.FachgruppenListe = _FachgruppenListe;
        }

        /// <summary>
        /// Handles the CheckedChanged event of the AssignedFachgebiete-RadioButton.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The event data.</param>
        private void AssignedFachgebieteRadioButtonCheckedChanged(object sender, EventArgs e)
        {
            // Only rbAssignedFachgebiete is wired to this handler. Both radio buttons sit in the
            // same container, so selecting rbAllFachgebiete unchecks it and also raises this
            // handler.
            foreach (Control control in this.pnFachgruppen.Controls)
            {
                if (control is CheckBox)
                {
                    ((CheckBox)control).Enabled = ((RadioButton)sender).Checked;
                }
            }

            // A null list in the search info marks all-Fachgebiete mode. RefreshOnFlyout checks
            // for that null so it does not put a list back after a rebuild.
            if (this.rbAssignedFachgebiete.Checked)
            {
                _SearchInfo.FachgruppenListe = _FachgruppenListe;
            }
            else
            {
                _SearchInfo.FachgruppenListe = null;
            }
        }

        #endregion Fachgruppen-Funktions

        #region DirectRuleCheck-Funktions

        /// <summary>
        /// Handles the CheckedChanged event of DirectRuleCheck-RadioButtons.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The event data.</param>
        private void DirectRuleCheckRadioButtonCheckedChanged(object sender, EventArgs e)
        {
            // Sets DoRuleCheck from the checkbox on a new ModulPreferences instance. Load reads
            // DoRuleCheck from a separate new instance to initialise the checkbox.
            ModulPreferences pref = new ModulPreferences();
            pref.DoRuleCheck = this.cbDirectRuleCheck.Checked;
        }

        #endregion DirectRuleCheck-Funktions

        #region Events

        /// <summary>
        /// Handles the Load event of the LeistungSearchSimpleInputControl control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void LeistungSearchSimpleInputControl_Load(object sender, System.EventArgs e)
        {
            // The panel takes its parent's background colour in place of the designer's
            // SystemColors.Control.
            if (this.pnFachgruppen.Parent != null)
            {
                this.pnFachgruppen.BackColor = this.pnFachgruppen.Parent.BackColor;
            }

            // The parent window and the Schein are assigned before the date is set because setting
            // the date can raise ValueChanged, and that handler builds a context from both.
            _ParentSearchWindow = LeistungsvergabeHelper.GetLeistungSearchWindow(this);

            _ParentSearchWindow.SearchDateChanged += new EventHandler<EventArgs>(LeistungSearchControl_SearchDateChanged);
            // SearchDateChanged is raised by the parent's SearchDate setter. RefreshOnFlyout runs
            // before each fly-out of the parent search window.
            _ParentSearchWindow.BeforeSearchWindowFlyOut += new EventHandler(RefreshOnFlyout);

            _Schein = ServiceManager.GetService<IScheinManagementService>().CurrentSchein;
            
            SetDtpAssignmentDate();

            // The context is built here explicitly as well, because ValueChanged does not fire
            // when the picker already held today's value.
            _ParentSearchWindow.Context = new LeistungContext(this, dtpAssignmentDate.Value, _Schein);

            // For GOÄ and Weldelor Scheine the radio buttons and rule-check box are hidden, no
            // checkboxes are generated and the search info carries no Fachgruppen list.
            if (_ParentSearchWindow.Context.IsGoaeSchein || _ParentSearchWindow.Context.IsWeldelorSchein)
            {
                this.rbAllFachgebiete.Visible = false;
                this.rbAssignedFachgebiete.Visible = false;
                this.cbDirectRuleCheck.Visible = false;
                _SearchInfo = new ExtendedSearchInfo(null, dtpAssignmentDate.Value);
                this.SearchTag = _SearchInfo;
            }
            else
            {
                this.GenerateFachgruppenCbs();
                ModulPreferences pref = new ModulPreferences();
                this.cbDirectRuleCheck.Checked = pref.DoRuleCheck;
                // The search info gets the full Fachgruppen list just built, which matches the
                // all-checked boxes. The designer starts with the assigned-Fachgebiete radio
                // button checked.
                _SearchInfo = new ExtendedSearchInfo(_FachgruppenListe, dtpAssignmentDate.Value);
                this.SearchTag = _SearchInfo;
            }
        }

        /// <summary>
        /// Handles the ValueChanged event of the AssignmentDateDateTimePicker control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void AssignmentDateDateTimePickerValueChanged(object sender, EventArgs e)
        {
            if (_SearchInfo != null)
            {
                // Only the date part is stored. The parent context is then rebuilt for that date
                // using the Schein cached in this control.
                _SearchInfo.AssignmentDate = dtpAssignmentDate.Value.Date;
                _ParentSearchWindow.Context = new LeistungContext(this, dtpAssignmentDate.Value.Date, _Schein);
            }
        }

        /// <summary>
        /// Handles the SearchDateChanged event of the LeistungSearchControl control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void LeistungSearchControl_SearchDateChanged(object sender, EventArgs e)
        {
            // Setting the picker raises ValueChanged when the value differs, which carries the
            // date into the search info and context. Reading .Value throws
            // InvalidOperationException if SearchDate is null.
            this.dtpAssignmentDate.Value = _ParentSearchWindow.SearchDate.Value;
        }

        /// <summary>
        /// Refreshes the on flyout.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void RefreshOnFlyout(object sender, EventArgs e)
        {
            IScheinManagementService scheinManager = ServiceManager.GetService<IScheinManagementService>();
            // The cached Schein is refreshed before any rebuild, so a rebuilt context uses the
            // Schein that is current at fly-out time.
            if (_Schein != scheinManager.CurrentSchein)
            {
                _Schein = scheinManager.CurrentSchein;
            }

            if (_AbrechnungsInfoChanged)
            {
                // Reached only after a care-provider change. The context is rebuilt first because
                // GenerateFachgruppenCbs reads its Fachgruppen.
                _ParentSearchWindow.Context = new LeistungContext(this, dtpAssignmentDate.Value, _Schein);
                GenerateFachgruppenCbs();
                // A null list means all-Fachgebiete mode, so it stays null. Otherwise the search
                // info receives the regenerated, all-checked list.
                if (_SearchInfo.FachgruppenListe != null)
                {
                    _SearchInfo.FachgruppenListe = _FachgruppenListe;
                }

                _AbrechnungsInfoChanged = false;
            }

            // The date is reset to today on every fly-out. If that changes the value, ValueChanged
            // builds the context again for that date.
            SetDtpAssignmentDate();
        }

        /// <summary>
        /// Handles the CareProviderSelectionChanged event of the LeistungSearchSimpleInputControl control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Dorrezo.Evlerio.Win.CareProviderSelectionChangedEventArgs"/> instance containing the event data.</param>
        private void LeistungSearchSimpleInputControl_CareProviderSelectionChanged(object sender, CareProviderSelectionChangedEventArgs e)
        {
            // Only records the change; the rebuild waits for RefreshOnFlyout.
            _AbrechnungsInfoChanged = true;
        }

        /// <summary>
        /// Handles the Resize event of the LeistungSearchSimpleInputControl control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void LeistungSearchSimpleInputControl_Resize(object sender, EventArgs e)
        {
            // Keeps the panel 78 pixels shorter than the control; for example, a 300-pixel control
            // gets a 222-pixel panel.
            this.pnFachgruppen.Height = this.Height - 78;
        }

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                // A new delegate for the same method and instance compares equal to the one
                // subscribed in the constructor, so this removes that subscription and lets the
                // service release the control.
                ServiceManager.GetService<IUserManagementService>().CareProviderSelectionChanged -= new EventHandler<CareProviderSelectionChangedEventArgs>(LeistungSearchSimpleInputControl_CareProviderSelectionChanged);
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LeistungSearchSimpleInputControl));
            this.pnFachgruppen = new System.Windows.Forms.Panel();
            this.rbAllFachgebiete = new System.Windows.Forms.RadioButton();
            this.rbAssignedFachgebiete = new System.Windows.Forms.RadioButton();
            this.cbDirectRuleCheck = new System.Windows.Forms.CheckBox();
            this.dtpAssignmentDate = new System.Windows.Forms.DateTimePicker();
            this.lbDate = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // textBoxSimpleSearchInput
            // 
            resources.ApplyResources(this.textBoxSimpleSearchInput, "textBoxSimpleSearchInput");
            this.textBoxSimpleSearchInput.Tag = new string[] {
        "Clear=",
        "Style=Default"};
            // 
            // buttonStartSimpleSearch
            // 
            resources.ApplyResources(this.buttonStartSimpleSearch, "buttonStartSimpleSearch");
            // 
            // ultraToolbarsManager
            // 
            this.ultraToolbarsManager.MenuSettings.ForceSerialization = true;
            this.ultraToolbarsManager.ToolbarSettings.ForceSerialization = true;
            // 
            // pnFachgruppen
            // 
            resources.ApplyResources(this.pnFachgruppen, "pnFachgruppen");
            this.pnFachgruppen.BackColor = System.Drawing.SystemColors.Control;
            this.pnFachgruppen.Name = "pnFachgruppen";
            // 
            // rbAllFachgebiete
            // 
            resources.ApplyResources(this.rbAllFachgebiete, "rbAllFachgebiete");
            this.rbAllFachgebiete.Name = "rbAllFachgebiete";
            this.rbAllFachgebiete.UseVisualStyleBackColor = true;
            // 
            // rbAssignedFachgebiete
            // 
            resources.ApplyResources(this.rbAssignedFachgebiete, "rbAssignedFachgebiete");
            this.rbAssignedFachgebiete.Checked = true;
            this.rbAssignedFachgebiete.Name = "rbAssignedFachgebiete";
            this.rbAssignedFachgebiete.TabStop = true;
            this.rbAssignedFachgebiete.UseVisualStyleBackColor = true;
            this.rbAssignedFachgebiete.CheckedChanged += new System.EventHandler(this.AssignedFachgebieteRadioButtonCheckedChanged);
            // 
            // cbDirectRuleCheck
            // 
            resources.ApplyResources(this.cbDirectRuleCheck, "cbDirectRuleCheck");
            this.cbDirectRuleCheck.Name = "cbDirectRuleCheck";
            this.cbDirectRuleCheck.UseVisualStyleBackColor = true;
            this.cbDirectRuleCheck.CheckedChanged += new System.EventHandler(this.DirectRuleCheckRadioButtonCheckedChanged);
            // 
            // dtpAssignmentDate
            // 
            this.dtpAssignmentDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            resources.ApplyResources(this.dtpAssignmentDate, "dtpAssignmentDate");
            this.dtpAssignmentDate.Name = "dtpAssignmentDate";
            this.dtpAssignmentDate.ValueChanged += new System.EventHandler(this.AssignmentDateDateTimePickerValueChanged);
            // 
            // lbDate
            // 
            resources.ApplyResources(this.lbDate, "lbDate");
            this.lbDate.Name = "lbDate";
            // 
            // this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbDate);
            this.Controls.Add(this.dtpAssignmentDate);
            this.Controls.Add(this.cbDirectRuleCheck);
            this.Controls.Add(this.rbAllFachgebiete);
            this.Controls.Add(this.rbAssignedFachgebiete);
            this.Controls.Add(this.pnFachgruppen);
            this.Name = "LeistungSearchSimpleInputControl";
            this.Load += new System.EventHandler(this.LeistungSearchSimpleInputControl_Load);
            this.Resize += new System.EventHandler(this.LeistungSearchSimpleInputControl_Resize);
            this.Controls.SetChildIndex(this.textBoxSimpleSearchInput, 0);
            this.Controls.SetChildIndex(this.buttonStartSimpleSearch, 0);
            this.Controls.SetChildIndex(this.pnFachgruppen, 0);
            this.Controls.SetChildIndex(this.rbAssignedFachgebiete, 0);
            this.Controls.SetChildIndex(this.rbAllFachgebiete, 0);
            this.Controls.SetChildIndex(this.cbDirectRuleCheck, 0);
            this.Controls.SetChildIndex(this.dtpAssignmentDate, 0);
            this.Controls.SetChildIndex(this.lbDate, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
