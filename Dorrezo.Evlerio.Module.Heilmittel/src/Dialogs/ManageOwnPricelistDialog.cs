/*
 * Lets the user view and edit their own remedy prices next to the official price list. On Load the
 * form fetches today's official list and the stored own prices from a HeilmittelService. The
 * service merges them into one dictionary keyed by official entry, and the form shows one list row
 * per entry, with the pair stored in that row's Tag. Selecting a row copies the pair into the
 * detail controls and into lblHMDescription.Tag, which the save and delete handlers read back.
 * After a successful service call the row is rebuilt in place and the details are cleared.
 */
using Dorrezo.Evlerio.Beo.Heilmittel;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Heilmittel.Dialogs
{
    public class ManageOwnPricelistDialog : Form
    {
        /// <summary>
        /// Used by every load, merge, save and delete call; either passed in, built by
        /// InitHMService, or created by the loaders when still null.
        /// </summary>
        HeilmittelService _clientHMService;

        /// <summary>
        /// True while code sets the detail controls, so ControlChanged leaves the save button as it
        /// is.
        /// </summary>
        bool initialising;

        public ManageOwnPricelistDialog()
        {
            InitializeComponent();
            // Only this constructor calls Initialize on a service it creates; the other takes the
            // caller's service unchanged.
            InitHMService();
        }

        public ManageOwnPricelistDialog(HeilmittelService ClientHMService)
        {
            InitializeComponent();
            _clientHMService = ClientHMService;
        }

        private void InitHMService()
        {
            if (_clientHMService == null)
            {
                _clientHMService = new HeilmittelService();
                _clientHMService.Initialize();
            }
        }

        private void ManageOwnPricelistDialog_Load(object sender, EventArgs e)
        {
            HMPreise officialPreisliste = LoadOfficialPriceList();
            List<OwnPriceForHeilmittel> ownPreisliste = LoadOwnPriceList();

            MergeAndShowPriceLists(officialPreisliste, ownPreisliste);
        }

        /// <summary>
        /// Rebuilds the list from scratch; a null result from MergePriceLists leaves it empty.
        /// </summary>
        private void MergeAndShowPriceLists(HMPreise officialPreisliste, List<OwnPriceForHeilmittel> ownPreisliste)
        {
            if (_clientHMService == null)
            {
                _clientHMService = new HeilmittelService();
            }

            lvHeilmittel.Items.Clear();
            Dictionary<HMPreiseHMP, OwnPriceForHeilmittel> dicMerged = _clientHMService.MergePriceLists(officialPreisliste, ownPreisliste);

            if (dicMerged != null)
            {
                foreach (KeyValuePair<HMPreiseHMP, OwnPriceForHeilmittel> kvp in dicMerged)
                {
                    var lvi = GetListViewItem(kvp);
                    lvHeilmittel.Items.Add(lvi);
                }
            }
        }

        /// <summary>
        /// Builds six cells for the six columns: description, official valid-from, official price,
        /// own price, own valid-from and the permanent flag. Without an own price, dashes and a
        /// blank fill the last three cells, so every row has all six.
        /// </summary>
        private ListViewItem GetListViewItem(KeyValuePair<HMPreiseHMP, OwnPriceForHeilmittel> kvp)
        {
            var lvi = new ListViewItem(GetHeilmittelDescription(kvp.Key));
            var gueltig_ab = GetGueltig_ab_FromDatestring(kvp.Key.Gueltig_ab);
            // An unparsable date comes back as DateTime.MinValue and is shown as a dash.
            lvi.SubItems.Add((gueltig_ab > DateTime.MinValue) ? gueltig_ab.ToShortDateString() : "-");

            float fltPrice = 0;
            // The official price is a string; dots become commas before parsing in the current
            // culture, so "12.34" reads as 12.34 where the comma is the decimal separator. A value
            // that does not parse shows as a dash.
            if (float.TryParse(kvp.Key.Hoechstpreis.Replace('.', ','), out fltPrice))
            {
                lvi.SubItems.Add(fltPrice.ToString("C", System.Globalization.CultureInfo.CurrentCulture));
            }
            else
            {
                lvi.SubItems.Add("-");
            }

            if (kvp.Value != null)
            {
                // Own prices are kept in cents: 1234 becomes 12.34 and is formatted as currency.
                float fltOwnPrice = (float)(kvp.Value.HoechstpreisInCent / 100f);
                lvi.SubItems.Add(fltOwnPrice.ToString("C", System.Globalization.CultureInfo.CurrentCulture));
                lvi.SubItems.Add(kvp.Value.Gueltig_ab.ToShortDateString());
                lvi.SubItems.Add(kvp.Value.DoNotDelete ? "Ja" : "");
            }
            else
            {
                lvi.SubItems.Add("-");
                lvi.SubItems.Add("-");
                lvi.SubItems.Add("");
            }

            // The row keeps the whole pair, so selection, save and delete can reach both the
            // official entry and the own price.
            lvi.Tag = kvp;
            return lvi;
        }

        /// <summary>
        /// Produces "[area] name - HMP4", used both as row text and in the detail label.
        /// </summary>
        private string GetHeilmittelDescription(HMPreiseHMP key)
        {
            var sb = new System.Text.StringBuilder();
            sb.Append("[");
            sb.Append(key.Heilmittelbereich);
            sb.Append("] ");
            sb.Append(key.Bezeichnung);
            sb.Append(" - ");
            sb.Append(key.HMP4);
            return sb.ToString();
        }

        List<OwnPriceForHeilmittel> LoadOwnPriceList()
        {
            List<OwnPriceForHeilmittel> ownPreisliste = null;

            if (_clientHMService == null)
            {
                _clientHMService = new HeilmittelService();
            }

            ownPreisliste = _clientHMService.GetOwnPricelist(false);
            return ownPreisliste;
        }

        HMPreise LoadOfficialPriceList()
        {
            if (_clientHMService == null)
            {
                _clientHMService = new HeilmittelService();
            }

            return _clientHMService.GetRemedyPricelist(DateTime.Today);
        }

        /// <summary>
        /// Clears and disables the detail controls and both action buttons, with the flag set so
        /// these changes do not enable saving.
        /// </summary>
        private void ResetDetails()
        {
            initialising = true;
            lblHMDescription.Text = string.Empty;
            lblHMDescription.Tag = null;
            nudOwnPrice.Value = decimal.Zero;
            nudOwnPrice.Enabled = false;
            cbDoNotOverwriteOwnPrice.Checked = false;
            cbDoNotOverwriteOwnPrice.Enabled = false;
            btnDeleteOwnPrice.Enabled = false;
            btnApplyChanges.Enabled = false;
            initialising = false;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void lvHeilmittel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Acts only when exactly one row is selected; when the selection becomes empty nothing
            // happens and the details keep the last row.
            if (lvHeilmittel.SelectedItems != null && lvHeilmittel.SelectedItems.Count == 1)
            {
                var kvp = (KeyValuePair<HMPreiseHMP, OwnPriceForHeilmittel>)lvHeilmittel.SelectedItems[0].Tag;
                FillDetails(kvp);
            }
        }

        private void FillDetails(KeyValuePair<HMPreiseHMP, OwnPriceForHeilmittel> kvp)
        {
            initialising = true;
            ResetDetails();

            lblHMDescription.Text = GetHeilmittelDescription(kvp.Key);

            if (kvp.Value != null)
            {
                // The cents value must lie in the control's 0 to 99999 range, otherwise
                // NumericUpDown throws.
                nudOwnPrice.Value = kvp.Value.HoechstpreisInCent;
                cbDoNotOverwriteOwnPrice.Checked = kvp.Value.DoNotDelete;
                // Deleting needs a stored ID, so a pair with no own price or no positive ID keeps
                // the delete button off.
                btnDeleteOwnPrice.Enabled = (kvp.Value.RemedyPriceID > 0L);
            }

            nudOwnPrice.Enabled = true;
            cbDoNotOverwriteOwnPrice.Enabled = true;
            // Stored here for the save and delete handlers.
            lblHMDescription.Tag = kvp;
            initialising = false;
        }

        private void btnDeleteOwnPrice_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show("Möchten Sie diesen Preis wirklich löschen?", "Bestätigung erforderlich", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (dr == DialogResult.Yes)
            {
                // Only FillDetails enables the delete button, so this pair has an own price with a
                // positive ID.
                var kvp = (KeyValuePair<HMPreiseHMP, OwnPriceForHeilmittel>)lblHMDescription.Tag;
                bool result = _clientHMService.DeleteOwnPricelistItem(kvp.Value.RemedyPriceID);

                if (result)
                {
                    // KeyValuePair cannot be changed, so a new pair without own price replaces the
                    // row.
                    kvp = new KeyValuePair<HMPreiseHMP, OwnPriceForHeilmittel>(kvp.Key, null);
                    RefreshCurrentItem(kvp);
                    ResetDetails();
                }
                else
                {
                    MessageBox.Show("Fehler beim Löschen", "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Replaces the selected row: with row 3 selected, the new row goes in at 3, the old one
        /// shifts to 4 and is removed there.
        /// </summary>
        private void RefreshCurrentItem(KeyValuePair<HMPreiseHMP, OwnPriceForHeilmittel> kvp)
        {
            if (lvHeilmittel.SelectedItems != null && lvHeilmittel.SelectedItems.Count == 1)
            {
                var newLVI = GetListViewItem(kvp);
                var index = lvHeilmittel.SelectedItems[0].Index;
                lvHeilmittel.Items.Insert(index, newLVI);
                lvHeilmittel.Items.RemoveAt(index + 1);
            }
        }

        private void btnApplyChanges_Click(object sender, EventArgs e)
        {
            var kvp = (KeyValuePair<HMPreiseHMP, OwnPriceForHeilmittel>)lblHMDescription.Tag;
            if (kvp.Value == null)
            {
                // With no own price yet a new object is made, in a new pair because KeyValuePair
                // cannot be changed.
                kvp = new KeyValuePair<HMPreiseHMP, OwnPriceForHeilmittel>(kvp.Key, new OwnPriceForHeilmittel());
            }

            // The decimal cents value is truncated to int.
            kvp.Value.HoechstpreisInCent = (int)nudOwnPrice.Value;
            kvp.Value.DoNotDelete = cbDoNotOverwriteOwnPrice.Checked;
            kvp.Value.RemedyPositionNumber = kvp.Key.HMP4;
            // The own price takes the official entry's valid-from date, or DateTime.MinValue if
            // that string does not parse.
            kvp.Value.Gueltig_ab = GetGueltig_ab_FromDatestring(kvp.Key.Gueltig_ab);
            long newPreisID = _clientHMService.SaveOwnPriceInList(kvp.Value);

            // A positive ID means the save worked; it is stored so the rebuilt row and a later
            // delete use it.
            if (newPreisID > 0L)
            {
                kvp.Value.RemedyPriceID = newPreisID;
                RefreshCurrentItem(kvp);
                ResetDetails();
            }
            else
            {
                MessageBox.Show("Fehler beim Speichern.", "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Accepts only the exact form yyyy-MM-dd; null or any other form yields DateTime.MinValue,
        /// which GetListViewItem shows as a dash.
        /// </summary>
        private DateTime GetGueltig_ab_FromDatestring(string gueltig_ab_datestring)
        {
            DateTime? result = null;
            DateTime dt;
            if (DateTime.TryParseExact(gueltig_ab_datestring, "yyyy-MM-dd", null, System.Globalization.DateTimeStyles.AssumeLocal, out dt))
            {
                result = dt;
            }
            return result ?? DateTime.MinValue;
        }

        /// <summary>
        /// Wired to the price box's ValueChanged and the checkbox's CheckedChanged.
        /// </summary>
        private void ControlChanged(object sender, EventArgs e)
        {
            if (!initialising)
            {
                btnApplyChanges.Enabled= true;
            }
        }

        /// <summary>
        /// Typing into a NumericUpDown does not raise ValueChanged until the value is committed, so
        /// key presses enable saving at once.
        /// </summary>
        private void nudOwnPrice_KeyUp(object sender, KeyEventArgs e)
        {
            ControlChanged(sender, e);
        }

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManageOwnPricelistDialog));
            this.gbManagePricelist = new System.Windows.Forms.GroupBox();
            this.btnApplyChanges = new System.Windows.Forms.Button();
            this.cbDoNotOverwriteOwnPrice = new System.Windows.Forms.CheckBox();
            this.btnDeleteOwnPrice = new System.Windows.Forms.Button();
            this.nudOwnPrice = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.lblHMDescription = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lvHeilmittel = new System.Windows.Forms.ListView();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colValidFrom = new System.Windows.Forms.ColumnHeader();
            this.colOfficialPrice = new System.Windows.Forms.ColumnHeader();
            this.colOwnPrice = new System.Windows.Forms.ColumnHeader();
            this.colOwnPriceValidFrom = new System.Windows.Forms.ColumnHeader();
            this.colOwnPricePermanent = new System.Windows.Forms.ColumnHeader();
            this.btnClose = new System.Windows.Forms.Button();
            this.gbManagePricelist.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudOwnPrice)).BeginInit();
            this.SuspendLayout();
            // 
            // gbManagePricelist
            // 
            this.gbManagePricelist.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbManagePricelist.Controls.Add(this.btnApplyChanges);
            this.gbManagePricelist.Controls.Add(this.cbDoNotOverwriteOwnPrice);
            this.gbManagePricelist.Controls.Add(this.btnDeleteOwnPrice);
            this.gbManagePricelist.Controls.Add(this.nudOwnPrice);
            this.gbManagePricelist.Controls.Add(this.label2);
            this.gbManagePricelist.Controls.Add(this.lblHMDescription);
            this.gbManagePricelist.Controls.Add(this.label1);
            this.gbManagePricelist.Controls.Add(this.lvHeilmittel);
            this.gbManagePricelist.Location = new System.Drawing.Point(5, 3);
            this.gbManagePricelist.Name = "gbManagePricelist";
            this.gbManagePricelist.Size = new System.Drawing.Size(773, 419);
            this.gbManagePricelist.TabIndex = 0;
            this.gbManagePricelist.TabStop = false;
            this.gbManagePricelist.Text = "Eigene Preise für Heilmittel";
            // 
            // btnApplyChanges
            // 
            this.btnApplyChanges.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApplyChanges.Enabled = false;
            this.btnApplyChanges.Image = SR.disk_blue;
            this.btnApplyChanges.Location = new System.Drawing.Point(624, 382);
            this.btnApplyChanges.Name = "btnApplyChanges";
            this.btnApplyChanges.Size = new System.Drawing.Size(143, 30);
            this.btnApplyChanges.TabIndex = 8;
            this.btnApplyChanges.Text = "Änderungen &speichern";
            this.btnApplyChanges.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnApplyChanges.UseVisualStyleBackColor = true;
            this.btnApplyChanges.Click += new System.EventHandler(this.btnApplyChanges_Click);
            // 
            // cbDoNotOverwriteOwnPrice
            // 
            this.cbDoNotOverwriteOwnPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbDoNotOverwriteOwnPrice.Location = new System.Drawing.Point(211, 382);
            this.cbDoNotOverwriteOwnPrice.Name = "cbDoNotOverwriteOwnPrice";
            this.cbDoNotOverwriteOwnPrice.Size = new System.Drawing.Size(373, 34);
            this.cbDoNotOverwriteOwnPrice.TabIndex = 7;
            this.cbDoNotOverwriteOwnPrice.Text = "Eigenen Preis dauerhaft beibehalten (wird bei Updates der Stammdatei nicht überschrieben)";
            this.cbDoNotOverwriteOwnPrice.UseVisualStyleBackColor = true;
            this.cbDoNotOverwriteOwnPrice.CheckedChanged += new System.EventHandler(this.ControlChanged);
            // 
            // btnDeleteOwnPrice
            // 
            this.btnDeleteOwnPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeleteOwnPrice.Enabled = false;
            this.btnDeleteOwnPrice.Image = SR.delete2;
            this.btnDeleteOwnPrice.Location = new System.Drawing.Point(618, 328);
            this.btnDeleteOwnPrice.Name = "btnDeleteOwnPrice";
            this.btnDeleteOwnPrice.Size = new System.Drawing.Size(149, 25);
            this.btnDeleteOwnPrice.TabIndex = 6;
            this.btnDeleteOwnPrice.Text = "  Eigenen Preis &löschen";
            this.btnDeleteOwnPrice.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDeleteOwnPrice.UseVisualStyleBackColor = true;
            this.btnDeleteOwnPrice.Click += new System.EventHandler(this.btnDeleteOwnPrice_Click);
            // 
            // nudOwnPrice
            // 
            this.nudOwnPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.nudOwnPrice.Location = new System.Drawing.Point(121, 389);
            this.nudOwnPrice.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.nudOwnPrice.Name = "nudOwnPrice";
            this.nudOwnPrice.Size = new System.Drawing.Size(82, 20);
            this.nudOwnPrice.TabIndex = 5;
            this.nudOwnPrice.ValueChanged += new System.EventHandler(this.ControlChanged);
            this.nudOwnPrice.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nudOwnPrice_KeyUp);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 391);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(108, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Eigener Preis in Cent:";
            // 
            // lblHMDescription
            // 
            this.lblHMDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHMDescription.AutoEllipsis = true;
            this.lblHMDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblHMDescription.Location = new System.Drawing.Point(7, 359);
            this.lblHMDescription.Name = "lblHMDescription";
            this.lblHMDescription.Size = new System.Drawing.Size(760, 18);
            this.lblHMDescription.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 339);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(105, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Gewähltes Heilmittel:";
            // 
            // lvHeilmittel
            // 
            this.lvHeilmittel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvHeilmittel.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName,
            this.colValidFrom,
            this.colOfficialPrice,
            this.colOwnPrice,
            this.colOwnPriceValidFrom,
            this.colOwnPricePermanent});
            this.lvHeilmittel.FullRowSelect = true;
            this.lvHeilmittel.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvHeilmittel.HideSelection = false;
            this.lvHeilmittel.Location = new System.Drawing.Point(7, 19);
            this.lvHeilmittel.MultiSelect = false;
            this.lvHeilmittel.Name = "lvHeilmittel";
            this.lvHeilmittel.Size = new System.Drawing.Size(760, 303);
            this.lvHeilmittel.TabIndex = 0;
            this.lvHeilmittel.UseCompatibleStateImageBehavior = false;
            this.lvHeilmittel.View = System.Windows.Forms.View.Details;
            this.lvHeilmittel.SelectedIndexChanged += new System.EventHandler(this.lvHeilmittel_SelectedIndexChanged);
            // 
            // colName
            // 
            this.colName.Text = "Bezeichnung";
            this.colName.Width = 380;
            // 
            // colValidFrom
            // 
            this.colValidFrom.Text = "Gültig ab";
            this.colValidFrom.Width = 70;
            // 
            // colOfficialPrice
            // 
            this.colOfficialPrice.Text = "Preis";
            // 
            // colOwnPrice
            // 
            this.colOwnPrice.Text = "Eigener Preis";
            this.colOwnPrice.Width = 90;
            // 
            // colOwnPriceValidFrom
            // 
            this.colOwnPriceValidFrom.Text = "(gültig seit)";
            this.colOwnPriceValidFrom.Width = 85;
            // 
            // colOwnPricePermanent
            // 
            this.colOwnPricePermanent.Text = "dauerhaft";
            this.colOwnPricePermanent.Width = 75;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(683, 428);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(85, 27);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "S&chließen";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ManageOwnPricelistDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(784, 461);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.gbManagePricelist);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(800, 500);
            this.Name = "ManageOwnPricelistDialog";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "Eigene Heilmittelpreise verwalten";
            this.Load += new System.EventHandler(this.ManageOwnPricelistDialog_Load);
            this.gbManagePricelist.ResumeLayout(false);
            this.gbManagePricelist.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudOwnPrice)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbManagePricelist;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblHMDescription;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListView lvHeilmittel;
        private System.Windows.Forms.NumericUpDown nudOwnPrice;
        private System.Windows.Forms.CheckBox cbDoNotOverwriteOwnPrice;
        private System.Windows.Forms.Button btnDeleteOwnPrice;
        private System.Windows.Forms.Button btnApplyChanges;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colValidFrom;
        private System.Windows.Forms.ColumnHeader colOfficialPrice;
        private System.Windows.Forms.ColumnHeader colOwnPrice;
        private System.Windows.Forms.ColumnHeader colOwnPriceValidFrom;
        private System.Windows.Forms.ColumnHeader colOwnPricePermanent;
    }
}
