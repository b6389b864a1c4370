/*
 * Provides a base yes/no form whose left button closes it with Yes and whose right button closes
 * it with No, with an icon painted at the top left and an optional check box for remembering the
 * choice. Subclasses override SaveDecision, which runs when the form closes and can keep it open
 * by returning false. They show the form through ShowModal, which makes GetModalOwner's control
 * the owner, by default the application's main window, and switches to the owner's thread when
 * needed. The check box hides itself while its text is empty, so a dialog without that option
 * shows no box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using FW = System.Windows.Forms;
using Dorrezo.Evlerio.Client;

namespace Dorrezo.Evlerio.Win
{
    public class DecisionDialog : FW.Form
    {
        #region public
        public DecisionDialog()
        {
            InitializeComponent();
            // Set after InitializeComponent; null turns the painted icon off.
            this.DecisionIcon = SystemIcons.Question;
        }

        public Icon DecisionIcon
        {
            get;
            set;
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool SaveDecisionValue
        {
            get { return this.checkBoxSaveDecision.Checked; }
            set { this.checkBoxSaveDecision.Checked = value; }
        }

        #endregion

        #region protected

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        protected virtual FW.Control GetModalOwner()
        {
            // Subclasses may return another owner, or null, which ShowModal treats as a dialog
            // without an owner.
            return AppRuntime.MainWindow;
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // SaveDecision is asked only when no earlier handler has cancelled; a false result
            // keeps the form open.
            if (!e.Cancel && !SaveDecision())
                e.Cancel = true;
            base.OnClosing(e);
        }

        protected override void OnPaint(FW.PaintEventArgs e)
        {
            base.OnPaint(e);
            if (this.DecisionIcon == null)
                return;
            // Drawn at the fixed form point (10, 25) after the base painting.
            e.Graphics.DrawIcon(DecisionIcon, 10, 25);
        }

        protected virtual bool SaveDecision()
        {
            // The default allows closing; overrides store the choice and return false to keep the
            // dialog open.
            return true;
        }


        protected FW.DialogResult ShowModal()
        {
            var owner = this.GetModalOwner();

            if (owner == null)
                return ShowDialog();

            // Windows Forms requires ShowDialog to run on the owner's thread, so Invoke runs it
            // there and passes the result back.
            if (owner.InvokeRequired)
                return (FW.DialogResult)owner.Invoke(new ShowDialogDelegate((owner2) =>
                {
                    return this.ShowDialog(owner2);
                }), owner);
            else
                return this.ShowDialog(owner);
        }

        #endregion

        #region inner

        #region class SaveDecisionCheckBox

        protected class SaveDecisionCheckBox : FW.CheckBox
        {
            /// <summary>
            /// When true, visibility follows the text alone.
            /// </summary>
            private bool _ControlVisibliltyByText;

            public SaveDecisionCheckBox()
            {
                this.ControlVisibliltyByText = true;
            }

            protected override void OnTextChanged(EventArgs e)
            {
                base.OnTextChanged(e);
                // Visibility is recalculated after a text change while the text decides it. The true
                // passed in is ignored while the text decides visibility.
                if (this.ControlVisibliltyByText)
                    this.SetVisibleCore(true);
            }

            protected override void SetVisibleCore(bool value)
            {
                // With ControlVisibliltyByText set, the box is visible exactly when its text is
                // non-empty, whatever value is asked for; Show() on an empty box leaves it hidden,
                // and setting text later shows it.
                var preValue = this.ControlVisibliltyByText ? !string.IsNullOrEmpty(this.Text) : value;
                base.SetVisibleCore(preValue);
            }

            [DefaultValue(true)]
            public bool ControlVisibliltyByText
            {
                get { return _ControlVisibliltyByText; }
                set
                {
                    if (_ControlVisibliltyByText == value)
                        return;
                    _ControlVisibliltyByText = value;
                    // Recalculates visibility on every switch; switching to false makes the box
                    // visible.
                    SetVisibleCore(true);
                }
            }
        }

        #endregion
        #endregion

        #region Dispose
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DecisionDialog));
            this.buttonLeft = new System.Windows.Forms.Button();
            this.buttonRight = new System.Windows.Forms.Button();
            this.labelDecision = new System.Windows.Forms.Label();
            this.checkBoxSaveDecision = new DecisionDialog.SaveDecisionCheckBox();
            this.SuspendLayout();
            // 
            // buttonLeft
            // 
            resources.ApplyResources(this.buttonLeft, "buttonLeft");
            this.buttonLeft.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.buttonLeft.Name = "buttonLeft";
            this.buttonLeft.UseVisualStyleBackColor = true;
            // 
            // buttonRight
            // 
            resources.ApplyResources(this.buttonRight, "buttonRight");
            this.buttonRight.DialogResult = System.Windows.Forms.DialogResult.No;
            this.buttonRight.Name = "buttonRight";
            this.buttonRight.UseVisualStyleBackColor = true;
            // 
            // labelDecision
            // 
            resources.ApplyResources(this.labelDecision, "labelDecision");
            this.labelDecision.BackColor = System.Drawing.SystemColors.Control;
            this.labelDecision.Name = "labelDecision";
            // 
            // checkBoxSaveDecision
            // 
            resources.ApplyResources(this.checkBoxSaveDecision, "checkBoxSaveDecision");
            this.checkBoxSaveDecision.ControlVisibliltyByText = true;
            this.checkBoxSaveDecision.Name = "checkBoxSaveDecision";
            this.checkBoxSaveDecision.UseVisualStyleBackColor = true;
            // 
            // DecisionDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.checkBoxSaveDecision);
            this.Controls.Add(this.labelDecision);
            this.Controls.Add(this.buttonRight);
            this.Controls.Add(this.buttonLeft);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DecisionDialog";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Protected so that subclasses can set the texts and results of these controls.
        /// </summary>
        protected System.Windows.Forms.Button buttonLeft;

        protected System.Windows.Forms.Button buttonRight;

        protected System.Windows.Forms.Label labelDecision;

        protected SaveDecisionCheckBox checkBoxSaveDecision;

        /// <summary>
        /// Lets ShowModal pass its lambda to Control.Invoke and get the dialog result back.
        /// </summary>
        private delegate FW.DialogResult ShowDialogDelegate(FW.IWin32Window owner);

    }

}
