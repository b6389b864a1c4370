/*
 * Shows the accounting files built for the given cost center and a chosen quarter as a tree, and
 * sends ticked files as 1Click accounting mails over KIM or KVConnect, depending on a setting read
 * in OnShowUI. Each root node is an accounting file. Outgoing 1Click mails whose backup ID matches
 * it hang under it, and under each mail hang the incoming replies matched by delivery GUID or
 * In-Reply-To. Choosing a quarter fills the roots and then matches the stored mails, and clicking
 * a "Rückmeldungen" cell fetches new mail from the server before matching again. Shipping derives
 * a version and GUID from earlier deliveries, lets a dialog update the Begleitdatei attachment,
 * swaps it into the mail and sends it, caching one PIN per care provider on the KVConnect path.
 * The _usingKim flag set in OnShowUI chooses the transport in most of these steps.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Beo.Accounting.KVDT;


using Dorrezo.Evlerio.Security;
using Dorrezo.Common.Util;
using SOLVORO.Evlerio.Services.Communication.Contract;
using MimeKit;
using MimeKit.Cryptography;
using System.Net.Mail;
using System.Security.Cryptography.X509Certificates;
using System.Net;
using System.Xml.Schema;
using System.IO;
using MimeKit.IO;
using MimeKit.Utils;
using System.Threading;
using System.Runtime.InteropServices;
using System.Security;
using System.Net.Mime;
using System.Diagnostics;
using Dorrezo.Evlerio.Beo.Common;
using Infragistics.Win.UltraWinTree;

#pragma warning disable CS0812
#pragma warning disable CS0612
#pragma warning disable CS0618

namespace Dorrezo.Evlerio.Module.Accounting.KVDT
{
	/// <summary>
	/// Summary description for KVDTKVConnectView.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	[ToolboxItem(false)]
	public class KVDTKVConnectView : Dorrezo.Evlerio.Client.DocumentView.SubView
	{
		#region designer

		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private Label label3;

        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private GroupBox gbSettings;
        /// <summary>
        /// The cost center the view works for. It may be a CostCenterAnnex, in which case account
        /// lookups use AnnexID and BuildBackupIdFromLongName takes the BSNR from a CostCenter
        /// looked up by ID.
        /// </summary>
        private CostCenterBase _CostCenter;
        /// <summary>
        /// Resolved when the view is constructed; used on the KVConnect path to list stored mails,
        /// fetch from the server and send.
        /// </summary>
        private SOLVORO.Evlerio.Services.Communication.Contract.IKVConnectService _kvConnectService = Dorrezo.Common.Services.ServiceManager.GetService<SOLVORO.Evlerio.Services.Communication.Contract.IKVConnectService>();
        /// <summary>
        /// Resolved when the view is constructed; used on the KIM path for stored mails, fetching,
        /// preparation and sending, and on the KVConnect path to prepare the 1Click mail string.
        /// </summary>
        private IMedicalMessageService _medMsgService = Dorrezo.Common.Services.ServiceManager.GetService<SOLVORO.Evlerio.Services.Communication.Contract.IMedicalMessageService>();
        /// <summary>
        /// Backing field for UiService, filled on first access.
        /// </summary>
        private IUIService _UiService;
        /// <summary>
        /// PINs entered per care provider ID for the lifetime of the view. A key mapped to null
        /// means the PIN was rejected or the prompt was cancelled, so the next fetch or send
        /// prompts again.
        /// </summary>
        private Dictionary<long, System.Security.SecureString> pinContainer = new Dictionary<long, System.Security.SecureString>();
        /// <summary>
        /// Mirrors the reference-system check box; passed to the KVConnect fetch, preparation and
        /// send calls and not used on the KIM path.
        /// </summary>
        private bool _useTestSystem = false;
        /// <summary>
        /// Set in OnShowUI from the UseKIMFor1Click property. True selects the KIM transport with
        /// CommonMailDTO node tags; false selects KVConnect with KVConnectMail tags.
        /// </summary>
        private bool _usingKim = false;
        private System.ComponentModel.IContainer components = null;
        #endregion

		#region constructor & properties

		/// <summary>
		/// Constructor
		/// </summary>
		public KVDTKVConnectView(CostCenterBase selectedCostCenter)
		{
			this._CostCenter = selectedCostCenter;
			// Builds the designer layout only; the tree's working column sets come later from
			// InitializeTree through Init, which clears the three placeholder columns created
			// here.
			InitializeComponent();
            
		}

		#endregion

		#region auto generated code
		
		/// <summary>
		/// Returns the IUIService
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		protected IUIService UiService
		{
			get
			{
				// Resolved once and cached. A service that cannot be found raises an exception
				// instead of returning null, so callers never see a null service.
				if (this._UiService == null)
				{
					this._UiService = ServiceManager.GetService<IUIService>();
					if (this._UiService == null)
					{
						throw new Exception("ui service not found.");
					}
				}

				return this._UiService;
			}
		}
		
		/// <summary>
		/// Key for this view
		/// </summary>
		public static string KvdtKvConnectViewKey
		{
			// Fixed key identifying this view to its host.
			get{ return "KvConnectViewKey";}
		}

        #endregion

        #region hausarztplus shipping temporary solution

#pragma warning disable CS4014


		/// <summary>
		/// Called when the UI is shown.
		/// </summary>
		/// <param name="e">Empty event arguments</param>
		protected override void OnShowUI(EventArgs e)
		{
			// Shows the shipping button disabled and links it to OnShipping.
			// FillAccountedFilesInQuarterGrid enables it once at least one accounting file is
			// listed.
			ToggleShippingButton (true, false, true);
            try
            {
                FillCareProviderComboBox();
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
			
            // Global setting stored under owner ID 0 at the TI_Modules path. The flag defaults to
            // false, so KVConnect is used unless KIM is switched on.
            IPropertyContainer propCon = AppRuntime.PropertyService.GetPropertyContainer
				(0L
				, UncPathHelper.BuildDbsUncPath ("/TI_Modules/"), false);

			_usingKim = propCon.GetBoolean("UseKIMFor1Click", false);

			// The reference system applies to KVConnect only, so its check box is locked while KIM
			// is in use.
			uchk_RefSystem.Enabled = !_usingKim;
			// With KIM the practice account is preselected. Without KIM the practice option is
			// disabled and every call goes through the selected care provider's account.
			if (_usingKim)
			{
				rbUsePraxisAccount.Enabled = true;
				rbUsePraxisAccount.Checked = true;
			}
			else
			{
				rbUseCareProviderAccount.Checked = true;
				rbUsePraxisAccount.Enabled = false;
			}

			base.OnShowUI(e);
		}

#pragma warning restore CS4014

		/// <summary>
		/// Hides or shows the shipping button
		/// </summary>
		/// <param name="makeVisible">Set to true to show and false to hide</param>
		/// <param name="initialize">Set to true if you want to initialize it</param>
		private void ToggleShippingButton (bool makeVisible, bool setEnabled, bool initialize)
		{
			try
			{
			// Looks up the ribbon button first; if it does not exist, neither the button nor the
			// linked command is changed.
			UIButton shippingButton = UiService.GetButton ("ribbon.billing.hausarztplus.shipping");

				if (shippingButton != null) 
				{
					// Keeps the command and the ribbon button in the same enabled and visible
					// state.
					UiService ["HausarztPlus.Accounting.Shipping"].Enabled = setEnabled;
					UiService ["HausarztPlus.Accounting.Shipping"].Visible = makeVisible;
					shippingButton.Enabled = setEnabled;
					shippingButton.Visible = makeVisible;
					// The command link and handler are set only on first show; OnHideUI and the
					// grid refresh pass false so the handler is not assigned again.
					if (initialize) 
					{
						shippingButton.LinkedCommand = UiService ["HausarztPlus.Accounting.Shipping"];
                        shippingButton.LinkedCommand.CommandHandler = new CommandEventHandler(this.OnShipping);
					}
				}
			}
			catch (Exception ex)
			{
				// Any failure here, including the exception UiService raises when the service
				// cannot be found, is only traced.
				Trace.WriteLine (ex.Message);
			}
		}
		
		/// <summary>
		/// Lists the care providers of the annex or of the cost center and selects the first. With
		/// more than one entry the box is enabled; with exactly one it stays fixed. With none,
		/// setting SelectedIndex to 0 throws, and OnShowUI catches and traces that.
		/// </summary>
		private void FillCareProviderComboBox()
        {
            cboCareProvider.Items.Clear();

            if (_CostCenter is CostCenterAnnex)
            {
                foreach (CareProvider cop in (_CostCenter as CostCenterAnnex).CareProviders)
                {
                    cboCareProvider.Items.Add(cop);
                }
            }
            else
            {
                foreach (CareProvider cop in (_CostCenter as CostCenter).CareProviders)
                {
                    cboCareProvider.Items.Add(cop);
                }
            }
            cboCareProvider.SelectedIndex = 0;
            if (cboCareProvider.Items.Count > 1)
            {
                cboCareProvider.Enabled = true;
            }
            else
            {
                cboCareProvider.Enabled = false;
            }
        }

        /// <summary>
        /// Called when the UI is hidden.
        /// </summary>
        /// <param name="e">Basic event.</param>
        protected override void OnHideUI(EventArgs e)
        {
			//hide the Shipping button
			ToggleShippingButton (false, false, false);
            base.OnHideUI(e);
        }

	    #endregion
        
        /// <summary>
        /// Builds the tree columns. This has to run before a quarter is chosen, because filling and
        /// matching look cells up by the column keys InitializeTree creates.
        /// </summary>
        internal void Init()
        {
            InitializeTree();
        }

        /// <summary>
        /// Refills the quarter box with those of the last eight quarters that the KVDT service
        /// reports as accounted. If any quarter is reported as not accountable, an error dialog is
        /// shown, but filling continues.
        /// </summary>
        private void FillQuarters()
        {
            using (var service = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Accounting.IKVDTService>())
            {
                AccountingQuarterInformation accountableQuartals = service.GetAccountableQuarters();

                if (accountableQuartals.NotAccountableQuarterInformation != null
                    && accountableQuartals.NotAccountableQuarterInformation.Length > 0)
                {
                    MessageDialog.ShowError(SR.FolderNotFoundException);
                }

                // Clears the list and keeps an empty entry, so with no accounted quarters the box
                // offers only the empty choice.
                _cbQuarter.DisplayNothing();
                _cbQuarter.ShowEmptyItem = true;

                if (accountableQuartals.AccountedQuarterInformation == null ||
                    accountableQuartals.AccountedQuarterInformation.Length == 0)
                    return;

                DateTime today = DateTime.Today;

                // Each pass steps back three months. With today in May, passes 0, 1 and 2 test the
                // quarters of May, February and the previous November. A quarter is added only if
                // it appears in the accounted list.
                for (int i = 0; i < 8; i++)
                {
                    int checkQuarter = Quarter.ToInt32(new Quarter(today.AddMonths(-3 * i)));

                    foreach (int accountedQuarterNr in accountableQuartals.AccountedQuarterInformation)
                    {
                        if (accountedQuarterNr == checkQuarter)
                        {
                            _cbQuarter.DisplayQuarter(checkQuarter, true);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Refills the file tree and then matches mails to it. Any exception is swallowed, so a
        /// failing service leaves the tree as far as it got, and the cursor is always reset.
        /// </summary>
        private void _cbQuarter_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			
            try
			{
				// The order matters: RefreshMailStatus walks the root nodes this call creates.
				FillAccountedFilesInQuarterGrid();
				RefreshMailStatus();
			}
			catch
			{
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}


		/// <summary>
		/// Builds the three column layouts the tree uses: the root set for accounting files,
		/// mailOutColumns for outgoing mail nodes and mailInColumns for reply nodes. Nodes choose a
		/// set through Override.ColumnSet, and the cell lookups elsewhere depend on these keys.
		/// </summary>
		private void InitializeTree()
		{
			// Clears the nodes and all column definitions so each call starts from an empty
			// layout, replacing the placeholder designer columns.
			ut1ClickVerlauf.Nodes.Clear();
			ut1ClickVerlauf.ColumnSettings.RootColumnSet.Columns.Clear();
			ut1ClickVerlauf.ColumnSettings.ColumnSets.Clear();

            // A click puts the cell into edit mode. ut1ClickVerlauf_Click clears the active cell
            // after handling a link column.
            ut1ClickVerlauf.Override.CellClickAction = CellClickAction.EditAndSelectText;

            ut1ClickVerlauf.ShowRootLines = false;

            UltraTreeNodeColumn tncBackupID = ut1ClickVerlauf.ColumnSettings.RootColumnSet.Columns.Add("BackupID");
            tncBackupID.AllowMoving = Infragistics.Win.Layout.GridBagLayoutAllowMoving.None;
            tncBackupID.AutoSizeMode = ColumnAutoSizeMode.AllNodes;
            tncBackupID.DataType = typeof(string);
            tncBackupID.Text = "Backup-ID";
			// Hidden column holding the BSNR-prefixed ID that mail matching and shipping read; the
			// node key keeps the unprefixed ID.
			tncBackupID.Visible = false;

            UltraTreeNodeColumn tncAbrechnungsFile = ut1ClickVerlauf.ColumnSettings.RootColumnSet.Columns.Add("AccountingFile");
            tncAbrechnungsFile.AllowMoving = Infragistics.Win.Layout.GridBagLayoutAllowMoving.None;
            tncAbrechnungsFile.AutoSizeMode = ColumnAutoSizeMode.AllNodes;
            tncAbrechnungsFile.DataType = typeof(string);
            tncAbrechnungsFile.Text = "Abrechnungsdatei";

            UltraTreeNodeColumn tncAbrechnungsDate = ut1ClickVerlauf.ColumnSettings.RootColumnSet.Columns.Add("AccountingDate");
            tncAbrechnungsDate.AllowMoving = Infragistics.Win.Layout.GridBagLayoutAllowMoving.None;
            tncAbrechnungsDate.AutoSizeMode = ColumnAutoSizeMode.AllNodes;
            tncAbrechnungsDate.DataType = typeof(DateTime);
            tncAbrechnungsDate.Text = "Abrechnungsdatum";

            UltraTreeNodeColumn tncLANRs = ut1ClickVerlauf.ColumnSettings.RootColumnSet.Columns.Add("AccountedLANRs");
            tncLANRs.AllowMoving = Infragistics.Win.Layout.GridBagLayoutAllowMoving.None;
            tncLANRs.AutoSizeMode = ColumnAutoSizeMode.AllNodes;
            tncLANRs.DataType = typeof(string);
            tncLANRs.Text = "enthaltene LANR(s)";

            UltraTreeNodeColumn tncSendAcc = ut1ClickVerlauf.ColumnSettings.RootColumnSet.Columns.Add("SendAccounting");
            tncSendAcc.AllowMoving = Infragistics.Win.Layout.GridBagLayoutAllowMoving.None;
            tncSendAcc.AutoSizeMode = ColumnAutoSizeMode.AllNodes;
            tncSendAcc.DataType = typeof(bool);
            // The only root column meant for editing. It holds the tick GetSelectedNodes reads to
            // choose what OnShipping sends.
            tncSendAcc.AllowCellEdit = AllowCellEdit.EnabledOnEditableNodesOnly;
            tncSendAcc.Text = "Abrechnung versenden";
            
            #region mailOut
            UltraTreeColumnSet colMailOut = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
            colMailOut.Key = "mailOutColumns";
            colMailOut.ColumnAutoSizeMode = ColumnAutoSizeMode.AllNodes;

            UltraTreeNodeColumn tncMsgId = colMailOut.Columns.Add("MsgId");
            tncMsgId.AllowMoving = Infragistics.Win.Layout.GridBagLayoutAllowMoving.None;
            tncMsgId.AutoSizeMode = ColumnAutoSizeMode.AllNodes;
            tncMsgId.DataType = typeof(string);
            tncMsgId.Text = "Message-ID";
            tncMsgId.Visible = false;

            UltraTreeNodeColumn tncMsgType = colMailOut.Columns.Add("MsgType");
            tncMsgType.AllowMoving = Infragistics.Win.Layout.GridBagLayoutAllowMoving.None;
            tncMsgType.AutoSizeMode = ColumnAutoSizeMode.AllNodes;
            tncMsgType.DataType = typeof(string);
            tncMsgType.CellAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
            tncMsgType.Text = "Versandt als";

            UltraTreeNodeColumn tncMsgSent = colMailOut.Columns.Add("MsgSentDate");
            tncMsgSent.AllowMoving = Infragistics.Win.Layout.GridBagLayoutAllowMoving.None;
            tncMsgSent.AutoSizeMode = ColumnAutoSizeMode.AllNodes;
            tncMsgSent.DataType = typeof(DateTime);
            tncMsgSent.Text = "Versandt am";

            // Styled as a link. Clicking a non-blank cell of this column fetches replies from the
            // server and rebuilds the mail children.
            UltraTreeNodeColumn tncGetAnswers = colMailOut.Columns.Add("MsgGetResponse");
            tncGetAnswers.AllowMoving = Infragistics.Win.Layout.GridBagLayoutAllowMoving.None;
            tncGetAnswers.AutoSizeMode = ColumnAutoSizeMode.AllNodes;
            tncGetAnswers.DataType = typeof(string);
            tncGetAnswers.CellAppearance.ForeColor = System.Drawing.SystemColors.Highlight;
            tncGetAnswers.CellAppearance.FontData.Underline = Infragistics.Win.DefaultableBoolean.True;
            tncGetAnswers.CellAppearance.Cursor = System.Windows.Forms.Cursors.Hand;
            tncGetAnswers.Text = "Rückmeldungen";

            // Styled as a link. Clicking it shows a compact summary of the mail stored in the
            // node's Tag.
            UltraTreeNodeColumn tncMsgContent = colMailOut.Columns.Add("MsgContent");
            tncMsgContent.AllowMoving = Infragistics.Win.Layout.GridBagLayoutAllowMoving.None;
            tncMsgContent.AutoSizeMode = ColumnAutoSizeMode.AllNodes;
            tncMsgContent.DataType = typeof(string);
            tncMsgContent.CellAppearance.ForeColor = System.Drawing.SystemColors.Highlight;
            tncMsgContent.CellAppearance.FontData.Underline = Infragistics.Win.DefaultableBoolean.True;
            tncMsgContent.CellAppearance.Cursor = System.Windows.Forms.Cursors.Hand;
            tncMsgContent.Text = "Inhalt **";

            ut1ClickVerlauf.ColumnSettings.ColumnSets.Add(colMailOut);
            #endregion
            #region mailIn 
            UltraTreeColumnSet colMailIn = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
            colMailIn.Key = "mailInColumns";
            colMailIn.ColumnAutoSizeMode = ColumnAutoSizeMode.AllNodes;

            // Reply nodes get this set through the Nodes override that RefreshMailStatus puts on
            // each outgoing mail node.
            UltraTreeNodeColumn tncIdIn = colMailIn.Columns.Add("MsgIdIn");
            tncIdIn.AllowMoving = Infragistics.Win.Layout.GridBagLayoutAllowMoving.None;
            tncIdIn.AutoSizeMode = ColumnAutoSizeMode.AllNodes;
            tncIdIn.DataType = typeof(string);
            tncIdIn.Text = "Message-ID";
            tncIdIn.Visible = false;

            UltraTreeNodeColumn tncMsgInType = colMailIn.Columns.Add("MsgTypeIn");
            tncMsgInType.AllowMoving = Infragistics.Win.Layout.GridBagLayoutAllowMoving.None;
            tncMsgInType.AutoSizeMode = ColumnAutoSizeMode.AllNodes;
            tncMsgInType.DataType = typeof(string);
            tncMsgInType.CellAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
            tncMsgInType.Text = "Antworten";

            UltraTreeNodeColumn tncMsgReceived = colMailIn.Columns.Add("MsgReceivedDate");
            tncMsgReceived.AllowMoving = Infragistics.Win.Layout.GridBagLayoutAllowMoving.None;
            tncMsgReceived.AutoSizeMode = ColumnAutoSizeMode.AllNodes;
            tncMsgReceived.DataType = typeof(DateTime);
            tncMsgReceived.Text = "Eingetroffen am";

            UltraTreeNodeColumn tncMsgInContent = colMailIn.Columns.Add("MsgContentIn");
            tncMsgInContent.AllowMoving = Infragistics.Win.Layout.GridBagLayoutAllowMoving.None;
            tncMsgInContent.AutoSizeMode = ColumnAutoSizeMode.AllNodes;
            tncMsgInContent.DataType = typeof(string);
            tncMsgInContent.CellAppearance.ForeColor = System.Drawing.SystemColors.Highlight;
            tncMsgInContent.CellAppearance.FontData.Underline = Infragistics.Win.DefaultableBoolean.True;
            tncMsgInContent.CellAppearance.Cursor = System.Windows.Forms.Cursors.Hand;
            tncMsgInContent.Text = "Inhalt **";

            ut1ClickVerlauf.ColumnSettings.ColumnSets.Add(colMailIn);
            #endregion
        }


		/// <summary>
		/// Replaces the root nodes with one per accounting file that the KVDT service lists for the
		/// cost center and the selected quarter. With no selection or the empty quarter, the tree
		/// stays empty.
		/// </summary>
		private void FillAccountedFilesInQuarterGrid()
		{
            ut1ClickVerlauf.Nodes.Clear();

			if (_cbQuarter.SelectedItem != null)
			{
				int selectedQuarter = (int)_cbQuarter.SelectedValue;

				// The empty item carries NoQuarterValue; choosing it clears the tree without
				// calling the service.
				if (selectedQuarter != Dorrezo.Evlerio.Win.QuarterSelection.NoQuarterValue)
				{
					using (var service = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Accounting.IKVDTService>())
					{
                        string[] accountedQuartalsInformation = 
                            service.GetAccountedQuartalsInformation4Quarter(_CostCenter.ID, selectedQuarter);

                        foreach (string backupID in accountedQuartalsInformation)
						{
                            // The service lists IDs without the BSNR. The prefixed form is used to
                            // load the stored result and is also stored in the hidden BackupID
                            // cell.
                            string backupIdLocal = BuildBackupIdFromLongName(backupID);
                            AccountingResult AccInfo = service.GetResultFromBackup(backupIdLocal);
                            AddInfoToUltraTree(backupID, backupIdLocal, AccInfo);
                        }
                    }
				}

                // Runs whenever an item is selected, including the empty quarter, which leaves the
                // button visible but disabled.
                if (ut1ClickVerlauf.Nodes.Count > 0)
                {
                    ToggleShippingButton(true, true, false);
                }
                else
                {
                    ToggleShippingButton(true, false, false);
                }
            }
			
		}

        /// <summary>
        /// Prefixes the backup ID with the BSNR and a pipe; for example, BSNR 111 and ID 7 give
        /// "111|7". For an annex the BSNR comes from the CostCenter found by the annex object's ID.
        /// </summary>
        private string BuildBackupIdFromLongName(string backupId)
        {
            string bsnr = _CostCenter is CostCenterAnnex
                                  ? CostCenter.FindByID((_CostCenter as CostCenterAnnex).ID).BSNR
                                  : _CostCenter.BSNR;

            return bsnr + "|" + backupId;
        }

        /// <summary>
        /// Adds one root node keyed by the unprefixed ID. Its cells get the prefixed ID, the file
        /// name, the creation date as a long date or "unbekannt", the LANRs joined by ", " (LANRs 1
        /// and 2 become "1, 2") and an unticked send box.
        /// </summary>
        private void AddInfoToUltraTree(string backupId, string fullID, AccountingResult accInfo)
        {
            UltraTreeNode tn = ut1ClickVerlauf.Nodes.Add(backupId);

            tn.Override.ColumnSet = ut1ClickVerlauf.ColumnSettings.RootColumnSet;

            tn.SetCellValue(ut1ClickVerlauf.ColumnSettings.RootColumnSet.Columns["BackupID"], fullID);
            tn.SetCellValue(ut1ClickVerlauf.ColumnSettings.RootColumnSet.Columns["AccountingFile"], accInfo.ConFile.OriginalFileName);
            tn.SetCellValue(ut1ClickVerlauf.ColumnSettings.RootColumnSet.Columns["AccountingDate"], accInfo.Config.CreationDate.HasValue ? accInfo.Config.CreationDate.Value.ToLongDateString() : "unbekannt");
			StringBuilder lanrs = new StringBuilder();
            foreach (string lanr in accInfo.Config.LANRs)
            {
                if (lanrs.Length > 0)
                {
                    lanrs.Append(", ");
                }
                lanrs.Append(lanr);
            }
            tn.SetCellValue(ut1ClickVerlauf.ColumnSettings.RootColumnSet.Columns["AccountedLANRs"], lanrs.ToString());
            tn.SetCellValue(ut1ClickVerlauf.ColumnSettings.RootColumnSet.Columns["SendAccounting"], false);

            tn.ExpandAll();
        }


        
        /// <summary>
        /// Rebuilds the mail children of every root node from stored mails only;
        /// GetRepliesFromServer fetches new ones. Outgoing 1Click mails whose backup ID matches a
        /// root go under that root, and incoming replies matched to an outgoing mail go under that
        /// mail. A root left without outgoing mail gets its send box ticked, and any other root is
        /// unticked.
        /// </summary>
        private void RefreshMailStatus()
        {
            // KIM path: mails come from the medical message service as CommonMailDTO and are
            // parsed with MimeKit below.
            if (_usingKim)
            {
                SOLVORO.Evlerio.Services.Communication.Contract.CommonGetMailsRequest getMailsReq = new CommonGetMailsRequest();
                getMailsReq.TransportServiceType = MedicalMessageTransportMethod.KIM;
                getMailsReq.KIM_UseTLS = true;
                List<CommonMailDTO> commonMailDTO = null;

                // The practice account is queried by cost center, using AnnexID for an annex.
                // Otherwise the selected care provider is used, which shows a prompt and yields -1
                // when none is selected.
                if (rbUsePraxisAccount.Checked == true)
                {
                    getMailsReq.CostCenterId = (_CostCenter is CostCenterAnnex) == true ? ((_CostCenter as CostCenterAnnex)).AnnexID : _CostCenter.ID;

                    commonMailDTO = _medMsgService.GetAllMessagesForCostCenterFromDB(getMailsReq);
                }
                else
                {
                    getMailsReq.CareProviderId = GetSelectedCareProviderId();

                    commonMailDTO = _medMsgService.GetAllMessagesForCareproviderFromDB(getMailsReq);
                }

                List<CommonMailDTO> allIncomingMails = new List<CommonMailDTO>();
                List<CommonMailDTO> allOutgoingMails = new List<CommonMailDTO>();

                // Incoming mails are kept only for the 1Click reply types and MDNs, and outgoing
                // mails only for 1Click. Each outgoing mail is loaded in full, because its MIME
                // content is parsed below.
                foreach (CommonMailDTO timdto in commonMailDTO )
                {
                    if (timdto.MedicalMailDirection == MailDirection.InBound)
                    {
                        if (timdto.MailType == MedicalMessageServiceType.OneClick_Pruefprotokoll ||
                            timdto.MailType == MedicalMessageServiceType.OneClickMDN ||
                            timdto.MailType == MedicalMessageServiceType.OneClickRueckmeldung ||
                            timdto.MailType == MedicalMessageServiceType.OneClick ||
                            timdto.MailType == MedicalMessageServiceType.MDN)
                        {
                            allIncomingMails.Add(timdto);
                        }
                    }
                    else
                    {
                        if (timdto.MailType == MedicalMessageServiceType.OneClick)
                        {
                            var fullOutMail = _medMsgService.GetFullMailById(timdto.MailId, MedicalMessageTransportMethod.KIM);
                            allOutgoingMails.Add(fullOutMail);
                        }
                    }
                }


                foreach (UltraTreeNode utn in ut1ClickVerlauf.Nodes)
                {
                    if (utn.HasNodes)
                    {
                        // Old mail children are dropped so repeated refreshes do not add
                        // duplicates.
                        utn.Nodes.Clear();
                    }

                    // Holds the BSNR-prefixed ID set by AddInfoToUltraTree.
                    string backupId = utn.Cells["BackupID"].Value.ToString();

                    // Matches when the mail's OneClickBackupID metadata occurs inside the prefixed
                    // ID. Both the bare ID "7" and the full "111|7" therefore match the root
                    // "111|7".
                    List<SOLVORO.Evlerio.Services.Communication.Contract.CommonMailDTO> ListOfOutgoingMatchingMails =
                        allOutgoingMails.FindAll(mail => mail.HasMetaData(CommonMailMetadataType.OneClickBackupID) && 
                        mail.GetSingleOrFirstMetaDataValue(CommonMailMetadataType.OneClickBackupID) != null && 
                        backupId.Contains(mail.GetSingleOrFirstMetaDataValue(CommonMailMetadataType.OneClickBackupID)));

                    // Without a matching outgoing mail the root gets no children, and the code
                    // below ticks it.
                    if (!ListOfOutgoingMatchingMails.IsNullOrEmpty())
                    foreach (CommonMailDTO outMail in ListOfOutgoingMatchingMails)
                    {
                                // Outgoing mail node, keyed by its MIME message ID and shown with
                                // mailOutColumns; its children use mailInColumns. Tag keeps the
                                // mail for shipping, the tooltip and the content view.
                                UltraTreeNode nodeOut = utn.Nodes.Add(outMail.MimeMsgId);
                        nodeOut.Override.ColumnSet = ut1ClickVerlauf.ColumnSettings.ColumnSets["mailOutColumns"];
                                nodeOut.Nodes.Override.ColumnSet = ut1ClickVerlauf.ColumnSettings.ColumnSets["mailInColumns"];
                                nodeOut.Tag = outMail;

                                nodeOut.SetCellValue(ut1ClickVerlauf.ColumnSettings.ColumnSets["mailOutColumns"].Columns["MsgId"], outMail.MimeMsgId);

                                string msgOutType = null;

                                MimeMessage msg = null;
                                using (System.IO.MemoryStream ms = new MemoryStream(outMail.MailMimeContent))
                                {
                                    msg = MimeMessage.Load(ms, default(CancellationToken));
                                }

                                // The delivery kind comes from the attached Begleitdatei. A
                                // version above 1 is a correction numbered one lower, so version 3
                                // reads "2. Korrekturlieferung der Abrechnung". Version 1 is a
                                // test or original delivery, and a mail without a Begleitdatei
                                // gets a generic label.
                                OneClickBegleitdatei bd = msg.GetBegleitDateiFromMail();
                                if (bd != null)
                                {
                                    if (bd.Version > 1)
                                    {
                                        msgOutType = (bd.Version - 1).ToString() + ". Korrekturlieferung der Abrechnung";
                                    }
                                    else
                                    {
                                        if (bd.IsTestabrechnung)
                                        {
                                            msgOutType = "Testabrechnung";
                                        }
                                        else
                                        {
                                            msgOutType = "Abrechnungsdatei-Originallieferung";
                                        }
                                    }
                                }
                                else
                                {
                                    msgOutType = "Abrechnungsdatei-Lieferung";
                                }


                                nodeOut.SetCellValue(ut1ClickVerlauf.ColumnSettings.ColumnSets["mailOutColumns"].Columns["MsgType"], msgOutType);
                            // The send time is shown as long date plus long time, or "unbekannt"
                            // when the mail has no timestamp.
                            nodeOut.SetCellValue(ut1ClickVerlauf.ColumnSettings.ColumnSets["mailOutColumns"].Columns["MsgSentDate"], outMail.Timestamp.HasValue ? outMail.Timestamp.Value.ToLongDateString() + " " + outMail.Timestamp.Value.ToLongTimeString() : "unbekannt");
                                nodeOut.SetCellValue(ut1ClickVerlauf.ColumnSettings.ColumnSets["mailOutColumns"].Columns["MsgGetResponse"], "abrufen");
                                nodeOut.SetCellValue(ut1ClickVerlauf.ColumnSettings.ColumnSets["mailOutColumns"].Columns["MsgContent"], "ansehen");

                        // Every incoming mail is tested against this outgoing mail, so a reply
                        // that matches several outgoing mails appears under each of them.
                        foreach (CommonMailDTO inMail in allIncomingMails)
                        {
                            CommonMailDTO inMatchingOutMail = MatchResponseToOriginalMessage(inMail, outMail);
                            if (inMatchingOutMail != null)
                            {
                                        // Reply node keyed by its MIME message ID; Tag holds the
                                        // reply for the content view.
                                        UltraTreeNode nodeIn = nodeOut.Nodes.Add(inMatchingOutMail.MimeMsgId);
                                        nodeIn.Tag = inMatchingOutMail;
                                        nodeIn.SetCellValue(ut1ClickVerlauf.ColumnSettings.ColumnSets["mailInColumns"].Columns["MsgIdIn"], inMatchingOutMail.MimeMsgId);

                                string msgInType = null;
                                bool warnFlag = false;

                                // Known reply types get fixed labels. Any other type is labelled
                                // with its enum name, and warnFlag colours that cell red.
                                switch (inMatchingOutMail.MailType)
                                {
                                    case MedicalMessageServiceType.OneClick:
                                        msgInType = "Abrechnungsdatei-Lieferung";
                                        break;

                                    case MedicalMessageServiceType.OneClickMDN:
                                    case MedicalMessageServiceType.MDN:
                                        msgInType = "Eingangsbestätigung 1Click-Versand";
                                        break;

                                    case MedicalMessageServiceType.OneClick_Pruefprotokoll:
                                        msgInType = "Prüfprotokoll 1Click-Versand";
                                        break;

                                    case MedicalMessageServiceType.OneClickRueckmeldung:
                                        msgInType = "Fachliche Rückmeldung 1Click-Versand";
                                        break;

                                    default:
                                        msgInType = "Sonstige Nachricht (" + inMatchingOutMail.MailType.ToString() + ")";
                                        warnFlag = true;
                                        break;
                                }
                                        nodeIn.SetCellValue(ut1ClickVerlauf.ColumnSettings.ColumnSets["mailInColumns"].Columns["MsgTypeIn"], msgInType);
                                        if (warnFlag) nodeIn.Cells[ut1ClickVerlauf.ColumnSettings.ColumnSets["mailInColumns"].Columns["MsgTypeIn"]].Appearance.ForeColor = System.Drawing.Color.Red;
                                        nodeIn.SetCellValue(ut1ClickVerlauf.ColumnSettings.ColumnSets["mailInColumns"].Columns["MsgReceivedDate"], inMatchingOutMail.Timestamp.HasValue ? inMatchingOutMail.Timestamp.Value.ToLongDateString() + " " + inMatchingOutMail.Timestamp.Value.ToLongTimeString() : "unbekannt");
                                        nodeIn.SetCellValue(ut1ClickVerlauf.ColumnSettings.ColumnSets["mailInColumns"].Columns["MsgContentIn"], "ansehen");
                                    nodeIn.ExpandAll();
                                    }


                            }

                        nodeOut.ExpandAll(ExpandAllType.Always);

                        // An outgoing mail without replies is flagged once a full day has passed.
                        // A mail sent on the 3rd at 10:00 gives the 4th at 10:00, which is before
                        // midnight of the 5th, so it turns red from the 5th on but not on the 4th.
                        if (!nodeOut.HasNodes)
                                {
                            if (outMail.Timestamp.HasValue && outMail.Timestamp.Value.AddDays(1) < DateTime.Today)
                                {
                                nodeOut.Override.NodeAppearance.Image = Dorrezo.Evlerio.Module.Accounting.SR.rot_ausrufezeichen;
                            nodeOut.Cells["MsgSentDate"].Appearance.ForeColor = System.Drawing.Color.Red;
                                }
                            }

                    }//outgoing matching mails

                    // A root with no outgoing mail counts as not yet sent and is preselected for
                    // shipping. Any sent mail clears the tick, which the user can set again.
                    if (!utn.HasNodes)
                    {
                        utn.SetCellValue(ut1ClickVerlauf.ColumnSettings.RootColumnSet.Columns["SendAccounting"], true);
                    }
                    else
                    {
                        utn.SetCellValue(ut1ClickVerlauf.ColumnSettings.RootColumnSet.Columns["SendAccounting"], false);
                    }

                    utn.ExpandAll();

                }//foreach UltraTreenode
            }
            else
            {
                // KVConnect path: this needs a selected care provider and at least one file row;
                // otherwise the tree is left as it is.
                long selectedCareProviderId = GetSelectedCareProviderId();

				if (selectedCareProviderId > 0 && ut1ClickVerlauf.Nodes.Count > 0)
				{
					// Each mail arrives as a serialized string; empty entries are skipped before
					// parsing.
					List<string> mails = _kvConnectService.GetMailsForCareProvider(selectedCareProviderId, MailDirection.Both);

					List<KVConnectMail> outgoingKVConnectMails = new List<KVConnectMail>();
					List<KVConnectMail> incomingKVConnectMails = new List<KVConnectMail>();

					foreach (string mailByteString in mails)
					{
						KVConnectMail xmlMail;
						if (string.IsNullOrEmpty(mailByteString) == false)
						{
							xmlMail = new KVConnectMail(mailByteString);
							if (xmlMail.Direction == MailDirection.InBound)
							{
								incomingKVConnectMails.Add(xmlMail);
							}
							else // MailDirection.OutBound
							{
								// Outgoing mails are kept only for the 1Click application type.
								// All incoming mails are kept and left to the matcher.
								if (xmlMail.KVCApplicationType == MedicalMessageServiceType.OneClick)
								{
									outgoingKVConnectMails.Add(xmlMail);
								}
							}
						}
					}
					foreach (UltraTreeNode utn in ut1ClickVerlauf.Nodes)
					{
						if (utn.HasNodes)
                    {
							utn.Nodes.Clear();
						}

						string backupId = utn.Cells["BackupID"].Value.ToString();

						// Unlike the KIM path, this needs an exact, culture-invariant match
						// between the mail's AccountingBackupId and the prefixed ID.
						List<KVConnectMail> ListOfOutgoingMatchingMails =
							outgoingKVConnectMails.FindAll(mail => String.Compare(mail.AccountingBackupId, backupId, StringComparison.InvariantCulture) == 0);

						if (ListOfOutgoingMatchingMails != null && ListOfOutgoingMatchingMails.Count > 0)
						{
							foreach (KVConnectMail outMail in ListOfOutgoingMatchingMails)
							{
								UltraTreeNode nodeOut = utn.Nodes.Add(outMail.MessageId);
								nodeOut.Override.ColumnSet = ut1ClickVerlauf.ColumnSettings.ColumnSets["mailOutColumns"];
								nodeOut.Nodes.Override.ColumnSet = ut1ClickVerlauf.ColumnSettings.ColumnSets["mailInColumns"];
								nodeOut.Tag = outMail;

								nodeOut.SetCellValue(ut1ClickVerlauf.ColumnSettings.ColumnSets["mailOutColumns"].Columns["MsgId"], outMail.MessageId);

								string msgOutType = null;
								// Labels the delivery as on the KIM path, using the Begleitdatei
								// attached to the KVConnect mail.
								OneClickBegleitdatei bd = outMail.GetBegleitDateiFromMail();
								if (bd != null)
								{
									if (bd.Version > 1)
									{
										msgOutType = (bd.Version - 1).ToString() + ". Korrekturlieferung der Abrechnung";
                    }
                    else
                    {
										if (bd.IsTestabrechnung)
                        {
											msgOutType = "Testabrechnung";
                        }
                        else
                        {
											msgOutType = "Abrechnungsdatei-Originallieferung";
                        }
                    }
                }
                else
                {
									msgOutType = "Abrechnungsdatei-Lieferung";
                }


								nodeOut.SetCellValue(ut1ClickVerlauf.ColumnSettings.ColumnSets["mailOutColumns"].Columns["MsgType"], msgOutType);
								nodeOut.SetCellValue(ut1ClickVerlauf.ColumnSettings.ColumnSets["mailOutColumns"].Columns["MsgSentDate"], outMail.MailDatum.HasValue ? outMail.MailDatum.Value.ToLongDateString() + " " + outMail.MailDatum.Value.ToLongTimeString() : "unbekannt");
								nodeOut.SetCellValue(ut1ClickVerlauf.ColumnSettings.ColumnSets["mailOutColumns"].Columns["MsgGetResponse"], "abrufen");
								nodeOut.SetCellValue(ut1ClickVerlauf.ColumnSettings.ColumnSets["mailOutColumns"].Columns["MsgContent"], "ansehen");

								foreach (KVConnectMail inMail in incomingKVConnectMails)
								{
									KVConnectMail inMatchingOutMail = MatchResponseToOriginalMessage(inMail, outMail);
									if (inMatchingOutMail != null)
									{
										UltraTreeNode nodeIn = nodeOut.Nodes.Add(inMatchingOutMail.MessageId);
										nodeIn.Tag = inMatchingOutMail;
										nodeIn.SetCellValue(ut1ClickVerlauf.ColumnSettings.ColumnSets["mailInColumns"].Columns["MsgIdIn"], inMatchingOutMail.MessageId);

										string msgInType = null;
										bool warnFlag = false;
										switch (inMatchingOutMail.KVCApplicationType)
										{
											case MedicalMessageServiceType.OneClick:
												msgInType = "Abrechnungsdatei-Lieferung";
												break;
											// An MDN whose unwrapped signed content has no
											// notification body is marked red.
											case MedicalMessageServiceType.MDN:
												msgInType = "Eingangsbestätigung 1Click-Versand";
												KVConnectMail msg = inMatchingOutMail.UnwrapSignedMessage();
												if (string.IsNullOrEmpty(msg.NotificationBody)) warnFlag = true;
												break;
											case MedicalMessageServiceType.OneClick_Pruefprotokoll:
												msgInType = "Prüfprotokoll 1Click-Versand";
												break;
											case MedicalMessageServiceType.OneClickRueckmeldung:
												msgInType = "Fachliche Rückmeldung 1Click-Versand";
												break;
											default:
												msgInType = "Sonstige Nachricht (" + inMatchingOutMail.KVCApplicationType.ToString() + ")";
												warnFlag = true;
												break;
										}
										nodeIn.SetCellValue(ut1ClickVerlauf.ColumnSettings.ColumnSets["mailInColumns"].Columns["MsgTypeIn"], msgInType);
										if (warnFlag) nodeIn.Cells[ut1ClickVerlauf.ColumnSettings.ColumnSets["mailInColumns"].Columns["MsgTypeIn"]].Appearance.ForeColor = System.Drawing.Color.Red;
										nodeIn.SetCellValue(ut1ClickVerlauf.ColumnSettings.ColumnSets["mailInColumns"].Columns["MsgReceivedDate"], inMatchingOutMail.MailDatum.HasValue ? inMatchingOutMail.MailDatum.Value.ToLongDateString() + " " + inMatchingOutMail.MailDatum.Value.ToLongTimeString() : "unbekannt");
										nodeIn.SetCellValue(ut1ClickVerlauf.ColumnSettings.ColumnSets["mailInColumns"].Columns["MsgContentIn"], "ansehen");

										nodeIn.ExpandAll();
									}
									
								}
								nodeOut.ExpandAll(ExpandAllType.Always);
							}
						}

						if (!utn.HasNodes)
						{
							utn.SetCellValue(ut1ClickVerlauf.ColumnSettings.RootColumnSet.Columns["SendAccounting"], true);
						}
						else
						{
							utn.SetCellValue(ut1ClickVerlauf.ColumnSettings.RootColumnSet.Columns["SendAccounting"], false);
						}

						utn.ExpandAll();
					}
				}
            }
        }



		/// <summary>
		/// Fetches new mail from the server for the current account and returns the transfer
		/// status. It returns null when the fetch fails or no PIN is given. Errors are shown in a
		/// message box rather than thrown.
		/// </summary>
		private MedicalMessageTransferOperationStatus GetRepliesFromServer()
		{
            MedicalMessageTransferOperationStatus getResult = null;
            
            if (_usingKim)
            {
                try
                {
                    SOLVORO.Evlerio.Services.Communication.Contract.CommonGetMailsRequest getMailsReq = new CommonGetMailsRequest();
                    getMailsReq.TransportServiceType = MedicalMessageTransportMethod.KIM;
                    getMailsReq.KIM_UseTLS = true;
                    // The account is chosen the same way as in RefreshMailStatus.
                    if (rbUsePraxisAccount.Checked == true)
                    {
                        getMailsReq.CostCenterId = (_CostCenter is CostCenterAnnex) == true ? ((_CostCenter as CostCenterAnnex)).AnnexID : _CostCenter.ID;
                    }
                    else
                    {
                        getMailsReq.CareProviderId = GetSelectedCareProviderId();
                    }

                    SOLVORO.Evlerio.Services.Communication.Contract.MedicalMessageFetchMailsStatus status = _medMsgService.GetAllMessagesFromServiceBackend(getMailsReq);

                    // The KIM fetch status is copied into the shared transfer status type. The
                    // certificate and HTTP fields do not apply to KIM and get fixed placeholder
                    // values.
                    getResult = new MedicalMessageTransferOperationStatus();
                    getResult.AdditionalInformation = status.AdditionalInformation;
                    getResult.CsrStatus = CSRStatus.NotApplicable;
                    getResult.GetStatus = status.GetStatus;
                    getResult.MailCount = status.NewMailsCount;
                    getResult.ResponseStatus = HttpStatusCode.Unused;

                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show("Fehler beim Mailabruf: " + Environment.NewLine + ex.Message, "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }

            }
            else
            {
                long selectedCareProviderId = GetSelectedCareProviderId();

                // A cached non-null PIN skips the prompt. Otherwise AskPinFromUser must succeed;
                // it stores the entered PIN in pinContainer, where the next step reads it.
                System.Security.SecureString acceptedPin = pinContainer.ContainsKey(selectedCareProviderId) ? pinContainer[selectedCareProviderId] : null;

                if (acceptedPin != null || AskPinFromUser(selectedCareProviderId))
                {
                    this.Cursor = Cursors.WaitCursor;
                    try
                    {
                        acceptedPin = pinContainer[selectedCareProviderId];
                        // The SecureString is copied to a BSTR and read into a managed string, and
                        // the BSTR is then zeroed and freed. The managed copy stays for the
                        // service call.
                        System.IntPtr unmanagedString = Marshal.SecureStringToBSTR(acceptedPin);
                        string pin = Marshal.PtrToStringBSTR(unmanagedString);
                        Marshal.ZeroFreeBSTR(unmanagedString);

                        IPropertyContainer propCon = AppRuntime.PropertyService.GetPropertyContainer
                            (selectedCareProviderId
                            , UncPathHelper.BuildDbsUncPath ("KVConnect/eABMDNHandling"), false);

                        // Per-care-provider setting passed to the fetch that controls sending of
                        // MDNs; it defaults to true.
                        bool sendMDN = propCon.GetBoolean("SendMDN", true);

                        List<string> mails = null;

                        try
                        {
                            mails = _kvConnectService.GetAllMailsFromKVConnectServer(selectedCareProviderId, pin, this._useTestSystem, sendMDN, out getResult);
                        }
                        catch (KVConnectException knex)
                        {
                            // Clears the cached PIN so the next attempt prompts again.
                            pinContainer[selectedCareProviderId] = null;
                            System.Windows.Forms.MessageBox.Show("Fehler beim Mailabruf: " + System.Environment.NewLine + knex.Message, "Abbruch", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                        }
                    }
                    finally
                    {
                        this.Cursor = Cursors.Default;
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(SR.KVConnect_Error_NoPin, "Pin Erforderlich", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }
            }

            return getResult;
		}


        /// <summary>
        /// Ships each ticked accounting file in turn. Earlier non-test deliveries under a file give
        /// the GUID and next version, and the user chooses between a correction (Yes), a new
        /// original (No) or stopping (Cancel). The mail is then prepared, its Begleitdatei is
        /// updated in KVDTEShippingDialog and replaced, and the mail is sent over KIM or KVConnect.
        /// Preparation or send exceptions end the whole run, so later ticked files are not sent.
        /// </summary>
        private void OnShipping(object sender, CommandEventArgs e)
        {
            List<UltraTreeNode> nodes = GetSelectedNodes();

            if (nodes.Count == 0)
            {
                MessageBox.Show("Bitte wählen Sie eine Datei für den Versand aus!", "Keine Abrechnung gewählt", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }

            foreach (UltraTreeNode utn in nodes)
            {
                string backupId = utn.Cells["BackupID"].Value.ToString();

                // Defaults for a first delivery, passed to the dialog: version 1 and no GUID.
                int versionNo = 1;
                string initialGuid = null;

                if (utn.HasNodes)
                {
                    bool hasOriginalAccounting = false;
                    int numberOfCorrectionAccountings = 0;

                    // The children are outgoing mail nodes. Only tags of the current transport's
                    // type are read; others leave bd null and are ignored.
                    foreach (UltraTreeNode innerNode in utn.Nodes)
                    {
                        OneClickBegleitdatei bd = null;
                        if (_usingKim)
                        {
                            if (innerNode.Tag is CommonMailDTO)
                            {
                                CommonMailDTO outMail = innerNode.Tag as CommonMailDTO;
                                if (outMail != null)
                                {
                                    if (!outMail.MailMimeContent.IsNullOrEmpty())
                                    {
                                        using (System.IO.MemoryStream ms = new MemoryStream(outMail.MailMimeContent))
                                        {
                                            MimeMessage msg = MimeMessage.Load(ms, default(CancellationToken));

                                            OneClickBegleitdatei bd_innerNode = msg.GetBegleitDateiFromMail();
                                            bd = bd_innerNode;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (innerNode.Tag is KVConnectMail)
                            {
                                KVConnectMail outMail = innerNode.Tag as KVConnectMail;
                                if (outMail != null)
                                {
                                    OneClickBegleitdatei bd_innerNode = outMail.GetBegleitDateiFromMail();
                                    bd = bd_innerNode;
                                }
                            }
                        }
                        if (bd != null)
                        {
                            // Test deliveries are ignored. Any real delivery marks the file as
                            // already sent and supplies the GUID; when several exist, the last one
                            // read wins.
                            if (!bd.IsTestabrechnung)
                            {
                                hasOriginalAccounting = true;
                                initialGuid = bd.Guid;
                                // versionNo climbs past the highest version seen so far. Example:
                                // earlier mails with versions 1, 2 and 3 give versionNo 3 after
                                // the mail with version 2, then 4 after the mail with
                                // version 3, so the next correction is version 4. The result does
                                // not depend on the order of the child nodes.
                                if (bd.Version > 1)
                                {
                                    numberOfCorrectionAccountings++;
                                    if (bd.Version >= versionNo)
                                    {
                                        versionNo = bd.Version + 1;
                                    }
                                }
                            }
                        }
                    }

                    // With only an original, the text reads "...als Echtabrechnung versandt.
                    // Möchten Sie sie als Korrekturabrechnung versenden?". With earlier
                    // corrections it reads "Echt- und Korrekturabrechnung" and offers a
                    // "(weitere)" correction.
                    if (hasOriginalAccounting)
                    {
                        StringBuilder questTxt = new StringBuilder();
                        string addstr = String.Empty;

                        questTxt.Append("Diese Abrechnung wurde bereits als Echt");
                        if (numberOfCorrectionAccountings > 0)
                        {
                            questTxt.Append("- und Korrektur");
                            addstr = " (weitere)";
                        }
                        questTxt.Append("abrechnung versandt. Möchten Sie sie als");
                        questTxt.Append(addstr);
                        questTxt.Append(" Korrekturabrechnung versenden?");

                        DialogResult dr = MessageBox.Show(questTxt.ToString(), "Hinweis",
                                                          MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question,
                                                          MessageBoxDefaultButton.Button1);
                        // No starts over as a new original with version 1 and no GUID.
                        if (dr == DialogResult.No)
                        {
                            versionNo = 1;
                            initialGuid = null;
                        }
                        else
                        {
                            // Cancel leaves the method, so no further ticked files are processed.
                            if (dr == DialogResult.Cancel)
                            {
                                return;
                            }

                            // Yes with only the original seen makes this the first correction,
                            // version 2. Otherwise versionNo already holds one above the highest
                            // correction found.
                            if (versionNo == 1)
                            {
                                versionNo = 2;
                            }
                        }
                    }
                }

                SOLVORO.Evlerio.Services.Communication.Contract.KIM_KVC_CommonMsgRequest reqMsgDto =
                    new SOLVORO.Evlerio.Services.Communication.Contract.KIM_KVC_CommonMsgRequest();

                SOLVORO.Evlerio.Services.Communication.Contract.eAbrechnungSpecificRequestParameters eaparams =
                    new eAbrechnungSpecificRequestParameters();

                // The service gets the BSNR-prefixed ID, and here the BSNR is read directly from
                // _CostCenter.
                eaparams.AccountingId = backupId;
                eaparams.BSNR = this._CostCenter.BSNR;

                // Without a selected quarter, QuarterToUse stays unset.
                if (_cbQuarter.SelectedItem != null)
                {
                    int selectedQuarter = (int)_cbQuarter.SelectedValue;
                    eaparams.QuarterToUse = new Dorrezo.Evlerio.Beo.Common.Quarter(selectedQuarter);
                }

                reqMsgDto.MessageSpecificParams = eaparams;

                if (_usingKim)
                {
                    reqMsgDto.MessageServiceType = MedicalMessageServiceType.OneClick;

                    // The KIM sender is the practice account, identified by cost center or annex
                    // ID, or else the selected care provider. KVConnect always uses the care
                    // provider together with the test-system flag.
                    if (this.rbUsePraxisAccount.Checked == true)
                    {
                        reqMsgDto.CostCenterIdFrom = (_CostCenter is CostCenterAnnex) == true ? ((_CostCenter as CostCenterAnnex)).AnnexID : _CostCenter.ID;
                        reqMsgDto.UseKIMPraxisAccount = true;
                    }
                    else
                    {
                        reqMsgDto.CareproviderIdFrom = GetSelectedCareProviderId();
                    }
                }
                else
                {
                reqMsgDto.MessageServiceType = MedicalMessageServiceType.OneClick;
                reqMsgDto.KVC_UseTestSystem = _useTestSystem;
                reqMsgDto.CareproviderIdFrom = GetSelectedCareProviderId();
                }

                MedicalMessageTransferOperationStatus status = null;

                if (_usingKim)
                {
                    MedicalMessagingMIMEMailWithDA_DTO kimReqMsg = null;

                    try
                    {
                        // On failure the inner exception's message is shown when there is one, and
                        // the run ends.
                        kimReqMsg = _medMsgService.PrepareOneClickMail(reqMsgDto);
                    }
                    catch (Exception ex)
                    {
                        string msg = ex.Message;
                        if (ex.InnerException != null) msg = ex.InnerException.Message;
                        MessageBox.Show("Fehler bei der Versandvorbereitung: " + Environment.NewLine + msg, "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        return;
                    }                    

                    if (kimReqMsg == null)
                    {
                        MessageBox.Show("Fehler bei der Versandvorbereitung: Die KIM-Nachricht konnte nicht erstellt werden.", "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        return;
                    }

                    // The dialog receives the prepared mail and the GUID and version derived
                    // above. Only OK leads to sending; any other result leaves status null, so
                    // this file ends with the "Unbekannter Fehler" message.
                    KVDTEShippingDialog lannetor = new KVDTEShippingDialog(kimReqMsg, initialGuid, versionNo);

                    if (lannetor.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        MimeMessage kimMimeMail = null;
                        using (System.IO.MemoryStream ms = new MemoryStream(kimReqMsg.MimeMessagePart))
                        {
                            kimMimeMail = MimeMessage.Load(ms);
                        }

                        // Finds the first part anywhere in the mail whose attachment file name
                        // ends with begleitdatei.xml, ignoring case, and removes it from the
                        // top-level multipart.
                        MimeKit.Multipart mp = kimMimeMail.Body as MimeKit.Multipart;
                        MimeKit.MimeEntity begleitdateiPart = null;
                        foreach (MimeEntity me in kimMimeMail.BodyParts)
                        {
                            if (me.ContentDisposition != null)
                            {
                                if (!string.IsNullOrEmpty(me.ContentDisposition.FileName))
                                {
                                    if (me.ContentDisposition.FileName.ToLower().EndsWith("begleitdatei.xml"))
                                    {
                                        begleitdateiPart = me;
                                        break;
                                    }
                                }
                            }
                        }

                        if (begleitdateiPart != null)
                        {
                            // When no old part is found, the new part is simply added.
                            mp.Remove(begleitdateiPart);
                        }

                        OneClickBegleitdatei bd = lannetor.GetUpdatedBegleitdatei();
                        // The updated Begleitdatei is serialized as UTF-8 XML text and attached as
                        // a base64 application/xml part named begleitdatei.xml.
                        XmlDocument bdXml = bd.ToXml();

                        byte[] outBytes = System.Text.Encoding.UTF8.GetBytes(bdXml.InnerXml);
                        System.IO.MemoryStream outStream = new System.IO.MemoryStream(outBytes);
                        MimeKit.MimePart extPart = new MimeKit.MimePart("application/xml");
                        extPart.Content = new MimeKit.MimeContent(outStream, MimeKit.ContentEncoding.Default);
                        extPart.IsAttachment = true;
                        extPart.ContentDisposition = new MimeKit.ContentDisposition("attachment");
                        extPart.ContentTransferEncoding = ContentEncoding.Base64;
                        extPart.FileName = "begleitdatei.xml";

                        mp.Add(extPart);

                        // Assigns the modified multipart as the body again before the message is
                        // turned back into bytes.
                        kimMimeMail.Body = mp;

                        this.Cursor = Cursors.WaitCursor;

                        try
                        {
                            // A send error shows a message and ends the run; finally resets the
                            // cursor on every path.
                            status = _medMsgService.Send_eMessage(reqMsgDto, KIM_KVC_CommonContractUtils.GetBytesFromMimeMail(kimMimeMail));
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("Fehler beim Versand: " + Environment.NewLine + ex.Message, "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                            return;
                        }
                        finally
                        {
                            this.Cursor = Cursors.Default;
                        }
                    }


                }
                else
                {
                string mailMessageByteString = null;



                    try
                    {
                        mailMessageByteString = _medMsgService.PrepareOneClickMailLegacy(reqMsgDto);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Fehler bei der Versandvorbereitung: " + Environment.NewLine + ex.Message, "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        return;
                    }

                    if (string.IsNullOrEmpty(mailMessageByteString))
                {
                    MessageBox.Show("Fehler bei der Versandvorbereitung: Die KVConnect-Nachricht konnte nicht erstellt werden.", "Abbruch", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    return;
                }

                // KVConnect path: the prepared mail string is parsed, its Begleitdatei is replaced
                // through the System.Net.Mail attachments, and the mail is serialized back with
                // ToPseudoMimeXml.
                KVConnectMail mail = new KVConnectMail(mailMessageByteString);

                KVDTEShippingDialog lannetor = new KVDTEShippingDialog(mail, initialGuid, versionNo);

                if (lannetor.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    OneClickBegleitdatei bd = lannetor.GetUpdatedBegleitdatei();

                    System.Net.Mail.Attachment delattch = null;
                    // Picks the first attachment whose name ends with begleitdatei.xml, ignoring
                    // case, as the one to replace.
                    if (mail.Attachments.Count > 0)
                    {
                        foreach (System.Net.Mail.Attachment attch in mail.Attachments)
                        {
                            if (attch.Name.ToLower().EndsWith("begleitdatei.xml"))
                            {
                                delattch = attch;
                                break;
                            }
                        }
                    }
                    XmlDocument bdXml = bd.ToXml();

                    byte[] outBytes = System.Text.Encoding.UTF8.GetBytes(bdXml.InnerXml);
                    System.IO.MemoryStream outStream = new System.IO.MemoryStream(outBytes);
                    System.Net.Mail.Attachment extAttch = new System.Net.Mail.Attachment(outStream, "begleitdatei.xml", "application/xml");
                    extAttch.NameEncoding = System.Text.Encoding.UTF8;
                    extAttch.TransferEncoding = System.Net.Mime.TransferEncoding.Base64;
                    // Copies the attachment name into the content disposition so the file name is
                    // carried there as well.
                    extAttch.ContentDisposition.FileName = extAttch.Name;

                    mail.Attachments.Remove(delattch);
                    mail.Attachments.Add(extAttch);

                    mailMessageByteString = mail.ToPseudoMimeXml();

                    long selectedCareProviderId = GetSelectedCareProviderId();

                    System.Security.SecureString acceptedPin = pinContainer.ContainsKey(selectedCareProviderId) ? pinContainer[selectedCareProviderId] : null;

                    // PIN handling matches GetRepliesFromServer: a cached PIN or a confirmed
                    // prompt is required, and otherwise the run ends with a message.
                    if (acceptedPin != null || AskPinFromUser(selectedCareProviderId))
                    {
                        acceptedPin = pinContainer[selectedCareProviderId];
                        System.IntPtr unmanagedString = Marshal.SecureStringToBSTR(acceptedPin);
                        string pin = Marshal.PtrToStringBSTR(unmanagedString);
                        Marshal.ZeroFreeBSTR(unmanagedString);

                        this.Cursor = Cursors.WaitCursor;

                        try
                        {
                            IKVConnectManagementService mgmtSvc = Dorrezo.Common.Services.ServiceManager.GetService<IKVConnectManagementService>();
                            // Checks the care provider's certificate with the PIN before sending.
                            // The helper turns the status into an optional message and an abort
                            // flag. A message without abort is shown as information, and sending
                            // continues.
                            CertificateValidityStatus certificateStatus = mgmtSvc.GetCertificateStatus(selectedCareProviderId, pin);

                            bool abort = false;
                            string msg = CommonCertificateHelper.ProcessCertificateStatusMessage(certificateStatus, out abort);
                            if (!string.IsNullOrWhiteSpace(msg))
                            {
                                MessageBox.Show(msg, abort ? "Abbruch" : "Hinweis", MessageBoxButtons.OK, abort ? MessageBoxIcon.Stop : MessageBoxIcon.Information);
                                if (abort == true)
                                {
                                    this.Cursor = Cursors.Default;
                                    return;
                                }
                            }
                        }
                        catch (InvalidPinException knex)
                        {
                            // A rejected PIN clears the cache so the next attempt prompts again,
                            // and the run ends.
                            acceptedPin = null;
                            pinContainer[selectedCareProviderId] = null;
                            this.Cursor = Cursors.Default;
                            MessageBox.Show("Ungültige PIN: " + Environment.NewLine + knex.Message, "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                            return;
                        }

                        try
                        {
                            status = _kvConnectService.SendMail(mailMessageByteString, selectedCareProviderId, pin, this._useTestSystem);
                        }
                        catch (KVConnectException kvcex)
                        {
                            // Any KVConnect send failure also clears the cached PIN and ends the
                            // run.
                            pinContainer[selectedCareProviderId] = null;
                            MessageBox.Show("Fehler beim Versand: " + Environment.NewLine + kvcex.Message, "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                            return;
                        }
                        finally
                        {
                            this.Cursor = Cursors.Default;
                        }
                    }
                    else
                    {
                        MessageBox.Show(SR.KVConnect_Error_NoPin, "Pin Erforderlich", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                        return;
                    }
                }
                }

                // Evaluated for each file. On success the tree is rebuilt from stored mails, so a
                // matched sent mail unticks the file, and a confirmation is shown. Each failure
                // status gets its own message, and the loop moves on to the next file.
                if (status != null)
                {
                    if (status.MailStatus == MailSentStatus.MailSent)
                        {
						RefreshMailStatus();
						MessageBox.Show("Abrechnung erfolgreich versandt", "1Click-Abrechnungsversand", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                        }
                    else
                        {
                        switch (status.MailStatus)
                        {
                            case MailSentStatus.BadRequest:
                                MessageBox.Show("Fehler: Bad Request", "1Click-Abrechnungsversand", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                break;
                            case MailSentStatus.ErrorOnSend:
                                MessageBox.Show("Fehler: " + status.AdditionalInformation, "1Click-Abrechnungsversand", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                break;
                            case MailSentStatus.MissingCertsForReceivers:
                                MessageBox.Show("Fehler: es stehen nicht für alle Empfänger Zertifikate zur Verfügung", "1Click-Abrechnungsversand", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                break;
                            case MailSentStatus.UnknownReceiver:
                                // Lists each unknown receiver on its own line.
                                System.Text.StringBuilder errRcp = new System.Text.StringBuilder();
                                foreach (String str in status.UnknownReceivers)
                                {
                                    errRcp.AppendLine(str);
                                }
                                MessageBox.Show("Fehler: Folgende Empfänger sind im System nicht bekannt: " + errRcp.ToString(), "1Click-Abrechnungsversand", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                break;
                            default:
                                MessageBox.Show("Unbekannter Fehler", "1Click-Abrechnungsversand", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                break;
                        }
                    }

                }
                else
                {
                    MessageBox.Show("Unbekannter Fehler", "1Click-Abrechnungsversand", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
            }

        }

        /// <summary>
        /// Collects the root nodes whose SendAccounting cell is true. The cast works because
        /// AddInfoToUltraTree and RefreshMailStatus always store a bool there.
        /// </summary>
        private List<UltraTreeNode> GetSelectedNodes()
        {
            List<UltraTreeNode> result = new List<UltraTreeNode>();

            foreach (UltraTreeNode utn in ut1ClickVerlauf.Nodes)
            {
                if ((bool)utn.Cells["SendAccounting"].Value) result.Add(utn);
            }

            return result;
        }

        /// <summary>
        /// Shows the PIN dialog for a care provider and returns true only when it is confirmed. The
        /// entry is set to null first, so a cancelled dialog leaves no usable PIN. The current
        /// user's choice about showing the PIN hint is read before the dialog and saved after a
        /// confirmed entry.
        /// </summary>
        private bool AskPinFromUser(long CareProviderID)
        {
            pinContainer[CareProviderID] = null;

			long lPartyId = World.Instance.CurrentUser.ID;
			IPropertyContainer partyContainer = AppRuntime.PropertyService.GetPropertyContainer(lPartyId, UncPathHelper.BuildDbsUncPath("KVConnect/ShowPinHinweis"), false);
			//Container must contain ShowKVConnectPinHinweis value. Default to true
			bool showHint = partyContainer.GetBoolean("ShowKVConnectPinHinweis", true);
            
            IKVConnectManagementService mgmtSvc = Dorrezo.Common.Services.ServiceManager.GetService<IKVConnectManagementService>();

            // The account's friendly name is shown in the PIN dialog.
            KVConnectAccountInfo accInfo = mgmtSvc.GetAccountInfoForCareProvider(CareProviderID);

            SOLVORO.Evlerio.GUI.WPF.Dialogs.PinBox pbox = new SOLVORO.Evlerio.GUI.WPF.Dialogs.PinBox(showHint, accInfo.AccountFriendlyName);
			System.Windows.Interop.WindowInteropHelper hwnd = new System.Windows.Interop.WindowInteropHelper(pbox);

            // ShowDialog returns a nullable bool; null and false both count as not confirmed.
            Nullable<bool> result = pbox.ShowDialog();
            if (result.HasValue)
            {
                if (result.Value == true)
                {
                    pinContainer[CareProviderID] = pbox.Pin;

                    showHint = pbox.ShowHinweis;
		

					//set the property...
					partyContainer.SetBoolean("ShowKVConnectPinHinweis", showHint);

					//save the properties. 
					AppRuntime.PropertyService.SaveProperties(partyContainer);

                    return true; // true, falls Pin bestätigt wurde!
                }
            }

            return false;
        }

        /// <summary>
        /// Retrieves the ID of the selected <see cref="CareProvider"/>.
        /// </summary>
        /// <returns></returns>
        private long GetSelectedCareProviderId()
        {
            // Returns the selected care provider's ID, or -1 after a prompt when the list is empty
            // or nothing is selected. RefreshMailStatus on the KVConnect path skips work for -1;
            // the other callers pass it on to the services.
            CareProvider orgMailOnwerCp = null;

            if (cboCareProvider.Items.Count > 0)
            {
                if (cboCareProvider.SelectedItem != null)
                {
                    orgMailOnwerCp = (CareProvider)cboCareProvider.SelectedItem;
                }
            }

            if (orgMailOnwerCp == null)
            {
                MessageBox.Show("Bitte wählen Sie einen Behandler aus!", "Kein Behandler gewählt", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                return -1;
            }

            return orgMailOnwerCp.ID;
        }

        /// <summary>
        /// Retrieves the LANR of the selected <see cref="CareProvider"/>.
        /// </summary>
        /// <returns></returns>
        private string GetSelectedCareProviderLanr()
        {
            // Returns the first number of the selected care provider, or an empty string after the
            // same prompt when none is selected.
            CareProvider orgMailOnwerCp = null;

            if (cboCareProvider.Items.Count > 0)
            {
                if (cboCareProvider.SelectedItem != null)
                {
                    orgMailOnwerCp = (CareProvider)cboCareProvider.SelectedItem;
                }
            }

            if (orgMailOnwerCp == null)
            {
                MessageBox.Show("Bitte wählen Sie einen Behandler aus!", "Kein Behandler gewählt", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                return string.Empty;
            }

            return orgMailOnwerCp.CareProviderNumbers.Items[0];
        }

		/// <summary>
		/// Registers command handler.
		/// </summary>
		/// <returns>Dictionary of command handler</returns>
		protected override IDictionary<string, CommandEventHandler> OnRegisterHandlers()
		{
			// Maps the shipping command key to OnShipping, the same handler ToggleShippingButton
			// links on first show.
			IDictionary<string, CommandEventHandler> components = new Dictionary <string, CommandEventHandler> (1);
			components ["HausarztPlus.Accounting.Shipping"] = new CommandEventHandler (OnShipping);
			return components;
		}

        /// <summary>
        /// Builds a text summary of a KVConnect mail and shows it in a message box. It covers
        /// sender, receiver, date, the X-KVC-Dienstkennung service identifier, subject, body and
        /// attachment names. The body and attachments come from the unwrapped signed inner message;
        /// the notification body is preferred, and the plain body is used when it is blank.
        /// </summary>
        private void ShowMailContentCompact(KVConnectMail completeMail)
        {
            string fromAddr = completeMail.From.ToString();
            string toAddr = completeMail.To.ToString();

            DateTime? mailDate = completeMail.MailDatum;
            string serviceKey = completeMail.Headers["X-KVC-Dienstkennung"];

            KVConnectMail innerMessage = completeMail.UnwrapSignedMessage();
            
            string notificatonBody = string.IsNullOrWhiteSpace(innerMessage.NotificationBody) == true ?  innerMessage.Body : innerMessage.NotificationBody;

            StringBuilder retTxt = new StringBuilder();
            retTxt.Append("Absender: ");
            retTxt.AppendLine(fromAddr);
            retTxt.Append("Empfänger: ");
            retTxt.AppendLine(toAddr);

            // The date line is left out when the mail has no date.
            if (mailDate != null)
            {
                retTxt.Append("Datum/Uhrzeit: ");
                retTxt.Append(mailDate.Value.ToShortDateString());
                retTxt.Append(", ");
                retTxt.Append(mailDate.Value.ToShortTimeString());
                retTxt.AppendLine(" Uhr");
            }

            retTxt.Append("Dienstkennung: ");
            if (string.IsNullOrEmpty(serviceKey))
            {
                retTxt.AppendLine("(nicht vorhanden)");
            }
            else
            {
                retTxt.AppendLine(serviceKey);
            }
            retTxt.Append("Betreff: ");
            retTxt.AppendLine(completeMail.Subject);

            retTxt.AppendLine();
            retTxt.AppendLine("------------------------");

            retTxt.AppendLine("Nachrichteninhalt:");
            if (string.IsNullOrEmpty(notificatonBody))
            {
                retTxt.AppendLine("(kein Inhalt/leere Nachricht)");
            }
            else
            {
                retTxt.AppendLine(notificatonBody);
            }

            if (innerMessage.Attachments != null)
            {
                if (innerMessage.Attachments.Count > 0)
                {
                    retTxt.AppendLine();
                    retTxt.AppendLine("------------------------");
                    foreach (System.Net.Mail.Attachment attch in innerMessage.Attachments)
                    {
                        retTxt.Append("Anhang: ");
                        retTxt.AppendLine(attch.Name);
                    }
                }
            }
            retTxt.AppendLine();
            retTxt.AppendLine("------------------------");
            retTxt.AppendLine("Für Details bzw. die komplette Nachricht öffnen Sie bitte das KVConnect-Postfach im Reiter \"Praxis\".");

            MessageBox.Show(retTxt.ToString(), "Mailinhalt (kompakt)", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
        }


        
        /// <summary>
        /// KIM variant of the summary. Sender, receivers and service identifier come from metadata,
        /// with several To values joined by ", ". The subject, body and attachment names come from
        /// parsing the MIME content. A mail listed without content is first loaded in full.
        /// </summary>
        private void ShowMailContentCompact(CommonMailDTO completeMail)
        {
            string fromAddr = completeMail.HasMetaData(CommonMailMetadataType.From) ? completeMail.GetSingleOrFirstMetaDataValue(CommonMailMetadataType.From) : null;

            string toAddr = completeMail.HasMetaData(CommonMailMetadataType.To) ? completeMail.GetMetaData(CommonMailMetadataType.To).ToContentString(", ") : null;

            DateTime? mailDate = completeMail.Timestamp;

            string serviceKey = completeMail.HasMetaData(CommonMailMetadataType.XKVCDienstKennung) ? completeMail.GetSingleOrFirstMetaDataValue(CommonMailMetadataType.XKVCDienstKennung) : null;

            string notificatonBody = String.Empty;

            if (completeMail.MailMimeContent.IsNullOrEmpty())
            {
                completeMail = _medMsgService.GetFullMailById(completeMail.MailId, MedicalMessageTransportMethod.KIM);
            }

            System.IO.MemoryStream ms = new MemoryStream(completeMail.MailMimeContent);

            System.Threading.CancellationToken cancel = new CancellationToken();

            MimeMessage msg = MimeMessage.Load(ms, cancel);

            // TextBody is the plain-text body; when it is empty, the no-content note is shown
            // instead.
            notificatonBody = msg.TextBody;

            StringBuilder retTxt = new StringBuilder();
            retTxt.Append("Absender: ");
            retTxt.AppendLine(fromAddr);
            retTxt.Append("Empfänger: ");
            retTxt.AppendLine(toAddr);

            if (mailDate != null)
            {
                retTxt.Append("Datum/Uhrzeit: ");
                retTxt.Append(mailDate.Value.ToShortDateString());
                retTxt.Append(", ");
                retTxt.Append(mailDate.Value.ToShortTimeString());
                retTxt.AppendLine(" Uhr");
            }

            retTxt.Append("Dienstkennung: ");
            if (string.IsNullOrEmpty(serviceKey))
            {
                retTxt.AppendLine("(nicht vorhanden)");
            }
            else
            {
                retTxt.AppendLine(serviceKey);
            }
            retTxt.Append("Betreff: ");
            retTxt.AppendLine(msg.Subject);

            retTxt.AppendLine();
            retTxt.AppendLine("------------------------");

            retTxt.AppendLine("Nachrichteninhalt:");
            if (string.IsNullOrEmpty(notificatonBody))
            {
                retTxt.AppendLine("(kein Inhalt/leere Nachricht)");
            }
            else
            {
                retTxt.AppendLine(notificatonBody);
            }

            if (msg.Attachments != null)
            {
                if (!msg.Attachments.IsNullOrEmpty())
                {
                    retTxt.AppendLine();
                    retTxt.AppendLine("------------------------");
                    foreach (MimeEntity attch in msg.Attachments)
                    {
                        retTxt.Append("Anhang: ");
                        retTxt.AppendLine(attch.ContentDisposition.FileName);
                    }
                }
            }
            retTxt.AppendLine();
            retTxt.AppendLine("------------------------");
            retTxt.AppendLine("Für Details bzw. die komplette Nachricht öffnen Sie bitte das KVConnect-Postfach im Reiter \"Praxis\".");
            
            MessageBox.Show(retTxt.ToString(), "Mailinhalt (kompakt)", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Returns responseMail when it answers originalMail, and null otherwise. First the
        /// Begleitdatei GUIDs of the original and the unwrapped reply are compared, ignoring case.
        /// If either is absent or they differ, the reply's In-Reply-To header must equal the
        /// original's message ID, also ignoring case.
        /// </summary>
        private KVConnectMail MatchResponseToOriginalMessage(KVConnectMail responseMail, KVConnectMail originalMail)
        {
            string origMessageId = originalMail.MessageId;

            KVConnectMail innerMsg = responseMail.UnwrapSignedMessage();

            OneClickBegleitdatei bd1 = originalMail.GetBegleitDateiFromMail();
            OneClickBegleitdatei bd2 = innerMsg.GetBegleitDateiFromMail();

            if (bd1 != null && bd2 != null)
            {
                if (String.Compare(bd2.Guid, bd1.Guid, true) == 0)
                {
                    return responseMail;
                }
            }

            // Tries the header name in two casings before giving up.
            string replyToMsgId = innerMsg.Headers["In-Reply-To"];
            if (string.IsNullOrEmpty(replyToMsgId))
            {
                replyToMsgId = innerMsg.Headers["in-reply-to"];
            }

            if (string.IsNullOrEmpty(replyToMsgId))
            {
                return null;
            }
            else
            {
                if (String.Compare(replyToMsgId, origMessageId, true) == 0)
                {
                    return responseMail;
                }
            }
            return null;
        }

        /// <summary>
        /// Metadata variant for KIM. A direct match needs all four values present and both the GUID
        /// and the version number equal. Otherwise the InReplyTo metadata must equal the original's
        /// MIME message ID, ignoring case. A reply carrying version 2 therefore does not attach
        /// under version 1 by GUID alone.
        /// </summary>
        private CommonMailDTO MatchResponseToOriginalMessage(CommonMailDTO responseMail, CommonMailDTO originalMail)
        {
            string origMessageId = originalMail.MimeMsgId;

            string bd1Guid = originalMail.HasMetaData(CommonMailMetadataType.OneClickLieferungGUID) ? originalMail.GetSingleOrFirstMetaDataValue(CommonMailMetadataType.OneClickLieferungGUID) : null;
            string bd2Guid = responseMail.HasMetaData(CommonMailMetadataType.OneClickLieferungGUID) ? responseMail.GetSingleOrFirstMetaDataValue(CommonMailMetadataType.OneClickLieferungGUID) : null;


            string bd1VN = originalMail.HasMetaData(CommonMailMetadataType.OneClickLieferungVersionNumber) ? originalMail.GetSingleOrFirstMetaDataValue(CommonMailMetadataType.OneClickLieferungVersionNumber) : null;
            string bd2VN = responseMail.HasMetaData(CommonMailMetadataType.OneClickLieferungVersionNumber) ? responseMail.GetSingleOrFirstMetaDataValue(CommonMailMetadataType.OneClickLieferungVersionNumber) : null;
            if (!String.IsNullOrEmpty(bd1Guid) && !String.IsNullOrEmpty(bd2Guid) && !String.IsNullOrEmpty(bd1VN) && !String.IsNullOrEmpty(bd2VN))
            {
                if (String.Compare(bd2Guid, bd1Guid, true) == 0 && String.Compare(bd2VN, bd1VN, true) == 0)
                {
                    return responseMail;
                }
            }

            string replyToMsgId = responseMail.HasMetaData(CommonMailMetadataType.InReplyTo) ? responseMail.GetSingleOrFirstMetaDataValue(CommonMailMetadataType.InReplyTo) : null;

            if (string.IsNullOrEmpty(replyToMsgId))
            {
                return null;
            }
            else
            {
                if (String.Compare(replyToMsgId, origMessageId, true) == 0)
                {
                    return responseMail;
                }
            }
            return null;
        }

        /// <summary>
        /// Runs before the check state changes. Turning the reference system on needs the password
        /// dialog to return OK with the value this handler compares against; otherwise the change
        /// is cancelled. Turning it off needs no password.
        /// </summary>
        private void uchk_RefSystem_BeforeCheckStateChanged(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (uchk_RefSystem.CheckState == CheckState.Unchecked) // wenn auf KVConnect-Refsys UMGESCHALTET werden soll
            {
                Dorrezo.Evlerio.Client.Dialogs.InputDialog lannetor = new Dorrezo.Evlerio.Client.Dialogs.InputDialog(Dorrezo.Evlerio.Client.Dialogs.DialogInputType.password, "Eingeschränkter Zugriff", "Berechtigungspasswort:");
                if (lannetor.ShowDialog() == DialogResult.OK)
                {
                    if (lannetor.Value != "<REFSYSTEM_PASSWORD>")
                    {
                        e.Cancel = true;
                    }
                }
                else
                {
                    e.Cancel = true; // Abbruch!
                }
            }
        }

        private void uchk_RefSystem_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the flag in step with the check box once the change has been allowed.
            this._useTestSystem = uchk_RefSystem.Checked; 
        }

        private void ut1ClickVerlauf_AfterExpand(object sender, Infragistics.Win.UltraWinTree.NodeEventArgs e)
        {
            // Resizes the columns whenever a node is expanded.
            AutoSizeNode(e.TreeNode);
        }

        /// <summary>
        /// Auto-resizes the column of each cell on the node, then recurses into the first child
        /// only. Expanding a file node thus resizes the root columns, the first mail's columns and
        /// that mail's first reply's columns.
        /// </summary>
        private void AutoSizeNode (UltraTreeNode treeNode)
        {
            foreach (UltraTreeNodeCell cell in treeNode.Cells)
            {
                cell.Column.PerformAutoResize();                
            }

            if (treeNode.HasNodes)
            {
                AutoSizeNode(treeNode.Nodes[0]);
            }
        }

        /// <summary>
        /// Shows a tooltip when the pointer enters an outgoing KIM mail node that has no replies
        /// and is more than a day old, the same rule that turns it red in RefreshMailStatus. The
        /// tooltip is hidden only when no node is under the pointer; KVConnect nodes never get it.
        /// </summary>
        private void Ut1ClickVerlauf_MouseEnterElement(object sender, Infragistics.Win.UIElementEventArgs e)
        {
            // Uses the element's top-left corner to find the node beneath it.
            Point p = new Point(e.Element.Rect.X, e.Element.Rect.Y);
            UltraTreeNode node = ut1ClickVerlauf.GetNodeFromPoint(p);
            if (node != null)
            {
                if (node.Tag is CommonMailDTO)
                {
                    CommonMailDTO outMail = node.Tag as CommonMailDTO;
                    if (outMail != null)
                    {
                        if (outMail.MedicalMailDirection == MailDirection.OutBound)
                        {
                            if (!node.HasNodes)
                            {
                                if (outMail.Timestamp.HasValue && outMail.Timestamp.Value.AddDays(1) < DateTime.Today)
                                {
                                    string toolTipTxt = "Zu dieser Nachricht ist seit mindestens 24 Stunde keine Bestätigung eingetroffen. Wenn Sie nach einem erneuten Mailabruf " + System.Environment.NewLine + "immer noch keine Bestätigung erhalten haben, sollten Sie per Telefon oder E-Mail bei der KV rückfragen.";
                                    Infragistics.Win.UltraWinToolTip.UltraToolTipInfo tti = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo(toolTipTxt, Infragistics.Win.ToolTipImage.Default, "Bisher keine Antwort", Infragistics.Win.DefaultableBoolean.True);
                                    toolTipMgr.SetUltraToolTip(ut1ClickVerlauf, tti);
                                    toolTipMgr.ShowToolTip(ut1ClickVerlauf);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                toolTipMgr.HideToolTip();
                toolTipMgr.SetUltraToolTip(ut1ClickVerlauf, null);
            }
        }

        /// <summary>
        /// Handles clicks on the link cells. The content columns show the compact view of the
        /// node's mail, with the overload chosen by transport. A non-blank "Rückmeldungen" cell
        /// fetches new mail and rebuilds the mail children.
        /// </summary>
        private void ut1ClickVerlauf_Click(object sender, EventArgs e)
        {
            if (ut1ClickVerlauf.ActiveCell != null)
            {
                if (ut1ClickVerlauf.ActiveCell.Column.Key == "MsgContent" || ut1ClickVerlauf.ActiveCell.Column.Key == "MsgContentIn")
                {
                    if (_usingKim)
                    {
                        if (ut1ClickVerlauf.ActiveNode.Tag is CommonMailDTO)
                        {
                            CommonMailDTO ckMail = ut1ClickVerlauf.ActiveNode.Tag as CommonMailDTO;

                            if (ckMail != null)
                            {
                                // Clears the active cell before the modal box is shown, so the
                                // clicked cell does not stay active.
                                ut1ClickVerlauf.ActiveCell = null;
                                ShowMailContentCompact(ckMail);
                            }
                        }
                    }
                    else
                    {
                        if (ut1ClickVerlauf.ActiveNode.Tag is KVConnectMail)
                        {
                            KVConnectMail ckMail = ut1ClickVerlauf.ActiveNode.Tag as KVConnectMail;

                            if (ckMail != null)
                            {
                                ut1ClickVerlauf.ActiveCell = null;
                                ShowMailContentCompact(ckMail);
                            }
                        }
                    }

                }
                else if (ut1ClickVerlauf.ActiveCell.Column.Key == "MsgGetResponse" && !string.IsNullOrWhiteSpace(ut1ClickVerlauf.ActiveCell.Value.ToString()))
                {
                    try
                    {
                        this.Cursor = Cursors.WaitCursor;

                        ut1ClickVerlauf.ActiveCell = null;
                        // Errors are reported inside GetRepliesFromServer; the tree is rebuilt
                        // from stored mails either way.
                        GetRepliesFromServer();

                        RefreshMailStatus();
                    }
                    finally
                    {
                        this.Cursor = Cursors.Default;
                    }
                }
            }
        }

        /// <summary>
        /// For bool columns the editor's value is written to the cell right away, so the
        /// SendAccounting tick is already in Cell.Value when GetSelectedNodes reads it.
        /// </summary>
        private void ut1ClickVerlauf_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (e.Cell.Column.DataType == typeof(bool))
            {
                if (e.Cell.Value != e.Editor.Value)
                {
                    e.Cell.Value = e.Editor.Value;
                }
            }
            // Debug.WriteLine calls are compiled only when DEBUG is defined.
            System.Diagnostics.Debug.WriteLine(e.Cell.Text);
            System.Diagnostics.Debug.WriteLine(e.Cell.Value);
        }

        /// <summary>
		/// Cleans up
		/// </summary>
		/// <param name="disposing">Indicates whether to cleanup or not</param>
		protected override void Dispose(bool disposing)
		{
			// Disposes the designer container when disposing, then lets the base view clean up.
			if(disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Initialize components
		/// </summary>
		private void InitializeComponent()
        {
            Infragistics.Win.UltraWinTree.UltraTreeColumnSet ultraTreeColumnSet1 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn1 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn2 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn3 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label3 = new System.Windows.Forms.Label();
            this.gbSettings = new System.Windows.Forms.GroupBox();
            this.rbUseCareProviderAccount = new System.Windows.Forms.RadioButton();
            this.rbUsePraxisAccount = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.cboCareProvider = new System.Windows.Forms.ComboBox();
            this._cbQuarter = new Dorrezo.Evlerio.Win.QuarterSelection();
            this.label1 = new System.Windows.Forms.Label();
            this.uchk_RefSystem = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.tlpContent = new System.Windows.Forms.TableLayoutPanel();
            this.ut1ClickVerlauf = new Infragistics.Win.UltraWinTree.UltraTree();
            this.toolTipMgr = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);            
            this.gbSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uchk_RefSystem)).BeginInit();
            this.tlpContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ut1ClickVerlauf)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "backupid";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Visible = false;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "BSNR";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 142;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "Erstellungsdatum";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Width = 142;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.HeaderText = "LANR";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Width = 141;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.HeaderText = "Versandstatus";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.Width = 142;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Location = new System.Drawing.Point(3, 340);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(726, 30);
            this.label3.TabIndex = 9;
            this.label3.Text = "** Für Details bzw. die komplette Nachricht öffnen Sie bitte das KIM-/KVC-Postfac" +
    "h im Reiter \"Praxis\".";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gbSettings
            // 
            this.gbSettings.Controls.Add(this.rbUseCareProviderAccount);
            this.gbSettings.Controls.Add(this.rbUsePraxisAccount);
            this.gbSettings.Controls.Add(this.label2);
            this.gbSettings.Controls.Add(this.cboCareProvider);
            this.gbSettings.Controls.Add(this._cbQuarter);
            this.gbSettings.Controls.Add(this.label1);
            this.gbSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbSettings.Location = new System.Drawing.Point(3, 3);
            this.gbSettings.Name = "gbSettings";
            this.gbSettings.Size = new System.Drawing.Size(726, 94);
            this.gbSettings.TabIndex = 3;
            this.gbSettings.TabStop = false;
            this.gbSettings.Text = "Einstellungen";
            // 
            // rbUseCareProviderAccount
            // 
            this.rbUseCareProviderAccount.AutoSize = true;
            this.rbUseCareProviderAccount.Location = new System.Drawing.Point(174, 45);
            this.rbUseCareProviderAccount.Name = "rbUseCareProviderAccount";
            this.rbUseCareProviderAccount.Size = new System.Drawing.Size(134, 17);
            this.rbUseCareProviderAccount.TabIndex = 10;
            this.rbUseCareProviderAccount.TabStop = true;
            this.rbUseCareProviderAccount.Text = "Behandler auswählen*:";
            this.rbUseCareProviderAccount.UseVisualStyleBackColor = true;
            // 
            // rbUsePraxisAccount
            // 
            this.rbUsePraxisAccount.AutoSize = true;
            this.rbUsePraxisAccount.Checked = true;
            this.rbUsePraxisAccount.Location = new System.Drawing.Point(174, 22);
            this.rbUsePraxisAccount.Name = "rbUsePraxisAccount";
            this.rbUsePraxisAccount.Size = new System.Drawing.Size(182, 17);
            this.rbUsePraxisAccount.TabIndex = 9;
            this.rbUsePraxisAccount.TabStop = true;
            this.rbUsePraxisAccount.Text = "KIM-Praxiskonto verwenden oder";
            this.rbUsePraxisAccount.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(192, 68);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(523, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "* Für den Versand werden die KIM- oder KVConnect-Zugangsdaten des ausgewählten Be" +
    "handlers verwendet";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboCareProvider
            // 
            this.cboCareProvider.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboCareProvider.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCareProvider.FormattingEnabled = true;
            this.cboCareProvider.Location = new System.Drawing.Point(314, 44);
            this.cboCareProvider.Name = "cboCareProvider";
            this.cboCareProvider.Size = new System.Drawing.Size(401, 21);
            this.cboCareProvider.TabIndex = 4;
            // 
            // _cbQuarter
            // 
            this._cbQuarter.DisplayMember = "Text";
            this._cbQuarter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbQuarter.Location = new System.Drawing.Point(56, 21);
            this._cbQuarter.Name = "_cbQuarter";
            this._cbQuarter.ShowEmptyItem = true;
            this._cbQuarter.Size = new System.Drawing.Size(94, 21);
            this._cbQuarter.TabIndex = 1;
            this._cbQuarter.ValueMember = "Tag";
            this._cbQuarter.SelectedIndexChanged += new System.EventHandler(this._cbQuarter_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(6, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Quartal:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uchk_RefSystem
            // 
            this.uchk_RefSystem.Location = new System.Drawing.Point(3, 373);
            this.uchk_RefSystem.Name = "uchk_RefSystem";
            this.uchk_RefSystem.Size = new System.Drawing.Size(336, 24);
            this.uchk_RefSystem.TabIndex = 7;
            this.uchk_RefSystem.Text = "KVConnect-Referenzsystem verwenden (Testumgebung)";
            this.uchk_RefSystem.BeforeCheckStateChanged += new Infragistics.Win.CheckEditor.BeforeCheckStateChangedHandler(this.uchk_RefSystem_BeforeCheckStateChanged);
            this.uchk_RefSystem.CheckedChanged += new System.EventHandler(this.uchk_RefSystem_CheckedChanged);
            // 
            // tlpContent
            // 
            this.tlpContent.AutoSize = true;
            this.tlpContent.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpContent.ColumnCount = 1;
            this.tlpContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpContent.Controls.Add(this.uchk_RefSystem, 0, 3);
            this.tlpContent.Controls.Add(this.gbSettings, 0, 0);
            this.tlpContent.Controls.Add(this.label3, 0, 2);
            this.tlpContent.Controls.Add(this.ut1ClickVerlauf, 0, 1);
            this.tlpContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpContent.Location = new System.Drawing.Point(0, 0);
            this.tlpContent.Name = "tlpContent";
            this.tlpContent.RowCount = 4;
            this.tlpContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpContent.Size = new System.Drawing.Size(732, 400);
            this.tlpContent.TabIndex = 4;
            // 
            // ut1ClickVerlauf
            // 
            this.ut1ClickVerlauf.AllowAutoDragScrolling = false;
            this.ut1ClickVerlauf.AllowKeyboardSearch = false;
            ultraTreeNodeColumn1.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Never;
            ultraTreeNodeColumn1.Key = "Column 1";
            ultraTreeNodeColumn2.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Never;
            ultraTreeNodeColumn2.Key = "Column 2";
            ultraTreeNodeColumn3.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Never;
            ultraTreeNodeColumn3.Key = "Column 3";
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn1);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn2);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn3);
            this.ut1ClickVerlauf.ColumnSettings.RootColumnSet = ultraTreeColumnSet1;
            this.ut1ClickVerlauf.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ut1ClickVerlauf.FullRowSelect = true;
            this.ut1ClickVerlauf.HideExpansionIndicators = Infragistics.Win.UltraWinTree.HideExpansionIndicators.Always;
            this.ut1ClickVerlauf.HideSelection = false;
            this.ut1ClickVerlauf.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.ut1ClickVerlauf.Location = new System.Drawing.Point(3, 103);
            this.ut1ClickVerlauf.Name = "ut1ClickVerlauf";
            this.ut1ClickVerlauf.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
            this.ut1ClickVerlauf.NodeConnectorStyle = Infragistics.Win.UltraWinTree.NodeConnectorStyle.Solid;
            this.ut1ClickVerlauf.Scrollable = Infragistics.Win.UltraWinTree.Scrollbar.Horizontal;
            this.ut1ClickVerlauf.Size = new System.Drawing.Size(726, 234);
            this.ut1ClickVerlauf.TabIndex = 10;
            this.ut1ClickVerlauf.ViewStyle = Infragistics.Win.UltraWinTree.ViewStyle.Office2007;
            this.ut1ClickVerlauf.AfterExpand += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.ut1ClickVerlauf_AfterExpand);
            this.ut1ClickVerlauf.CellValueChanged += new Infragistics.Win.UltraWinTree.CellValueChangedEventHandler(this.ut1ClickVerlauf_CellValueChanged);
            this.ut1ClickVerlauf.Click += new System.EventHandler(this.ut1ClickVerlauf_Click);
            this.ut1ClickVerlauf.MouseEnterElement += new Infragistics.Win.UIElementEventHandler(this.Ut1ClickVerlauf_MouseEnterElement);
            // 
            // toolTipMgr
            // 
            this.toolTipMgr.ContainingControl = this.ut1ClickVerlauf;
            // 
            // KVDTKVConnectView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = false;
            this.Controls.Add(this.tlpContent);
            this.MinimumSize = new System.Drawing.Size(700, 400);
            this.Name = "KVDTKVConnectView";
            this.Size = new System.Drawing.Size(732, 400);
            this.gbSettings.ResumeLayout(false);
            this.gbSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uchk_RefSystem)).EndInit();
            this.tlpContent.ResumeLayout(false);
            this.tlpContent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ut1ClickVerlauf)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Reference-system switch; its BeforeCheckStateChanged and CheckedChanged handlers guard
        /// and mirror _useTestSystem.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uchk_RefSystem;
        private System.Windows.Forms.TableLayoutPanel tlpContent;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Quarter picker. SelectedValue is an int quarter, or NoQuarterValue for the empty item.
        /// </summary>
        private Dorrezo.Evlerio.Win.QuarterSelection _cbQuarter;
        /// <summary>
        /// Holds CareProvider objects. The selection chooses the KVConnect account and, when the
        /// practice account is not used, the KIM account.
        /// </summary>
        private System.Windows.Forms.ComboBox cboCareProvider;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// File tree: roots are accounting files, children are outgoing 1Click mails, and
        /// grandchildren are matched replies.
        /// </summary>
        private Infragistics.Win.UltraWinTree.UltraTree ut1ClickVerlauf;
        private System.Windows.Forms.RadioButton rbUseCareProviderAccount;
        private System.Windows.Forms.RadioButton rbUsePraxisAccount;
        /// <summary>
        /// Shows the overdue-reply tooltip on the tree.
        /// </summary>
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager toolTipMgr;
    }
}
