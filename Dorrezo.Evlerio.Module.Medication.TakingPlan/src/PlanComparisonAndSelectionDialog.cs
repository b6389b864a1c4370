using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract;
using Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.BMP;

namespace Dorrezo.Evlerio.Module.Medication.TakingPlan
{
    ///<summary>
    ///  class for showing the differences of two BMP's
    ///</summary>
    public partial class PlanComparisonAndSelectionDialog : Form
    {
        #region Members

        /// <summary>
        ///     Gets or sets the BMP containing the manual merged or picked Merged BMP
        /// </summary>
        public BMPlan MergedBMP
        {
            get { return mergedBMPlan; }
            set { mergedBMPlan = value; }
        }

        /// <summary>
        /// Exposed for the caller; nothing in this dialog assigns it.
        /// </summary>
        public List<Package> MergedPackages
        {
            get { return _mergedPackages; }
            set { _mergedPackages = value; }
        }
        #endregion

        #region Constructors

        #region PlanComparisonAndSelectionDialog()
        /// <summary>
        /// Used by the designer and chained from the merging constructor; on its own it leaves both
        /// plans unset.
        /// </summary>
        public PlanComparisonAndSelectionDialog()
        {
            InitializeComponent();
        }
        #endregion

        #region PlanComparisonAndSelectionDialog(BMPlan mostRecentBMP, BMPlan scannedInBMP)
        /// <summary>
        ///     This is the Constructor for the manual merging
        /// </summary>
        /// <param name="mostRecentBMP">the most recent BMP on the logged patient</param>
        /// <param name="scannedInBMP">the scanned in BMP</param>
        public PlanComparisonAndSelectionDialog(BMPlan mostRecentBMP, BMPlan scannedInBMP)
            : this()
        {
            // save the BMP's
            sourceBMP = mostRecentBMP;
            additionalBMP = scannedInBMP;
        }
        #endregion

        #endregion

