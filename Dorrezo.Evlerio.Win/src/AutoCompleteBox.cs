/*
 * Wraps an Infragistics combo editor in a user control that suggests texts entered before and
 * keeps the control's Text and the editor's text in step. OnLoad reads a per-user list of strings,
 * stored as XML in a property container at a fixed path under AutoCompletionSourceKey, and binds
 * it to the editor. Save appends the current text and writes the list back. Both do nothing while
 * the key is empty. Text flows down through OnTextChanged and up through the editor's TextChanged
 * handler, and each stops when the two texts already match.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;

using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Security;

using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

namespace Dorrezo.Evlerio.Win
{
    public class AutoCompleteBox : UserControl 
    {
        private UltraComboEditor ultraComboEditor;
        private string _AutoCompletionSourceKey;
        private List<string> autoCompletionSource;
        private const string autoCompletionSourcePath = "//dbs/Autocompletion";

        [System.ComponentModel.Localizable(true)]
        public string AutoCompletionSourceKey
        {
            get { return _AutoCompletionSourceKey; }
            set { _AutoCompletionSourceKey = value; }
        }

        /// <summary>
        /// Re-declared only to carry these attributes, which make Text visible to the designer,
        /// serialized and bindable; both accessors just forward to the base.
        /// </summary>
        [System.ComponentModel.Bindable(true)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Always)]
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; }
        }

        public AutoCompleteBox()
        {
            ultraComboEditor = new UltraComboEditor();
            ultraComboEditor.Name = "ultraComboEditor";
            ultraComboEditor.Location = new System.Drawing.Point(0, 0);
            // Starts at the control's current width; the four-side anchor then keeps the editor
            // sized with the control.
            ultraComboEditor.Width = this.Width;
            ultraComboEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));

            ultraComboEditor.KeyPress += new KeyPressEventHandler(ultraComboEditor_KeyPress);
            ultraComboEditor.TextChanged += new EventHandler(ultraComboEditor_TextChanged);
            // Adding the editor to Controls below raises its ParentChanged, which pushes any Text
            // already set down to it.
            ultraComboEditor.ParentChanged += new EventHandler(ultraComboEditor_ParentChanged);

            this.Controls.Add(ultraComboEditor);
        }

        protected override void OnLoad(EventArgs e)
        {
            ultraComboEditor.DropDownButtonDisplayStyle = ButtonDisplayStyle.Always;

            if (String.IsNullOrEmpty(AutoCompletionSourceKey)) return;

            // Failures are only traced. The editor then has no list, and autoCompletionSource may
            // stay null, which Save handles by loading the list itself.
            try
            {
                IPropertyContainer pc = AppRuntime.PropertyService.GetPropertyContainer(World.Instance.CurrentUser.ID, AutoCompleteBox.autoCompletionSourcePath, false);

                string source = String.Empty;
                if (pc != null)
                {
                    source = pc.GetString(AutoCompletionSourceKey, String.Empty);
                }

                // A null result is replaced by an empty list, so the editor gets bound and Save
                // can append to it.
                autoCompletionSource = ContainerTools.DeserializeObjectFromXml<List<string>>(source);
                if (autoCompletionSource == null)
                {
                    autoCompletionSource = new List<string>();
                }

                ultraComboEditor.DataSource = autoCompletionSource;

                ultraComboEditor.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
                ultraComboEditor.SortStyle = ValueListSortStyle.Ascending;
            }
            catch (Exception ex) { Trace.WriteLine(ex.Message); }
        }

        public void Save()
        {
            if (String.IsNullOrEmpty(AutoCompletionSourceKey) || String.IsNullOrEmpty(ultraComboEditor.Text)) return;

            try
            {
                if (autoCompletionSource == null)
                {
                    IPropertyContainer stored = AppRuntime.PropertyService.GetPropertyContainer(World.Instance.CurrentUser.ID, AutoCompleteBox.autoCompletionSourcePath, false);
                    // Loads the stored list the same way OnLoad does, for when OnLoad never ran or
                    // failed before the list was set.
                    autoCompletionSource = ContainerTools.DeserializeObjectFromXml<List<string>>(stored != null ? stored.GetString(AutoCompletionSourceKey, String.Empty) : String.Empty) ?? new List<string>();
                }

                // Exact, case-sensitive match: with "Abc" stored, "abc" is added as a new entry,
                // while "Abc" writes nothing.
                if (autoCompletionSource.Contains(ultraComboEditor.Text)) return;

                autoCompletionSource.Add(ultraComboEditor.Text);

                // The whole list is serialized and stored again under the key, not only the new
                // entry.
                string serialized = ContainerTools.SerializeObjectToXml(autoCompletionSource);

                IPropertyContainer pc = AppRuntime.PropertyService.GetPropertyContainer(World.Instance.CurrentUser.ID, AutoCompleteBox.autoCompletionSourcePath, false);
                if (pc == null)
                {
                    pc = AppRuntime.PropertyService.CreateNewPropertyContainer(World.Instance.CurrentUser.ID, AutoCompleteBox.autoCompletionSourcePath);
                }

                pc.SetProperty(AutoCompletionSourceKey, serialized);

                AppRuntime.PropertyService.SaveProperties(pc);
            }
            catch (Exception ex) { Trace.WriteLine(ex.Message); }
        }

        private void ultraComboEditor_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);

            // Without this check the two handlers would keep copying the text back and forth.
            if (String.Compare(ultraComboEditor.Text, this.Text) == 0) return;

            ultraComboEditor.Text = this.Text;
        }

        /// <summary>
        /// Copies the editor's text up only once this control has a parent, so edits made before it
        /// is placed leave Text as it is.
        /// </summary>
        private void ultraComboEditor_TextChanged(object sender, EventArgs e)
        {
            // Compares against this control's text before copying the editor
            // text up.
            if (this.Parent == null || String.Compare(this.Text, ultraComboEditor.Text) == 0) return;

            this.Text = ultraComboEditor.Text;
        }

        private void ultraComboEditor_ParentChanged(object sender, EventArgs e)
        {
            this.OnTextChanged(e);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // AutoCompleteBox
            // 
            this.Name = "AutoCompleteBox";
            this.ResumeLayout(false);

        }
    }
}
