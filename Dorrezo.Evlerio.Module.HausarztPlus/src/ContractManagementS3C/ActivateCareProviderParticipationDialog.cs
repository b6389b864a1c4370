/*
 * Shows a modal dialog where the user picks the start date of a care provider's participation and
 * a group from the S3C contract found by its number. The constructor stores the offer window and
 * the earliest-date bound, then InitializeControls fills defaults from the contract. Choosing a
 * group recomputes the suggested date from that group's registration date. Accept runs
 * CheckParticipation, which keeps the dialog open and corrects the date while it is empty, after
 * the offer end, before the offer start or not after the bound. Callers read ParticipationFrom and
 * Group after an OK result.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Win;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Security.S3C;

namespace Dorrezo.Evlerio.Module.HausarztPlus.ContractManagementS3C
{
    /// <summary>
    /// Form that asks for the date the care provider's participation in the contract starts and for the contract group.
    /// </summary>
    public class ActivateCareProviderParticipationDialog : System.Windows.Forms.Form
    {
        #region Members and Properties

        /// <summary>
        /// A new start must lie strictly after this date. Null or DateTime.MinValue means no bound
        /// for the defaults, while CheckParticipation only tests HasValue.
        /// </summary>
        private DateTime? _ParticipationMinDate;
        private DateTime _ContractOfferStart;
        /// <summary>
        /// The ten-year default is always replaced in the constructor. DateTime.MinValue there
        /// switches off the end check in CheckParticipation.
        /// </summary>
        private DateTime _ContractOfferEnd = DateTime.Now.AddYears(10);
        private Dorrezo.Evlerio.Client.Services.IUserManagementService _UmService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IUserManagementService>();
        /// <summary>
        /// Kept so DetectMinimumParticipationDate can fetch the contract again whenever the group
        /// changes.
        /// </summary>
        string _ContractNumber;
        /// <summary>
        /// Liefert das Teilnahme-Beginn-Datum
        /// </summary>
        public DateTime ParticipationFrom
        {
            get
            {
                // Returns the picked day without its time part. After an OK result,
                // CheckParticipation has made sure the picker is not empty.
                return dtpParticipationFrom.DateTime.Date;
            }
        }
        /// <summary>
        /// Gruppe
        /// </summary>
        public string Group
        {
            get {
                // Returns null when nothing is selected or the entry is not a ComboBoxItem;
                // otherwise the Tag, which holds the S3CCareProvider ID added in InitializeControls.
                if (_cbGroup.SelectedValue != null)
                {
                    if (_cbGroup.SelectedItem is Dorrezo.Evlerio.Beo.Forms.ComboBoxItem)
                    {
                        return ((Dorrezo.Evlerio.Beo.Forms.ComboBoxItem)_cbGroup.SelectedItem).Tag.ToString();
                    }
                    return null;
                } else
                {
                    return null;
                }
            }
        }

        #endregion

        #region ctor

        /// <summary>
        /// Creates ActivateCareProviderParticipationDialog form instance.
        /// </summary>
        /// <param name="participationMinStartDate">Earliest Date the contract participation could start</param>
        /// <param name="contractOfferStart">Earliest Date the Participation could start regarding the Contract validity </param>
        /// <param name="contractOfferEnd">Date until the Participation could start regarding the Contract validity  </param>
        /// <param name="careProvider">the care provider</param>
        public ActivateCareProviderParticipationDialog(string contractName, string contractNumber, DateTime? participationMinStartDate, DateTime contractOfferStart, DateTime contractOfferEnd, Dorrezo.Evlerio.Security.CareProvider careProvider)
        {
            // The fields are set before InitializeComponent and InitializeControls, because
            // InitializeControls reads _ParticipationMinDate to choose the default date.
            _ContractNumber = contractNumber;
            _ContractOfferEnd = contractOfferEnd;
            _ContractOfferStart = contractOfferStart;
            _ParticipationMinDate = participationMinStartDate;
            InitializeComponent();
            InitializeControls(contractName, contractNumber);
            _ubAccept.Select();
            
        }
        #endregion
        #region Initialize Controls
        private void InitializeControls(string contractName, string contractNumber)
        {
            this.Text = SR.CareProviderParticipationActivateDialog_FormCaption;
            _ubAccept.Text = SR.CareProviderParticipationActivateDialog_ubAccept;
            toolTip1.SetToolTip(_ubAccept, contractName);
            _ubCancel.Text = SR.btn_Cancel;
            lblInfo1.Text = string.Format(SR.S3CCareProviderParticipationActivateDialog_lblInfo1, contractNumber);
            lblInfo2.Text = SR.S3CCareProviderParticipationActivateDialog_lblInfo2;

            // Defaults are filled only when the contract exists and its validity start is set and
            // not in the future. Otherwise the picker is left empty for the user to fill.
            S3CDataContainer contract = Dorrezo.Evlerio.Security.World.Instance.S3CContracts.GetContract(contractNumber);
            if (contract != null 
                && contract.ContractValidFrom > DateTime.MinValue 
                && contract.ContractValidFrom <= DateTime.Today)
            {
                if (_ParticipationMinDate.HasValue && _ParticipationMinDate.Value > DateTime.MinValue)
                {
                    // Example: a bound of 31.03 gives a suggested start of 01.04, the first day
                    // CheckParticipation accepts.
                    dtpParticipationFrom.Value = _ParticipationMinDate.Value.AddDays(1);
                }
                else
                {
                    dtpParticipationFrom.Value = contract.ContractValidFrom;
                }
                dtpParticipationFrom.Enabled = true;
                // DataSource is cleared first, because Items cannot be changed while a data source
                // is bound.
                _cbGroup.DataSource = null;
                _cbGroup.Items.Clear();
                List<Dorrezo.Evlerio.Beo.Forms.ComboBoxItem> items = new List<Dorrezo.Evlerio.Beo.Forms.ComboBoxItem>();
                foreach (S3CCareProvider doc in contract.ContractForCareProvider)
                {
                    // Duplicate IDs are dropped and the first description is kept, so two entries
                    // with the same ID yield one group.
                    if (!items.Exists(p => p.Tag.ToString().Equals(doc.ID)))
                    {
                        items.Add(new Dorrezo.Evlerio.Beo.Forms.ComboBoxItem(doc.Description, doc.ID));
                    }
                }
                // These are set before binding so the list shows ComboBoxItem.Text and
                // SelectedValue returns its Tag, the ID used by Group and
                // DetectMinimumParticipationDate.
                _cbGroup.DisplayMember = "Text";
                _cbGroup.ValueMember = "Tag";
                // Binding a non-empty list selects its first entry. That raises
                // _cbGroup_SelectedIndexChanged, which may replace the date chosen above.
                _cbGroup.DataSource = items;
                // With a single group there is no choice to make, so the box is disabled.
                _cbGroup.Enabled = items.Count > 1;
                if (items.Count == 1)
                {
                    _cbGroup.SelectedItem = 0;
                }
            } 
            else
            {
                dtpParticipationFrom.Value = null;
                dtpParticipationFrom.Enabled = true;
            }
        }
        #endregion

        #region General Functions
        /// <summary>
        /// Checks run in order and stop at the first failure, which shows an error. The two
        /// lower-bound failures also move the picker to the nearest allowed day, so a second Accept
        /// succeeds unless the other bounds conflict.
        /// </summary>
        private bool CheckParticipation()
        {
            if (dtpParticipationFrom.Value == null)
            {
                MessageDialog.ShowError(SR.CareProviderParticipationActivateDialog_DateNowAllowed);
                return false;
            }
            if (_ContractOfferEnd != DateTime.MinValue)
            {
                DateTime testdate = dtpParticipationFrom.DateTime;
                // Both sides are compared by day, so a start on the offer end day itself is still
                // accepted.
                if (testdate.Date > _ContractOfferEnd.Date)
                {
                    MessageDialog.ShowError(string.Format(SR.CareProviderParticipationActivateDialog_DateAfterContractOfferEnd, _ContractOfferEnd.ToShortDateString()));
                    return false;
                }
            }
            if (Convert.ToDateTime(dtpParticipationFrom.Value) < _ContractOfferStart.Date)
            {
                MessageDialog.ShowError(string.Format(SR.CareProviderParticipationActivateDialog_DateTooSmall, _ContractOfferStart.ToShortDateString()));
                dtpParticipationFrom.Value = _ContractOfferStart.Date;
                return false; 
            }
            // Equal dates fail too: with a bound of 31.03, a start of 31.03 is rejected and the
            // picker is set to 01.04.
            if (_ParticipationMinDate.HasValue && Convert.ToDateTime(dtpParticipationFrom.Value) <= _ParticipationMinDate)
            {
                MessageDialog.ShowError(string.Format(SR.CareProviderParticipationActivateDialog_OtherParticipationExist, _ParticipationMinDate.Value.ToShortDateString()));
                dtpParticipationFrom.Value = _ParticipationMinDate.Value.AddDays(1).Date;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Fetches the contract again by _ContractNumber on each call and asks it for the group's
        /// registration date for the stornierung period. The caller treats null or
        /// DateTime.MinValue as no date.
        /// </summary>
        private DateTime? DetectMinimumParticipationDate(string group)
        {
            S3CDataContainer contract = Dorrezo.Evlerio.Security.World.Instance.S3CContracts.GetContract(_ContractNumber);
            return contract.GetRegistrationDate(group, vertragFristen_listeV.stornierung, true);
        }
        #endregion

        #region Event Handlers
        private void _ubCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void _ubAccept_Click(object sender, EventArgs e)
        {
            // On failure the dialog stays open with the error shown. For lower-bound failures the
            // picker also holds a corrected date.
            if (CheckParticipation())
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void dtpParticipationFrom_ValueChanged(object sender, EventArgs e)
        {

        }

        private void _cbGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedValue is the Tag bound in InitializeControls, that is, the group ID.
            DateTime? registrationDate = DetectMinimumParticipationDate(_cbGroup.SelectedValue.ToString());
            if (registrationDate != null && registrationDate.Value > DateTime.MinValue)
            {
                // Takes the later of the registration date and the day after
                // _ParticipationMinDate. A bound of 31.03 with registration 01.07 gives 01.07, and
                // with registration 15.02 gives 01.04. Without a registration date the picker
                // keeps its value.
                if (_ParticipationMinDate.HasValue && _ParticipationMinDate.Value > DateTime.MinValue)
                {
                    if (_ParticipationMinDate.Value < registrationDate.Value)
                    {
                        dtpParticipationFrom.Value = registrationDate.Value;
                    }
                    else
                    {
                        dtpParticipationFrom.Value = _ParticipationMinDate.Value.AddDays(1);
                    }
                }
                else if (registrationDate != null && registrationDate.Value > DateTime.MinValue)
                {
                    dtpParticipationFrom.Value = registrationDate.Value;
                }
                else
                {
                    dtpParticipationFrom.Value = _ContractOfferStart;
                }
            }
        }
        #endregion


        #region Windows Form Designer generated code
        /// <summary>
        /// Releases the components container, which owns toolTip1, before the base form disposes
        /// its controls.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Designer layout: a one-column table whose input panel fills the space above a fixed
        /// 35-pixel button row. AcceptButton and CancelButton map Enter and Escape to the two
        /// buttons. The caption, button and info texts set here are replaced by resource strings in
        /// InitializeControls.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this._cbGroup = new System.Windows.Forms.ComboBox();
            this.dtpParticipationFrom = new Dorrezo.Evlerio.Win.CustomDateTimePicker();
            this.labParticipationFrom = new System.Windows.Forms.Label();
            this.lblInfo2 = new System.Windows.Forms.Label();
            this.lblInfo1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this._ubCancel = new Infragistics.Win.Misc.UltraButton();
            this._ubAccept = new Infragistics.Win.Misc.UltraButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            System.Windows.Forms.Label label1 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpParticipationFrom)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.BackColor = System.Drawing.Color.Transparent;
            label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label1.Location = new System.Drawing.Point(60, 86);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(45, 13);
            label1.TabIndex = 107;
            label1.Text = "Gruppe:";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(482, 222);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this._cbGroup);
            this.panel1.Controls.Add(label1);
            this.panel1.Controls.Add(this.dtpParticipationFrom);
            this.panel1.Controls.Add(this.labParticipationFrom);
            this.panel1.Controls.Add(this.lblInfo2);
            this.panel1.Controls.Add(this.lblInfo1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(476, 181);
            this.panel1.TabIndex = 0;
            // 
            // _cbGroup
            // 
            this._cbGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbGroup.FormattingEnabled = true;
            this._cbGroup.Location = new System.Drawing.Point(199, 83);
            this._cbGroup.Name = "_cbGroup";
            this._cbGroup.Size = new System.Drawing.Size(268, 21);
            this._cbGroup.TabIndex = 5;
            this._cbGroup.SelectedIndexChanged += new System.EventHandler(this._cbGroup_SelectedIndexChanged);
            // 
            // dtpParticipationFrom
            // 
            this.dtpParticipationFrom.FillUpCenturyNumber = 20;
            this.dtpParticipationFrom.Location = new System.Drawing.Point(199, 56);
            this.dtpParticipationFrom.Mode = Dorrezo.Evlerio.Win.CustomDateTimePicker.CustomDateTimeControlMode.DateTimeEditor;
            this.dtpParticipationFrom.Name = "dtpParticipationFrom";
            this.dtpParticipationFrom.NotifyDateAutoChangedMessage = null;
            this.dtpParticipationFrom.PromptChar = ' ';
            this.dtpParticipationFrom.SelectedDate = null;
            this.dtpParticipationFrom.Size = new System.Drawing.Size(268, 21);
            this.dtpParticipationFrom.TabIndex = 0;
            this.dtpParticipationFrom.Value = null;
            this.dtpParticipationFrom.ValueChanged += new System.EventHandler(this.dtpParticipationFrom_ValueChanged);
            // 
            // labParticipationFrom
            // 
            this.labParticipationFrom.AutoEllipsis = true;
            this.labParticipationFrom.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labParticipationFrom.Location = new System.Drawing.Point(60, 60);
            this.labParticipationFrom.Name = "labParticipationFrom";
            this.labParticipationFrom.Size = new System.Drawing.Size(133, 20);
            this.labParticipationFrom.TabIndex = 21;
            this.labParticipationFrom.Text = "Teilnahme beginnen zum:";
            // 
            // lblInfo2
            // 
            this.lblInfo2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblInfo2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfo2.Location = new System.Drawing.Point(9, 120);
            this.lblInfo2.Name = "lblInfo2";
            this.lblInfo2.Size = new System.Drawing.Size(458, 61);
            this.lblInfo2.TabIndex = 100;
            this.lblInfo2.Text = "Hinweis:\r\nDas Teilnahmebeginn-Datum entnehmen Sie der Teilnahmebestätigung der GEV" +
    "KO bzw. Ihrem ursprünglichen Antrag. Fragen zum Teilnahmebeginn-Datum richten Si" +
    "e bitte an die GEVKO.";
            // 
            // lblInfo1
            // 
            this.lblInfo1.Location = new System.Drawing.Point(9, 6);
            this.lblInfo1.Name = "lblInfo1";
            this.lblInfo1.Size = new System.Drawing.Size(458, 47);
            this.lblInfo1.TabIndex = 1;
            this.lblInfo1.Text = "Sie nehmen bereits am Vertrag {0} teil oder Sie haben eine Teilnahmebestätigung d" +
    "er GEVKO erhalten\r\nBitte geben Sie das Teilnahmebeginn-Datum.";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this._ubCancel);
            this.panel2.Controls.Add(this._ubAccept);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 190);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(476, 29);
            this.panel2.TabIndex = 100;
            // 
            // _ubCancel
            // 
            this._ubCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._ubCancel.Location = new System.Drawing.Point(392, 2);
            this._ubCancel.Name = "_ubCancel";
            this._ubCancel.Size = new System.Drawing.Size(75, 24);
            this._ubCancel.TabIndex = 5;
            this._ubCancel.Text = "Abbrechen";
            this._ubCancel.Click += new System.EventHandler(this._ubCancel_Click);
            // 
            // _ubAccept
            // 
            this._ubAccept.AutoSize = true;
            this._ubAccept.Location = new System.Drawing.Point(12, 2);
            this._ubAccept.Name = "_ubAccept";
            this._ubAccept.Size = new System.Drawing.Size(64, 24);
            this._ubAccept.TabIndex = 4;
            this._ubAccept.Text = "Aktivieren";
            this._ubAccept.Click += new System.EventHandler(this._ubAccept_Click);
            // 
            // ActivateCareProviderParticipationDialog
            // 
            this.AcceptButton = this._ubAccept;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._ubCancel;
            this.ClientSize = new System.Drawing.Size(482, 222);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ActivateCareProviderParticipationDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Teilnahme am Vertrag beantragen";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpParticipationFrom)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private Infragistics.Win.Misc.UltraButton _ubCancel;
        private Infragistics.Win.Misc.UltraButton _ubAccept;
        private Label lblInfo1;
        private Label lblInfo2;
        private Dorrezo.Evlerio.Win.CustomDateTimePicker dtpParticipationFrom;
        private Label labParticipationFrom;
        private ToolTip toolTip1;
        private ComboBox _cbGroup;
        #endregion
    }
}