        /// <summary>
        /// The table must provide the columns named here plus "checkOld" and "checkNew". A missing
        /// column name makes the indexer return null and the access throws.
        /// </summary>
        internal void ShowDifferences(DataTable planTable)
        {
            dgvDifferences.DataSource = planTable;

            // Tag columns hold the plan objects behind each row; they are only read back when
            // merging and are hidden from the user.
            dgvDifferences.Columns["tagOld"].Visible = false;
            dgvDifferences.Columns["tagNew"].Visible = false;
            dgvDifferences.Columns["parentTagOld"].Visible = false;
            dgvDifferences.Columns["parentTagNew"].Visible = false;
            dgvDifferences.Columns["hasDifferences"].Visible = false;

            // Wrapping together with AutoSizeRowsMode.AllCells lets long entries grow the row
            // height instead of being cut off.
            dgvDifferences.Columns["contentOld"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dgvDifferences.Columns["contentNew"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;

            dgvDifferences.Columns["contentOld"].HeaderText = "Eintrag bisheriger Plan";
            dgvDifferences.Columns["contentNew"].HeaderText = "Eintrag neuer Plan";
            dgvDifferences.Columns["checkOld"].HeaderText = "bisherigen Eintrag auswählen";
            dgvDifferences.Columns["checkNew"].HeaderText = "neuen Eintrag auswählen";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The merge is built before DialogResult is set, so an exception while merging leaves
            // the dialog open without an OK result.
            BuildMergedBMP();
            // Setting DialogResult closes the modal dialog and lets the caller read MergedBMP.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        ///     The method that constructs the merged BMP
        /// </summary>
        private void BuildMergedBMP()
        {
            #region Parameter Checks

            // Both plans are only supplied by the two-argument constructor; the parameterless one
            // leaves them null, and OK then throws here.
            if (sourceBMP == null || additionalBMP == null)
            {
                throw new ArgumentNullException("Beide BMPs sind notwendige Angaben!");
            }

            #endregion

            // clone the the source BMP
            mergedBMPlan = sourceBMP.Clone(true, true);

            // go through the differences
            foreach (DataGridViewRow row in dgvDifferences.Rows)
            {
                // Only "checkNew" drives the merge. A row left unticked, or with only "checkOld"
                // ticked, keeps what the clone of the source plan already holds. The cast requires
                // a bool in every row; a DBNull in "checkNew" throws InvalidCastException.
                bool isNewSelected = (bool)row.Cells["checkNew"].Value;
                if (isNewSelected)
                {
                    // Rows are classified by the type of their parent tag. Optional details have
                    // an OptionaleZusatzangaben parent, items have a MedicationBlock parent, and
                    // whole blocks have DBNull in both parent columns. Within optional details,
                    // the tag's runtime type (string, decimal, bool, int) picks the field.
                    if (row.Cells["parentTagOld"].Value is
                        OptionaleZusatzangaben ||
                        row.Cells["parentTagNew"].Value is
                        OptionaleZusatzangaben)
                    {
                        // this can be a difference for the additional optional informations (density, creatinine clearance, etc.)

                        if (row.Cells["tagOld"].Value is string ||
                            row.Cells["tagNew"].Value is string)
                        {
                            // the difference is a string (best case)
                            if (mergedBMPlan.OptionaleAngaben == null)
                            {
                                // are default optional information allowed to change?
                                mergedBMPlan.OptionaleAngaben = new
                                                                        OptionaleZusatzangaben();
                            }

                            // Which string field is meant is decided by the prefix of the old
                            // row's display text. "Allergien" selects allergies and anything else
                            // the free text. "contentOld" must therefore be a non-null string even
                            // when only the new plan has the entry.
                            if (((string)row.Cells["contentOld"].Value).StartsWith("Allergien"))
                            {
                                // check the string for being the allergies

                                if (row.Cells["tagNew"].Value is DBNull)
                                {
                                    // An absent value in the new plan clears the field to an empty
                                    // string rather than null.
                                    mergedBMPlan.OptionaleAngaben.Allergien = string.Empty;
                                }
                                else
                                {
                                    mergedBMPlan.OptionaleAngaben.Allergien = (string)row.Cells["tagNew"].Value;
                                }
                            }
                            else
                            {
                                // the user changed the free text to another value

                                // check first if the new value is a DBNull object
                                if (row.Cells["tagNew"].Value is DBNull)
                                {
                                    mergedBMPlan.OptionaleAngaben.FreitextFeld = string.Empty;
                                }
                                else
                                {
                                    mergedBMPlan.OptionaleAngaben.FreitextFeld = (string)row.Cells["tagNew"].Value;
                                }
                            }
                        }
                        else if (row.Cells["tagOld"].Value is decimal ||
                                 row.Cells["tagNew"].Value is
                                 decimal)
                        {
                            // the difference is a decimal (medium)
                            if (mergedBMPlan.OptionaleAngaben == null)
                            {
                                // are default optional informations allowed to be changed?
                                mergedBMPlan.OptionaleAngaben = new
                                                                        OptionaleZusatzangaben();
                            }

                            // A "Krea" prefix selects the creatinine value; every other decimal
                            // row is treated as weight.
                            if (((string)row.Cells["contentOld"].Value).StartsWith("Krea"))
                            {
                                // the user changed the creatinin clearance to another value

                                // check first if the new value is a DBNull object
                                if (row.Cells["tagNew"].Value is DBNull)
                                {
                                    // An absent new value is stored as zero, so zero and "not
                                    // given" become indistinguishable after the merge.
                                    mergedBMPlan.OptionaleAngaben.CreatininWert = decimal.Zero;
                                }
                                else
                                {
                                    mergedBMPlan.OptionaleAngaben.CreatininWert = (decimal)row.Cells["tagNew"].Value;
                                }
                            }
                            else
                            {
                                // the user changed the weight to another value

                                // check first if the new value is a DBNull object
                                if (row.Cells["tagNew"].Value is
                                    DBNull)
                                {
                                    mergedBMPlan.OptionaleAngaben.Weight = decimal.Zero;
                                }
                                else
                                {
                                    mergedBMPlan.OptionaleAngaben.Weight = (decimal)row.Cells["tagNew"].Value;
                                }
                            }
                        }
                        else if (row.Cells["tagOld"].Value is bool ||
                                 row.Cells["tagNew"].Value is bool)
                        {
                            // the difference is a bool
                            if (mergedBMPlan.OptionaleAngaben == null)
                            {
                                // are default optional informations allowed to be changed?
                                mergedBMPlan.OptionaleAngaben = new
                                                                        OptionaleZusatzangaben();
                            }

                            // it's a CheckBox with pregnant or stillend

                            if (((string)row.Cells["contentOld"].Value).StartsWith("schwanger"))
                            {
                                // the user changed the pregnancy status to another value

                                // check first if the new value is a DBNull object
                                if (row.Cells["tagNew"].Value is
                                    DBNull)
                                {
                                    // An absent new value resets the flag to false.
                                    mergedBMPlan.OptionaleAngaben.Pregnant = false;
                                }
                                else
                                {
                                    mergedBMPlan.OptionaleAngaben.Pregnant = (bool)row.Cells["tagNew"].Value;
                                }
                            }
                            else
                            {
                                // the user changed the breastfeeding status to another value

                                // check first if the new value is a DBNull object
                                if (row.Cells["tagNew"].Value is
                                    DBNull)
                                {
                                    mergedBMPlan.OptionaleAngaben.Stillend = false;
                                }
                                else
                                {
                                    mergedBMPlan.OptionaleAngaben.Stillend = (bool)row.Cells["tagNew"].Value;
                                }
                            }
                        }
                        else if (row.Cells["tagOld"].Value is int ||
                                 row.Cells["tagNew"].Value is int)
                        {
                            // the difference is an int
                            if (mergedBMPlan.OptionaleAngaben == null)
                            {
                                // are default optional informations allowed to be changed?
                                mergedBMPlan.OptionaleAngaben = new
                                                                        OptionaleZusatzangaben();
                            }

                            // it's the height
                            if (row.Cells["tagNew"].Value is
                                DBNull)
                            {
                                // The int case has only one target, the height; an absent value
                                // becomes 0.
                                mergedBMPlan.OptionaleAngaben.Height = 0;
                            }
                            else
                            {
                                mergedBMPlan.OptionaleAngaben.Height = (int)row.Cells["tagNew"].Value;
                            }
                        }
                    }
                    else if (row.Cells["parentTagOld"].Value is MedicationBlock ||
                             row.Cells["parentTagNew"].Value is
                             MedicationBlock)
                    {
                        // this can be an item change

                        // look for the medication block where the change is
                        MedicationBlock blockToFind = ((MedicationBlock)row.Cells["parentTagOld"].Value)
                                                      ??
                                                      (MedicationBlock)row.Cells["parentTagNew"].Value;
                        // Blocks are matched by value, on both coded and free-text headings, not
                        // by reference. The block object from the scanned plan can thus be mapped
                        // onto a block held in the stored plan.
                        MedicationBlock foundBlock = sourceBMP.MedicationBlocks.Find(delegate(MedicationBlock mb)
                                                                     {
                                                                         // Both headings must match; two blocks with equal
                                                                         // headings are indistinguishable and Find returns
                                                                         // the first.
                                                                         return
                                                                             blockToFind.CodierteUeberschrift ==
                                                                             mb.CodierteUeberschrift
                                                                             &&
                                                                             blockToFind.FreitextUeberschrift ==
                                                                             mb.FreitextUeberschrift;
                                                                     });
                        // check if the medication block has been found. Should be always true
                        if (foundBlock != null)
                        {
                            // the new tag is null if the MedicationItem should have been removed
                            if (row.Cells["tagNew"].Value is
                                DBNull ||
                                ((MedicationItem)row.Cells["tagNew"].Value) == null)
                            {
                                // should be removed
                                MedicationItem itemToRemove = (MedicationItem)row.Cells["tagOld"].Value;
                                // List.Remove uses the item's Equals; if no equal item is in the
                                // block, nothing happens and no error is raised.
                                foundBlock.BlockItems.Remove(itemToRemove);
                            }
                            else
                            {
                                // there is a new item that should be added or exchanged

                                // get the new item for adding in the new BMP
                                MedicationItem itemToAdd = (MedicationItem)row.Cells["tagNew"].Value;

                                // check if it already exists, so that it is a change
                                if (!foundBlock.BlockItems.Contains(itemToAdd))
                                {
                                    // add the new medication to the block
                                    foundBlock.BlockItems.Add(itemToAdd);
                                }
                            }
                        }
                    }
                    // check if the items were deleted or added completely (if both values are DBNull)
                    else if (row.Cells["parentTagOld"].Value is DBNull
                             && row.Cells["parentTagNew"].Value is
                             DBNull)
                    {
                        // this is a medication block difference

                        // check if the old entry should have been removed
                        if (row.Cells["tagNew"].Value is DBNull
                            || ((MedicationBlock)row.Cells["tagNew"].Value) == null)
                        {
                            // get the medication block to remove
                            MedicationBlock blockToRemove = (MedicationBlock)
                                                            row.Cells["tagOld"].Value;
                            // remove it
                            sourceBMP.MedicationBlocks.Remove(blockToRemove);
                        }
                        else
                        {
                            // the medication block should be added

                            // get the new medication block
                            MedicationBlock blockToAdd = (MedicationBlock)
                                                         row.Cells["tagNew"].Value;

                            // add it
                            sourceBMP.MedicationBlocks.Add(blockToAdd);
                        }
                    }
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // btnCancel also has DialogResult.Cancel set, so the dialog reports Cancel and
            // MergedBMP stays unset.
            Close();
        }

        private void dgvDifferences_CellContentClick(object sender,
                                                     DataGridViewCellEventArgs e)
        {
            // Columns 3 and 7 are taken to be the "checkOld" and "checkNew" checkbox columns, by
            // position in the bound table. Reordering the table's columns breaks this pairing
            // without any error.
            if (e.ColumnIndex == 3 || e.ColumnIndex == 7)
            {
                if (e.ColumnIndex == 3)
                {
                    // This handler runs on a content click, before the checkbox value is committed
                    // to the cell. The value read here is therefore the state before the click:
                    // false means the box is being ticked, so the opposite box in the same row is
                    // cleared. At most one of the two choices stays ticked per row.
                    if (!(bool)this.dgvDifferences.Rows[e.RowIndex].Cells[3].Value)
                    {
                        this.dgvDifferences.Rows[e.RowIndex].Cells[7].Value = false;
                    }
                }
                else
                {
                    // Same rule mirrored: ticking "checkNew" clears "checkOld" in that row.
                    if (!(bool)this.dgvDifferences.Rows[e.RowIndex].Cells[7].Value)
                    {
                        this.dgvDifferences.Rows[e.RowIndex].Cells[3].Value = false;
                    }
                }
            }
        }

        private void dgvDifferences_RowPrePaint(object sender,
                                                DataGridViewRowPrePaintEventArgs e)
        {
            // "hasDifferences" must be a bool in every row, otherwise the cast throws during
            // painting.
            if ((bool)dgvDifferences.Rows[e.RowIndex].Cells["hasDifferences"].Value)
            {
                dgvDifferences.Rows[e.RowIndex].DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                dgvDifferences.Rows[e.RowIndex].DefaultCellStyle.ForeColor =
                    System.Drawing.SystemColors.ControlText;
                // Rows without differences are locked so their checkboxes cannot be toggled; there
                // is nothing to choose.
                dgvDifferences.Rows[e.RowIndex].ReadOnly = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.dgvDifferences = new System.Windows.Forms.DataGridView();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDifferences)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(309, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Bitte wählen Sie die Einträge aus, die Sie übernehmen möchten:";
            // 
            // dgvDifferences
            // 
            this.dgvDifferences.AllowUserToAddRows = false;
            this.dgvDifferences.AllowUserToDeleteRows = false;
            this.dgvDifferences.AllowUserToResizeColumns = false;
            this.dgvDifferences.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvDifferences.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvDifferences.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvDifferences.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDifferences.Location = new System.Drawing.Point(15, 39);
            this.dgvDifferences.Name = "dgvDifferences";
            this.dgvDifferences.RowHeadersVisible = false;
            this.dgvDifferences.Size = new System.Drawing.Size(773, 366);
            this.dgvDifferences.TabIndex = 1;
            this.dgvDifferences.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDifferences_CellContentClick);
            this.dgvDifferences.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dgvDifferences_RowPrePaint);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(674, 411);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(114, 28);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "&Abbrechen";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(545, 411);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(114, 28);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // PlanComparisonAndSelectionDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.dgvDifferences);
            this.Controls.Add(this.label1);
            this.MinimizeBox = false;
            this.Name = "PlanComparisonAndSelectionDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Medikationspläne zusammenführen";
            ((System.ComponentModel.ISupportInitialize)(this.dgvDifferences)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region Members

        private List<Package> _mergedPackages;
        ///<summary>
        ///  the Container
        ///</summary>
        private IContainer components;

        ///<summary>
        ///  the label describing the difference grid
        ///</summary>
        private Label label1;

        ///<summary>
        ///  the grid that displays the differences
        ///</summary>
        private DataGridView dgvDifferences;

        ///<summary>
        ///  the cancel button
        ///</summary>
        private Button btnCancel;

        ///<summary>
        ///  the merging button
        ///</summary>
        private Button btnOK;

        ///<summary>
        ///  The BMPlan object containing the manually merged plan
        ///</summary>
        private BMPlan mergedBMPlan;

        ///<summary>
        ///  The source BMPlan that is already on the patient
        ///</summary>
        private BMPlan sourceBMP;

        ///<summary>
        ///  The medication plan that is scanned in
        ///</summary>
        private BMPlan additionalBMP;

        #endregion
    }
}
