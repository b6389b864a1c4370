/*
 * Edits a WoundDoc's dressing frequency and its further arrangements through WinForms data
 * bindings. The constructor checks both arguments, builds the child controls and then binds each
 * one to a property path on the document, using OnPropertyChanged so edits reach the document at
 * once. OnLoad and the change handlers make each free-text box writable only while its "Misc"
 * option is chosen. The handlers report a dirty document to the container only when the sender has
 * focus, so value changes raised while it is unfocused, such as those a binding pushes in, don't
 * mark the document dirty.
 */
using Dorrezo.Evlerio.Beo.WoundDocumentation;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Forms.WoundDocumentation.Properties;
using Dorrezo.Common;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Forms.WoundDocumentation
{
    internal class AdditionalInformationControl : UserControl
    {
        private WoundDoc _Documentation;

        /// <summary>
        /// Display text and enum value pairs used as the combo box data source; the array order is
        /// the order of the dropdown entries.
        /// </summary>
        private KeyValuePair<string, DressingFrequency>[] _DressingFrequencies =
            new KeyValuePair<string, DressingFrequency>[6]
                {
                    new KeyValuePair<string, DressingFrequency>(Resources.DressingFrequency_Empty, DressingFrequency.Empty),
                    new KeyValuePair<string, DressingFrequency>(
                        Resources.DressingFrequency_EverySecondDayByPatient,
                        DressingFrequency.EverySecondDayByPatient),
                    new KeyValuePair<string, DressingFrequency>(
                        Resources.DressingFrequency_DailyByDoctorOrPatient,
                        DressingFrequency.DailyByDoctorOrPatient),
                    new KeyValuePair<string, DressingFrequency>(
                        Resources.DressingFrequency_DailyByDoctorOrCarePersonal,
                        DressingFrequency.DailyByDoctorOrCarePersonal),
                    new KeyValuePair<string, DressingFrequency>(
                        Resources.DressingFrequency_DailyByDoctor,
                        DressingFrequency.DailyByDoctor),
                    new KeyValuePair<string, DressingFrequency>(
                        Resources.DressingFrequency_Misc,
                        DressingFrequency.Misc),
                };

        /// <summary>
        /// Receives SetDocumentDirty calls when the user edits a field.
        /// </summary>
        private WoundDocumentationControl _ContainerControl;

        #region Designer Fields

        private IContainer components;
        private GroupBox groupBox1;
        private CheckBox cbAddionalMisc;
        private CheckBox cbVakuumDrainage;
        private CheckBox cbLymphDrainage;
        private CheckBox cbKompression;
        private CheckBox cbStorage;
        private TextBox tbAdditionalMisc;
        private GroupBox groupBox2;
        private TextBox tbFrequencyMisc;
        private ComboBox lbFrequency;
        private Label label1;
        private ContextMenuStrip contextMenuStrip;

        #endregion

        #region Constructor

        public AdditionalInformationControl(WoundDoc doc, WoundDocumentationControl containerControl)
        {
            Guard.ArgumentNotNull(doc, "doc");
            Guard.ArgumentNotNull(containerControl, "containerControl");

            // Must run before CreateDataBindings, which uses the child controls created here.
            this.InitializeComponent();

            this._Documentation = doc;
            this.CreateDataBindings();

            this._ContainerControl = containerControl;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Create initial data bindings
        /// </summary>
        private void CreateDataBindings()
        {
            //data source for dressing frequency
            this.lbFrequency.DataSource = this._DressingFrequencies;
            // Value and Key are the KeyValuePair property names: the enum is the bound value and
            // the resource text is shown.
            this.lbFrequency.ValueMember = "Value";
            this.lbFrequency.DisplayMember = "Key";
            // The data source and members are set first, so SelectedValue can be matched to an
            // entry when the binding reads DressingFrequency.
            this.lbFrequency.DataBindings.Add("SelectedValue", this._Documentation, "DressingFrequency");
            // Index 0 is the binding just added, because a fresh control has no other bindings.
            this.lbFrequency.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            // The dotted path binds to the Storage property of the document's FurtherArrangements
            // object.
            this.cbStorage.DataBindings.Add("Checked", this._Documentation, "FurtherArrangements.Storage");
            this.cbStorage.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            
            this.cbLymphDrainage.DataBindings.Add("Checked", this._Documentation, "FurtherArrangements.LymphDrainage");
            this.cbLymphDrainage.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            this.cbVakuumDrainage.DataBindings.Add("Checked", this._Documentation, "FurtherArrangements.VacuumDrainage");
            this.cbVakuumDrainage.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            this.cbKompression.DataBindings.Add("Checked", this._Documentation, "FurtherArrangements.Compression");
            this.cbKompression.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            this.cbAddionalMisc.DataBindings.Add("Checked", this._Documentation, "FurtherArrangements.Misc");
            this.cbAddionalMisc.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            this.tbAdditionalMisc.DataBindings.Add("Text", this._Documentation, "FurtherArrangements.MiscText");
            this.tbAdditionalMisc.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            // The frequency text is a property of the document itself, not of FurtherArrangements.
            this.tbFrequencyMisc.DataBindings.Add("Text", this._Documentation, "DressingFrequencyMiscText");
            this.tbFrequencyMisc.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
        }

        protected override void OnLoad(EventArgs e)
        {
            // Sets the initial lock from the loaded data; for example, a document at DailyByDoctor
            // starts with tbFrequencyMisc read-only.
            ApplicationAppearance.SetTextBoxReadOnly(
                this.tbFrequencyMisc,
                this._Documentation.DressingFrequency != DressingFrequency.Misc);

            // This box stays editable only while the Misc arrangement is checked.
            ApplicationAppearance.SetTextBoxReadOnly(
                this.tbAdditionalMisc,
                !this._Documentation.FurtherArrangements.Misc);

            base.OnLoad(e);
        }
        #endregion        

        private void LbFrequency_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reads the frequency from the document rather than from the combo box, so the lock
            // follows the value stored in the document.
            var readOnly = this._Documentation.DressingFrequency != DressingFrequency.Misc;

            ApplicationAppearance.SetTextBoxReadOnly(this.tbFrequencyMisc, readOnly);

            var comboBox = sender as ComboBox;
            // The Focused check separates user selection from changes made by the binding or by
            // code.
            if (comboBox != null && comboBox.Focused)
            {
                this._ContainerControl.SetDocumentDirty();
            }
        }

        private void OnForbiddenKeyPress(object sender, KeyPressEventArgs e)
        {
            // Make the list read-only: every key press is blocked.
            e.Handled = true;
        }

        /// <summary>
        /// All five checkboxes share this handler, so the sender decides what happens.
        /// </summary>
        private void OnCheckedChanged(object sender, EventArgs e)
        {
            var checkbox = sender as CheckBox;
            // Only the Misc checkbox controls a text box; the other four only affect the dirty
            // state.
            if (checkbox == this.cbAddionalMisc)
            {
                // Uses the checkbox's own Checked value, so the lock changes even before the
                // document is read.
                ApplicationAppearance.SetTextBoxReadOnly(this.tbAdditionalMisc, !this.cbAddionalMisc.Checked);
            }

            if (checkbox != null && checkbox.Focused)
            {
                this._ContainerControl.SetDocumentDirty();
            }
        }

        /// <summary>
        /// Shared by both free-text boxes; a text change while the box lacks focus leaves the
        /// document clean.
        /// </summary>
        private void OnTextboxTextChanged(object sender, EventArgs e)
        {
            var textbox = sender as TextBox;
            if (textbox != null && textbox.Focused)
            {
                this._ContainerControl.SetDocumentDirty();
            }
        }

        #region Designer

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container owns the context menu strip created with it, so disposing
            // it frees that menu.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AdditionalInformationControl));
            this.groupBox1 = new GroupBox();
            this.tbAdditionalMisc = new TextBox();
            this.cbAddionalMisc = new CheckBox();
            this.cbVakuumDrainage = new CheckBox();
            this.cbLymphDrainage = new CheckBox();
            this.cbKompression = new CheckBox();
            this.cbStorage = new CheckBox();
            this.groupBox2 = new GroupBox();
            this.tbFrequencyMisc = new TextBox();
            this.lbFrequency = new ComboBox();
            this.label1 = new Label();
            this.contextMenuStrip = new ContextMenuStrip(this.components);
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();

            // groupBox1
            this.groupBox1.Controls.Add(this.tbAdditionalMisc);
            this.groupBox1.Controls.Add(this.cbAddionalMisc);
            this.groupBox1.Controls.Add(this.cbVakuumDrainage);
            this.groupBox1.Controls.Add(this.cbLymphDrainage);
            this.groupBox1.Controls.Add(this.cbKompression);
            this.groupBox1.Controls.Add(this.cbStorage);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;

            // tbAdditionalMisc
            resources.ApplyResources(this.tbAdditionalMisc, "tbAdditionalMisc");
            this.tbAdditionalMisc.Name = "tbAdditionalMisc";
            this.tbAdditionalMisc.TextChanged += this.OnTextboxTextChanged;

            // cbAddionalMisc
            resources.ApplyResources(this.cbAddionalMisc, "cbAddionalMisc");
            this.cbAddionalMisc.Name = "cbAddionalMisc";
            this.cbAddionalMisc.UseCompatibleTextRendering = true;
            this.cbAddionalMisc.UseVisualStyleBackColor = true;
            this.cbAddionalMisc.CheckedChanged += this.OnCheckedChanged;

            // cbVakuumDrainage
            resources.ApplyResources(this.cbVakuumDrainage, "cbVakuumDrainage");
            this.cbVakuumDrainage.Name = "cbVakuumDrainage";
            this.cbVakuumDrainage.UseCompatibleTextRendering = true;
            this.cbVakuumDrainage.UseVisualStyleBackColor = true;
            this.cbVakuumDrainage.CheckedChanged += this.OnCheckedChanged;

            // cbLymphDrainage
            resources.ApplyResources(this.cbLymphDrainage, "cbLymphDrainage");
            this.cbLymphDrainage.Name = "cbLymphDrainage";
            this.cbLymphDrainage.UseCompatibleTextRendering = true;
            this.cbLymphDrainage.UseVisualStyleBackColor = true;
            this.cbLymphDrainage.CheckedChanged += this.OnCheckedChanged;

            // cbKompression
            resources.ApplyResources(this.cbKompression, "cbKompression");
            this.cbKompression.Name = "cbKompression";
            this.cbKompression.UseCompatibleTextRendering = true;
            this.cbKompression.UseVisualStyleBackColor = true;
            this.cbKompression.CheckedChanged += this.OnCheckedChanged;

            // cbStorage
            resources.ApplyResources(this.cbStorage, "cbStorage");
            this.cbStorage.Name = "cbStorage";
            this.cbStorage.UseCompatibleTextRendering = true;
            this.cbStorage.UseVisualStyleBackColor = true;
            this.cbStorage.CheckedChanged += this.OnCheckedChanged;

            // groupBox2
            this.groupBox2.Controls.Add(this.tbFrequencyMisc);
            this.groupBox2.Controls.Add(this.lbFrequency);
            this.groupBox2.Controls.Add(this.label1);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;

            // tbFrequencyMisc
            resources.ApplyResources(this.tbFrequencyMisc, "tbFrequencyMisc");
            this.tbFrequencyMisc.Name = "tbFrequencyMisc";
            this.tbFrequencyMisc.TextChanged += this.OnTextboxTextChanged;

            // lbFrequency
            this.lbFrequency.FormattingEnabled = true;
            resources.ApplyResources(this.lbFrequency, "lbFrequency");
            this.lbFrequency.Name = "lbFrequency";
            this.lbFrequency.SelectedIndexChanged += this.LbFrequency_SelectedIndexChanged;
            this.lbFrequency.KeyPress += this.OnForbiddenKeyPress;

            // label1
            this.label1.AutoEllipsis = true;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.label1.UseCompatibleTextRendering = true;

            // contextMenuStrip
            this.contextMenuStrip.Name = "contextMenuStrip";
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");

            // AdditionalInformationControl
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "AdditionalInformationControl";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
