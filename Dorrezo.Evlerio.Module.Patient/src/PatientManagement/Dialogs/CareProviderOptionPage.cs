/*
 * An option page that lets the workstation's care provider be chosen from the current user's care
 * providers and stores the choice in PatientManagementOptions. OnLoad builds the list of providers
 * without duplicate IDs and selects the stored provider. ApplyChanges writes the selection and the
 * select-care-provider flag back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.Module.Patient.PatientManagement.Dialogs
{
    /// <summary>
    /// Option page for the workstation's care provider settings
    /// </summary>
    [ToolboxItem(false)]
    public class CareProviderOptionPage : OptionPage
    {
        #region Properties
        #endregion
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the CareProviderOptionPage
        /// </summary>
        public CareProviderOptionPage()
        {
            InitializeComponent();
        }

        #endregion
        /// <summary>
        /// Load the care providers into the combobox
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            comboBoxCareProviders.DataSource = null;
            comboBoxCareProviders.Enabled = false;
            List<KeyValuePair<long, string>> careProvider = new List<KeyValuePair<long, string>>();
            // Skips providers whose ID is already listed. For example, IDs 5, 7 and 5 give two
            // entries, 5 and 7, in that order.
            foreach (CareProvider cp in World.Instance.CurrentUser.GetCareProviders())
            {
                bool found = false;
                foreach (KeyValuePair<long, string> val in careProvider)
                {
                    if (val.Key == cp.ID)
                    {
                        found = true;
                        break;
                    }
                }
                if (found)
                {
                    continue;
                }
                careProvider.Add(new KeyValuePair<long, string>(cp.ID, cp.ToString()));
            }
            // The "not defined" entry with key 0 is added only when there are at least two
            // distinct providers. With a single provider, the combo box shows just that one and
            // stays disabled.
            if (careProvider.Count > 1)
            {
                careProvider.Insert(0, new KeyValuePair<long, string>(0, SR.CareProviderOptionPage_CPNotDefined));
            }
            comboBoxCareProviders.DataSource = careProvider;
            comboBoxCareProviders.DisplayMember = "Value";
            comboBoxCareProviders.ValueMember = "Key";
            comboBoxCareProviders.Enabled = careProvider.Count > 1;

            if (careProvider.Count > 0)
            {
                // With no stored provider, index 0 is selected: the "not defined" entry when there
                // are several providers, otherwise the single provider.
                CareProvider currentCP = PatientManagementOptions.WorkstationCareProvider;
                if (currentCP != null)
                    comboBoxCareProviders.SelectedValue = currentCP.ID;
                else
                    comboBoxCareProviders.SelectedIndex = 0;
            }

            comboBoxCareProviders.Enabled = careProvider.Count > 1;

            cbSelectCareProvider.Checked = PatientManagementOptions.WorkstationSelectCareProvider;
        }

        /// <summary>
        /// Initializes the page
        /// </summary>
        protected override void InitializePage()
        {
            base.InitializePage();
        }

        /// <summary>
        /// Store the selected settings
        /// </summary>
        protected override void ApplyChanges()
        {
            base.ApplyChanges();
            CareProvider cp = null;
            // Key 0 (the "not defined" entry) or no selection leaves cp null, which clears the
            // workstation care provider. The cast to long matches the KeyValuePair<long, string>
            // keys bound in OnLoad.
            if (comboBoxCareProviders.SelectedValue != null && (long)comboBoxCareProviders.SelectedValue > 0)
                cp = CareProvider.FindByID((long)comboBoxCareProviders.SelectedValue);
            PatientManagementOptions.WorkstationCareProvider = cp;

            PatientManagementOptions.WorkstationSelectCareProvider = this.cbSelectCareProvider.Checked;

        }

        /// <summary>
        /// Standard disposing
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CareProviderOptionPage));
            this.groupBoxCareProvider = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbSelectCareProvider = new System.Windows.Forms.CheckBox();
            this.comboBoxCareProviders = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBoxCareProvider.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxCareProvider
            // 
            this.groupBoxCareProvider.Controls.Add(this.label2);
            this.groupBoxCareProvider.Controls.Add(this.cbSelectCareProvider);
            this.groupBoxCareProvider.Controls.Add(this.comboBoxCareProviders);
            this.groupBoxCareProvider.Controls.Add(this.label1);
            resources.ApplyResources(this.groupBoxCareProvider, "groupBoxCareProvider");
            this.groupBoxCareProvider.Name = "groupBoxCareProvider";
            this.groupBoxCareProvider.TabStop = false;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // cbSelectCareProvider
            // 
            resources.ApplyResources(this.cbSelectCareProvider, "cbSelectCareProvider");
            this.cbSelectCareProvider.Name = "cbSelectCareProvider";
            this.cbSelectCareProvider.UseVisualStyleBackColor = true;
            // 
            // comboBoxCareProviders
            // 
            resources.ApplyResources(this.comboBoxCareProviders, "comboBoxCareProviders");
            this.comboBoxCareProviders.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCareProviders.FormattingEnabled = true;
            this.comboBoxCareProviders.Name = "comboBoxCareProviders";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // CareProviderOptionPage
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.groupBoxCareProvider);
            this.Name = "CareProviderOptionPage";
            this.groupBoxCareProvider.ResumeLayout(false);
            this.groupBoxCareProvider.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private GroupBox groupBoxCareProvider;
        private Label label1;
        private ComboBox comboBoxCareProviders;
        private Label label2;
        private CheckBox cbSelectCareProvider;
        private System.ComponentModel.IContainer components = null;
    }
}
