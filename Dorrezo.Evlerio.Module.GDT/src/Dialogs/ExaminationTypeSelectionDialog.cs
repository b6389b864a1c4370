/*
 * Shows examination strings of the form "code - description" in a list and lets the user pick one.
 * ShowExaminationTypes fills the rows and preselects the given code, or else the first row. OK, a
 * double-click or Enter copies the selected row's code into SelectedExaminationType, and Cancel
 * resets the property to an empty string.
 */
using Dorrezo.Evlerio.Client.Dialogs;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.GDT.Dialogs
{
    public class ExaminationTypeSelectionDialog : DialogBase
    {
        private List<string> _ExaminationTypes;

        private IContainer components = null;
        private Panel panel1;
        private Label lblName;
        private ListView lvExaminationTypes;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;

        public string SelectedExaminationType
        {
            get;
            set;
        }

        public ExaminationTypeSelectionDialog()
        {
            InitializeComponent();
            this.CancelButtonVisible = true;
            this.SelectedExaminationType = string.Empty;
        }

        public ExaminationTypeSelectionDialog(List<string> examinationTypes, string selectedExaminationType)
            : this()
        {
            _ExaminationTypes = examinationTypes;
            ShowExaminationTypes(selectedExaminationType);
            lvExaminationTypes.Focus();
        }

        public new DialogResult ShowDialog()
        {
            this.lvExaminationTypes.Focus();
            return base.ShowDialog();
        }

        private void ShowExaminationTypes(string SelectedExaminationType)
        {
            this.lvExaminationTypes.Items.Clear();
            if ((this._ExaminationTypes != null) && (this._ExaminationTypes.Count > 0))
            {
                foreach (string examinationType in this._ExaminationTypes)
                {
                    // An empty string splits into no parts; such entries are skipped.
                    string[] parts = examinationType.Split(new string[] { " - " }, StringSplitOptions.RemoveEmptyEntries);
                    if (parts.Length == 0)
                        continue;
                    ListViewItem item = new ListViewItem(parts[0]);
                    // Empty parts are dropped, so "A -  - B" shows "B" as the description, and any
                    // part after the second is not shown.
                    if (parts.Length > 1)
                    {
                        item.SubItems.Add(parts[1]);
                    }
                    else
                    {
                        item.SubItems.Add(string.Empty);
                    }
                    // Matching is exact and case-sensitive; when no row matches, the first row is
                    // selected below.
                    if (parts[0].Equals(SelectedExaminationType))
                        item.Selected = true;
                    this.lvExaminationTypes.Items.Add(item);
                }
            }
            if ((this.lvExaminationTypes.Items.Count > 0) && (this.lvExaminationTypes.SelectedItems.Count == 0))
            {
                lvExaminationTypes.Items[0].Selected = true;
            }
        }

        /// <summary>
        /// The property changes only when exactly one row is selected; otherwise it keeps its
        /// current value, which starts empty.
        /// </summary>
        private void SetSelectedExaminationType()
        {
            if (this.lvExaminationTypes.SelectedItems != null && this.lvExaminationTypes.SelectedItems.Count == 1)
            {
                this.SelectedExaminationType = this.lvExaminationTypes.SelectedItems[0].Text;
            }
        }

        /// <summary>
        /// Copies the selected row's code once the base OK handling has run.
        /// </summary>
        protected override void OnOkButtonClick(CancelEventArgs e)
        {
            base.OnOkButtonClick(e);
            SetSelectedExaminationType();
        }

        protected override void OnCancelButtonClick(EventArgs e)
        {
            base.OnCancelButtonClick(e);
            this.SelectedExaminationType = string.Empty;
        }

        /// <summary>
        /// Double-click and Enter on the list run the same OK handling as the button, then close
        /// the dialog with OK unless a handler has set Cancel.
        /// </summary>
        private void lvExaminationTypes_DoubleClick(object sender, EventArgs e)
        {
            if (this.lvExaminationTypes.SelectedItems.Count > 0)
            {
                CancelEventArgs args = new CancelEventArgs();
                OnOkButtonClick(args);
                if (!args.Cancel)
                {
                    SetSelectedExaminationType();
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
        }

        private void lvExaminationTypes_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar.Equals((char)Keys.Enter))
            {
                CancelEventArgs args = new CancelEventArgs();
                OnOkButtonClick(args);
                // Marking the key as handled stops the list from processing the Enter press any
                // further.
                e.Handled = true;
                if (!args.Cancel)
                {
                    SetSelectedExaminationType();
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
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

        /// <summary>
        /// The Kürzel column (columnHeader2) is added first, so the code appears to the left of the
        /// description.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.lblName = new Label();
            this.lvExaminationTypes = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.ContentPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.Controls.Add(this.lvExaminationTypes);
            this.ContentPanel.Controls.Add(this.panel1);
            this.ContentPanel.Size = new Size(402, 185);
            this.ContentPanel.TabIndex = 1;
            // 
            // BtnPanel
            // 
            this.BtnPanel.Location = new Point(0, 0);
            this.BtnPanel.Size = new Size(258, 36);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblName);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(402, 33);
            this.panel1.TabIndex = 2;
            // 
            // lblName
            // 
            this.lblName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblName.Location = new Point(3, 9);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(396, 15);
            this.lblName.TabIndex = 3;
            this.lblName.Text = "Bitte wählen Sie einen Untersuchungstypen für diese Untersuchung aus";
            // 
            // lvExaminationTypes
            // 
            this.lvExaminationTypes.Columns.AddRange(new ColumnHeader[] {
                this.columnHeader2,
                this.columnHeader1});
            this.lvExaminationTypes.Dock = DockStyle.Fill;
            this.lvExaminationTypes.FullRowSelect = true;
            this.lvExaminationTypes.GridLines = true;
            this.lvExaminationTypes.HideSelection = false;
            this.lvExaminationTypes.Location = new Point(0, 33);
            this.lvExaminationTypes.MultiSelect = false;
            this.lvExaminationTypes.Name = "lvExaminationTypes";
            this.lvExaminationTypes.ShowItemToolTips = true;
            this.lvExaminationTypes.Size = new Size(402, 152);
            this.lvExaminationTypes.TabIndex = 0;
            this.lvExaminationTypes.UseCompatibleStateImageBehavior = false;
            this.lvExaminationTypes.View = View.Details;
            this.lvExaminationTypes.DoubleClick += new EventHandler(this.lvExaminationTypes_DoubleClick);
            this.lvExaminationTypes.KeyPress += new KeyPressEventHandler(this.lvExaminationTypes_KeyPress);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Bezeichnung";
            this.columnHeader1.Width = 311;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Kürzel";
            this.columnHeader2.Width = 80;
            // 
            // ExaminationTypeSelectionDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(426, 233);
            this.Name = "ExaminationTypeSelectionDialog";
            this.Text = "Untersuchungstypen";
            this.ContentPanel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
