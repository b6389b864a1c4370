/*
 * Dialog for picking a binding for a form element, with a category combo box, a list of bindings
 * and a description pane. It is the IBindingEditorView of a BindingEditorDialogPresenter, which
 * the element constructor creates and OnLoad notifies through OnViewReady. The list's selected
 * value, a binding's Name, is data-bound to the presenter's SelectedKey. Changing the category
 * asks the presenter to UpdateView.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;

using Infragistics.Win;
using Infragistics.Win.Misc;

using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Dialogs;

using Dorrezo.FormDesigner.Common;

#endregion



namespace Dorrezo.FormDesigner.FormElements.Binding.Design
{
    public class BindingEditorDialog : DialogBase, IBindingEditorView
    {
        /// <summary>
        /// Set only by the element constructor. LoadBindings, SelectedKey, OnLoad and Dispose all
        /// dereference it, so only that constructor yields a working dialog.
        /// </summary>
        private BindingEditorDialogPresenter _Presenter;
        private System.Windows.Forms.ListBox bindingList;
        private System.Windows.Forms.GroupBox descriptionBox;
        private Infragistics.Win.Misc.UltraLabel descriptionLabel;
        private System.Windows.Forms.Label lbCategory;
        private System.Windows.Forms.ComboBox cbCategories;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="BindingEditorDialog"/> class.
        /// </summary>
        public BindingEditorDialog()
        {
            InitializeComponent();
            if (!DesignMode)
            {
                bindingList.SelectedValueChanged += new EventHandler(OnSelectedBindingChanged);
                cbCategories.SelectedValueChanged += new EventHandler(OnSelectedCategoryChanged);
                // Every keystroke in the combo is marked handled, so a category can be chosen only
                // from the list, never typed.
                cbCategories.KeyPress += new KeyPressEventHandler(OnKeyPress);
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BindingEditorDialog"/> class.
        /// </summary>
        /// <param name="element">The element.</param>
        public BindingEditorDialog(IFormElement element)
            : this()
        {
            // Created after this() has hooked the control events, and receives both the view and
            // the element.
            _Presenter = new BindingEditorDialogPresenter(this, element);
        }

        /// <summary>
        /// Loads the bindings.
        /// </summary>
        /// <param name="bindings">The bindings.</param>
        public void LoadBindings(IEnumerable<IBinding> bindings)
        {
            Guard.ArgumentNotNull(bindings, "bindings");
            // Items are IBinding objects: ValueMember makes SelectedValue the binding's Name,
            // while the list shows DisplayName.
            bindingList.DataSource = bindings;
            bindingList.ValueMember = "Name";
            bindingList.DisplayMember = "DisplayName";
            // Each call adds another binding for SelectedValue, and WinForms rejects two bindings
            // to the same property. So UnloadBindings or UnloadAll must clear DataBindings before
            // bindings are loaded again.
            bindingList.DataBindings.Add("SelectedValue", _Presenter, "SelectedKey");
            // When the presenter has no key yet, the first entry is selected so a description
            // appears at once.
            if (string.IsNullOrEmpty(_Presenter.SelectedKey))
                bindingList.SelectedIndices.Add(0);
        }

        /// <summary>
        /// Loads the categories.
        /// </summary>
        /// <param name="categories">The categories.</param>
        public void LoadCategories(IList<string> categories)
        {
            Guard.ArgumentNotNull(categories, "categories");
            cbCategories.DataSource = categories;
        }

        /// <summary>
        /// Unloads all.
        /// </summary>
        public void UnloadAll()
        {
            cbCategories.DataBindings.Clear();
            bindingList.DataBindings.Clear();
            cbCategories.DataSource = null;
            bindingList.DataSource = null;
        }

        /// <summary>
        /// Unloads the bindings.
        /// </summary>
        public void UnloadBindings()
        {
            bindingList.DataBindings.Clear();
            bindingList.DataSource = null;
        }

        /// <summary>
        /// Gets the selected category.
        /// </summary>
        /// <value>The selected category.</value>
        public string SelectedCategory
        {
            get
            {
                // Null when nothing is selected or the selected value is not a string.
                return cbCategories.SelectedValue as string;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance has loaded bindings.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance has loaded bindings; otherwise, <c>false</c>.
        /// </value>
        public bool HasLoadedBindings
        {
            get
            {
                // Both unload methods null the DataSource, so this is true only between
                // LoadBindings and the next unload.
                return bindingList.DataSource != null;
            }
        }

        /// <summary>
        /// Gets the selected key.
        /// </summary>
        /// <value>The selected key.</value>
        public string SelectedKey
        {
            get
            {
                // Reads the presenter rather than the list, returning whatever the data binding
                // last pushed into SelectedKey.
                return _Presenter.SelectedKey;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // Sequence is Constructor > Handle Creation (non-visible) > InitLayout (do this once) > Layout > **OnLoad** > Visible (can fire multiple times)
            base.OnLoad(e);
            // The presenter starts filling the view only after the base has raised Load, which
            // happens once, unlike visibility changes.
            _Presenter.OnViewReady();
        }

        /// <summary>
        /// Releases unmanaged resources and performs other cleanup operations before the
        /// <see cref="T:System.ComponentModel.Component"></see> is reclaimed by garbage
        /// collection.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The presenter's lifetime ends with the dialog's.
                _Presenter.Dispose();
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region EventHandlers

        private void OnKeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void OnSelectedBindingChanged(object sender, EventArgs e)
        {
            IBinding binding = bindingList.SelectedItem as IBinding;
            // The description changes only when an IBinding is selected; if the selection is
            // cleared, the last description stays on screen.
            if (binding != null)
                descriptionLabel.Text = binding.Description;
        }

        private void OnSelectedCategoryChanged(object sender, EventArgs e)
        {
            // Selection changes raised while no category list is loaded, such as after UnloadAll,
            // are ignored. The presenter is asked to refresh only while categories are present.
            if (cbCategories.DataSource != null)
                _Presenter.UpdateView();
        }

        #endregion
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.bindingList = new System.Windows.Forms.ListBox();
            this.descriptionBox = new System.Windows.Forms.GroupBox();
            this.descriptionLabel = new Infragistics.Win.Misc.UltraLabel();
            this.lbCategory = new System.Windows.Forms.Label();
            this.cbCategories = new System.Windows.Forms.ComboBox();
            this.ContentPanel.SuspendLayout();
            this.descriptionBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.Controls.Add(this.lbCategory);
            this.ContentPanel.Controls.Add(this.cbCategories);
            this.ContentPanel.Controls.Add(this.descriptionBox);
            this.ContentPanel.Controls.Add(this.bindingList);
            this.ContentPanel.Size = new System.Drawing.Size(524, 256);
            // 
            // BtnPanel
            // 
            this.BtnPanel.Size = new System.Drawing.Size(380, 36);
            // 
            // bindingList
            // 
            this.bindingList.FormattingEnabled = true;
            this.bindingList.Location = new System.Drawing.Point(4, 31);
            this.bindingList.Name = "bindingList";
            this.bindingList.Size = new System.Drawing.Size(264, 212);
            this.bindingList.TabIndex = 0;
            // 
            // descriptionBox
            // 
            this.descriptionBox.Controls.Add(this.descriptionLabel);
            this.descriptionBox.Location = new System.Drawing.Point(274, 3);
            this.descriptionBox.Name = "descriptionBox";
            this.descriptionBox.Size = new System.Drawing.Size(247, 250);
            this.descriptionBox.TabIndex = 1;
            this.descriptionBox.TabStop = false;
            this.descriptionBox.Text = "Description";
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.Location = new System.Drawing.Point(7, 20);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Size = new System.Drawing.Size(234, 224);
            this.descriptionLabel.TabIndex = 0;
            // 
            // lbCategory
            // 
            this.lbCategory.AutoSize = true;
            this.lbCategory.Location = new System.Drawing.Point(3, 6);
            this.lbCategory.Name = "lbCategory";
            this.lbCategory.Size = new System.Drawing.Size(52, 13);
            this.lbCategory.TabIndex = 3;
            this.lbCategory.Text = "Category:";
            // 
            // cbCategories
            // 
            this.cbCategories.FormattingEnabled = true;
            this.cbCategories.Location = new System.Drawing.Point(58, 3);
            this.cbCategories.Name = "cbCategories";
            this.cbCategories.Size = new System.Drawing.Size(210, 21);
            this.cbCategories.TabIndex = 2;
            // 
            // BindingEditorDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(548, 310);
            this.Name = "BindingEditorDialog";
            this.Text = "Bindings";
            this.ContentPanel.ResumeLayout(false);
            this.ContentPanel.PerformLayout();
            this.descriptionBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
