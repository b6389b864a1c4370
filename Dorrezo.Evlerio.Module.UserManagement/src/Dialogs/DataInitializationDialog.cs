/*
 * Previews import data, taken from a chosen XML file or from built-in demo data, and then writes
 * it into the organisation on a background worker. Changing the radio buttons or the path text
 * calls LoadRealData or LoadDemoData, which parse into cdp and call RefreshDTOView. That view
 * first drops any part the current organisation already has (PurgeDTOs) and then fills the
 * read-only preview. _readyToApply tracks whether a load succeeded and drives the Apply button.
 * Apply disables the inputs and starts bwApply, which creates a cost center, a care provider and a
 * user in that order; the completion handler re-enables the inputs and reports success or the step
 * that failed.
 */
using SOLVORO.External.Common.DataObjects;
using SOLVORO.External.Common.Utils;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Win;
using Infragistics.Win.Misc;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Dorrezo.Evlerio.Module.UserManagement.Dialogs
{
    /// <summary>
    /// Dialog für die Dateneingabe via Datenimport
    /// </summary>
    public partial class DataInitializationDialog : Form
    {
        #region Members
        /// <summary>
        /// Holds the parsed CostCenter, CareProvider and User; each load parses into it again, and
        /// PurgeDTOs may clear parts of it before the worker reads it.
        /// </summary>
        private CustomDataParser cdp;

        /// <summary>
        /// Stored in e.Result or _failedState; on failure the value's name becomes part of the
        /// error box title.
        /// </summary>
        private enum ImportState
        {
            CostCenterFinished,
            CostCenterError,
            CareproviderFinished,
            CareProviderError,
            UserFinished,
            UserError,
            AllDone
        }
        /// <summary>
        /// Runs the import off the UI thread so the dialog stays responsive while the objects are
        /// created.
        /// </summary>
        private BackgroundWorker bwApply;

        /// <summary>
        /// Set to false at the start of every load and to true only after a parse finished;
        /// RefreshApplyEnabledState copies it onto the Apply button.
        /// </summary>
        private bool _readyToApply;

        /// <summary>
        /// Typed as object so that null means no failure was recorded; cleared on Apply, set by the
        /// worker's catch blocks, and read in the completion handler.
        /// </summary>
        private object _failedState;

        #endregion

        #region Construction and Finalization
        public DataInitializationDialog()
        {
            // The designer sets rbRealData.Checked before its handler is attached, so no load runs
            // here; cdp is created only afterwards.
            InitializeComponent();
            cdp = new CustomDataParser();
            // Cancellation is off, so once started the import always runs to completion or to the
            // first exception.
            bwApply = new BackgroundWorker();
            bwApply.WorkerReportsProgress = true;
            bwApply.WorkerSupportsCancellation = false;
            bwApply.ProgressChanged += new ProgressChangedEventHandler(bwApply_ProgressChanged);
            bwApply.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bwApply_RunWorkerCompleted);
            bwApply.DoWork += new DoWorkEventHandler(bwApply_DoWork);
        }

        #endregion

        #region Backgroundworker

        /// <summary>
        /// Runs on a worker thread. Each step that fails records its ImportState and rethrows, so
        /// later steps are skipped and e.Error carries the exception. If the parser holds none of
        /// the three parts, no step runs and e.Result stays null.
        /// </summary>
        private void bwApply_DoWork(object sender, DoWorkEventArgs e)
        {
            if (cdp.CostCenter != null || cdp.CareProvider != null || cdp.User != null)
            {
                // The import always targets the first organisation in the list.
                Organisation o = World.Instance.Organisations[0];

                CostCenter c = null;
                if (cdp.CostCenter != null)
                {
                    try
                    {
                        CostCenterData ccData = convertBasicCostCenterToSecCCData(cdp.CostCenter);
                        c = o.CreateCostCenter(ccData);
                    }
                    catch
                    {
                        // The state is recorded before rethrowing so the completion handler can
                        // name the step that failed.
                        _failedState = ImportState.CostCenterError;
                        throw;
                    }
                }
                else if (o.CostCenters.Length > 0)
                {
                    c = o.CostCenters[0];
                }

                if (cdp.CareProvider != null)
                {
                    try
                    {
                        CareProviderData cpData = convertBasicCareProviderToSecCPData(cdp.CareProvider);
                        CareProvider cp = o.CreateCareProvider(cpData);

                        List<CareProviderNumberData> lanrs = new List<CareProviderNumberData>();
                        // Each LANR string becomes a number record bound to the new provider's ID;
                        // for example two LANRs give two records, which are added to the
                        // collection together before Update is called once.
                        foreach (string lanr in cdp.CareProvider.LANRs)
                        {
                            CareProviderNumberData cpnData = CareProviderNumberData.Default;
                            cpnData.CareProviderID = cp.ID;
                            cpnData.LANR = lanr;
                            lanrs.Add(cpnData);
                        }
                        cp.CareProviderNumbers.AddRange(lanrs.ToArray());
                        cp.CareProviderNumbers.CareProviderID = cp.ID;
                        cp.CareProviderNumbers.Update();

                        // Billing info is created only when a cost center is available and it
                        // bills statutory; cost centers built by the converter below get that flag
                        // set to true.
                        if (c != null)
                        {
                            AbrechnungsInfoData aid = new AbrechnungsInfoData();
                            aid.CostCenterID = c.ID;
                            aid.CareProviderID = cp.ID;
                            aid.AbrechnungsArt = AccountingMode.Gesetzlich;

                            if (c.AbrechnungsArtGesetzlich)
                            {
                                c.CreateAbrechnungsInfo(aid);
                            }
                        }
                    }
                    catch
                    {
                        _failedState = ImportState.CareProviderError;
                        throw;
                    }
                }

                if (cdp.User != null)
                {
                    try
                    {
                        UserData uData = convertBasicUserToSecUData(cdp.User);
                        User u = o.CreateUser(uData);

                        // The new user is given statutory access to the chosen cost center.
                        if (c != null)
                        {
                            CostCenterUserRelationData cur = new CostCenterUserRelationData();
                            cur.CostCenterID = c.ID;
                            cur.UserID = u.ID;
                            cur.ZugriffGesetzlich = true;
                            c.CreateCostCenterUserRelation(cur);
                        }
                    }
                    catch
                    {
                        _failedState = ImportState.UserError;
                        throw;
                    }
                }

                // Reached only when every present step succeeded.
                e.Result = ImportState.AllDone;
            }
        }

        private void bwApply_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Inputs come back in both the success and the failure case; Apply is enabled again
            // only if the last load had succeeded.
            tbSearchFolder.Enabled = true;
            btnSearchFolder.Enabled = true;
            rbDemoData.Enabled = true;
            rbRealData.Enabled = true;
            RefreshApplyEnabledState();
            try
            {
                // Reading e.Result after the worker threw raises an exception, so on error the
                // state recorded by the failing step is used instead. If the exception came before
                // any step recorded a state, _failedState is null and the generic error branch
                // below handles it.
                object result = e.Error != null ? _failedState : e.Result;
                if (result is ImportState)
                {
                    ImportState state = ((ImportState)result);
                    // Only a failed step leaves a state other than AllDone, and it always comes
                    // with the error that stopped the worker.
                    if (state != ImportState.AllDone)
                    {
                        MessageBox.Show("Fehler beim Speichern der Daten: " + e.Error.Message,
                            "Fehler - " + state.ToString(),
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show(
                            "Daten erfolgreich gespeichert.",
                            "Initialisierung abgeschlossen.",
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // The dialog closes only on success; after an error it stays open with the
                        // same preview.
                        this.Close();
                    }
                }
                else if (e.Error != null)
                {
                    MessageBox.Show("Fehler: " + e.Error.Message,
                        "Abruch", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Fehler: " + ex.Message,
                    "Abruch", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void bwApply_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {

        }

        #endregion

        #region EventHandling

        /// <summary>
        /// Magix eventhandling: update file path to load import data and trigger relaod of data if file exists
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbSearchFolder_TextChanged(object sender, EventArgs e)
        {
            // Runs on every text change, so typing a path reloads as soon as the text names an
            // existing file.
            LoadRealData();

            RefreshApplyEnabledState();
        }

        /// <summary>
        /// Eventhandling für Suchknopf: Datendatei kann ausgewählt werden
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearchFolder_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "XML-Dateien|*.xml";
            ofd.Multiselect = false;

            // Setting Text raises TextChanged, which already loads the file; when the dialog is
            // cancelled the text and loaded data stay as they were.
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                tbSearchFolder.Text = ofd.FileName;
            }

            RefreshApplyEnabledState();
        }

        /// <summary>
        /// Eventhandling für Demodaten: Lädt die Demodaten und ruft die Aktualisierung aller Controls der aktuellen UI auf.
        /// Soll speziell zum Testen der richtigen Anzeige aller UI-Controls bzw. für Demonstrationszwecke dienen.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbDemoData_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires on both radio buttons when the choice switches; each loader
            // checks its own button's Checked first, so only the newly selected source is loaded.
            LoadDemoData();

            RefreshApplyEnabledState();
        }

        /// <summary>
        /// Heartbeat: Ensures the disabled state of the 'Apply' button when no data is loaded from the selected file path
        /// </summary>
        private void RefreshApplyEnabledState()
        {
            // Called after every load and after the worker finishes, so the button always follows
            // the last load result.
            btnApplyData.Enabled = _readyToApply;
        }

        /// <summary>
        /// Eventhandling für Realdaten: Lädt die Realdaten aus der im Suchfeld angegebenen XML-Datei.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbRealData_CheckedChanged(object sender, EventArgs e)
        {
            LoadRealData();

            RefreshApplyEnabledState();
        }

        /// <summary>
        /// Eventhandling zum Eintragen aller Daten, welche in der Vorschauansicht angezeigt werden.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnApplyData_Click(object sender, EventArgs e)
        {
            // Inputs are locked so no reload can change cdp while the worker reads it.
            btnApplyData.Enabled = false;
            tbSearchFolder.Enabled = false;
            btnSearchFolder.Enabled = false;
            rbDemoData.Enabled = false;
            rbRealData.Enabled = false;
            // Cleared so a failure state from an earlier run cannot be reported for this one.
            _failedState = null;
            bwApply.RunWorkerAsync();
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Empties every preview field but leaves the group boxes' Enabled state untouched;
        /// RefreshDTOView sets that.
        /// </summary>
        private void ResetDTOView()
        {
            tbUserName.Text = string.Empty;
            tbUserShortcut.Text = string.Empty;

            tbTitle.Text = string.Empty;
            tbShortcut.Text = string.Empty;
            tbFirstname.Text = string.Empty;
            tbNameAffix.Text = string.Empty;
            tbCPName.Text = string.Empty;
            tbCPStamp.Text = string.Empty;

            lstLanrs.Items.Clear();
            lstLanrs.Refresh();

            lstZusatzqualifikationen.Items.Clear();
            lstZusatzqualifikationen.Refresh();

            tbWeldelorId.Text = string.Empty;
            tbMediId.Text = string.Empty;

            tbName.Text = string.Empty;
            tbStreet.Text = string.Empty;
            tbHouseNr.Text = string.Empty;
            tbZipCode.Text = string.Empty;
            tbCity.Text = string.Empty;
            tbPhone.Text = string.Empty;
            tbFax.Text = string.Empty;
            tbeMail.Text = string.Empty;
            tbStamp.Text = string.Empty;
            tbBsnr.Text = string.Empty;
            tbVersorgungsauftrag.Text = string.Empty;
            tbVersorgungsbereich.Text = string.Empty;
        }

        /// <summary>
        /// Methode zum Anzeige der aktuell geparsten DTOs
        /// </summary>
        private void RefreshDTOView()
        {
            // Fields are cleared first so values from a previous load never remain when a part is
            // missing now.
            ResetDTOView();

            if (cdp == null)
            {
                return;
            }

            // Purging before display keeps the preview in line with what the worker will actually
            // create.
            PurgeDTOs();

            // A disabled group marks a part that is either absent from the data or already present
            // in the organisation.
            if (cdp.User != null)
            {
                ugbUser.Enabled = true;
                tbUserName.Text = cdp.User.Name;
                tbUserShortcut.Text = cdp.User.Shortcut;
            }
            else
            {
                ugbUser.Enabled = false;
            }

            if (cdp.CareProvider != null)
            {
                ugbCareProvider.Enabled = true;

                tbTitle.Text = cdp.CareProvider.Title;
                tbShortcut.Text = cdp.CareProvider.Shortcut;
                tbFirstname.Text = cdp.CareProvider.Firstname;
                tbNameAffix.Text = cdp.CareProvider.NameAffix;
                tbCPName.Text = cdp.CareProvider.Name;
                tbCPStamp.Text = cdp.CareProvider.Stempel;

                // The list boxes have selection turned off and only show the values; the
                // Fachgruppen codes appear as their ToString text.
                lstLanrs.Items.AddRange(cdp.CareProvider.LANRs.ToArray());

                lstZusatzqualifikationen.Items.AddRange(cdp.CareProvider.FachgruppenCodes.ToArray());

                tbWeldelorId.Text = cdp.CareProvider.WeldelorId;
                tbMediId.Text = cdp.CareProvider.MediId;
            }
            else
            {
                ugbCareProvider.Enabled = false;
            }

            if (cdp.CostCenter != null)
            {
                ugbCostCenter.Enabled = true;

                tbName.Text = cdp.CostCenter.Name;
                tbStreet.Text = cdp.CostCenter.Street;
                tbHouseNr.Text = cdp.CostCenter.Housenumber;
                tbZipCode.Text = cdp.CostCenter.ZipCode;
                tbCity.Text = cdp.CostCenter.City;
                tbPhone.Text = cdp.CostCenter.Phone;
                tbFax.Text = cdp.CostCenter.Fax;
                tbeMail.Text = cdp.CostCenter.eMail;
                tbStamp.Text = cdp.CostCenter.Stempel;
                tbBsnr.Text = cdp.CostCenter.BSNR;
                // A missing Versorgungsauftrag shows as an empty field.
                tbVersorgungsauftrag.Text = cdp.CostCenter.Versorgungsauftrag != null ? cdp.CostCenter.Versorgungsauftrag.ToString() : string.Empty;
                tbVersorgungsbereich.Text = cdp.CostCenter.VersorgungsbereichString;
            }
            else
            {
                ugbCostCenter.Enabled = false;
            }
        }

        /// <summary>
        /// Ermittelt die Demodaten über DemoDataUtil
        /// </summary>
        private void LoadDemoData()
        {
            // Does nothing unless the demo button is checked, so the CheckedChanged call from the
            // button being unchecked leaves the state alone.
            if (rbDemoData.Checked)
            {
                _readyToApply = false;

                ResetDTOView();

                XmlDocument demoDataFile = DemoDataUtil.GetDemoData();

                // When no demo document is returned the flag stays false and the preview stays
                // empty, so Apply remains disabled.
                if (demoDataFile != null)
                {
                    if (cdp == null)
                    {
                        cdp = new CustomDataParser();
                    }
                    cdp.ParseXmlDocument(demoDataFile);
                    RefreshDTOView();
                    _readyToApply = true;
                }
            }
        }

        /// <summary>
        /// Lädt die echten Daten aus der im Textfeld angegebenen XML-Datei (reale Daten aus Datendatei)
        /// </summary>
        private void LoadRealData()
        {
            // Does nothing unless the real-data button is checked.
            if (rbRealData.Checked)
            {
                _readyToApply = false;

                ResetDTOView();

                // An empty path or a path to a file that does not exist leaves the preview empty
                // and Apply disabled.
                if (!string.IsNullOrEmpty(tbSearchFolder.Text))
                {
                    string realDataFile = tbSearchFolder.Text;
                    if (File.Exists(realDataFile))
                    {
                        if (cdp == null)
                        {
                            cdp = new CustomDataParser();
                        }
                        cdp.ParseDTOs(realDataFile);
                        RefreshDTOView();
                        _readyToApply = true;
                    }
                }
            }
        }

        /// <summary>
        /// Konvertiert eine BasicCostCenter nach CostCenter
        /// </summary>
        /// <param name="basicCostCenter"></param>
        /// <returns></returns>
        private CostCenterData convertBasicCostCenterToSecCCData(BasicCostCenter basicCostCenter)
        {
            // The cost center's name fills both Description and Name; statutory billing and
            // Enabled are always switched on.
            CostCenterData data = CostCenterData.Default;
            data.AbrechnungsArtGesetzlich = true;
            data.BSNR = basicCostCenter.BSNR;
            data.City = basicCostCenter.City;
            data.Description = basicCostCenter.Name;
            data.Email = basicCostCenter.eMail;
            data.Enabled = true;
            data.Fax = basicCostCenter.Fax;
            data.HouseNumber = basicCostCenter.Housenumber;
            data.Name = basicCostCenter.Name;
            data.Phone = basicCostCenter.Phone;
            data.PostCode = basicCostCenter.ZipCode;
            data.StampLines = GetStampLines(basicCostCenter.Stempel);
            data.Street = basicCostCenter.Street;
            // The Versorgungsauftrag contributes its EBM code, while the Versorgungsbereich value
            // is taken over as it is.
            data.VersorgungsauftragEBMCode = basicCostCenter.Versorgungsauftrag.EBMFachgruppenCode;
            data.VersorgungsbereichEBMCode = basicCostCenter.Versorgungsbereich;
            return data;
        }

        /// <summary>
        /// Konvertiert eine BasicCareProvider nach CareProvider
        /// </summary>
        /// <param name="basicCareProvider"></param>
        /// <returns></returns>
        private CareProviderData convertBasicCareProviderToSecCPData(BasicCareProvider basicCareProvider)
        {
            // Statutory billing and Enabled are always on; the shortcut becomes the Token, and
            // MediId and WeldelorId go to the two HAEV fields.
            CareProviderData data = CareProviderData.Default;
            data.AbrechnungsArtGesetzlich = true;
            data.Enabled = true;
            data.FirstName = basicCareProvider.Firstname;
            data.HAEV_MediID = basicCareProvider.MediId;
            data.HAEV_Mitgliedsnummer = basicCareProvider.WeldelorId;
            data.Name = basicCareProvider.Name;
            data.NameAffix = basicCareProvider.NameAffix;
            data.StampLine = GetStampLines(basicCareProvider.Stempel);
            data.Title = basicCareProvider.Title;
            data.Token = basicCareProvider.Shortcut;

            // For example codes whose EBM values read A, B, A give the array A, B, keeping the
            // first occurrence order.
            List<string> zusatzQuals = new List<string>(); //Liste mit Fachcodes befüllen und Dublikate ignorieren
            foreach (FachgruppenCode fc in basicCareProvider.FachgruppenCodes)
            {
                string zq = fc.EBMFachgruppenCode;
                if (!zusatzQuals.Contains(zq))
                {
                    zusatzQuals.Add(zq);
                }
            }
            data.Zusatzqualifikationen = zusatzQuals.ToArray();

            return data;
        }

        /// <summary>
        /// Konvertiert eine BasicUser nach User
        /// </summary>
        /// <param name="basicUser"></param>
        /// <returns></returns>
        private UserData convertBasicUserToSecUData(BasicUser basicUser)
        {
            UserData data = UserData.Default;
            data.Enabled = true;
            data.Name = basicUser.Name;
            data.Token = basicUser.Shortcut;
            // The initial password is built from the lower-cased user name by the helper; a null
            // name throws here, which the worker reports as UserError.
            data.Password = UserManagementHelper.GetEncryptedPassword(basicUser.Name.ToLower());
            // Imported users are always created as ordinary users.
            data.Type = UserTypes.User;
            return data;
        }

        /// <summary>
        /// Splits the stamp lines into an array of 9 parts
        /// </summary>
        /// <param name="stamp"></param>
        /// <returns></returns>
        private string[] GetStampLines(string stamp)
        {
            // Always returns exactly nine entries. Lines are split on "\r\n" only and empty lines
            // are dropped; for example "A\r\n\r\nB" gives A, B and seven empty strings, and more
            // than nine lines keep only the first nine. A null or empty stamp gives nine empty
            // strings.
            int length = 9;
            string[] lines = new string[length];
            if (string.IsNullOrEmpty(stamp))
            {
                for (int i = 0; i < length; i++)
                {
                    lines[i] = string.Empty;
                }
            }
            else
            {
                string[] splitStamp = stamp.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                if (splitStamp.Length > length)
                {
                    for (int i = 0; i < length; i++)
                    {
                        lines[i] = splitStamp[i];
                    }
                }
                else if (splitStamp.Length < length)
                {
                    for (int i = 0; i < length; i++)
                    {
                        lines[i] = string.Empty;
                    }
                    splitStamp.CopyTo(lines, 0);
                }
                else
                {
                    splitStamp.CopyTo(lines, 0);
                }
            }
            return lines;
        }

        /// <summary>
        /// Clears each parsed part the current user's organisation already has so it is not created
        /// a second time. Users are cleared only when more than one exists: an organisation holding
        /// just its admin still gets the imported user, while one with two users does not.
        /// </summary>
        private void PurgeDTOs()
        {
            //Bereits vorhandene Daten der Organisation nicht erneut anlegen
            if (cdp != null)
            {
                if (World.Instance.CurrentUser.Organisation.CostCenters.Length > 0 && cdp.CostCenter != null)
                {
                    cdp.ClearCostCenter();
                }
                if (World.Instance.CurrentUser.Organisation.CareProviders.Length > 0 && cdp.CareProvider != null)
                {
                    cdp.ClearCareProvider();
                }
                if (World.Instance.CurrentUser.Organisation.Users.Length > 1 && cdp.User != null) //Admin zählt immer zum Set
                {
                    cdp.ClearUser();
                }
            }
        }
        #endregion

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The button also carries DialogResult.Cancel from the designer; Close here ends the
            // dialog in the same way when it is shown modelessly.
            this.Close();
        }
    }

}
