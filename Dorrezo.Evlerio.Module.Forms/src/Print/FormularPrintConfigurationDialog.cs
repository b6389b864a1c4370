/*
 * Runs a modal dialog that edits a working copy of formular print settings: common options plus
 * per-printer paper, orientation, offset and margin values. Initiate must be called first. It
 * takes a copy of the given settings, or fresh defaults, and binds the common-tab controls. It
 * also adds a per-printer entry for every installed printer, picks one station printer and selects
 * it in the printer combo. Each printer selection flushes the controls' values into the previous
 * printer's entry, rebinds them to the newly selected one and moves the station flag to it. Save
 * and cancel both flush the current bindings and differ only in the DialogResult they set.
 */
namespace Dorrezo.Evlerio.Module.Forms.Print
{
    using Dorrezo.Evlerio.Beo.Common;
    using Dorrezo.Evlerio.Beo.Forms;
    using Dorrezo.Evlerio.Client.Dialogs;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing.Printing;
    using System.Globalization;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// Represents a dialog that is used for Evlerio formular printing configuration.
    /// </summary>
    [ToolboxItem(false)]     
    internal class FormularPrintConfigurationDialog : DialogBase
    {
        /// <summary>
        /// Gets the formular print settings.
        /// </summary>
        /// <value>The formular print settings.</value>
        internal FormularPrintSettings FormularPrintSettings
        {
            // Returns the working copy created in Initiate; it is null until Initiate has run.
            get { return this._FormularPrintSettings; }
        }

        /// <summary>
        /// Gets the default printer.
        /// </summary>
        internal string DefaultPrinter
        {
            get
            {
                // An empty name is not cached, so each call queries again until a non-empty
                // printer name is found.
                if (string.IsNullOrEmpty(this._DefautlPrinter))
                {
                    // A new PrintDocument's PrinterSettings refer to the system default printer,
                    // so its PrinterName is the default printer's name.
                    PrintDocument pDoc = new PrintDocument();
                    if (pDoc != null && pDoc.PrinterSettings != null)
                    {
                        this._DefautlPrinter = pDoc.PrinterSettings.PrinterName;
                    }

                    // Normalised so callers always receive a non-null string.
                    if (this._DefautlPrinter == null)
                    {
                        this._DefautlPrinter = string.Empty;
                    }
                }

                return this._DefautlPrinter;
            }
        }

        /// <summary>
        /// Working copy that every binding in this dialog reads from and writes to; set only by
        /// Initiate.
        /// </summary>
        private FormularPrintSettings _FormularPrintSettings;
        /// <summary>
        /// Cache for DefaultPrinter; reset only when it is empty.
        /// </summary>
        private string _DefautlPrinter;


        /// <summary>
        /// Initializes a new instance of the <see cref="FormularPrintConfigurationDialog"/> class.
        /// </summary>
        internal FormularPrintConfigurationDialog()
        {
            // Controls exist only after this call, so Initiate must not run before construction
            // completes.
            this.InitializeComponent();
        }


