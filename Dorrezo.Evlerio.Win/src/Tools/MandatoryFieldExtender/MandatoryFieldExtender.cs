 using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using Dorrezo.Evlerio.Beo.Forms;

namespace Dorrezo.Evlerio.Win.Tools.MandatoryFieldExtender
{
    #region MandatoryFieldExtender

    /// <summary>
    /// Mandatory field extender
    /// </summary>
    [ProvideProperty("IsMandatoryField", typeof(Control))]
    [ProvideProperty("DescriptionControl", typeof(Control))]
    [ProvideProperty("Description", typeof(Control))]
    [ProvideProperty("ForceInput", typeof(Control))]
    [ProvideProperty("SortIndex", typeof(Control))]
    [ProvideProperty("AutoCheck", typeof(Control))]
    public class MandatoryFieldExtender : Component, IExtenderProvider
    {
        /// <summary>
        /// Per-control settings. The constructor makes every newly tracked control mandatory
        /// (ForceInput true), places it at sort position 0 and turns AutoCheck on.
        /// </summary>
        private class MandatoryFieldData
        {
            internal Control InputControl;
            internal Control DescriptionControl;
            internal string Description;
            internal bool ForceInput;
            internal int SortIndex;
            internal bool AutoCheck;

            internal MandatoryFieldData(Control inputControl)
            {
                if (inputControl == null)
                    throw new ArgumentNullException("inputControl");

                this.InputControl = inputControl;
                this.ForceInput = true;
                this.SortIndex = 0;
                this.AutoCheck = true;
            }
        }

        /// <summary>
        /// Keyed by the input control itself. A control counts as mandatory exactly when it is a
        /// key here, so adding or removing a key is what turns the flag on or off.
        /// </summary>
        private System.Collections.Generic.Dictionary<Control, MandatoryFieldData> _ExtendedControls;

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="container"></param>
        public MandatoryFieldExtender(System.ComponentModel.IContainer container)
            : this()
        {
            if (container != null)
            {
                container.Add(this);
            }
        }

        /// <summary>
        /// Maintenance costructor
        /// </summary>
        public MandatoryFieldExtender()
        {
            this._ExtendedControls = new System.Collections.Generic.Dictionary<Control, MandatoryFieldData>();
        }

        #endregion

        #region IsMandatory Field Control

        /// <summary>
        /// This method returns if the field is mandatory
        /// </summary>
        /// <param name="inputControl"></param>
        /// <returns></returns>
        [ExtenderProvidedProperty()]
        public bool GetIsMandatoryField(Control inputControl)
        {
            // This reports whether the control is tracked, not whether input is forced. A control
            // with ForceInput set to false still returns true here.
            return _ExtendedControls.ContainsKey(inputControl);
        }

