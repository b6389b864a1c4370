using System;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.ContractManagement;
using Dorrezo.Common.Services;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Module.HausarztPlus.Accounting;
using IHausarztPlusService = Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus.IHausarztPlusService;
using ServiceManager = Dorrezo.Common.Services.ServiceManager;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.Wrapper;
using SW=Dorrezo.Evlerio.Beo.Plugin.SituationswirksamerWert;
using System.Diagnostics;
using System.Linq;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using BeoCommon = Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using Microsoft.Win32;
using Dorrezo.Evlerio.Beo.ScheinManagement;

namespace Dorrezo.Evlerio.Module.HausarztPlus
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    public partial class HausarztPlusService : ContractManagementService, Dorrezo.Evlerio.Client.Services.IHausarztPlusService, IPrintClientService
    {
        #region Accounting

        /// <summary>
        /// Verarbeitet die übergegebenen Abrechnungen:
        /// Markiert diese als versendet oder storniert
        /// Überträgt Sie in den PM-Server
        /// </summary>
        /// <param name="costCenterID">die zu verwendende Kostenstellen-ID</param>
        /// <param name="careProviderID">die zu verwendende Leistungserbringer-ID</param>
        /// <param name="accounts">die zu verarbeitenden Abrechnungen</param>
        /// <param name="dispatchType">gibt an, wie die Abrechnung versendet wird</param>
        /// <param name="accountingType">gibt an, welche Art von Abrechnung erstellt werden soll</param>
        /// <param name="closeFullyAccountedScheine">gibt an, ob vollständig abgerechnete Scheine abgeschlossen werden sollen in dieser Abrechnung</param>
        /// <param name="owner">Besitzer für Dialogausgaben</param>
        /// <param name="closedIvScheine">IV-Scheine, die im Zuge der Abrechnung abgeschlossen wurden</param>
        /// <returns>true, wenn die Abrechnung verarbeitet wurde, andernfalls false</returns>
        public bool ProcessAccount(long costCenterID, long careProviderID, List<Account> accounts, DispatchType dispatchType, bool closeFullyAccountedScheine, AccountingType accountingType, IWin32Window owner, out List<IvSchein> closedIvScheine)
        {
            closedIvScheine = new List<IvSchein>(0);
            var m_AccountingInProgressDialogHelper = new AccountingInProgressDialogHelper();
            try
            {
                // Nothing in this method ever sets ok to false, so in practice the electronic loop
                // always marks accounts as dispatched and the "cancelled by user" texts are chosen
                // only if that changes.
                bool ok = true;
                //Ein Fehlerdialog der kein exception ist kann nicht den Tag closedIvScheine füllen. 
                //Resultat: Aus der Quartalsabrechnung wird der Schein ausgetragen, bleibt aber hängen in der Open-Loop. 
                //Mit einem Flag wird der Umstand geprüft, ob im aktuellen Durchlauf ein Fehler angezeigt wurde.
                var errorDialogShown = false;

                #region Mitteilung(en), wenn falsche Abrechnungsdaten gefunden wurden
                // nicht-konforme Abrechnungseinträge rausfiltern
                if (accounts != null && accounts.Count > 0)
                {
                    // Walks backwards so that RemoveAt(k) never shifts an account that is still to
                    // be visited; a forward loop would skip the element after each removed one.
                    for (int k = accounts.Count - 1; k >= 0; k--)
                    {
                        var currentAccount = accounts[k];

                        // prüfe Abrechnung auf Schematronfehler
                        if (currentAccount.HasSchemaValidationErrors)
                        {
                            // Accounts with schema validation errors are dropped before anything
                            // is sent, and the flag keeps the later "nothing found" message from
                            // stacking on this error.
                            MessageDialog.Show(owner, SR.Accounting_ErrorSchemaValidation, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            errorDialogShown = true;
                            accounts.RemoveAt(k);
                            continue;
                        }

                        if (currentAccount.Entries != null)
                        {
                            // prüfe Anzahl Entrys auf 0
                            if (currentAccount.Entries.Count == 0)
                            {
                                // Rezepte oder Überweisungen auf 0 prüfen
                                if (currentAccount.PrescriptionEntries == null || currentAccount.PrescriptionEntries.Count == 0)  // Rezepte 0?
                                {
                                    if (currentAccount.ReferralEntries == null || currentAccount.ReferralEntries.Count == 0) // Überweisungen 0?
                                    {
                                        // HINWEIS Prüfzeitraum wurde geändert, dadurch sind die zuvor gefundenen Leistungen verworfen worden
                                        if (ShowErrorDialogIfHasAuditErrors(owner, currentAccount))
                                        {
                                            errorDialogShown = true;
                                        }
                                        // Removes an account only when entries, prescriptions and
                                        // referrals are all empty, so an account with just
                                        // prescriptions or referrals is kept.
                                        accounts.RemoveAt(k);
                                    }
                                }
                            }

                            // Runs even when the account was just removed from the list, because
                            // the same object is still referenced here; it is harmless but touches
                            // a discarded account.
                            for (int l = currentAccount.Entries.Count - 1; l >= 0; l--)
                            {
                                if (currentAccount.Entries[l].Helper != null)
                                {
                                    if (!string.IsNullOrEmpty(currentAccount.Entries[l].Helper.LeistungsZiffer))
                                    {
                                        if (IsPracticeFeeZiffer(currentAccount.Entries[l].Helper.LeistungsZiffer))
                                        {
                                            // Practice-fee Ziffern are compared case-insensitively
                                            // against the whole configured value, not as a prefix,
                                            // and are dropped from the billing entries.
                                            currentAccount.Entries.RemoveAt(l);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Checks again after filtering, since removals above may have emptied the list or
                // left accounts with no entries at all.
                if (IsAccountsEmpty(accounts))
                {
                    if (!errorDialogShown)
                    {
                        MessageDialog.Show(owner, SR.Accounting_NoAccountableLeistungenFound, SR.Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    return false;
                }
                #endregion

                // Leistungen pruefen
                foreach (var account in accounts)
                {
                    // Entries without a positive LeistungID have no stored service behind them and
                    // are removed before saving; backwards iteration keeps the indexes valid.
                    for (int i = account.Entries.Count - 1; i >= 0; i--)
                    {
                        if (account.Entries[i].LeistungID <= 0)
                        {
                            account.Entries.RemoveAt(i);
                        }
                    }
                }

                 // Collects closed Scheine inside the dialog delegate, because an out parameter
                 // cannot be assigned from inside an anonymous method; it is copied to
                 // closedIvScheine after the dialog returns.
                 var tempScheine = new List<IvSchein>();

                // die Abrechnung(en) ins HausarztPlus-Backend übertragen und ggf. die Nummerierung anpassen
                m_AccountingInProgressDialogHelper.ShowDialog(SR.ShippingView_Accounting_InProgress, null, delegate
                    {
                        // Only electronic dispatch stamps the dispatch date and status; for other
                        // dispatch types the status stays as supplied, so SaveAccount below runs
                        // only for accounts already marked Dispatched.
                        if (dispatchType == DispatchType.Online)
                        {
                            foreach (Account account in accounts)
                            {
                                if (ok)
                                {
                                    account.DispatchDate = DateTime.Now;
                                    account.DispatchStatus = DispatchStatus.Sent;

                                    // Nachversand befüllen:
                                    if (account.DispatchType == DispatchType.SamedayDispatch)
                                    {
                                        account.DispatchType = dispatchType;
                                    }
                                }
                                else
                                {
                                    account.DispatchStatus = DispatchStatus.Cancelled;
                                }
                            }
                        }

                        // Copies and test runs are never saved to the backend; only direct billing
                        // persists accounts and can close Scheine.
                        if (accountingType == AccountingType.Accounting) // nur bei echten Abrechnungen die Abrechnung ins HausarztPlus-Backend übertragen
                        {
                            foreach (Account account in accounts)
                            {
                                if (account.DispatchStatus == DispatchStatus.Sent)
                                {
                                    List<IvSchein> closedScheine;
                                    // Scheine are closed only for outpatient accounts and only
                                    // when the caller asked for it; inpatient accounts are saved
                                    // without closing.
                                    SaveAccount(account, closeFullyAccountedScheine && account.Content == AccountContent.Ambulant, owner, out closedScheine);
                                    tempScheine.AddRange(closedScheine);
                                }
                            }
                        }

                        // The event receives only the IDs of the Scheine the server actually
                        // closed; with an empty list it still fires whenever closing was requested
                        // and there are subscribers.
                        if (closeFullyAccountedScheine && this.ScheineAccounted != null)
                        {
                            // Editieren der wirksamen Schein Properties
                            List<long> mergedClosedScheine = new List<long>(tempScheine.Count);
                            foreach (var sch in tempScheine)
                            {
                                mergedClosedScheine.Add(sch.ScheinId);
                            }
                            ScheineAccounted(this, new ScheineAccountedEventArgs(mergedClosedScheine));
                        }
                    });
                closedIvScheine = tempScheine;

                // The success message is shown only when no outpatient errors were found;
                // inpatient errors alone are shown but do not suppress it.
                if (!ExtractAndShowAccountingErrors(accounts))
                {
                    string viewMsg = string.Empty;

                    switch (accountingType)
                    {
                        case AccountingType.Copy:
                            viewMsg = ok ?
                                (dispatchType == DispatchType.Online ? SR.AccountingCopy_SentSuccessful : SR.AccountingCopy_CreatedSuccessful) :
                                SR.AccountingCopy_CanceledByUser;
                            break;
                        case AccountingType.TestRun:
                            viewMsg = ok ?
                                (dispatchType == DispatchType.Online ? SR.AccountingTestRun_SentSuccessful : SR.AccountingTestRun_CreatedSuccessful) :
                                SR.AccountingTestRun_CanceledByUser;
                            break;
                        default:
                            bool ABRG_491 = false;
                            bool ABRG_1274 = false;
                            foreach (Account account in accounts)
                            {
                                var contract = Dorrezo.Evlerio.Security.World.Instance.IntegratedCareContracts.getIntegratedCareContract(account.IdentifyingContractName);
                                if (contract != null)
                                {
                                    // The else-if means a contract having both functions counts
                                    // only as ABRG491; another account can still set ABRG_1274.
                                    if (contract.hasSoftwareFunction(account.CostCenterID, "ABRG491"))
                                        ABRG_491 = true;
                                    else if (contract.hasSoftwareFunction(account.CostCenterID, "ABRG1274"))
                                        ABRG_1274 = true;
                                }
                            }
                            // For online direct billing the message depends on contract functions:
                            // ABRG491 wins over ABRG1274, and if neither applies the text is
                            // empty. Non-online dispatch always gets the "created" text.
                            viewMsg = ok ? (dispatchType == DispatchType.Online ? ABRG_491 ? SR.Accounting_SentSuccessfulABRG491 : ABRG_1274 ? SR.Accounting_SentSuccessfulABRG1274 : string.Empty : SR.Accounting_CreatedSuccessful) : SR.Accounting_CanceledByUser;
                            break;
                    }
                    
                    MessageDialog.Show(AppRuntime.MainWindow, viewMsg, SR.Information);
                }

                //Umversand der UvAs
                var integratedCareVertraege = World.Instance.IntegratedCareContracts.getIntegratedCareContractsWithFunction(
                        costCenterID, "ABRG933", DateTime.Today, true);

                foreach (var acc in accounts)
                {
                    // The transfer protocol is shown only for dispatched accounts with a non-empty
                    // protocol whose contract has ABRG933 today; the name match ignores case.
                    if (acc.DispatchStatus == DispatchStatus.Sent && acc.AccountTransferProtocol != null 
                        && acc.AccountTransferProtocol.Length != 0 && integratedCareVertraege != null 
                        && integratedCareVertraege.Exists((p) => p.IdentifyingName.Equals(acc.IdentifyingContractName, StringComparison.InvariantCultureIgnoreCase)))
                    {
                        ShowAccountingTransferProtocol(acc); //UVA
                    }
                }

                return ok;
            }
            catch (Exception ex)
            {
                // "throw ex" resets the stack trace to this line, so the original throw site of a
                // failure inside this method is lost.
                throw ex;
            }
        }

        /// <summary>
        /// Alle Fehler, die während der Abrechnung auftraten, durchsucht und anzeigt
        /// </summary>
        /// <param name="accounts">die abgerechneten Leistungen</param>
        /// <returns>true, falls während der Abrechnung ein Fehler auftrat, andernfalls false</returns>
        public bool ExtractAndShowAccountingErrors(List<Account> accounts)
        {
            var eina = new StringBuilder();
            var pras = new StringBuilder();

            foreach (Account account in accounts)
            {
                if (account.Content == AccountContent.Ambulant || account.Content == AccountContent.Stationär )
                {
                    if ((account.AccountingErrors != null) && (account.AccountingErrors.Length>0))
                    {
                        // Outpatient errors go to the first dialog and inpatient errors to the
                        // prescription dialog; other content types are ignored.
                        AddError(account.Content == AccountContent.Ambulant ? eina : pras, account);
                    }
                }
            }

            if (eina.Length > 0)
            {
                // Zeige Dialog
                using (var lannetor = new ContractAccountingErrorLannetor(eina.ToString(), SR.AccountingErrorDialogCaption))
                    lannetor.ShowDialog();
            }

            if (pras.Length > 0)
            {
                // Zeige Dialog
                using (var lannetor = new ContractAccountingErrorLannetor(pras.ToString(), SR.PrescrptionErrorDialogCaption))
                    lannetor.ShowDialog();
            }

            // Only outpatient errors count toward the return value; prescription errors are shown
            // but reported as no error.
            return (eina.Length > 0);
        }

        private void AddError(StringBuilder errors, Account account)
        {
            foreach (AccountingError error in account.AccountingErrors)
            {
                // A separator goes before every error except the first, so errors of several
                // accounts build one continuous text block.
                if (errors.Length > 0)
                {
                    errors.AppendLine();
                    errors.AppendLine("---------------------------------");
                    errors.AppendLine();
                }

                // display account business key
                AddGeneralAccountInformation(errors, account);

                // Failing to resolve patient details must not stop the error report, so the
                // exception is only traced and the rest of the block is still written.
                try
                {
                    // display patient business key
                    AddPatientInformation(errors, account, error);
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Trace.WriteLine(ex.ToString());
                }

                // display error
                errors.AppendLine();
                errors.AppendLine(string.Format("Fehlercode: {0}", error.ErrorCode));

                if (error.TransferStatus != AccountingTransferStatus.KeineAngabe)
                {
                    errors.AppendLine("Fehlerbezeichnung: " + error.TransferStatus.ToString());
                }

                errors.AppendLine("Fehlertext: " + error.ErrorMessage);
            }
        }

        private void AddPatientInformation(StringBuilder errors, Account account, AccountingError error)
        {
            if (account.Entries.Count > 0)
            {
                if (error.PatientID.HasValue)
                {
                    errors.AppendLine("Betroffener Patient:");
                    // Matches the first entry of the same patient; if the patient has no entry
                    // left in this account, only the heading line is written.
                    AccountEntry entry = account.Entries.Find(item => item.Helper.PatientID == error.PatientID.Value);
                    if (entry != null)
                    {
                        errors.Append("  ");
                        errors.Append(entry.Helper.PatientFirstName);
                        errors.Append(" ");
                        errors.Append(entry.Helper.PatientName);
                        errors.Append(" (PNR: ");
                        errors.Append(entry.Helper.PatientID);
                        errors.Append(", Schein-ID: ");
                        errors.Append(entry.Helper.ScheinID);
                        errors.AppendLine(")");
                    }
                }
            }
        }

        private void AddGeneralAccountInformation(StringBuilder sb, Account account)
        {
            CostCenter costCenter = CostCenter.FindByID(account.CostCenterID);
            CareProvider careProvider = CareProvider.FindByID(account.CareProviderID);

            sb.AppendLine("Mandant: " + costCenter.Name);
            sb.AppendLine("BSNR: " + costCenter.BSNR);
            sb.AppendLine(string.Format("Behandler: {0}, {1}", careProvider.Name, careProvider.Vorname));
            sb.AppendLine("LANR: " + account.LANR);

            sb.AppendLine("HÄVG-ID: " + careProvider.HAEV_Mitgliedsnummer);

            // Looks up the contract valid now, not in the billed quarter, to print its display
            // name.
            sb.AppendLine(string.Format("Vertrag: {0} ({1})",
                                        World.Instance.IntegratedCareContracts.getIntegratedCareContract(costCenter, account.IdentifyingContractName, DateTime.Now).Name, account.IdentifyingContractName));
            sb.AppendLine(string.Format("Quartal: Q{0}/{1}", account.Quarter, account.Year));
            sb.AppendLine("Datum: " + DateTime.Now.ToShortDateString());
            sb.AppendLine("Uhrzeit: " + DateTime.Now.ToLongTimeString());
        }


        [ExcludeFromCodeCoverage]
        private string GetAccountingUrl()
        {
            using (IHausarztPlusService dataSource = ServiceManager.GetService<IHausarztPlusService>())
            {
                return dataSource.GetAppSetting("AccountingURL");
            }
        }

        public bool IsPracticeFeeZiffer(string ziffer)
        {
            bool result = false;
            foreach (string praxisgebuehrzifferPrefix in _PracticeFeeZiffernForQ4)
            {
                if (string.Compare(praxisgebuehrzifferPrefix, ziffer, true) == 0)
                {
                    result = true;
                    break;
                }
            }
            return result;
        }

        private static bool IsAccountsEmpty(List<Account> accounts)
        {
            // Empty means null, no accounts, or accounts that together hold no entries, so
            // prescriptions or referrals alone do not make the billing non-empty.
            return accounts == null || accounts.Count <= 0 || Account.GetAllEntriesOfAccounts(accounts).Count <= 0;
        }
 
        /// <summary>
        /// Shows an error dialog if an account has audit errors.
        /// This can happen when the time frame has been changed.
        /// </summary>
        private bool ShowErrorDialogIfHasAuditErrors(IWin32Window owner, Account account)
        {
            // Despite its name, this flag is true only when an error dialog was actually shown, so
            // the caller can suppress the generic "nothing to bill" message.
            bool gCanceled = false;
            if (account.LastAuditResultLog != null && account.LastAuditResultLog.AuditResults != null)
            {
                string errorTexts = string.Empty;

                foreach (AuditResult auditResult in account.LastAuditResultLog.AuditResults)
                {
                    // add unique error texts
                    if (auditResult.ErrorType == AuditErrorType.Fatal && !string.IsNullOrEmpty(auditResult.ErrorText) && errorTexts.Contains(auditResult.ErrorText) == false)
                    {
                        errorTexts += "- " + auditResult.ErrorText + Environment.NewLine;
                    }
                }

                if (!string.IsNullOrEmpty(errorTexts))
                {
                    gCanceled = true;
                    MessageDialog.Show(owner, string.Format(SR.VerifierError_NoAccountEntries, errorTexts), SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            return gCanceled;
        }

        /// <summary>
        /// Verarbeitet die Leistung im Rahmen von HausarztPlus.
        /// </summary>
        /// <param name="costCenterID">die zu verwendende Kostenstellen-ID</param>
        /// <param name="careProviderID">die zu verwendende Leistungserbringer-ID</param>
        /// <param name="identifyingContractName">der zu verwendende Vertragsname</param>
        /// <param name="patient">der Patient, zu dem die Leistung gehört</param>
        /// <param name="leistung">die zu verarbeitende Leistung</param>
        /// <param name="accountingType">gibt an, welche Art von Abrechnung erstellt werden soll</param>
        /// <param name="owner">der Besitzer für modale Dialoge</param>
        /// <returns>das erste Prüfergebnis oder <b>null</b>, falls keines vorliegt</returns>
        public AuditResultLog ProcessLeistungAudit(long costCenterID, long careProviderID, string identifyingContractName, Patient patient, Leistung leistung, AccountingType accountingType, IWin32Window owner)
        {
            if (patient == null)
            {
                throw new ArgumentNullException("patient");
            }

            if (leistung == null)
            {
                throw new ArgumentNullException("leistung");
            }

            if (owner == null)
            {
                throw new ArgumentNullException("owner");
            }
           
            using (IHausarztPlusService dataSource = ServiceManager.GetService<IHausarztPlusService>())
            {
                AuditResultLog[] processResults = dataSource.ProcessAudit(costCenterID, careProviderID, leistung, DateTime.Now, accountingType)
                                                  ?? new AuditResultLog[0];

                // Only the first audit log is returned, and null when the server returns null or
                // an empty array.
                return processResults.Length != 0 ? processResults[0] : null;
            }
        }

        public List<AuditResultLog> ProcessScheinAudit(IvSchein schein, AccountingType accountingType, IWin32Window owner)
        {
            if (schein == null)
            {
                throw new ArgumentNullException("schein");
            }

            if (owner == null)
            {
                throw new ArgumentNullException("owner");
            }

            using (IHausarztPlusService dataSource = ServiceManager.GetService<IHausarztPlusService>())
            {
                AuditResultLog[] result = dataSource.ProcessAudit(schein, accountingType) ?? new AuditResultLog[0];
                return new List<AuditResultLog>(result);
            }
        }

        /// <summary>
        /// Speichert eine Account auf dem Server ab.
        /// </summary>
        /// <param name="account">die zu speichernde Abrechnung</param>
        /// <param name="closeFullyAccountedScheine">gibt an, ob Scheine automatisch bei abschließender Abrechnung geschlossen werden sollen
        /// Schein wird nur dann geschlossen, wenn alle "Entrys" abgerechnet sind UND die Option dem Caller übergeben wurde.</param>
        /// <param name="owner">der Besitzer der modalen Fehlerdialoge</param>
        /// <param name="closedScheine">out-Parameter enthält eine liste von abgeschlossenen Scheinen</param>
        public void SaveAccount(Account account, bool closeFullyAccountedScheine, IWin32Window owner, out List<IvSchein> closedScheine)
        {
            if (account == null)
            {
                throw new ArgumentNullException("account");
            }

            if (owner == null)
            {
                throw new ArgumentNullException("owner");
            }

            // Accounts that already carry errors are not sent, and the caller gets an empty closed
            // list instead of null so it can always call AddRange.
            if (account.AccountingErrors != null && account.AccountingErrors.Length != 0)// wrapper does not support accounting.haserrors
			{
                closedScheine = new List<IvSchein>();
				return;
			}

            using (IHausarztPlusService dataSource = ServiceManager.GetService<IHausarztPlusService>())
            {
                IvSchein[] scheine;
                Account resultAccount = dataSource.SaveAccount(account, closeFullyAccountedScheine, out scheine);
                closedScheine = new List<IvSchein>(scheine ?? new IvSchein[0]);
                account.AccountID = resultAccount.AccountID;

                if (account.Entries != null)
                {
                    // Copies server-assigned IDs back by position, which assumes the server
                    // returns entries in the same order and count as sent; a shorter result list
                    // would throw.
                    for (int i = 0; i < account.Entries.Count; i++)
                    {
                        account.Entries[i].AccountEntryID = resultAccount.Entries[i].AccountEntryID;
                        account.Entries[i].AccountID = resultAccount.Entries[i].AccountID;

                        if (account.Entries[i].Cda != null && resultAccount.Entries[i].Cda != null)
                        {
                            account.Entries[i].Cda.AccountEntryCdaID = resultAccount.Entries[i].Cda.AccountEntryCdaID;
                            account.Entries[i].Cda.AccountEntryID = resultAccount.Entries[i].Cda.AccountEntryID;
                        }
                    }
                }

                if (account.ReferralEntries != null)
                {
                    // Referral and prescription IDs are written back by index in the same way as
                    // entries.
                    for (int i = 0; i < account.ReferralEntries.Count; i++)
                    {
                        account.ReferralEntries[i].ReferralEntryId = resultAccount.ReferralEntries[i].ReferralEntryId;
                        account.ReferralEntries[i].AccountId = resultAccount.ReferralEntries[i].AccountId;
                    }
                }

                if (account.PrescriptionEntries != null)
                {
                    for (int i = 0; i < account.PrescriptionEntries.Count; i++)
                    {
                        account.PrescriptionEntries[i].PrescriptionEntryId = resultAccount.PrescriptionEntries[i].PrescriptionEntryId;
                        account.PrescriptionEntries[i].AccountId = resultAccount.PrescriptionEntries[i].AccountId;
                    }
                }
            }
        }

        /// <summary>
        /// Speichert eine Account auf dem Server ab.
        /// </summary>
        /// <param name="account">die zu speichernde Abrechnung</param>
        /// <param name="closeFullyAccountedScheine">gibt an, ob Scheine automatisch bei abschließender Abrechnung geschlossen werden sollen
        /// Schein wird nur dann geschlossen, wenn alle "Entrys" abgerechnet sind UND die Option dem Caller übergeben wurde.</param>
        /// <param name="owner">der Besitzer der modalen Fehlerdialoge</param>
        public void SaveAccount(Account account, bool closeFullyAccountedScheine, IWin32Window owner)
        {
            if (account == null)
            {
                throw new ArgumentNullException("account");
            }

            if (owner == null)
            {
                throw new ArgumentNullException("owner");
            }

            if (account.AccountingErrors != null && account.AccountingErrors.Length != 0) // wrapper does not support accounting.haserrors
            {
                return;
            }

            // Without closing, the plain save path is used, which never returns closed Scheine and
            // writes back only entry IDs.
            if (closeFullyAccountedScheine == false)
            {
                SaveAccount(account, owner);
            }
            else
            {
                List<IvSchein> closedScheine;
                SaveAccount(account, closeFullyAccountedScheine, owner, out closedScheine);
            }
        }

        /// <summary>
        /// Save the corresponding account to the server.
        /// </summary>
        /// <param name="account">der die Abrechnung repräsentierende Datensatz</param>
        /// <param name="owner">der Besitzer der modalen Fehlerdialoge</param>
        public void SaveAccount(Account account, IWin32Window owner)
        {
            if (account == null)
            {
                throw new ArgumentNullException("account");
            }

            if (owner == null)
            {
                throw new ArgumentNullException("owner");
            }

            if (account.AccountingErrors != null && account.AccountingErrors.Length != 0) // wrapper does not support accounting.haserrors
            {
                return;
            }

            using (IHausarztPlusService dataSource = ServiceManager.GetService<IHausarztPlusService>())
            {
                Account result = dataSource.SaveAccount(account);
                account.AccountID = result.AccountID;

                // Unlike the closing overload, Entries is not null-checked here, so an account
                // with null Entries throws.
                for (int i = 0; i < account.Entries.Count; i++)
                {
                    account.Entries[i].AccountEntryID = result.Entries[i].AccountEntryID;
                    account.Entries[i].AccountID = result.Entries[i].AccountID;

                    if (account.Entries[i].Cda != null && result.Entries[i].Cda != null)
                    {
                        account.Entries[i].Cda.AccountEntryCdaID = result.Entries[i].Cda.AccountEntryCdaID;
                        account.Entries[i].Cda.AccountEntryID = result.Entries[i].Cda.AccountEntryID;
                    }
                }
            }
        }

        /// <summary>
        /// Sucht alle Accounts anhand des übergebenen Filter.
        /// </summary>
        /// <param name="filter">der zu verwendende Filter</param>
        /// <param name="owner">der Besitzer der modalen Fehlerdialoge</param>
        /// <returns>eine Liste von Accounts oder die leere Liste</returns>
        public List<Account> GetAccountsByFilter(AccountSearchFilter filter, IWin32Window owner)
        {
            if (filter == null)
            {
                throw new ArgumentNullException("filter");
            }

            if (owner == null)
            {
                throw new ArgumentNullException("owner");
            }

            using (IHausarztPlusService dataSource = ServiceManager.GetService<IHausarztPlusService>())
            {
                return new List<Account>(dataSource.GetAccountsByFilter(filter) ?? new Account[0]);
            }
        }

        public Account GetAccountByID(long accountID, bool deepRequest, IWin32Window owner)
        {
            if (owner == null)
            {
                throw new ArgumentNullException("owner");
            }

            using (IHausarztPlusService dataSource = ServiceManager.GetService<IHausarztPlusService>())
            {
                return dataSource.GetAccountByID(accountID, deepRequest);
            }

        }

        /// <summary>
        /// Lädt die Accounts für die angegebene Leistung.
        /// </summary>
        /// <param name="leistungID">die Leistung-ID</param>
        /// <param name="owner">der Besitzer der modalen Fehlerdialoge</param>
        /// <returns>eine Liste von Account mit dieser Leistung oder eine leere Liste</returns>
        public List<Account> GetAccountsByLeistungID(long leistungID, IWin32Window owner)
        {
            if (owner == null)
            {
                throw new ArgumentNullException("owner");
            }

            using (IHausarztPlusService dataSource = ServiceManager.GetService<IHausarztPlusService>())
            {
                return new List<Account>(dataSource.GetAccountsByLeistungID(leistungID) ?? new Account[0]);
            }
        }

        /// <summary>
        /// Gibt den Abrechnungsstatus einer Leistungen zurueck.
        /// </summary>
        /// <param name="leistungID">ID der Leistung</param>
        /// <param name="owner">der Besitzer der modalen Fehlerdialoge</param>
        /// <returns>AccountingState</returns>
        public AccountingState GetAccountingStateForLeistung(long leistungID, IWin32Window owner)
        {
            if (owner == null)
            {
                throw new ArgumentNullException("owner");
            }
            using (IHausarztPlusService dataSource = ServiceManager.GetService<IHausarztPlusService>())
            {
                return dataSource.GetAccountingStateForLeistung(leistungID);
            }
        }

        /// <summary>
        /// Gibt den Abrechnungsstatus einer Leistungen zurueck.
        /// </summary>
        /// <param name="leistungID">ID der Leistung</param>
        /// <param name="referenceDate">Date at wich the account state is calculated</param>
        /// <param name="owner">der Besitzer der modalen Fehlerdialoge</param>
        /// <returns>AccountingState</returns>
        public AccountingState GetAccountingStateForLeistung(long leistungID, DateTime referenceDate, IWin32Window owner)
        {
            if (owner == null)
            {
                throw new ArgumentNullException("owner");
            }
            using (IHausarztPlusService dataSource = ServiceManager.GetService<IHausarztPlusService>())
            {
                return dataSource.GetAccountingStateForLeistung(leistungID, referenceDate);
            }
        }

        public AccountingState CanFavLeistungDeleteWithInfo(long scheinId, DateTime date, AccountingState state)
        {
            //Fav-Leistungen verursachen selbst keine maluS-Leistung. Am wichtigsten ist die Info, dass man im amb Schein eine Leistung löscht, die mit einer Favoriten-Leistung verprobt ist!!!
            //Es kann sein dass die Info bei einer nicht susbtituierten Leistung nicht angezeigt wird weil es höchstwahrscheinlich davon ausgegangen wird, dass die Leistung nur behalten bleiben darf,
            // wenn sie mit einer Prax- oder RücksGeb verproben ist . Das ist aber nicht der fall. Eine nicht substituierte Leistung muss auch mit hinreichenden HVM-Leistungen verproben sein!!!

            //Die Prüfung ist nur für ambulante Scheine
            if (state == AccountingState.CanNotDeleteOrEdit)
            {
                // Only an outcome that blocks deleting or editing is refined into with or without
                // the warning; every other state is returned unchanged.
                IsMessageNeeded(scheinId, date, "ABRD1008", ref state);
            }
            return state;
        }

        /// <summary>
        /// Das Contract Management bietet für die Bestimmung, ob eine Message für den ABRD_1008-Adapter (Schein Löschmeldung) anzuzeigen/auszuführen ist.
        /// Es ist für den ambulanten Scheinen da und löst auf Vertragsebene, ob diese Meldung berücksichtigt werden soll.
        /// </summary>
        public bool IsMessageNeeded(long scheinId, DateTime date, String ABRDMessageKey)
        {
            // Starting from HinterBD makes the shared check leave the state alone, so this
            // overload only reports whether the message is needed.
            AccountingState state = AccountingState.HinterBD;
            return IsMessageNeeded(scheinId, date, ABRDMessageKey, ref state);
        }

        private bool IsMessageNeeded(long scheinId, DateTime date, String ABRDMessageKey, ref AccountingState state)
        {
            var scheinMGmtService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IScheinManagementService>();
            var schein = scheinMGmtService.GetScheinByID(scheinId) as IvSchein;

            if (schein != null)
            {
                if (schein.PatientParticipation != null)
                {
                    var contrct = World.Instance.IntegratedCareContracts.getIntegratedCareContract(
                        schein.SurgeryId, schein.PatientParticipation.IdentifyingContractName, schein.CreationDate);

                    if (contrct != null)
                    { 
                        // The card number of the currently open patient is used, not that of the
                        // Schein's patient, so the result depends on which patient is open.
                        var patient = _PhrService.CurrentPatient;
                        var kvk = patient.GetKvk();
                        // When the patient has no card, an empty IK is passed so the contract
                        // check can still run.
                        if (contrct.hasSoftwareFunction(schein.SurgeryId, ABRDMessageKey, kvk != null ? kvk.IK : string.Empty))
                        {
                            // ABRD1008 funktioniert nur unter der Annahme, dass die Leistung selber 1 Jahr zurück datiert ist
                            if (ABRDMessageKey == "ABRD1008")
                            {
                                var leistungsQuartal = new Quarter(date);
                                var quartalsHeute = new Quarter(DateTime.Today);

                                // The warning applies only when the quarter of the service starts
                                // more than one year before today's quarter; for example, today in
                                // Q3/2024 starts 2024-07-01, minus one year is 2023-07-01, so
                                // services from Q2/2023 or earlier qualify, while Q3/2023 does
                                // not.
                                if (quartalsHeute.GetStartDate().AddYears(-1) > leistungsQuartal.GetStartDate())
                                {
                                    if (state != AccountingState.HinterBD)
                                    {
                                        state = AccountingState.MitBD;
                                    }
                                    return true;
                                }

                                if (state != AccountingState.HinterBD)
                                {
                                    state = AccountingState.OhneBD;
                                }
                                return false;
                            }
                            // Message keys other than ABRD1008 never trigger a message here, even
                            // when the contract has that function.
                            return false;
                        }
                        return false;
                    }
                    return false;
                }
                return false;
            }
            return false;
        }
        #endregion
    }
}