        /// <summary>
        /// Initiates this dialog instance with the specified formular print settings.
        /// </summary>
        /// <param name="formularPrintSettings">The formular print settings.</param>
        internal void Initiate(FormularPrintSettings formularPrintSettings)
        {
            // With null input the dialog starts from a new default settings object; otherwise it
            // edits the object returned by Clone, not the caller's instance.
            if (formularPrintSettings == null)
            {
                this._FormularPrintSettings = new FormularPrintSettings();
            }
            else
            {
                this._FormularPrintSettings = (FormularPrintSettings)formularPrintSettings.Clone();
            }

            // Bindings name their properties as strings, so renaming a property on the settings
            // class breaks them only at run time.
            comboBoxDiagnosisBGForm.DataBindings.Add(
                "SelectedValue",
                _FormularPrintSettings,
                "DiagnosisTextBG");

            comboBoxDiagnosisKVForm.DataBindings.Add(
                "SelectedValue",
                this._FormularPrintSettings,
                "DiagnosisTextKV");

            comboBoxDiagnosisPrivForm.DataBindings.Add(
                "SelectedValue",
                this._FormularPrintSettings,
                "DiagnosisTextPriv");

            comboBoxPrintingDefaultOutput.DataBindings.Add(
                "SelectedValue",
                this._FormularPrintSettings,
                "StandardOutputDevice");

            // The printer names are copied into an array so the dictionary can be updated while
            // iterating over them.
            List<ComboBoxItem> comboBoxItems = new List<ComboBoxItem>();
            string[] printers = new string[PrinterSettings.InstalledPrinters.Count];
            PrinterSettings.InstalledPrinters.CopyTo(printers, 0);

            bool hasStationPrinter = false;
            foreach (string printer in printers)
            {
                // Only printers missing from the dictionary get a new entry seeded with the shared
                // template settings ID; existing entries, and any flags they hold, are kept.
                // Entries for printers that are no longer installed stay in the dictionary but get
                // no combo item.
                if (!this._FormularPrintSettings.PrinterSettings.ContainsKey(printer))
                {
                    FormularPrinterSettings printerSettings = new FormularPrinterSettings(
                        new PrinterSettings { PrinterName = printer });

                    printerSettings.FormularTemplatePrintSettingsID = this._FormularPrintSettings.FormularTemplatePrintSettingsID;
                    this._FormularPrintSettings.PrinterSettings.Add(printer, printerSettings);
                }

                // The item's Tag is the dictionary entry itself, and ValueMember "Tag" makes
                // SelectedValue return that object, which the handlers below cast to
                // FormularPrinterSettings.
                ComboBoxItem item = new ComboBoxItem(printer, this._FormularPrintSettings.PrinterSettings[printer]);
                // Records whether any installed printer already carries the station flag from the
                // stored settings.
                if (((FormularPrinterSettings)item.Tag).IsStationPrinter)
                {
                    hasStationPrinter = true;
                }

                comboBoxItems.Add(item);
            }

            // The selection-changed handler is not attached yet, so populating and preselecting
            // this combo does not rebind controls or move the station flag.
            this.comboBoxPrintingPrinters.DisplayMember = "Text";
            this.comboBoxPrintingPrinters.ValueMember = "Tag";
            this.comboBoxPrintingPrinters.DataSource = comboBoxItems;
            this.FillComboBoxEnum(this.comboBoxPrintingDefaultOutput, typeof(StandardOutputDevice));
            this.FillComboBoxEnum(this.comboBoxDiagnosisBGForm, typeof(DiagnosisTextPrinting));
            this.FillComboBoxEnum(this.comboBoxDiagnosisKVForm, typeof(DiagnosisTextPrinting));
            this.FillComboBoxEnum(this.comboBoxDiagnosisPrivForm, typeof(DiagnosisTextPrinting));

            // Index 0 is set only when there is at least one printer; with none, SelectedValue
            // stays null.
            if (this.comboBoxPrintingPrinters.Items.Count > 0)
            {
                this.comboBoxPrintingPrinters.SelectedIndex = 0;
            }

            // Checkbox bindings use the default update mode, so unlike the per-printer controls
            // they write back without explicit WriteValue calls.
            checkBoxPrintingDate.DataBindings.Add("Checked", this._FormularPrintSettings, "PrintDate");
            checkBoxPrintingStamp.DataBindings.Add("Checked", this._FormularPrintSettings, "PrintStamp");
            checkBoxPrintingBackground.DataBindings.Add("Checked", this._FormularPrintSettings, "PrintBackground");

            //Darstationsdrucker suchen... falls vorhanden.
            if (!hasStationPrinter && this.DefaultPrinter != null && this.FormularPrintSettings.PrinterSettings.ContainsKey(this.DefaultPrinter))
            {
                // First fallback: with no stored station printer, the system default printer is
                // flagged, provided it is installed and therefore has an entry.
                this._FormularPrintSettings.PrinterSettings[this.DefaultPrinter].IsStationPrinter = true;
                hasStationPrinter = true;
            }

            // Follbackt lösung, wenn es weder inetwr DB einen Stationsdrucker gibt, noch so detwas im Clientdrucker hinterlegt ist.
            if (!hasStationPrinter && this.comboBoxPrintingPrinters.Items.Count > 0 && this.comboBoxPrintingPrinters.Items[0] is ComboBoxItem)
            {
                // Second fallback: the first listed printer is flagged when neither stored data
                // nor the default printer yielded one.
                ComboBoxItem item = (ComboBoxItem)this.comboBoxPrintingPrinters.Items[0];
                if (item.Tag is FormularPrinterSettings)
                {
                    ((FormularPrinterSettings)item.Tag).IsStationPrinter = true;
                    hasStationPrinter = true;
                }
            }

            // Attached only now so that the station flag decided above is not cleared by earlier
            // selection changes.
            this.comboBoxPrintingPrinters.SelectedIndexChanged += this.ComboBoxPrintingPrinters_SelectedIndexChanged;

            // Stationsdrucker in Combox auswählen
            if (hasStationPrinter)
            {
                // If several printers are flagged, the first match is selected and its handler
                // clears every other flag, so later iterations find no further match. That first
                // selection also creates the initial per-printer bindings through
                // OnPrinterChangedProcessBinding.
                for (int i = 0; i < this.comboBoxPrintingPrinters.Items.Count; i++)
                {
                    ComboBoxItem item = this.comboBoxPrintingPrinters.Items[i] as ComboBoxItem;
                    if (item != null)
                    {
                        FormularPrinterSettings setting = item.Tag as FormularPrinterSettings;
                        if (setting != null && setting.IsStationPrinter)
                        {
                            // Assigning the index that is already selected does not raise
                            // SelectedIndexChanged. In that case the handler is called directly.
                            if (this.comboBoxPrintingPrinters.SelectedIndex == i)
                            {
                                this.ComboBoxPrintingPrinters_SelectedIndexChanged(this.comboBoxPrintingPrinters, EventArgs.Empty);
                            }
                            else
                            {
                                this.comboBoxPrintingPrinters.SelectedIndex = i;
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Fills the combo box with the specified enumeration type.
        /// </summary>
        /// <param name="comboBox">The combo box.</param>
        /// <param name="type">The type.</param>
        private void FillComboBoxEnum(ComboBox comboBox, Type type)
        {
            // Fills the combo with the enum's values, using this module's resources and the
            // current UI culture.
            ContainerTools.FillComboBoxEnum(comboBox, type, SR.ResourceManager, CultureInfo.CurrentUICulture);
        }


        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Form.Load"/> event.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs"/> that contains the event data.</param>
        protected override void OnLoad(EventArgs e)
        {
            // Adds no behaviour beyond the base class.
            base.OnLoad(e);
        }


        /// <summary>
        /// Fills the combo box paper sources.
        /// </summary>
        /// <param name="comboBoxToFill">The combo box to fill.</param>
        /// <param name="printerSettings">The printer settings.</param>
        private void FillComboBoxPaperSources(ComboBox comboBoxToFill, FormularPrinterSettings printerSettings)
        {
            // bindung des derzeit ausgewählten papierquellen-Objektes in die
            // Datenbank zurückschreiben.
            foreach (Binding binding in comboBoxToFill.DataBindings)
            {
                // ausgewöhlte Quelle übernehmen.
                binding.WriteValue();
            }

            // binding löschen.
            comboBoxToFill.DataBindings.Clear();

            // The loop above flushed the old binding into the previously selected printer's entry
            // before removing it, so that printer's choice is kept. This PrinterSettings object is
            // used only to find the printer's default paper source.
            PrinterSettings ps = new PrinterSettings();
            ps.PrinterName = printerSettings.PrinterName;

            // A printer with no stored choice falls back to its driver default.
            if (printerSettings.SelectedPaperSource == null)
            {
                // Default-Eintrag wählen.
                printerSettings.SelectedPaperSource = ps.DefaultPageSettings.PaperSource;
            }

            // Items come from the entry's own PaperSources list, not from the freshly queried
            // printer.
            List<ComboBoxItem> paperList = new List<ComboBoxItem>(printerSettings.PaperSources.Count);
            foreach (PaperSource ps1 in printerSettings.PaperSources)
            {
                ComboBoxItem item = new ComboBoxItem(ps1.SourceName, ps1);
                paperList.Add(item);

                // gefundenes Item als Default wählen (kind müesnte eindeutig sein)
                if ((printerSettings.SelectedPaperSource != null) && printerSettings.SelectedPaperSource.RawKind == ps1.RawKind)
                {
                    // The stored source is replaced with the matching list instance so the combo
                    // can find it by reference. For example, a stored source with RawKind 7 and a
                    // list entry with RawKind 7 are different objects, and without the swap the
                    // combo would show no selection.
                    printerSettings.SelectedPaperSource = ps1;
                }
            }

            comboBoxToFill.DataSource = paperList;
            comboBoxToFill.DisplayMember = "Text";
            comboBoxToFill.ValueMember = "Tag";
            // Unlike ProcessControlBinding, this binding uses the default update mode, so user
            // selections reach the entry without an explicit WriteValue.
            comboBoxToFill.DataBindings.Add("SelectedValue", printerSettings, "SelectedPaperSource");

            foreach (Binding binding in comboBoxToFill.DataBindings)
            {
                // Pushes the entry's selected source into the freshly filled combo.
                binding.ReadValue();
            }
        }


        /// <summary>
        /// Fills the combo box paper sizes.
        /// </summary>
        /// <param name="comboBoxToFill">The combo box to fill.</param>
        /// <param name="printerSettings">The printer settings.</param>
        private void FillComboBoxPaperSizes(ComboBox comboBoxToFill, FormularPrinterSettings printerSettings)
        {
            // Flushes the combo's selection into the previously selected printer's entry before
            // the binding is removed.
            if (comboBoxToFill.DataBindings.Count > 0)
            {
                // bindung des derzeit ausgewählten papierquellen-Objektes in die
                // Datenbank zurückschreiben.
                comboBoxToFill.DataBindings[0].WriteValue();

                // binding löschen.
                comboBoxToFill.DataBindings.Clear();
            }

            // Paper sizes are queried live from the printer named in the entry, not from stored
            // data.
            PrinterSettings ps = new PrinterSettings();
            ps.PrinterName = printerSettings.PrinterName;

            // A missing choice falls back to the printer's default paper size.
            if (printerSettings.SelectedPaperSize == null)
            {
                // Default-Eintrag wählen.
                printerSettings.SelectedPaperSize = ps.DefaultPageSettings.PaperSize;
            }

            List<ComboBoxItem> paperList = new List<ComboBoxItem>(ps.PaperSizes.Count);
            foreach (PaperSize ps1 in ps.PaperSizes)
            {
                ComboBoxItem item = new ComboBoxItem(ps1.PaperName, ps1);
                paperList.Add(item);

                // gefundenes Item als Default wählen (kind müesnte eindeutig sein)
                if ((printerSettings.SelectedPaperSize != null) && printerSettings.SelectedPaperSize.PaperName == ps1.PaperName)
                {
                    // Swapped for the list instance for the same reference-matching reason as with
                    // paper sources.
                    printerSettings.SelectedPaperSize = ps1;
                }
            }

            comboBoxToFill.DataSource = paperList;
            comboBoxToFill.DisplayMember = "Text";
            comboBoxToFill.ValueMember = "Tag";
            comboBoxToFill.DataBindings.Add("SelectedValue", printerSettings, "SelectedPaperSize");

            if (comboBoxToFill.DataBindings.Count > 0)
            {
                // Shows the entry's selected size in the combo.
                comboBoxToFill.DataBindings[0].ReadValue();
            }
        }


        /// <summary>
        /// Gets the display text.
        /// </summary>
        /// <param name="objectToDisplay">The object to display.</param>
        /// <returns></returns>
        private string GetDisplayText(object objectToDisplay)
        {
            // Resolves the object's localized display text through this module's resource manager
            // and the calling thread's UI culture.
            return ContainerTools.GetDisplayText(objectToDisplay, SR.ResourceManager, Thread.CurrentThread.CurrentUICulture);
        }


        /// <summary>
        /// Handles the Click event of the ButtonPrintingPrinterConfig control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ButtonPrintingPrinterConfig_Click(object sender, EventArgs e)
        {
            // Opens the system print dialog preset to the currently selected printer's name.
            PrintDialog printDialog = new PrintDialog();

            // SelectedValue is the FormularPrinterSettings stored in the item's Tag.
            printDialog.PrinterSettings.PrinterName = ((FormularPrinterSettings)this.comboBoxPrintingPrinters.SelectedValue).PrinterName;
            printDialog.ShowDialog();
        }


        /// <summary>
        /// Handles the Click event of the buttonSave control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ButtonSave_Click(object sender, EventArgs e)
        {
            // Flushes the current printer's control values into its entry before the dialog
            // closes.
            this.OnPrinterChangedProcessBinding();

            this.DialogResult = DialogResult.OK;
            this.Close();
        }


        /// <summary>
        /// Handles the Click event of the ButtonCancel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            // Cancel flushes too, so the working copy holds the edits in both cases; only
            // DialogResult tells them apart.
            this.OnPrinterChangedProcessBinding();

            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }


        /// <summary>
        /// Handles the SelectedIndexChanged event of the ComboBoxPrintingPrinters control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ComboBoxPrintingPrinters_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The flush must come first so that values still on screen are written to the
            // previously selected printer before the controls are rebound to the new one.
            this.OnPrinterChangedProcessBinding();

            try
            {
                // Stationsdrucker vergessen.
                foreach (FormularPrinterSettings printerSettings in this._FormularPrintSettings.PrinterSettings.Values)
                {
                    // Clearing every entry and then flagging the selected one leaves exactly one
                    // station printer when this succeeds.
                    printerSettings.IsStationPrinter = false;
                }

                // Bestimmen neuen Stationsdrucker.
                ((FormularPrinterSettings)this.comboBoxPrintingPrinters.SelectedValue).IsStationPrinter = true;
            }
            catch (Exception ex)
            {
                // Failures, such as a null SelectedValue, are written to the trace output and
                // swallowed, leaving the flags as they were at that point.
                Trace.WriteLine(ex.Message);
            }
        }


        /// <summary>
        /// Called when printer changed process binding.
        /// </summary>
        private void OnPrinterChangedProcessBinding()
        {
            try
            {
                // A null selection makes the calls below throw, which the catch handles.
                FormularPrinterSettings pSettings = ((FormularPrinterSettings)this.comboBoxPrintingPrinters.SelectedValue);

                // The paper-size combo is rebuilt before paper sources; both flush to the previous
                // printer first.
                this.FillComboBoxPaperSizes(this.comboBoxPrintingPaperSize, pSettings);
                this.FillComboBoxPaperSources(this.comboBoxPrintingSources, pSettings);

                // Orientation and the two corner offsets are bound directly to the printer entry.
                this.ProcessControlBinding(this.radioButtonPrintingLandscape, "Checked", pSettings, "LandscapeOrientation");
                this.ProcessControlBinding(this.numericUpDownPrintingLeftCorner, "Value", pSettings, "DeviationLeftCorner");
                this.ProcessControlBinding(this.numericUpDownPrintingUpCorner, "Value", pSettings, "DeviationUpCorner");

                // Margins are bound to the entry's Margins object, so these four controls edit
                // that object's Left, Right, Top and Bottom.
                this.ProcessControlBinding(this.numericUpDownPrintingMarginLeft, "Value", pSettings.Margins, "Left");
                this.ProcessControlBinding(this.numericUpDownPrintingMarginRight, "Value", pSettings.Margins, "Right");
                this.ProcessControlBinding(this.numericUpDownPrintingMarginUp, "Value", pSettings.Margins, "Top");
                this.ProcessControlBinding(this.numericUpDownPrintingMarginDown, "Value", pSettings.Margins, "Bottom");
            }
            catch (Exception ex)
            {
                // On failure, the bindings set before the exception remain in place and the dialog
                // stays usable.
                Trace.TraceWarning(string.Format("OnPrinterChangedProcessBinding failed: '{0}'", ex.Message));
            }
        }


        /// <summary>
        /// Processes the control binding.
        /// </summary>
        /// <param name="control">The control.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="dataSource">The data source.</param>
        /// <param name="dataMember">The data member.</param>
        private void ProcessControlBinding(Control control, string propertyName, object dataSource, string dataMember)
        {
            // Assumes at most one binding per control; the old value is written to the old source
            // before the binding is removed.
            if (control.DataBindings.Count > 0)
            {
                control.DataBindings[0].WriteValue();
                control.DataBindings.Clear();
            }

            // With DataSourceUpdateMode.Never, edits do not flow back by themselves; the
            // ValueChanged and CheckedChanged handlers call WriteValue explicitly.
            control.DataBindings.Add(propertyName, dataSource, dataMember, false, DataSourceUpdateMode.Never);
            // Shows the new source's value in the control right away.
            control.DataBindings[0].ReadValue();
        }


        /// <summary>
        /// Updates the source of the numeric up down.
        /// </summary>
        /// <param name="numericUpDown">The numeric up down.</param>
        private void UpdateNumericUpDownSource(NumericUpDown numericUpDown)
        {
            // Binding aktualisieren
            if (numericUpDown.DataBindings.Count > 0)
            {
                // Needed because ProcessControlBinding creates bindings that never update their
                // source on their own.
                numericUpDown.DataBindings[0].WriteValue();
            }
        }


        /// <summary>
        /// Handles the CheckedChanged event of the radioButtonPrintingLandscape control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void RadioButtonPrintingLandscape_CheckedChanged(object sender, EventArgs e)
        {
            // Radiobuttons sind in einer sperrliche Gruppe, aber wir brauchen nur einen Wert in die DB zu schreiben.
            this.radioButtonPrintingPortrait.Checked = !this.radioButtonPrintingLandscape.Checked;

            // Binding aktualisieren
            if (this.radioButtonPrintingLandscape.DataBindings.Count > 0)
            {
                // Only the landscape button is bound; portrait is kept as its inverse and is never
                // stored.
                this.radioButtonPrintingLandscape.DataBindings[0].WriteValue();
            }
        }


        /// <summary>
        /// Handles the ValueChanged event of the exceptional NumericUpDown fields (Margins) control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void NumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Shared by all six numeric controls, margins and corner offsets alike; the sender
            // identifies which binding to flush.
            this.UpdateNumericUpDownSource((NumericUpDown)sender);
        }


        /// <summary>
        /// Raises the <see cref="E:Dorrezo.Evlerio.Client.Dialogs.DialogBase.OkButtonClick"/> event.
        /// </summary>
        /// <param name="e">A <see cref="T:System.EventArgs"/> that contains the event data.</param>
        protected override void OnOkButtonClick(System.ComponentModel.CancelEventArgs e)
        {
            // The base dialog's OK action is routed through the save path; the CancelEventArgs is
            // not used to veto closing.
            this.ButtonSave_Click(this.buttonSave, EventArgs.Empty);
        }


        /// <summary>
        /// Raises the <see cref="E:Dorrezo.Evlerio.Client.Dialogs.DialogBase.CancelButtonClick"/> event.
        /// </summary>
        /// <param name="e">A <see cref="T:System.EventArgs"/> that contains the event data.</param>
        protected override void OnCancelButtonClick(EventArgs e)
        {
            // The base dialog's cancel action runs the same flush-and-close path as the cancel
            // button.
            this.ButtonCancel_Click(this.buttonCancel, EventArgs.Empty);
        }

        #region Designer

        private Button buttonCancel;
        private Button buttonSave;
        private TabPage tabPagePrinting;
        private GroupBox groupBoxPrintingOptions;
        /// <summary>
        /// The four margin controls range from zero up to int.MaxValue.
        /// </summary>
        private NumericUpDown numericUpDownPrintingMarginDown;
        private NumericUpDown numericUpDownPrintingMarginUp;
        private NumericUpDown numericUpDownPrintingMarginRight;
        private NumericUpDown numericUpDownPrintingMarginLeft;
        /// <summary>
        /// The two corner offset controls also accept negative values, down to int.MinValue.
        /// </summary>
        private NumericUpDown numericUpDownPrintingUpCorner;
        private NumericUpDown numericUpDownPrintingLeftCorner;
        private Label labelPrintingMarginDown;
        private Label labelPrintingMarginUp;
        private Label labelPrintingMarginRight;
        private Label labelPrintingMarginLeft;
        private Button button6;
        private Label labelPrintingOrientation;
        private RadioButton radioButtonPrintingLandscape;
        private ComboBox comboBoxPrintingConfigPrototyps;
        /// <summary>
        /// Not bound to any data; its state mirrors the landscape button.
        /// </summary>
        private RadioButton radioButtonPrintingPortrait;
        private Label labelPrintingConfigPrototype;
        private Label labelPrintingUpCorner;
        private Label labelPrintingLeftCorner;
        private GroupBox groupBoxPrintingPrint;
        /// <summary>
        /// Rebuilt from the live printer's paper sizes on every printer change.
        /// </summary>
        private ComboBox comboBoxPrintingPaperSize;
        private Label labelPrintingPaperSize;
        private Label labelPrintingPrinterSource;
        private Button buttonPrintingPrinterConfig;
        private Label labelPrintingPrinterName;
        /// <summary>
        /// Items are ComboBoxItem objects whose Tag holds that printer's FormularPrinterSettings
        /// entry.
        /// </summary>
        private ComboBox comboBoxPrintingPrinters;
        private TabPage tabPageCommon;
        private GroupBox groupBoxPrintingSpecial;
        private CheckBox checkBoxPrintingBackground;
        private CheckBox checkBoxPrintingDate;
        private CheckBox checkBoxPrintingStamp;
        private Label labelPrintingDefaultOutput;
        /// <summary>
        /// Filled with the StandardOutputDevice values and bound to the settings'
        /// StandardOutputDevice property.
        /// </summary>
        private ComboBox comboBoxPrintingDefaultOutput;
        private GroupBox groupBoxDefaultNumbers;
        private Button buttonDefaultNumbersPriv;
        private TextBox textBoxDefaultNumbersPriv;
        private Button buttonDefaultNumbersBG;
        private TextBox textBoxDefaultNumbersBG;
        private Button buttonDefaultNumbersKV;
        private TextBox textBoxDefaultNumbersKV;
        private ComboBox comboBoxDefaultNumbersDoctor;
        private Label labelDefaultNumbersPriv;
        private Label labelDefaultNumbersBG;
        private Label labelDefaultNumbersKV;
        private Label labelDefaultNumbersDoctor;
        private GroupBox groupBoxDiagnosis;
        private ComboBox comboBoxDiagnosisPrivForm;
        private ComboBox comboBoxDiagnosisBGForm;
        private Label labelDiagnosisPrivForm;
        private Label labelDiagnosisBGForm;
        private Label labelDiagnosisKVForm;
        private ComboBox comboBoxDiagnosisKVForm;
        private TabControl tabControlConfiguration;
        /// <summary>
        /// Rebuilt from the selected entry's stored paper sources on every printer change.
        /// </summary>
        private ComboBox comboBoxPrintingSources;

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormularPrintConfigurationDialog));
            this.buttonCancel = new Button();
            this.buttonSave = new Button();
            this.tabPagePrinting = new TabPage();
            this.groupBoxPrintingOptions = new GroupBox();
            this.numericUpDownPrintingMarginDown = new NumericUpDown();
            this.numericUpDownPrintingMarginUp = new NumericUpDown();
            this.numericUpDownPrintingMarginRight = new NumericUpDown();
            this.numericUpDownPrintingMarginLeft = new NumericUpDown();
            this.numericUpDownPrintingUpCorner = new NumericUpDown();
            this.numericUpDownPrintingLeftCorner = new NumericUpDown();
            this.labelPrintingMarginDown = new Label();
            this.labelPrintingMarginUp = new Label();
            this.labelPrintingMarginRight = new Label();
            this.labelPrintingMarginLeft = new Label();
            this.button6 = new Button();
            this.labelPrintingOrientation = new Label();
            this.radioButtonPrintingLandscape = new RadioButton();
            this.comboBoxPrintingConfigPrototyps = new ComboBox();
            this.radioButtonPrintingPortrait = new RadioButton();
            this.labelPrintingConfigPrototype = new Label();
            this.labelPrintingUpCorner = new Label();
            this.labelPrintingLeftCorner = new Label();
            this.groupBoxPrintingPrint = new GroupBox();
            this.comboBoxPrintingSources = new ComboBox();
            this.comboBoxPrintingPaperSize = new ComboBox();
            this.labelPrintingPaperSize = new Label();
            this.labelPrintingPrinterSource = new Label();
            this.buttonPrintingPrinterConfig = new Button();
            this.labelPrintingPrinterName = new Label();
            this.comboBoxPrintingPrinters = new ComboBox();
            this.tabPageCommon = new TabPage();
            this.groupBoxPrintingSpecial = new GroupBox();
            this.checkBoxPrintingBackground = new CheckBox();
            this.checkBoxPrintingDate = new CheckBox();
            this.checkBoxPrintingStamp = new CheckBox();
            this.labelPrintingDefaultOutput = new Label();
            this.comboBoxPrintingDefaultOutput = new ComboBox();
            this.groupBoxDefaultNumbers = new GroupBox();
            this.buttonDefaultNumbersPriv = new Button();
            this.textBoxDefaultNumbersPriv = new TextBox();
            this.buttonDefaultNumbersBG = new Button();
            this.textBoxDefaultNumbersBG = new TextBox();
            this.buttonDefaultNumbersKV = new Button();
            this.textBoxDefaultNumbersKV = new TextBox();
            this.comboBoxDefaultNumbersDoctor = new ComboBox();
            this.labelDefaultNumbersPriv = new Label();
            this.labelDefaultNumbersBG = new Label();
            this.labelDefaultNumbersKV = new Label();
            this.labelDefaultNumbersDoctor = new Label();
            this.groupBoxDiagnosis = new GroupBox();
            this.comboBoxDiagnosisPrivForm = new ComboBox();
            this.comboBoxDiagnosisBGForm = new ComboBox();
            this.labelDiagnosisPrivForm = new Label();
            this.labelDiagnosisBGForm = new Label();
            this.labelDiagnosisKVForm = new Label();
            this.comboBoxDiagnosisKVForm = new ComboBox();
            this.tabControlConfiguration = new TabControl();
            this.ContentPanel.SuspendLayout();
            this.tabPagePrinting.SuspendLayout();
            this.groupBoxPrintingOptions.SuspendLayout();
            ((ISupportInitialize)this.numericUpDownPrintingMarginDown).BeginInit();
            ((ISupportInitialize)this.numericUpDownPrintingMarginUp).BeginInit();
            ((ISupportInitialize)this.numericUpDownPrintingMarginRight).BeginInit();
            ((ISupportInitialize)this.numericUpDownPrintingMarginLeft).BeginInit();
            ((ISupportInitialize)this.numericUpDownPrintingUpCorner).BeginInit();
            ((ISupportInitialize)this.numericUpDownPrintingLeftCorner).BeginInit();
            this.groupBoxPrintingPrint.SuspendLayout();
            this.tabPageCommon.SuspendLayout();
            this.groupBoxPrintingSpecial.SuspendLayout();
            this.groupBoxDefaultNumbers.SuspendLayout();
            this.groupBoxDiagnosis.SuspendLayout();
            this.tabControlConfiguration.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.Controls.Add(this.tabControlConfiguration);
            resources.ApplyResources(this.ContentPanel, "ContentPanel");
            // 
            // BtnPanel
            // 
            resources.ApplyResources(this.BtnPanel, "BtnPanel");
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.ButtonCancel_Click);
            // 
            // buttonSave
            // 
            resources.ApplyResources(this.buttonSave, "buttonSave");
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new EventHandler(this.ButtonSave_Click);
            // 
            // tabPagePrinting
            // 
            this.tabPagePrinting.Controls.Add(this.groupBoxPrintingOptions);
            this.tabPagePrinting.Controls.Add(this.groupBoxPrintingPrint);
            resources.ApplyResources(this.tabPagePrinting, "tabPagePrinting");
            this.tabPagePrinting.Name = "tabPagePrinting";
            this.tabPagePrinting.UseVisualStyleBackColor = true;
            // 
            // groupBoxPrintingOptions
            // 
            this.groupBoxPrintingOptions.Controls.Add(this.numericUpDownPrintingMarginDown);
            this.groupBoxPrintingOptions.Controls.Add(this.numericUpDownPrintingMarginUp);
            this.groupBoxPrintingOptions.Controls.Add(this.numericUpDownPrintingMarginRight);
            this.groupBoxPrintingOptions.Controls.Add(this.numericUpDownPrintingMarginLeft);
            this.groupBoxPrintingOptions.Controls.Add(this.numericUpDownPrintingUpCorner);
            this.groupBoxPrintingOptions.Controls.Add(this.numericUpDownPrintingLeftCorner);
            this.groupBoxPrintingOptions.Controls.Add(this.labelPrintingMarginDown);
            this.groupBoxPrintingOptions.Controls.Add(this.labelPrintingMarginUp);
            this.groupBoxPrintingOptions.Controls.Add(this.labelPrintingMarginRight);
            this.groupBoxPrintingOptions.Controls.Add(this.labelPrintingMarginLeft);
            this.groupBoxPrintingOptions.Controls.Add(this.button6);
            this.groupBoxPrintingOptions.Controls.Add(this.labelPrintingOrientation);
            this.groupBoxPrintingOptions.Controls.Add(this.radioButtonPrintingLandscape);
            this.groupBoxPrintingOptions.Controls.Add(this.comboBoxPrintingConfigPrototyps);
            this.groupBoxPrintingOptions.Controls.Add(this.radioButtonPrintingPortrait);
            this.groupBoxPrintingOptions.Controls.Add(this.labelPrintingConfigPrototype);
            this.groupBoxPrintingOptions.Controls.Add(this.labelPrintingUpCorner);
            this.groupBoxPrintingOptions.Controls.Add(this.labelPrintingLeftCorner);
            resources.ApplyResources(this.groupBoxPrintingOptions, "groupBoxPrintingOptions");
            this.groupBoxPrintingOptions.Name = "groupBoxPrintingOptions";
            this.groupBoxPrintingOptions.TabStop = false;
            // 
            // numericUpDownPrintingMarginDown
            // 
            resources.ApplyResources(this.numericUpDownPrintingMarginDown, "numericUpDownPrintingMarginDown");
            this.numericUpDownPrintingMarginDown.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.numericUpDownPrintingMarginDown.Name = "numericUpDownPrintingMarginDown";
            this.numericUpDownPrintingMarginDown.ValueChanged += new EventHandler(this.NumericUpDown_ValueChanged);
            // 
            // numericUpDownPrintingMarginUp
            // 
            resources.ApplyResources(this.numericUpDownPrintingMarginUp, "numericUpDownPrintingMarginUp");
            this.numericUpDownPrintingMarginUp.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.numericUpDownPrintingMarginUp.Name = "numericUpDownPrintingMarginUp";
            this.numericUpDownPrintingMarginUp.ValueChanged += new EventHandler(this.NumericUpDown_ValueChanged);
            // 
            // numericUpDownPrintingMarginRight
            // 
            resources.ApplyResources(this.numericUpDownPrintingMarginRight, "numericUpDownPrintingMarginRight");
            this.numericUpDownPrintingMarginRight.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.numericUpDownPrintingMarginRight.Name = "numericUpDownPrintingMarginRight";
            this.numericUpDownPrintingMarginRight.ValueChanged += new EventHandler(this.NumericUpDown_ValueChanged);
            // 
            // numericUpDownPrintingMarginLeft
            // 
            resources.ApplyResources(this.numericUpDownPrintingMarginLeft, "numericUpDownPrintingMarginLeft");
            this.numericUpDownPrintingMarginLeft.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.numericUpDownPrintingMarginLeft.Name = "numericUpDownPrintingMarginLeft";
            this.numericUpDownPrintingMarginLeft.ValueChanged += new EventHandler(this.NumericUpDown_ValueChanged);
            // 
            // numericUpDownPrintingUpCorner
            // 
            resources.ApplyResources(this.numericUpDownPrintingUpCorner, "numericUpDownPrintingUpCorner");
            this.numericUpDownPrintingUpCorner.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.numericUpDownPrintingUpCorner.Minimum = new decimal(new int[] { -2147483648, 0, 0, -2147483648 });
            this.numericUpDownPrintingUpCorner.Name = "numericUpDownPrintingUpCorner";
            this.numericUpDownPrintingUpCorner.ValueChanged += new EventHandler(this.NumericUpDown_ValueChanged);
            // 
            // numericUpDownPrintingLeftCorner
            // 
            resources.ApplyResources(this.numericUpDownPrintingLeftCorner, "numericUpDownPrintingLeftCorner");
            this.numericUpDownPrintingLeftCorner.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.numericUpDownPrintingLeftCorner.Minimum = new decimal(new int[] { -2147483648, 0, 0, -2147483648 });
            this.numericUpDownPrintingLeftCorner.Name = "numericUpDownPrintingLeftCorner";
            this.numericUpDownPrintingLeftCorner.ValueChanged += new EventHandler(this.NumericUpDown_ValueChanged);
            // 
            // labelPrintingMarginDown
            // 
            resources.ApplyResources(this.labelPrintingMarginDown, "labelPrintingMarginDown");
            this.labelPrintingMarginDown.Name = "labelPrintingMarginDown";
            // 
            // labelPrintingMarginUp
            // 
            resources.ApplyResources(this.labelPrintingMarginUp, "labelPrintingMarginUp");
            this.labelPrintingMarginUp.Name = "labelPrintingMarginUp";
            // 
            // labelPrintingMarginRight
            // 
            resources.ApplyResources(this.labelPrintingMarginRight, "labelPrintingMarginRight");
            this.labelPrintingMarginRight.Name = "labelPrintingMarginRight";
            // 
            // labelPrintingMarginLeft
            // 
            resources.ApplyResources(this.labelPrintingMarginLeft, "labelPrintingMarginLeft");
            this.labelPrintingMarginLeft.Name = "labelPrintingMarginLeft";
            // 
            // button6
            // 
            resources.ApplyResources(this.button6, "button6");
            this.button6.Name = "button6";
            this.button6.UseVisualStyleBackColor = true;
            // 
            // labelPrintingOrientation
            // 
            resources.ApplyResources(this.labelPrintingOrientation, "labelPrintingOrientation");
            this.labelPrintingOrientation.Name = "labelPrintingOrientation";
            // 
            // radioButtonPrintingLandscape
            // 
            resources.ApplyResources(this.radioButtonPrintingLandscape, "radioButtonPrintingLandscape");
            this.radioButtonPrintingLandscape.Name = "radioButtonPrintingLandscape";
            this.radioButtonPrintingLandscape.TabStop = true;
            this.radioButtonPrintingLandscape.UseVisualStyleBackColor = true;
            this.radioButtonPrintingLandscape.CheckedChanged += new EventHandler(this.RadioButtonPrintingLandscape_CheckedChanged);
            // 
            // comboBoxPrintingConfigPrototyps
            // 
            this.comboBoxPrintingConfigPrototyps.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxPrintingConfigPrototyps.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxPrintingConfigPrototyps, "comboBoxPrintingConfigPrototyps");
            this.comboBoxPrintingConfigPrototyps.Name = "comboBoxPrintingConfigPrototyps";
            // 
            // radioButtonPrintingPortrait
            // 
            this.radioButtonPrintingPortrait.Checked = true;
            resources.ApplyResources(this.radioButtonPrintingPortrait, "radioButtonPrintingPortrait");
            this.radioButtonPrintingPortrait.Name = "radioButtonPrintingPortrait";
            this.radioButtonPrintingPortrait.TabStop = true;
            this.radioButtonPrintingPortrait.UseVisualStyleBackColor = true;
            // 
            // labelPrintingConfigPrototype
            // 
            resources.ApplyResources(this.labelPrintingConfigPrototype, "labelPrintingConfigPrototype");
            this.labelPrintingConfigPrototype.Name = "labelPrintingConfigPrototype";
            // 
            // labelPrintingUpCorner
            // 
            resources.ApplyResources(this.labelPrintingUpCorner, "labelPrintingUpCorner");
            this.labelPrintingUpCorner.Name = "labelPrintingUpCorner";
            // 
            // labelPrintingLeftCorner
            // 
            resources.ApplyResources(this.labelPrintingLeftCorner, "labelPrintingLeftCorner");
            this.labelPrintingLeftCorner.Name = "labelPrintingLeftCorner";
            // 
            // groupBoxPrintingPrint
            // 
            this.groupBoxPrintingPrint.Controls.Add(this.comboBoxPrintingSources);
            this.groupBoxPrintingPrint.Controls.Add(this.comboBoxPrintingPaperSize);
            this.groupBoxPrintingPrint.Controls.Add(this.labelPrintingPaperSize);
            this.groupBoxPrintingPrint.Controls.Add(this.labelPrintingPrinterSource);
            this.groupBoxPrintingPrint.Controls.Add(this.buttonPrintingPrinterConfig);
            this.groupBoxPrintingPrint.Controls.Add(this.labelPrintingPrinterName);
            this.groupBoxPrintingPrint.Controls.Add(this.comboBoxPrintingPrinters);
            resources.ApplyResources(this.groupBoxPrintingPrint, "groupBoxPrintingPrint");
            this.groupBoxPrintingPrint.Name = "groupBoxPrintingPrint";
            this.groupBoxPrintingPrint.TabStop = false;
            // 
            // comboBoxPrintingSources
            // 
            this.comboBoxPrintingSources.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxPrintingSources.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxPrintingSources, "comboBoxPrintingSources");
            this.comboBoxPrintingSources.Name = "comboBoxPrintingSources";
            // 
            // comboBoxPrintingPaperSize
            // 
            this.comboBoxPrintingPaperSize.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxPrintingPaperSize.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxPrintingPaperSize, "comboBoxPrintingPaperSize");
            this.comboBoxPrintingPaperSize.Name = "comboBoxPrintingPaperSize";
            // 
            // labelPrintingPaperSize
            // 
            resources.ApplyResources(this.labelPrintingPaperSize, "labelPrintingPaperSize");
            this.labelPrintingPaperSize.Name = "labelPrintingPaperSize";
            // 
            // labelPrintingPrinterSource
            // 
            resources.ApplyResources(this.labelPrintingPrinterSource, "labelPrintingPrinterSource");
            this.labelPrintingPrinterSource.Name = "labelPrintingPrinterSource";
            // 
            // buttonPrintingPrinterConfig
            // 
            resources.ApplyResources(this.buttonPrintingPrinterConfig, "buttonPrintingPrinterConfig");
            this.buttonPrintingPrinterConfig.Name = "buttonPrintingPrinterConfig";
            this.buttonPrintingPrinterConfig.UseVisualStyleBackColor = true;
            this.buttonPrintingPrinterConfig.Click += new EventHandler(this.ButtonPrintingPrinterConfig_Click);
            // 
            // labelPrintingPrinterName
            // 
            resources.ApplyResources(this.labelPrintingPrinterName, "labelPrintingPrinterName");
            this.labelPrintingPrinterName.Name = "labelPrintingPrinterName";
            // 
            // comboBoxPrintingPrinters
            // 
            this.comboBoxPrintingPrinters.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxPrintingPrinters.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxPrintingPrinters, "comboBoxPrintingPrinters");
            this.comboBoxPrintingPrinters.Name = "comboBoxPrintingPrinters";
            // 
            // tabPageCommon
            // 
            this.tabPageCommon.Controls.Add(this.groupBoxPrintingSpecial);
            this.tabPageCommon.Controls.Add(this.labelPrintingDefaultOutput);
            this.tabPageCommon.Controls.Add(this.comboBoxPrintingDefaultOutput);
            this.tabPageCommon.Controls.Add(this.groupBoxDefaultNumbers);
            this.tabPageCommon.Controls.Add(this.groupBoxDiagnosis);
            resources.ApplyResources(this.tabPageCommon, "tabPageCommon");
            this.tabPageCommon.Name = "tabPageCommon";
            this.tabPageCommon.UseVisualStyleBackColor = true;
            // 
            // groupBoxPrintingSpecial
            // 
            this.groupBoxPrintingSpecial.Controls.Add(this.checkBoxPrintingBackground);
            this.groupBoxPrintingSpecial.Controls.Add(this.checkBoxPrintingDate);
            this.groupBoxPrintingSpecial.Controls.Add(this.checkBoxPrintingStamp);
            resources.ApplyResources(this.groupBoxPrintingSpecial, "groupBoxPrintingSpecial");
            this.groupBoxPrintingSpecial.Name = "groupBoxPrintingSpecial";
            this.groupBoxPrintingSpecial.TabStop = false;
            // 
            // checkBoxPrintingBackground
            // 
            resources.ApplyResources(this.checkBoxPrintingBackground, "checkBoxPrintingBackground");
            this.checkBoxPrintingBackground.Name = "checkBoxPrintingBackground";
            this.checkBoxPrintingBackground.UseVisualStyleBackColor = true;
            // 
            // checkBoxPrintingDate
            // 
            resources.ApplyResources(this.checkBoxPrintingDate, "checkBoxPrintingDate");
            this.checkBoxPrintingDate.Name = "checkBoxPrintingDate";
            this.checkBoxPrintingDate.UseVisualStyleBackColor = true;
            // 
            // checkBoxPrintingStamp
            // 
            resources.ApplyResources(this.checkBoxPrintingStamp, "checkBoxPrintingStamp");
            this.checkBoxPrintingStamp.Name = "checkBoxPrintingStamp";
            this.checkBoxPrintingStamp.UseVisualStyleBackColor = true;
            // 
            // labelPrintingDefaultOutput
            // 
            resources.ApplyResources(this.labelPrintingDefaultOutput, "labelPrintingDefaultOutput");
            this.labelPrintingDefaultOutput.Name = "labelPrintingDefaultOutput";
            // 
            // comboBoxPrintingDefaultOutput
            // 
            this.comboBoxPrintingDefaultOutput.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxPrintingDefaultOutput.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxPrintingDefaultOutput, "comboBoxPrintingDefaultOutput");
            this.comboBoxPrintingDefaultOutput.Name = "comboBoxPrintingDefaultOutput";
            // 
            // groupBoxDefaultNumbers
            // 
            this.groupBoxDefaultNumbers.Controls.Add(this.buttonDefaultNumbersPriv);
            this.groupBoxDefaultNumbers.Controls.Add(this.textBoxDefaultNumbersPriv);
            this.groupBoxDefaultNumbers.Controls.Add(this.buttonDefaultNumbersBG);
            this.groupBoxDefaultNumbers.Controls.Add(this.textBoxDefaultNumbersBG);
            this.groupBoxDefaultNumbers.Controls.Add(this.buttonDefaultNumbersKV);
            this.groupBoxDefaultNumbers.Controls.Add(this.textBoxDefaultNumbersKV);
            this.groupBoxDefaultNumbers.Controls.Add(this.comboBoxDefaultNumbersDoctor);
            this.groupBoxDefaultNumbers.Controls.Add(this.labelDefaultNumbersPriv);
            this.groupBoxDefaultNumbers.Controls.Add(this.labelDefaultNumbersBG);
            this.groupBoxDefaultNumbers.Controls.Add(this.labelDefaultNumbersKV);
            this.groupBoxDefaultNumbers.Controls.Add(this.labelDefaultNumbersDoctor);
            resources.ApplyResources(this.groupBoxDefaultNumbers, "groupBoxDefaultNumbers");
            this.groupBoxDefaultNumbers.Name = "groupBoxDefaultNumbers";
            this.groupBoxDefaultNumbers.TabStop = false;
            // 
            // buttonDefaultNumbersPriv
            // 
            resources.ApplyResources(this.buttonDefaultNumbersPriv, "buttonDefaultNumbersPriv");
            this.buttonDefaultNumbersPriv.Name = "buttonDefaultNumbersPriv";
            this.buttonDefaultNumbersPriv.UseVisualStyleBackColor = true;
            // 
            // textBoxDefaultNumbersPriv
            // 
            resources.ApplyResources(this.textBoxDefaultNumbersPriv, "textBoxDefaultNumbersPriv");
            this.textBoxDefaultNumbersPriv.Name = "textBoxDefaultNumbersPriv";
            // 
            // buttonDefaultNumbersBG
            // 
            resources.ApplyResources(this.buttonDefaultNumbersBG, "buttonDefaultNumbersBG");
            this.buttonDefaultNumbersBG.Name = "buttonDefaultNumbersBG";
            this.buttonDefaultNumbersBG.UseVisualStyleBackColor = true;
            // 
            // textBoxDefaultNumbersBG
            // 
            resources.ApplyResources(this.textBoxDefaultNumbersBG, "textBoxDefaultNumbersBG");
            this.textBoxDefaultNumbersBG.Name = "textBoxDefaultNumbersBG";
            // 
            // buttonDefaultNumbersKV
            // 
            resources.ApplyResources(this.buttonDefaultNumbersKV, "buttonDefaultNumbersKV");
            this.buttonDefaultNumbersKV.Name = "buttonDefaultNumbersKV";
            this.buttonDefaultNumbersKV.UseVisualStyleBackColor = true;
            // 
            // textBoxDefaultNumbersKV
            // 
            resources.ApplyResources(this.textBoxDefaultNumbersKV, "textBoxDefaultNumbersKV");
            this.textBoxDefaultNumbersKV.Name = "textBoxDefaultNumbersKV";
            // 
            // comboBoxDefaultNumbersDoctor
            // 
            this.comboBoxDefaultNumbersDoctor.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxDefaultNumbersDoctor.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxDefaultNumbersDoctor, "comboBoxDefaultNumbersDoctor");
            this.comboBoxDefaultNumbersDoctor.Name = "comboBoxDefaultNumbersDoctor";
            // 
            // labelDefaultNumbersPriv
            // 
            resources.ApplyResources(this.labelDefaultNumbersPriv, "labelDefaultNumbersPriv");
            this.labelDefaultNumbersPriv.Name = "labelDefaultNumbersPriv";
            // 
            // labelDefaultNumbersBG
            // 
            resources.ApplyResources(this.labelDefaultNumbersBG, "labelDefaultNumbersBG");
            this.labelDefaultNumbersBG.Name = "labelDefaultNumbersBG";
            // 
            // labelDefaultNumbersKV
            // 
            resources.ApplyResources(this.labelDefaultNumbersKV, "labelDefaultNumbersKV");
            this.labelDefaultNumbersKV.Name = "labelDefaultNumbersKV";
            // 
            // labelDefaultNumbersDoctor
            // 
            resources.ApplyResources(this.labelDefaultNumbersDoctor, "labelDefaultNumbersDoctor");
            this.labelDefaultNumbersDoctor.Name = "labelDefaultNumbersDoctor";
            // 
            // groupBoxDiagnosis
            // 
            this.groupBoxDiagnosis.Controls.Add(this.comboBoxDiagnosisPrivForm);
            this.groupBoxDiagnosis.Controls.Add(this.comboBoxDiagnosisBGForm);
            this.groupBoxDiagnosis.Controls.Add(this.labelDiagnosisPrivForm);
            this.groupBoxDiagnosis.Controls.Add(this.labelDiagnosisBGForm);
            this.groupBoxDiagnosis.Controls.Add(this.labelDiagnosisKVForm);
            this.groupBoxDiagnosis.Controls.Add(this.comboBoxDiagnosisKVForm);
            resources.ApplyResources(this.groupBoxDiagnosis, "groupBoxDiagnosis");
            this.groupBoxDiagnosis.Name = "groupBoxDiagnosis";
            this.groupBoxDiagnosis.TabStop = false;
            // 
            // comboBoxDiagnosisPrivForm
            // 
            this.comboBoxDiagnosisPrivForm.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxDiagnosisPrivForm.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxDiagnosisPrivForm, "comboBoxDiagnosisPrivForm");
            this.comboBoxDiagnosisPrivForm.Name = "comboBoxDiagnosisPrivForm";
            // 
            // comboBoxDiagnosisBGForm
            // 
            this.comboBoxDiagnosisBGForm.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxDiagnosisBGForm.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxDiagnosisBGForm, "comboBoxDiagnosisBGForm");
            this.comboBoxDiagnosisBGForm.Name = "comboBoxDiagnosisBGForm";
            // 
            // labelDiagnosisPrivForm
            // 
            resources.ApplyResources(this.labelDiagnosisPrivForm, "labelDiagnosisPrivForm");
            this.labelDiagnosisPrivForm.Name = "labelDiagnosisPrivForm";
            // 
            // labelDiagnosisBGForm
            // 
            resources.ApplyResources(this.labelDiagnosisBGForm, "labelDiagnosisBGForm");
            this.labelDiagnosisBGForm.Name = "labelDiagnosisBGForm";
            // 
            // labelDiagnosisKVForm
            // 
            resources.ApplyResources(this.labelDiagnosisKVForm, "labelDiagnosisKVForm");
            this.labelDiagnosisKVForm.Name = "labelDiagnosisKVForm";
            // 
            // comboBoxDiagnosisKVForm
            // 
            this.comboBoxDiagnosisKVForm.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxDiagnosisKVForm.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxDiagnosisKVForm, "comboBoxDiagnosisKVForm");
            this.comboBoxDiagnosisKVForm.Name = "comboBoxDiagnosisKVForm";
            // 
            // tabControlConfiguration
            // 
            this.tabControlConfiguration.Controls.Add(this.tabPageCommon);
            this.tabControlConfiguration.Controls.Add(this.tabPagePrinting);
            resources.ApplyResources(this.tabControlConfiguration, "tabControlConfiguration");
            this.tabControlConfiguration.Name = "tabControlConfiguration";
            this.tabControlConfiguration.SelectedIndex = 0;
            // 
            // FormularPrintConfigurationDialog
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonCancel);
            this.Name = "FormularPrintConfigurationDialog";
            this.Controls.SetChildIndex(this.buttonCancel, 0);
            this.Controls.SetChildIndex(this.buttonSave, 0);
            this.Controls.SetChildIndex(this.ContentPanel, 0);
            this.ContentPanel.ResumeLayout(false);
            this.tabPagePrinting.ResumeLayout(false);
            this.groupBoxPrintingOptions.ResumeLayout(false);
            ((ISupportInitialize)this.numericUpDownPrintingMarginDown).EndInit();
            ((ISupportInitialize)this.numericUpDownPrintingMarginUp).EndInit();
            ((ISupportInitialize)this.numericUpDownPrintingMarginRight).EndInit();
            ((ISupportInitialize)this.numericUpDownPrintingMarginLeft).EndInit();
            ((ISupportInitialize)this.numericUpDownPrintingUpCorner).EndInit();
            ((ISupportInitialize)this.numericUpDownPrintingLeftCorner).EndInit();
            this.groupBoxPrintingPrint.ResumeLayout(false);
            this.tabPageCommon.ResumeLayout(false);
            this.groupBoxPrintingSpecial.ResumeLayout(false);
            this.groupBoxDefaultNumbers.ResumeLayout(false);
            this.groupBoxDefaultNumbers.PerformLayout();
            this.groupBoxDiagnosis.ResumeLayout(false);
            this.tabControlConfiguration.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