        /// <summary>
        /// This method indicates this is a mandatory field and will add the control
        /// </summary>
        /// <param name="inputControl">The control to set this property for</param>
        /// <param name="addOrRemove">Set to true if the control should be a mandatory field or false if it should not</param>
        [ExtenderProvidedProperty()]
        public void SetIsMandatoryField(Control inputControl, bool addOrRemove)
        {
            #region Add
            // Add
            if (addOrRemove && !_ExtendedControls.ContainsKey(inputControl))
            {
                // The add branch only runs the first time, so setting the property to true again
                // does not wire the handlers a second time. The type checks that follow are not
                // exclusive. A CheckedListBox is also a ListBox, so it gets both sets of handlers.
                _ExtendedControls.Add(inputControl, new MandatoryFieldData(inputControl));

                #region Event Handlers
                // Handle changes to all concerned controls
                if (inputControl is TextBoxBase)
                {
                    ((TextBoxBase)inputControl).TextChanged += new System.EventHandler(TextBoxBase_TextChanged);
                }
                if (inputControl is ComboBox)
                {
                    ((ComboBox)inputControl).SelectedIndexChanged += new System.EventHandler(ComboBox_SelectedIndexChanged);
                }
                if (inputControl is UltraDateTimeEditor)
                {
                    ((UltraDateTimeEditor)(inputControl)).ValueChanged += new EventHandler(UltraDateTimeEditor_ValueChanged);
                }
                if (inputControl is UltraMaskedEdit)
                {
                    ((UltraMaskedEdit)inputControl).TextChanged += new EventHandler(UltraMaskedEdit_TextChanged);
                }
                if (inputControl is CheckedListBox)
                {
                    ((CheckedListBox)inputControl).SelectedIndexChanged += new System.EventHandler(this.CheckedListBox_SelectedIndexChanged);
                    ((CheckedListBox)inputControl).SelectedIndexChanged += new System.EventHandler(this.CheckedListBox_SelectedIndexChanged);
                    ((CheckedListBox)inputControl).KeyUp += new KeyEventHandler(CheckedListBox_KeyUp);
                }
                if (inputControl is ListBox)
                {
                    ((ListBox)inputControl).SelectedIndexChanged += new System.EventHandler(this.ListBox_SelectedIndexChanged);
                    ((ListBox)inputControl).SelectedIndexChanged += new System.EventHandler(this.ListBox_SelectedIndexChanged);
                }
                if (inputControl is UltraOptionSet)
                {
                    ((UltraOptionSet)inputControl).ValueChanged += new EventHandler(UltraOptionSet_ValueChanged);
                }
                if (inputControl is ListView)
                {
                    ((ListView)inputControl).SelectedIndexChanged += new EventHandler(ListView_SelectedIndexChanged);
                }
                if (inputControl is NumericUpDown)
                {
                    ((NumericUpDown)inputControl).ValueChanged += new EventHandler(NumericUpDown_ValueChanged);
                }
                #endregion
            }
            // This runs on every true assignment, including repeated ones, so the label colour is
            // refreshed against the current value even when the control was already tracked.
            if (addOrRemove)
            {
                this.CheckIsMandatoryFulfilled(inputControl);
            }
            #endregion
            #region Remove
            // Remove
            if (!addOrRemove && _ExtendedControls.ContainsKey(inputControl))
            {
                // The label colour is reset before the entry is dropped. Once the control is no
                // longer tracked, nothing else would clear a red label it had set.
                if (this._ExtendedControls[inputControl].DescriptionControl != null)
                {
                    this._ExtendedControls[inputControl].DescriptionControl.ForeColor = SystemColors.ControlText;
                }
                // Unsubscribing builds new delegates over the same target and method. Delegate
                // equality makes these match the ones added above, so each removal takes off one
                // subscription.
                _ExtendedControls.Remove(inputControl);

                #region Event handlers
                // Remove handling all concerned controls when changed
                if (inputControl is TextBoxBase)
                {
                    ((TextBoxBase)inputControl).TextChanged -= new System.EventHandler(TextBoxBase_TextChanged);
                }
                if (inputControl is ComboBox)
                {
                    ((ComboBox)inputControl).SelectedIndexChanged -= new System.EventHandler(this.ComboBox_SelectedIndexChanged);
                }
                if (inputControl is UltraDateTimeEditor)
                {
                    ((UltraDateTimeEditor)(inputControl)).ValueChanged -= new EventHandler(UltraDateTimeEditor_ValueChanged);
                }
                if (inputControl is UltraMaskedEdit)
                {
                    ((UltraMaskedEdit)inputControl).TextChanged -= new EventHandler(UltraMaskedEdit_TextChanged);
                }
                if (inputControl is CheckedListBox)
                {
                    ((CheckedListBox)inputControl).SelectedIndexChanged -= new System.EventHandler(this.CheckedListBox_SelectedIndexChanged);
                    ((CheckedListBox)inputControl).SelectedIndexChanged -= new System.EventHandler(this.CheckedListBox_SelectedIndexChanged);
                    ((CheckedListBox)inputControl).KeyUp -= new KeyEventHandler(CheckedListBox_KeyUp);
                }
                if (inputControl is ListBox)
                {
                    ((ListBox)inputControl).SelectedIndexChanged -= new System.EventHandler(this.ListBox_SelectedIndexChanged);
                    ((ListBox)inputControl).SelectedIndexChanged -= new System.EventHandler(this.ListBox_SelectedIndexChanged);
                }
                if (inputControl is UltraOptionSet)
                {
                    ((UltraOptionSet)inputControl).ValueChanged -= new EventHandler(UltraOptionSet_ValueChanged);
                }
                if (inputControl is ListView)
                {
                    ((ListView)inputControl).SelectedIndexChanged -= new EventHandler(ListView_SelectedIndexChanged);
                }
                if (inputControl is NumericUpDown)
                {
                    ((NumericUpDown)inputControl).ValueChanged -= new EventHandler(NumericUpDown_ValueChanged);
                }
                #endregion
            }
            #endregion
        }

