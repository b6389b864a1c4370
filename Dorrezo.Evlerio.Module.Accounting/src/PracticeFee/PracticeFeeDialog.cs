/*
 * Hosts one practice-fee record in a dialog that switches between two views through a pair of
 * radio buttons. One view is an edit control for the selected record; the other is an overview
 * control with a billing-type combo box and a print button. A presenter receives this dialog as
 * its view and drives the combo box and radio state through the view properties. Closing with OK
 * is allowed only when the edit control saves successfully.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Beo.Accounting.PracticeFeeManagement;
using Dorrezo.Evlerio.Client.Dialogs;
namespace Dorrezo.Evlerio.Module.Accounting.PracticeFee
{
    using PracticeFee = Dorrezo.Evlerio.Beo.Accounting.PracticeFeeManagement.PracticeFee;
    public class PracticeFeeDialog : DialogBase, IPracticeFeeView
    {

        #region private fields

        private IContainer components = null;
        private PracticeFeePresenter _Presenter;
        private IPracticeFeeServiceFacade _ServiceFacade;
        private RadioButton _RadioButtonPracticeFeeOverLook;
        private RadioButton _RadioButtonPracticeFeeEdit;
        private PracticeFeeEditControl2 _PracticeFeeEditControl;
        private PracticeFeeOverLookControl _PracticeFeeOverLookControl;
        private Label _LabelAbrechnungsArt;
        private ComboBox _ComboBoxAbrechnungsArt;
        private Button button1;
        private Button _ButtonPrintGesamtAnsicht;

        #endregion

        #region private methods
        /// <summary>
        /// Sets the label's Enabled state, not its Visible state.
        /// </summary>
        public bool LabelAbrechnungsArtVisible
        {
            set
            {
                _LabelAbrechnungsArt.Enabled = value;
            }
        }

        public bool AbrechnungsArtVisible
        {
            set
            {
                _ComboBoxAbrechnungsArt.Visible = value;
            }
        }
        public bool AbrechnungsArtEnabled
        {
            set
            {
                _ComboBoxAbrechnungsArt.Enabled = value;
            }
        }
        /// <summary>
        /// The getter copies the combo items into a new array, so changing that array does not
        /// change the combo box. The setter appends with AddRange and does not replace existing
        /// items.
        /// </summary>
        public object[] AbrechnungsArtItems
        {
            get
            {
                ComboBox.ObjectCollection items = _ComboBoxAbrechnungsArt.Items;
                object[] result = new object[items.Count];
                int c = 0;
                foreach (object item in items)
                {
                    result[c] = item;
                    ++c;
                }
                return result;
            }
            set
            {
                _ComboBoxAbrechnungsArt.Items.AddRange(value);
            }
        }
        public object AbrechnungsArtSelectedItem
        {
            get
            {
                return _ComboBoxAbrechnungsArt.SelectedItem;
            }
            set
            {
                _ComboBoxAbrechnungsArt.SelectedItem = value;
            }
        }
        #endregion

        #region constructor
        public PracticeFeeDialog(PracticeFee practiceFee, IPracticeFeeServiceFacade serviceFacade)
            : this(practiceFee, serviceFacade, false)
        {
        }

        public PracticeFeeDialog(PracticeFee practiceFee
            , IPracticeFeeServiceFacade serviceFacade, bool isNewSchein)
        {
            // Runs first, so the controls behind the view properties exist before the presenter
            // and both child controls are initialized.
            InitializeComponent();
            _Presenter = new PracticeFeePresenter(this);
            _ServiceFacade = serviceFacade;
            _Presenter.Initialize(practiceFee, serviceFacade);
            _PracticeFeeEditControl.Initialize(practiceFee, serviceFacade, isNewSchein);
            _PracticeFeeOverLookControl.Initialize(practiceFee, serviceFacade);
     
        }
        #endregion

        #region public methods
        public bool PracticeFeeEditControlIsEnabled
        {
            set
            {
                // Setting Checked here raises CheckedChanged when the value actually changes,
                // which switches the visible view.
                if (_RadioButtonPracticeFeeEdit != null)
                {
                    _RadioButtonPracticeFeeEdit.Checked = value;
                }
            }
        }

        public void RefreshAbrechnungsArt()
        {
            _ComboBoxAbrechnungsArt.Refresh();
        }

        public void LoadAbrechnungsArt(string abrechnungsArt)
        {
            // Clears the existing rows first, so loading a billing type replaces the overview rows
            // instead of adding to them.
            _PracticeFeeOverLookControl.ClearAllRows();
            _PracticeFeeOverLookControl.LoadAbrechnungsArt(abrechnungsArt);
        }
        #endregion

        #region event handler
        /// <summary>
        /// Only the edit radio button is wired to this handler. Checking the overview button
        /// unchecks the edit button in the same container and so also runs this handler. The
        /// presenter's answer decides which view is shown. The overview-only controls are shown and
        /// enabled exactly when the edit control is hidden.
        /// </summary>
        private void _RadioButtonPracticeFeeEditControl_CheckedChanged(object sender, EventArgs e)
        {
            bool enable = _Presenter.EnablePracticeFeeEditControl(_RadioButtonPracticeFeeEdit.Checked);
            _PracticeFeeEditControl.Visible = enable;
            _PracticeFeeOverLookControl.Visible = !enable;
            _LabelAbrechnungsArt.Visible = !enable;
            _ComboBoxAbrechnungsArt.Visible = !enable;
            _ButtonPrintGesamtAnsicht.Visible = !enable;
            _ButtonPrintGesamtAnsicht.Enabled = !enable;
            // The billing type is set again each time the overview becomes visible.
            if (!enable)
            {
                _Presenter.SetAbrechnungsArt();
            }
        }

        private void _ComboBoxAbrechnungsArt_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Passes the index, not the item, so the presenter must map it. The index is -1 when
            // nothing is selected.
            _Presenter.HandleAbrechnungsArtChanged(_ComboBoxAbrechnungsArt.SelectedIndex); 
        }
        private void _ButtonPrintGesamtAnsicht_Click(object sender, EventArgs e)
        {
            _PracticeFeeOverLookControl.PrintOverLook();
        }

        protected override void OnOkButtonClick(CancelEventArgs e)
        {
            // A failed save sets Cancel and keeps the dialog open with its input intact.
            if (_PracticeFeeEditControl.SavePracticeFee())
            {
                base.OnOkButtonClick(e);
            }
            else
            {
                e.Cancel = true;
            }
        }

        protected override void OnCancelButtonClick(EventArgs e)
        {
            base.OnCancelButtonClick(e);
            // Set after the base handler runs, so the dialog result is Cancel whatever the base
            // call did.
            DialogResult = DialogResult.Cancel;
        }


        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }
        #endregion

        #region helpers (cleanup code)

        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on an explicit dispose, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// initilizes all the components on the form.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PracticeFeeDialog));
            this._RadioButtonPracticeFeeOverLook = new RadioButton();
            this._RadioButtonPracticeFeeEdit = new RadioButton();
            this._PracticeFeeEditControl = new PracticeFeeEditControl2();
            this._PracticeFeeOverLookControl = new PracticeFeeOverLookControl();
            this._ComboBoxAbrechnungsArt = new ComboBox();
            this._LabelAbrechnungsArt = new Label();
            this.button1 = new Button();
            this._ButtonPrintGesamtAnsicht = new Button();
            this.ContentPanel.SuspendLayout();
            this.BtnPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _ContentPanel
            // 
            this.ContentPanel.Controls.Add(_LabelAbrechnungsArt);
            this.ContentPanel.Controls.Add(_ComboBoxAbrechnungsArt);
            this.ContentPanel.Controls.Add(_PracticeFeeEditControl);
            this.ContentPanel.Controls.Add(this._RadioButtonPracticeFeeOverLook);
            this.ContentPanel.Controls.Add(this._RadioButtonPracticeFeeEdit);
            this.ContentPanel.Controls.Add(_PracticeFeeOverLookControl);
            this.ContentPanel.Location = new Point(0, 0);
            this.ContentPanel.Size = new Size(594, 308);
            // 
            // _BtnPanel
            // 
            this.BtnPanel.Controls.Add(this._ButtonPrintGesamtAnsicht);
            this.BtnPanel.Size = new System.Drawing.Size(426, 36);
            // 
            // _RadioButtonPracticeFeeOverLook
            // 
            this._RadioButtonPracticeFeeOverLook.AutoSize = true;
            this._RadioButtonPracticeFeeOverLook.Location = new Point(143, 12);
            this._RadioButtonPracticeFeeOverLook.Name = "_RadioButtonPracticeFeeOverLook";
            this._RadioButtonPracticeFeeOverLook.Size = new Size(95, 17);
            this._RadioButtonPracticeFeeOverLook.TabIndex = 3;
            this._RadioButtonPracticeFeeOverLook.TabStop = true;
            this._RadioButtonPracticeFeeOverLook.Text = "Gesamtansicht";
            this._RadioButtonPracticeFeeOverLook.UseVisualStyleBackColor = true;
            // 
            // _RadioButtonPracticeFeeEdit
            // 
            this._RadioButtonPracticeFeeEdit.AutoSize = true;
            this._RadioButtonPracticeFeeEdit.Location = new Point(12, 12);
            this._RadioButtonPracticeFeeEdit.Name = "_RadioButtonPracticeFeeEdit";
            this._RadioButtonPracticeFeeEdit.Size = new Size(125, 17);
            this._RadioButtonPracticeFeeEdit.TabIndex = 2;
            this._RadioButtonPracticeFeeEdit.TabStop = true;
            this._RadioButtonPracticeFeeEdit.Text = "Ausgewählter Schein";
            this._RadioButtonPracticeFeeEdit.UseVisualStyleBackColor = true;
            this._RadioButtonPracticeFeeEdit.CheckedChanged += new EventHandler(this._RadioButtonPracticeFeeEditControl_CheckedChanged);
            // 
            // _PracticeFeeEditControl
            // 
            this._PracticeFeeEditControl.Location = new Point(0, 35);
            this._PracticeFeeEditControl.Name = "_PracticeFeeEditControl";
            this._PracticeFeeEditControl.Size = new Size(594, 270);
            this._PracticeFeeEditControl.TabIndex = 4;
            this._PracticeFeeEditControl.ZahlungsFormItems = new object[] {};
            // 
            //_PracticeFeeOverLookControl
            //
            this._PracticeFeeOverLookControl.Location = new Point(-3, 35);
            this._PracticeFeeOverLookControl.Name = "_PracticeFeeOverLookControl";
            this._PracticeFeeOverLookControl.Size = new Size(594, 270);
            this._PracticeFeeOverLookControl.TabIndex = 5;
            // 
            // _ComboBoxAbrechnungsArt
            // 
            _ComboBoxAbrechnungsArt.DropDownStyle = ComboBoxStyle.DropDownList;
            _ComboBoxAbrechnungsArt.FormattingEnabled = true;
            _ComboBoxAbrechnungsArt.Location = new Point(504, 11);
            _ComboBoxAbrechnungsArt.Name = "_ComboBoxAbrechnungsArt";
            _ComboBoxAbrechnungsArt.Size = new Size(77, 21);
            _ComboBoxAbrechnungsArt.TabIndex = 6;
            _ComboBoxAbrechnungsArt.SelectedIndexChanged += new EventHandler(_ComboBoxAbrechnungsArt_SelectedIndexChanged);
            // 
            // _LabelAbrechnungsArt
            // 
            _LabelAbrechnungsArt.AutoSize = true;
            _LabelAbrechnungsArt.Location = new Point(414, 14);
            _LabelAbrechnungsArt.Name = "_LabelAbrechnungsArt";
            _LabelAbrechnungsArt.Size = new Size(85, 13);
            _LabelAbrechnungsArt.TabIndex = 7;
            _LabelAbrechnungsArt.Text = "Abrechnungsart:";
            // 
            // button1
            // 
            this.button1.Location = new Point(12, 6);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            // 
            //_ButtonPrintGesamtAnsicht
            //
            this._ButtonPrintGesamtAnsicht.Location = new Point(12, 3);
            this._ButtonPrintGesamtAnsicht.Name = "_ButtonPrintGesamtAnsicht";
            this._ButtonPrintGesamtAnsicht.Size = new Size(99, 23);
            this._ButtonPrintGesamtAnsicht.TabIndex = 0;
            this._ButtonPrintGesamtAnsicht.Text = "Drucken";
            this._ButtonPrintGesamtAnsicht.UseVisualStyleBackColor = true;
            this._ButtonPrintGesamtAnsicht.Click += new EventHandler(_ButtonPrintGesamtAnsicht_Click);
             
            // 
            // PracticeFeeDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new Size(594, 343);
            this.Name = "PracticeFeeDialog";
            this.Text = "Praxisgebühr";
            this.ContentPanel.ResumeLayout(false);
            this.ContentPanel.PerformLayout();
            this.BtnPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
