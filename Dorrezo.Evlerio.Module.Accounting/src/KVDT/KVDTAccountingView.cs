/*
 * Lets a user configure, start and follow a KVDT accounting run for the cost center given to the
 * constructor, then acts on the result by printing result files, writing the crypto module results
 * to a folder, or rolling the run back. On construction it sets fixed sizes on high-DPI screens,
 * fills the quarter lists from IKVDTService and loads the saved list copy counts and output folder
 * from the property service; OnClosing writes them back through SetConfigData. _btnStart_Click
 * rebuilds _Config, calls DoAccounting, polls the run's status inside a progress dialog and hands
 * the process id to HandleAccountingResult. The admin group, shown only with the KVAbrechnung
 * right, offers rewriting files from a backup, printing from a backup and a password-guarded undo,
 * and each of these finds its backup through GetBackupId. Every service is fetched per action and
 * disposed by its using block.
 */
using Dorrezo.Evlerio.Beo.Accounting.KVDT;
using Dorrezo.Evlerio.Beo.Common;
using static Dorrezo.Evlerio.Client.AppRuntime;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Accounting.Common;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Services.Legacy.Contract.Accounting;
using Dorrezo.Common;
using Dorrezo.Common.DataContainer;
using Dorrezo.Common.Diagnostics;
using Dorrezo.Common.Services;
using Dorrezo.Common.Util;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Threading;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using Dorrezo.Evlerio.Win;
using ServiceManager = Dorrezo.Common.Services.ServiceManager;
using AppRuntime = Dorrezo.Evlerio.Client.AppRuntime;

namespace Dorrezo.Evlerio.Module.Accounting.KVDT
{
    /// <summary>
    /// Accounting Utilities: Accounting, Backup Administration, Duplicates
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    [ToolboxItem(false)]
    public partial class KVDTAccountingView : SubView
    {

        /// <summary>
        /// the Accounting-Configuration
        /// </summary>
        private AccountingConfig _Config = null;

        /// <summary>
        /// Selected Costcenter
        /// </summary>
        private CostCenterBase _CostCenter = null;

        /// <summary>
        /// Service for handling user interface
        /// </summary>
        readonly IUIService _UIService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IUIService>();

        #region Constructor

        /// <summary>
        /// Stores the cost center before anything else, because LoadConfig, HandleAdminArea,
        /// GetBackupId and the quarter combo handler all read its ID or BSNR.
        /// </summary>
        public KVDTAccountingView(CostCenterBase selectedCostCenter)
        {
            _CostCenter = selectedCostCenter;

            InitializeComponent();

            // Above 96 DPI the designer layout is replaced by fixed pixel sizes. AutoSize is
            // switched off on the containers first so the widths and heights set below are kept
            // and not recomputed from their children.
            if (ScreenSettings.IsSystemDpiGreater96())
            {
                var width = 850;
                //tabelle
                tableLayoutPanel10.AutoSize = false;
                tableLayoutPanel10.Width = width;
                tableLayoutPanel10.Height = 730;

                // Rows 0 to 2 of the outer table become absolute heights of 145, 120 and 180
                // pixels, holding configuration, storage selection and statistics.
                tableLayoutPanel10.RowStyles[0].SizeType = SizeType.Absolute;
                tableLayoutPanel10.RowStyles[0].Height = 145F;
                tableLayoutPanel10.RowStyles[1].SizeType = SizeType.Absolute;
                tableLayoutPanel10.RowStyles[1].Height = 120F;
                tableLayoutPanel10.RowStyles[2].SizeType = SizeType.Absolute;
                tableLayoutPanel10.RowStyles[2].Height = 180F;
                // Rows 3 and 4 keep their designer SizeType, and only their Height value grows by
                // 10 in that SizeType's unit, so a designer value of 30 becomes 40.
                tableLayoutPanel10.RowStyles[3].Height = tableLayoutPanel10.RowStyles[3].Height + 10F;
                tableLayoutPanel10.RowStyles[4].Height = tableLayoutPanel10.RowStyles[4].Height + 10F;
                

                // The configuration group is held at 140 pixels high by both MaximumSize and
                // Height, so docking or autosizing cannot stretch it.
                _gbConfiguration.MaximumSize = new Size(width, 140);
                _gbConfiguration.Width = width;
                _gbConfiguration.Height = 140;
                panel1.AutoSize = false;
                panel1.Height = 295;
                panel1.Width = 500;
                _ckbValidSchein.Top = _ckbValidSchein.Top + 5;

                tableLayoutPanel3.AutoSize = false;
                tableLayoutPanel3.Width = 827;
                tableLayoutPanel3.Height = 119;

                tableLayoutPanel3.RowStyles[0].SizeType = SizeType.Absolute;
                tableLayoutPanel3.RowStyles[0].Height = 35F;
                tableLayoutPanel3.RowStyles[1].SizeType = SizeType.Absolute;
                tableLayoutPanel3.RowStyles[1].Height = 30F;
                tableLayoutPanel3.RowStyles[2].SizeType = SizeType.Absolute;
                tableLayoutPanel3.RowStyles[2].Height = 35F;

                // This absolute position replaces the +5 shift applied a few lines above, so only
                // the value 25 takes effect.
                _ckbValidSchein.Top = 25;
                _cbAccountingsInQuarter.Width = 155;

                // A MaximumSize of 0 by 0 means no limit in WinForms, which lets the Fill docking
                // below grow the storage control freely.
                _StorrageMediumSelectionControl.MaximumSize = new Size(0, 0);
                _StorrageMediumSelectionControl.Dock = DockStyle.Fill;
                _StorrageMediumSelectionControl.Width = 839;
                _StorrageMediumSelectionControl.Height = 150;

                _gbStatistic.MaximumSize = new Size(width, 200);
                _gbStatistic.Width = width;
                _gbStatistic.Height = 184;
                
                tableLayoutPanel5.Width = 794;
                tableLayoutPanel5.Height = 127;
                tableLayoutPanel1.MaximumSize = new Size(400, 130);
                tableLayoutPanel1.Width = 400;
                tableLayoutPanel1.Height = 121;
                
                tableLayoutPanel2.AutoSize = false;
                tableLayoutPanel2.MaximumSize = new Size(400, 120);
                tableLayoutPanel2.Width = 325;
                tableLayoutPanel2.Height = 93;

                tableLayoutPanel11.Dock = DockStyle.Fill;
                // Widens only the maximum width to 900 and keeps the designer's maximum height.
                tableLayoutPanel11.MaximumSize = new Size(900, tableLayoutPanel11.MaximumSize.Height);
                tableLayoutPanel11.Width = 831;

                tableLayoutPanel6.Dock = DockStyle.Fill;
                // Fixed widths for the first four columns of the admin table: check box, quarter
                // label, quarter combo and action button.
                tableLayoutPanel6.ColumnStyles[0].Width = 239F;
                tableLayoutPanel6.ColumnStyles[1].Width = 147F;
                tableLayoutPanel6.ColumnStyles[2].Width = 333F;
                tableLayoutPanel6.ColumnStyles[3].Width = 108F;
                groupBox1.Dock = DockStyle.Fill;

                _tblpPrint.Dock = DockStyle.Fill;
                tableLayoutPanel9.Width = 392;
                tableLayoutPanel9.Height = 99;

                tableLayoutPanel8.Width = 316;
                tableLayoutPanel8.Height = 73;
                _btnStart.Width = 85;
                _btnRedoAccounting.Width = 85;
                _btnPrint.Width = 85;
                _btnUndoAccounting.Width = 85;
            }

            // Hides the admin group for users without the KVAbrechnung right. HandleAdminArea
            // shows it again only for users who have it, so both calls agree.
            PostInitializeComponent();

            // Order matters here: the quarter list is filled first, HandleAdminArea then forces
            // test-run mode, and LoadConfig ends by passing the no-test-run state to the storage
            // control.
            FillQuarterSelection();

            HandleAdminArea();
            LoadConfig();


            this._cbQuarter.Select();

            // Only the start button depends on the licence function; redo, print and undo are
            // governed by the user right alone.
            _btnStart.Enabled = FeatureProvider.hasFunction(AppClientLicenseFunction.KvdtAccountant);
        }