        /// <summary>
        /// DateTime changed event handler
        /// </summary>
        /// <param name="sender">sending object, it needs to nbe a control</param>
        /// <param name="e">the handled event</param>
        private void UltraDateTimeEditor_ValueChanged(object sender, EventArgs e)
        {
            if (!(sender is Control))
                return;

            this.CheckIsMandatoryFulfilled((Control)sender);
        }

        /// <summary>
        /// Combo box updated event handler
        /// </summary>
        /// <param name="sender">sending object, it needs to nbe a control</param>
        /// <param name="e">the handled event</param>
        private void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!(sender is Control))
                return;

            this.CheckIsMandatoryFulfilled((Control)sender);
        }

        /// <summary>
        /// Shared Text changed event handler
        /// </summary>
        /// <param name="sender">sending object, it needs to nbe a control</param>
        /// <param name="e">the handled event</param>
        private void Shared_TextChanged(object sender, EventArgs e)
        {
            // Only the handlers routed through here honour AutoCheck. The combo box, date editor,
            // option set, list view, numeric and key-up handlers always recheck.
            if (!(sender is Control) || !GetAutoCheck(sender as Control))
                return;

            this.CheckIsMandatoryFulfilled((Control)sender);
        }

        /// <summary>
        /// Text box based text changed event handler
        /// </summary>
        /// <param name="sender">sending object, it needs to nbe a control</param>
        /// <param name="e">the handled event</param>
        private void TextBoxBase_TextChanged(object sender, EventArgs e)
        {
            this.Shared_TextChanged(sender, e);
        }

        /// <summary>
        /// Masked edit text changed event handler
        /// </summary>
        /// <param name="sender">sending object, it needs to nbe a control</param>
        /// <param name="e">the handled event</param>
        private void UltraMaskedEdit_TextChanged(object sender, EventArgs e)
        {
            this.Shared_TextChanged(sender, e);
        }

        /// <summary>
        /// Checked list box index chanaged event handler
        /// </summary>
        /// <param name="sender">sending object, it needs to nbe a control</param>
        /// <param name="e">the handled event</param>
        private void CheckedListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.Shared_TextChanged(sender, e);
        }

        /// <summary>
        /// List box index changed event handler
        /// </summary>
        /// <param name="sender">sending object, it needs to nbe a control</param>
        /// <param name="e">the handled event</param>
        private void ListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.Shared_TextChanged(sender, e);
        }

        /// <summary>
        /// CheckedListBox on key up event handler
        /// </summary>
        /// <param name="sender">sending object, it needs to nbe a control</param>
        /// <param name="e">the handled event</param>
        private void CheckedListBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (!(sender is Control))
                return;

            this.CheckIsMandatoryFulfilled((Control)sender);
        }

        /// <summary>
        /// Option set value changed event handler
        /// </summary>
        /// <param name="sender">sending object, it needs to nbe a control</param>
        /// <param name="e">the handled event</param>
        private void UltraOptionSet_ValueChanged(object sender, EventArgs e)
        {
            if (!(sender is Control))
                return;

            this.CheckIsMandatoryFulfilled((Control)sender);
        }

        /// <summary>
        /// List view index changed event handler
        /// </summary>
        /// <param name="sender">sending object, it needs to nbe a control</param>
        /// <param name="e">the handled event</param>
        private void ListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!(sender is Control))
                return;

            this.CheckIsMandatoryFulfilled((Control)sender);
        }

        /// <summary>
        /// Numeric up down value changed event handler
        /// </summary>
        /// <param name="sender">sending object, it needs to nbe a control</param>
        /// <param name="e">the handled event</param>
        private void NumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (!(sender is Control))
                return;

            this.CheckIsMandatoryFulfilled((Control)sender);
        }

        #endregion

        #region Description Control

        /// <summary>
        /// this is the control that will show the description
        /// </summary>
        [ExtenderProvidedProperty()]
        public Control GetDescriptionControl(Control inputControl)
        {
            return _ExtendedControls.ContainsKey(inputControl) && _ExtendedControls[inputControl] != null
                       ? _ExtendedControls[inputControl].DescriptionControl
                       : null;
        }

        /// <summary>
        /// Sets the control that should get the description of the error message
        /// </summary>
        /// <param name="inputControl">input control that needs validation</param>
        /// <param name="descriptionControl">the control that should change colour upon empty input control</param>
        [ExtenderProvidedProperty()]
        public void SetDescriptionControl(Control inputControl, Control descriptionControl)
        {
            // A null description control is ignored rather than cleared. Once a label is assigned,
            // this setter cannot unset it.
            if (descriptionControl == null)
                return;

            // Setting any of these properties also registers the control as mandatory. The
            // designer therefore needs no particular order among the extender properties.
            if (!GetIsMandatoryField(inputControl))
            {
                SetIsMandatoryField(inputControl, true);
            }
            _ExtendedControls[inputControl].DescriptionControl = descriptionControl;
            this.CheckIsMandatoryFulfilled(inputControl);
        }

        #endregion

        #region Description

        /// <summary>
        /// Get description for error message.
        /// If no description there, maybe generated from DescriptionControl
        /// </summary>
        /// <param name="inputControl">input control that needs validation</param>
        /// <returns>string description for error message</returns>
        [ExtenderProvidedProperty()]
        [Localizable(true), DefaultValue("")]
        public string GetDescription(Control inputControl)
        {
            if (!_ExtendedControls.ContainsKey(inputControl) || _ExtendedControls[inputControl] == null)
                return null;

            // An explicit Description takes priority. Otherwise the label text is cleaned before
            // use: underscores and ampersands are always removed, and other characters are removed
            // according to the class pattern. For example, a label "&Name:" becomes "Name". A
            // tracked control with neither source gives an empty string, and an untracked one
            // gives null.
            if (!String.IsNullOrEmpty(_ExtendedControls[inputControl].Description))
                return _ExtendedControls[inputControl].Description;
            else if (_ExtendedControls[inputControl].DescriptionControl != null)
                return Regex.Replace(_ExtendedControls[inputControl].DescriptionControl.Text, @"[^\w ()-]|[_]|[&]", string.Empty);
            else
                return string.Empty;
        }

        /// <summary>
        /// Description for the control to be used in error messages and such
        /// </summary>
        /// <param name="inputControl">input control that needs validation</param>
        /// <param name="description">description for error messages</param>
        [ExtenderProvidedProperty()]
        public void SetDescription(Control inputControl, string description)
        {
            // A null or empty description is ignored. A description that has been set can
            // therefore not be cleared through this setter, and the label-derived text is only
            // used while none was ever set.
            if (System.String.IsNullOrEmpty(description))
                return;

            if (!GetIsMandatoryField(inputControl))
            {
                SetIsMandatoryField(inputControl, true);
            }
            _ExtendedControls[inputControl].Description = description;
        }

        #endregion

        #region Force Input
        /// <summary>
        /// The current value of the ForceInput property
        /// </summary>
        [ExtenderProvidedProperty()]
        public bool GetForceInput(Control inputControl)
        {
            return _ExtendedControls.ContainsKey(inputControl) && _ExtendedControls[inputControl] != null
                       ? _ExtendedControls[inputControl].ForceInput
                       : false;
        }

        /// <summary>
        /// This method sets the ForceInput attribute and thereby declares wether the field 
        /// is mandatory or not
        /// </summary>
        /// <param name="inputControl"></param>
        /// <param name="forceInput"></param>
        [ExtenderProvidedProperty()]
        public void SetForceInput(Control inputControl, bool forceInput)
        {
            if (!GetIsMandatoryField(inputControl))
            {
                SetIsMandatoryField(inputControl, true);
            }
            _ExtendedControls[inputControl].ForceInput = forceInput;
            this.CheckIsMandatoryFulfilled(inputControl);
        }

        #endregion

        #region Sorting

        /// <summary>
        /// Gets sort placement for forced input order
        /// </summary>
        /// <param name="inputControl"></param>
        /// <returns></returns>
        [ExtenderProvidedProperty()]
        public int GetSortIndex(Control inputControl)
        {
            // -1 means the control is not tracked, and the setter treats -1 as "leave unchanged".
            // As a result, copying from an extender that does not track the control, with offset
            // 0, does not register it through this path.
            return _ExtendedControls.ContainsKey(inputControl) && _ExtendedControls[inputControl] != null
                       ? _ExtendedControls[inputControl].SortIndex
                       : -1;
        }

        /// <summary>
        /// Sets sorting number for appearance in error message lists
        /// </summary>
        /// <param name="inputControl"></param>
        /// <param name="sortindex"></param>
        [ExtenderProvidedProperty()]
        public void SetSortIndex(Control inputControl, int sortindex)
        {
            if(sortindex == -1)
                return;

            if (!GetIsMandatoryField(inputControl))
            {
                SetIsMandatoryField(inputControl, true);
            }
            _ExtendedControls[inputControl].SortIndex = sortindex;
            this.CheckIsMandatoryFulfilled(inputControl);
        }
        #endregion

        #region AutoCheck

        /// <summary>
        /// Get the autocheck property for the control
        /// </summary>
        /// <param name="inputControl"></param>
        /// <returns>true if checking the box after text changed events</returns>
        [ExtenderProvidedProperty(), DefaultValue(true)]
        public bool GetAutoCheck(Control inputControl)
        {
            return _ExtendedControls.ContainsKey(inputControl) && _ExtendedControls[inputControl] != null
                       ? _ExtendedControls[inputControl].AutoCheck
                       : true;
        }

        /// <summary>
        /// Set the autocheck property for the control
        /// </summary>
        /// <param name="inputControl"></param>
        /// <param name="autoCheck">True if autochecking the box after text changed events, false otherwise</param>
        [ExtenderProvidedProperty(), DefaultValue(true)]
        public void SetAutoCheck(Control inputControl, bool autoCheck)
        {
            // Like the other setters, a control first seen here is registered as mandatory, so
            // its changes are watched.
            if (!GetIsMandatoryField(inputControl))
                SetIsMandatoryField(inputControl, true);
            _ExtendedControls[inputControl].AutoCheck = autoCheck;
        }

        #endregion

        #region Other Methods

        /// <summary>
        /// This method is used to check the mandatory fields
        /// </summary>
        /// <param name="inputControl"></param>
        /// <returns></returns>
        private bool CheckIsMandatoryFulfilled(Control inputControl)
        {
            #region Checks

            if (inputControl == null)
            {
                throw new ArgumentNullException("inputControl");
            }
            // Throws for any control type this extender cannot evaluate. This guards the private
            // check, which is also reached from the public setters.
            if (!CanExtend(inputControl))
            {
                throw new ArgumentOutOfRangeException("inputControl");
            }

            #endregion

            var fulfilled = false;

            #region TextBoxes

            if (inputControl is TextBoxBase)
            {
                // Spaces and underscores are trimmed, and then spaces and commas, so input made
                // only of those characters counts as empty. For example, "_ _," is empty but "a_"
                // is filled.
                fulfilled = !String.IsNullOrEmpty(((TextBoxBase)inputControl).Text.Trim(' ','_').Trim(' ', ','));
            }
            if (inputControl is UltraMaskedEdit)
            {
                fulfilled = !String.IsNullOrEmpty(((UltraMaskedEdit) inputControl).Text.Trim(' ', '_').Trim(' ', ','));
            }

            #endregion
            #region ComboBox

            if (inputControl is ComboBox)
            {
                ComboBox box = inputControl as ComboBox;
                // A selected index alone is not enough. The displayed text must also be non-empty,
                // and a selected ComboBoxItem whose text is only spaces also counts as missing.
                fulfilled = (box.Items.Count > 0 && box.SelectedIndex > -1 && box.Text != string.Empty);
                if (fulfilled && box.SelectedItem != null && box.SelectedItem is ComboBoxItem &&
                    string.IsNullOrEmpty(((ComboBoxItem) box.SelectedItem).Text.Trim(' ')))
                {
                    fulfilled = false;
                }
            }

            #endregion
            #region UltraDateTimeEditor

            if (inputControl is UltraDateTimeEditor)
            {
                fulfilled = ((UltraDateTimeEditor)(inputControl)).Value != null;
            }

            #endregion
            #region CheckedListBox

            // A CheckedListBox is also a ListBox, so the ListBox branch below skips it and it is
            // judged here by checked items rather than by item count.
            if (inputControl is CheckedListBox)
            {
                CheckedListBox box = inputControl as CheckedListBox;
                fulfilled = false;
                if (box.CheckedItems.Count > 0)
                    fulfilled = true;
            }

            #endregion
            #region ListBox

            if (inputControl is ListBox && !(inputControl is CheckedListBox))
            {
                ListBox box = inputControl as ListBox;
                fulfilled = false;
                // A ListBox is judged by whether it holds any items, not by the current selection.
                if (box.Items.Count > 0)
                    fulfilled = true;
            }

            #endregion
            #region UltraOptionSet

            if (inputControl is UltraOptionSet)
            {
                UltraOptionSet box = inputControl as UltraOptionSet;
                fulfilled = false;
                if (box.CheckedItem != null)
                    fulfilled = true;
            }

            #endregion
            #region ListView

            if (inputControl is ListView)
            {
                ListView box = inputControl as ListView;
                fulfilled = false;
                if (box.Items.Count > 1 || (box.Items.Count == 1 && box.Items[0].Index >= 0))
                    fulfilled = true;
            }

            #endregion
            #region NumericUpDown

            if (inputControl is NumericUpDown)
            {
                NumericUpDown box = inputControl as NumericUpDown;
                fulfilled = false;
                // Only strictly positive values count, so 0 and negative values are reported as
                // missing.
                if (box.Value > 0)
                    fulfilled = true;
            }

            #endregion

            // Get description control
            Control description = GetDescriptionControl(inputControl);
            if (description != null)
            {
                // Update description control
                if (fulfilled || !GetForceInput(inputControl))
                {
                    description.ForeColor = SystemColors.ControlText;
                }
                else
                {
                    description.ForeColor = Color.Red;
                }
            }

            // Result
            return fulfilled;
        }

        /// <summary>
        /// This method returns a list of all controls that are still unfilled (sorted by sortIndex)
        /// </summary>
        /// <returns></returns>
        public System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<Control,string>> GetUnfilledControls()
        {
            System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<Control, string>> result =
                new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<Control, string>>();

            foreach (Control control in _ExtendedControls.Keys)
            {
                // Controls with ForceInput false are left out. Calling the check here also
                // refreshes every label's colour as a side effect.
                if (_ExtendedControls[control].ForceInput && !this.CheckIsMandatoryFulfilled(control))
                {
                    result.Add(new System.Collections.Generic.KeyValuePair<Control, string>(control, GetDescription(control)));
                }
            }
            
            // Sort by sortIndex SortValue
            result.Sort((k1, k2) => System.Collections.Generic.Comparer<int>.Default.Compare(GetSortIndex(k1.Key), GetSortIndex(k2.Key)));
            return result;
        }

        /// <summary>
        /// Validates all mandatory field controls in the form
        /// </summary>
        public void ValidateFields()
        {
            #region Find all fields that needs to be filled
            System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<Control, string>> list = this.GetUnfilledControls();
            #endregion
            #region Check if there are any fields that is unfilled
            if (list.Count > 0)
            {
                #region Build Message
                string sMessage = CreateDefaultErrorMessage(list);
                #endregion
                #region Focus first unfilled control and throw exception with default error message
                // The first entry after sorting is the lowest SortIndex, which is the field that
                // gets focus before the message is thrown.
                list[0].Key.Focus();
                throw new Exception(sMessage);
                #endregion
            }
            #endregion
        }

        /// <summary>
        /// Creates a default error message based on unfilled fields in all sorting order
        /// </summary>
        /// <returns></returns>
        public string CreateDefaultErrorMessage()
        {
            return this.CreateDefaultErrorMessage(GetUnfilledControls());
        }

        /// <summary>
        /// Creates Default error message based on 
        /// </summary>
        /// <param name="unfilledControls">list of controls to include in the error message</param>
        /// <returns></returns>
        public string CreateDefaultErrorMessage(System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<Control, string>> unfilledControls)
        {
            if (unfilledControls == null || unfilledControls.Count < 1)
            {
                return string.Empty;
            }
            // With one field, the singular resource is used. With more, the names are joined as
            // "'A', 'B' and 'C'": the second-to-last name is followed by the localized "and", and
            // the last has no trailing separator.
            if (unfilledControls.Count == 1)
            {
                return string.Format(SR.MandatoryFieldExtender_MissingValue, unfilledControls[0].Value);
            }

            System.Text.StringBuilder descriptions = new System.Text.StringBuilder();
            for (int i = 0; i < unfilledControls.Count; i++)
            {
                if (i == unfilledControls.Count - 2)
                {
                    descriptions.AppendFormat("'{0}' {1} ", unfilledControls[i].Value, SR.MandatoryFieldExtender_And);
                }
                else if (i == unfilledControls.Count - 1)
                {
                    descriptions.Append(string.Format("'{0}'", unfilledControls[i].Value));
                }
                else
                {
                    descriptions.AppendFormat("'{0}', ", unfilledControls[i].Value);
                }
            }
            return string.Format(SR.MandatoryFieldExtender_MissingValues, descriptions.ToString());
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // Handlers are detached so the tracked controls no longer hold a reference to this
            // component. The extender's own data is then cleared.
            foreach (Control control in _ExtendedControls.Keys)
            {
                if (control is TextBoxBase)
                {
                    ((TextBoxBase)control).TextChanged -= new System.EventHandler(TextBoxBase_TextChanged);
                }
                if (control is ComboBox)
                {
                    ((ComboBox)control).SelectedIndexChanged -= new System.EventHandler(this.ComboBox_SelectedIndexChanged);
                }
                if (control is UltraDateTimeEditor)
                {
                    ((UltraDateTimeEditor)(control)).ValueChanged -= new EventHandler(UltraDateTimeEditor_ValueChanged);
                }
                if (control is UltraMaskedEdit)
                {
                    ((UltraMaskedEdit)control).TextChanged -= new EventHandler(UltraMaskedEdit_TextChanged);
                }
                if (control is CheckedListBox)
                {
                    ((CheckedListBox)control).SelectedIndexChanged -= new System.EventHandler(this.CheckedListBox_SelectedIndexChanged);
                    ((CheckedListBox)control).SelectedIndexChanged -= new System.EventHandler(this.CheckedListBox_SelectedIndexChanged);
                    ((CheckedListBox)control).KeyUp -= new KeyEventHandler(CheckedListBox_KeyUp);
                }
                if (control is ListBox)
                {
                    ((ListBox)control).SelectedIndexChanged -= new System.EventHandler(this.ListBox_SelectedIndexChanged);
                    ((ListBox)control).SelectedIndexChanged -= new System.EventHandler(this.ListBox_SelectedIndexChanged);
                }
                if (control is UltraOptionSet)
                {
                    ((UltraOptionSet)control).ValueChanged -= new EventHandler(UltraOptionSet_ValueChanged);
                }
                if (control is ListView)
                {
                    ((ListView)control).SelectedIndexChanged -= new EventHandler(ListView_SelectedIndexChanged);
                }
                if (control is NumericUpDown)
                {
                    ((NumericUpDown)control).ValueChanged -= new EventHandler(NumericUpDown_ValueChanged);
                }
            }
            _ExtendedControls.Clear();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Offers an easy way to add the same settings as another existing mandatory field on a new control
        /// </summary>
        public void CopyControlIfExists(Control extendedControl, MandatoryFieldExtender fromExtender, int sortIndexOffset)
        {
            if (!fromExtender.GetIsMandatoryField(extendedControl))
                return;

            // The control is registered first so that the setters below have an entry to write to.
            // The source's null description or label is skipped by those setters, and the sort
            // offset shifts the copied index. For example, 3 with an offset of 10 gives 13.
            this.SetIsMandatoryField(extendedControl, true);
            this.SetDescription(extendedControl, fromExtender.GetDescription(extendedControl));
            this.SetDescriptionControl(extendedControl, fromExtender.GetDescriptionControl(extendedControl));
            this.SetForceInput(extendedControl, fromExtender.GetForceInput(extendedControl));
            this.SetSortIndex(extendedControl, fromExtender.GetSortIndex(extendedControl)+sortIndexOffset);
        }

        /// <summary>
        /// This is the set of supported types. CheckIsMandatoryFulfilled throws for any control
        /// outside it.
        /// </summary>
        public bool CanExtend(object extendee)
        {
            if (extendee == null)
            {
                throw new ArgumentNullException("extendee");
            }

            return extendee is TextBoxBase || extendee is ComboBox || extendee is UltraDateTimeEditor
                || extendee is UltraMaskedEdit || extendee is CheckedListBox || extendee is ListBox
                || extendee is UltraOptionSet || extendee is ListView || extendee is NumericUpDown;
        }
    }
    #endregion
}
