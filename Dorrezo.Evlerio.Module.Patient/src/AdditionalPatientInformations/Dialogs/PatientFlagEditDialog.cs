/*
 * Edits one PatientFlag in a dialog: its type from an enum combo box, a short text, a remark and
 * up to three code fields ("Ziffern"). The code field rows are built at run time from the current
 * user's accounting access for the selected cost center. The constructor runs InitializeForm,
 * which fills the combo and adds a label and text box per permitted area to tlpCypher. Only then
 * does FillFields copy the flag's values in, because SetTextBoxText can only find boxes that
 * already exist. OkBtn_Click writes the values back into the same instance the PatientFlag
 * property returns. Changed is reset last, so filling the fields does not count as an edit.
 */
using Dorrezo.Evlerio.Beo.PatientManagement;
using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.Dialogs;
using System.Drawing;
using Dorrezo.Evlerio.Client;
using System.ComponentModel;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Analyses.SmartObjects;
using Dorrezo.Common;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Beo.Accounting;

namespace Dorrezo.Evlerio.Module.Patient.AdditionalPatientInformations.Dialogs
{
    [ToolboxItem(false)]
    public class PatientFlagEditDialog : DialogBase
    {
        #region Felder
        /// <summary>
        /// This is the instance passed to the constructor. It is edited in place by OkBtn_Click,
        /// not copied.
        /// </summary>
        PatientFlag _PatientFlag;
        #endregion
        #region Controls
        private Label lblPatientName;
        private Label label1;
        private ComboBox cmbPatientFlagType;
        private TextBox tbDescription;
        private Label label4;
        private TextBox tbShort;
        private Label lblShort;
        private Label lblCypher;
        private TableLayoutPanel tlpCypher;
        #endregion
        #region Properties
        /// <summary>
        /// Merker Instanz
        /// </summary>
        public PatientFlag PatientFlag
        {
            get
            {
                return _PatientFlag;
            }
        }

        /// <summary>
        /// HasChanged sets this to true when the type selection, the remark or a dynamic code box
        /// changes. It is reset to false at the end of construction.
        /// </summary>
        public bool Changed
        {
            get; set;
        }

        #endregion
        #region Constructor

        public PatientFlagEditDialog(PatientFlag PatientFlag)
        {
            InitializeComponent();
            Guard.ArgumentNotNull(PatientFlag, "Merker muss gefüllt sein");
            _PatientFlag = PatientFlag;
            if (_PatientFlag == null)
                _PatientFlag = new PatientFlag();
            // The order matters: the code boxes are created in InitializeForm and found by name in
            // FillFields.
            InitializeForm();
            FillFields();
            cmbPatientFlagType.Focus();
            // Filling the fields fires TextChanged and SelectedIndexChanged, which call
            // HasChanged, so Changed is reset only after FillFields.
            Changed = false;
        }

        #endregion Constructor
        #region Methods
        private void EnableDisableFields()
        {
            // b is always true, so every edit control ends up enabled.
            bool b = true;
            cmbPatientFlagType.Enabled = b;
            tbShort.Enabled = b;
            tbDescription.Enabled = b;
        }

        private void FillFields()
        {
            if (_PatientFlag != null)
            {
                if (_PatientFlag.Patient != null)
                    lblPatientName.Text = _PatientFlag.Patient.FullNameBirthDate;
                // Merker
                cmbPatientFlagType.SelectedValue = _PatientFlag.PatientFlagType;
                tbShort.Text = _PatientFlag.Short;
                tbDescription.Text = _PatientFlag.Description;
                // A box exists only for an area the user can access. For the other areas
                // SetTextBoxText finds nothing and the stored code is not shown.
                SetTextBoxText("GOAE", _PatientFlag.CypherGoae);
                SetTextBoxText("WELDELOR", _PatientFlag.CypherWeldelor);
                SetTextBoxText("KV", _PatientFlag.CypherKv);
            }
            EnableDisableFields();
        }

