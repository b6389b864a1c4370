/*
 * Provides the page for editing a cost center's private billing settings: the IK billing number,
 * invoice number format, due period, copy count, print-to-manager flag, PVS export data and the
 * embedded bank account and dunning state controls. InitializePage reads the business object,
 * loads stored settings from IPrivateLiquidationService for an existing cost center and wires both
 * embedded controls. SetCostCenterChanges and ValidateAccountingPrivatePage check the fields, and
 * SaveChanges writes them back to the service before saving the controls. Field edits reach the
 * HasChangedPrivat event through LocalControlChanged only after PageWasInitialized is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Module.UserManagement.Controls;
using Dorrezo.Evlerio.Module.UserManagement.View.Base;
using Dorrezo.Evlerio.Win;
using Dorrezo.Evlerio.Win.Tools.MandatoryFieldExtender;
using static Dorrezo.Evlerio.Client.AppRuntime;
using Dorrezo.Evlerio.Services.Legacy.Contract;
using Dorrezo.Evlerio.Beo.Forms;


namespace Dorrezo.Evlerio.Module.UserManagement.View.Pages {
	#region CostCenterAccountingPrivatPage
	[ToolboxItem(false)]
	public class CostCenterAccountingPrivatPage : ViewPageUMBase {
		#region Variables

		/// <summary>
		/// Null when the page works on bare CostCenterData (a new cost center) instead of a
		/// CostCenter object.
		/// </summary>
		private CostCenter _costCenter = null;
		private CostCenterData _CostCenterData;
		private string _CurrentKVNr = string.Empty;
		/// <summary>
		/// Set to true in InitializePage when no CostCenter object is present.
		/// </summary>
		private bool _IsNewPage;

		private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit umeIKAbrechnungsnummer;
		private Label lblIKAbrechnungsnummer;
		private BankAccountControl bankAccountControl1;
		private DunningStateListControl dunningStateListControl1;
		private GroupBox groupBox1;
		private NumericUpDown nudDuePeriod;
		private Label label1;
		private Label label2;
		private NumericUpDown nudNumberOfInvoiceCopies;
		private CheckBox chkPrintToManager;
		private Label label3;
		private Infragistics.Win.Misc.UltraGroupBox ugPVSData;
		private Label label4;
		private TextBox tbPVSMemberShipNo;
		private TextBox tbPVSFilePrefix;
		private Label label5;
		private TextBox tbPVSFileExtension;
		private Label label6;
		private TextBox tbPVSVolumeName;
		private Label label7;
		private Button pbPVSExportPath;
		private TextBox tbPVSExportPath;
		private Label label8;
		private Label label9;
		private ComboBox cmbEncoding;
		private TextBox tbInvoiceNrFormat;
		private Label label10;

		#endregion

		#region Instanciation

		public CostCenterAccountingPrivatPage()
			: base() {
			InitializeComponent();
			Description = SR.GUI_BillingTypes_Private;
			Key = PageKeys.CostCenterPrivatPage;

			// Nine-digit mask; HasErrorIKs further limits the accepted lengths.
			umeIKAbrechnungsnummer.InputMask = "999999999";

			// Each entry shows EncodingName plus BodyName and carries the Encoding object as its
			// value; SaveChanges stores that object's BodyName.
			var encodings = new List<ComboBoxItem>();

			var encoding = System.Text.Encoding.GetEncoding("ibm437");
			encodings.Add(new ComboBoxItem(encoding.EncodingName + " (" + encoding.BodyName + ")", encoding));
			encoding = System.Text.Encoding.GetEncoding("us-ascii");
			encodings.Add(new ComboBoxItem(encoding.EncodingName + " (" + encoding.BodyName + ")", encoding));
			encoding = System.Text.Encoding.GetEncoding("iso-8859-1");
			encodings.Add(new ComboBoxItem(encoding.EncodingName + " (" + encoding.BodyName + ")", encoding));

			cmbEncoding.DataSource = encodings;
			cmbEncoding.DisplayMember = "Text";
			cmbEncoding.ValueMember = "Tag";
			cmbEncoding.SelectedIndex = 0;

			// The whole PVS group is shown only when the license grants the PVS liquidation
			// function.
			ugPVSData.Visible = FeatureProvider.hasFunction(Dorrezo.Common.AppClientLicenseFunction.PVSLiquidation);
		}


		#endregion

		#region Initialize

		/// <summary>
		/// Disables the page while values are filled in and re-enables it afterwards, in both cases
		/// only when a SecurityBusinessObject exists.
		/// </summary>
		protected override void InitializePage(TripleOfSBOD TripleOfBSOD) {
			base.InitializePage(TripleOfBSOD);

			if (TripleOfBSOD.SecurityBusinessObject != null) {
				Enabled = false;
			}

			if (TripleOfSBOD.SecurityBusinessObject is CostCenter) {
				_costCenter = TripleOfBSOD.SecurityBusinessObject as CostCenter;
			} else {
				_costCenter = null;
			}

			// Without a CostCenter the data object is cast to CostCenterData, and this cast throws
			// if the data is of another type.
			if (_costCenter != null) {
				_CostCenterData = _costCenter.Data;
			} else {
				_CostCenterData = (CostCenterData)TripleOfSBOD.SecurityBusinessObjectData;
			}

			var privLiquiditationService = ServiceManager.GetService<IPrivateLiquidationService>();
			// Stored settings are read only for a saved cost center (ID > 0) with the service
			// registered; otherwise the controls keep their designer values. nudDuePeriod and
			// nudNumberOfInvoiceCopies have a Maximum of 60, so a stored value of 61 throws
			// ArgumentOutOfRangeException.
			if (_costCenter != null && _costCenter.ID > 0 && privLiquiditationService != null) {
				tbInvoiceNrFormat.Text = privLiquiditationService.getInvoiceNrFormat(_costCenter.ID);
				nudDuePeriod.Value = privLiquiditationService.getDuePeriod(_costCenter.ID);
				nudNumberOfInvoiceCopies.Value = privLiquiditationService.getNumberOfInvoiceCopies(_costCenter.ID);
				chkPrintToManager.Checked = privLiquiditationService.getPrintToManager(_costCenter.ID);
				tbPVSMemberShipNo.Text = privLiquiditationService.getPVSMemberShipNo(_costCenter.ID);
				tbPVSFilePrefix.Text = privLiquiditationService.getPVSFilePrefix(_costCenter.ID);
				tbPVSFileExtension.Text = privLiquiditationService.getPVSFileExtension(_costCenter.ID);
				tbPVSVolumeName.Text = privLiquiditationService.getPVSVolumeName(_costCenter.ID);
				tbPVSExportPath.Text = privLiquiditationService.getPVSExportPath(_costCenter.ID);
				cmbEncoding.SelectedValue = privLiquiditationService.getPVSEncoding(_costCenter.ID);
			}

			umeIKAbrechnungsnummer.Text = _CostCenterData.IKAbrechnungsnummer;

			if (TripleOfBSOD.SecurityBusinessObject != null) {
				Enabled = true;
			}

			if (_costCenter == null) {
				_IsNewPage = true;
			}

			// -1 stands in as the ID when there is no CostCenter object yet.
			bankAccountControl1.InitializeBankAccountControl(
					mandatoryFieldExtender, _costCenter, _costCenter == null ? -1 : _costCenter.ID);
			// Removing before adding keeps repeated initialization from subscribing twice. The
			// event's current delegate is passed, so handlers attached to HasChangedPrivat later
			// are not forwarded by these controls.
			bankAccountControl1.HasChanged -= HasChangedPrivat;
			bankAccountControl1.HasChanged += HasChangedPrivat;
			bankAccountControl1.SetMandatoryFields(true);
			dunningStateListControl1.InitializeDunningStateControl( _costCenter, _costCenter == null ? -1 : _costCenter.ID);
			dunningStateListControl1.HasChanged -= HasChangedPrivat;
			dunningStateListControl1.HasChanged += HasChangedPrivat;

			Select(true, true);
			umeIKAbrechnungsnummer.Focus();
		}

		public MandatoryFieldExtender GetMandatoryFieldExtender {
			get {
				return mandatoryFieldExtender;
			}
		}



		internal event EventHandler HasChangedPrivat;

		#endregion

		#region ApplyChanges

		/// <summary>
		/// Diese Methode wird immer dann aufgerufen, wenn Änderungen übernommen werden sollen. Zu beachten ist hierbei aber, dass auch ein Abbrechen der Operation von der übergeordneten
		/// (besitzenden) Klasse herbeigeführt werden kann. In diesem Fall wird dann die Cancel-Methode aufgerufen, welche allerdings nur dann aufgerufen werden kann, wenn zuvor
		/// die ApplyChanges-Methode auch aufgerufen wurde.
		/// </summary>
		protected override void ApplyChanges(CancelEventArgs e) {
			base.ApplyChanges(e);
		}

		/// <summary>
		/// Diese Methode wird zum Abbrechen der Operation herangezogen. Sie darf immer erst dann aufgerufen werden, nachdem mindestens ein Aufruf an oben angegebene ApplyChanges-Methode
		/// orangegangen ist.
		/// </summary>
		protected override void Discard(EventArgs e) {
			// For a new cost center (data but no object) the parent tree view refreshes its
			// selection; Parent must be a TreeDocumentBaseView or the cast throws.
			if (TripleOfSBOD.SecurityBusinessObject == null && TripleOfSBOD.SecurityBusinessObjectData is CostCenterData) {
				((TreeDocumentBaseView)Parent).RefreshCurrentSelection();
			}

			base.Discard(e);
		}

		#endregion

		#region Validate

		/// <summary>
		/// Example: "1234567" (7) returns false; "12345678" (8) either returns true or, with
		/// outputError, selects the field and throws with the label text in the message.
		/// </summary>
		bool HasErrorIKs(Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtIK, Label lblIK, bool outputError) {
			// Bug 2274 - Check if the string lenght is 7, 9 or 0; only those two lengths and 0 are allowed.
			switch (txtIK.Text.Length) {
				case 0:
				case 7:
				case 9:
					return false;
			} // switch

			if (outputError == true) {
				txtIK.Select();
				throw new Exception(string.Format(SR.UM_Nummer_Need7Or9Digits, GetCleanLabelText(lblIK)));
			} else {
				return true;
			} // else
		}

		#endregion

		#region Apply


        /// <summary>
        /// Mandatory fields are validated before the IK number is copied into data, so data is
        /// untouched on failure; the page with index 2 is selected before the exception is
        /// rethrown.
        /// </summary>
        internal void SetCostCenterChanges(ref CostCenterData data)
        {
            try
            {
                mandatoryFieldExtender.ValidateFields();

                data.IKAbrechnungsnummer = umeIKAbrechnungsnummer.Text;
            }
            catch (Exception e)
            {
                SelectPageWithIndex(2);
                throw e;
            }
        }

		/// <summary>
		/// costCenter must be non-null and carry its final ID, because every setting is stored
		/// under that ID.
		/// </summary>
		internal void SaveChanges(CostCenter costCenter) {

			var privLiqService= ServiceManager.GetService<IPrivateLiquidationService>();
			if (privLiqService != null)
			{
				privLiqService.setInvoiceNrFormat(costCenter.ID, tbInvoiceNrFormat.Text);
				privLiqService.setDuePeriod(costCenter.ID, (int)nudDuePeriod.Value);
				privLiqService.setNumberOfInvoiceCopies(costCenter.ID, (int)nudNumberOfInvoiceCopies.Value);
				privLiqService.setPrintToManager(costCenter.ID, chkPrintToManager.Checked);
				privLiqService.setPVSMemberShipNo(costCenter.ID, tbPVSMemberShipNo.Text);
				privLiqService.setPVSFilePrefix(costCenter.ID, tbPVSFilePrefix.Text);
				privLiqService.setPVSFileExtension(costCenter.ID, tbPVSFileExtension.Text);
				privLiqService.setPVSVolumeName(costCenter.ID, tbPVSVolumeName.Text);
				privLiqService.setPVSExportPath(costCenter.ID, tbPVSExportPath.Text);
				// With no encoding selected, the stored encoding is left unchanged.
				if (cmbEncoding.SelectedValue != null)
				{
					privLiqService.setPVSEncoding(costCenter.ID, ((System.Text.Encoding)cmbEncoding.SelectedValue).BodyName);
				}
			} 
			
			// The controls were initialized with a possibly null cost center and ID -1, so they
			// receive the real one before saving.
			bankAccountControl1.OwnCostCenter = costCenter;
			dunningStateListControl1.OwnCostCenter = costCenter;


			// Dunning states are saved only when the bank account save returns true; if the cost
			// center still has no private bank account, the user is warned but saving continues.
			if (bankAccountControl1.Save()) {
				if (costCenter.GetBankAccount(AccountingMode.Privat) == null) {
					MessageDialog.ShowWarning(SR.CostCenterPrivatePage_EnterBankAccount);
				}

				dunningStateListControl1.Save();
			}
		}

		#endregion

		#region Validate


		/// <summary>
		/// Raises nothing before PageWasInitialized, so values filled in during loading do not mark
		/// the page as changed.
		/// </summary>
		void LocalControlChanged(object sender, EventArgs e) {
			if (HasChangedPrivat != null && PageWasInitialized == true) {
				HasChangedPrivat(sender, e);
			}
		}

		/// <summary>
		/// Mandatory fields are checked first, then the IK length, which throws on an invalid
		/// value.
		/// </summary>
		internal void ValidateAccountingPrivatePage(long costCenterId) {
			mandatoryFieldExtender.ValidateFields();

			HasErrorIKs(umeIKAbrechnungsnummer, lblIKAbrechnungsnummer, true);
		}
		#endregion


		private void KeyPressOnlyDigits(object sender, System.Windows.Forms.KeyPressEventArgs e) {
			// Key code 8 is backspace, which stays allowed alongside digits.
			if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8) {
				e.Handled = true;
			}
		}

		/// <summary>
		/// tbPVSExportPath is read-only, so this dialog is the only way to change the path; it
		/// starts at the current path, or the working directory when that is empty.
		/// </summary>
		private void pbPVSExportPath_Click(object sender, EventArgs e) {
			var dialog = new FolderBrowserDialog();
			dialog.Description = "Bitte wählen Sie ein Verzeichnis aus, in welches die PVS-Datei exportiert werden soll";
			if (tbPVSExportPath.Text.Length > 0) {
				dialog.SelectedPath = tbPVSExportPath.Text;
			} else {
				dialog.SelectedPath = Directory.GetCurrentDirectory();
			}

			dialog.ShowNewFolderButton = true;

			if (dialog.ShowDialog(this) == DialogResult.OK) {
				tbPVSExportPath.Text = dialog.SelectedPath;
				// Signals the edit explicitly after the path is set from the dialog.
				LocalControlChanged(null, null);
			}

			dialog.Dispose();
		}

		protected override void OnVisibleChanged(EventArgs e) {
			base.OnVisibleChanged(e);
			// Focus moves to the IK field each time the page becomes visible.
			if (this.Visible) {
				umeIKAbrechnungsnummer.Focus();
				umeIKAbrechnungsnummer.Select();
				// The embedded controls are initialized only once the page sits three levels deep
				// in its host and only until PageWasInitialized is set, which also unblocks
				// LocalControlChanged.
				if (this.Parent != null && this.Parent.Parent != null && this.Parent.Parent.Parent != null && !PageWasInitialized) {
					bankAccountControl1.InitializeBankAccountControl(
						mandatoryFieldExtender, _costCenter, _costCenter == null ? -1 : _costCenter.ID);
					bankAccountControl1.HasChanged -= HasChangedPrivat;
					bankAccountControl1.HasChanged += HasChangedPrivat;
					dunningStateListControl1.InitializeDunningStateControl(_costCenter, _costCenter == null ? -1 : _costCenter.ID);
					dunningStateListControl1.HasChanged -= HasChangedPrivat;
					dunningStateListControl1.HasChanged += HasChangedPrivat;
					PageWasInitialized = true;
				}
			}
		}

		private void tbInvoiceNrFormat_Validating(object sender, CancelEventArgs e)
		{
			var text = tbInvoiceNrFormat.Text;
			// Case-insensitive check, so "RE-#renr" passes while "RE-123" fails.
			if (!text.ToLower().Contains("#ReNr".ToLower()))
			{
				MessageDialog.ShowWarning("Das Format für die Rechnungsnummer muss mindestens den Platzhalter #ReNr beinhalten");
				// An empty field is filled with the bare placeholder, but Cancel is still set, so
				// focus stays in the field until the user leaves it again.
				if (string.IsNullOrEmpty(text))
				{
					tbInvoiceNrFormat.Text = "#ReNr";
				}
				e.Cancel = true;
			}
		}

		/// <summary>
		/// This override only calls base.Dispose.
		/// </summary>
		protected override void Dispose(bool disposing) {
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls from resources, registers descriptions with mandatoryFieldExtender
		/// without making any field mandatory, caps both numeric fields at 60 and routes their
		/// change events to LocalControlChanged.
		/// </summary>
		private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dorrezo.Evlerio.Module.UserManagement.View.Pages.CostCenterAccountingPrivatPage));
			this.umeIKAbrechnungsnummer = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
			this.lblIKAbrechnungsnummer = new System.Windows.Forms.Label();
			this.bankAccountControl1 = new Dorrezo.Evlerio.Module.UserManagement.Controls.BankAccountControl();
			this.dunningStateListControl1 = new Dorrezo.Evlerio.Module.UserManagement.Controls.DunningStateListControl();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.tbInvoiceNrFormat = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.chkPrintToManager = new System.Windows.Forms.CheckBox();
			this.nudNumberOfInvoiceCopies = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this.nudDuePeriod = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.ugPVSData = new Infragistics.Win.Misc.UltraGroupBox();
			this.label9 = new System.Windows.Forms.Label();
			this.cmbEncoding = new System.Windows.Forms.ComboBox();
			this.pbPVSExportPath = new System.Windows.Forms.Button();
			this.tbPVSExportPath = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.tbPVSVolumeName = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.tbPVSFileExtension = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.tbPVSFilePrefix = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.tbPVSMemberShipNo = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudNumberOfInvoiceCopies)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudDuePeriod)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ugPVSData)).BeginInit();
			this.ugPVSData.SuspendLayout();
			this.SuspendLayout();
			// 
			// umeIKAbrechnungsnummer
			// 
			this.mandatoryFieldExtender.SetDescription(this.umeIKAbrechnungsnummer, resources.GetString("umeIKAbrechnungsnummer.Description"));
			this.mandatoryFieldExtender.SetDescriptionControl(this.umeIKAbrechnungsnummer, null);
			this.mandatoryFieldExtender.SetForceInput(this.umeIKAbrechnungsnummer, false);
			this.mandatoryFieldExtender.SetIsMandatoryField(this.umeIKAbrechnungsnummer, false);
			resources.ApplyResources(this.umeIKAbrechnungsnummer, "umeIKAbrechnungsnummer");
			this.umeIKAbrechnungsnummer.Name = "umeIKAbrechnungsnummer";
			this.mandatoryFieldExtender.SetSortIndex(this.umeIKAbrechnungsnummer, -1);
			this.umeIKAbrechnungsnummer.Tag = "txtIKBillingNumber";
			this.umeIKAbrechnungsnummer.TextChanged += new System.EventHandler(this.LocalControlChanged);
			// 
			// lblIKAbrechnungsnummer
			// 
			resources.ApplyResources(this.lblIKAbrechnungsnummer, "lblIKAbrechnungsnummer");
			this.lblIKAbrechnungsnummer.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblIKAbrechnungsnummer.Name = "lblIKAbrechnungsnummer";
			this.lblIKAbrechnungsnummer.Tag = "lblIKBillingNumber";
			// 
			// bankAccountControl1
			// 
			resources.ApplyResources(this.bankAccountControl1, "bankAccountControl1");
			this.bankAccountControl1.Name = "bankAccountControl1";
			this.bankAccountControl1.OwnCareProvider = null;
			this.bankAccountControl1.OwnCareProviderData = ((Dorrezo.Evlerio.Security.CareProviderData)(resources.GetObject("bankAccountControl1.OwnCareProviderData")));
			this.bankAccountControl1.OwnCostCenter = null;
			this.bankAccountControl1.OwnCostCenterData = ((Dorrezo.Evlerio.Security.CostCenterData)(resources.GetObject("bankAccountControl1.OwnCostCenterData")));
			// 
			// dunningStateListControl1
			// 
			resources.ApplyResources(this.dunningStateListControl1, "dunningStateListControl1");
			this.dunningStateListControl1.Name = "dunningStateListControl1";
			this.dunningStateListControl1.OwnCareProvider = null;
			this.dunningStateListControl1.OwnCareProviderData = ((Dorrezo.Evlerio.Security.CareProviderData)(resources.GetObject("dunningStateListControl1.OwnCareProviderData")));
			this.dunningStateListControl1.OwnCostCenter = null;
			this.dunningStateListControl1.OwnCostCenterData = ((Dorrezo.Evlerio.Security.CostCenterData)(resources.GetObject("dunningStateListControl1.OwnCostCenterData")));
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.tbInvoiceNrFormat);
			this.groupBox1.Controls.Add(this.label10);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.chkPrintToManager);
			this.groupBox1.Controls.Add(this.nudNumberOfInvoiceCopies);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.nudDuePeriod);
			this.groupBox1.Controls.Add(this.label1);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// tbInvoiceNrFormat
			// 
			this.mandatoryFieldExtender.SetDescription(this.tbInvoiceNrFormat, resources.GetString("tbInvoiceNrFormat.Description"));
			this.mandatoryFieldExtender.SetDescriptionControl(this.tbInvoiceNrFormat, null);
			this.mandatoryFieldExtender.SetForceInput(this.tbInvoiceNrFormat, false);
			this.mandatoryFieldExtender.SetIsMandatoryField(this.tbInvoiceNrFormat, false);
			resources.ApplyResources(this.tbInvoiceNrFormat, "tbInvoiceNrFormat");
			this.tbInvoiceNrFormat.Name = "tbInvoiceNrFormat";
			this.mandatoryFieldExtender.SetSortIndex(this.tbInvoiceNrFormat, -1);
			this.tbInvoiceNrFormat.TextChanged += new System.EventHandler(this.LocalControlChanged);
			this.tbInvoiceNrFormat.Validating += new System.ComponentModel.CancelEventHandler(this.tbInvoiceNrFormat_Validating);
			// 
			// label10
			// 
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// chkPrintToManager
			// 
			resources.ApplyResources(this.chkPrintToManager, "chkPrintToManager");
			this.chkPrintToManager.Name = "chkPrintToManager";
			this.chkPrintToManager.UseVisualStyleBackColor = true;
			this.chkPrintToManager.CheckedChanged += new System.EventHandler(this.LocalControlChanged);
			// 
			// nudNumberOfInvoiceCopies
			// 
			this.mandatoryFieldExtender.SetDescription(this.nudNumberOfInvoiceCopies, resources.GetString("nudNumberOfInvoiceCopies.Description"));
			this.mandatoryFieldExtender.SetDescriptionControl(this.nudNumberOfInvoiceCopies, null);
			this.mandatoryFieldExtender.SetForceInput(this.nudNumberOfInvoiceCopies, false);
			this.mandatoryFieldExtender.SetIsMandatoryField(this.nudNumberOfInvoiceCopies, false);
			resources.ApplyResources(this.nudNumberOfInvoiceCopies, "nudNumberOfInvoiceCopies");
			this.nudNumberOfInvoiceCopies.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
			this.nudNumberOfInvoiceCopies.Name = "nudNumberOfInvoiceCopies";
			this.mandatoryFieldExtender.SetSortIndex(this.nudNumberOfInvoiceCopies, -1);
			this.nudNumberOfInvoiceCopies.ValueChanged += new System.EventHandler(this.LocalControlChanged);
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// nudDuePeriod
			// 
			this.mandatoryFieldExtender.SetDescription(this.nudDuePeriod, resources.GetString("nudDuePeriod.Description"));
			this.mandatoryFieldExtender.SetDescriptionControl(this.nudDuePeriod, null);
			this.mandatoryFieldExtender.SetForceInput(this.nudDuePeriod, false);
			this.mandatoryFieldExtender.SetIsMandatoryField(this.nudDuePeriod, false);
			resources.ApplyResources(this.nudDuePeriod, "nudDuePeriod");
			this.nudDuePeriod.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
			this.nudDuePeriod.Name = "nudDuePeriod";
			this.mandatoryFieldExtender.SetSortIndex(this.nudDuePeriod, -1);
			this.nudDuePeriod.ValueChanged += new System.EventHandler(this.LocalControlChanged);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// ugPVSData
			// 
			this.ugPVSData.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rectangular;
			this.ugPVSData.Controls.Add(this.label9);
			this.ugPVSData.Controls.Add(this.cmbEncoding);
			this.ugPVSData.Controls.Add(this.pbPVSExportPath);
			this.ugPVSData.Controls.Add(this.tbPVSExportPath);
			this.ugPVSData.Controls.Add(this.label8);
			this.ugPVSData.Controls.Add(this.tbPVSVolumeName);
			this.ugPVSData.Controls.Add(this.label7);
			this.ugPVSData.Controls.Add(this.tbPVSFileExtension);
			this.ugPVSData.Controls.Add(this.label6);
			this.ugPVSData.Controls.Add(this.tbPVSFilePrefix);
			this.ugPVSData.Controls.Add(this.label5);
			this.ugPVSData.Controls.Add(this.tbPVSMemberShipNo);
			this.ugPVSData.Controls.Add(this.label4);
			resources.ApplyResources(this.ugPVSData, "ugPVSData");
			this.ugPVSData.Name = "ugPVSData";
			// 
			// label9
			// 
			resources.ApplyResources(this.label9, "label9");
			this.label9.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label9.Name = "label9";
			// 
			// cmbEncoding
			// 
			this.mandatoryFieldExtender.SetDescription(this.cmbEncoding, resources.GetString("cmbEncoding.Description"));
			this.mandatoryFieldExtender.SetDescriptionControl(this.cmbEncoding, null);
			this.cmbEncoding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.mandatoryFieldExtender.SetForceInput(this.cmbEncoding, false);
			this.cmbEncoding.FormattingEnabled = true;
			this.mandatoryFieldExtender.SetIsMandatoryField(this.cmbEncoding, false);
			resources.ApplyResources(this.cmbEncoding, "cmbEncoding");
			this.cmbEncoding.Name = "cmbEncoding";
			this.mandatoryFieldExtender.SetSortIndex(this.cmbEncoding, -1);
			this.cmbEncoding.SelectedIndexChanged += new System.EventHandler(this.LocalControlChanged);
			// 
			// pbPVSExportPath
			// 
			resources.ApplyResources(this.pbPVSExportPath, "pbPVSExportPath");
			this.pbPVSExportPath.Name = "pbPVSExportPath";
			this.pbPVSExportPath.UseVisualStyleBackColor = true;
			this.pbPVSExportPath.Click += new System.EventHandler(this.pbPVSExportPath_Click);
			// 
			// tbPVSExportPath
			// 
			this.mandatoryFieldExtender.SetDescription(this.tbPVSExportPath, resources.GetString("tbPVSExportPath.Description"));
			this.mandatoryFieldExtender.SetDescriptionControl(this.tbPVSExportPath, null);
			this.mandatoryFieldExtender.SetForceInput(this.tbPVSExportPath, false);
			this.mandatoryFieldExtender.SetIsMandatoryField(this.tbPVSExportPath, false);
			resources.ApplyResources(this.tbPVSExportPath, "tbPVSExportPath");
			this.tbPVSExportPath.Name = "tbPVSExportPath";
			this.tbPVSExportPath.ReadOnly = true;
			this.mandatoryFieldExtender.SetSortIndex(this.tbPVSExportPath, -1);
			this.tbPVSExportPath.TextChanged += new System.EventHandler(this.LocalControlChanged);
			// 
			// label8
			// 
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			// 
			// tbPVSVolumeName
			// 
			this.mandatoryFieldExtender.SetDescription(this.tbPVSVolumeName, resources.GetString("tbPVSVolumeName.Description"));
			this.mandatoryFieldExtender.SetDescriptionControl(this.tbPVSVolumeName, null);
			this.mandatoryFieldExtender.SetForceInput(this.tbPVSVolumeName, false);
			this.mandatoryFieldExtender.SetIsMandatoryField(this.tbPVSVolumeName, false);
			resources.ApplyResources(this.tbPVSVolumeName, "tbPVSVolumeName");
			this.tbPVSVolumeName.Name = "tbPVSVolumeName";
			this.mandatoryFieldExtender.SetSortIndex(this.tbPVSVolumeName, -1);
			this.tbPVSVolumeName.TextChanged += new System.EventHandler(this.LocalControlChanged);
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			// 
			// tbPVSFileExtension
			// 
			this.mandatoryFieldExtender.SetDescription(this.tbPVSFileExtension, resources.GetString("tbPVSFileExtension.Description"));
			this.mandatoryFieldExtender.SetDescriptionControl(this.tbPVSFileExtension, null);
			this.mandatoryFieldExtender.SetForceInput(this.tbPVSFileExtension, false);
			this.mandatoryFieldExtender.SetIsMandatoryField(this.tbPVSFileExtension, false);
			resources.ApplyResources(this.tbPVSFileExtension, "tbPVSFileExtension");
			this.tbPVSFileExtension.Name = "tbPVSFileExtension";
			this.mandatoryFieldExtender.SetSortIndex(this.tbPVSFileExtension, -1);
			this.tbPVSFileExtension.TextChanged += new System.EventHandler(this.LocalControlChanged);
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// tbPVSFilePrefix
			// 
			this.mandatoryFieldExtender.SetDescription(this.tbPVSFilePrefix, resources.GetString("tbPVSFilePrefix.Description"));
			this.mandatoryFieldExtender.SetDescriptionControl(this.tbPVSFilePrefix, null);
			this.mandatoryFieldExtender.SetForceInput(this.tbPVSFilePrefix, false);
			this.mandatoryFieldExtender.SetIsMandatoryField(this.tbPVSFilePrefix, false);
			resources.ApplyResources(this.tbPVSFilePrefix, "tbPVSFilePrefix");
			this.tbPVSFilePrefix.Name = "tbPVSFilePrefix";
			this.mandatoryFieldExtender.SetSortIndex(this.tbPVSFilePrefix, -1);
			this.tbPVSFilePrefix.TextChanged += new System.EventHandler(this.LocalControlChanged);
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// tbPVSMemberShipNo
			// 
			this.mandatoryFieldExtender.SetDescription(this.tbPVSMemberShipNo, resources.GetString("tbPVSMemberShipNo.Description"));
			this.mandatoryFieldExtender.SetDescriptionControl(this.tbPVSMemberShipNo, null);
			this.mandatoryFieldExtender.SetForceInput(this.tbPVSMemberShipNo, false);
			this.mandatoryFieldExtender.SetIsMandatoryField(this.tbPVSMemberShipNo, false);
			resources.ApplyResources(this.tbPVSMemberShipNo, "tbPVSMemberShipNo");
			this.tbPVSMemberShipNo.Name = "tbPVSMemberShipNo";
			this.mandatoryFieldExtender.SetSortIndex(this.tbPVSMemberShipNo, -1);
			this.tbPVSMemberShipNo.TextChanged += new System.EventHandler(this.LocalControlChanged);
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// CostCenterAccountingPrivatPage
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.ugPVSData);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.dunningStateListControl1);
			this.Controls.Add(this.bankAccountControl1);
			this.Controls.Add(this.umeIKAbrechnungsnummer);
			this.Controls.Add(this.lblIKAbrechnungsnummer);
			this.Name = "CostCenterAccountingPrivatPage";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudNumberOfInvoiceCopies)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudDuePeriod)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ugPVSData)).EndInit();
			this.ugPVSData.ResumeLayout(false);
			this.ugPVSData.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
	#endregion
}
