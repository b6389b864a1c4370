/*
 * Lets the user edit one set of print settings: printer, paper size, paper tray, orientation,
 * corner offsets, margins and three extra print flags. Loading a settings item, from the
 * constructor or from a chosen preset, clones it into _WorkPrintSettingsItem and fills the printer
 * list. Each printer selection change then rebuilds the paper lists and rebinds the page controls,
 * all against that clone. Pending control values are written into the clone before each rebind, so
 * edits survive a printer switch. The clone must exist before the printer list is filled, because
 * filling it fires the rebind.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing.Printing;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Forms;
using Dorrezo.Evlerio.Services.Printing.Common.CentralPrint;

namespace Dorrezo.Evlerio.Module.General.Print.CentralPrint.Dialogs
{
    /// <summary>
    /// Keeps the control out of the designer toolbox.
    /// </summary>
    [ToolboxItem(false)]
    public class PrinterSettingsControl : UserControl
    {
        /// <summary>
        /// Only the constructor and PrintSettingsObject assign this; the bound controls never write
        /// to it.
        /// </summary>
        PrintSettingsItem _PrintSettings;
        /// <summary>
        /// Clone of the current settings that all controls are bound to.
        /// </summary>
        PrintSettingsItem _WorkPrintSettingsItem;

        /// <summary>
        /// Released in Dispose when it is not null.
        /// </summary>
        IContainer components;
        UltraGroupBox _UgbAdditionalData;
        CheckBox checkBoxPrintingBackground;
        CheckBox checkBoxPrintingDate;
        CheckBox checkBoxPrintingStamp;
        UltraGroupBox _UgbPageOptions;
        ComboBox comboBoxPrintingPaperSize;
        Label labelPrintingPaperSize;
        NumericUpDown numericUpDownPrintingMarginDown;
        NumericUpDown numericUpDownPrintingMarginUp;
        NumericUpDown numericUpDownPrintingMarginRight;
        NumericUpDown numericUpDownPrintingMarginLeft;
        /// <summary>
        /// The corner offsets accept negative values (int.MinValue to int.MaxValue), while margins
        /// keep the NumericUpDown default minimum of 0.
        /// </summary>
        NumericUpDown numericUpDownPrintingUpCorner;
        NumericUpDown numericUpDownPrintingLeftCorner;
        Label labelPrintingMarginDown;
        Label labelPrintingMarginUp;
        Label labelPrintingMarginRight;
        Label labelPrintingMarginLeft;
        Label labelPrintingOrientation;
        RadioButton radioButtonPrintingLandscape;
        RadioButton radioButtonPrintingPortrait;
        Label labelPrintingUpCorner;
        Label labelPrintingLeftCorner;
        UltraGroupBox _UgbPrinter;
        ComboBox comboBoxPrintingSources;
        Label labelPrintingPrinterSource;
        Button _CmdPrintingPrinterConfig;
        Label labelPrintingPrinterName;
        ComboBox comboBoxPrintingPrinters;
        UltraGroupBox _UgbDefaultSettings;
        Button _CmdAcceptDefaultSettings;
        ComboBox comboBoxPrintingConfigPrototyps;
        Label labelPrintingConfigPrototype;

        /// <summary>
        /// Setting this does not refill the controls.
        /// </summary>
        internal PrintSettingsItem PrintSettingsObject
        {
            // Returns the stored item, not the clone the controls edit.
            get { return _PrintSettings; }
            set { _PrintSettings = value; }
        }

        public PrinterSettingsControl()
        {
            // Creates the child controls and attaches the printer-selection and button handlers,
            // so any binding has to come after this call.
            InitializeComponent();
        }

        /// <summary>
        /// A null argument leaves the fields empty and unbound.
        /// </summary>
        public PrinterSettingsControl(PrintSettingsItem pritnSettings)
            : this()
        {
            _PrintSettings = pritnSettings;

            if (_PrintSettings != null)
            {
                // Runs after InitializeComponent, so every combo box and numeric field already
                // exists when it is filled and bound.
                FillFieldsFromPrintSettingsObject(_PrintSettings);
            }
        }

        void _CmdPrintingPrinterConfig_Click(object sender, EventArgs e)
        {
            // The dialog is disposed when the block ends.
            using (PrintDialog printDialog = new PrintDialog())
            {
                // With no printer text, the dialog keeps its own default printer.
                if (!string.IsNullOrEmpty(comboBoxPrintingPrinters.Text))
                {
                    printDialog.PrinterSettings.PrinterName = comboBoxPrintingPrinters.Text;
                }
                // The dialog result is not read, and nothing from the dialog's PrinterSettings is
                // copied into the work item.
                printDialog.ShowDialog();
            }
        }

        void _CmdAcceptDefaultSettings_Click(object sender, EventArgs e)
        {
            // Nothing happens when no preset is selected.
            PrintSettingsItem currentPrintSettings = (PrintSettingsItem) comboBoxPrintingConfigPrototyps.SelectedItem;
            // The cast is direct, so the preset list may only hold PrintSettingsItem instances or
            // null.
            if (currentPrintSettings != null)
            {
                // Loading a preset replaces the current clone, so unsaved edits in the controls
                // are replaced by the preset's values.
                FillFieldsFromPrintSettingsObject(currentPrintSettings);
            }
        }

        void ComboBoxPrintingPrintersSelectedIndexChanged(object sender, EventArgs e)
        {
            // Fires on user selection and also when FillFieldsFromPrintSettingsObject sets
            // DataSource and SelectedValue, so one fill can rebind the page controls more than
            // once.
            OnPrinterChangedProcessBinding();
        }

        internal void FillFieldsFromPrintSettingsObject(PrintSettingsItem selectPrintSettings)
        {
            // Callers must pass an item; null is rejected rather than ignored.
            if (selectPrintSettings == null)
            {
                throw new Exception("PrintSettingsItem is null.");
            }
            // All edits go to a clone; the item passed in is left unchanged.
            _WorkPrintSettingsItem = (PrintSettingsItem)selectPrintSettings.Clone();

            List<ComboBoxItem> items = new List<ComboBoxItem>();
            // InstalledPrinters is copied into an array of exactly its count; with no installed
            // printers the list and the combo box stay empty.
            string[] printerList = new string[PrinterSettings.InstalledPrinters.Count];
            PrinterSettings.InstalledPrinters.CopyTo(printerList, 0);

            foreach (string installedPterName in printerList)
            {
                // PrinterName must not be null here, since Equals is called on it; the comparison
                // is case-sensitive.
                if (_WorkPrintSettingsItem.PrinterName.Equals(installedPterName))
                {
                    _WorkPrintSettingsItem.PrinterName = installedPterName;
                }
                // Text and Tag both hold the printer name, so SelectedValue can be set from a
                // plain name.
                ComboBoxItem cbItem = new ComboBoxItem(installedPterName, installedPterName);
                items.Add(cbItem);
            }
            comboBoxPrintingPrinters.DisplayMember = "Text";
            comboBoxPrintingPrinters.ValueMember = "Tag";
            // Setting DataSource raises SelectedIndexChanged, which rebinds the page controls
            // against _WorkPrintSettingsItem, so the clone must already exist here.
            comboBoxPrintingPrinters.DataSource = items;
            // Skipped for an empty list, where there is nothing to select.
            if (comboBoxPrintingPrinters.Items.Count > 0)
            {
                comboBoxPrintingPrinters.SelectedValue = _WorkPrintSettingsItem.PrinterName;
            }

            // Add datebinding
            checkBoxPrintingDate.DataBindings.Clear();
            // Clearing first matters because adding a second Checked binding to the same control
            // throws an ArgumentException, and this method runs again for every preset.
            checkBoxPrintingStamp.DataBindings.Clear();
            checkBoxPrintingBackground.DataBindings.Clear();
            // These bindings use the default update mode, so a checkbox change reaches the clone
            // when the checkbox validates, not only at the next rebind.
            checkBoxPrintingDate.DataBindings.Add("Checked", _WorkPrintSettingsItem, "PrintDate");
            checkBoxPrintingStamp.DataBindings.Add("Checked", _WorkPrintSettingsItem, "PrintStamp");
            checkBoxPrintingBackground.DataBindings.Add("Checked", _WorkPrintSettingsItem, "PrintBackground");
        }

        void OnPrinterChangedProcessBinding()
        {
            // Any failure while rebinding is only traced, which can leave the page controls partly
            // bound to the new printer.
            try
            {
                // The paper lists come first; each writes its own pending selection back before
                // rebuilding.
                FillComboBoxPaperSizes(comboBoxPrintingPaperSize, _WorkPrintSettingsItem);
                FillComboBoxPaperSources(comboBoxPrintingSources, _WorkPrintSettingsItem);

                // Add databinding Components for PrinterSettingsControl
                ProcessControlBinding(radioButtonPrintingLandscape, "Checked", _WorkPrintSettingsItem, "LandscapeOrientation");

                ProcessControlBinding(numericUpDownPrintingLeftCorner, "Value", _WorkPrintSettingsItem, "DeviationLeftCorner");
                ProcessControlBinding(numericUpDownPrintingUpCorner, "Value", _WorkPrintSettingsItem, "DeviationUpCorner");

                // The margin fields bind to the Margins object held by the work item, not to the
                // item itself.
                ProcessControlBinding(numericUpDownPrintingMarginLeft, "Value", _WorkPrintSettingsItem.Margins, "Left");
                ProcessControlBinding(numericUpDownPrintingMarginRight, "Value", _WorkPrintSettingsItem.Margins, "Right");
                ProcessControlBinding(numericUpDownPrintingMarginUp, "Value", _WorkPrintSettingsItem.Margins, "Top");
                ProcessControlBinding(numericUpDownPrintingMarginDown, "Value", _WorkPrintSettingsItem.Margins, "Bottom");
            }
            catch (Exception ex)
            {
                // The message text is traced; the exception itself is not rethrown.
                Trace.TraceWarning(string.Format("OnPrinterChangedProcessBinding failed: '{0}'", ex.Message));
            }
        }

        /// <summary>
        /// The same source is rebound on every printer change. Example: the user types 50 in the
        /// left margin, then picks another printer; WriteValue stores 50 into the Margins object,
        /// the binding is dropped, and the new binding's ReadValue shows 50 again.
        /// </summary>
        void ProcessControlBinding(Control control, string propertyName, object dataSource, string dataMember)
        {
            if (control.DataBindings.Count > 0)
            {
                // Push the pending edit into the old source before dropping the binding; otherwise
                // the user's change would be lost on rebind. Only the first binding is handled, so
                // each control is expected to carry at most one.
                control.DataBindings[0].WriteValue();
                control.DataBindings.Clear();
            }
            // With DataSourceUpdateMode.Never, edits in the control reach the data source only
            // through an explicit WriteValue, which happens at the next rebind.
            control.DataBindings.Add(propertyName, dataSource, dataMember, false, DataSourceUpdateMode.Never);
            // Pulls the source value into the control at once instead of waiting for a binding
            // event.
            control.DataBindings[0].ReadValue();
        }

        void FillComboBoxPaperSources(ComboBox comboBox, PrintSettingsItem printSet)
        {
            // Every existing binding is written back before clearing, so the tray chosen for the
            // previous printer is kept in the work item.
            foreach (Binding binding in comboBox.DataBindings)
            {
                // Runs before Clear so the tray chosen for the previous printer is stored first.
                binding.WriteValue();
            }
            comboBox.DataBindings.Clear();

            // The tray list is read for the work item's PrinterName, not for the default printer.
            PrinterSettings settings = new PrinterSettings();
            settings.PrinterName = printSet.PrinterName;
            // A missing source falls back to the printer's default tray before the list is built.
            if (printSet.PaperSource == null)
            {
                printSet.PaperSource = settings.DefaultPageSettings.PaperSource;
            }

            List<ComboBoxItem> items = new List<ComboBoxItem>(settings.PaperSources.Count);
            foreach (PaperSource paperSource in settings.PaperSources)
            {
                ComboBoxItem item = new ComboBoxItem(paperSource.SourceName, paperSource);
                items.Add(item);

                // Paper sources are matched by RawKind rather than by name, and the stored source
                // is replaced by the listed instance.
                if ((printSet.PaperSource != null) && (printSet.PaperSource.RawKind == paperSource.RawKind))
                {
                    printSet.PaperSource = paperSource;
                }
            }
            // The items are in place before the binding is added, so the bound value has items to
            // match.
            comboBox.DataSource = items;
            comboBox.DisplayMember = "Text";
            comboBox.ValueMember = "Tag";
            // This binding uses the default update mode, so a new tray choice is also pushed into
            // the work item when the combo box validates.
            comboBox.DataBindings.Add("SelectedValue", printSet, "PaperSource");

            foreach (Binding binding in comboBox.DataBindings)
            {
                // Shows the stored or defaulted tray as the selection.
                binding.ReadValue();
            }
        }

        void FillComboBoxPaperSizes(ComboBox comboBox, PrintSettingsItem printSet)
        {
            if (comboBox.DataBindings.Count > 0)
            {
                // Writes the old selection into the work item before the list is replaced, as
                // ProcessControlBinding does for other controls.
                comboBox.DataBindings[0].WriteValue();
                comboBox.DataBindings.Clear();
            }

            PrinterSettings settings = new PrinterSettings();
            // The size list belongs to the printer named in the work item.
            settings.PrinterName = printSet.PrinterName;
            // A missing size falls back to the printer's default paper size.
            if (printSet.PaperSize == null)
            {
                printSet.PaperSize = settings.DefaultPageSettings.PaperSize;
            }

            List<ComboBoxItem> items = new List<ComboBoxItem>(settings.PaperSizes.Count);
            foreach (PaperSize paperSize in settings.PaperSizes)
            {
                ComboBoxItem item = new ComboBoxItem(paperSize.PaperName, paperSize);
                items.Add(item);

                // Paper sizes are matched by name and replaced by the printer's own instance, so
                // the bound value is one of the listed Tag objects and the combo box can select
                // it.
                if ((printSet.PaperSize != null) && printSet.PaperSize.PaperName.Equals(paperSize.PaperName))
                {
                    printSet.PaperSize = paperSize;
                }
            }
            comboBox.DataSource = items;
            comboBox.DisplayMember = "Text";
            comboBox.ValueMember = "Tag";
            comboBox.DataBindings.Add("SelectedValue", printSet, "PaperSize");
            // Only one binding exists at this point, so index 0 is the SelectedValue binding just
            // added.
            comboBox.DataBindings[0].ReadValue();
        }

        void FillComboBoxEnum(ComboBox comboBox, Type type)
        {
            // Passes the SR resource manager and the current UI culture along with the combo box
            // and enum type.
            ContainerTools.FillComboBoxEnum(comboBox, type, SR.ResourceManager, CultureInfo.CurrentUICulture);
        }

        protected override void Dispose(bool disposing)
        {
            // Only the components container is released here; the child controls go with the base
            // class Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Texts, positions and sizes come from the control's resources through ApplyResources; the
        /// BeginInit/EndInit and SuspendLayout/ResumeLayout pairs keep controls from reacting while
        /// they are set up. Three handlers are attached here: the printer combo's
        /// SelectedIndexChanged and the two button clicks.
        /// </summary>
        void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PrinterSettingsControl));
            this._UgbAdditionalData = new UltraGroupBox();
            this.checkBoxPrintingBackground = new CheckBox();
            this.checkBoxPrintingDate = new CheckBox();
            this.checkBoxPrintingStamp = new CheckBox();
            this._UgbPageOptions = new UltraGroupBox();
            this.comboBoxPrintingPaperSize = new ComboBox();
            this.labelPrintingPaperSize = new Label();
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
            this.labelPrintingOrientation = new Label();
            this.radioButtonPrintingLandscape = new RadioButton();
            this.radioButtonPrintingPortrait = new RadioButton();
            this.labelPrintingUpCorner = new Label();
            this.labelPrintingLeftCorner = new Label();
            this._UgbPrinter = new UltraGroupBox();
            this.comboBoxPrintingSources = new ComboBox();
            this.labelPrintingPrinterSource = new Label();
            this._CmdPrintingPrinterConfig = new Button();
            this.labelPrintingPrinterName = new Label();
            this.comboBoxPrintingPrinters = new ComboBox();
            this._UgbDefaultSettings = new UltraGroupBox();
            this._CmdAcceptDefaultSettings = new Button();
            this.comboBoxPrintingConfigPrototyps = new ComboBox();
            this.labelPrintingConfigPrototype = new Label();
            ((ISupportInitialize)(this._UgbAdditionalData)).BeginInit();
            this._UgbAdditionalData.SuspendLayout();
            ((ISupportInitialize)(this._UgbPageOptions)).BeginInit();
            this._UgbPageOptions.SuspendLayout();
            ((ISupportInitialize)(this.numericUpDownPrintingMarginDown)).BeginInit();
            ((ISupportInitialize)(this.numericUpDownPrintingMarginUp)).BeginInit();
            ((ISupportInitialize)(this.numericUpDownPrintingMarginRight)).BeginInit();
            ((ISupportInitialize)(this.numericUpDownPrintingMarginLeft)).BeginInit();
            ((ISupportInitialize)(this.numericUpDownPrintingUpCorner)).BeginInit();
            ((ISupportInitialize)(this.numericUpDownPrintingLeftCorner)).BeginInit();
            ((ISupportInitialize)(this._UgbPrinter)).BeginInit();
            this._UgbPrinter.SuspendLayout();
            ((ISupportInitialize)(this._UgbDefaultSettings)).BeginInit();
            this._UgbDefaultSettings.SuspendLayout();
            this.SuspendLayout();
            //
            // _UgbAdditionalData
            //
            this._UgbAdditionalData.Controls.Add(this.checkBoxPrintingBackground);
            this._UgbAdditionalData.Controls.Add(this.checkBoxPrintingDate);
            this._UgbAdditionalData.Controls.Add(this.checkBoxPrintingStamp);
            resources.ApplyResources(this._UgbAdditionalData, "_UgbAdditionalData");
            this._UgbAdditionalData.Name = "_UgbAdditionalData";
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
            // _UgbPageOptions
            //
            this._UgbPageOptions.Controls.Add(this.comboBoxPrintingPaperSize);
            this._UgbPageOptions.Controls.Add(this.labelPrintingPaperSize);
            this._UgbPageOptions.Controls.Add(this.numericUpDownPrintingMarginDown);
            this._UgbPageOptions.Controls.Add(this.numericUpDownPrintingMarginUp);
            this._UgbPageOptions.Controls.Add(this.numericUpDownPrintingMarginRight);
            this._UgbPageOptions.Controls.Add(this.numericUpDownPrintingMarginLeft);
            this._UgbPageOptions.Controls.Add(this.numericUpDownPrintingUpCorner);
            this._UgbPageOptions.Controls.Add(this.numericUpDownPrintingLeftCorner);
            this._UgbPageOptions.Controls.Add(this.labelPrintingMarginDown);
            this._UgbPageOptions.Controls.Add(this.labelPrintingMarginUp);
            this._UgbPageOptions.Controls.Add(this.labelPrintingMarginRight);
            this._UgbPageOptions.Controls.Add(this.labelPrintingMarginLeft);
            this._UgbPageOptions.Controls.Add(this.labelPrintingOrientation);
            this._UgbPageOptions.Controls.Add(this.radioButtonPrintingLandscape);
            this._UgbPageOptions.Controls.Add(this.radioButtonPrintingPortrait);
            this._UgbPageOptions.Controls.Add(this.labelPrintingUpCorner);
            this._UgbPageOptions.Controls.Add(this.labelPrintingLeftCorner);
            resources.ApplyResources(this._UgbPageOptions, "_UgbPageOptions");
            this._UgbPageOptions.Name = "_UgbPageOptions";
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
            // numericUpDownPrintingMarginDown
            //
            resources.ApplyResources(this.numericUpDownPrintingMarginDown, "numericUpDownPrintingMarginDown");
            this.numericUpDownPrintingMarginDown.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.numericUpDownPrintingMarginDown.Name = "numericUpDownPrintingMarginDown";
            //
            // numericUpDownPrintingMarginUp
            //
            resources.ApplyResources(this.numericUpDownPrintingMarginUp, "numericUpDownPrintingMarginUp");
            this.numericUpDownPrintingMarginUp.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.numericUpDownPrintingMarginUp.Name = "numericUpDownPrintingMarginUp";
            //
            // numericUpDownPrintingMarginRight
            //
            resources.ApplyResources(this.numericUpDownPrintingMarginRight, "numericUpDownPrintingMarginRight");
            this.numericUpDownPrintingMarginRight.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.numericUpDownPrintingMarginRight.Name = "numericUpDownPrintingMarginRight";
            //
            // numericUpDownPrintingMarginLeft
            //
            resources.ApplyResources(this.numericUpDownPrintingMarginLeft, "numericUpDownPrintingMarginLeft");
            this.numericUpDownPrintingMarginLeft.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.numericUpDownPrintingMarginLeft.Name = "numericUpDownPrintingMarginLeft";
            //
            // numericUpDownPrintingUpCorner
            //
            resources.ApplyResources(this.numericUpDownPrintingUpCorner, "numericUpDownPrintingUpCorner");
            this.numericUpDownPrintingUpCorner.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.numericUpDownPrintingUpCorner.Minimum = new decimal(new int[] { -2147483648, 0, 0, -2147483648 });
            this.numericUpDownPrintingUpCorner.Name = "numericUpDownPrintingUpCorner";
            //
            // numericUpDownPrintingLeftCorner
            //
            resources.ApplyResources(this.numericUpDownPrintingLeftCorner, "numericUpDownPrintingLeftCorner");
            this.numericUpDownPrintingLeftCorner.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.numericUpDownPrintingLeftCorner.Minimum = new decimal(new int[] { -2147483648, 0, 0, -2147483648 });
            this.numericUpDownPrintingLeftCorner.Name = "numericUpDownPrintingLeftCorner";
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
            //
            // radioButtonPrintingPortrait
            //
            this.radioButtonPrintingPortrait.Checked = true;
            resources.ApplyResources(this.radioButtonPrintingPortrait, "radioButtonPrintingPortrait");
            this.radioButtonPrintingPortrait.Name = "radioButtonPrintingPortrait";
            this.radioButtonPrintingPortrait.TabStop = true;
            this.radioButtonPrintingPortrait.UseVisualStyleBackColor = true;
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
            // _UgbPrinter
            //
            this._UgbPrinter.Controls.Add(this.comboBoxPrintingSources);
            this._UgbPrinter.Controls.Add(this.labelPrintingPrinterSource);
            this._UgbPrinter.Controls.Add(this._CmdPrintingPrinterConfig);
            this._UgbPrinter.Controls.Add(this.labelPrintingPrinterName);
            this._UgbPrinter.Controls.Add(this.comboBoxPrintingPrinters);
            resources.ApplyResources(this._UgbPrinter, "_UgbPrinter");
            this._UgbPrinter.Name = "_UgbPrinter";
            //
            // comboBoxPrintingSources
            //
            this.comboBoxPrintingSources.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxPrintingSources.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxPrintingSources, "comboBoxPrintingSources");
            this.comboBoxPrintingSources.Name = "comboBoxPrintingSources";
            //
            // labelPrintingPrinterSource
            //
            resources.ApplyResources(this.labelPrintingPrinterSource, "labelPrintingPrinterSource");
            this.labelPrintingPrinterSource.Name = "labelPrintingPrinterSource";
            //
            // _CmdPrintingPrinterConfig
            //
            resources.ApplyResources(this._CmdPrintingPrinterConfig, "_CmdPrintingPrinterConfig");
            this._CmdPrintingPrinterConfig.Name = "_CmdPrintingPrinterConfig";
            this._CmdPrintingPrinterConfig.UseVisualStyleBackColor = true;
            this._CmdPrintingPrinterConfig.Click += new EventHandler(this._CmdPrintingPrinterConfig_Click);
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
            this.comboBoxPrintingPrinters.SelectedIndexChanged += new EventHandler(this.ComboBoxPrintingPrintersSelectedIndexChanged);
            //
            // _UgbDefaultSettings
            //
            this._UgbDefaultSettings.Controls.Add(this._CmdAcceptDefaultSettings);
            this._UgbDefaultSettings.Controls.Add(this.comboBoxPrintingConfigPrototyps);
            this._UgbDefaultSettings.Controls.Add(this.labelPrintingConfigPrototype);
            resources.ApplyResources(this._UgbDefaultSettings, "_UgbDefaultSettings");
            this._UgbDefaultSettings.Name = "_UgbDefaultSettings";
            //
            // _CmdAcceptDefaultSettings
            //
            resources.ApplyResources(this._CmdAcceptDefaultSettings, "_CmdAcceptDefaultSettings");
            this._CmdAcceptDefaultSettings.Name = "_CmdAcceptDefaultSettings";
            this._CmdAcceptDefaultSettings.UseVisualStyleBackColor = true;
            this._CmdAcceptDefaultSettings.Click += new EventHandler(this._CmdAcceptDefaultSettings_Click);
            //
            // comboBoxPrintingConfigPrototyps
            //
            this.comboBoxPrintingConfigPrototyps.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxPrintingConfigPrototyps.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxPrintingConfigPrototyps, "comboBoxPrintingConfigPrototyps");
            this.comboBoxPrintingConfigPrototyps.Name = "comboBoxPrintingConfigPrototyps";
            //
            // labelPrintingConfigPrototype
            //
            resources.ApplyResources(this.labelPrintingConfigPrototype, "labelPrintingConfigPrototype");
            this.labelPrintingConfigPrototype.Name = "labelPrintingConfigPrototype";
            //
            // PrinterSettingsControl
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this._UgbDefaultSettings);
            this.Controls.Add(this._UgbAdditionalData);
            this.Controls.Add(this._UgbPageOptions);
            this.Controls.Add(this._UgbPrinter);
            this.Name = "PrinterSettingsControl";
            ((ISupportInitialize)(this._UgbAdditionalData)).EndInit();
            this._UgbAdditionalData.ResumeLayout(false);
            ((ISupportInitialize)(this._UgbPageOptions)).EndInit();
            this._UgbPageOptions.ResumeLayout(false);
            ((ISupportInitialize)(this.numericUpDownPrintingMarginDown)).EndInit();
            ((ISupportInitialize)(this.numericUpDownPrintingMarginUp)).EndInit();
            ((ISupportInitialize)(this.numericUpDownPrintingMarginRight)).EndInit();
            ((ISupportInitialize)(this.numericUpDownPrintingMarginLeft)).EndInit();
            ((ISupportInitialize)(this.numericUpDownPrintingUpCorner)).EndInit();
            ((ISupportInitialize)(this.numericUpDownPrintingLeftCorner)).EndInit();
            ((ISupportInitialize)(this._UgbPrinter)).EndInit();
            this._UgbPrinter.ResumeLayout(false);
            ((ISupportInitialize)(this._UgbDefaultSettings)).EndInit();
            this._UgbDefaultSettings.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
