/*
 * Modal dialog that collects a start date, fee annex, LANR and dispatch type for activating a care
 * provider's participation in a contract. The constructor stores the contract's date bounds before
 * building the controls, because InitializeControls and FillFeeAnnexes read them. FillFeeAnnexes
 * rebuilds the fee annex list whenever the date changes, since which annexes are offered depends
 * on that date. Accept runs CheckParticipation and closes with OK only if every rule passes. After
 * OK, callers read the public properties.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Forms;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.ContractManagement;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Win;
using Infragistics.Win.Misc;
using CustomDateTimePicker = Dorrezo.Evlerio.Win.CustomDateTimePicker;

namespace Dorrezo.Evlerio.Module.HausarztPlus.ContractManagement
{
	public class ActivateCareProviderParticipationDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// Exclusive lower bound: the new participation must start strictly after this date. When
		/// null, there is no such bound.
		/// </summary>
		private System.Nullable<DateTime> _ParticipationMinDate;
		private DateTime _ContractOfferEnd = DateTime.Now.AddYears(10);
		private DateTime _ContractOfferStart;
		private string _IdentifyingName;
		IUserManagementService _UmService = ServiceManager.GetService<IUserManagementService>();

		public ActivateCareProviderParticipationDialog(string contractName, string identifyingName, DateTime? participationMinStartDate, DateTime contractOfferStart, DateTime contractOfferEnd, List<ComboBoxItem> dispatchItems, CareProvider careProvider)
		{
			_IdentifyingName = identifyingName;
			_ParticipationMinDate = participationMinStartDate;
			_ContractOfferEnd = contractOfferEnd;
			_ContractOfferStart = contractOfferStart;

			InitializeComponent();
			// Runs before FillFeeAnnexes so the annex list is built against the date prefilled
			// here.
			InitializeControls(contractName, identifyingName);
			this._ubAccept.Select();
			_cbDispatchType.DisplayMember = "Text";
			_cbDispatchType.ValueMember = "Tag";
			_cbDispatchType.DataSource = dispatchItems;
			_cbDispatchType.Enabled = false; // Platzhalter angemeldet. Es gibt noch noch keine Losung fur dispatchtype.

			FillFeeAnnexes();

			// With a null careProvider the LANR box is left unbound, so LANR returns null.
			if (careProvider != null)
			{
				if (careProvider.CareProviderNumbers != null && careProvider.CareProviderNumbers.Items != null && careProvider.CareProviderNumbers.Items.Count > 0)
				{
					_cbLANR.DataSource = careProvider.CareProviderNumbers.Items;
					_cbLANR.SelectedIndex = ContractManagementS3C.S3CContractManagement.GetIndexFromHASectionCode(_cbLANR.Items);
					// Enabled only when there is more than one number to choose from.
					_cbLANR.Enabled = _cbLANR.Items.Count > 1;
				}
				else
				{
					_cbLANR.DataSource = null;
					_cbLANR.Enabled = false;
				}
			}
		}

		private void InitializeControls(string contractName, string identifyingName)
		{
			this.Text = SR.CareProviderParticipationActivateDialog_FormCaption;
			this._ubAccept.Text = SR.CareProviderParticipationActivateDialog_ubAccept;
			toolTip1.SetToolTip(_ubAccept, contractName);
			this._ubCancel.Text = SR.btn_Cancel;
			this.lblInfo1.Text = String.Format(SR.CareProviderParticipationActivateDialog_lblInfo1, contractName);
			this.lblInfo2.Text = SR.CareProviderParticipationActivateDialog_lblInfo2;

			// The date is prefilled with the stored offer start only when the registered contract
			// has an offer start that is set and not in the future. Otherwise the picker is left
			// empty and the user must enter a date.
			IntegratedCareContract integratedCareContract = World.Instance.IntegratedCareContracts.getIntegratedCareContract(identifyingName);
			if (integratedCareContract != null &&
			    integratedCareContract.ContractOfferStart > DateTime.MinValue &&
			    integratedCareContract.ContractOfferStart <= DateTime.Today)
			{
				this.dtpParticipationFrom.Value = this._ContractOfferStart;
				this.dtpParticipationFrom.Enabled = true;
			}
			else
			{
				this.dtpParticipationFrom.Value = null;
				this.dtpParticipationFrom.Enabled = true;
			}
		}

		/// <summary>
		/// Only the date is returned; any time part of the picker value is dropped.
		/// </summary>
		public DateTime ParticipationFrom => this.dtpParticipationFrom.DateTime.Date;

		public DispatchType DispatchType
		{
			get
			{
				// Falls back to Online (electronic) when no dispatch type is selected.
				if (_cbDispatchType.SelectedValue != null) return (DispatchType) _cbDispatchType.SelectedValue;
				return DispatchType.Online;
			}
		}

		public string FeeAnnexIdentifyingName
		{
			get
			{
				// When the placeholder row is selected, this returns string.Empty rather than
				// null. CheckParticipation blocks OK in that case.
				if (_cbFeeAnnex.SelectedValue != null) return (string) _cbFeeAnnex.SelectedValue;
				return null;
			}
		}

		public string LANR
		{
			get 
			{
				if (_cbLANR.SelectedValue != null) return _cbLANR.SelectedValue.ToString();
				return null;
			}
		}


		#region Private methods

		/// <summary>
		/// Checks the rules in order and stops at the first failure, which shows an error and
		/// returns false. For a date that is too early or overlaps another participation, it also
		/// moves the picker to the earliest allowed date.
		/// </summary>
		private bool CheckParticipation()
		{
			if (dtpParticipationFrom.Value == null)
			{
				MessageDialog.ShowError(SR.CareProviderParticipationActivateDialog_DateNowAllowed);
				return false;
			}

			// DateTime.MinValue as the offer end means the offer has no end date.
			if (_ContractOfferEnd != DateTime.MinValue)
			{
				DateTime participationFrom = dtpParticipationFrom.DateTime;
				if (participationFrom.Date > _ContractOfferEnd.Date)
				{
					MessageDialog.ShowError(
						String.Format(SR.CareProviderParticipationActivateDialog_DateAfterContractOfferEnd,
							_ContractOfferEnd.ToShortDateString()));
					return false;
				}
			}


			// Only this comparison uses the start's date part; the picker value itself is compared
			// with its time, if it has one.
			if (Convert.ToDateTime(dtpParticipationFrom.Value) < _ContractOfferStart.Date)
			{
				MessageDialog.ShowError(
					String.Format(SR.CareProviderParticipationActivateDialog_DateTooSmall,
						_ContractOfferStart.ToShortDateString()));
				dtpParticipationFrom.Value = _ContractOfferStart.Date;
				return false;
			}

			if (_ParticipationMinDate.HasValue)
			{
				DateTime participationFrom = Convert.ToDateTime(dtpParticipationFrom.Value);
				// The check is <=, so a date equal to the minimum is rejected. For example, with a
				// minimum of 31.03, an entry of 31.03 fails and the picker is set to 01.04.
				if (participationFrom <= _ParticipationMinDate)
				{
					MessageDialog.ShowError(
						String.Format(SR.CareProviderParticipationActivateDialog_OtherParticipationExist,
							_ParticipationMinDate.Value.ToShortDateString()));
					dtpParticipationFrom.Value = _ParticipationMinDate.Value.AddDays(1).Date;
					return false;
				}
			}

			//Honorarkatalog
			if (_cbFeeAnnex.Items.Count == 0)
			{
				MessageDialog.ShowError(SR.CareProviderParticipationActivateDialog_NoFeeAnnex);
				return false;
			}

			// Two or more items means index 0 is the "no selection" placeholder, so the user must
			// pick an annex explicitly.
			if (_cbFeeAnnex.Items.Count > 1 && _cbFeeAnnex.SelectedIndex == 0)
			{
				MessageDialog.ShowError(SR.CareProviderParticipationActivateDialog_SelectFeeAnnex);
				return false;
			}

			return true;
		}

		/// <summary>
		/// An annex is listed when the picker date lies in its range. Otherwise it is listed only
		/// if its ValidUntil is unset or not before the date, and the contract has fee annex meta
		/// information for the selected cost center on that date. With no date set, no annex is
		/// listed, so CheckParticipation then reports that no fee annex exists.
		/// </summary>
		private void FillFeeAnnexes()
		{
			Cursor.Current = Cursors.WaitCursor;
			var items = new List<ComboBoxItem>();
			IntegratedCareContract integratedCareContract = null;
			CostCenterBase costCenter = _UmService.GetSelectedCostCenter();

			// Module contracts are looked up through their own accessor; all other contracts go
			// through the integrated care contract lookup.
			if (World.Instance.IntegratedCareContracts.IsModulContract(_IdentifyingName))
			{
				integratedCareContract = World.Instance.IntegratedCareContracts.getModulContract(_IdentifyingName);
			}
			else
			{
				integratedCareContract = World.Instance.IntegratedCareContracts.getIntegratedCareContract(_IdentifyingName);
			}

			if (integratedCareContract != null)
			{
				// Nur Honorarkataloge zur Auswahl anbieten, die gültig und übereinstimmend sind anzeigen
				foreach (FeeAnnex feeAnnex in integratedCareContract.FeeAnnexes.FeeAnnexes)
				{
					if (!dtpParticipationFrom.SelectedDate.HasValue || !feeAnnex.IsInRange(dtpParticipationFrom.SelectedDate.Value))
					{
						if (feeAnnex.ValidUntil.Equals(DateTime.MinValue) == false)
						{
							if (!dtpParticipationFrom.SelectedDate.HasValue || !(feeAnnex.ValidUntil >= dtpParticipationFrom.SelectedDate.Value))
								continue;
						}

						if (!dtpParticipationFrom.SelectedDate.HasValue ||
							integratedCareContract.hasMetaInformation(costCenter, MetaInformationType.feeannex,
								dtpParticipationFrom.SelectedDate.Value) == false) continue;
					}
					items.Add(new ComboBoxItem(feeAnnex.Description, feeAnnex.IdentifyingName));
				}
			}

			Cursor.Current = Cursors.Default;

			// A placeholder is inserted only when there are at least two annexes. A single annex
			// is shown alone and selected automatically.
			if (items != null && items.Count > 0 && items.Count > 1)
				items.Insert(0, new ComboBoxItem(SR.CareProviderParticipationActivateDialog_NoSelection, string.Empty));

			_cbFeeAnnex.DisplayMember = "Text";
			_cbFeeAnnex.ValueMember = "Tag";
			_cbFeeAnnex.DataSource = items;
			// The box is disabled for zero or one entry, because there is nothing to choose.
			_cbFeeAnnex.Enabled = (items != null && items.Count > 1);

			// Selects either the placeholder or the only annex. Rebinding always resets any
			// earlier choice.
			if (items != null && items.Count > 0)
				_cbFeeAnnex.SelectedIndex = 0;
		}

		#endregion
		#region Events

		private void _ubCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void _ubAccept_Click(object sender, EventArgs e)
		{
			// The dialog stays open when validation fails, so the user can correct the input.
			if (CheckParticipation())
			{
				DialogResult = DialogResult.OK;
				Close();
			}
		}

		private void _cbFeeAnnex_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Cleared to empty when nothing is selected, so a stale tooltip is not left behind.
			string toolTipText = string.Empty;

			if (_cbFeeAnnex.SelectedIndex > -1)
			{
				var selectedFeeAnnex = _cbFeeAnnex.SelectedItem as ComboBoxItem;
				if (selectedFeeAnnex != null)
					toolTipText = selectedFeeAnnex.Text;
			}

			toolTip1.SetToolTip(_cbFeeAnnex, toolTipText);
		}

		private void dtpParticipationFrom_ValueChanged(object sender, EventArgs e)
		{
			// The set of valid annexes depends on the date, so the list is rebuilt and the
			// previous annex choice is discarded.
			FillFeeAnnexes();
		}
		#endregion

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows Form Designer generated code

		private IContainer components;

		private TableLayoutPanel tableLayoutPanel1;
		private Panel panel1;
		private Panel panel2;
		private UltraButton _ubCancel;
		private UltraButton _ubAccept;
		private Label lblInfo1;
		private Label lblInfo2;
		private CustomDateTimePicker dtpParticipationFrom;
		private Label labParticipationFrom;
		private ComboBox _cbDispatchType;
		private ComboBox _cbLANR;
		private ComboBox _cbFeeAnnex;
		private ToolTip toolTip1;

		#region InitializeComponent
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label dispatchTypeLabel;
            System.Windows.Forms.Label labelLANR;
            System.Windows.Forms.Label lblFeeAnnex;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActivateCareProviderParticipationDialog));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this._cbFeeAnnex = new System.Windows.Forms.ComboBox();
            this._cbLANR = new System.Windows.Forms.ComboBox();
            this._cbDispatchType = new System.Windows.Forms.ComboBox();
            this.dtpParticipationFrom = new Dorrezo.Evlerio.Win.CustomDateTimePicker();
            this.labParticipationFrom = new System.Windows.Forms.Label();
            this.lblInfo2 = new System.Windows.Forms.Label();
            this.lblInfo1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this._ubCancel = new Infragistics.Win.Misc.UltraButton();
            this._ubAccept = new Infragistics.Win.Misc.UltraButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            dispatchTypeLabel = new System.Windows.Forms.Label();
            labelLANR = new System.Windows.Forms.Label();
            lblFeeAnnex = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpParticipationFrom)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // dispatchTypeLabel
            // 
            dispatchTypeLabel.AutoSize = true;
            dispatchTypeLabel.BackColor = System.Drawing.Color.Transparent;
            dispatchTypeLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            dispatchTypeLabel.Location = new System.Drawing.Point(60, 115);
            dispatchTypeLabel.Name = "dispatchTypeLabel";
            dispatchTypeLabel.Size = new System.Drawing.Size(61, 13);
            dispatchTypeLabel.TabIndex = 102;
            dispatchTypeLabel.Text = "Versandart:";
            // 
            // labelLANR
            // 
            labelLANR.AutoSize = true;
            labelLANR.BackColor = System.Drawing.Color.Transparent;
            labelLANR.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            labelLANR.Location = new System.Drawing.Point(60, 169);
            labelLANR.Name = "labelLANR";
            labelLANR.Size = new System.Drawing.Size(39, 13);
            labelLANR.TabIndex = 105;
            labelLANR.Text = "LANR:";
            // 
            // lblFeeAnnex
            // 
            lblFeeAnnex.AutoSize = true;
            lblFeeAnnex.BackColor = System.Drawing.Color.Transparent;
            lblFeeAnnex.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblFeeAnnex.Location = new System.Drawing.Point(60, 142);
            lblFeeAnnex.Name = "lblFeeAnnex";
            lblFeeAnnex.Size = new System.Drawing.Size(83, 13);
            lblFeeAnnex.TabIndex = 107;
            lblFeeAnnex.Text = "Honorarkatalog:";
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
            this.tableLayoutPanel1.Size = new System.Drawing.Size(482, 310);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this._cbFeeAnnex);
            this.panel1.Controls.Add(lblFeeAnnex);
            this.panel1.Controls.Add(this._cbLANR);
            this.panel1.Controls.Add(labelLANR);
            this.panel1.Controls.Add(this._cbDispatchType);
            this.panel1.Controls.Add(dispatchTypeLabel);
            this.panel1.Controls.Add(this.dtpParticipationFrom);
            this.panel1.Controls.Add(this.labParticipationFrom);
            this.panel1.Controls.Add(this.lblInfo2);
            this.panel1.Controls.Add(this.lblInfo1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(476, 269);
            this.panel1.TabIndex = 0;
            // 
            // _cbFeeAnnex
            // 
            this._cbFeeAnnex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbFeeAnnex.FormattingEnabled = true;
            this._cbFeeAnnex.Location = new System.Drawing.Point(199, 139);
            this._cbFeeAnnex.Name = "_cbFeeAnnex";
            this._cbFeeAnnex.Size = new System.Drawing.Size(268, 21);
            this._cbFeeAnnex.TabIndex = 2;
            this._cbFeeAnnex.SelectedIndexChanged += new System.EventHandler(this._cbFeeAnnex_SelectedIndexChanged);
            // 
            // _cbLANR
            // 
            this._cbLANR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbLANR.FormattingEnabled = true;
            this._cbLANR.Location = new System.Drawing.Point(199, 166);
            this._cbLANR.Name = "_cbLANR";
            this._cbLANR.Size = new System.Drawing.Size(268, 21);
            this._cbLANR.TabIndex = 3;
            // 
            // _cbDispatchType
            // 
            this._cbDispatchType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbDispatchType.FormattingEnabled = true;
            this._cbDispatchType.Location = new System.Drawing.Point(199, 112);
            this._cbDispatchType.Name = "_cbDispatchType";
            this._cbDispatchType.Size = new System.Drawing.Size(268, 21);
            this._cbDispatchType.TabIndex = 1;
            // 
            // dtpParticipationFrom
            // 
            this.dtpParticipationFrom.FillUpCenturyNumber = 20;
            this.dtpParticipationFrom.Location = new System.Drawing.Point(199, 85);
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
            this.labParticipationFrom.Location = new System.Drawing.Point(60, 89);
            this.labParticipationFrom.Name = "labParticipationFrom";
            this.labParticipationFrom.Size = new System.Drawing.Size(133, 20);
            this.labParticipationFrom.TabIndex = 21;
            this.labParticipationFrom.Text = "Teilnahme beginnen zum:";
            // 
            // lblInfo2
            // 
            this.lblInfo2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblInfo2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfo2.Location = new System.Drawing.Point(9, 204);
            this.lblInfo2.Name = "lblInfo2";
            this.lblInfo2.Size = new System.Drawing.Size(458, 61);
            this.lblInfo2.TabIndex = 100;
            this.lblInfo2.Text = resources.GetString("lblInfo2.Text");
            // 
            // lblInfo1
            // 
            this.lblInfo1.Location = new System.Drawing.Point(9, 6);
            this.lblInfo1.Name = "lblInfo1";
            this.lblInfo1.Size = new System.Drawing.Size(458, 71);
            this.lblInfo1.TabIndex = 1;
            this.lblInfo1.Text = resources.GetString("lblInfo1.Text");
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this._ubCancel);
            this.panel2.Controls.Add(this._ubAccept);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 278);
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
            this._ubAccept.Size = new System.Drawing.Size(109, 24);
            this._ubAccept.TabIndex = 4;
            this._ubAccept.Text = "<Name> aktivieren";
            this._ubAccept.Click += new System.EventHandler(this._ubAccept_Click);
            // 
            // ActivateCareProviderParticipationDialog
            // 
            this.AcceptButton = this._ubAccept;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._ubCancel;
            this.ClientSize = new System.Drawing.Size(482, 310);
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
		#endregion
		#endregion
	}
}
