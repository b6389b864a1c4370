/*
 * Sends accounting runs to an external check module and maps each reply back onto its account. It
 * also answers account and Leistung lookups, finds free account names, stores and deletes
 * Blankoziffern, and reads contract participation data for patient record entries. In a run,
 * SendAccountsToCore filters accounts through AccountIsValid, sends each one with
 * StarteAbrechnungRest, and passes the reply to MapAbrechnungsResultatToAccount. That method sets
 * dispatch fields, errors and counts and writes a text report, and SaveAccount then stores the
 * account. Each data method opens its own DbContext: the account queries wrap failures in
 * SoapException, while the Blankoziffer and record-entry writes roll back, print the exception and
 * rethrow it.
 */
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest;
using Dorrezo.Evlerio.Dal.HausarztPlus;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Legacy.Contract;
using Dorrezo.Evlerio.Services.Legacy.Contract.ContractManagement;
using Dorrezo.Evlerio.Services.Legacy.Contract.Phr;
using Dorrezo.Common;
using Dorrezo.Common.Data;
using Dorrezo.Common.Diagnostics;
using Dorrezo.Common.Services;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Web.Services.Protocols;
using System.Xml;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core
{
	public partial class HausarztPlusService : Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus.IHausarztPlusService, IDisposable
	{
		/// <summary>
		/// Builds one AccountingError for each message whose kind is Fehler and skips every other
		/// kind; null meldungen gives an empty list. The patient id is taken from the last Patient
		/// reference whose id parses as a long. For example, Patient references "12", "x" and "34"
		/// give 34, and a message without a numeric Patient reference gets a null PatientID.
		/// </summary>
		private static List<AccountingError> CreateAccountingErrors(TransferResult resultat)
		{
			List<AccountingError> result = new List<AccountingError>();
			if (resultat.meldungen != null)
			{
				foreach (Meldung meldung in resultat.meldungen)
				{
					if (meldung.meldungsart == Meldungsart.Fehler)
					{
						long? messagePatientId = new long?();
						if (meldung.referenzen != null)
						{
							// The loop reads from a new list built from the references, so it does
							// not enumerate the array itself.
							foreach (Referenz current in new List<Referenz>(meldung.referenzen))
							{
								string referenzTyp = current.referenzTyp;
								if ((referenzTyp == "Patient"))
								{
									if (long.TryParse(current.id, out long referencedPatientId))
									{
										messagePatientId = new long?(referencedPatientId);
									}
								}
							}
						}
						AccountingError accountingError = new AccountingError
						{
							ErrorCode = meldung.code,
							ErrorMessage = meldung.nachricht,
							ErrorType = (AccountingErrorType)Enum.Parse(typeof(AccountingErrorType), meldung.kategorie),
							TransferStatus = (AccountingTransferStatus)Enum.Parse(typeof(AccountingTransferStatus), resultat.uebermittlungsStatus),
							PatientID = messagePatientId
						};
						result.Add(accountingError);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Sends the accounting files of the valid accounts to the check module (with the test
		/// system under a test licence), takes each result over into its account and stores the
		/// accounts. A real accounting closes the Scheine its sent account fully accounts; a test
		/// run is sent but not stored. The patient id names the one patient of the run (0 for
		/// several) and is written to the log.
		/// </summary>
		private void SendAccountsToCore(Dictionary<Account, AbstractRequest> accounts, AccountingType accountingType, long costCenterID, long patientId)
		{
			// Runs once over the whole dictionary before any request is sent.
			CheckForTestLicense(accounts);
			foreach (KeyValuePair<Account, AbstractRequest> item in accounts)
			{
				Account account = item.Key;
				StarteAbrechnungRequest request = item.Value as StarteAbrechnungRequest;
				// A skipped account is not sent, logged or saved. AccountIsValid may already have
				// removed its practice-fee entries, and those removals stay on the account object.
				if (request == null || !AccountIsValid(account))
				{
					continue;
				}
				StarteAbrechnungResult result = StarteAbrechnungRest(GetHPMHttpAddress(Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus.HPMConfigurationName.HPM), request);
				if (result == null)
				{
					// A missing reply is replaced by a result carrying a fixed message and code,
					// so the account is still mapped, logged and saved with that error.
					result = (StarteAbrechnungResult)AddError(new StarteAbrechnungResult(), "api/latest/hzv/abrechnungen: Vom HÄVG-Prüfmodul wurde kein gültiges Ergebnis zurückgeliefert. Bitte versuchen Sie es später erneut.", "CO00001");
				}
				MapAbrechnungsResultatToAccount(account, result);
				Log.Info(string.Format("Abrechnung {0} (Kostenstelle {1}, Patient {2}): {3}", account.AccountName, costCenterID, patientId, result.status));
				if (accountingType != AccountingType.TestRun)
				{
					Dorrezo.Evlerio.Beo.ScheinManagement.IvSchein[] closedScheine;
					// The second argument is true only for a real accounting whose status is Sent,
					// which the mapping sets for OK or TeilweiseVerarbeitet replies. The closed
					// Scheine returned here are not used further.
					SaveAccount(account, accountingType == AccountingType.Accounting && account.DispatchStatus == DispatchStatus.Sent, out closedScheine);
				}
			}
		}

		/// <summary>
		/// Copies one check-module reply onto the account and records the same facts as report
		/// lines. Dispatch fields, errors, counts and transfer data are set on the account first,
		/// and the report file is written last, so a failed write leaves the account changes in
		/// place.
		/// </summary>
		private void MapAbrechnungsResultatToAccount(Account account, StarteAbrechnungResult resultat)
		{
			StringBuilder stringBuilder = new StringBuilder();
			StringBuilder arg_33_0 = stringBuilder;
			// The header reads "Abrechnungsresultat <name> <date> <time>" in the current culture's
			// short formats. The date and the time come from two separate DateTime.Now reads.
			Object[] headerParts = new Object[6];
			headerParts[0] = "Abrechnungsresultat ";
			headerParts[1] = account.AccountName;
			headerParts[2] = " ";
			int dateIndex = 3;
			DateTime dateTime = DateTime.Now;
			headerParts[dateIndex] = dateTime.ToShortDateString();
			headerParts[4] = " ";
			int timeIndex = 5;
			dateTime = DateTime.Now;
			headerParts[timeIndex] = dateTime.ToShortTimeString();
			arg_33_0.AppendLine(String.Concat(headerParts));
			// An empty transferId leaves any TransferId already on the account unchanged.
			if (!String.IsNullOrEmpty(resultat.transferId))
			{
				account.TransferId = resultat.transferId;
				stringBuilder.AppendLine("TransferId: " + resultat.transferId);
			}
			// Both statuses mark the account as sent with the current time. Only OK also stores
			// the transfer protocol and the offline volume data.
			if ((resultat.status == "OK" || resultat.status == "TeilweiseVerarbeitet"))
			{
				account.DispatchDate = DateTime.Now;
				account.DispatchStatus = DispatchStatus.Sent;
				stringBuilder.AppendLine("Versand wird auf gesendet gesetzt.");
				if ((resultat.status == "OK"))
				{
					if (resultat.uebermittlungsprotokoll != null && resultat.uebermittlungsprotokoll.Length > 0)
					{
						// Convert.FromBase64String throws FormatException for text that is not
						// valid base64, which ends the mapping.
						account.AccountTransferProtocol = Convert.FromBase64String(resultat.uebermittlungsprotokoll);
					}
					if (resultat.datentraeger != null && !String.IsNullOrEmpty(resultat.datentraeger.datentraegerID))
					{
						stringBuilder.AppendLine("Offline-Abrechnung: Datenträger-ID:" + resultat.datentraeger.datentraegerID.ToString());
						account.OfflineAccountData = new AccountVolume();
						if (!String.IsNullOrEmpty(resultat.datentraeger.begleitschreiben))
						{
							account.OfflineAccountData.AccompanyingLetter = Convert.FromBase64String(resultat.datentraeger.begleitschreiben);
						}
						if (!String.IsNullOrEmpty(resultat.datentraeger.isoImage))
						{
							account.OfflineAccountData.IsoImage = Convert.FromBase64String(resultat.datentraeger.isoImage);
						}
						if (!String.IsNullOrEmpty(resultat.datentraeger.datentraegerID))
						{
							account.OfflineAccountData.VolumeId = resultat.datentraeger.datentraegerID;
						}
						// The path extension joins cost center name, care provider name and
						// contract name. For example, "K1", "P1" and "V1" give "K1\P1\V1" on
						// Windows.
						string name = CostCenter.FindByID(account.CostCenterID).Name;
						string name2 = CareProvider.FindByID(account.CareProviderID).Name;
						string identifyingContractName = account.IdentifyingContractName;
						string pathExtension = Path.Combine(Path.Combine(name, name2), identifyingContractName);
						account.OfflineAccountData.PathExtension = pathExtension;
					}
				}
			}
			// The account's error array is replaced as a whole, so errors from an earlier run do
			// not remain.
			List<AccountingError> list = HausarztPlusService.CreateAccountingErrors(resultat, account);
			account.AccountingErrors = list.ToArray();
			// Every message goes into the report, whatever its kind, as "Meldung: text (code)".
			if (resultat.meldungen != null)
			{
				foreach (Meldung current in resultat.meldungen)
				{
					stringBuilder.AppendLine(String.Concat(new String[]
					{
						"Meldung: ",
						current.nachricht,
						" (",
						current.code,
						")"
					}));
				}
			}
			stringBuilder.AppendLine("Status: " + resultat.status);
			stringBuilder.AppendLine("Übermittlungsstatus: " + resultat.uebermittlungsStatus);
			// The note about a missing protocol is added for any status, including errors.
			if (String.IsNullOrEmpty(resultat.uebermittlungsprotokoll))
			{
				stringBuilder.AppendLine("Versandprotokoll: Es wurde kein Versandprotokoll vom Prüfmodul übermittelt!");
			}
			// Patient ids and then service ids are written space-separated, one line each; the
			// array variable is reused for the service ids.
			if (resultat.uebermittlungsBeleg != null)
			{
				stringBuilder.AppendLine("Uebermittlungsbeleg Patienten:");
				string[] patientenIds = resultat.uebermittlungsBeleg.patientenIds;
				foreach (string receiptPatientId in patientenIds)
				{
					stringBuilder.Append(receiptPatientId + " ");
				}
				stringBuilder.AppendLine("");
				stringBuilder.AppendLine("Uebermittlungsbeleg Leistungen:");
				patientenIds = resultat.uebermittlungsBeleg.leistungsIds;
				foreach (string receiptServiceId in patientenIds)
				{
					stringBuilder.Append(receiptServiceId + " ");
				}
				stringBuilder.AppendLine("");
			}
			// DocumentationCounts is replaced only when counts were returned, and then holds up to
			// two entries: Leistungen first, then Diagnosen. The per-kind detail counts go only
			// into the report and are not stored on the account.
			if (resultat.abrechnungsAnzahlen != null)
			{
				stringBuilder.AppendLine("AbrechnungsAnzahlen:");
				List<AccountingDocumentationCount> documentationCounts = new List<AccountingDocumentationCount>();
				if (resultat.abrechnungsAnzahlen != null && resultat.abrechnungsAnzahlen.leistungenAnzahl != null)
				{
					AccountingDocumentationCount servicesCount = new AccountingDocumentationCount
					{
						Count = resultat.abrechnungsAnzahlen.leistungenAnzahl.anzahl,
						DocumentationType = AccountingDocumentationType.Leistungen
					};
					documentationCounts.Add(servicesCount);
					if (resultat.abrechnungsAnzahlen.leistungenAnzahl.leistungenAnzahlDetail != null)
					{
						Leistungenanzahldetail[] leistungenAnzahlDetail = resultat.abrechnungsAnzahlen.leistungenAnzahl.leistungenAnzahlDetail;
						foreach (Leistungenanzahldetail serviceDetail in leistungenAnzahlDetail)
						{
							stringBuilder.AppendLine(String.Concat(new Object[]
							{
								"Dokumentationstyp: ",
								serviceDetail.auspraegung,
								" Anzahl: ",
								serviceDetail.anzahl
							}));
						}
					}
				}
				if (resultat.abrechnungsAnzahlen != null && resultat.abrechnungsAnzahlen.diagnosenAnzahl != null)
				{
					AccountingDocumentationCount diagnosesCount = new AccountingDocumentationCount
					{
						Count = resultat.abrechnungsAnzahlen.diagnosenAnzahl.anzahl,
						DocumentationType = AccountingDocumentationType.Diagnosen
					};
					documentationCounts.Add(diagnosesCount);
					if (resultat.abrechnungsAnzahlen.diagnosenAnzahl.diagnosenAnzahlDetail != null)
					{
						Diagnosenanzahldetail[] diagnosenAnzahlDetail = resultat.abrechnungsAnzahlen.diagnosenAnzahl.diagnosenAnzahlDetail;
						foreach (Diagnosenanzahldetail diagnosisDetail in diagnosenAnzahlDetail)
						{
							stringBuilder.AppendLine(String.Concat(new Object[]
							{
								"Dokumentationstyp: ",
								diagnosisDetail.auspraegung,
								" Anzahl: ",
								diagnosisDetail.anzahl
							}));
						}
					}
				}
				account.DocumentationCounts = documentationCounts.ToArray();
			}
			// Each fallback is tried only when the previous folder lookup returned an empty
			// string: common application data, then user application data, then the temp path,
			// then a fixed folder.
			string reportFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
			if (reportFolder.Length == 0)
			{
				reportFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
			}
			if (reportFolder.Length == 0)
			{
				reportFolder = Path.GetTempPath();
			}
			if (reportFolder.Length == 0)
			{
				reportFolder = "c:\\temp";
			}
			// If the base folder is missing and cannot be created, the drive root is used instead.
			DirectoryInfo directoryInfo = new DirectoryInfo(reportFolder);
			if (!directoryInfo.Exists)
			{
				try
				{
					directoryInfo.Create();
				}
				catch (Exception)
				{
					reportFolder = "c:\\";
				}
			}
			directoryInfo = null;
			if (reportFolder.Length > 0)
			{
				// The report goes into a fixed subfolder below the resolved base folder.
				reportFolder = Path.Combine(reportFolder, "DORREZO");
				directoryInfo = new DirectoryInfo(reportFolder);
				if (!directoryInfo.Exists)
				{
					try
					{
						directoryInfo.Create();
						// DirectoryInfo caches its state, so Refresh is needed for Exists to
						// report the directory just created.
						directoryInfo.Refresh();
					}
					catch (Exception ex)
					{
						reportFolder = "c:\\";
						Log.Warn("Der Bericht konnte nicht erstellt werden:\r\n" + ex.Message + "\r\n" + stringBuilder.ToString());
					}
				}
				// Checks the object made for the DORREZO subfolder. If its creation failed, Exists
				// stays false and no report is written; the report text is logged in the catch above.
				if (directoryInfo.Exists)
				{
					try
					{
						// The file name carries a local timestamp to the second in the format
						// yyyyMMddHHmmss.
						string reportPath = Path.Combine(reportFolder, "Abrechnungsbericht-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".log");
						if (File.Exists(reportPath))
						{
							// On a name clash, suffixes _0001 to _9999 are tried in turn, reading
							// the clock again each time. If all of them exist, the last candidate
							// is overwritten by WriteAllText.
							for (Int32 i = 1; i < 10000; i++)
							{
								reportPath = Path.Combine(reportFolder, String.Concat(new String[]
								{
									"Abrechnungsbericht-",
									DateTime.Now.ToString("yyyyMMddHHmmss"),
									"_",
									i.ToString().PadLeft(4, '0'),
									".log"
								}));
								if (!File.Exists(reportPath))
								{
									break;
								}
							}
						}
						File.WriteAllText(reportPath, stringBuilder.ToString());
					}
					catch (Exception ex)
					{
						// A failed write is only logged along with the full report text; the
						// method still returns normally.
						Log.Warn("Der Bericht konnte nicht erstellt werden:\r\n" + ex.Message + "\r\n" + stringBuilder.ToString());
					}
				}
			}
			else
			{
				Log.Warn("Der Bericht konnte nicht erstellt werden (Kein Pfad ermittelt):\r\n" + stringBuilder.ToString());
			}
		}

		/// <summary>
		/// Returns false for a null account, schema validation errors, errors in the last audit, or
		/// no billable content. An account has no billable content when, after its practice-fee
		/// entries are removed, Entries is empty and it has no prescription or referral entries.
		/// The removal changes the passed account even when the result is false.
		/// </summary>
		private static bool AccountIsValid(Account account)
		{
			bool result = true;
			if (account == null)
			{
				return false;
			}
			if (account.HasSchemaValidationErrors)
			{
				result = false;
			}
			if (account.Entries != null)
			{
				// The loop runs backwards so that RemoveAt does not shift entries that have not
				// been checked yet.
				for (Int32 i = account.Entries.Count - 1; i >= 0; i--)
				{
					if (account.Entries[i].Helper != null && !String.IsNullOrEmpty(account.Entries[i].Helper.LeistungsZiffer) && HausarztPlusService.IsPracticeFeeZiffer(account.Entries[i].Helper.LeistungsZiffer))
					{
						account.Entries.RemoveAt(i);
					}
				}
				// A null Entries list skips this check, so such an account is not rejected for
				// being empty.
				if (account.Entries.Count == 0 && (account.PrescriptionEntries == null || account.PrescriptionEntries.Count == 0) && (account.ReferralEntries == null || account.ReferralEntries.Count == 0))
				{
					result = false;
				}
			}
			if (account.LastAuditResultLog.HasErrors)
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Compares against every entry of _PracticeFeeZiffernForQ4, ignoring case under
		/// culture-sensitive rules, so a lowercase code matches an uppercase entry.
		/// </summary>
		private static Boolean IsPracticeFeeZiffer(String ziffer)
		{
			Boolean result = false;
			String[] practiceFeeZiffern = HausarztPlusService._PracticeFeeZiffernForQ4;
			foreach (String a in practiceFeeZiffern)
			{
				if (String.Compare(a, ziffer, true) == 0)
				{
					result = true;
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Loads the accounts with their details (DeepRequest) that reference the given Leistung; a
		/// null result becomes an empty array. Any failure is rethrown as a SoapException carrying
		/// the message, with the exception type name as its code.
		/// </summary>
		public Account[] GetAccountsByLeistungID(Int64 leistungID)
		{
			Account[] result;
			try
			{
				AccountSearchFilter accountSearchFilter = new AccountSearchFilter();
				accountSearchFilter.DeepRequest = true;
				accountSearchFilter.LeistungID = new Int64?(leistungID);
				using (DbContext dbContext = new DbContext())
				{
					List<Account> accountsByFilter = new AccountingDataAccess(dbContext).GetAccountsByFilter(accountSearchFilter);
					result = ((accountsByFilter == null) ? new Account[0] : accountsByFilter.ToArray());
				}
			}
			catch (Exception ex)
			{
				throw new SoapException(ex.Message, new XmlQualifiedName(ex.GetType().Name));
			}
			return result;
		}

		public AccountingState GetAccountingStateForLeistung(Int64 leistungID)
		{
			return GetAccountingStateForLeistung(leistungID, DateTime.Now);
		}

		/// <summary>
		/// Opens one context for the query, and the using block disposes it before the result is
		/// returned.
		/// </summary>
		public AccountingState GetAccountingStateForLeistung(Int64 leistungID, DateTime referenceDate)
		{
			try
			{
				using (DbContext dbContext = new DbContext())
				{
					return GetAccountingStateForLeistung(leistungID, referenceDate, dbContext);
				}
			}
			catch (Exception ex)
			{
				throw new SoapException(ex.Message, new XmlQualifiedName(ex.GetType().Name));
			}
		}

		/// <summary>
		/// Returns Accounted as soon as at least one account references the Leistung, and
		/// Unaccounted for a null or empty result. The query is shallow because only the count
		/// matters.
		/// </summary>
		private AccountingState GetAccountingStateForLeistung(Int64 leistungID, DateTime referenceDate, DbContext dbContext)
		{
			AccountingState result;
			try
			{
				AccountSearchFilter accountSearchFilter = new AccountSearchFilter();
				accountSearchFilter.DeepRequest = false;
				accountSearchFilter.LeistungID = new Int64?(leistungID);
				List<Account> accountsByFilter = new AccountingDataAccess(dbContext).GetAccountsByFilter(accountSearchFilter);
				result = ((accountsByFilter == null || accountsByFilter.Count < 1) ? AccountingState.Unaccounted : AccountingState.Accounted);
			}
			catch (Exception ex)
			{
				throw new SoapException(ex.Message, new XmlQualifiedName(ex.GetType().Name));
			}
			return result;
		}

		/// <summary>
		/// A null name throws ArgumentNullException and an empty name throws
		/// ArgumentOutOfRangeException; both reach the caller as a SoapException. The result is
		/// true when the name filter returns at least one account.
		/// </summary>
		public bool CheckAccountNameExists(String accountName)
		{
			bool result;
			try
			{
				if (accountName == null)
				{
					throw new System.ArgumentNullException("accountName");
				}
				if (String.IsNullOrEmpty(accountName))
				{
					throw new System.ArgumentOutOfRangeException("accountName");
				}
				AccountSearchFilter accountSearchFilter = new AccountSearchFilter();
				accountSearchFilter.DeepRequest = false;
				accountSearchFilter.AccountName = accountName;
				using (DbContext dbContext = new DbContext())
				{
					List<Account> accountsByFilter = new AccountingDataAccess(dbContext).GetAccountsByFilter(accountSearchFilter);
					result = (accountsByFilter != null && accountsByFilter.Count >= 1);
				}
			}
			catch (Exception ex)
			{
				throw new SoapException(ex.Message, new XmlQualifiedName(ex.GetType().Name));
			}
			return result;
		}

		/// <summary>
		/// Repeats until CheckAccountNameExists reports the name as free, with one database query
		/// for each candidate. For example, a taken "Abr" becomes "Abr_1"; if that is taken too,
		/// "Abr_2".
		/// </summary>
		public String ValidateAccountName(String accountName)
		{
			try
			{
				if (accountName == null)
				{
					throw new System.ArgumentNullException("accountName");
				}
				if (String.IsNullOrEmpty(accountName))
				{
					throw new System.ArgumentOutOfRangeException("accountName");
				}
				while (CheckAccountNameExists(accountName))
				{
					Int32 count = 1;
					String pattern = "[_](?<n>[\\d]+)$";
					// The date-like suffix is checked first so that it is not read as a counter.
					// "X_1234_56_78" becomes "X_1234_56_78_1" rather than "X_1234_56_79".
					String pattern2 = "[_][\\d]{4}[_][\\d]{2}[_][\\d]{2}$";
					bool appendCounter = false;
					if (Regex.IsMatch(accountName, pattern2))
					{
						appendCounter = true;
					}
					else if (Regex.IsMatch(accountName, pattern))
					{
						// If the digits do not fit in Int32, TryParse fails and sets count to 0.
						// "X_99999999999" then becomes "X_0", and "X_1" on the next pass if that
						// name is taken.
						if (Int32.TryParse(Regex.Match(accountName, pattern).Groups["n"].Value ?? String.Empty, out count))
						{
							count++;
						}
						// Everything from the last underscore on is replaced by the new counter.
						String startString = accountName.Substring(0, accountName.LastIndexOf('_'));
						accountName = String.Format("{0}_{1}", startString, count);
					}
					else
					{
						appendCounter = true;
					}
					if (appendCounter)
					{
						accountName = String.Format("{0}_{1}", accountName, count);
					}
				}
				return accountName;
			}
			catch (Exception ex)
			{
				throw new SoapException(ex.Message, new XmlQualifiedName(ex.GetType().Name));
			}
		}

		/// <summary>
		/// Returns the accounts the data access finds for the cache id; a null result becomes an
		/// empty array, and failures are wrapped in SoapException.
		/// </summary>
		public Account[] GetShippingPrintDocumentByID(Int64 cacheID)
		{
			Account[] result;
			try
			{
				using (DbContext dbContext = new DbContext())
				{
					AccountingDataAccess accountingDataAccess = new AccountingDataAccess(dbContext);
					List<Account> shippingPrintDocumentByID = accountingDataAccess.GetShippingPrintDocumentByID(cacheID);
					result = ((shippingPrintDocumentByID == null) ? new List<Account>() : shippingPrintDocumentByID).ToArray();
				}
			}
			catch (Exception ex)
			{
				throw new SoapException(ex.Message, new XmlQualifiedName(ex.GetType().Name));
			}
			return result;
		}

		/// <summary>
		/// Reads inside a transaction. On failure it rolls back, prints the exception to the
		/// console and rethrows it unwrapped, not as a SoapException. The finally block commits any
		/// transaction still open.
		/// </summary>
		public Blankoziffer[] GetBlankoZiffern(BlankoZifferRequest r)
		{
			Blankoziffer[] result;
			using (DbContext dbContext = new DbContext())
			{
				try
				{
					dbContext.BeginTransaction();
					List<Blankoziffer> blankoZiffern = new HausarztPlusDataAccess(dbContext).GetBlankoZiffern(r);
					dbContext.Commit();
					result = blankoZiffern.ToArray();
				}
				catch (Exception ex)
				{
					if (dbContext != null)
					{
						dbContext.Rollback();
					}
					Console.WriteLine(ex);
					throw;
				}
				finally
				{
					if (dbContext.InTransaction)
					{
						dbContext.Commit();
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Stores the Blankoziffer in its own transaction and returns the id reported by the data
		/// access; failures roll back and are rethrown.
		/// </summary>
		public Int64 BlankoZifferToDB(Blankoziffer cypher)
		{
			Int64 result;
			using (DbContext dbContext = new DbContext())
			{
				try
				{
					dbContext.BeginTransaction();
					Int64 storedZifferId = new HausarztPlusDataAccess(dbContext).BlankoZifferToDB(cypher);
					dbContext.Commit();
					result = storedZifferId;
				}
				catch (Exception ex)
				{
					if (dbContext != null)
					{
						dbContext.Rollback();
					}
					Console.WriteLine(ex);
					throw;
				}
				finally
				{
					if (dbContext.InTransaction)
					{
						dbContext.Commit();
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Deletes in a single transaction; on failure it rolls back, prints and rethrows the
		/// exception.
		/// </summary>
		public void BlankoZifferDelete(Int64 blankoZifferId)
		{
			using (DbContext dbContext = new DbContext())
			{
				try
				{
					dbContext.BeginTransaction();
					new HausarztPlusDataAccess(dbContext).BlankoZifferDelete(blankoZifferId);
					dbContext.Commit();
				}
				catch (Exception ex)
				{
					if (dbContext != null)
					{
						dbContext.Rollback();
					}
					Console.WriteLine(ex);
					throw;
				}
				finally
				{
					if (dbContext.InTransaction)
					{
						dbContext.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Reads without a transaction; a failure is printed to the console and rethrown unchanged.
		/// </summary>
		public DeniedContract[] GetDeniedContracts(Int64 patientId, Int64 costCenterId)
		{
			DeniedContract[] result;
			using (DbContext dbContext = new DbContext())
			{
				try
				{
					result = new HausarztPlusDataAccess(dbContext).GetDeniedContracts(patientId, costCenterId).ToArray();
				}
				catch (Exception ex)
				{
					Console.WriteLine(ex);
					throw;
				}
			}
			return result;
		}

		/// <summary>
		/// Passes the request to the data access and returns its list as an array; a failure is
		/// printed and rethrown unchanged.
		/// </summary>
		public PatientParticipationDetail[] GetPatientParticipationDetails(PatientParticipationDetailRequest patientParticipationDetailRequest)
		{
			PatientParticipationDetail[] result;
			using (DbContext dbContext = new DbContext())
			{
				try
				{
					result = new HausarztPlusDataAccess(dbContext).GetPatientParticipationDetails(patientParticipationDetailRequest).ToArray();
				}
				catch (Exception ex)
				{
					Console.WriteLine(ex);
					throw;
				}
			}
			return result;
		}

		/// <summary>
		/// Returns info for the first participation of the patient whose contract name equals the
		/// requested name exactly. That participation must not have ended before today, must not be
		/// declined, and must have a contract found for the cost center at the current time. It
		/// returns null when the contract management service is unavailable or nothing matches.
		/// </summary>
		public PatientParticipationInfoResponse GetPatientParticipationInfo(PatientParticipationInfoRequest infoRequest)
		{
			Guard.ArgumentNotNull<PatientParticipationInfoRequest>(infoRequest, "infoRequest");
			IContractManagementService service = ServiceManager.GetService<IContractManagementService>();
			PatientParticipationInfoResponse result;
			if (service != null)
			{
				using (IEnumerator<Dorrezo.Evlerio.Beo.ContractManagement.PatientParticipation> enumerator = ((IEnumerable<Dorrezo.Evlerio.Beo.ContractManagement.PatientParticipation>)service.GetAllPatientParticipations(new Int64?(infoRequest.PatientId), infoRequest.CareProviderId, infoRequest.CostcenterId)).GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						Dorrezo.Evlerio.Beo.ContractManagement.PatientParticipation current = enumerator.Current;
						if (current.IdentifyingContractName == infoRequest.IdentifiyingName)
						{
							DateTime participationDateIsNull = DateTime.Now;
							if (current.ParticipationUntil != null)
							{
								DateTime value = current.ParticipationUntil.Value;
								// A participation ending today still counts; only an end date
								// before today skips it.
								if (value.Date < participationDateIsNull.Date)
								{
									continue;
								}
							}
							if (current.ParticipationDeclined == null)
							{
								// When a start date exists, it alone decides: a start after today
								// means requested only. For example, a start tomorrow gives true
								// and a start today gives false. Without a start date, a set
								// request date gives true.
								bool isOnlyRequested = current.ParticipationRequested != null;
								if (current.ParticipationFrom != null)
								{
									DateTime value = current.ParticipationFrom.Value;
									isOnlyRequested = (value.Date > DateTime.Now.Date);
								}
								Dorrezo.Evlerio.Security.Wrapper.IntegratedCareContract integratedCareContract = World.Instance.IntegratedCareContracts.getIntegratedCareContract(infoRequest.CostcenterId, current.IdentifyingContractName, participationDateIsNull);
								// If no contract is found, the loop moves on to the next
								// participation rather than returning.
								if (integratedCareContract != null)
								{
									PatientParticipationInfoResponse patientParticipationInfoResponse = new PatientParticipationInfoResponse();
									patientParticipationInfoResponse.ContractName = integratedCareContract.Name;
									patientParticipationInfoResponse.IdentifyingName = integratedCareContract.IdentifyingName;
									patientParticipationInfoResponse.IsOnlyRequested = isOnlyRequested;
									result = patientParticipationInfoResponse;
									return result;
								}
							}
						}
					}
				}
			}
			result = null;
			return result;
		}

		/// <summary>
		/// Resolves contract data by participation type and stores a new patient record entry for
		/// it in one transaction. S3C contracts are looked up at revisionDate; all other types are
		/// looked up at revisionDate and again at today if the first lookup finds nothing. When no
		/// contract is found, nothing is written and null is returned.
		/// </summary>
		public Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry UpdatePhrContractEntry(long participationId, long costCenterId, long careProviderId, long patientId, string identifyingContractName, DateTime revisionDate, Dorrezo.Evlerio.Beo.ContractManagement.ParticipationStatus status, Dorrezo.Evlerio.Security.Wrapper.ParticipationType participationType)
		{
			Dorrezo.Evlerio.Security.GeneralContractInformation generalContractInformation = null;
			switch (participationType)
			{
			case Dorrezo.Evlerio.Security.Wrapper.ParticipationType.S3C:
			{
				Dorrezo.Evlerio.Security.S3C.S3CDataContainer contract = World.Instance.S3CContracts.GetContract(costCenterId, identifyingContractName, revisionDate);
				if (contract != null)
				{
					generalContractInformation = new Dorrezo.Evlerio.Security.GeneralContractInformation(contract);
				}
				break;
			}
			case Dorrezo.Evlerio.Security.Wrapper.ParticipationType.IV:
			case Dorrezo.Evlerio.Security.Wrapper.ParticipationType.HzV:
			default:
			{
				Dorrezo.Evlerio.Security.Wrapper.IntegratedCareContract integratedCareContract = World.Instance.IntegratedCareContracts.getIntegratedCareContract(costCenterId, identifyingContractName, revisionDate);
				if (integratedCareContract == null)
				{
					integratedCareContract = World.Instance.IntegratedCareContracts.getIntegratedCareContract(costCenterId, identifyingContractName, DateTime.Today);
				}
				if (integratedCareContract != null)
				{
					generalContractInformation = new Dorrezo.Evlerio.Security.GeneralContractInformation(integratedCareContract);
				}
				break;
			}
			}
			Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry patientRecordEntry = null;
			if (generalContractInformation != null)
			{
				patientRecordEntry = new Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry();
				Dorrezo.Evlerio.Beo.HAContract.ContractRecordEntryDetail contractRecordEntryDetail = new Dorrezo.Evlerio.Beo.HAContract.ContractRecordEntryDetail(participationId, generalContractInformation.ContractName, status, generalContractInformation.TypeOfParticipation);
				// The detail id and the participation id are the same value.
				contractRecordEntryDetail.IdDetail = participationId;
				// The entry type comes from the record service for the contract's system type, and
				// the user is taken from the current session.
				patientRecordEntry.EntryType = _PhrService.GetEntryTypeBySystemEntryType(generalContractInformation.SystemType);
				patientRecordEntry.EntryDetail = contractRecordEntryDetail;
				patientRecordEntry.TimeInserted = System.DateTime.Now;
				patientRecordEntry.AccountingMode = Dorrezo.Evlerio.Security.AccountingMode.Entry;
				patientRecordEntry.UserId = World.Instance.CurrentUser.ID;
				patientRecordEntry.CostCenterId = costCenterId;
				patientRecordEntry.CareProviderId = careProviderId;
				patientRecordEntry.PatientId = patientId;
				if (patientRecordEntry.EntryDetail is Dorrezo.Evlerio.Beo.HAContract.ContractRecordEntryDetail)
				{
					Dorrezo.Evlerio.Beo.HAContract.ContractRecordEntryDetail contractRecordEntryDetail2 = (Dorrezo.Evlerio.Beo.HAContract.ContractRecordEntryDetail)patientRecordEntry.EntryDetail;
					contractRecordEntryDetail2.ContractName = generalContractInformation.ContractName;
					contractRecordEntryDetail2.ParticipationStatus = status;
					// The display text is built from the detail after its name and status have
					// been set.
					patientRecordEntry.DetailText = contractRecordEntryDetail2.ToPatientRecordString();
				}
				else
				{
					System.String message = System.String.Format("Unable to cast {0} to {1}.", (patientRecordEntry.EntryDetail).GetType().FullName, typeof(Dorrezo.Evlerio.Beo.HAContract.ContractRecordEntryDetail).FullName);
					throw new System.InvalidOperationException(message);
				}
				using (DbContext dbContext = new DbContext())
				{
					try
					{
						dbContext.BeginTransaction();
						HausarztPlusDataAccess hausarztPlusDataAccess = new HausarztPlusDataAccess(dbContext);
						hausarztPlusDataAccess.UpdatePhrContractEntry(patientRecordEntry);
						dbContext.Commit();
					}
					catch (System.Exception ex)
					{
						if (dbContext != null)
						{
							dbContext.Rollback();
						}
						System.Console.WriteLine(ex);
						throw;
					}
					finally
					{
						if (dbContext.InTransaction)
						{
							dbContext.Commit();
						}
					}
					return patientRecordEntry;
				}
			}
			return patientRecordEntry;
		}

		/// <summary>
		/// Deletes all record entries of the participation for one system entry type. S3C maps to
		/// HaVertragS3C; IV, HzV and any other type keep HaFalltrennung.
		/// </summary>
		public void DeletePhrContractEntry(long participationId, Dorrezo.Evlerio.Security.Wrapper.ParticipationType participationType)
		{
			Dorrezo.Evlerio.Beo.Phr.SystemEntryType systemEntryType = Dorrezo.Evlerio.Beo.Phr.SystemEntryType.HaFalltrennung;
			switch (participationType)
			{
			case Dorrezo.Evlerio.Security.Wrapper.ParticipationType.S3C:
				systemEntryType = Dorrezo.Evlerio.Beo.Phr.SystemEntryType.HaVertragS3C;
				break;
			case Dorrezo.Evlerio.Security.Wrapper.ParticipationType.IV:
				break;
			case Dorrezo.Evlerio.Security.Wrapper.ParticipationType.HzV:
				break;
			}
			// The entry is fetched again after each deletion, and the loop stops once no entry
			// with a positive IdEntry is left. Each deletion runs in its own transaction and
			// context.
			for (Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry patientRecordEntryByIdEntryDetail = _PhrService.GetPatientRecordEntryByIdEntryDetail(participationId, systemEntryType); patientRecordEntryByIdEntryDetail != null && patientRecordEntryByIdEntryDetail.IdEntry > 0L; patientRecordEntryByIdEntryDetail = _PhrService.GetPatientRecordEntryByIdEntryDetail(participationId, systemEntryType))
			{
				using (DbContext dbContext = new DbContext())
				{
					try
					{
						dbContext.BeginTransaction();
						new Dorrezo.Evlerio.Dal.Phr.PatientRecordEntryDataAccess(dbContext).DeleteEntry(patientRecordEntryByIdEntryDetail.IdEntry);
						dbContext.Commit();
					}
					catch (System.Exception ex)
					{
						if (dbContext != null)
						{
							dbContext.Rollback();
						}
						System.Console.WriteLine(ex);
						throw;
					}
					finally
					{
						if (dbContext.InTransaction)
						{
							dbContext.Commit();
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns whatever date the data access finds, which may be null. It runs without a
		/// transaction; a failure is printed and rethrown unchanged.
		/// </summary>
		public DateTime? GetFalltrennungsdatum(long patientId, long costCenterId)
		{
			DateTime? falltrennungsdatum;
			using (DbContext dbContext = new DbContext())
			{
				try
				{
					HausarztPlusDataAccess hausarztPlusDataAccess = new HausarztPlusDataAccess(dbContext);
					falltrennungsdatum = hausarztPlusDataAccess.GetFalltrennungsdatum(patientId, costCenterId);
				}
				catch (System.Exception ex)
				{
					System.Console.WriteLine(ex);
					throw;
				}
			}
			return falltrennungsdatum;
		}
	}
}
