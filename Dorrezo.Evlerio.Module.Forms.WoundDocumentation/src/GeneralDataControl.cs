/*
 * Lets the user view and edit the general part of a wound documentation record: diagnosis and
 * underlying-condition checkboxes with free-text fields, a yes/no/unknown hospitalization choice,
 * and the stay's dates, reason and commentary. The constructor binds each control directly to a
 * WoundDoc. Text and checkbox bindings write back on every property change, while the three date
 * editors are written by hand in OnDTPValueChanged. OnLoad and the selection handlers lock or
 * unlock dependent fields from the model's current values. The change handlers mark the container
 * dirty only when the changed control has focus, or when a date editor is open or being edited, so
 * updates made by bindings do not count as edits.
 */
namespace Dorrezo.Evlerio.Module.Forms.WoundDocumentation
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Dorrezo.Evlerio.Beo.WoundDocumentation;
    using Dorrezo.Evlerio.Client.UI;
    using Dorrezo.Common;
    using Infragistics.Win.UltraWinEditors;
    using Properties;
    internal partial class GeneralDataControl : UserControl
    {
        /// <summary>
        /// Stay-related controls that LbDetension_SelectedIndexChanged locks or unlocks together;
        /// filled in the constructor once InitializeComponent has created them.
        /// </summary>
        Control[] _DetensionControls;


        /// <summary>
        /// Display text and value pairs for lbDetension. The combo box shows Key and binds Value to
        /// WoundDoc.Hospitalization, so the array order is also the list order.
        /// </summary>
        readonly KeyValuePair<string, Hospitalization>[] _HospitalDetensionItems = new KeyValuePair<string, Hospitalization>[]
        {
            new KeyValuePair<string, Hospitalization>(Resources.No, Hospitalization.False),
            new KeyValuePair<string, Hospitalization>(Resources.Yes, Hospitalization.True),
            new KeyValuePair<string, Hospitalization>(Resources.Unknown, Hospitalization.Unknown),
        };
        /// <summary>
        /// Choices for lbHospitalReason, bound the same Key/Value way to
        /// HospitalizationInformation.Reason; the Misc entry is the only one that can make
        /// tbHospitalReasonMisc editable.
        /// </summary>
        readonly KeyValuePair<string, ReasonForHospitalization>[] _ReasonForHospitalizationItems = new KeyValuePair<string, ReasonForHospitalization>[] 
        { 
                new KeyValuePair<string, ReasonForHospitalization>(Resources.GeneralDataControl_BecauseOfWounds, ReasonForHospitalization.BecauseOfWounds),
                new KeyValuePair<string, ReasonForHospitalization>(Resources.GeneralDataControl_BasicInjury, ReasonForHospitalization.BasicInjury),
                new KeyValuePair<string, ReasonForHospitalization>(Resources.GeneralDataControl_WoundRelated, ReasonForHospitalization.WoundRelated),
                new KeyValuePair<string, ReasonForHospitalization>(Resources.GeneralDataControl_Accident, ReasonForHospitalization.Accident),
                new KeyValuePair<string, ReasonForHospitalization>(Resources.GeneralDataControl_Miscellaneous, ReasonForHospitalization.Misc),
        };
        /// <summary>
        /// Previous hospitalization flag read by IsStayUnlocked; the stay fields unlock only when
        /// it is False or Unknown and the model's flag is True.
        /// </summary>
        Hospitalization _LastHospitalizationFlag;
        /// <summary>
        /// Record edited by this control; every binding and handler reads and writes it directly.
        /// </summary>
        WoundDoc _Documentation = null;
        /// <summary>
        /// Owner that is told through SetDocumentDirty when the user changes a value.
        /// </summary>
        WoundDocumentationControl _ContainerControl = null;

        public GeneralDataControl(WoundDoc doc, WoundDocumentationControl containerControl)
        {
            Guard.ArgumentNotNull(doc, "doc");
            Guard.ArgumentNotNull(containerControl, "containerControl");

            // Must run before the field assignments below, because _DetensionControls and the
            // bindings refer to the controls created here.
            InitializeComponent();

            // Assigned before CreateDataBindings, because the bindings, and any selection handler
            // that fires while they are set up, read the model.
            _Documentation = doc;
            _DetensionControls = new Control[] 
                {
                    this.dtpHospitalBegin,
                    this.dtpHospitalEnd,
                    this.lbHospitalReason,
                    this.tbHospitalReasonMisc,
                    this.tbHospitalCommentary
                };
            CreateDataBindings();
            _ContainerControl = containerControl;
        }

        /// <summary>
        /// Binds each control to a property path on the WoundDoc. The three date editors get
        /// DataSourceUpdateMode.Never, so their binding only pushes model values into the editor
        /// and never writes back. SetUpdateMode runs last and switches every other binding to
        /// OnPropertyChanged.
        /// </summary>
        void CreateDataBindings()
        {
            (dtpBeginOfDetension).DataBindings.Add("Value", _Documentation, "BeginOfDetension");
            (dtpBeginOfDetension).DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.Never;
            
            cbNeurogen.DataBindings.Add("Checked", _Documentation, "WoundDiagnosis.Neurogenetic");
            cbVenous.DataBindings.Add("Checked", _Documentation, "WoundDiagnosis.Venous");
            cbArterial.DataBindings.Add("Checked", _Documentation, "WoundDiagnosis.Arterial");
            cbInjuryPostOp.DataBindings.Add("Checked", _Documentation, "WoundDiagnosis.InjuryPostOp");
            cbWdMisc.DataBindings.Add("Checked", _Documentation, "WoundDiagnosis.Misc");
            tbWdMisc.DataBindings.Add("Text", _Documentation, "WoundDiagnosis.MiscText");

            cbDiabtis.DataBindings.Add("Checked", _Documentation, "BasicInjury.Diabetis");
            cbVenousInsuffency.DataBindings.Add("Checked", _Documentation, "BasicInjury.VenousInsuffency");
            cbArtherioseclerosis.DataBindings.Add("Checked", _Documentation, "BasicInjury.ArtherioSclerose");
            cbBiMisc.DataBindings.Add("Checked", _Documentation, "BasicInjury.Misc");
            tbBiMisc.DataBindings.Add("Text", _Documentation, "BasicInjury.MiscText");

            tbHospitalCommentary.DataBindings.Add("Text", _Documentation, "HospitalizationInformation.Commentary");
            tbHospitalReasonMisc.DataBindings.Add("Text", _Documentation, "HospitalizationInformation.ReasonMiscText");
            (dtpHospitalBegin).DataBindings.Add("Value", _Documentation, "HospitalizationInformation.Begin");
            (dtpHospitalBegin).DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.Never;
            (dtpHospitalEnd).DataBindings.Add("Value", _Documentation, "HospitalizationInformation.End");
            (dtpHospitalEnd).DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.Never;

            // DataSource, DisplayMember and ValueMember are set before the SelectedValue binding,
            // so the bound enum value can be matched against the Value of each pair.
            lbDetension.DataSource = _HospitalDetensionItems;
            lbDetension.DisplayMember = "Key";
            lbDetension.ValueMember = "Value";
            lbDetension.DataBindings.Add("SelectedValue", _Documentation, "Hospitalization");


            lbHospitalReason.DataSource = _ReasonForHospitalizationItems;
            lbHospitalReason.DisplayMember = "Key";
            lbHospitalReason.ValueMember = "Value";
            lbHospitalReason.DataBindings.Add("SelectedValue", _Documentation, "HospitalizationInformation.Reason");

            // Runs after all bindings exist and walks the whole control tree, so the checkboxes
            // and text boxes inside both group boxes are covered.
            SetUpdateMode(this);
        }

        /// <summary>
        /// Applies the read-only state of the loaded record before the control is shown. Each misc
        /// text box is editable only when its checkbox value is true. Both selection handlers are
        /// called with this as sender; because that sender is not a ComboBox, neither call marks
        /// the document dirty.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            ApplicationAppearance.SetTextBoxReadOnly(tbBiMisc, !_Documentation.BasicInjury.Misc);
            ApplicationAppearance.SetTextBoxReadOnly(tbWdMisc, !_Documentation.WoundDiagnosis.Misc);
            
            LbDetension_SelectedIndexChanged(this, EventArgs.Empty);
            LbHospitalReasonMisc_SelectedIndexChanged(this, EventArgs.Empty);

            base.OnLoad(e);
        }

        /// <summary>
        /// Attached to the KeyPress event of both combo boxes, so typed characters are discarded
        /// and values can only be picked from the list.
        /// </summary>
        void OnForbiddenKeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;    
        }

        /// <summary>
        /// Sets the control's own bindings first, then recurses into each child. Bindings already
        /// set to Never, which are those of the three date editors, keep that mode. Every other
        /// binding writes to the model as soon as the control property changes, instead of waiting
        /// for validation.
        /// </summary>
        void SetUpdateMode(Control control)
        {
            if (control.DataBindings.Count > 0)
            {
                foreach (Binding binding in control.DataBindings)
                {
                    if (binding.DataSourceUpdateMode != DataSourceUpdateMode.Never)
                    {
                        binding.DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
                    }
                }
            }

            foreach (Control subControl in control.Controls)
            {
                SetUpdateMode(subControl);
            }
        }

        /// <summary>
        /// Writes a date editor's value into the matching model property, because those bindings
        /// never update the source. A sender that is not one of the three editors skips the writes
        /// and only reaches the dirty check.
        /// </summary>
        void OnDTPValueChanged(object sender, EventArgs e)
        {
            UltraDateTimeEditor dtp = sender as UltraDateTimeEditor;
            if (dtp == null)
            {
                return;
            }

            // Bei einem Clear (Value = null) setzen wir den alten Wert
            // wieder, da ein Datum auf null im DB nicht zulässig ist
            if (dtp == this.dtpBeginOfDetension)
            {
                if (dtp.Value == null)
                {
                    dtp.Value = _Documentation.BeginOfDetension;
                }
                else
                {
                    // Value is non-null on this branch, so it is unboxed to DateTime for the
                    // model.
                    _Documentation.BeginOfDetension = (DateTime)dtp.Value;
                }
            }
            else if (dtp == this.dtpHospitalBegin)
            {
                if (dtp.Value == null)
                {
                    dtp.Value = _Documentation.HospitalizationInformation.Begin;
                }
                else
                {
                    _Documentation.HospitalizationInformation.Begin = (DateTime)dtp.Value;
                }
            }
            else if (dtp == this.dtpHospitalEnd)
            {
                if (dtp.Value == null)
                {
                    dtp.Value = _Documentation.HospitalizationInformation.End;
                }
                else
                {
                    _Documentation.HospitalizationInformation.End = (DateTime)dtp.Value;
                }
            }


            // Only user interaction, meaning an open dropdown or an active edit, marks the
            // document dirty; values set by the binding or by the restore above do not.
            if (dtp.DateTimeEditor.IsDroppedDown || dtp.DateTimeEditor.IsInEditMode)
            {
                _ContainerControl.SetDocumentDirty();
            }
        }

        /// <summary>
        /// Example: model True with previous flag False gives true, and model True with previous
        /// flag True gives false. Any model value other than True gives false.
        /// </summary>
        private bool IsStayUnlocked
        {
            get
            {
                return _Documentation.Hospitalization == Hospitalization.True
                    && (_LastHospitalizationFlag == Hospitalization.False || _LastHospitalizationFlag == Hospitalization.Unknown);
            }
        }

        /// <summary>
        /// The misc reason box is editable only when the stay is unlocked and the reason is Misc.
        /// </summary>
        private void SetHospitalReasonMiscReadOnly(bool stayUnlocked)
        {
            ApplicationAppearance.SetTextBoxReadOnly(tbHospitalReasonMisc, !stayUnlocked || _Documentation.HospitalizationInformation.Reason != ReasonForHospitalization.Misc);
        }

        /// <summary>
        /// Computes the lock state once, then applies it to each stay control through the
        /// ApplicationAppearance setter that matches its type: text box, combo box or date editor.
        /// </summary>
        private void LbDetension_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool state = IsStayUnlocked;

            foreach (var control in _DetensionControls)
            {
                // The misc reason box is unlocked here only when the stay is unlocked and the
                // reason is Misc; LbHospitalReasonMisc_SelectedIndexChanged applies the same rule.
                if (control != tbHospitalReasonMisc)
                {
                    TextBoxBase text = control as TextBoxBase;
                    if (text != null)
                    {
                        ApplicationAppearance.SetTextBoxReadOnly(text, !state);
                    }
                    else
                    {
                        ComboBox combo = control as ComboBox;
                        if (combo != null)
                        {
                            ApplicationAppearance.SetComboBoxReadOnly(combo, !state, true);
                        }
                        else
                        {
                            UltraDateTimeEditor dte = control as UltraDateTimeEditor;
                            if (dte != null)
                            {
                                ApplicationAppearance.SetDateTimeEditorReadOnly(dte, !state);
                            }
                        }
                    }

                }
                else
                {
                    SetHospitalReasonMiscReadOnly(state);
                }
            }

            // Only a focused combo box counts as a user change, so the calls made from OnLoad with
            // this as sender are skipped.
            ComboBox cb = sender as ComboBox;
            if (cb != null && cb.Focused)
            {
                _ContainerControl.SetDocumentDirty();
            }
        }

        void LbHospitalReasonMisc_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The text box is editable only when the stay fields are unlocked and the reason is
            // Misc; it reads the bound model, so the binding must already have written the selection.
            SetHospitalReasonMiscReadOnly(IsStayUnlocked);

            ComboBox cb = sender as ComboBox;
            if (cb != null && cb.Focused)
            {
                _ContainerControl.SetDocumentDirty();
            }
        }

        /// <summary>
        /// Shared by all nine checkboxes. Only cbWdMisc and cbBiMisc have a paired text box, which
        /// becomes editable exactly when the box is checked; the other checkboxes only reach the
        /// dirty check.
        /// </summary>
        void OnCheckBoxCheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = sender as CheckBox;
            if (checkBox == null)
            {
                return;
            }
            TextBox textBox = null;
            
            if (checkBox == this.cbWdMisc)
            {
                textBox = tbWdMisc;
            }
            else if (checkBox == this.cbBiMisc)
            {
                textBox = tbBiMisc;
            }

            if (textBox != null)
            {
                ApplicationAppearance.SetTextBoxReadOnly(textBox, !checkBox.Checked);
            }

            // Focus separates a user click from a change pushed in by the binding.
            if (checkBox.Focused)
            {
                _ContainerControl.SetDocumentDirty();
            }
        }

        /// <summary>
        /// Shared by the four text boxes; a text change counts as an edit only while that text box
        /// has focus.
        /// </summary>
        void OnTextBoxChanged(object sender, EventArgs e)
        {
            TextBox tb = sender as TextBox;
            if (tb != null && tb.Focused)
            {
                _ContainerControl.SetDocumentDirty();
            }
        }
    }
}
