/*
 * Gathers warnings from several sources into one table and shows them in a grid, with a "do not
 * show again" tick box per row. Choices are saved on close. CheckForPossibleProblems must run
 * first: it fetches the service, builds the five-column table (text, tick, type, key, color) and
 * runs the checks in a fixed order, each appending rows. It shows the dialog only when rows exist.
 * OnCloseButtonClick uses each ticked row's type and key to write a user or workstation setting,
 * which the checks read back to skip suppressed warnings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Beo.HausarztPlus.Classes;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Client.Information;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Services.PropertyService.Common;

namespace Dorrezo.Evlerio.Module.UserManagement.Dialogs
{
    public partial class ShowProblemDialog : Dorrezo.Evlerio.Client.Dialogs.DialogBase
    {
        /// <summary>
        /// Null until CheckForPossibleProblems fetches it. The checks that use it do nothing while
        /// it is null.
        /// </summary>
        private IHausarztPlusService _hpService = null;
        /// <summary>
        /// Stored in each row's Int32 Type column and cast back on close. WELDELORVersion tags both
        /// the test-version row and the expiry row, and the close handler saves nothing for it.
        /// </summary>
        private enum MessageType
        {
            WELDELORVersion,
            UnsentArribaData,
            UnsentParticipationFormular,
            SystemMessage,
            PTVSpecialCases
        }

        /// <summary>
        /// The icon is set so the ShowIcon and ShowInTaskbar flags set in the designer display the
        /// application icon.
        /// </summary>
        public ShowProblemDialog()
        {
            this.Icon = Dorrezo.Evlerio.Client.AppRuntime.ApplicationIcon;
            InitializeComponent();

            this.CancelButtonVisible = false;
        }

        /// <summary>
        /// Persists a "do not show again" choice for every ticked row; unticked rows and
        /// WELDELORVersion rows leave settings untouched.
        /// </summary>
        protected override void OnCloseButtonClick(CancelEventArgs e)
        {
            ModulPreferences modPref = new ModulPreferences();

            foreach (DataGridViewRow r in this.dgvKonflikt.Rows)
            {
                // Tick cells start as DBNull because no check fills column 1, so the DBNull test
                // must come before the bool cast. Only rows the user ticked reach the switch.
                if (!r.Cells[1].Value.Equals(System.DBNull.Value) && (bool)r.Cells[1].Value)
                {
                    // Column 2 is typed Int32, so the enum written by the checks comes back as a
                    // boxed int, which unboxes straight to MessageType.
                    MessageType typeOfProblem = (MessageType)r.Cells[2].Value;
                    switch (typeOfProblem)
                    {
                        case MessageType.WELDELORVersion:
                            //Nichts ausblendbar
                            break;
                        case MessageType.UnsentArribaData:
                            _hpService.SetShowArribaSendDataOptionForUser(Dorrezo.Evlerio.Security.World.Instance.CurrentUser,
                                                                          false);
                            break;
                        case MessageType.UnsentParticipationFormular:
                            // Writing 0 triggers the early return in
                            // CheckIfHaveNotSendParticipationContracts, which reads the same key
                            // with a default of 1.
                            modPref.SetIntPropertyForPpContractByUser(Dorrezo.Evlerio.Security.World.Instance.CurrentUser,
                                                                      "NotSendWarning", 0);
                            break;
                        case MessageType.PTVSpecialCases:
                            // Likewise, 0 makes CheckIfHaveSpecialCasesPTV return early on later
                            // runs for this user.
                            modPref.SetIntPropertyForPTVSpecialCasesByUser(
                                Dorrezo.Evlerio.Security.World.Instance.CurrentUser, "SpecialCasesWarning", 0);
                            break;
                        case MessageType.SystemMessage:
                            // System messages are suppressed per workstation, not per user. The
                            // message key from column 3 is set true in this machine's container,
                            // which CheckForSystemMessages reads before adding a row.
                            IPropertyContainer pc = AppRuntime.PropertyService.GetPropertyContainer(0,
                                                                                                    UncPathHelper.
                                                                                                        BuildDbsUncPath(
                                                                                                            "/System/Messages/ComputerName/" +
                                                                                                            AppRuntime.
                                                                                                                GetWorkStationName
                                                                                                                ()),
                                                                                                    false);
                            pc.SetBoolean((string)r.Cells[3].Value, true);
                            // The container is fetched and saved once for each ticked system
                            // message.
                            AppRuntime.PropertyService.SaveProperties(pc);
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        public DialogResult CheckForPossibleProblems(bool showInfo)
        {
            // Must be assigned before callChecks, since the first three checks do nothing while it
            // is null. OnCloseButtonClick also calls it for UnsentArribaData rows.
            _hpService = ServiceManager.GetService<IHausarztPlusService>();

            // Column order is fixed: the grid setup, the checks and OnCloseButtonClick use indices
            // 0 to 4 by position, while CellFormatting finds "Color" by name. A check leaves
            // columns it does not need as DBNull.
            DataTable dt = new DataTable();
            dt.Columns.Add("Konflikte");
            DataColumn col = new DataColumn("mnma");
            col.DataType = System.Type.GetType("System.Boolean");
            dt.Columns.Add(col);
            col = new DataColumn("Type");
            col.DataType = System.Type.GetType("System.Int32");
            dt.Columns.Add(col);
            dt.Columns.Add("Key");
            col = new DataColumn("Color");
            col.DataType = System.Type.GetType("System.Int32");
            dt.Columns.Add(col);


            callChecks(dt);

            // Only the text column and the 30-pixel tick column are visible. Type, key and color
            // stay hidden data that travel with each bound row.
            dgvKonflikt.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            dgvKonflikt.DataSource = dt;
            dgvKonflikt.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgvKonflikt.Columns[0].ReadOnly = true;
            dgvKonflikt.Columns[1].Width = 30;
            dgvKonflikt.Columns[2].Visible = false;
            dgvKonflikt.Columns[3].Visible = false;
            dgvKonflikt.Columns[4].Visible = false;

            if (dgvKonflikt.Rows.Count > 0)
            {
                int Gesamthoehe = 0;
                int panelHohe = this.panelBody.Height;

                for (int cnt = 0; cnt < dgvKonflikt.Rows.Count; cnt++)
                {
                    Gesamthoehe += (dgvKonflikt.Rows[cnt].Height + 16) - cnt;
                }
            }

            this.Text = AppRuntime.ContentManager.ApplicationTitle + " " + this.Text;
            // With rows, the modal result is returned. With none, the optional info message
            // appears, the dialog is closed and disposed so the instance cannot be shown again,
            // and the caller gets Cancel.
            if (dgvKonflikt.Rows.Count > 0)
            {
                return this.ShowDialog();
            }
            else
            {
                if (showInfo)
                {
                    MessageDialog.ShowInformation("Es konnten keine Warnungen bzw. Hinweise ermittelt werden.");
                }
                this.Close();
                this.Dispose();
                return System.Windows.Forms.DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Call order decides row order in the grid: version notices first, system messages last.
        /// </summary>
        private void callChecks(DataTable dt)
        {
            CheckIfWELDELORTestVersion(dt);
            CheckIfWELDELORVersionHasExpired(dt);
            CheckIfHaveNotSendParticipationContracts(dt);
            CheckIfHaveSpecialCasesPTV(dt);
            CheckForSystemMessages(dt);
        }

        /// <summary>
        /// Runs the service call through the current SynchronizationContext, which must exist; Send
        /// blocks until the call returns. A failure is shown as an error over the main window and
        /// the check continues. The finally block adds a row only if information arrived.
        /// </summary>
        private void CheckIfWELDELORTestVersion(DataTable dt)
        {
            if (_hpService != null)
            {
                HpmInformation HpmInfo = null;
                try
                {
                    SynchronizationContext.Current.Send(delegate
                    {
                        HpmInfo = _hpService.GetHpmInformation();
                    }, null);
                }
                catch (Exception e)
                {
                    MessageDialog.ShowError(AppRuntime.MainWindow, e.Message);
                }
                finally
                {
                    // A test version also paints the main window red and, when the UI service
                    // exists, adds a persistent status warning. This happens on every call that
                    // finds a test version.
                    if (HpmInfo != null && HpmInfo.IsTestVersion)
                    {
                        AppRuntime.MainWindow.BackColor = System.Drawing.Color.Red;
                        //Infomedlung
                        IUIService uiService = ServiceManager.GetService<IUIService>();
                        if (uiService != null)
                        {
                            StatusInformation info = new StatusInformation();
                            info.InformationState = StatusInformationState.Persistent;
                            info.InformationType = StatusInformationType.GeneralWarning;
                            info.ShortText = "HPM Testversion";
                            info.Text = SR.Message_HPMIsTestVersion;
                            info.ToolTipText = SR.Message_HPMIsTestVersion;
                            uiService.AddStatusInformation(info);
                        }

                        DataRow r = dt.NewRow();
                        r[0] = SR.Message_HPMIsTestVersion;
                        r[2] = MessageType.WELDELORVersion;
                        dt.Rows.Add(r);
                    }
                }
            }
        }

        private void CheckIfWELDELORVersionHasExpired(DataTable dt)
        {
            if (_hpService != null)
            {
                string endDate = null;
                try
                {
                    SynchronizationContext.Current.Send(delegate
                    {
                        endDate = _hpService.CheckIfWELDELORVersionHasExpired();
                    }, null);
                }
                catch (Exception e)
                {
                    MessageDialog.ShowError(AppRuntime.MainWindow, e.Message);
                }
                finally
                {
                    // Any non-empty string from the service is used as the end date in the message
                    // and yields a row. Null or empty adds nothing.
                    if (!string.IsNullOrEmpty(endDate))
                    {
                        DataRow r = dt.NewRow();
                        r[0] = String.Format(SR.Message_EvlerioCoreVersionExpired, endDate);
                        r[2] = MessageType.WELDELORVersion;
                        dt.Rows.Add(r);
                    }
                }
            }
        }

        private void CheckIfHaveNotSendParticipationContracts(DataTable dt)
        {
            if (_hpService != null)
            {
                ModulPreferences modPref = new ModulPreferences();
                // Returns before contacting the service if the user ticked this warning earlier.
                // An unset preference defaults to 1, so the check runs.
                if (modPref.GetIntPropertyForPpContractByUser(Dorrezo.Evlerio.Security.World.Instance.CurrentUser,
                                                              "NotSendWarning", 1) == 0)
                {
                    return;
                }

                List<string> contracts = null;
                string strRet = string.Empty;
                string strError = string.Empty;
                try
                {
                    SynchronizationContext.Current.Send(delegate
                    {
                        contracts = _hpService.GetNotSendPatientParticipationContracts();
                    }, null);
                }
                catch (Exception e)
                {
                    // Only an exception whose message contains "Timeout" becomes a timeout warning
                    // row. Any other exception is rethrown after the finally block runs, and that
                    // block then adds nothing because contracts is null and strError is empty.
                    if (e.Message.Contains("Timeout"))
                    {
                        strError = SR.WarningTextForTimeout;
                    }
                    else
                    {
                        throw e;
                    }
                }
                finally
                {
                    if (contracts != null && contracts.Count > 0)
                    {
                        foreach (string c in contracts)
                        {
                            // For example, contracts ["A", "B"] give " - A\n\r - B\n\r", which is
                            // then inserted into the warning format.
                            strRet += " - " + c + "\n\r";
                        }
                        strRet = String.Format(SR.WarningTextForNotSendedParticipationFormular, strRet);
                        DataRow r = dt.NewRow();
                        r[0] = strRet;
                        r[2] = MessageType.UnsentParticipationFormular;
                        dt.Rows.Add(r);
                    }
                    else if (strError.Length > 0)
                    {
                        DataRow r = dt.NewRow();
                        r[0] = strError;
                        r[2] = MessageType.UnsentParticipationFormular;
                        dt.Rows.Add(r);
                    }
                }
            }
        }

        private void CheckIfHaveSpecialCasesPTV(DataTable dt)
        {
            // Uses a different service interface from a different ServiceManager, disposed when
            // the check ends, including on the early return below.
            using (Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus.IHausarztPlusService service =
                Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus.IHausarztPlusService>())
            {
                ModulPreferences modPref = new ModulPreferences();
                if (modPref.GetIntPropertyForPTVSpecialCasesByUser(Dorrezo.Evlerio.Security.World.Instance.CurrentUser,
                                                                   "SpecialCasesWarning", 1) == 0)
                {
                    return;
                }

                PatientParticipantRequest request = new PatientParticipantRequest();
                request.CareProviderId = -1;
                request.CostCenterId = -1;
                request.SpecialCases = true;


                List<PatientParticipantResponse> PTVHistory = null;
                string strRet = string.Empty;
                string strError = string.Empty;
                try
                {
                    SynchronizationContext.Current.Send(delegate
                    {
                        PTVHistory = service.PTVHistoryGetList(request);
                    }, null);
                }
                catch (Exception e)
                {
                    if (e.Message.Contains("Timeout"))
                    {
                        strError = SR.WarningTextForTimeout;
                    }
                    else
                    {
                        // Same timeout handling as the participation-contract check: other
                        // exceptions propagate, and the finally block adds no row for them.
                        throw e;
                    }
                }
                finally
                {
                    if (PTVHistory != null && PTVHistory.Count > 0)
                    {
                        foreach (PatientParticipantResponse p in PTVHistory)
                        {
                            // Each entry becomes "VPID: <VPID> - <Contract> (<Quarter>/<Year>)" on
                            // its own line, below a fixed heading.
                            strRet += "VPID: " + p.VPID + " - " + p.Contract + " (" + p.Quarter.ToString() + "/" +
                                      p.Year.ToString() + ")\n\r";
                        }

                        DataRow r = dt.NewRow();
                        r[0] = "Für folgende PTV-Importe liegen noch Ausnahmefälle vor:" + Environment.NewLine +
                               strRet;
                        r[2] = MessageType.PTVSpecialCases;
                        dt.Rows.Add(r);
                    }
                    else if (strError.Length > 0)
                    {
                        DataRow r = dt.NewRow();
                        r[0] = strError;
                        r[2] = MessageType.PTVSpecialCases;
                        dt.Rows.Add(r);
                    }
                }
            }
        }

        private void CheckForSystemMessages(DataTable dt)
        {
            // pc holds the global messages; pcF holds this workstation's suppression flags, keyed
            // by the same names.
            IPropertyContainer pc = AppRuntime.PropertyService.GetPropertyContainer(0,
                                                                                    UncPathHelper.BuildDbsUncPath(
                                                                                        "/System/Messages"),
                                                                                    false);
            IPropertyContainer pcF = AppRuntime.PropertyService.GetPropertyContainer(0,
                                                                                     UncPathHelper.
                                                                                         BuildDbsUncPath(
                                                                                             "/System/Messages/ComputerName/" +
                                                                                             AppRuntime.
                                                                                                 GetWorkStationName()),
                                                                                     false);

            // The ShowMessages key, defaulting to true, switches all system messages off at once
            // and is itself skipped in the loop.
            if (pc.GetBoolean(UncPathHelper.ExtractKey("/System/Messages/ShowMessages"), true))
            {
                int defaultColor = System.Drawing.Color.Blue.ToArgb();
                foreach (string s in pc.Keys)
                {
                    if (!s.Equals(UncPathHelper.ExtractKey("/System/Messages/ShowMessages")))
                    {
                        string strVal = pc.GetString(s, string.Empty);
                        int color = Color.Black.ToArgb();
                        if (strVal.Contains("|"))
                        {
                            // A "color|text" value is split at the first pipe only, so the text
                            // may contain further pipes. The color is an ARGB int, and a
                            // non-number falls back to black. For example, "-65536|Server down"
                            // gives color -65536 and text "Server down". With empty parts removed,
                            // "|text" yields one element, so the value is kept whole and stays
                            // black.
                            string[] msgArray = strVal.Split(new string[] {"|"}, 2, StringSplitOptions.RemoveEmptyEntries);

                            if (msgArray.Length > 1)
                            {
                                strVal = msgArray[1];
                                if (!int.TryParse(msgArray[0], out color))
                                {
                                    color = Color.Black.ToArgb();
                                }
                            }
                        }
                        // Empty messages and keys already ticked on this workstation are skipped.
                        // The key goes into column 3 so OnCloseButtonClick can flag it.
                        if (!string.IsNullOrEmpty(strVal) && !pcF.GetBoolean(s, false))
                        {
                            DataRow r = dt.NewRow();
                            r[0] = strVal;
                            r[2] = MessageType.SystemMessage;
                            r[3] = s;
                            r[4] = color;
                            dt.Rows.Add(r);
                        }
                    }
                }
            }
        }

        private void dgvKonflikt_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 1 && e.RowIndex >= 0)
            {
                int rowindex = e.RowIndex;
            }
        }

        private void dgvKonflikt_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex == 0)
            {
                // System message rows carry a color, black unless a prefix gave another. Other
                // checks leave the color DBNull, and a parsed 0 also keeps the grid's default text
                // color.
                if (this.dgvKonflikt.Rows[e.RowIndex].Cells["Color"].Value != null &&
                    !this.dgvKonflikt.Rows[e.RowIndex].Cells["Color"].Value.Equals(System.DBNull.Value) &&
                    (int)this.dgvKonflikt.Rows[e.RowIndex].Cells["Color"].Value != 0)
                {
                    e.CellStyle.ForeColor =
                        System.Drawing.Color.FromArgb((int)this.dgvKonflikt.Rows[e.RowIndex].Cells["Color"].Value);
                }
            }
        }
    }
}
