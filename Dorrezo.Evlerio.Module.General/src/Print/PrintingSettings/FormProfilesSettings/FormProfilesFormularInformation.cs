/*
 * Shows a read-only dialog with a form's unique name, display name and valid-from date, and one
 * button that deactivates or reactivates the form. Deactivation is encoded in the date itself: the
 * handler moves the valid-from date 2000 years forward to deactivate and 2000 years back to
 * activate, and SetData treats any date after the year 3000 as deactivated. SetData must be called
 * before the button is used. It fills the controls and sets the button text and its Tag, "1" for
 * deactivate and "0" for activate, which the click handler reads. The handler writes the new date
 * through the printing settings service and then asks both the backend and the frontend form
 * information services to refresh.
 */
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using System;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings.FormProfilesSettings
{

    public class FormProfilesFormularInformation : Form
    {
        /// <summary>
        /// Holds the data shown.
        /// </summary>
        private FormIdentity _FormIdentity;

        /// <summary>
        /// Holds the data shown.
        /// </summary>
        private FormIdentity _FormIdentityOriginal;

        private System.ComponentModel.IContainer components;
        private Label label1;
        private Label label2;
        private TextBox tbUniqueName;
        private TextBox tbDisplayName;
        private DateTimePicker dtpFrom;
        private Label label3;
        private Button btCancel;
        private Button btSave;

        public FormProfilesFormularInformation()
        {
            InitializeComponent();
        }

        public void SetData(FormIdentity fi)
        {
            // form data
            _FormIdentity = fi;
            _FormIdentityOriginal = fi;

            // gui data
            tbDisplayName.Text = fi.FormDisplayName;
            tbUniqueName.Text = fi.FormularUniqueName;
            // A stored date beyond the year 3000 is a deactivated one; the picker shows it moved
            // back 2000 years, the date it had before deactivation.
            if (fi.ValidFrom.Date>new DateTime(3000,1,1))
            {
                // defunct, show invalid date, display activate buttom
                dtpFrom.Value = fi.ValidFrom.AddYears(-2000);
                btSave.Text = "Aktivieren";
                btSave.Tag = "0";
            }
            else
            {
                dtpFrom.Value = fi.ValidFrom;
                btSave.Text = "Deaktivieren";
                btSave.Tag = "1";
            }
        }

        /// <summary>
        /// Save the change on the form by switching the date an updating the form information
        /// </summary>
        private void btSave_Click(object sender, EventArgs e)
        {
            // determine new from date
            DateTime newValidFrom=_FormIdentity.ValidFrom;
            string newText = btSave.Text;
            object newTag = btSave.Tag;
            // Tag "0" means activate and "1" means deactivate. Any other tag leaves the date, text
            // and tag unchanged, so the update below writes the same date back.
            switch (btSave.Tag.ToString())
            {
                case "0" : 
                    newValidFrom = _FormIdentity.ValidFrom.AddYears(-2000);
                    newText = "Deaktivieren";
                    newTag = "1";
                    break;
                case "1" : 
                    newValidFrom = _FormIdentity.ValidFrom.AddYears(2000);
                    newText = "Aktivieren";
                    newTag = "0";
                    break;
            }

            // update the validfrom date of the form
            using (IPrintingSettingsService svc = ServiceManager.GetService<IPrintingSettingsService>())
            {
                // Without the service, nothing is saved, neither refresh runs and the button keeps
                // its state.
                if (svc == null)
                {
                    return;
                }
                // Sends the unique name with both the old and the new valid-from date; the last
                // argument is passed as null.
                svc.UpdateForm(_FormIdentityOriginal.UniqueName, _FormIdentityOriginal.ValidFrom, newValidFrom, null);

                // refresh form group information in backend
                svc.RefreshFormInformations();

                // store new valid from in GUI
                _FormIdentityOriginal.ValidFrom = newValidFrom;
                // The button state changes only after the update and refresh calls return, so an
                // exception from them leaves the button as it was.
                btSave.Text = newText;
                btSave.Tag = newTag;
            }

            // refresh form information service in the frontend
            IFormInfoService svc2 = ServiceManager.GetService<IFormInfoService>();
            // The frontend refresh runs after the using block, and only when the backend update
            // path was reached.
            if (svc2!=null)
            {
                svc2.RefreshFormInformations();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. All three data controls are disabled, so they only display values.
        /// The close button is both AcceptButton and CancelButton, so Enter and Escape both close
        /// the dialog with DialogResult.Cancel. Equal minimum and maximum heights fix the height,
        /// while the width can grow.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.tbUniqueName = new TextBox();
            this.tbDisplayName = new TextBox();
            this.dtpFrom = new DateTimePicker();
            this.label3 = new Label();
            this.btCancel = new Button();
            this.btSave = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(91, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Eindeutiger Name";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 39);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Anzeigename";
            // 
            // tbUniqueName
            // 
            this.tbUniqueName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.tbUniqueName.Enabled = false;
            this.tbUniqueName.Location = new System.Drawing.Point(110, 10);
            this.tbUniqueName.Name = "tbUniqueName";
            this.tbUniqueName.Size = new System.Drawing.Size(305, 20);
            this.tbUniqueName.TabIndex = 2;
            // 
            // tbDisplayName
            // 
            this.tbDisplayName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.tbDisplayName.Enabled = false;
            this.tbDisplayName.Location = new System.Drawing.Point(110, 36);
            this.tbDisplayName.Name = "tbDisplayName";
            this.tbDisplayName.Size = new System.Drawing.Size(305, 20);
            this.tbDisplayName.TabIndex = 3;
            // 
            // dtpFrom
            // 
            this.dtpFrom.Enabled = false;
            this.dtpFrom.Location = new System.Drawing.Point(110, 62);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(200, 20);
            this.dtpFrom.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 68);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(49, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Gültig ab";
            // 
            // btCancel
            // 
            this.btCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btCancel.DialogResult = DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(339, 93);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 6;
            this.btCancel.Text = "&Schließen";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // btSave
            // 
            this.btSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btSave.Location = new System.Drawing.Point(258, 93);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(75, 23);
            this.btSave.TabIndex = 7;
            this.btSave.Text = "Deaktivieren";
            this.btSave.UseVisualStyleBackColor = true;
            this.btSave.Click += new EventHandler(this.btSave_Click);
            // 
            // FormProfilesFormularInformation
            // 
            this.AcceptButton = this.btCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(422, 128);
            this.Controls.Add(this.btSave);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dtpFrom);
            this.Controls.Add(this.tbDisplayName);
            this.Controls.Add(this.tbUniqueName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.MaximumSize = new System.Drawing.Size(1000, 162);
            this.MinimumSize = new System.Drawing.Size(438, 162);
            this.Name = "FormProfilesFormularInformation";
            this.Text = "Formularinformation";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
