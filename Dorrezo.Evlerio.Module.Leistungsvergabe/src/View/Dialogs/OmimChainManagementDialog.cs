/*
 * Lets the user maintain named chains of OMIM-G codes. When the form loads, it binds every code
 * from the service and every stored chain to two list boxes. Picking a chain or creating a new one
 * loads it into the details group, whose Tag holds the chain under edit. The add, remove and save
 * handlers all read that Tag: add and remove change the chain's code collection in memory, and
 * save writes the name from the text box and hands the chain to the service. Save and delete both
 * end by clearing the details and reloading the chain list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Services.LeistungService;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Ebm;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.View.Dialogs
{
    /// <summary>
    /// Dialog to show, add and delete chains of OMIM-G-Codes.
    /// </summary>
    public class OmimChainManagementDialog : DialogBase
    {
        private Label label1;
        /// <summary>
        /// Holds every code returned by the service; being inside gbDetails, it can only be used
        /// while a chain is loaded.
        /// </summary>
        private ListBox lbSearchResults;
        /// <summary>
        /// Its Tag carries the chain being edited, and being disabled blocks every control inside
        /// it, including the add and remove buttons.
        /// </summary>
        private GroupBox gbDetails;
        private Label label2;
        private ListBox lbOMIMChains;
        /// <summary>
        /// Bound straight to the code collection of the chain in gbDetails.Tag.
        /// </summary>
        private ListBox lbChainEntries;
        private Label label3;
        private TextBox tbChainName;
        private Button btnRemoveGCode;
        private Button btnAddGCode;
        /// <summary>
        /// Disabled until FillDetails first runs and never disabled again afterwards, which is why
        /// the save handler checks gbDetails.Tag.
        /// </summary>
        private Button btnSaveChain;
        private Button btnDeleteChain;
        private Button btnNewChain;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The leistungsService that returns and persists the OMIM-G-Chains as well as all available OMIM-G-Codes.
        /// </summary>
        private ILeistungsvergabeService _leistungsService = ServiceManager.GetService<ILeistungsvergabeService>();

        /// <summary>
        /// Default Constructor to initialize the dialog.
        /// </summary>
        public OmimChainManagementDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Let the service read all chains and available codes for display.
        /// </summary>
        private void OmimChainManagementDialog_Load(object sender, EventArgs e)
        {
            // The service is asked for both lists in the Load handler rather than the constructor.
            InitCodeList();
            InitChainList();
        }

        #region Init and Reset lists


        /// <summary>
        /// Read all existing OMIM-Chains from the database and display them as a list.
        /// </summary>
        private void InitChainList()
        {
            lbOMIMChains.DataSource = null;
            OMIMChain[] chains = _leistungsService.GetAllOMIMChains();
            lbOMIMChains.DataSource = chains;
        }

        /// <summary>
        /// Read all know OMIM-Codes from the database and display them as a list.
        /// </summary>
        private void InitCodeList()
        {
            lbSearchResults.DataSource = null;
            // The list from the service is bound as returned, without a copy; items show their
            // ToString, since no DisplayMember is set.
            List<OmimAngabe> codes = _leistungsService.GetOmimGAndPCodes();
            lbSearchResults.DataSource = codes;
        }

        /// <summary>
        /// Reset the whole OMIMChain-Detail.
        /// </summary>
        private void ResetDetails()
        {
            // A null Tag turns the save handler into a no-op until another chain is loaded.
            gbDetails.Tag = null;
            tbChainName.Text = string.Empty;
            lbChainEntries.DataSource = null;
            // Disabling the group also shuts off the code lists and the add and remove buttons
            // inside it.
            gbDetails.Enabled = false;
        }

        #endregion

        #region Events

        /// <summary>
        /// Delete currently selected OMIMChain if possible and refresh the list.
        /// </summary>
        private void btnDeleteChain_Click(object sender, EventArgs e)
        {
            // if there is really a chain selected and it is saved in the db
            if(lbOMIMChains.SelectedItem != null)
            {
                // Only the selection in the chain list is deleted, never gbDetails.Tag, so an
                // unsaved new chain is not affected.
                OMIMChain chain = lbOMIMChains.SelectedItem as OMIMChain;
                // Stored chains have a positive ID, so the -1 set by btnNewChain_Click is
                // rejected; the confirmation question is asked only after both earlier checks
                // succeed, since && stops at the first false operand.
                if (chain != null
                    && chain.ChainID > 0
                    && MessageBox.Show(string.Format("Möchten Sie die Kette {0} wirklich löschen?",chain.ChainName), "Bestätigung erforderlich", 
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    _leistungsService.DeleteOMIMChain(chain.ChainID);
                    // The details may still show the removed chain, so they are cleared, and the
                    // list is reloaded without it.
                    ResetDetails();
                    InitChainList();
                }
            }
        }

        /// <summary>
        /// Show the selected OMIM-G-Chains details on the right.
        /// </summary>
        private void FillDetails(OMIMChain chain)
        {
            gbDetails.Enabled = true;
            // The chain instance is kept itself, so add and remove edit it directly until it is
            // saved or discarded.
            gbDetails.Tag = chain;

            tbChainName.Text = chain.ChainName;
            // The ListBox shows the chain's own collection, which it does not redraw by itself
            // when that collection changes.
            lbChainEntries.DataSource = chain.OMIMGCodes;
            btnSaveChain.Enabled = true;
        }

        /// <summary>
        /// Add the clicked code to the actual OMIMChain.
        /// </summary>
        private void btnAddGCode_Click(object sender, EventArgs e)
        {
            if (lbSearchResults.SelectedItem != null)
            {
                OmimAngabe code = lbSearchResults.SelectedItem as OmimAngabe;
                if (code != null)
                {
                    // add code if it is not already in the list
                    OMIMChain workingChain = gbDetails.Tag as OMIMChain;
                    // The chain is present because the add button is reachable only while
                    // gbDetails is enabled. Only the OmimGCode of the chosen entry is stored, and
                    // it is skipped if the chain already contains it, so adding it twice yields
                    // one entry.
                    if (!workingChain.OMIMGCodes.Contains(code.OmimGCode))
                    {
                        workingChain.OMIMGCodes.Add(code.OmimGCode);
                        // Unbinding and rebinding forces the ListBox to redraw; rebinding the same
                        // collection while it is still bound would leave the new code invisible.
                        lbChainEntries.DataSource = null;
                        lbChainEntries.DataSource = workingChain.OMIMGCodes;
                    }
                }
            }
        }

        /// <summary>
        /// Remove the clicked code from the actual  OMIMChain.
        /// </summary>
        private void btnRemoveGCode_Click(object sender, EventArgs e)
        {
            if (lbChainEntries.SelectedItem != null)
            {
                OMIMChain workingChain = gbDetails.Tag as OMIMChain;
                if(workingChain != null)
                {
                    // The selection is cast to string and removed by value, then the list is
                    // rebound as in btnAddGCode_Click.
                    workingChain.OMIMGCodes.Remove(lbChainEntries.SelectedItem as string);
                    lbChainEntries.DataSource = null;
                    lbChainEntries.DataSource = workingChain.OMIMGCodes;
                }
            }
        }

        /// <summary>
        /// Create a new OMIMChain schema and display it in the right side.
        /// </summary>
        private void btnNewChain_Click(object sender, EventArgs e)
        {
            OMIMChain newEntry = new OMIMChain();
            // -1 marks a chain that has no stored record yet, which btnDeleteChain_Click refuses
            // to delete.
            newEntry.ChainID = -1;
            newEntry.ChainName = "Neue Kette";

            // Until saved, the new chain lives only in gbDetails.Tag and does not appear in the
            // chain list.
            FillDetails(newEntry);
            // Selecting and focusing the default name lets typing overwrite it directly.
            tbChainName.SelectAll();
            tbChainName.Focus();
        }

        /// <summary>
        /// Save the current OMIMChain to the database.
        /// </summary>
        private void btnSaveChain_Click(object sender, EventArgs e)
        {
            if (gbDetails.Tag != null)
            {
                OMIMChain workingChain = gbDetails.Tag as OMIMChain;
                if (workingChain != null)
                {
                    // The text box is copied into the chain only here; typing a name does not
                    // change the chain earlier.
                    workingChain.ChainName = tbChainName.Text;
                }
                // save
                _leistungsService.SaveOMIMChain(workingChain);

                // refresh (reset)
                ResetDetails();
                // After saving, the list is rebuilt from the service and the details stay empty
                // until a chain is picked again.
                InitChainList();
            }
        }

        #endregion

        /// <summary>
        /// Enable the add-Button if there is an item selected.
        /// </summary>
        private void lbSearchResults_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The add button is enabled exactly while a code is selected.
            btnAddGCode.Enabled = lbSearchResults.SelectedItem != null;
        }

        /// <summary>
        /// Enable the remove-Button if there is an item selected.
        /// </summary>
        private void lbChainEntries_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The remove button follows whether a chain entry is selected.
            btnRemoveGCode.Enabled = lbChainEntries.SelectedItem != null;
        }

        /// <summary>
        /// Show the details of the selected OMIMChain.
        /// </summary>
        private void lbOMIMChains_SelectedIndexChanged(object sender, EventArgs e)
        {
            OMIMChain chain = lbOMIMChains.SelectedItem as OMIMChain;
            // Without a selected chain the details keep their current content.
            if (chain != null)
            {
                FillDetails(chain);
            }
        }

        /// <summary>
        /// Clean Objects.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose call, not when called from a
            // finalizer, as in the usual WinForms pattern.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Designer generierter Code

        /// <summary>
        /// Designer support Methode. 
        /// Den Inhalt der Methode mit dem Code-Editor nicht aendern.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbSearchResults = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lbOMIMChains = new System.Windows.Forms.ListBox();
            this.gbDetails = new System.Windows.Forms.GroupBox();
            this.btnRemoveGCode = new System.Windows.Forms.Button();
            this.btnAddGCode = new System.Windows.Forms.Button();
            this.lbChainEntries = new System.Windows.Forms.ListBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbChainName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnSaveChain = new System.Windows.Forms.Button();
            this.btnDeleteChain = new System.Windows.Forms.Button();
            this.btnNewChain = new System.Windows.Forms.Button();
            this.ContentPanel.SuspendLayout();
            this.gbDetails.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.Controls.Add(this.btnNewChain);
            this.ContentPanel.Controls.Add(this.btnSaveChain);
            this.ContentPanel.Controls.Add(this.btnDeleteChain);
            this.ContentPanel.Controls.Add(this.gbDetails);
            this.ContentPanel.Controls.Add(this.lbOMIMChains);
            this.ContentPanel.Controls.Add(this.label1);
            this.ContentPanel.Size = new System.Drawing.Size(648, 485);
            // 
            // BtnPanel
            // 
            this.BtnPanel.Location = new System.Drawing.Point(0, 0);
            this.BtnPanel.Size = new System.Drawing.Size(504, 36);
            // 
            // lbSearchResults
            // 
            this.lbSearchResults.FormattingEnabled = true;
            this.lbSearchResults.Location = new System.Drawing.Point(384, 54);
            this.lbSearchResults.Name = "lbSearchResults";
            this.lbSearchResults.Size = new System.Drawing.Size(232, 251);
            this.lbSearchResults.TabIndex = 15;
            this.lbSearchResults.SelectedIndexChanged += new System.EventHandler(this.lbSearchResults_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(145, 13);
            this.label1.TabIndex = 16;
            this.label1.Text = "Vorhandene OMIM-G-Ketten:";
            // 
            // lbOMIMChains
            // 
            this.lbOMIMChains.FormattingEnabled = true;
            this.lbOMIMChains.Location = new System.Drawing.Point(20, 42);
            this.lbOMIMChains.Name = "lbOMIMChains";
            this.lbOMIMChains.Size = new System.Drawing.Size(358, 108);
            this.lbOMIMChains.TabIndex = 19;
            this.lbOMIMChains.SelectedIndexChanged += new System.EventHandler(this.lbOMIMChains_SelectedIndexChanged);
            // 
            // gbDetails
            // 
            this.gbDetails.Controls.Add(this.btnRemoveGCode);
            this.gbDetails.Controls.Add(this.btnAddGCode);
            this.gbDetails.Controls.Add(this.lbChainEntries);
            this.gbDetails.Controls.Add(this.label3);
            this.gbDetails.Controls.Add(this.tbChainName);
            this.gbDetails.Controls.Add(this.label2);
            this.gbDetails.Controls.Add(this.lbSearchResults);
            this.gbDetails.Enabled = false;
            this.gbDetails.Location = new System.Drawing.Point(20, 156);
            this.gbDetails.Name = "gbDetails";
            this.gbDetails.Size = new System.Drawing.Size(622, 311);
            this.gbDetails.TabIndex = 20;
            this.gbDetails.TabStop = false;
            this.gbDetails.Text = "Details";
            // 
            // btnRemoveGCode
            // 
            this.btnRemoveGCode.Enabled = false;
            this.btnRemoveGCode.Location = new System.Drawing.Point(267, 92);
            this.btnRemoveGCode.Name = "btnRemoveGCode";
            this.btnRemoveGCode.Size = new System.Drawing.Size(111, 27);
            this.btnRemoveGCode.TabIndex = 21;
            this.btnRemoveGCode.Text = "Entfernen =>";
            this.btnRemoveGCode.UseVisualStyleBackColor = true;
            this.btnRemoveGCode.Click += new System.EventHandler(this.btnRemoveGCode_Click);
            // 
            // btnAddGCode
            // 
            this.btnAddGCode.Enabled = false;
            this.btnAddGCode.Location = new System.Drawing.Point(247, 58);
            this.btnAddGCode.Name = "btnAddGCode";
            this.btnAddGCode.Size = new System.Drawing.Size(111, 28);
            this.btnAddGCode.TabIndex = 20;
            this.btnAddGCode.Text = "<= hinzufügen";
            this.btnAddGCode.UseVisualStyleBackColor = true;
            this.btnAddGCode.Click += new System.EventHandler(this.btnAddGCode_Click);
            // 
            // lbChainEntries
            // 
            this.lbChainEntries.FormattingEnabled = true;
            this.lbChainEntries.Location = new System.Drawing.Point(102, 58);
            this.lbChainEntries.Name = "lbChainEntries";
            this.lbChainEntries.Size = new System.Drawing.Size(139, 238);
            this.lbChainEntries.TabIndex = 19;
            this.lbChainEntries.SelectedIndexChanged += new System.EventHandler(this.lbChainEntries_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 58);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(83, 13);
            this.label3.TabIndex = 18;
            this.label3.Text = "OMIM-G-Codes:";
            // 
            // tbChainName
            // 
            this.tbChainName.Location = new System.Drawing.Point(99, 23);
            this.tbChainName.Name = "tbChainName";
            this.tbChainName.Size = new System.Drawing.Size(142, 20);
            this.tbChainName.TabIndex = 17;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, 13);
            this.label2.TabIndex = 16;
            this.label2.Text = "Name:";
            // 
            // btnSaveChain
            // 
            this.btnSaveChain.Enabled = false;
            this.btnSaveChain.Location = new System.Drawing.Point(400, 126);
            this.btnSaveChain.Name = "btnSaveChain";
            this.btnSaveChain.Size = new System.Drawing.Size(216, 23);
            this.btnSaveChain.TabIndex = 22;
            this.btnSaveChain.Text = "<= Änderungen von unten übernehmen";
            this.btnSaveChain.UseVisualStyleBackColor = true;
            this.btnSaveChain.Click += new System.EventHandler(this.btnSaveChain_Click);
            // 
            // btnDeleteChain
            // 
            this.btnDeleteChain.Location = new System.Drawing.Point(400, 84);
            this.btnDeleteChain.Name = "btnDeleteChain";
            this.btnDeleteChain.Size = new System.Drawing.Size(216, 23);
            this.btnDeleteChain.TabIndex = 23;
            this.btnDeleteChain.Text = "Komplette Kette löschen";
            this.btnDeleteChain.UseVisualStyleBackColor = true;
            this.btnDeleteChain.Click += new System.EventHandler(this.btnDeleteChain_Click);
            // 
            // btnNewChain
            // 
            this.btnNewChain.Location = new System.Drawing.Point(400, 42);
            this.btnNewChain.Name = "btnNewChain";
            this.btnNewChain.Size = new System.Drawing.Size(135, 23);
            this.btnNewChain.TabIndex = 26;
            this.btnNewChain.Text = "+ Neue Kette anlegen";
            this.btnNewChain.UseVisualStyleBackColor = true;
            this.btnNewChain.Click += new System.EventHandler(this.btnNewChain_Click);
            // 
            // OmimChainManagementDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(672, 533);
            this.Name = "OmimChainManagementDialog";
            this.Text = "Verwalten der OMIM-G-Ketten";
            this.Load += new System.EventHandler(this.OmimChainManagementDialog_Load);
            this.ContentPanel.ResumeLayout(false);
            this.ContentPanel.PerformLayout();
            this.gbDetails.ResumeLayout(false);
            this.gbDetails.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
