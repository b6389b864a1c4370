/*
 * Lets the user maintain named chains of HGNC gene symbols. On load it binds every known code and
 * every stored chain from the leistungs service to two list boxes. Selecting a chain, or creating
 * a new one, puts it into the details group box. The chain being edited lives in gbDetails.Tag:
 * FillDetails sets it, the add, remove and save handlers read it, and ResetDetails clears it. Add
 * and remove change that chain's code collection in memory only; nothing reaches the service until
 * save or delete, after which the details are cleared and the chain list is reloaded.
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
    /// Dialog to show, add and delete chains of HGNC-Gensymbol-Codes.
    /// </summary>
    public class HGNCChainManagementDialog : DialogBase
    {
        private Label label1;
        /// <summary>
        /// Lists every code returned by the service; it sits inside gbDetails, so it can only be
        /// used while a chain is being edited.
        /// </summary>
        private ListBox lbSearchResults;
        /// <summary>
        /// Its Tag holds the chain under edit, and its Enabled flag shows whether there is one;
        /// while disabled it also blocks the add and remove buttons and both inner lists.
        /// </summary>
        private GroupBox gbDetails;
        private Label label2;
        private ListBox lbHGNCChains;
        /// <summary>
        /// Bound directly to the code collection of the chain under edit.
        /// </summary>
        private ListBox lbChainEntries;
        private Label label3;
        private TextBox tbChainName;
        private Button btnRemoveCode;
        private Button btnAddCode;
        /// <summary>
        /// Starts disabled and is enabled by FillDetails; ResetDetails does not switch it off
        /// again, so its handler checks gbDetails.Tag itself.
        /// </summary>
        private Button btnSaveChain;
        private Button btnDeleteChain;
        private Button btnNewChain;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The leistungsService that returns and persists the HGNC-Gensymbol-Chains as well as all available HGNC-Gensymbol-Codes.
        /// </summary>
        private ILeistungsvergabeService _leistungsService = ServiceManager.GetService<ILeistungsvergabeService>();

        /// <summary>
        /// Default Constructor to initialize the dialog.
        /// </summary>
        public HGNCChainManagementDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Let the service read all chains and available codes for display.
        /// </summary>
        private void HGNCChainManagementDialog_Load(object sender, EventArgs e)
        {
            // Both lists are filled in the Load handler rather than the constructor, so the
            // service is asked for data when the form loads.
            InitCodeList();
            InitChainList();
        }

        #region Init and Reset lists


        /// <summary>
        /// Read all existing HGNC-Chains from the database and display them as a list.
        /// </summary>
        private void InitChainList()
        {
            lbHGNCChains.DataSource = null;
            HGNCChain[] chains = _leistungsService.GetAllHGNCChains();
            lbHGNCChains.DataSource = chains;
        }

        /// <summary>
        /// Read all know HGNC-Codes from the database and display them as a list.
        /// </summary>
        private void InitCodeList()
        {
            lbSearchResults.DataSource = null;
            // The service result is copied into a new list before binding; each item is shown by
            // its ToString, since no DisplayMember is set.
            List<HGNCAngabe> codes = new List<HGNCAngabe>(_leistungsService.GetAllHGNCCodes());
            lbSearchResults.DataSource = codes;
        }

        /// <summary>
        /// Reset the whole HGNCChain-Detail.
        /// </summary>
        private void ResetDetails()
        {
            // With Tag cleared, the save handler does nothing until another chain is loaded into
            // the details.
            gbDetails.Tag = null;
            tbChainName.Text = string.Empty;
            lbChainEntries.DataSource = null;
            // Disabling the group also disables the add and remove buttons and both code lists
            // inside it.
            gbDetails.Enabled = false;
        }

        #endregion

        #region Events

        /// <summary>
        /// Delete currently selected HGNCChain if possible and refresh the list.
        /// </summary>
        private void btnDeleteChain_Click(object sender, EventArgs e)
        {
            // if there is really a chain selected and it is saved in the db
            if(lbHGNCChains.SelectedItem != null)
            {
                // Deletion works on the selection in the chain list, not on gbDetails.Tag, so a
                // new chain shown only in the details is not touched.
                HGNCChain chain = lbHGNCChains.SelectedItem as HGNCChain;
                // ChainID > 0 excludes chains not yet stored, such as the -1 set by
                // btnNewChain_Click; the confirmation box only appears when both earlier checks
                // pass, because && stops at the first false operand.
                if (chain != null
                    && chain.ChainID > 0
                    && MessageBox.Show(string.Format("Möchten Sie die Kette {0} wirklich löschen?",chain.ChainName), "Bestätigung erforderlich", 
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    _leistungsService.DeleteHGNCChain(chain.ChainID);
                    // The details are cleared because they may still show the deleted chain, and
                    // the list is reloaded so the deleted entry disappears.
                    ResetDetails();
                    InitChainList();
                }
            }
        }

        /// <summary>
        /// Show the selected HGNC-Gensymbol-Chains details on the right.
        /// </summary>
        private void FillDetails(HGNCChain chain)
        {
            gbDetails.Enabled = true;
            // The chain object itself is stored, not a copy, so later add and remove calls change
            // it directly.
            gbDetails.Tag = chain;

            tbChainName.Text = chain.ChainName;
            // The ListBox shows the chain's own code collection; changes to it only appear after
            // the binding is reset, as the add and remove handlers do.
            lbChainEntries.DataSource = chain.HGNCCodes;
            btnSaveChain.Enabled = true;
        }

        /// <summary>
        /// Add the clicked Symbol to the HGNCChain.
        /// </summary>
        private void btnAddCode_Click(object sender, EventArgs e)
        {
            if (lbSearchResults.SelectedItem != null)
            {
                HGNCAngabe code = lbSearchResults.SelectedItem as HGNCAngabe;
                if (code != null)
                {
                    // add code if it is not already in the list
                    HGNCChain workingChain = gbDetails.Tag as HGNCChain;
                    // Tag holds a chain here because the add button lies inside gbDetails, which
                    // is only enabled after FillDetails. The Contains check skips a symbol that is
                    // already in the chain, so adding the same code twice leaves one entry.
                    if (!workingChain.HGNCCodes.Contains(code.GenSymbol))
                    {
                        workingChain.HGNCCodes.Add(code.GenSymbol);
                        // Setting DataSource to null and back makes the ListBox rebuild its items;
                        // assigning the same collection again while it is still bound would not
                        // show the new entry.
                        lbChainEntries.DataSource = null;
                        lbChainEntries.DataSource = workingChain.HGNCCodes;
                    }
                }
            }
        }

        /// <summary>
        /// Remove the clicked code from the actual  HGNCChain.
        /// </summary>
        private void btnRemoveCode_Click(object sender, EventArgs e)
        {
            if (lbChainEntries.SelectedItem != null)
            {
                HGNCChain workingChain = gbDetails.Tag as HGNCChain;
                if(workingChain != null)
                {
                    // The selected entry is cast to string and removed by value; the rebinding
                    // below refreshes the list in the same way as in btnAddCode_Click.
                    workingChain.HGNCCodes.Remove(lbChainEntries.SelectedItem as string);
                    lbChainEntries.DataSource = null;
                    lbChainEntries.DataSource = workingChain.HGNCCodes;
                }
            }
        }

        /// <summary>
        /// Create a new HGNCChain schema and display it in the right side.
        /// </summary>
        private void btnNewChain_Click(object sender, EventArgs e)
        {
            HGNCChain newEntry = new HGNCChain();
            // -1 marks a chain that is not yet stored; btnDeleteChain_Click refuses IDs that are
            // not positive.
            newEntry.ChainID = -1;
            newEntry.ChainName = "Neue Kette";

            // The new chain exists only in gbDetails.Tag until it is saved; it is not added to the
            // chain list.
            FillDetails(newEntry);
            // The default name is selected and focused so that typing replaces it.
            tbChainName.SelectAll();
            tbChainName.Focus();
        }

        /// <summary>
        /// Save the current HGNCChain to the database.
        /// </summary>
        private void btnSaveChain_Click(object sender, EventArgs e)
        {
            if (gbDetails.Tag != null)
            {
                HGNCChain workingChain = gbDetails.Tag as HGNCChain;
                if (workingChain != null)
                {
                    // The name is taken from the text box only at save time; typing into it does
                    // not change the chain before this.
                    workingChain.ChainName = tbChainName.Text;
                }
                // save
                _leistungsService.SaveHGNCChain(workingChain);

                // refresh (reset)
                ResetDetails();
                // Reloading from the service shows the stored chains after the save, and the
                // cleared details require a new selection before further edits.
                InitChainList();
            }
        }

        #endregion

        /// <summary>
        /// Enable the add-Button if there is an item selected.
        /// </summary>
        private void lbSearchResults_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The add button is usable only while a code is selected.
            btnAddCode.Enabled = lbSearchResults.SelectedItem != null;
        }

        /// <summary>
        /// Enable the remove-Button if there is an item selected.
        /// </summary>
        private void lbChainEntries_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnRemoveCode.Enabled = lbChainEntries.SelectedItem != null;
        }

        /// <summary>
        /// Show the details of the selected HGNC-Gensymbol-Chain.
        /// </summary>
        private void lbHGNCChains_SelectedIndexChanged(object sender, EventArgs e)
        {
            HGNCChain chain = lbHGNCChains.SelectedItem as HGNCChain;
            // A null selection leaves the details as they are.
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
            // The container is disposed only on an explicit Dispose call, not when called from a
            // finalizer, following the usual WinForms pattern.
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
            this.lbHGNCChains = new System.Windows.Forms.ListBox();
            this.gbDetails = new System.Windows.Forms.GroupBox();
            this.btnRemoveCode = new System.Windows.Forms.Button();
            this.btnAddCode = new System.Windows.Forms.Button();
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
            this.ContentPanel.Controls.Add(this.lbHGNCChains);
            this.ContentPanel.Controls.Add(this.label1);
            this.ContentPanel.Size = new System.Drawing.Size(648, 485);
            // 
            // BtnPanel
            // 
            this.BtnPanel.Location = new System.Drawing.Point(0, 0);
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
            this.label1.Size = new System.Drawing.Size(191, 13);
            this.label1.TabIndex = 16;
            this.label1.Text = "Vorhandene HGNC-Gensymbol-Ketten:";
            // 
            // lbHGNCChains
            // 
            this.lbHGNCChains.FormattingEnabled = true;
            this.lbHGNCChains.Location = new System.Drawing.Point(20, 42);
            this.lbHGNCChains.Name = "lbHGNCChains";
            this.lbHGNCChains.Size = new System.Drawing.Size(358, 108);
            this.lbHGNCChains.TabIndex = 19;
            this.lbHGNCChains.SelectedIndexChanged += new System.EventHandler(this.lbHGNCChains_SelectedIndexChanged);
            // 
            // gbDetails
            // 
            this.gbDetails.Controls.Add(this.btnRemoveCode);
            this.gbDetails.Controls.Add(this.btnAddCode);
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
            // btnRemoveCode
            // 
            this.btnRemoveCode.Enabled = false;
            this.btnRemoveCode.Location = new System.Drawing.Point(267, 92);
            this.btnRemoveCode.Name = "btnRemoveCode";
            this.btnRemoveCode.Size = new System.Drawing.Size(111, 27);
            this.btnRemoveCode.TabIndex = 21;
            this.btnRemoveCode.Text = "Entfernen =>";
            this.btnRemoveCode.UseVisualStyleBackColor = true;
            this.btnRemoveCode.Click += new System.EventHandler(this.btnRemoveCode_Click);
            // 
            // btnAddCode
            // 
            this.btnAddCode.Enabled = false;
            this.btnAddCode.Location = new System.Drawing.Point(247, 58);
            this.btnAddCode.Name = "btnAddCode";
            this.btnAddCode.Size = new System.Drawing.Size(111, 28);
            this.btnAddCode.TabIndex = 20;
            this.btnAddCode.Text = "<= hinzufügen";
            this.btnAddCode.UseVisualStyleBackColor = true;
            this.btnAddCode.Click += new System.EventHandler(this.btnAddCode_Click);
            // 
            // lbChainEntries
            // 
            this.lbChainEntries.FormattingEnabled = true;
            this.lbChainEntries.Location = new System.Drawing.Point(107, 58);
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
            this.label3.Size = new System.Drawing.Size(95, 13);
            this.label3.TabIndex = 18;
            this.label3.Text = "Gensymbol-Codes:";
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
            // HGNCChainManagementDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(672, 533);
            this.Name = "HGNCChainManagementDialog";
            this.Text = "Verwalten der HGNC-Gensymbol-Ketten";
            this.Load += new System.EventHandler(this.HGNCChainManagementDialog_Load);
            this.ContentPanel.ResumeLayout(false);
            this.ContentPanel.PerformLayout();
            this.gbDetails.ResumeLayout(false);
            this.gbDetails.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