        private void InitializeForm()
        {
            // The combo is filled with the PatientFlagType values and defaults to undefined, until
            // FillFields selects the flag's own type.
            ContainerTools.FillComboBoxEnum(cmbPatientFlagType, typeof(PatientFlagType));
            cmbPatientFlagType.SelectedValue = PatientFlagType.undefined;
            lblPatientName.Text = String.Empty;
            tbShort.Text = string.Empty;
            tbDescription.Text = string.Empty;
            // Ziffern
            IUserManagementService ums = ServiceManager.GetService<IUserManagementService>();
            // Without the service, no code rows are added and tlpCypher keeps its designer layout.
            if (ums != null)
            {
                AccountingAccess aa = ums.GetSelectedCostCenter().GetAccountigAccessForUser(World.Instance.CurrentUser);
                if (aa != null)
                {
                    // iRows counts the permitted areas, with private and IGEL access sharing one
                    // row. For example, access to statutory and private billing gives iRows = 2,
                    // so each row style gets 100 / 2 = 50 percent. With three rows, integer
                    // division gives 33 percent each.
                    int iRows = 0;
                    if (aa.HatZugriffGesetzlich) iRows++;
                    if (aa.HatZugriffIV) iRows++;
                    if (aa.HatZugriffPrivat || aa.HatZugriffIGEL) iRows++;
                    tlpCypher.RowCount = iRows;
                    if (iRows > 0)
                    {
                        // All row styles are set, including the three added by the designer, not
                        // only the first iRows of them.
                        foreach (RowStyle rs in tlpCypher.RowStyles)
                        {
                            rs.Height = 100 / iRows;
                            rs.SizeType = SizeType.Percent;
                        }
                    }
                    Label l = null;
                    TextBox tb = null;
                    // iRows is reused here as the row index for placing each label and box. With
                    // all three kinds of access, they go to rows 0, 1 and 2.
                    iRows = 0;
                    if (aa.HatZugriffGesetzlich)
                    {
                        // The keys "KV", "WELDELOR" and "GOAE" must match those in FillFields and
                        // OkBtn_Click, because boxes are found by the name "tb" + key.
                        l = GetLabel("KV", "KV"); // Krankenversicherung
                        tlpCypher.Controls.Add(l, 0, iRows);
                        tb = GetTextBox("KV", string.Empty);
                        tlpCypher.Controls.Add(tb, 1, iRows);

                    }
                    if (aa.HatZugriffIV)
                    {
                        iRows++;
                        l = GetLabel("WELDELOR", "HÄVG"); // Integrationsversorgung
                        tlpCypher.Controls.Add(l, 0, iRows);
                        tb = GetTextBox("WELDELOR", string.Empty);
                        tlpCypher.Controls.Add(tb, 1, iRows);
                    }
                    if (aa.HatZugriffPrivat || aa.HatZugriffIGEL)
                    {
                        iRows++;
                        l = GetLabel("GOAE", "Privat"); // Gebührenordnung für Ärzte
                        tlpCypher.Controls.Add(l, 0, iRows);
                        tb = GetTextBox("GOAE", string.Empty);
                        tlpCypher.Controls.Add(tb, 1, iRows);
                    }
                    if (aa.HatZugriffBG)
                    {
                        // Fehlt aktuell
                    }
                }
            }
        }
        /// <summary>
        /// Label erstellen
        /// </summary>
        private Label GetLabel(string name, string text)
        {
            Label l = new Label();
            l.AutoSize = true;
            // The label is named "lbl" plus the key, while its visible text can differ from the
            // key, for example key "WELDELOR" with text "HÄVG".
            l.Name = "lbl" + name;
            l.Text = text;
            return l;
        }
        /// <summary>
        /// TextBox erstellen
        /// </summary>
        private TextBox GetTextBox(string name, string text)
        {
            TextBox tb = new TextBox();
            // The "tb" prefix plus the key is the exact name that SetTextBoxText and
            // GetTextBoxText search for.
            tb.Name = "tb" + name;
            tb.Text = text;
            // Wiring HasChanged makes an edit in a dynamic code box mark the dialog as changed,
            // just like the designer boxes.
            tb.TextChanged += new EventHandler(HasChanged);
            return tb;
        }
        /// <summary>
        /// TextBox Inhalt setzen
        /// </summary>
        private void SetTextBoxText(string name, string text)
        {
            TextBox tb = null;
            // The search is recursive, so it reaches boxes nested in ContentPanel and tlpCypher.
            // Text is written only when exactly one control matches; with zero or several matches
            // nothing happens.
            Control[] controls = Controls.Find("tb" + name, true);
            if (controls != null && controls.Length.Equals(1))
            {
                tb = (TextBox)controls[0];
                tb.Text = text;
            }
        }
        /// <summary>
        /// TextBox Inhalt holen
        /// </summary>
        private string GetTextBoxText(string name)
        {
            string s = string.Empty;
            TextBox tb = null;
            Control[] controls = null;

            // The same rule as in SetTextBoxText applies: anything other than exactly one match
            // yields an empty string.
            controls = Controls.Find("tb" + name, true);
            if (controls != null && controls.Length.Equals(1))
            {
                tb = (TextBox)controls[0];
                s = tb.Text;
            }
            return s;
        }
        #endregion
        #region Eventhandler
        private void HasChanged(object sender, EventArgs e)
        {
            // Once Changed is true it stays true; no handler sets it back.
            if (Changed == false) 
                Changed = true;
        }

