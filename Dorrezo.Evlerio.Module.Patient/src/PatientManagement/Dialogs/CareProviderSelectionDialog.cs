/*
 * Shows a modal list of care providers and reports the user's pick as a provider ID. The list
 * constructor stores the providers, fills the list box with one item per provider and preselects
 * the entry matching the given ID, or else the first. OK, from the button or a double-click,
 * copies the selected provider's ID into SelectedCareProvider. Cancel resets it to 0, so callers
 * read the property after ShowDialog returns and treat 0 as no choice.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Forms;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.Module.Patient.PatientManagement.Dialogs
{
    /// <summary>
    /// The care provider dialog implements an dialog showing care providers to select
    /// </summary>
    public class CareProviderSelectionDialog : DialogBase
    {
        #region attributes

        #region form controls

        private Panel panel1;
        private Label lblName;
        private ListBox lbData;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        #endregion form controls

        #region data

        /// <summary>
        /// care provider array
        /// </summary>
        private List<CareProvider> _CareProviders;

        /// <summary>
        /// selected care provider id
        /// </summary>
        public long SelectedCareProvider { get; set; }

        #endregion data

        #endregion attributes

        #region ctors

        /// <summary>
        /// Default constructor
        /// </summary>
        public CareProviderSelectionDialog()
        {
            InitializeComponent();

            CancelButtonVisible = true;
            // 0 stands for no provider chosen; Cancel writes the same value back.
            SelectedCareProvider = 0L;
        }

        /// <summary>
        /// Constructor, classical
        /// </summary>
        public CareProviderSelectionDialog(List<CareProvider> CareProviders, long selectedCareProvider)
            : this()
        {
            _CareProviders = CareProviders;
            // Must come after the field assignment, because ShowCareProviders reads
            // _CareProviders; a null or empty list leaves the box empty with nothing selected.
            ShowCareProviders(selectedCareProvider);
        }

        #endregion ctors

        /// <summary>
        /// Shows the dialog and optionally focuses the list directly after opening the window
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="activateList"></param>
        /// <returns></returns>
        public DialogResult ShowDialog(IWin32Window owner, bool activateList)
        {
            // Focus is requested before the form is shown; the Activated handler also focuses the
            // list each time the form activates.
            if (activateList)
                lbData.Focus();

            return base.ShowDialog(owner);
        }

        #region methods

        /// <summary>
        /// Shows the care providers in the list
        /// </summary>
        /// <param name="selectedCareProvider"></param>
        private void ShowCareProviders(long selectedCareProvider)
        {
            if (_CareProviders != null && _CareProviders.Count > 0)
            {
                //  Verfügbare Behandler in der Liste anzeigen
                List<ComboBoxItem> careProviders = new List<ComboBoxItem>();

                foreach (CareProvider cp in _CareProviders)
                {
                    ComboBoxItem cbi = new ComboBoxItem(cp.ToString(), cp);
                    careProviders.Add(cbi);
                }

                // Datenquelle
                lbData.DataSource = careProviders;
                lbData.DisplayMember = "Text";
                // These name the ComboBoxItem properties holding the label and the provider, so a
                // selected item's Tag gives the CareProvider back.
                lbData.ValueMember = "Tag";

                // Set Selected Index
                int selectedIndex = 0;

                // IDs of 0 or below skip the search and keep index 0.
                if (selectedCareProvider > 0)
                {
                    for (int i = 0; i < lbData.Items.Count; i++)
                    {
                        // There is no break, so with duplicate IDs the last match wins: for IDs
                        // [5, 7, 7] and a selected ID of 7 the result is index 2, and an ID that
                        // is not found keeps index 0.
                        if (((CareProvider)((ComboBoxItem)lbData.Items[i]).Tag).ID.Equals(selectedCareProvider))
                            selectedIndex = i;
                    }
                }

                if (lbData.Items.Count > 0)
                {
                    lbData.SelectedIndex = selectedIndex;
                }
            }
        }

        /// <summary>
        /// Focuses the selected cp id
        /// </summary>
        private void SetSelectedCareProvider()
        {
            // With nothing selected, the property keeps its prior value: 0 from the constructor or
            // Cancel, or an earlier pick.
            if (lbData.SelectedItem != null)
                SelectedCareProvider = (((ComboBoxItem)lbData.SelectedItem).Tag as CareProvider).ID;
        }

        #endregion methods

        #region events

        /// <summary>
        /// On Ok-Click
        /// </summary>
        /// <param name="e"></param>
        protected override void OnOkButtonClick(CancelEventArgs e)
        {
            base.OnOkButtonClick(e);

            // Reads the selection after the base handler has run; setting DialogResult to OK then
            // ends the modal loop.
            SetSelectedCareProvider();

            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// On Cancel-Click
        /// </summary>
        /// <param name="e"></param>
        protected override void OnCancelButtonClick(EventArgs e)
        {
            // The base handler runs first; the ID is then cleared so a cancelled dialog never
            // reports the preselected provider.
            base.OnCancelButtonClick(e);

            // clear the selected care provider
            SelectedCareProvider = 0L;

            DialogResult = DialogResult.Cancel;
        }

        #endregion events

        #region form events

        private void lbData_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // handle like selection through button
            if (lbData.SelectedItems.Count > 0)
            {
                // Reuses the OK path so a double-click sets SelectedCareProvider exactly as the
                // button does; it acts only when an item is selected.
                OnOkButtonClick(null);
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void CareProviderSelectionDialog_Activated(object sender, EventArgs e)
        {
            // On every activation, including the first showing, the list gets focus so arrow keys
            // move the selection at once.
            lbData.Focus();
        }

        #endregion form events

        #region designer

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

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblName = new System.Windows.Forms.Label();
            this.lbData = new System.Windows.Forms.ListBox();
            this.ContentPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.Controls.Add(this.lbData);
            this.ContentPanel.Controls.Add(this.panel1);
            this.ContentPanel.Size = new System.Drawing.Size(402, 185);
            this.ContentPanel.TabIndex = 3;
            // 
            // BtnPanel
            // 
            this.BtnPanel.Location = new System.Drawing.Point(0, 0);
            this.BtnPanel.Size = new System.Drawing.Size(258, 36);
            this.BtnPanel.TabIndex = 4;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblName);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(402, 33);
            this.panel1.TabIndex = 1;
            // 
            // lblName
            // 
            this.lblName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblName.Location = new System.Drawing.Point(3, 9);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(396, 15);
            this.lblName.TabIndex = 2;
            this.lblName.Text = "Bitte wählen Sie den Behandler für diesen Patienten aus";
            // 
            // lbData
            // 
            this.lbData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbData.FormattingEnabled = true;
            this.lbData.Location = new System.Drawing.Point(0, 33);
            this.lbData.Name = "lbData";
            this.lbData.Size = new System.Drawing.Size(402, 152);
            this.lbData.TabIndex = 0;
            this.lbData.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbData_MouseDoubleClick);
            // 
            // CareProviderSelectionDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(426, 233);
            this.Name = "CareProviderSelectionDialog";
            this.Text = "Behandlerauswahl";
            this.Activated += new System.EventHandler(this.CareProviderSelectionDialog_Activated);
            this.ContentPanel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion designer
    }
}
