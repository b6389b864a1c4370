/*
 * Lets the user edit a list of examination codes, each with a description and an entry-type short
 * name, and returns the list as strings. The constructor that takes a list parses "code -
 * description - type" strings into _Data, and ShowExaminationTypes copies _Data into the list
 * view. From then on the list view rows alone hold the state: selecting a row fills the edit
 * fields, and Save writes the fields back into the selected row or appends a new one.
 * ExaminationTypes and ExaminationTypeString read the rows back. The entry types offered in the
 * combo box come from the patient record service at construction.
 */
using Dorrezo.Evlerio.Beo.Forms;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.GDT.Dialogs
{
    public class ExaminationTypeDefineDialog : DialogBase
    {
        /// <summary>
        /// The list passed to the parsing constructor; it is read only while _Data is being filled.
        /// </summary>
        private List<string> _ExaminationTypes;

        // <Kürzel, <Bezeichnung, Eintragstyp>
        private Dictionary<string, KeyValuePair<string, string>> _Data;
        
        /// <summary>
        /// Codes that pbSave_Click checks against the upper-cased input. A code missing here only
        /// triggers a yes/no prompt, and the user can still save it.
        /// </summary>
        private readonly List<string> _ValidShort = new List<string> 
        {
            "ALLE01","ALLE02","ALLE03","ALLE04","ALLE05","ALLE06","ALLE07","ALLE08","ALLE09","ALLE10",
            "ALLG00",
            "APNO00","APNO01","APNO02",
            "AUDI00","AUDI01","AUDI02",
            "BDM00","BDM01",
            "EKG00","EKG01","EKG02","EKG03","EKG04",
            "ERGO00","ERGO01","ERGO02","ERGO03","ERGO04","ERGO05","ERGO06","ERGO07","ERGO08","ERGO09","ERGO10","ERGO11",
            "HÄMA01","HÄMA02","HÄMA03","HÄMA04","HÄMA05",
            "LUFU00","LUFU01","LUFU02","LUFU03","LUFU04","LUFU05","LUFU06","LUFU07","LUFU08","LUFU09","LUFU10",
            "LUFU11","LUFU12","LUFU13","LUFU14","LUFU15","LUFU16","LUFU17","LUFU18","LUFU19",
            "NEUR00","NEUR01","NEUR02","NEUR03","NEUR04","NEUR05","NEUR06","NEUR07","NEUR08","NEUR09","NEUR10",
            "OPTO00","OPTO01","OPTO02","OPTO03","OPTO04","OPTO05","OPTO06","OPTO07","OPTO08","OPTO09","OPTO10",
            "OPTO11","OPTO12","OPTO13","OPTO14",
            "PROV00","PROV01","PROV02","PROV03","PROV04",
            "SONO00","SONO01",
            "URO00","URO01"
        };

        private IContainer components = null;
        private Panel panel1;
        private Label lblName;
        private ListView lvExaminationTypes;
        private ColumnHeader columnHeader1;
        private TextBox tbDescription;
        private TextBox tbShort;
        private Label label2;
        private Label label1;
        private ColumnHeader columnHeader2;
        private Button pbDelete;
        private Button pbNew;
        private Button pbSave;
        private Label lblFltEntryType;
        private UltraComboEditor cmbEntryType;
        private ColumnHeader columnHeader3;
        
        /// <summary>
        /// Rebuilds "code - description - entry type" strings from the rows. An empty type is left
        /// out, and an empty description only when the type is empty too, so "EKG01" with only a
        /// type becomes "EKG01 -  - EKG".
        /// </summary>
        public List<string> ExaminationTypes
        {
            get
            {
                List<string> retVal = new List<string>();
                if ((lvExaminationTypes.Items != null) && (lvExaminationTypes.Items.Count > 0))
                {
                    foreach (ListViewItem item in lvExaminationTypes.Items)
                    {
                        string examinationType = item.Text;

                        // The description is written whenever a type follows, even if it is empty,
                        // so the type always stays in third place, where the parsing constructor
                        // expects it.
                        if (item.SubItems[1].Text.Length > 0 || item.SubItems[2].Text.Length > 0)
                        {
                            examinationType = examinationType + " - " + item.SubItems[1].Text;
                        }

                        // HL7-168: Untersuchungstyp-Level hinzufügen.
                        if (item.SubItems[2].Text.Length > 0)
                        {
                            examinationType = examinationType + " - " + item.SubItems[2].Text;
                        }

                        if (examinationType.Length > 0)
                        {
                            retVal.Add(examinationType);
                        }
                    }
                }
                return retVal;
            }
        }

        /// <summary>
        /// Joins the ExaminationTypes entries with ";", so rows "EKG01 - Ruhe" and "LUFU00" give
        /// "EKG01 - Ruhe;LUFU00", and no rows give an empty string.
        /// </summary>
        public string ExaminationTypeString
        {
            get
            {
                string retVal = string.Empty;
                foreach (string type in this.ExaminationTypes)
                {
                    if (retVal.Length > 0)
                    {
                        retVal += ";" + type;
                    }
                    else
                    {
                        retVal = type;
                    }
                }
                return retVal;
            }
        }

        /// <summary>
        /// Set in the constructor to the last non-custom examination entry type in the service
        /// dictionary's enumeration order, and null when there is none. New rows and rows without a
        /// type preselect it in the combo box.
        /// </summary>
        private EntryType DefaultEntryType = null;

        public ExaminationTypeDefineDialog()
        {
            InitializeComponent();

            this.CancelButtonVisible = true;

            // Only entry types of the Examination system type become combo items. Each item
            // carries the EntryType itself as its value, so later code can cast DataValue back to
            // EntryType.
            IPatientRecordService phrService = ServiceManager.GetService<IPatientRecordService>();
            Dictionary<long, EntryType> entryTypes = new Dictionary<long, EntryType>();
            entryTypes = phrService.GetAllEntryTypes();
            List<ComboBoxItem> items = new List<ComboBoxItem>();
            foreach (EntryType et in entryTypes.Values)
            {
                if (et.SystemEntryType == SystemEntryType.Examination)
                {
                    items.Add(new ComboBoxItem(et.TypeLong, et));
                    if (et.SystemEntryType.Equals(SystemEntryType.Examination) && !et.IsCustomType)
                    {
                        DefaultEntryType = et;
                    }
                }
            }
            cmbEntryType.DataSource = items;
            cmbEntryType.DisplayMember = "Text";
            cmbEntryType.ValueMember = "Tag";
            // Binding creates the ValueListItems, and each one gets its entry type's colour as its
            // background.
            foreach (ValueListItem vl in cmbEntryType.Items)
            {
                vl.Appearance.BackColor = (((EntryType)vl.DataValue).EntryColor);
            }
            // The first item is preselected, and the box is disabled when it offers only one
            // choice.
            cmbEntryType.SelectedIndex = 0;
            cmbEntryType.Enabled = cmbEntryType.Items.Count > 1;
        }

        /// <summary>
        /// Parses strings in the format written by ExaminationTypes. The first occurrence of a code
        /// wins, and later duplicates are dropped. Split keeps empty parts, so an entry "A -  - B"
        /// reads an empty description and "B" as the entry type.
        /// </summary>
        public ExaminationTypeDefineDialog(List<string> examinationTypes)
            : this()
        {
            _ExaminationTypes = examinationTypes;
            _Data = new Dictionary<string, KeyValuePair<string, string>>();
            foreach (string type in this._ExaminationTypes)
            {
                // HL7-168: Untersuchungstyp-Level hinzufügen: "Kürzel - Bezeichnung - Typ"
                string[] parts = type.Split(new string[] { " - " }, StringSplitOptions.None);
                
                // A string without " - " becomes a code with an empty description and type. A type
                // is kept only when there are exactly three parts, so "A - B - C - D" keeps "B" as
                // the description and stores no type.
                if (parts.Length > 1)
                {
                    if (!_Data.ContainsKey(parts[0]))
                    {
                        _Data.Add(parts[0], new KeyValuePair<string, string>(parts[1], (parts.Length == 3 ? parts[2] : string.Empty)));
                    }
                }
                else
                {
                    if (!_Data.ContainsKey(parts[0]))
                    {
                        _Data.Add(parts[0], new KeyValuePair<string, string>(string.Empty, string.Empty));
                    }
                }
            }
            // The list view is filled only here; with the parameterless constructor _Data stays
            // null and the list starts empty.
            ShowExaminationTypes();
            lvExaminationTypes.Focus();
        }

        /// <summary>
        /// This method hides the base method rather than overriding it, so the focus call runs only
        /// when the dialog is called through this class's type.
        /// </summary>
        public new DialogResult ShowDialog()
        {
            this.lvExaminationTypes.Focus();
            return base.ShowDialog();
        }

        /// <summary>
        /// Clears the rows and refills them from _Data, one row per code with the description and
        /// type as subitems. It then selects the first row when no row is selected.
        /// </summary>
        private void ShowExaminationTypes()
        {
            this.lvExaminationTypes.Items.Clear();
            if ((this._Data != null) && (this._Data.Count > 0))
            {
                foreach (string key in _Data.Keys)
                {
                    ListViewItem item = new ListViewItem(key);
                    item.SubItems.Add(this._Data[key].Key);
                    item.SubItems.Add(this._Data[key].Value); // HL7-168: Untersuchungstyp-Level hinzufügen.
                    this.lvExaminationTypes.Items.Add(item);
                }
            }
            if ((this.lvExaminationTypes.Items.Count > 0) && (this.lvExaminationTypes.SelectedItems.Count == 0))
            {
                lvExaminationTypes.Items[0].Selected = true;
            }
        }

        /// <summary>
        /// Nothing is copied on OK, because ExaminationTypes reads the list view rows each time it
        /// is asked.
        /// </summary>
        protected override void OnOkButtonClick(CancelEventArgs e)
        {
            base.OnOkButtonClick(e);
        }

        protected override void OnCancelButtonClick(EventArgs e)
        {
            base.OnCancelButtonClick(e);
        }
        
        /// <summary>
        /// Copies the selected row into the code, description and combo fields; when the selection
        /// is cleared, the fields keep their values. The combo loop stops at the first item that
        /// either has a TypeShort equal to the row's type or, for a row with an empty type only, is
        /// DefaultEntryType. When no item qualifies, the combo keeps its previous selection.
        /// </summary>
        private void lvExaminationTypes_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.lvExaminationTypes.SelectedItems.Count > 0)
            {
                this.tbShort.Text = this.lvExaminationTypes.SelectedItems[0].Text;
                this.tbDescription.Text = this.lvExaminationTypes.SelectedItems[0].SubItems[1].Text;
                string type = this.lvExaminationTypes.SelectedItems[0].SubItems[2].Text;
                foreach (ValueListItem item in this.cmbEntryType.Items)
                {
                    if (DefaultEntryType != null && String.IsNullOrEmpty(type))
                    {
                        if (((EntryType)item.DataValue).IdEntryType.Equals(DefaultEntryType.IdEntryType))
                        {
                            this.cmbEntryType.SelectedItem = item;
                            break;
                        }
                    }

                    if (item.DataValue != null && ((EntryType)item.DataValue).TypeShort.Equals(type))
                    {
                        this.cmbEntryType.SelectedItem = item;
                        break;
                    }
                }                
            }
        }

        /// <summary>
        /// Clearing the selection makes the next Save take the append branch. The fields are
        /// emptied, and the combo is reset to DefaultEntryType when one exists.
        /// </summary>
        private void pbNew_Click(object sender, EventArgs e)
        {
            this.lvExaminationTypes.SelectedIndices.Clear();
            this.tbShort.Text = String.Empty;
            this.tbDescription.Text = String.Empty;
            foreach (ValueListItem item in this.cmbEntryType.Items)
            {
                if (DefaultEntryType != null)
                {
                    if (((EntryType)item.DataValue).IdEntryType.Equals(DefaultEntryType.IdEntryType))
                    {
                        this.cmbEntryType.SelectedItem = item;
                        break;
                    }
                }
            }
            tbShort.Focus();
        }

        /// <summary>
        /// Removes only the list view row, which is all that ExaminationTypes reads. The edit
        /// fields still show the removed values, and because nothing is selected afterwards, Save
        /// would add them back as a new row.
        /// </summary>
        private void pbDelete_Click(object sender, EventArgs e)
        {
            if (this.lvExaminationTypes.SelectedItems.Count > 0)
                this.lvExaminationTypes.Items.Remove(this.lvExaminationTypes.SelectedItems[0]);
        }

        /// <summary>
        /// The checks run in order, and each failure moves focus back to the code box. An empty
        /// code is refused, a code outside _ValidShort needs a Yes to continue, and a code already
        /// used by another row, compared ignoring case, is refused. A valid code is stored
        /// upper-cased, either in the selected row or in a new row.
        /// </summary>
        private void pbSave_Click(object sender, EventArgs e)
        {
            bool valid = true;
            if (String.IsNullOrEmpty(this.tbShort.Text))
            {
                MessageDialog.ShowError("Sie müssen ein Kürzel angeben!");
                tbShort.Focus();
                valid = false;
            }
            if (valid && !this._ValidShort.Contains(this.tbShort.Text.ToUpper()))
            {
                if (MessageDialog.YesNo(this, "Sie haben ein gem. GDT-Schnittstellendefinition unbekanntes Kürzel eingegeben." + Environment.NewLine + "Wollen Sie das Kürzel trotzdem übernehmen?") == DialogResult.No)
                {
                    tbShort.Focus();
                    valid = false;
                }
            }
            if (valid)
            {
                // Ensure that our short is unique
                foreach (ListViewItem item in this.lvExaminationTypes.Items)
                {
                    // The selected row is skipped so it can keep its own code: with "EKG01"
                    // selected, saving "ekg01" passes and rewrites the row as "EKG01".
                    if ((this.lvExaminationTypes.SelectedItems.Count == 0 || item.Index != lvExaminationTypes.SelectedItems[0].Index) && item.Text.Equals(tbShort.Text, StringComparison.CurrentCultureIgnoreCase))
                    {
                        MessageDialog.ShowError("Dieses Kürzel wurde bereits vergeben");
                        tbShort.Focus();
                        valid = false;
                        break;
                    }
                }
            }
            if (valid)
            {
                ListViewItem item = null;
                if (this.lvExaminationTypes.SelectedItems.Count > 0)
                {
                    item = this.lvExaminationTypes.SelectedItems[0];
                    item.Text = this.tbShort.Text.ToUpper();
                    item.SubItems[1].Text = this.tbDescription.Text;
                    // When the combo has no value, the row keeps its earlier type.
                    if (cmbEntryType.SelectedItem != null && cmbEntryType.SelectedItem.DataValue != null)
                    {
                        item.SubItems[2].Text = ((EntryType)cmbEntryType.SelectedItem.DataValue).TypeShort;
                    }
                }
                else
                {
                    item = new ListViewItem(this.tbShort.Text.ToUpper());
                    item.SubItems.Add(this.tbDescription.Text);
                    // HL7-168: Untersuchungstyp-Level hinzufügen.
                    if (cmbEntryType.SelectedItem != null && cmbEntryType.SelectedItem.DataValue != null)
                    {
                        // Without a selected entry type the new row gets an empty third subitem.
                        item.SubItems.Add(((EntryType)cmbEntryType.SelectedItem.DataValue).TypeShort);
                    }
                    else
                    {
                        item.SubItems.Add(string.Empty);
                    }
                    this.lvExaminationTypes.Items.Add(item);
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
        /// Places the input panel at the top with the list filling the rest, puts New and Delete in
        /// the base dialog's button panel, and wires the Save, New, Delete and selection handlers.
        /// The code box accepts at most 6 characters, the length of the longest codes in
        /// _ValidShort, and the description box accepts at most 40.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.lblFltEntryType = new Label();
            this.cmbEntryType = new UltraComboEditor();
            this.pbSave = new Button();
            this.tbDescription = new TextBox();
            this.tbShort = new TextBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this.lblName = new Label();
            this.lvExaminationTypes = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.pbNew = new Button();
            this.pbDelete = new Button();
            this.ContentPanel.SuspendLayout();
            this.BtnPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.cmbEntryType)).BeginInit();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.Controls.Add(this.lvExaminationTypes);
            this.ContentPanel.Controls.Add(this.panel1);
            this.ContentPanel.Size = new Size(494, 427);
            this.ContentPanel.TabIndex = 1;
            // 
            // BtnPanel
            // 
            this.BtnPanel.Controls.Add(this.pbDelete);
            this.BtnPanel.Controls.Add(this.pbNew);
            this.BtnPanel.Location = new Point(0, 0);
            this.BtnPanel.Size = new Size(350, 36);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblFltEntryType);
            this.panel1.Controls.Add(this.cmbEntryType);
            this.panel1.Controls.Add(this.pbSave);
            this.panel1.Controls.Add(this.tbDescription);
            this.panel1.Controls.Add(this.tbShort);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.lblName);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(494, 133);
            this.panel1.TabIndex = 2;
            // 
            // lblFltEntryType
            // 
            this.lblFltEntryType.AutoSize = true;
            this.lblFltEntryType.ImeMode = ImeMode.NoControl;
            this.lblFltEntryType.Location = new Point(6, 83);
            this.lblFltEntryType.Name = "lblFltEntryType";
            this.lblFltEntryType.Size = new Size(62, 13);
            this.lblFltEntryType.TabIndex = 9;
            this.lblFltEntryType.Text = "Eintragstyp:";
            // 
            // cmbEntryType
            // 
            this.cmbEntryType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cmbEntryType.Location = new Point(87, 79);
            this.cmbEntryType.Name = "cmbEntryType";
            this.cmbEntryType.Size = new Size(161, 21);
            this.cmbEntryType.TabIndex = 8;
            // 
            // pbSave
            // 
            this.pbSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.pbSave.Location = new Point(410, 104);
            this.pbSave.Name = "pbSave";
            this.pbSave.Size = new Size(81, 23);
            this.pbSave.TabIndex = 9;
            this.pbSave.Text = "&Übernehmen";
            this.pbSave.UseVisualStyleBackColor = true;
            this.pbSave.Click += new EventHandler(this.pbSave_Click);
            // 
            // tbDescription
            // 
            this.tbDescription.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.tbDescription.Location = new Point(87, 53);
            this.tbDescription.MaxLength = 40;
            this.tbDescription.Name = "tbDescription";
            this.tbDescription.Size = new Size(404, 20);
            this.tbDescription.TabIndex = 7;
            // 
            // tbShort
            // 
            this.tbShort.Location = new Point(87, 27);
            this.tbShort.MaxLength = 6;
            this.tbShort.Name = "tbShort";
            this.tbShort.Size = new Size(100, 20);
            this.tbShort.TabIndex = 6;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(6, 58);
            this.label2.Name = "label2";
            this.label2.Size = new Size(75, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Beschreibung:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(6, 30);
            this.label1.Name = "label1";
            this.label1.Size = new Size(39, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Kürzel:";
            // 
            // lblName
            // 
            this.lblName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblName.Location = new Point(3, 9);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(488, 15);
            this.lblName.TabIndex = 3;
            this.lblName.Text = "Bitte wählen Sie einen Untersuchungstypen für diese Untersuchung aus";
            // 
            // lvExaminationTypes
            // 
            this.lvExaminationTypes.Columns.AddRange(new ColumnHeader[] {
                this.columnHeader1,
                this.columnHeader2,
                this.columnHeader3});
            this.lvExaminationTypes.Dock = DockStyle.Fill;
            this.lvExaminationTypes.FullRowSelect = true;
            this.lvExaminationTypes.GridLines = true;
            this.lvExaminationTypes.HideSelection = false;
            this.lvExaminationTypes.Location = new Point(0, 133);
            this.lvExaminationTypes.MultiSelect = false;
            this.lvExaminationTypes.Name = "lvExaminationTypes";
            this.lvExaminationTypes.ShowItemToolTips = true;
            this.lvExaminationTypes.Size = new Size(494, 294);
            this.lvExaminationTypes.TabIndex = 10;
            this.lvExaminationTypes.UseCompatibleStateImageBehavior = false;
            this.lvExaminationTypes.View = View.Details;
            this.lvExaminationTypes.SelectedIndexChanged += new EventHandler(this.lvExaminationTypes_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Kürzel";
            this.columnHeader1.Width = 80;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Beschreibung";
            this.columnHeader2.Width = 320;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Eintragstyp";
            this.columnHeader3.Width = 85;
            // 
            // pbNew
            // 
            this.pbNew.Location = new Point(12, 7);
            this.pbNew.Name = "pbNew";
            this.pbNew.Size = new Size(81, 22);
            this.pbNew.TabIndex = 11;
            this.pbNew.Text = "&Neu";
            this.pbNew.UseVisualStyleBackColor = true;
            this.pbNew.Click += new EventHandler(this.pbNew_Click);
            // 
            // pbDelete
            // 
            this.pbDelete.Location = new Point(99, 6);
            this.pbDelete.Name = "pbDelete";
            this.pbDelete.Size = new Size(81, 22);
            this.pbDelete.TabIndex = 12;
            this.pbDelete.Text = "&Löschen";
            this.pbDelete.UseVisualStyleBackColor = true;
            this.pbDelete.Click += new EventHandler(this.pbDelete_Click);
            // 
            // ExaminationTypeDefineDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(518, 475);
            this.Name = "ExaminationTypeDefineDialog";
            this.Text = "Untersuchungstypen";
            this.ContentPanel.ResumeLayout(false);
            this.BtnPanel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)(this.cmbEntryType)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
