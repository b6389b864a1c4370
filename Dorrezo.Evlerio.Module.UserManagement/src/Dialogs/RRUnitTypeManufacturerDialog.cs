/*
 * Lets the user pick or type a unit type and a manufacturer for an actor. The caller fills both
 * sorted combo boxes with FillUnitTypes and FillManufacturers, optionally preselecting a value. It
 * then shows the dialog and reads SelectedUnitType and SelectedManufacturer, which return the
 * combo text. OK is refused until both boxes hold text.
 */
using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.Dialogs;

namespace Dorrezo.Evlerio.Module.UserManagement.Dialogs
{
    /// <summary>Dialogklasse zum Auswählen des UU-Typs und des Herstellers eines Akteurs</summary>
    public class RRUnitTypeManufacturerDialog : Dorrezo.Evlerio.Client.Dialogs.DialogBase
    {
        private ComboBox cmbManufacturer;
        private Label label2;
        private Label label1;
        private ComboBox cmbUnitType;

        /// <summary>
        /// Initialisiert eine neue Instanz der RRUnitTypeManufacturerDialog-Klasse
        /// </summary>
        /// <remarks>
        /// Erzeugt einen Dialog für die Bearbeitung eines UU-Typs und eines Herstellers für einen Akteur
        /// </remarks>
        public RRUnitTypeManufacturerDialog()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Fill UnitTypes-Combobox
        /// </summary>
        /// <param name="lUTs">List of UnitTypes</param>
        /// <param name="SelectedValue">Selected UnitType</param>
        public void FillUnitTypes(System.Collections.Generic.List<string> lUTs, string SelectedValue)
        {
            // Clearing first means a repeated call replaces the list instead of appending to it.
            this.cmbUnitType.Items.Clear();
            foreach (string sUnit in lUTs)
            {
                this.cmbUnitType.Items.Add(sUnit);
            }

            // SelectedValue must not be null, because its Length is read. An empty string, or a
            // value not in the list, leaves nothing selected. Because the box is Sorted, the index
            // comes from IndexOf instead of the position in lUTs. For example, the list ["B", "A"]
            // with "B" selects index 1.
            if (SelectedValue.Length > 0 && cmbUnitType.Items.Contains(SelectedValue))
            {
                this.cmbUnitType.SelectedIndex = this.cmbUnitType.Items.IndexOf(SelectedValue);
            }
        }

        /// <summary>
        /// Fill Manufacturers-Combobox
        /// </summary>
        /// <param name="lMAs">List of Manufacturers</param>
        /// <param name="SelectedValue">Selected Manufacturers</param>
        public void FillManufacturers(System.Collections.Generic.List<string> lMAs, string SelectedValue)
        {
            this.cmbManufacturer.Items.Clear();
            foreach (string sManu in lMAs)
            {
                this.cmbManufacturer.Items.Add(sManu);
            }

            // Same rules as FillUnitTypes: a non-null value is needed, and the sorted index is
            // found with IndexOf.
            if (SelectedValue.Length > 0 && cmbManufacturer.Items.Contains(SelectedValue))
            {
                this.cmbManufacturer.SelectedIndex = this.cmbManufacturer.Items.IndexOf(SelectedValue);
            }
        }

        /// <summary>
        /// Selected UnitType
        /// </summary>
        public string SelectedUnitType
        {
            // Returns the box text, so a value the user typed that is not in the list is returned
            // too.
            get { return this.cmbUnitType.Text; }
        }

        /// <summary>
        /// Selected Manufacturer
        /// </summary>
        public string SelectedManufacturer
        {
            get { return this.cmbManufacturer.Text; }
        }


        private void InitializeComponent()
        {
            cmbUnitType = new System.Windows.Forms.ComboBox();
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            cmbManufacturer = new System.Windows.Forms.ComboBox();
            this.ContentPanel.SuspendLayout();
            base.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.Controls.Add(this.cmbManufacturer);
            this.ContentPanel.Controls.Add(this.label2);
            this.ContentPanel.Controls.Add(this.label1);
            this.ContentPanel.Controls.Add(this.cmbUnitType);
            this.ContentPanel.Size = new System.Drawing.Size(293, 70);
            // 
            // BtnPanel
            // 
            this.BtnPanel.Size = new System.Drawing.Size(149, 36);
            // 
            // cmbUnitType
            // 
            cmbUnitType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            cmbUnitType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            cmbUnitType.FormattingEnabled = true;
            cmbUnitType.Location = new System.Drawing.Point(77, 6);
            cmbUnitType.Name = "cmbUnitType";
            cmbUnitType.Size = new System.Drawing.Size(216, 21);
            cmbUnitType.Sorted = true;
            cmbUnitType.TabIndex = 0;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(4, 10);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(53, 13);
            label1.TabIndex = 1;
            label1.Text = "Gerätetyp";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(3, 40);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(51, 13);
            label2.TabIndex = 2;
            label2.Text = "Hersteller";
            // 
            // cmbManufacturer
            // 
            cmbManufacturer.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            cmbManufacturer.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            cmbManufacturer.FormattingEnabled = true;
            cmbManufacturer.Location = new System.Drawing.Point(77, 37);
            cmbManufacturer.Name = "cmbManufacturer";
            cmbManufacturer.Size = new System.Drawing.Size(216, 21);
            cmbManufacturer.Sorted = true;
            cmbManufacturer.TabIndex = 3;
            // 
            // RRUnitTypeManufacturerDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(317, 118);
            this.Name = "RRUnitTypeManufacturerDialog";
            this.Text = "UU/SD-Angaben";
            this.Load += new System.EventHandler(this.RRUnitTypeManufacturerDialog_Load);
            this.ContentPanel.ResumeLayout(false);
            this.ContentPanel.PerformLayout();
            base.ResumeLayout(false);

        }

        protected override void OnOkButtonClick(System.ComponentModel.CancelEventArgs e)
        {
            bool blnTexist = false;
            bool blnHexist = false;

            if (cmbUnitType.Text.Length > 0)
            {
                blnTexist = true;
            }

            if (cmbManufacturer.Text.Length > 0)
            {
                blnHexist = true;
            }


            // The three cases together mean "either box is empty"; only two filled boxes pass.
            if (
                    (blnTexist && !blnHexist)
                    ||
                    (!blnTexist & blnHexist)
                    ||
                    (!blnTexist && !blnHexist)

                )
            {
                Dorrezo.Evlerio.Client.DorrezoMessageBox.ShowError("Sie müssen sowohl einen Gerätetyp als auch einen Hersteller angeben");
                // If both boxes are empty, the unit type box gets focus first. Setting Cancel
                // afterwards stops the OK click from completing.
                if (!blnTexist)
                {
                    this.cmbUnitType.Focus();
                }
                else if (!blnHexist)
                {
                    this.cmbManufacturer.Focus();
                }

                e.Cancel = true;
            }
        }

        private void RRUnitTypeManufacturerDialog_Load(object sender, EventArgs e)
        {

        }
    }
}
