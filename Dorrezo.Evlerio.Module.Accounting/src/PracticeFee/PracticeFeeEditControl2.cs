namespace Dorrezo.Evlerio.Module.Accounting.PracticeFee
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;

    using Dorrezo.Evlerio.Beo.Accounting.PracticeFeeManagement;
    using Dorrezo.Evlerio.Beo.Forms;
    using Dorrezo.Evlerio.Beo.HausarztPlus;
    using Dorrezo.Evlerio.Beo.Leistungsvergabe.Ebm;
    using Dorrezo.Evlerio.Beo.ScheinManagement;
    using Dorrezo.Evlerio.Client.UI;
    using Dorrezo.Evlerio.Security;
    using Dorrezo.Evlerio.Win;
    using Dorrezo.Common.DataContainer;

    using Infragistics.Win.UltraWinEditors;

    /// <summary>
    /// Implements the user interface for the practice fee edit dialog.
    /// </summary>
    [ToolboxItem(false)]
    public partial class PracticeFeeEditControl2 : UserControl, IPracticeFeeEditView
    {
        /// <summary>
        /// The presenter instance
        /// </summary>
        private PracticeFeeEditPresenter _Presenter;

        /// <summary>
        /// The care provider selection combobox instance
        /// </summary>
        private CareProviderSelection _ComboBoxCareProvider;

        /// <summary>
        /// The care provider selection textfield instance
        /// </summary>
        private TextBox _TextBoxCareProvider;

        /// <summary>
        /// The reference to the service facade to use.
        /// </summary>
        private IPracticeFeeServiceFacade _ServiceFacade;

        /// <summary>
        /// Indicates if the tooltip should show or not, setting after selecting a entry.
        /// </summary>
        private bool _ShowReasonTooltip = true;

        /// <summary>
        /// Initializes a new instance of the <see cref="PracticeFeeEditControl2"/> class.
        /// </summary>
        public PracticeFeeEditControl2()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Gets the presenter instance.
        /// </summary>
        /// <value>The practice fee edit presenter.</value>
        public PracticeFeeEditPresenter PracticeFeeEditPresenter
        {
            get { return this._Presenter; }
        }

        #region IPracticeFeeEditView Members

        #region Properties

        /// <summary>
        /// Enables or disables the Button to print the Quittung
        /// </summary>
        [Browsable(false)]
        public bool LastSchriftButtonEnabled
        {
            set
            {
                this._ButtonPrintQuittung.Enabled = value;
            }
        }

        /// <summary>
        /// Sets the foreground color of the Last Schrift Button
        /// </summary>
        [Browsable(false)]
        public Color ColorShowLastSchrift
        {
            set
            {
                this._ButtonLastschriftDialog.ForeColor = value;
            }
        }

        /// <summary>
        /// Gets or sets the zahlungs form items.
        /// </summary>
        /// <value>The zahlungs form items.</value>
        public object[] ZahlungsFormItems
        {
            get
            {
                ComboBox.ObjectCollection items = this._ComboBoxZahlungsForm.Items;
                object[] returnItems = new object[items.Count];
                int idx = 0;
                foreach (object item in items)
                {
                    returnItems[idx] = item;
                    idx++;
                }

                return returnItems;
            }

            set
            {
                // AddRange appends to the existing items, so assigning twice leaves both sets in
                // the list.
                this._ComboBoxZahlungsForm.Items.AddRange(value);
                this._ComboBoxZahlungsForm.Refresh();
            }
        }

        /// <summary>
        /// Gets or sets the pseudo ziffer items.
        /// </summary>
        /// <value>The pseudo ziffer items.</value>
        public System.Collections.Generic.List<ComboBoxItem> PseudoZifferItems
        {
            get
            {
                ComboBox.ObjectCollection items = this._ComboBoxPseudoZiffern.Items;
                System.Collections.Generic.List<ComboBoxItem> returnItems = new System.Collections.Generic.List<ComboBoxItem>();
                foreach (ComboBoxItem item in items)
                {
                    returnItems.Add(item);
                }

                return returnItems;
            }

            set
            {
                // Binding through DataSource makes Text the visible label and Tag the value. This
                // lets PseudoZifferSelectedItem set the selection by Tag through SelectedValue.
                this._ComboBoxPseudoZiffern.DataSource = value;
                this._ComboBoxPseudoZiffern.DisplayMember = "Text";
                this._ComboBoxPseudoZiffern.ValueMember = "Tag";
            }
        }

        /// <summary>
        /// Gets or sets the selected item of the zahlungs form combo box.
        /// </summary>
        /// <value>The zahlungs form selected item.</value>
        [Browsable(false)]
        public object ZahlungsFormSelectedItem
        {
            get
            {
                return this._ComboBoxZahlungsForm.SelectedItem;
            }

            set
            {
                this._ComboBoxZahlungsForm.SelectedItem = value;
            }
        }

        /// <summary>
        /// Gets the items count of the pseudo ziffer combo box.
        /// </summary>
        /// <value>The pseudo ziffer collection length.</value>
        [Browsable(false)]
        public int PseudoZifferCollectionLength
        {
            get
            {
                return this._ComboBoxPseudoZiffern.Items.Count;
            }
        }

        /// <summary>
        /// Gets the length of the care provider collection.
        /// </summary>
        /// <value>The length of the care provider collection.</value>
        [Browsable(false)]
        public int CareProviderCollectionLength
        {
            get
            {
                if (this._ComboBoxCareProvider != null && this._ComboBoxCareProvider.Items != null)
                {
                    return this._ComboBoxCareProvider.Items.Count;
                }

                // With no care provider combo created, the count is 1, not 0, so callers see a
                // single fixed provider rather than an empty list.
                return 1;
            }
        }

        /// <summary>
        /// Gets or sets the selected item of the pseudo ziffer combobox items.
        /// </summary>
        /// <value>The content of the pseudo ziffer selected.</value>
        [Browsable(false)]
        public object PseudoZifferSelectedItem
        {
            get { return this._ComboBoxPseudoZiffern.SelectedItem; }

            // The getter returns the whole ComboBoxItem, but the setter expects the Tag value,
            // because it goes through SelectedValue.
            set { this._ComboBoxPseudoZiffern.SelectedValue = value; }
        }

        /// <summary>
        /// Gets or sets the date time picker for the paid field.
        /// </summary>
        /// <value>The date time picker bar.</value>
        [Browsable(false)]
        public UltraDateTimeEditor DateTimePickerBar
        {
            get { return this._UltraDateTimePickerBar; }
            set { this._UltraDateTimePickerBar = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the paid field label is visible.
        /// </summary>
        /// <value><c>true</c> if paid at label is visible; otherwise, <c>false</c>.</value>
        [Browsable(false)]
        public bool LabelBezahltAmVisible
        {
            get { return this._LabelBezahltAm.Visible; }
            set { this._LabelBezahltAm.Visible = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the buttonShowLastSchrift visible.
        /// </summary>
        /// <value>
        /// <c>true</c> if button show last schrift is visible; otherwise, <c>false</c>.
        /// </value>
        [Browsable(false)]
        public bool ButtonShowLastSchriftVisible
        {
            get { return this._ButtonLastschriftDialog.Visible; }
            set { this._ButtonLastschriftDialog.Visible = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the buttonShowLastSchrift is enabled.
        /// </summary>
        /// <value>
        /// <c>true</c> if button show last schrift is enabled; otherwise, <c>false</c>.
        /// </value>
        [Browsable(false)]
        public bool ButtonShowLastSchriftEnabled
        {
            get { return this._ButtonLastschriftDialog.Enabled; }
            set { this._ButtonLastschriftDialog.Enabled = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the print quittung button is enabled.
        /// </summary>
        /// <value>
        /// <c>true</c> if button print quittung is enabled; otherwise, <c>false</c>.
        /// </value>
        [Browsable(false)]
        public bool ButtonPrintQuittungEnabled
        {
            get { return this._ButtonPrintQuittung.Enabled; }
            set { this._ButtonPrintQuittung.Enabled = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the print ZahlungsAufforderung button is enabled.
        /// </summary>
        /// <value>
        /// <c>true</c> if button print zahlungs aufforderung is enabled; otherwise, <c>false</c>.
        /// </value>
        [Browsable(false)]
        public bool ButtonPrintZahlungsAufforderungEnabled
        {
            get { return this._ButtonPrintZahlungsAufforderung.Enabled; }
            set { this._ButtonPrintZahlungsAufforderung.Enabled = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the porto kosten checkbox is enabled.
        /// </summary>
        /// <value><c>true</c> if check box porto kosten is enabled; otherwise, <c>false</c>.</value>
        [Browsable(false)]
        public bool CheckBoxPortoKostenEnabled
        {
            get { return this._CheckBoxPortoKosten.Enabled; }
            set { this._CheckBoxPortoKosten.Enabled = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the porto kosten checkbox is checked.
        /// </summary>
        /// <value><c>true</c> if check box porto kosten is checked; otherwise, <c>false</c>.</value>
        [Browsable(false)]
        public bool CheckBoxPortoKostenChecked
        {
            get { return this._CheckBoxPortoKosten.Checked; }
            set { this._CheckBoxPortoKosten.Checked = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the porto kosten checkbox is visible.
        /// </summary>
        /// <value><c>true</c> if check box porto kosten is visible; otherwise, <c>false</c>.</value>
        [Browsable(false)]
        public bool CheckBoxPortoKostenVisible 
        {
            get { return this._CheckBoxPortoKosten.Visible; }
            set { this._CheckBoxPortoKosten.Visible = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether practice fee open is checked.
        /// </summary>
        /// <value>
        /// <c>true</c> if check box practice fee open is checked; otherwise, <c>false</c>.
        /// </value>
        [Browsable(false)]
        public bool CheckBoxPracticeFeeOpenChecked
        {
            get { return this._CheckBoxPracticeFeeOpen.Checked; }
            set { this._CheckBoxPracticeFeeOpen.Checked = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether practice fee open is enabled.
        /// </summary>
        /// <value>
        /// <c>true</c> if check box practice fee open is enabled; otherwise, <c>false</c>.
        /// </value>
        [Browsable(false)]
        public bool CheckBoxPracticeFeeOpenEnabled
        {
            get { return this._CheckBoxPracticeFeeOpen.Enabled; }
            set { this._CheckBoxPracticeFeeOpen.Enabled = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the vorsorge schutz impfung is enabled.
        /// </summary>
        /// <value><c>true</c> if the vorsorge schutz impfung is enabled; otherwise, <c>false</c>.</value>
        [Browsable(false)]
        public bool CheckBoxVorsorgeSchutzImpfungEnabled 
        { 
            get { return this._CheckBoxVorsorgeSchutzimpfung.Enabled; }
            set { this._CheckBoxVorsorgeSchutzimpfung.Enabled = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the vorsorge schutz impfung is checked.
        /// </summary>
        /// <value><c>true</c> if the vorsorge schutz impfung is checked; otherwise, <c>false</c>.</value>
        [Browsable(false)]
        public bool CheckBoxVorsorgeSchutzImpfungChecked
        {
            get { return this._CheckBoxVorsorgeSchutzimpfung.Checked; }
            set { this._CheckBoxVorsorgeSchutzimpfung.Checked = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the zahlungs form combobox is enabled.
        /// </summary>
        /// <value><c>true</c> if the combo box zahlungs form is enabled; otherwise, <c>false</c>.</value>
        [Browsable(false)]
        public bool ComboBoxZahlungsFormEnabled
        {
            get { return this._ComboBoxZahlungsForm.Enabled; }
            set { this._ComboBoxZahlungsForm.Enabled = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the pseudo ziffer combobox is enabled.
        /// </summary>
        /// <value><c>true</c> if the pseudo ziffer combobox is enabled; otherwise, <c>false</c>.</value>
        [Browsable(false)]
        public bool ComboBoxPseudoZifferEnabled
        {
            get { return this._ComboBoxPseudoZiffern.Enabled; }
            set { this._ComboBoxPseudoZiffern.Enabled = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the care provider number combobox is enabled.
        /// </summary>
        /// <value><c>true</c> if [combo box care provider enabled]; otherwise, <c>false</c>.</value>
        [Browsable(false)]
        public bool ComboBoxCareProviderEnabled
        {
            get
            {
                if (this._ComboBoxCareProvider != null)
                {
                    return this._ComboBoxCareProvider.Enabled;
                }

                // Reports disabled when no combo exists; the setter then does nothing instead of
                // throwing.
                return false;
            }

            set
            {
                if (this._ComboBoxCareProvider != null)
                {
                    this._ComboBoxCareProvider.Enabled = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the date time picker for the paid field is enabled.
        /// </summary>
        /// <value><c>true</c> if the date time picker bar is enabled; otherwise, <c>false</c>.</value>
        [Browsable(false)]
        public bool DateTimePickerBarEnabled
        {
            get { return this._UltraDateTimePickerBar.Enabled; }
            set { this._UltraDateTimePickerBar.Enabled = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the date time picker for the paid field is visible.
        /// </summary>
        /// <value><c>true</c> if the date time picker bar is visible; otherwise, <c>false</c>.</value>
        [Browsable(false)]
        public bool DateTimePickerBarVisible
        {
            get { return this._UltraDateTimePickerBar.Visible; }
            set { this._UltraDateTimePickerBar.Visible = value; }
        }

        /// <summary>
        /// Gets or sets the date of the date time picker for the paid field.
        /// </summary>
        /// <value>The date time picker bar date.</value>
        [Browsable(false)]
        public DateTime? DateTimePickerBarDate
        {
            get { return this._UltraDateTimePickerBar.Value as DateTime?; }
            // Assigning null clears the editor; the getter reads Value, so a cleared editor yields null.
            set { this._UltraDateTimePickerBar.Value = value; }
        }

        /// <summary>
        /// Gets or sets the label text ZahlungsAufforderung.
        /// </summary>
        /// <value>The label text for zahlungs aufforderung.</value>
        [Browsable(false)]
        public string LabelZahlungsAufforderungText
        {
            get { return this._LabelPaymentDemandPrinted.Text; }
            set { this._LabelPaymentDemandPrinted.Text = value; }
        }

        /// <summary>
        /// Gets or sets the panel care provider.
        /// </summary>
        /// <value>The panel care provider.</value>
        [Browsable(false)]
        public Panel PanelCareProvider
        {
            get { return this._PanelCareProvider; }
            set { this._PanelCareProvider = value; }
        }

        /// <summary>
        /// Gets the selected care provider.
        /// </summary>
        /// <value>The selected care provider.</value>
        public CareProvider SelectedCareProvider
        {
            get
            {
                if (this._ComboBoxCareProvider != null)
                {
                    return this._ComboBoxCareProvider.SelectedCareProvider;
                }

                return null;
            }
        }

        #endregion Properties

        /// <summary>
        /// Adds the care provider control.
        /// </summary>
        public void AddCareProviderControl()
        {
            // Either control may be absent depending on which initializer ran; each is added only
            // if it was created.
            if (this._ComboBoxCareProvider != null)
            {
                this._PanelCareProvider.Controls.Add(this._ComboBoxCareProvider);
            }

            if (this._TextBoxCareProvider != null)
            {
                this._PanelCareProvider.Controls.Add(this._TextBoxCareProvider);
            }
        }

        #region IPracticeFeeEditView Member

        /// <summary>
        /// Initializes the specified practice fee.
        /// </summary>
        /// <param name="practiceFee">The practice fee.</param>
        /// <param name="serviceFacade">The service facade.</param>
        /// <param name="isNewSchein">True, if dialog is called in new Schein process (HAP only).</param>
        /// <exception cref="System.ArgumentNullException">practiceFee</exception>
        public void Initialize(PracticeFee practiceFee, IPracticeFeeServiceFacade serviceFacade, bool isNewSchein)
        {
            if (practiceFee == null)
            {
                throw new ArgumentNullException("practiceFee");
            }

            if (serviceFacade == null)
            {
                throw new ArgumentNullException("serviceFacade");
            }

            // The facade is checked for null above before it is stored.
            this._ServiceFacade = serviceFacade; 
            // The presenter is created only here. Event handlers that use _Presenter would throw
            // if they fired before Initialize.
            this._Presenter = new PracticeFeeEditPresenter(this, practiceFee, serviceFacade, isNewSchein);
            this._Presenter.Initialize();
        }

        /// <summary>
        /// Initializes the care provider selection, if schein is 
        /// billed by another doctor
        /// </summary>
        /// <param name="schein">The schein.</param>
        public void InitializeCareProviderSelection(IvSchein schein)
        {
            // schein must be non-null with a participation, since it is used without a check.
            // CareProvider.FindByID is also used unchecked.
            long careProvderId = schein.PatientParticipation.CareProviderId;

            var careProvider = CareProvider.FindByID(careProvderId);

            // A read-only text box stands in for the combo when the schein is billed by another
            // doctor. It is only added to the panel by AddCareProviderControl.
            this._TextBoxCareProvider = new TextBox();
            this._TextBoxCareProvider.Text = string.Format("({0}) {1}, {2}", careProvider.Token, careProvider.Name, careProvider.Vorname);
            this._TextBoxCareProvider.Visible = true;
            this._TextBoxCareProvider.Enabled = false;
            this._TextBoxCareProvider.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Initializes the care provider event handler
        /// </summary>
        public void InitializeCareProviderEventHandler()
        {
            // Requires InitializeCareProviderSelection(long, CostCenterBase) to have run first;
            // otherwise _ComboBoxCareProvider is null here.
            this._ComboBoxCareProvider.CareProviderChanged += this.ComboBoxCareProvider_CareProviderChanged;
        }

        /// <summary>
        /// Initializes the care provider selection.
        /// </summary>
        /// <param name="patientID">The patient ID.</param>
        /// <param name="costCenter">The cost center.</param>
        public void InitializeCareProviderSelection(long patientID, CostCenterBase costCenter)
        {
            this._ComboBoxCareProvider = new CareProviderSelection(patientID, costCenter);
            this._ComboBoxCareProvider.Visible = true;
            this._ComboBoxCareProvider.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Refreshes the pseudo ziffer combobox
        /// </summary>
        public void RefreshPseudoZiffer()
        {
            this._ComboBoxPseudoZiffern.Refresh();
        }

        /// <summary>
        /// Refreshes the zahlungs form combobox
        /// </summary>
        public void RefreshZahlungsForm()
        {
            this._ComboBoxZahlungsForm.Refresh();
        }

        /// <summary>
        /// Shows the validation errors.
        /// </summary>
        /// <param name="validation">The validation.</param>
        public void ShowErrors(ValidationResultSet validation)
        {
            // Shows every validation message in one error dialog.
            MessageDialog.ShowError(this, validation.AllMessages());
        }

        /// <summary>
        /// Sets focus to the DateTimepicker for the paid field.
        /// </summary>
        public void DateTimePickerBarFocus()
        {
            // SelectAll after Focus lets the user type over the whole date right away.
            this._UltraDateTimePickerBar.Focus(); 
            this._UltraDateTimePickerBar.SelectAll();
        }

        /// <summary>
        /// Initializes all fields of the practice fee data transfer object with the values of the UI.
        /// Only the fields which are allowed to be modified are taken into consideration.
        /// </summary>
        /// <returns>True, if no exception occured otherwise false.</returns>
        public bool SavePracticeFee()
        {
            // Passes the raw combo index and editor value. The presenter validates them and
            // returns false on failure, which keeps the dialog open.
            return this._Presenter.SavePracticeFeeData(this._ComboBoxZahlungsForm.SelectedIndex, this._UltraDateTimePickerBar.Value);
        }

        /// <summary>
        /// Selects the pseudo ziffer item.
        /// </summary>
        /// <param name="pseudoZiffer">The selected pseudo ziffer .</param>
        public void SelectPseudoZifferItem(string pseudoZiffer)
        {
            // Tags may be Leistungsziffer or Gebuehrennummer, each keyed by a different property.
            // Other tag types are skipped, and on duplicate codes the last match stays selected.
            foreach (ComboBoxItem item in this._ComboBoxPseudoZiffern.Items)
            {
                if (item.Tag is Leistungsziffer)
                {
                    if (((Leistungsziffer)item.Tag).Ziffer == pseudoZiffer)
                    {
                        this._ComboBoxPseudoZiffern.SelectedItem = item;
                    }
                }
                else if (item.Tag is Gebuehrennummer)
                {
                    if (((Gebuehrennummer)item.Tag).Gebuehrenziffer == pseudoZiffer)
                    {
                        this._ComboBoxPseudoZiffern.SelectedItem = item;
                    }
                }
            }
        }

        /// <summary>
        /// Sets the care provider item.
        /// </summary>
        /// <param name="careProviderNumber">The care provider number.</param>
        public void SetCareProviderItem(System.Collections.Generic.KeyValuePair<long, string[]> careProviderNumber)
        {
            // Also assumes the combo selection exists; there is no null check here, unlike the
            // property accessors.
            this._ComboBoxCareProvider.SetSelectedCareProvider(careProviderNumber);
        }

        /// <summary>
        /// Shows the error dialog.
        /// </summary>
        /// <param name="message">The message.</param>
        public void ShowErrorDialog(string message)
        {
            MessageDialog.ShowError(this, message);
        }

        /// <summary>
        /// Shows the information dialog.
        /// </summary>
        /// <param name="message">The message.</param>
        public void ShowInformationDialog(string message)
        {
            MessageDialog.Show(this, message);
        }

        /// <summary>
        /// Shows the result dialog.
        /// </summary>
        /// <param name="message">The message.</param>
        public DialogResult ShowResultDialog(string message)
        {
            // Returns the Yes/No choice so the presenter can branch on it.
            return MessageDialog.YesNo(this, message);
        }

        #endregion

        #endregion

        /// <summary>
        /// Gets the formated tool tip text.
        /// </summary>
        /// <param name="tooltipText">The tooltip text.</param>
        /// <returns>The formated tool tip text</returns>
        private string GetFormatedToolTipText(string tooltipText)
        {
            // Null or empty input yields an empty string, so callers can pass any item text
            // without checking it first.
            if (string.IsNullOrEmpty(tooltipText))
            {
                return string.Empty;
            }
            else
            {
                // Wraps the text at spaces so no line grows past maxLineLength (67) characters
                // unless the next word would push it past maxOverlength (78), in which case the
                // line breaks before that word.
                var newTooltipText = new StringBuilder(tooltipText.Length);
                int start = 0;
                int iter = 0;
                int space = 0;
                int space1 = 0;
                int maxLineLength = 67;
                int maxOverlength = 78;

                // If Text contains " - " then write gebuehrenziffer and the first space in first line
                // eg. 884150784 - interessanter Text !
                if (tooltipText.Contains(" - "))
                {
                    // IndexOf finds the start of " - ", so adding 3 points just past the
                    // separator; the code and separator stay together on the first line. For
                    // "884150784 - Text", space becomes 12 and the first line begins "884150784 -
                    // ".
                    space = tooltipText.IndexOf(" - ", start, tooltipText.Length) + 3;
                    newTooltipText.Append(tooltipText.Substring(start, space - start));
                    // iter marks how far the source has been copied; it must match space here so
                    // the inner loop resumes right after the separator.
                    iter = space;
                }

                char spaceChar = ' ';

                // Each pass of this outer loop builds one output line; start holds the index where
                // the current line began.
                while (space < tooltipText.Length)
                {
                    // Keeps appending word by word while the current line is shorter than
                    // maxLineLength.
                    while (space - start < maxLineLength)
                    {
                        // Searches from iter + 1 so that the space at iter, which was already
                        // copied, is not found again. When no space is left, IndexOf returns -1.
                        space = tooltipText.IndexOf(spaceChar, iter + 1);

                        if (space > 0)
                        {
                            // space1 is the space after the next word. It lets the code see
                            // whether taking one more word would push the line past maxOverlength.
                            space1 = tooltipText.IndexOf(spaceChar, space + 1);
                        }

                        // When one more word would carry the line past 78 characters, the code
                        // copies up to the current space and then breaks, so the newline goes
                        // before that long word rather than after it.
                        if (space1 > 0 && space1 - start > maxOverlength)
                        {
                            newTooltipText.Append(tooltipText.Substring(iter, space - iter));
                            iter = space;
                            break;
                        }
                        else if ((space) > iter)
                        {
                            newTooltipText.Append(tooltipText.Substring(iter, space - iter));
                            iter = space;
                        }
                        else
                        {
                            // With no space left, the rest of the text is copied as the last piece
                            // and the inner loop ends.
                            newTooltipText.Append(tooltipText.Substring(iter, tooltipText.Length - iter));
                            break;
                        }
                    }

                    // space equals iter only when the inner loop stopped on a space it had just
                    // copied. That means a line break is due; in every other case the text is used
                    // up and the outer loop ends.
                    if (space == iter)
                    {
                        newTooltipText.Append(Environment.NewLine);
                        // Moving space and iter past the space means the space is replaced by the
                        // newline rather than leading the next line.
                        space++;
                        iter++;
                        // The new line begins after the skipped space, so the 67 and 78 limits are
                        // counted from here.
                        start = space;
                    }
                    else
                    {
                        break;
                    }
                }

                return newTooltipText.ToString();
            }
        }

        #region Events trigger handler

        /// <summary>
        /// Handles the Click event of the _ButtonLastschriftDialog control.
        /// Opens the bank account dialogt to manage the bank accounts.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void _ButtonLastschriftDialog_Click(object sender, EventArgs e)
        {
            this._Presenter.OpenBankAccountDialog();
        }

        /// <summary>
        /// Handles the CheckedChanged event of the _CheckBoxPracticeFeeOpen control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void _CheckBoxPracticeFeeOpen_CheckedChanged(object sender, EventArgs e)
        {
            this._Presenter.HandlePracticeFeeOpenChecked(this._CheckBoxPracticeFeeOpen.Checked);
        }

        /// <summary>
        /// Handles the Changed event of the checkbox Vorsorge/Schutzimpfung.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void _CheckBoxVorsorgeSchutzimpfung_CheckedChanged(object sender, EventArgs e)
        {
            this._Presenter.HandleVorsorgeSchutzImpfungChecked(this._CheckBoxVorsorgeSchutzimpfung.Checked);
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the _ComboBoxZahlungsform control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void _ComboBoxZahlungsform_SelectedIndexChanged(object sender, EventArgs e)
        {
            this._Presenter.HandleZahlungsFormChanged(this._ComboBoxZahlungsForm.SelectedIndex);
        }

        /// <summary>
        /// Handles the CareProviderChanged event of the ComboBoxCareProvider control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="CareProviderSelectionChangedEventArgs"/> instance containing the event data.</param>
        private void ComboBoxCareProvider_CareProviderChanged(object sender, CareProviderSelectionChangedEventArgs e)
        {
            this._Presenter.HandleCareProviderChanged(e);
        }

        /// <summary>
        /// Handles the Click event of the _ButtonPrintQuittung control.
        /// Saves the practice fee, prints the Quittung and closes the parent form.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void _ButtonPrintQuittung_Click(object sender, EventArgs e)
        {
            // The short-circuit means the receipt prints only after a successful save, and the
            // form closes only if both steps succeed.
            if (this.SavePracticeFee() && this._Presenter.PrintPraxisGebuehrQuittung())
            {
                this.ParentForm.Close();
            }
        }

        /// <summary>
        /// Handles the Click event of the _ButtonPrintZahlungsAufforderung control.
        /// Prints the ZahlungsAufforderung.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void _ButtonPrintZahlungsAufforderung_Click(object sender, EventArgs e)
        {
            this._Presenter.PrintZahlungsAufforderung();
        }

        /// <summary>
        /// Handles the DrawItem event of the _ComboBoxPseudoZiffern control.
        /// </summary>
        /// <param name="sender">The <see cref="System.Object" /> instance containing the event data.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.DrawItemEventArgs" /> instance containing the event data.</param>
        private void _ComboBoxPseudoZiffern_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (this._ComboBoxPseudoZiffern == null)
            {
                return;
            }

            // Owner draw can fire with index -1 when nothing is selected, and Items[-1] would
            // throw.
            if (e.Index == -1)
            {
                return;
            }

            string text = this._ComboBoxPseudoZiffern.GetItemText(this._ComboBoxPseudoZiffern.Items[e.Index]);

            e.DrawBackground();

            using (SolidBrush br = new SolidBrush(e.ForeColor))
            {
                e.Graphics.DrawString(text, e.Font, br, e.Bounds);
            }

            // The reason tooltip shows only for the highlighted row while the list is open and
            // _ShowReasonTooltip is set.
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected &&
               this._ShowReasonTooltip &&
               this._ComboBoxPseudoZiffern.DroppedDown)
            {
                // Offsets place the tooltip below and to the right of the highlighted row so it
                // does not cover the list item.
                this._ToolTipReason.Show(this.GetFormatedToolTipText(text), this._ComboBoxPseudoZiffern, e.Bounds.Left + 44, e.Bounds.Bottom + 24);
            }

            e.DrawFocusRectangle();
        }

        /// <summary>
        /// Handles the DropDownClosed event of the _ComboBoxPseudoZiffern control.
        /// </summary>
        /// <param name="sender">The <see cref="System.Object" /> instance containing the event data.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void _ComboBoxPseudoZiffern_DropDownClosed(object sender, EventArgs e)
        {
            this._ToolTipReason.Hide(this._ComboBoxPseudoZiffern);
            // Re-enables the reason tooltip for the next time the list is opened.
            this._ShowReasonTooltip = true;
        }

        /// <summary>
        /// Handles the Leave event of the _ComboBoxPseudoZiffern control.
        /// </summary>
        /// <param name="sender">The <see cref="System.Object" /> instance containing the event data.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void _ComboBoxPseudoZiffern_Leave(object sender, EventArgs e)
        {
            this._ToolTipReason.Hide(this._ComboBoxPseudoZiffern);
        }

        /// <summary>
        /// Handles the MouseHover event of the _ComboBoxPseudoZiffern control.
        /// </summary>
        /// <param name="sender">The <see cref="System.Object" /> instance containing the event data.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void _ComboBoxPseudoZiffern_MouseHover(object sender, EventArgs e)
        {
            // Items whose code equals SR.PseudoZiffer00000 get no hover tooltip; other values show
            // "code - text", wrapped, for 4000 ms.
            if (null != this._ComboBoxPseudoZiffern.SelectedValue)
            {
                if (this._ComboBoxPseudoZiffern.SelectedValue is Gebuehrennummer &&
                    ((this._ComboBoxPseudoZiffern.SelectedValue as Gebuehrennummer).Gebuehrenziffer != SR.PseudoZiffer00000))
                {
                    this._ToolTipReason.Show(this.GetFormatedToolTipText(string.Format("{0} - {1}", (this._ComboBoxPseudoZiffern.SelectedValue as Gebuehrennummer).Gebuehrenziffer, (this._ComboBoxPseudoZiffern.SelectedValue as Gebuehrennummer).Kurztext)), this._ComboBoxPseudoZiffern, 4000);
                }
                else if (this._ComboBoxPseudoZiffern.SelectedValue is Leistungsziffer &&
                   (this._ComboBoxPseudoZiffern.SelectedValue as Leistungsziffer).Ziffer != SR.PseudoZiffer00000)
                {
                    this._ToolTipReason.Show(this.GetFormatedToolTipText(string.Format("{0} - {1}", (this._ComboBoxPseudoZiffern.SelectedValue as Leistungsziffer).Ziffer, (this._ComboBoxPseudoZiffern.SelectedValue as Leistungsziffer).Description)), this._ComboBoxPseudoZiffern, 4000);
                }
            }
        }

        /// <summary>
        /// Handles the MouseLeave event of the _ComboBoxPseudoZiffern control.
        /// </summary>
        /// <param name="sender">The <see cref="System.Object" /> instance containing the event data.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void _ComboBoxPseudoZiffern_MouseLeave(object sender, EventArgs e)
        {
            this._ToolTipReason.Hide(this._ComboBoxPseudoZiffern);
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the _ComboBoxPseudoZiffern control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void _ComboBoxPseudoZiffern_SelectedIndexChanged(object sender, EventArgs e)
        {
            this._Presenter.HandlePseudoZifferChanged(this._ComboBoxPseudoZiffern.SelectedItem);
        }

        #endregion Events trigger handler
    }
}
