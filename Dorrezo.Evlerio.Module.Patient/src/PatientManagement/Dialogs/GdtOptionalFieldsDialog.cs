/*
 * Shows a dialog that lists missing non-mandatory fields and asks whether to fill them in. The
 * constructor sets both labels from resource strings and puts the given message into the
 * read-only, scrollable text box. Either button first calls SetDontShowMessageThisQuarter, then
 * sets DialogResult to Yes or No. Setting DialogResult closes the form when it was shown modally,
 * so the caller reads the user's choice from the ShowDialog result.
 */
using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Services.PropertyService.Common;

namespace Dorrezo.Evlerio.Module.Patient.PatientManagement.Dialogs
{
    public class GdtOptionalFieldsDialog : Form
    {
        #region Designercode
        private CheckBox _ckDontShowMessage;
        private Button _btYes;
        private Label _lbCaption;
        private Label _lbAddInfo;
        private Button _btNein;
        private TextBox _tbMessage;
        #endregion

        public GdtOptionalFieldsDialog(string missingFieldsMessage)
        {
            InitializeComponent();

            _lbCaption.Text = SR.GdtOptionalFieldsDialog_MissingNonMandatoryFields;
            _lbAddInfo.Text = SR.GdtOptionalFieldsDialog_QuestFillFields;

            _tbMessage.Text = missingFieldsMessage;
        }

        /// <summary>
        /// Writes only when the checkbox is ticked. Nothing is saved if no IUserManagementService
        /// is registered, because the null check skips the whole block.
        /// </summary>
        private void SetDontShowMessageThisQuarter()
        {
            if (_ckDontShowMessage.Checked)
            {
                IUserManagementService manager = ServiceManager.GetService<IUserManagementService>(); 
                if (manager != null)
                {
                    // The container is keyed by the current user's ID and a workstation path built
                    // from the same property name, so the value is stored per user and per
                    // workstation.
                    IPropertyContainer container = AppRuntime.PropertyService.GetPropertyContainer(
                            ((Party)Dorrezo.Evlerio.Security.World.Instance.CurrentUser).ID,
                            UncPathHelper.BuildDbsWorkstationUncPath("DontShowGdtOptionalFields"),
                            false);

                    // DateTime.ToString() uses the current culture's format, so any code reading
                    // this value must parse it with a compatible culture.
                    container.SetProperty("DontShowGdtOptionalFields", DateTime.Today.ToString());
                    AppRuntime.PropertyService.SaveProperties(container);
                }
            }
        }

        private void _btYes_Click(object sender, EventArgs e)
        {
            SetDontShowMessageThisQuarter();
            DialogResult = DialogResult.Yes;
        }
        private void _btNein_Click(object sender, EventArgs e)
        {
            
            SetDontShowMessageThisQuarter();
            DialogResult = DialogResult.No;
        }
        #region Designer Code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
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
            this._ckDontShowMessage = new System.Windows.Forms.CheckBox();
            this._btYes = new System.Windows.Forms.Button();
            this._lbCaption = new System.Windows.Forms.Label();
            this._lbAddInfo = new System.Windows.Forms.Label();
            this._btNein = new System.Windows.Forms.Button();
            this._tbMessage = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // _ckDontShowMessage
            // 
            this._ckDontShowMessage.AutoSize = true;
            this._ckDontShowMessage.Location = new System.Drawing.Point(72, 236);
            this._ckDontShowMessage.Name = "_ckDontShowMessage";
            this._ckDontShowMessage.Size = new System.Drawing.Size(246, 17);
            this._ckDontShowMessage.TabIndex = 1;
            this._ckDontShowMessage.Text = "Hinweis für dieses Quartal nicht mehr anzeigen";
            this._ckDontShowMessage.UseVisualStyleBackColor = true;
            // 
            // _btYes
            // 
            this._btYes.Location = new System.Drawing.Point(98, 271);
            this._btYes.Name = "_btYes";
            this._btYes.Size = new System.Drawing.Size(94, 23);
            this._btYes.TabIndex = 2;
            this._btYes.Text = "Nachtragen";
            this._btYes.UseVisualStyleBackColor = true;
            this._btYes.Click += new System.EventHandler(this._btYes_Click);
            // 
            // _lbCaption
            // 
            this._lbCaption.Location = new System.Drawing.Point(12, 9);
            this._lbCaption.Name = "_lbCaption";
            this._lbCaption.Size = new System.Drawing.Size(366, 31);
            this._lbCaption.TabIndex = 3;
            this._lbCaption.Text = "Caption";
            // 
            // _lbAddInfo
            // 
            this._lbAddInfo.Location = new System.Drawing.Point(12, 192);
            this._lbAddInfo.Name = "_lbAddInfo";
            this._lbAddInfo.Size = new System.Drawing.Size(366, 31);
            this._lbAddInfo.TabIndex = 4;
            this._lbAddInfo.Text = "Info";
            // 
            // _btNein
            // 
            this._btNein.Location = new System.Drawing.Point(198, 271);
            this._btNein.Name = "_btNein";
            this._btNein.Size = new System.Drawing.Size(94, 23);
            this._btNein.TabIndex = 5;
            this._btNein.Text = "Weiterarbeiten";
            this._btNein.UseVisualStyleBackColor = true;
            this._btNein.Click += new System.EventHandler(this._btNein_Click);
            // 
            // _tbMessage
            // 
            this._tbMessage.Location = new System.Drawing.Point(15, 51);
            this._tbMessage.Multiline = true;
            this._tbMessage.Name = "_tbMessage";
            this._tbMessage.ReadOnly = true;
            this._tbMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._tbMessage.Size = new System.Drawing.Size(363, 127);
            this._tbMessage.TabIndex = 6;
            // 
            // GdtOptionalFieldsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(390, 306);
            this.Controls.Add(this._tbMessage);
            this.Controls.Add(this._btNein);
            this.Controls.Add(this._lbAddInfo);
            this.Controls.Add(this._lbCaption);
            this.Controls.Add(this._btYes);
            this.Controls.Add(this._ckDontShowMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "GdtOptionalFieldsDialog";
            this.Text = "Optionale Felder";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