        private void PostInitializeComponent()
        {
            groupBox1.Visible = World.Instance.CurrentUser.Rights.KVAbrechnung;
        }

        /// <summary>
        /// Fill the Quarter Selection with items
        /// </summary>
        private void FillQuarterSelection()
        {
            // Asks the service which quarters can be accounted and shows at most the current
            // quarter and the seven before it.
            using (IKVDTService kvdt = ServiceManager.GetService<IKVDTService>())
            {
                AccountingQuarterInformation accounterQuarters = kvdt.GetAccountableQuarters();
                // Any non-empty list of not-accountable quarters raises a single
                // FolderNotFoundException message, and filling carries on anyway.
                if (accounterQuarters.NotAccountableQuarterInformation != null &&
                    accounterQuarters.NotAccountableQuarterInformation.Length > 0)
                {
                    MessageDialog.ShowError(SR.FolderNotFoundException);
                }

                // The combo is cleared and the empty item kept, so if no accounted quarters come
                // back the user sees only the empty entry and the start button reports
                // NoQuarterSelected.
                _cbQuarter.DisplayNothing();
                _cbQuarter.ShowEmptyItem = true;

                if (accounterQuarters.AccountedQuarterInformation == null || accounterQuarters.AccountedQuarterInformation.Length == 0)
                {
                    return;
                }

                DateTime date = DateTime.Today;
                int quartalId;
                // Walks back three months per step from today, giving the current quarter and then
                // the seven preceding ones, newest first. With today in May, i = 0 picks the
                // quarter holding May, i = 1 the one holding February, and i = 2 the one holding
                // November of the year before.
                for (int i = 0; i < 8; i++)
                {
                    quartalId = Quarter.ToInt32(new Quarter(date.AddMonths(-3 * i)));
                    foreach (int tmp in accounterQuarters.AccountedQuarterInformation)
                    {
                        // A quarter id is added only if the service listed it. The break stops the
                        // inner scan at the first match, so a duplicate id in the service list
                        // cannot add the same quarter twice.
                        if (tmp == quartalId)
                        {
                            _cbQuarter.DisplayQuarter(quartalId, true);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Load the config for the current eingriff
        /// </summary>
        private void LoadConfig()
        {
            // The container is keyed by cost center ID and a workstation UNC path built from
            // GetPath. OnClosing, _cbPrint_CheckedChanged and the redo button open the same
            // container. Missing keys fall back to an empty string or 0.
            IPropertyContainer pc = AppRuntime.PropertyService.GetPropertyContainer(_CostCenter.ID, UncPathHelper.BuildDbsWorkstationUncPath(GetPath()));

            _StorrageMediumSelectionControl.HardDiscDestination = pc.GetString(GetKey(ConfigKeys.HardDiscDest), string.Empty);
            int count = 0;

            //*************************
            count = pc.GetInt32(GetKey(ConfigKeys.BraceListCopies), 0);
            // A stored count of 0 or less leaves the list unchecked. Checking the box fires
            // _ckbBraces_CheckedChanged, which overwrites the count with _nupCopyCount. The stored
            // count is written only after that, so it survives. Value must lie in the designer
            // range 1 to 9 or NumericUpDown throws.
            if (count > 0)
            {
                _ckbBraces.Checked = true;
                _lbBraces.Visible = true;
                _nupBraces.Value = count;
                _nupBraces.Visible = true;
            }
            // Same pattern as above for the document list: check first, then restore the stored
            // count.
            count = pc.GetInt32(GetKey(ConfigKeys.DocumentListCopies), 0);
            if (count > 0)
            {
                _ckbDocuments.Checked = true;
                _lbDocuments.Visible = true;
                _nupDocuments.Value = count;
                _nupDocuments.Visible = true;
            }
            // Same pattern for the error list.
            count = pc.GetInt32(GetKey(ConfigKeys.ErrorListCopies), 0);
            if (count > 0)
            {
                _ckbErrors.Checked = true;
                _lbErrors.Visible = true;
                _nupErrors.Value = count;
                _nupErrors.Visible = true;
            }
            // Same pattern for the case statistic, saved under the FallStatisticCopies key.
            count = pc.GetInt32(GetKey(ConfigKeys.FallStatisticCopies), 0);
            if (count > 0)
            {
                _cbScheinList.Checked = true;
                _lbScheinList.Visible = true;
                _nupScheinList.Value = count;
                _nupScheinList.Visible = true;
            }
            // Same pattern for the Gnr statistic.
            count = pc.GetInt32(GetKey(ConfigKeys.GnrStatisticCopies), 0);
            if (count > 0)
            {
                _ckbGnrList.Checked = true;
                _lbGnrList.Visible = true;
                _nupGnrList.Value = count;
                _nupGnrList.Visible = true;
            }
            // Same pattern for the sorting list.
            count = pc.GetInt32(GetKey(ConfigKeys.SortingListCopies), 0);
            if (count > 0)
            {
                _ckbSorting.Checked = true;
                _lblSorting.Visible = true;
                _nupSorting.Value = count;
                _nupSorting.Visible = true;
            }
            // Same pattern for the ScheinAbgabe list. Its NumericUpDown has no Leave handler, so a
            // blank entry there is not reset to 1.
            count = pc.GetInt32(GetKey(ConfigKeys.ScheinAbgabeListCopies), 0);
            if (count > 0)
            {
                _ckbScheinAbgabe.Checked = true;
                _lbScheinAbgabe.Visible = true;
                _nupScheinAbgabe.Value = count;
                _nupScheinAbgabe.Visible = true;
            }
            //*************************

            AccountingRunChecked(_rbNoTestRun.Checked);
        }

        /// <summary>
        /// Runs only for users with the KVAbrechnung right. It is called from the constructor,
        /// after each completed accounting and after each undo, so the three backup combos always
        /// show the service's current list.
        /// </summary>
        private void HandleAdminArea()
        {
            if (World.Instance.CurrentUser.Rights.KVAbrechnung)
            {
                groupBox1.Visible = true;
                // Undo starts locked: combo and button disabled and the check box cleared, so an
                // undo always needs a fresh tick, a selection and a password.
                _cbQuartalUndoAccounting.Enabled = false;
                _cbUndoAccoutning.Checked = false;
                _btnUndoAccounting.Enabled = false;
                // Forces test-run mode. CheckedChanged fires only on a real change, so after a
                // real run this switches back and disables hard-disc saving through the radio
                // handlers.
                _rbTestRun.Checked = true;

                _cbQuartaRedoAccounting.Items.Clear();
                _cbQuartalUndoAccounting.Items.Clear();
                _cbQuartalPrint.Items.Clear();
                using (IKVDTService kvdt = ServiceManager.GetService<IKVDTService>())
                {
                    // Each returned string goes into all three combos unchanged and is later
                    // turned into a backup id by GetBackupId. Because the combos are Sorted, they
                    // show the strings in alphabetical order, not in service order.
                    string[] quarts = kvdt.GetAccountedQuartalsInformation(_CostCenter.ID);
                    foreach (string tmp in quarts)
                    {
                        _cbQuartalUndoAccounting.Items.Add(tmp);
                        _cbQuartalPrint.Items.Add(tmp);
                        _cbQuartaRedoAccounting.Items.Add(tmp);
                    }
                    // No entry stays selected, so the redo, print and undo buttons stay disabled
                    // until the user picks one.
                    _cbQuartalPrint.SelectedIndex = -1;
                    _cbQuartalUndoAccounting.SelectedIndex = -1;
                    _cbQuartaRedoAccounting.SelectedIndex = -1;
                }
            }
        }


        #endregion

        #region Properties
        public static string KvdtAccountingViewKey => "KvAccountingViewKey";
        #endregion

        #region Events

        /// <summary>
        /// Enable/disable for hard disc saving
        /// </summary>
        /// <param name="enabled"></param>
        private void AccountingRunChecked(bool enabled)
        {
            // Passes true for a real run and false for a test run to the storage control, which
            // uses it to enable or disable hard-disc saving.
            _StorrageMediumSelectionControl.AccountingRunChecked(enabled);
        }

        /// <summary>
        /// Test- and NoTestRun toggle button for testrun
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _rbTestRun_CheckedChanged(object sender, EventArgs e)
        {
            // The two radio handlers set each other. Because CheckedChanged fires only when the
            // value actually changes, the exchange stops after one round instead of looping. This
            // side always reports a test run.
            _rbNoTestRun.Checked = !_rbTestRun.Checked;
            AccountingRunChecked(false);
        }

        /// <summary>
        /// Test- and NoTestRun toggle button for no testrun
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _rbNoTestRun_CheckedChanged(object sender, EventArgs e)
        {
            // Mirror of the test-run handler. This side always reports a real run, which enables
            // the hard-disc destination.
            _rbTestRun.Checked = !_rbNoTestRun.Checked;
            AccountingRunChecked(true);
        }

        /// <summary>
        /// Change enable-state of labels, if checkbox switch on/off statistic copie printing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _cbScheinList_CheckedChanged(object sender, EventArgs e)
        {
            // Enables the label and counter only while the list is ticked. Ticking copies the
            // default copy count in, so a default of 3 sets this counter to 3. Unticking keeps the
            // number, but SetConfigData ignores it.
            _lbScheinList.Enabled = _cbScheinList.Checked;
            _nupScheinList.Enabled = _cbScheinList.Checked;

            if (_cbScheinList.Checked)
                _nupScheinList.Value = _nupCopyCount.Value;
        }

        /// <summary>
        /// Change enable-state of labels, if checkbox switch on/off statistic copie printing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _ckbGnrList_CheckedChanged(object sender, EventArgs e)
        {
            // Same enable-and-default rule for the Gnr statistic counter.
            _lbGnrList.Enabled = _ckbGnrList.Checked;
            _nupGnrList.Enabled = _ckbGnrList.Checked;

            if (_ckbGnrList.Checked)
                _nupGnrList.Value = _nupCopyCount.Value;
        }

        /// <summary>
        /// Change enable-state of labels, if checkbox switch on/off statistic copie printing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _ckbDocuments_CheckedChanged(object sender, EventArgs e)
        {
            // Same enable-and-default rule for the document list counter.
            _lbDocuments.Enabled = _ckbDocuments.Checked;
            _nupDocuments.Enabled = _ckbDocuments.Checked;

            if (_ckbDocuments.Checked)
                _nupDocuments.Value = _nupCopyCount.Value;
        }

        /// <summary>
        /// Change enable-state of labels, if checkbox switch on/off statistic copie printing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _ckbSorting_CheckedChanged(object sender, EventArgs e)
        {
            // Same enable-and-default rule for the sorting list counter.
            _lblSorting.Enabled = _ckbSorting.Checked;
            _nupSorting.Enabled = _ckbSorting.Checked;

            if (_ckbSorting.Checked)
                _nupSorting.Value = _nupCopyCount.Value;

        }

        /// <summary>
        /// Change enable-state of labels, if checkbox switch on/off statistic copie printing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _ckbErrors_CheckedChanged(object sender, EventArgs e)
        {
            // Same enable-and-default rule for the error list counter.
            _lbErrors.Enabled = _ckbErrors.Checked;
            _nupErrors.Enabled = _ckbErrors.Checked;

            if (_ckbErrors.Checked)
                _nupErrors.Value = _nupCopyCount.Value;
        }

        /// <summary>
        /// Change enable-state of labels, if checkbox switch on/off statistic copie printing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _ckbBraces_CheckedChanged(object sender, EventArgs e)
        {

            // Same enable-and-default rule for the braces list counter.
            _lbBraces.Enabled = _ckbBraces.Checked;
            _nupBraces.Enabled = _ckbBraces.Checked;

            if (_ckbBraces.Checked)
                _nupBraces.Value = _nupCopyCount.Value;

        }

        /// <summary>
        /// Change enable-state of labels, if checkbox switch on/off statistic copie printing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _ckbScheinAbgabe_CheckedChanged(object sender, EventArgs e)
        {
            // Same enable-and-default rule for the ScheinAbgabe counter.
            _lbScheinAbgabe.Enabled = _ckbScheinAbgabe.Checked;
            _nupScheinAbgabe.Enabled = _ckbScheinAbgabe.Checked;
            if (_ckbScheinAbgabe.Checked)
                _nupScheinAbgabe.Value = _nupCopyCount.Value;
        }

        /// <summary>
        /// Check the storagemediumselection
        /// </summary>
        /// <returns></returns>
        private bool CheckOutputPath(bool testRun)
        {
            // A test run writes nothing to disc, so no destination is required.
            if (testRun)
                return true;

            // An empty destination and a missing directory each show their own error and move
            // focus to the storage control's button. The directory is not created here, unlike in
            // CheckAccessAndSpace.
            if (string.IsNullOrEmpty(_StorrageMediumSelectionControl.HardDiscDestination))
            {
                MessageDialog.ShowError(SR.COCDestination);
                _StorrageMediumSelectionControl.SetFocusHardDiscDestinationButton();
                return false;
            }

            DirectoryInfo dir = new DirectoryInfo(_StorrageMediumSelectionControl.HardDiscDestination);
            if (!dir.Exists)
            {
                MessageDialog.ShowError(SR.NoResultFolderFound);
                _StorrageMediumSelectionControl.SetFocusHardDiscDestinationButton();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Starting the accounting
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _btnStart_Click(object sender, EventArgs e)
        {
            // The wait cursor is set before any service call. Every early return below restores
            // Cursors.Default, and the DoAccounting catch does so before rethrowing.
            Cursor = Cursors.WaitCursor;
            PerformLayout();
            Thread.Sleep(100);

            // The confirmation text shown on cancel depends on the run type, and focus moves to
            // the active radio button.
            string cancelMessage = SR.CancelAccounting;
            if (_rbTestRun.Checked)
            {
                _rbTestRun.Focus();
                cancelMessage = SR.CancelAccountingTestRun;
            }
            else if (_rbNoTestRun.Checked)
            {
                _rbNoTestRun.Focus();
            }

            using (IKVDTService service = ServiceManager.GetService<IKVDTService>())
            {
                // Both a missing selection and the empty entry count as no quarter, so
                // SelectedValue is cast to int only when an item exists.
                if (_cbQuarter.SelectedItem == null || (int)_cbQuarter.SelectedValue == QuarterSelection.NoQuarterValue)
                {
                    MessageDialog.ShowError(SR.NoQuarterSelected);
                    _cbQuarter.Focus();
                    Cursor = Cursors.Default;
                    PerformLayout();
                    return;
                }

                // A missing service or a failed path check ends here. CheckOutputPath has already
                // shown its own message.
                if (service == null || !CheckOutputPath(_rbTestRun.Checked))
                {
                    Cursor = Cursors.Default;
                    return;
                }

                string processId = string.Empty;
                // _Config is rebuilt from the controls right before the run, so the run uses
                // exactly what is on screen now.
                SetConfigData();

                IPatientManagementService patientManagamentService = ServiceManager.GetService<IPatientManagementService>();
                // Runs before every accounting start, test or real, with forceUpdate set.
                patientManagamentService.AddCertificateExpiryDateToConnecotrProfilesIfNecessary(forceUpdate: true);
                try
                {
                    // The returned process id is the handle for status polling, cancelling and
                    // fetching the result. On failure the bare throw rethrows the exception with
                    // its original stack.
                    processId = service.DoAccounting(_Config);
                }
                catch
                {
                    Cursor = Cursors.Default;
                    throw;
                }

                // Shared by the cancel handler and the polling delegate through their closures. It
                // becomes true only when the user confirms cancelling.
                bool canceled = false;
                using (AccountingProgressDialog apdlg = new AccountingProgressDialog())
                {

                    apdlg.DisplayText = _Config.TestRun ? SR.TestAccounting : SR.NoTestAccounting;
                    apdlg.UserCanceled += (s, args) =>
                    {
                        // Answering No keeps canceled false and polling goes on.
                        canceled = DialogResult.Yes == MessageDialog.YesNo(this, cancelMessage, MessageBoxDefaultButton.Button1);
                    };

                    // Polls the service once per second. It returns as soon as the status is
                    // Finished and otherwise pushes each status to the dialog. The loop also ends
                    // when canceled turns true.
                    apdlg.Start = () =>
                    {
                        while (!canceled)
                        {
                            AccountingStatus status = service.GetAccountingStatus(processId);
                            if (status == AccountingStatus.Finished)
                                return;
                            apdlg.AccountingStatus = status;
                            try
                            {
                                System.Threading.Thread.Sleep(1000);
                            }
                            catch
                            {
                            }
                        }
                    };
                    // Blocks until the progress dialog closes, which ends either on a finished run
                    // or after a confirmed cancel.
                    apdlg.ShowDialog(this);

                    // On cancel the server run is stopped, no result is fetched and the admin
                    // lists are not refreshed.
                    if (canceled) //CANCEL
                    {
                        service.CancelAccounting(processId);
                        apdlg.Close();
                        Cursor = Cursors.Default;
                        return;
                    }
                }

                // The result is handled first, then the admin lists are reloaded so a new backup
                // from this run can be chosen for redo, print or undo.
                HandleAccountingResult(processId, service, _Config);
                HandleAdminArea();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Sets the config data for the staring accounting
        /// </summary>
        private void SetConfigData()
        {
            // Builds a new config object on each call. Only ticked lists get a copy count
            // assigned. The start button and OnClosing both depend on this.
            _Config = new AccountingConfig();

            // The quarter is set only for a real selection. The empty entry leaves Quartal unset.
            if (_cbQuarter.SelectedItem != null && !((int)_cbQuarter.SelectedValue == QuarterSelection.NoQuarterValue))
            {
                _Config.Quartal = new Quarter((int)_cbQuarter.SelectedValue);
            }
            if (_ckbBraces.Checked)
                _Config.BracesListCopies = (int)_nupBraces.Value;

            if (_ckbDocuments.Checked)
                _Config.DocumentListsCopies = (int)_nupDocuments.Value;

            if (_ckbErrors.Checked)
                _Config.ErrorListCopies = (int)_nupErrors.Value;

            if (_cbScheinList.Checked)
                _Config.FallStatisticCopies = (int)_nupScheinList.Value;

            if (_ckbGnrList.Checked)
                _Config.GnrStatisticCopies = (int)_nupGnrList.Value;

            if (_ckbSorting.Checked)
                _Config.SortingListCopies = (int)_nupSorting.Value;

            if (_ckbScheinAbgabe.Checked)
                _Config.ScheinAbgabeListCopies = (int)_nupScheinAbgabe.Value;

            _Config.HardDiscDestination = _StorrageMediumSelectionControl.HardDiscDestination;

            _Config.OnlyValidSchein = _ckbValidSchein.Checked;

            // This config always describes a fresh run, so the redo, redo-statistic and undo flags
            // are forced off.
            _Config.RedoAccounting = false;
            _Config.RedoStatistic = false;
            _Config.ShowWarnings = _cbWarnings.Checked;
            // The cost center ID is passed as SurgeryId.
            _Config.SurgeryId = _CostCenter.ID;
            _Config.TestRun = _rbTestRun.Checked;

            _Config.UndoAccounting = false;
        }

        /// <summary>
        /// Save the current eingriffs config, if the form will close
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClosing(FormClosingEventArgs e)
        {
            // Settings are saved from the controls' current state whether or not a run took place.
            // SetConfigData always assigns a new object, so the block below always runs.
            SetConfigData();
            if (_Config != null)
            {
                IPropertyContainer pc = AppRuntime.PropertyService.GetPropertyContainer(_CostCenter.ID, UncPathHelper.BuildDbsWorkstationUncPath(GetPath()));

                // An empty destination is not written, so clearing the field never erases the
                // previously stored folder.
                if (!string.IsNullOrEmpty(_Config.HardDiscDestination))
                {
                    pc.SetProperty(GetKey(ConfigKeys.HardDiscDest), _Config.HardDiscDestination);
                }

                // All seven counts are always written. An unticked list stores its unassigned
                // count, and LoadConfig leaves a list unticked when its stored count is 0 or less.
                pc.SetInt32(GetKey(ConfigKeys.BraceListCopies), _Config.BracesListCopies);
                pc.SetInt32(GetKey(ConfigKeys.DocumentListCopies), _Config.DocumentListsCopies);
                pc.SetInt32(GetKey(ConfigKeys.ErrorListCopies), _Config.ErrorListCopies);
                pc.SetInt32(GetKey(ConfigKeys.FallStatisticCopies), _Config.FallStatisticCopies);
                pc.SetInt32(GetKey(ConfigKeys.GnrStatisticCopies), _Config.GnrStatisticCopies);
                pc.SetInt32(GetKey(ConfigKeys.SortingListCopies), _Config.SortingListCopies);
                pc.SetInt32(GetKey(ConfigKeys.ScheinAbgabeListCopies), _Config.ScheinAbgabeListCopies);

                AppRuntime.PropertyService.SaveProperties(pc);
            }
        }

        /// <summary>
        /// Selects the quarter combo again once the control exists, in addition to the Select call
        /// at the end of the constructor.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            _cbQuarter.Select();
        }

        /// <summary>
        /// Handles the event if this view is shown in the ui
        /// </summary>
        /// <param name="e">event arguments</param>
        protected override void OnShowUI(EventArgs e)
        {
            // The Patient.RootData.Cancel command is enabled only while this view is shown, and
            // OnHideUI disables it again.
            _UIService["Patient.RootData.Cancel"].Enabled = true;
            base.OnShowUI(e);

            KVDTAccountingDocument doc = Document as KVDTAccountingDocument;
            if (doc != null)
                doc.ForceUpdateTitle(SR.KVAccounting);

            // Refreshes the quarter label colour each time the view appears, so a missing quarter
            // shows in red.
            SetQuarterLabelColor();
        }

        /// <summary>
        /// Handles the event if this view is hide in the ui
        /// </summary>
        /// <param name="e">event args</param>
        protected override void OnHideUI(EventArgs e)
        {
            base.OnHideUI(e);
            _UIService["Patient.RootData.Cancel"].Enabled = false;
        }
        #endregion

        /// <summary>
        /// The numbers are never stored. GetKey maps each value to the key string actually saved in
        /// the property container.
        /// </summary>
        private enum ConfigKeys
        {
            HardDiscDest = 3,
            BraceListCopies = 5,
            DocumentListCopies = 6,
            ErrorListCopies = 7,
            FallStatisticCopies = 8,
            GnrStatisticCopies = 9,
            SortingListCopies = 10,
            ScheinAbgabeListCopies = 11,
        }
        

        /// <summary>
        /// Gets the config path
        /// </summary>
        private static string GetPath()
        {
            // Fixed configuration path. It is turned into a workstation UNC path before each
            // container lookup.
            return "/System/Accounting/Kvdt/";
        }

        /// <summary>
        /// Get the config key
        /// </summary>
        private static string GetKey(ConfigKeys configKey)
        {
            // These strings are the keys stored in the property container. Changing one, including
            // the lower-case c in BraceListcopies, would stop previously saved values from being
            // read. Unmapped enum values give an empty key.
            switch (configKey)
            {
                case ConfigKeys.BraceListCopies:
                    return "BraceListcopies";
                case ConfigKeys.DocumentListCopies:
                    return "DocumentListCopies";
                case ConfigKeys.ErrorListCopies:
                    return "ErrorListCopies";
                case ConfigKeys.FallStatisticCopies:
                    return "FallStatisticCopies";
                case ConfigKeys.GnrStatisticCopies:
                    return "GnrStatisticCopies";
                case ConfigKeys.HardDiscDest:
                    return "HardDiscDest";
                case ConfigKeys.SortingListCopies:
                    return "SortingListCopies";
                case ConfigKeys.ScheinAbgabeListCopies:
                    return "ScheinAbgabeListCopies";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// The _Config parameter hides the field of the same name, so assigning it inside this
        /// method changes only the local value.
        /// </summary>
        private void HandleAccountingResult(string processId, IKVDTService service, AccountingConfig _Config)
        {
            AccountingResult result = null;
            try
            {
                // If fetching the result fails, the message is shown, logged, and focus returns to
                // the quarter combo. result stays null and nothing else runs.
                result = service.GetResult(processId);
            }
            catch (Exception exc)
            {
                MessageDialog.ShowError(this, exc.Message);
                Dorrezo.Common.Diagnostics.Log.Error(exc.Message, exc);
                _cbQuarter.Focus();
            }

            if (result != null)
            {
                KVDTAccountingDocument doc = Document as KVDTAccountingDocument;
                if (doc != null)
                {
                    // Keeps result and local config in step: a result without a config gets the
                    // one used to start the run, and otherwise the result's own config is used
                    // from here on.
                    if (result.Config == null)
                    {
                        result.Config = _Config;
                    }
                    else
                    {
                        _Config = result.Config;
                    }

                    doc.SetAccountingDocument(result);
                }

                //Quartalsabrechnung ist bereits durchgeführt ...
                if (result.AllreadyAccounted)
                {
                    // An earlier accounting of the same quarter is reported, but processing
                    // continues with the checks below.
                    MessageDialog.Show(this, SR.AllreadyAccounted);
                }

                // Error or Severe severity only shows the error list. Nothing is printed and no
                // files are written.
                if (result.ErrorSeverity == ErrorSeverity.Error || result.ErrorSeverity == ErrorSeverity.Severe)
                {
                    ShowErrors();
                }
                else
                {
                    //Print results directly
                    PrintXpmResultFiles(result);

                    // Only a real run writes the crypto module results and marks Scheine as
                    // accounted. A test run ends with a message.
                    if (!result.Config.TestRun)
                    {
                        //Coc files saving on Externalmedium
                        bool savedToHardDisc = WriteCocToHardDisc(result);

                        //Coc wrieting error, undochanges for inhouse accounting
                        if (!savedToHardDisc)
                        {
                            // If writing fails and the quarter had already been accounted, nothing
                            // is rolled back and the user is told to ask an admin. Otherwise the
                            // new run is undone.
                            if (result.AllreadyAccounted)
                                MessageDialog.ShowError(this, SR.AccountedAskAdmin);
                            else
                            {
                                // The config's Destination string is passed on as the quarter
                                // string from which GetBackupId builds the backup id.
                                ResetAccountingResult(result.Config.Destination);
                            }
                            // Returning here also skips the optional warning display at the end.
                            return;
                        }

                        // update Mark
                        KVDTAccountingService.RaiseScheineAccouted(new ScheineAccountedEventArgs(result.AccountedScheinIds));

                        // After success the quarter is reset to the empty entry. That fires
                        // _cbQuarter_SelectedIndexChanged, which turns the label red and empties
                        // the accountings combo.
                        MessageDialog.Show(this, SR.AccountingCompleted);
                        _cbQuarter.SelectedValue = QuarterSelection.NoQuarterValue;
                        _cbQuarter.Focus();
                    }
                    else
                    {
                        MessageDialog.Show(this, SR.TestAccountingCompleted);
                        _rbTestRun.Focus();
                    }

                    // Wenn die Prüfung OK ist wird eine evtl. eine Warning angezeigt, sonst wird sie unterdrückt
                    if ((result.ErrorSeverity == ErrorSeverity.OK || result.ErrorSeverity == ErrorSeverity.Disabled) && result.Config.ShowWarnings)
                    {
                        // Warnings are shown only when the check passed with OK or Disabled and
                        // the user ticked ShowWarnings.
                        ShowErrors();
                    }
                }
            }
        }

        /// <summary>
        /// Print the results
        /// </summary>
        private void PrintXpmResultFiles(AccountingResult result)
        {
            // When every copy count is 0 the method returns at once, so no message appears and the
            // result files are not deleted.
            if (result.Config.FallStatisticCopies == 0 &&
                result.Config.GnrStatisticCopies == 0 &&
                result.Config.DocumentListsCopies == 0 &&
                result.Config.SortingListCopies == 0 &&
                result.Config.ErrorListCopies == 0 &&
                result.Config.BracesListCopies == 0 &&
                result.Config.ScheinAbgabeListCopies == 0)
                return;

            int printCount = 0;
            // Adds up the print calls actually made. With 2 case statistic copies and 0 for
            // everything else, a run holding a Fallstatistik file and a Listen file gives 2 + 0 =
            // 2.
            foreach (XpmResultFile tmp in result.XpmResultFiles)
            {
                printCount += PrintXpmResultFile(tmp, result.Config);
            }

            // Zero print calls, for example when no print service was found, leads to the
            // ReprintViaAdmin message.
            if (printCount > 0)
            {
                MessageDialog.Show(this, SR.AllDocumentsPrinted);
            }
            else
            {
                MessageDialog.Show(this, SR.ReprintViaAdmin);
            }

            // The result files are deleted after printing whatever the outcome, so a later reprint
            // has to come from a backup.
            foreach (XpmResultFile tmp in result.XpmResultFiles)
                tmp.Delete();
        }

        private bool WriteCocToHardDisc(AccountingResult result)
        {
            // determine total bytes needed for saving files
            long totalBytes = 0;
            // Adds up the byte sizes of all results. Files of 1200 and 800 bytes need 2000 bytes
            // free.
            foreach (byte[] file in result.CryptoModuleResults.Values)
                totalBytes += file.Length;

            // A failed access or space check shows the message and focuses the destination. The
            // writes below still run, and their outcome alone decides the return value.
            if (!CheckAccessAndSpace(result.Config.HardDiscDestination, totalBytes))
            {
                AskBreakOnFewSpace();
            }

            // write now...
            try
            {
                foreach (string filename in result.CryptoModuleResults.Keys)
                {
                    // Each dictionary key is used as a file name inside the destination, and
                    // File.WriteAllBytes overwrites any existing file with that name.
                    string fullFileName = Path.Combine(result.Config.HardDiscDestination, filename);
                    File.WriteAllBytes(fullFileName, result.CryptoModuleResults[filename]);
                }
            }
            catch
            {
                // Any exception gives false. Files written before the failure stay on disc.
                return false;
            }
            return true;
        }

        private void AskBreakOnFewSpace()
        {
            MessageDialog.ShowError(this, SR.CancelAccountingOnFewSpace);
            _StorrageMediumSelectionControl.SetFocusHardDiscDestinationButton();
        }

        private static bool CheckAccessAndSpace(string dir, long bytesNeeded)
        {
            // Creates a missing directory. Refresh is needed so the DirectoryInfo reports the new
            // directory's attributes and not the cached state from before.
            DirectoryInfo info = new DirectoryInfo(dir);
            if (!info.Exists)
            {
                try
                {
                    info.Create();
                    info.Refresh();
                }
                catch
                {
                    return false;
                }
            }

            // A directory carrying the ReadOnly attribute, or one whose attributes cannot be read,
            // counts as not writable.
            try
            {
                // check rw access
                if ((info.Attributes & FileAttributes.ReadOnly) > 0)
                    return false;
            }
            catch
            {
                return false;
            }

            // check number of bytes free:
            DirectoryInfo root = info.Root;

            // Free space is read from the drive whose root matches the directory's root, ignoring
            // case. For D:\Out\Q the root D:\ is matched. A root that no listed drive has, such as
            // a UNC share, gives false.
            foreach (DriveInfo di in DriveInfo.GetDrives())
            {
                if (di.RootDirectory.FullName.Equals(root.FullName, StringComparison.InvariantCultureIgnoreCase))
                {
                    return di.AvailableFreeSpace >= bytesNeeded;
                }
            }

            return false;
        }

        /// <summary>
        /// Show the errors in the acconting document
        /// </summary>
        private void ShowErrors()
        {
            // Shows errors only when the hosting document is a KVDTAccountingDocument. Otherwise
            // nothing happens.
            KVDTAccountingDocument doc = Document as KVDTAccountingDocument;
            if (doc != null)
                doc.ShowErrors();
        }

        /// <summary>
        /// Print a result file to default printer
        /// </summary>
        /// <param name="resultFile">the result</param>
        /// <param name="_Config">the actual config for the accounting for check the copie count</param>
        private static int PrintXpmResultFile(XpmResultFile resultFile, AccountingConfig _Config)
        {
            // Picks the copy count for the file's type from the config. A type not listed in the
            // switch keeps 0 copies and is not printed.
            int printFileCount = 0;
            int copies = 0;
            switch (resultFile.Type)
            {
                case XpmResultFileType.Fallstatistik:
                    copies = _Config.FallStatisticCopies;
                    break;
                case XpmResultFileType.Gnrstatistik:
                    copies = _Config.GnrStatisticCopies;
                    break;
                case XpmResultFileType.Listen:
                    copies = _Config.DocumentListsCopies;
                    break;
                case XpmResultFileType.Sortierung:
                    copies = _Config.SortingListCopies;
                    break;
                case XpmResultFileType.Fehlerliste:
                    copies = _Config.ErrorListCopies;
                    break;
                case XpmResultFileType.Klammerliste:
                    copies = _Config.BracesListCopies;
                    break;
                case XpmResultFileType.Scheinabgabe:
                    copies = _Config.ScheinAbgabeListCopies;
                    break;
            }
            string filepath = resultFile.GetSavedFilePath();
            PrinterSettings _printerSettings = new PrinterSettings();

            PageSettings pg = new PageSettings();

            // Each copy is a separate Print call on the default printer with default page
            // settings. The counter rises only when the PDF service is found, so 3 copies with a
            // service present returns 3.
            for (int i = 0; i < copies; i++)
            {
                IPdfHandlingService pdfHandlingService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IPdfHandlingService>();
                if (pdfHandlingService != null)
                {
                    pdfHandlingService.Print(new FileInfo(filepath).FullName, _printerSettings, pg);
                    printFileCount++;
                }
            }
            return printFileCount;
        }

        /// <summary>
        /// Resetting the accounting 
        /// </summary>
        /// <param name="quartalUndoAccounting">the quartal for resetting</param>
        private void ResetAccountingResult(string quartalUndoAccounting)
        {
            // Fetches the backup result before the undo so its Schein ids can be raised afterwards
            // and their accounted marks updated.
            using (IKVDTService service = ServiceManager.GetService<IKVDTService>())
            {
                string backupId = GetBackupId(quartalUndoAccounting);
                try
                {
                    AccountingResult accountingResult = service.GetResultFromBackup(backupId);
                    service.UndoAccounting(backupId);
                    if (accountingResult != null && accountingResult.AccountedScheinIds != null)
                        KVDTAccountingService.RaiseScheineAccouted(new ScheineAccountedEventArgs(accountingResult.AccountedScheinIds));
                    MessageDialog.Show(this, SR.UndoAccountingCompleted);
                }
                catch (SoapException soExc)
                {
                    // For SOAP faults the inner exception's message is preferred, and the return
                    // skips the list refresh and the document notice. Other exception types are
                    // not caught here.
                    MessageDialog.ShowError(this, soExc.InnerException != null ? soExc.InnerException.Message : soExc.Message);
                    return;
                }

                // Reloads the backup combos so the undone accounting drops out, then tells the
                // document an undo happened.
                this.HandleAdminArea();


                KVDTAccountingDocument doc = Document as KVDTAccountingDocument;
                if (doc != null)
                    doc.NotifyAccountingUndo();
            }
        }

        #region Quarter label color
        private void SetQuarterLabelColor()
        {

            // The label is reset to black first and turns red only when the empty quarter entry is
            // selected. A null SelectedValue leaves it black.
            this.label1.ForeColor = Color.Black;
            if (this._cbQuarter.SelectedValue != null && (int)this._cbQuarter.SelectedValue == QuarterSelection.NoQuarterValue)
            {
                this.label1.ForeColor = Color.Red;
            }
        }
        #endregion

        #region Redo stuff
        private void _cbRedoAccounting_CheckedChanged(object sender, EventArgs e)
        {
            // Unticking clears the selection. The combo is enabled only when it has items, and the
            // button only when the combo is enabled and an entry is chosen.
            if (!_cbRedoAccounting.Checked)
            {
                _cbQuartaRedoAccounting.SelectedItem = null;
            }
            _lblQuarterRedoAccounting.Enabled = _cbRedoAccounting.Checked;
            _cbQuartaRedoAccounting.Enabled = _cbRedoAccounting.Checked && _cbQuartaRedoAccounting.Items != null && _cbQuartaRedoAccounting.Items.Count > 0;
            _btnRedoAccounting.Enabled = _cbQuartaRedoAccounting.Enabled && _cbQuartaRedoAccounting.SelectedItem != null;

        }

        private void _cbPrint_CheckedChanged(object sender, EventArgs e)
        {
            // Unticking clears the chosen backup, and the whole print-options table follows the
            // tick.
            if (!_cbPrint.Checked)
            {
                _cbQuartalPrint.SelectedItem = null;
            }
            _lblQuarterPrint.Enabled = _cbPrint.Checked;
            _cbQuartalPrint.Enabled = _cbPrint.Checked && _cbQuartalPrint.Items != null && _cbQuartalPrint.Items.Count > 0;
            _tblpPrint.Enabled = _cbPrint.Checked;

            // Every tick or untick reloads the saved copy counts into the print section. Ticking a
            // box here fires its handler, which enables the label and counter. Counts of 0 or less
            // leave a box as it was, so nothing gets unticked here.
            IPropertyContainer pc = AppRuntime.PropertyService.GetPropertyContainer(_CostCenter.ID, UncPathHelper.BuildDbsWorkstationUncPath(GetPath()));
            int count = 0;
            count = pc.GetInt32(GetKey(ConfigKeys.BraceListCopies), 0);
            if (count > 0)
            {
                _cbPrintBraces.Checked = true;
                _lblPrintBraces.Visible = true;
                _nupPrintBraces.Value = count;
                _nupPrintBraces.Visible = true;
            }
            count = pc.GetInt32(GetKey(ConfigKeys.DocumentListCopies), 0);
            if (count > 0)
            {
                _cbPrintDocs.Checked = true;
                _lblPrintDocs.Visible = true;
                _nupPrintDocs.Value = count;
                _nupPrintDocs.Visible = true;
            }
            count = pc.GetInt32(GetKey(ConfigKeys.ErrorListCopies), 0);
            if (count > 0)
            {
                _cbPrintErrors.Checked = true;
                _lblPrintErrors.Visible = true;
                _nupPrintErrors.Value = count;
                _nupPrintErrors.Visible = true;
            }
            count = pc.GetInt32(GetKey(ConfigKeys.FallStatisticCopies), 0);
            if (count > 0)
            {
                _cbPrintFall.Checked = true;
                _lblPrintFall.Visible = true;
                _nupPrintFall.Value = count;
                _nupPrintFall.Visible = true;
            }
            count = pc.GetInt32(GetKey(ConfigKeys.GnrStatisticCopies), 0);
            if (count > 0)
            {
                _cbPrintGnr.Checked = true;
                _lblPrintGnr.Visible = true;
                _nupPrintGnr.Value = count;
                _nupPrintGnr.Visible = true;
            }
            count = pc.GetInt32(GetKey(ConfigKeys.SortingListCopies), 0);
            if (count > 0)
            {
                _cbPrintSort.Checked = true;
                _lblPrintSort.Visible = true;
                _nupPrintSort.Value = count;
                _nupPrintSort.Visible = true;
            }
            count = pc.GetInt32(GetKey(ConfigKeys.ScheinAbgabeListCopies), 0);
            if (count > 0)
            {
                _cbPrintScheinAbgabe.Checked = true;
                _lblPrintScheinAbgabe.Visible = true;
                _nupPrintScheinAbgabe.Value = count;
                _nupPrintScheinAbgabe.Visible = true;
            }
            // Runs last so the button state reflects both the restored boxes and the current
            // _cbPrint state.
            enableBtnPrint();
        }

        /// <summary>
        /// Same rules as redo: unticking clears the choice, and the button needs an enabled combo
        /// with a selection.
        /// </summary>
        private void _cbUndoAccoutning_CheckedChanged(object sender, EventArgs e)
        {
            if (!_cbUndoAccoutning.Checked)
            {
                _cbQuartalUndoAccounting.SelectedItem = null;
            }
            _lblQuartalUndoAccounting.Enabled = _cbUndoAccoutning.Checked;
            _cbQuartalUndoAccounting.Enabled = _cbUndoAccoutning.Checked && _cbQuartalUndoAccounting.Items != null && _cbQuartalUndoAccounting.Items.Count > 0;
            _btnUndoAccounting.Enabled = _cbQuartalUndoAccounting.Enabled && _cbQuartalUndoAccounting.SelectedItem != null;

        }

        /// <summary>
        /// Each print-list handler enables its own label and counter and then rechecks whether
        /// printing is possible.
        /// </summary>
        private void _cbPrintFall_CheckedChanged(object sender, EventArgs e)
        {
            _lblPrintFall.Enabled = _cbPrintFall.Checked;
            _nupPrintFall.Enabled = _cbPrintFall.Checked;
            enableBtnPrint();

        }

        private void _cbPrintGnr_CheckedChanged(object sender, EventArgs e)
        {

            _lblPrintGnr.Enabled = _cbPrintGnr.Checked;
            _nupPrintGnr.Enabled = _cbPrintGnr.Checked;
            enableBtnPrint();

        }

        private void _cbPrintDocs_CheckedChanged(object sender, EventArgs e)
        {
            _lblPrintDocs.Enabled = _cbPrintDocs.Checked;
            _nupPrintDocs.Enabled = _cbPrintDocs.Checked;
            enableBtnPrint();

        }

        private void _cbPrintSort_CheckedChanged(object sender, EventArgs e)
        {
            _lblPrintSort.Enabled = _cbPrintSort.Checked;
            _nupPrintSort.Enabled = _cbPrintSort.Checked;
            enableBtnPrint();

        }

        private void _cbPrintErrors_CheckedChanged(object sender, EventArgs e)
        {
            _lblPrintErrors.Enabled = _cbPrintErrors.Checked;
            _nupPrintErrors.Enabled = _cbPrintErrors.Checked;
            enableBtnPrint();

        }

        private void _cbPrintBraces_CheckedChanged(object sender, EventArgs e)
        {
            _lblPrintBraces.Enabled = _cbPrintBraces.Checked;
            _nupPrintBraces.Enabled = _cbPrintBraces.Checked;
            enableBtnPrint();

        }

        private void enableBtnPrint()
        {
            // Only these six boxes count. Ticking _cbPrintScheinAbgabe alone leaves the button as
            // it was, since that box has no CheckedChanged handler wired.
            bool enabled = _cbPrintBraces.Checked ||
                            _cbPrintErrors.Checked ||
                            _cbPrintSort.Checked ||
                            _cbPrintDocs.Checked ||
                            _cbPrintGnr.Checked ||
                            _cbPrintFall.Checked;
            // All three conditions must hold: at least one list ticked, the print section ticked,
            // and a backup chosen.
            _btnPrint.Enabled = enabled && _cbPrint.Checked && _cbQuartalPrint.SelectedItem != null;
        }

        private void _btnRedoAccounting_Click(object sender, EventArgs e)
        {
            bool errors = false;
            StringBuilder messageBuilder = new StringBuilder();

            // Validation collects messages in a builder. Here only a missing backup selection can
            // fail.
            if (_cbQuartaRedoAccounting.SelectedIndex < 0)
            {
                errors = true;
                messageBuilder.Append(SR.NoAccountingSelected);
            }

            if (errors)
            {
                MessageDialog.ShowError(messageBuilder.ToString());
            }
            else
            {
                using (IKVDTService service = ServiceManager.GetService<IKVDTService>())
                {
                    string backupId = GetBackupId((string)_cbQuartaRedoAccounting.SelectedItem);

                    try
                    {
                        // A null backup result shows NoBackupResultsFound. SOAP faults are
                        // reported with the inner message preferred.
                        AccountingResult accountingResult = service.GetResultFromBackup(backupId);
                        if (accountingResult != null)
                        {
                            using (HardDiscSelectionDialog frm = new HardDiscSelectionDialog())
                            {
                                IPropertyContainer pc = AppRuntime.PropertyService.GetPropertyContainer(_CostCenter.ID, UncPathHelper.BuildDbsWorkstationUncPath(GetPath()));

                                // The dialog starts with the stored destination. The folder picked
                                // here is used only for this write and is not saved.
                                frm.HardDiscDestination = pc.GetString(GetKey(ConfigKeys.HardDiscDest), string.Empty);
                                if (frm.ShowDialog(this) == DialogResult.OK)
                                {
                                    // A backup without a config gets an empty one, so
                                    // WriteCocToHardDisc can read the destination from it.
                                    if (accountingResult.Config == null)
                                        accountingResult.Config = new AccountingConfig();

                                    accountingResult.Config.HardDiscDestination = frm.HardDiscDestination;

                                    if (!WriteCocToHardDisc(accountingResult))
                                    {
                                        MessageDialog.ShowError(this, SR.COCDestination);
                                        return;
                                    }
                                    MessageDialog.Show(this, SR.DuplicateSuccessfulSaved);

                                    // Unticking fires the redo handler, which clears and disables
                                    // the combo and button. The quarter then resets to the empty
                                    // entry.
                                    _cbRedoAccounting.Checked = false;
                                    _cbQuarter.SelectedValue = QuarterSelection.NoQuarterValue;
                                    _cbQuarter.Select();
                                }
                                else
                                    return;
                            }
                        }
                        else
                        {
                            MessageDialog.ShowError(this, SR.NoBackupResultsFound);
                        }
                    }
                    catch (SoapException soExc)
                    {
                        MessageDialog.ShowError(this, soExc.InnerException != null ? soExc.InnerException.Message : soExc.Message);
                    }

                }
            }
        }

        private void _btnUndoAccounting_Click(object sender, EventArgs e)
        {
            bool errors = false;
            StringBuilder messageBuilder = new StringBuilder();

            if (_cbQuartalUndoAccounting.SelectedIndex < 0)
            {
                errors = true;
                messageBuilder.Append(SR.NoAccountingSelected);
            }

            if (errors)
            {
                MessageDialog.ShowError(messageBuilder.ToString());
            }
            else
            {
                using (UndoAccountingPasswordDialog frmUndoAccountingPassword = new UndoAccountingPasswordDialog())
                {
                    // The password dialog allows 3 failed attempts. The undo goes ahead only if
                    // the dialog was not cancelled and reported the password as checked.
                    frmUndoAccountingPassword.MaxFailCount = 3;
                    if (frmUndoAccountingPassword.ShowDialog(this) == DialogResult.Cancel || !frmUndoAccountingPassword.PwdChecked)
                    {
                        return;
                    }
                }
                // The selected display string is passed on, and ResetAccountingResult turns it
                // into a backup id.
                ResetAccountingResult((string)_cbQuartalUndoAccounting.SelectedItem);
            }
        }

        private void _btnPrint_Click(object sender, EventArgs e)
        {
            bool errors = false;
            StringBuilder messageBuilder = new StringBuilder();

            // Both checks can fail together. Their messages are then joined by a line break,
            // showing NoAccountingSelected and NoDocumentSelected on separate lines.
            if (_cbQuartalPrint.SelectedIndex < 0)
            {
                errors = true;
                messageBuilder.Append(SR.NoAccountingSelected);
            }
            

            if (!_cbPrintBraces.Checked &&
                !_cbPrintErrors.Checked &&
                !_cbPrintDocs.Checked &&
                !_cbPrintFall.Checked &&
                !_cbPrintGnr.Checked &&
                !_cbPrintSort.Checked)
            {
                if (errors)
                    messageBuilder.Append(Environment.NewLine);
                errors = true;
                messageBuilder.Append(SR.NoDocumentSelected);
            }

            if (errors)
            {
                MessageDialog.ShowError(messageBuilder.ToString());
            }
            else
            {
                using (IKVDTService service = ServiceManager.GetService<IKVDTService>())
                {
                    string id = GetBackupId((string)_cbQuartalPrint.SelectedItem);
                    try
                    {
                        AccountingResult accresult = service.GetResultFromBackup(id);
                        if (accresult != null)
                        {
                            // A fresh config replaces the backup's own config, so only the lists
                            // ticked here are printed, with the counts shown. PrintXpmResultFiles
                            // then deletes the result files it was given.
                            AccountingConfig config = new AccountingConfig();
                            if (_cbPrintBraces.Checked)
                            {
                                config.BracesListCopies = (int)_nupPrintBraces.Value;
                            }
                            if (_cbPrintDocs.Checked)
                            {
                                config.DocumentListsCopies = (int)_nupPrintDocs.Value;
                            }
                            if (_cbPrintErrors.Checked)
                            {
                                config.ErrorListCopies = (int)_nupPrintErrors.Value;
                            }
                            if (_cbPrintFall.Checked)
                            {
                                config.FallStatisticCopies = (int)_nupPrintFall.Value;
                            }
                            if (_cbPrintGnr.Checked)
                            {
                                config.GnrStatisticCopies = (int)_nupPrintGnr.Value;
                            }
                            if (_cbPrintSort.Checked)
                            {
                                config.SortingListCopies = (int)_nupPrintSort.Value;
                            }
                            if (_cbPrintScheinAbgabe.Checked)
                            {
                                config.ScheinAbgabeListCopies = (int)_nupPrintScheinAbgabe.Value;
                            }
                            accresult.Config = config;
                            PrintXpmResultFiles(accresult);
                        }
                        else
                        {
                            MessageDialog.ShowError(this, SR.NoBackupResultsFound);
                        }
                    }
                    catch (SoapException soExc)
                    {
                        MessageDialog.ShowError(this, soExc.InnerException != null ? soExc.InnerException.Message : soExc.Message);
                    }
                }
            }
        }

        private void _cbQuartaRedoAccounting_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The redo button is enabled exactly when an entry is selected.
            _btnRedoAccounting.Enabled = false;
            if (_cbQuartaRedoAccounting.Items != null && _cbQuartaRedoAccounting.SelectedItem != null)
                _btnRedoAccounting.Enabled = true;

        }

        private void _cbQuartalPrint_SelectedIndexChanged(object sender, EventArgs e)
        {
            enableBtnPrint();
        }

        private void _cbQuartalUndoAccounting_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The undo button is enabled exactly when an entry is selected. The password check
            // happens only on click.
            _btnUndoAccounting.Enabled = false;
            if (_cbQuartalUndoAccounting.Items != null && _cbQuartalUndoAccounting.SelectedItem != null)
                _btnUndoAccounting.Enabled = true;

        }
        #endregion

        #region Quarter select
        private void _cbQuarter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Recolours the label and reloads the accountings stored for the newly chosen quarter.
            this.SetQuarterLabelColor();
            this.FillAccountedFilesInQuarterCombo();
        }
        #endregion

        #region _NumUpDown_Leave
        private void _NumUpDown_Leave(object sender, EventArgs e)
        {
            // A counter left blank is reset to its minimum of 1, so SetConfigData never reads an
            // empty field.
            if (sender is NumericUpDown)
                if (((NumericUpDown)sender).Text == null || ((NumericUpDown)sender).Text == string.Empty)
                {
                    ((NumericUpDown)sender).Value = 1;
                    ((NumericUpDown)sender).Text = "1";
                }
        }
        #endregion


        #region Accounted Quarters in Combo
        private void FillAccountedFilesInQuarterCombo()
        {
            // Clears the list and the folder link and shows placeholder text. The list is refilled
            // only for a real quarter.
            this._cbAccountingsInQuarter.Items.Clear();
            this._cbAccountingsInQuarter.Text = "Keine Abr. vorhanden";
            this.llblopenAccountingFolder.Links.Clear();
            if (this._cbQuarter.SelectedItem != null)
            {
                int quarter = (int)this._cbQuarter.SelectedValue;

                if (quarter != QuarterSelection.NoQuarterValue)
                {
                    using (IKVDTService accSrv = ServiceManager.GetService<IKVDTService>())
                    {
                        string[] quartals = accSrv.GetAccountedQuartalsInformation4Quarter(_CostCenter.ID, quarter);

                        foreach (string tmp in quartals)
                        {
                            this._cbAccountingsInQuarter.Items.Add(tmp);
                        }
                    }
                }
            }
            // Selecting the first entry fires _cbAccountingsInQuarter_SelectedIndexChanged, which
            // builds the folder link. Combo and link are enabled only when entries exist.
            if (this._cbAccountingsInQuarter.Items.Count > 0)
                this._cbAccountingsInQuarter.SelectedIndex = 0;
            else
                this._cbAccountingsInQuarter.SelectedIndex = -1;
            this._cbAccountingsInQuarter.Enabled = this._cbAccountingsInQuarter.Items.Count > 0;
            this.llblopenAccountingFolder.Enabled = this._cbAccountingsInQuarter.Items.Count > 0;
        }
        #endregion

        #region open folder link clicked
        private void llblopenAccountingFolder_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (this.llblopenAccountingFolder.Links.Count >= 1)
                try
                {
                    Process.Start(@"file:///" + this.llblopenAccountingFolder.Links[0].LinkData.ToString());

            }
                catch (Exception exc)
                {
                    MessageDialog.ShowError(exc.Message);
                }
            else
            {
                MessageDialog.ShowError(SR.NoBackupResultsFound);
            }
        }
        #endregion

        #region _cbAccountingsInQuarter_SelectedIndexChanged
        private void _cbAccountingsInQuarter_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.fillLinkLocation();
        }
        private void fillLinkLocation()
        {
            // Rebuilds the link for the selected accounting. The service locates the result folder
            // from the backup id, and the XKM subfolder is appended to it.
            this.llblopenAccountingFolder.Links.Clear();
            string firstLevelFolderName = @"XKM";
            if (this._cbAccountingsInQuarter.Items.Count > 0)
                if (this._cbAccountingsInQuarter.SelectedItem != null)
                {
                    using (IKVDTService accSrv = ServiceManager.GetService<IKVDTService>())
                    {
                        string id = this.GetBackupId((string)this._cbAccountingsInQuarter.SelectedItem);
                        try
                        {
                            string xpmFolderPath = accSrv.FindKVDTResultFolderFromBackupId(id);
                            if (!string.IsNullOrEmpty(xpmFolderPath))
                            {
                                string pathString = Path.Combine(xpmFolderPath, firstLevelFolderName);
                                // The link spans the whole label text, from 0 to its length, and
                                // carries the full folder path as its data.
                                this.llblopenAccountingFolder.Links.Add(0, this.llblopenAccountingFolder.Text.Length, pathString);
                            }
                        }
                        catch (SoapException soExc)
                        {
                            MessageDialog.ShowError(this, soExc.InnerException != null ? soExc.InnerException.Message : soExc.Message);
                        }

                    }


                    // The label is enabled only if a link was added. An empty folder path from the
                    // service therefore leaves it disabled.
                    this.llblopenAccountingFolder.Enabled = this.llblopenAccountingFolder.Links.Count >= 1;
                }
                else
                {
                    MessageDialog.ShowError(SR.NoAccountingSelected);
                }
        }

        /// <summary>
        /// Gets the backupId for the backupservice
        /// </summary>
        /// <param name="backupQuarterString">quarter string from combobox</param>
        /// <returns></returns>
        private string GetBackupId(string backupQuarterString)
        {
            // An annex cost center uses the BSNR of the cost center found by the annex's ID, and
            // any other cost center uses its own. The id joins BSNR and combo string with a bar,
            // so BSNR A1 and entry Q-entry give A1|Q-entry.
            string bsnr = _CostCenter is CostCenterAnnex ? CostCenter.FindByID(((CostCenterAnnex)_CostCenter).ID).BSNR : _CostCenter.BSNR;
            return bsnr + "|" + backupQuarterString;
        }

        #endregion
    }
}
