/*
 * Shows a Yes/No question dialog about a pseudoziffer on a given Schein. The constructor looks up
 * the ziffer's short text through the Leistungsvergabe service and falls back to the caller's
 * kurztext. Ticking the checkbox writes a preference keyed by the pseudoziffer and disables the No
 * button. InitializeComponent must run first, through this(), because the constructor sets texts
 * on controls that exist only after it.
 */
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Ebm;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Client.Services.LeistungService;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Accounting.PracticeFee
{
    /// <summary>
    /// A dialog for alerting the user of a pseudoziffer and returning a boolean signifying if the ziffer should be added
    /// </summary>
    public class PseudozifferDialog : DialogBase
    {
        /// <summary>
        /// Key under which the checkbox handler stores its preference; it is set only by the
        /// parameterized constructor.
        /// </summary>
        private String _PseudoZiffer;
        /// <summary>
        /// Each dialog creates its own preferences object when it is constructed.
        /// </summary>
        private ModulPreferences _ModulPreferences = new ModulPreferences();
        #region Windows Form Designer generated code

        private System.Windows.Forms.Label _LabelPseudoziffer;
        private System.Windows.Forms.CheckBox _CheckBoxShowMessage;
        private System.Windows.Forms.PictureBox _PictureBoxQuestion;
        private System.Windows.Forms.Panel _PanelPicBox;
        private System.Windows.Forms.Panel _PanelPseudoZiffer;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        /// <summary>
        /// Initializes a new instance of the PseudozifferDialog class.
        /// </summary>
        public PseudozifferDialog()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the PseudozifferDialog class.
        /// </summary>
        /// <param name="pseudoziffer">The pseudoziffer.</param>
        /// <param name="kurztext">The kurztext used if none is found for the pseudoziffer.</param>
        /// <param name="schein">The schein.</param>
        public PseudozifferDialog(string pseudoziffer, string kurztext, Schein schein)
            : this()
        {

            ((Button)this.AcceptButton).Text = SR.LannetorButtonYes;
            ((Button)this.CancelButton).Text = SR.LannetorButtonNo;
            this.Text = SR.LannetorTitleQuestion;

            var svc = Client.Services.ServiceManager.GetService<ILeistungsvergabeService>();
            // The lookup takes an array, so the single pseudoziffer is wrapped in a one-element
            // array.
            List<SimpleZiffer> sziffern = svc.GetSimpleZiffern(this, new string[] { pseudoziffer });

            // The service text is used only when exactly one ziffer comes back and its Kurztext is
            // not empty; zero or several matches fall back to the kurztext argument.
            if (sziffern.Count == 1 && sziffern[0].Kurztext != string.Empty)
                _LabelPseudoziffer.Text = string.Format(SR.PseudozifferDialogAufnahmeMessagePseudoZiffer, pseudoziffer, sziffern[0].Kurztext, schein.ScheinType.GetDisplayText(), schein.ScheinId.ToString());
            else
                _LabelPseudoziffer.Text = string.Format(SR.PseudozifferDialogAufnahmeMessagePseudoZiffer, pseudoziffer, kurztext, schein.ScheinType.GetDisplayText(), schein.ScheinId.ToString());

            this._CheckBoxShowMessage.Text = SR.PseudozifferDialog_ShowMessageText;

            // Stored after the label is built, for use as the preference key.
            _PseudoZiffer = pseudoziffer;            
            _PictureBoxQuestion.Image = SystemIcons.Question.ToBitmap();
        }
               
        /// <summary>
        /// Sets the preferences
        /// </summary>
        private void _cbShowMessage_CheckedChanged(object sender, EventArgs e)
        {
            // Convert.ToInt16 turns true into 1 and false into 0, so a checked box stores "1" and
            // an unchecked one stores "0". While the box is checked, No cannot be pressed.
            _ModulPreferences.SetProperty(_PseudoZiffer, Convert.ToString(Convert.ToInt16(_CheckBoxShowMessage.Checked)));
            ((Button)CancelButton).Enabled = !_CheckBoxShowMessage.Checked;
        }

        #region Designer zone
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose; the base class is
            // disposed in both cases.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PseudozifferDialog));
            this._LabelPseudoziffer = new System.Windows.Forms.Label();
            this._CheckBoxShowMessage = new System.Windows.Forms.CheckBox();
            this._PictureBoxQuestion = new System.Windows.Forms.PictureBox();
            this._PanelPicBox = new System.Windows.Forms.Panel();
            this._PanelPseudoZiffer = new System.Windows.Forms.Panel();
            this.ContentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._PictureBoxQuestion)).BeginInit();
            this._PanelPicBox.SuspendLayout();
            this._PanelPseudoZiffer.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.Controls.Add(this._PanelPicBox);
            this.ContentPanel.Controls.Add(this._CheckBoxShowMessage);
            this.ContentPanel.Controls.Add(this._PanelPseudoZiffer);
            resources.ApplyResources(this.ContentPanel, "ContentPanel");
            // 
            // BtnPanel
            // 
            resources.ApplyResources(this.BtnPanel, "BtnPanel");
            // 
            // _LabelPseudoziffer
            // 
            resources.ApplyResources(this._LabelPseudoziffer, "_LabelPseudoziffer");
            this._LabelPseudoziffer.Name = "_LabelPseudoziffer";
            // 
            // _CheckBoxShowMessage
            // 
            resources.ApplyResources(this._CheckBoxShowMessage, "_CheckBoxShowMessage");
            this._CheckBoxShowMessage.Name = "_CheckBoxShowMessage";
            this._CheckBoxShowMessage.UseVisualStyleBackColor = true;
            this._CheckBoxShowMessage.CheckedChanged += new System.EventHandler(this._cbShowMessage_CheckedChanged);
            // 
            // _PictureBoxQuestion
            // 
            this._PictureBoxQuestion.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this._PictureBoxQuestion, "_PictureBoxQuestion");
            this._PictureBoxQuestion.Name = "_PictureBoxQuestion";
            this._PictureBoxQuestion.TabStop = false;
            // 
            // _PanelPicBox
            // 
            this._PanelPicBox.Controls.Add(this._PictureBoxQuestion);
            resources.ApplyResources(this._PanelPicBox, "_PanelPicBox");
            this._PanelPicBox.Name = "_PanelPicBox";
            // 
            // _PanelPseudoZiffer
            // 
            this._PanelPseudoZiffer.Controls.Add(this._LabelPseudoziffer);
            resources.ApplyResources(this._PanelPseudoZiffer, "_PanelPseudoZiffer");
            this._PanelPseudoZiffer.Name = "_PanelPseudoZiffer";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "PseudozifferDialog";
            this.ContentPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._PictureBoxQuestion)).EndInit();
            this._PanelPicBox.ResumeLayout(false);
            this._PanelPicBox.PerformLayout();
            this._PanelPseudoZiffer.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