        void OkBtn_Click(object sender, EventArgs e)
        {
            // The values go into the instance held by the dialog, so a caller holding the same
            // PatientFlag sees them without copying.
            Guard.ArgumentNotNull(_PatientFlag, "Merker muss gefüllt sein");
            if (_PatientFlag != null)
            {
                _PatientFlag.Short = tbShort.Text;
                _PatientFlag.Description = tbDescription.Text;
                // The cast holds because the combo is a DropDownList filled only with
                // PatientFlagType values.
                _PatientFlag.PatientFlagType = (Beo.PatientManagement.PatientFlagType)cmbPatientFlagType.SelectedValue;
                // For an area with no box, GetTextBoxText returns an empty string, so OK stores an
                // empty code for that area.
                _PatientFlag.CypherGoae = GetTextBoxText("GOAE");
                _PatientFlag.CypherWeldelor = GetTextBoxText("WELDELOR");
                _PatientFlag.CypherKv = GetTextBoxText("KV");
            }
        }
        #endregion
        #region Code im Desinger
        private IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblPatientName = new System.Windows.Forms.Label();
            this.cmbPatientFlagType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tbDescription = new System.Windows.Forms.TextBox();
            this.lblShort = new System.Windows.Forms.Label();
            this.tbShort = new System.Windows.Forms.TextBox();
            this.tlpCypher = new System.Windows.Forms.TableLayoutPanel();
            this.lblCypher = new System.Windows.Forms.Label();
            this.ContentPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.Controls.Add(this.lblCypher);
            this.ContentPanel.Controls.Add(this.tlpCypher);
            this.ContentPanel.Controls.Add(this.tbShort);
            this.ContentPanel.Controls.Add(this.lblShort);
            this.ContentPanel.Controls.Add(this.tbDescription);
            this.ContentPanel.Controls.Add(this.label4);
            this.ContentPanel.Controls.Add(this.label1);
            this.ContentPanel.Controls.Add(this.cmbPatientFlagType);
            this.ContentPanel.Controls.Add(this.lblPatientName);
            this.ContentPanel.Size = new System.Drawing.Size(417, 310);
            // 
            // btnPanel
            // 
            this.BtnPanel.Location = new System.Drawing.Point(0, 0);
            this.BtnPanel.Size = new System.Drawing.Size(387, 36);
            this.OkBtn.Click += new System.EventHandler(this.OkBtn_Click);
            // 
            // lblPatientName
            // 
            this.lblPatientName.AutoSize = true;
            this.lblPatientName.ForeColor = System.Drawing.Color.Blue;
            this.lblPatientName.Location = new System.Drawing.Point(4, 4);
            this.lblPatientName.Name = "lblPatientName";
            this.lblPatientName.Size = new System.Drawing.Size(40, 13);
            this.lblPatientName.TabIndex = 0;
            this.lblPatientName.Text = "Patient";
            // 
            // cmbPatientFlagType
            // 
            this.cmbPatientFlagType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPatientFlagType.FormattingEnabled = true;
            this.cmbPatientFlagType.Location = new System.Drawing.Point(72, 31);
            this.cmbPatientFlagType.Name = "cmbPatientFlagType";
            this.cmbPatientFlagType.Size = new System.Drawing.Size(198, 21);
            this.cmbPatientFlagType.TabIndex = 2;
            this.cmbPatientFlagType.SelectedIndexChanged += new System.EventHandler(this.HasChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(23, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Art:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(4, 88);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(64, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "Bemerkung:";
            // 
            // tbDescription
            // 
            this.tbDescription.AcceptsReturn = true;
            this.tbDescription.Location = new System.Drawing.Point(72, 85);
            this.tbDescription.MaxLength = 500;
            this.tbDescription.Multiline = true;
            this.tbDescription.Name = "tbDescription";
            this.tbDescription.Size = new System.Drawing.Size(333, 106);
            this.tbDescription.TabIndex = 6;
            this.tbDescription.TextChanged += new System.EventHandler(this.HasChanged);
            // 
            // lblShort
            // 
            this.lblShort.AutoSize = true;
            this.lblShort.Location = new System.Drawing.Point(4, 62);
            this.lblShort.Name = "lblShort";
            this.lblShort.Size = new System.Drawing.Size(39, 13);
            this.lblShort.TabIndex = 3;
            this.lblShort.Text = "Kürzel:";
            // 
            // tbShort
            // 
            this.tbShort.Location = new System.Drawing.Point(72, 59);
            this.tbShort.MaxLength = 50;
            this.tbShort.Name = "tbShort";
            this.tbShort.Size = new System.Drawing.Size(198, 20);
            this.tbShort.TabIndex = 4;
            // 
            // tlpCypher
            // 
            this.tlpCypher.AutoSize = true;
            this.tlpCypher.ColumnCount = 2;
            this.tlpCypher.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tlpCypher.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tlpCypher.Location = new System.Drawing.Point(72, 198);
            this.tlpCypher.Name = "tlpCypher";
            this.tlpCypher.RowCount = 1;
            this.tlpCypher.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpCypher.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpCypher.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpCypher.Size = new System.Drawing.Size(333, 100);
            this.tlpCypher.TabIndex = 8;
            // 
            // lblCypher
            // 
            this.lblCypher.AutoSize = true;
            this.lblCypher.Location = new System.Drawing.Point(7, 198);
            this.lblCypher.Name = "lblCypher";
            this.lblCypher.Size = new System.Drawing.Size(37, 13);
            this.lblCypher.TabIndex = 7;
            this.lblCypher.Text = "Ziffern";
            // 
            // PatientFlagEditDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(441, 358);
            this.Name = "PatientFlagEditDialog";
            this.Text = "Merker";
            this.ContentPanel.ResumeLayout(false);
            this.ContentPanel.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }       
}
