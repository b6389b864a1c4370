/*
 * Runs the server side of a quarterly KVDT accounting. It collects a surgery's unaccounted scheine
 * into containers, prunes them by rule checks into accountable ones and per-schein messages,
 * writes the con file, runs an external check module batch and, for real runs, the crypt module.
 * It also keeps a dated backup of every produced file. The container list and AccountingResult
 * move between the methods: GetPatientScheinMap builds the containers, FilterScheine prunes them
 * in place, GetCon produces the result, WriteResultBackup persists it, ReadAccountingBackup reads
 * it back and UndoAccounting reverses it. All locations are app settings resolved against the
 * folder of the executing assembly, and backups live under kvdtResultFolder as
 * BSNR/quarter/ddMMyyyy_HHmmss. The XPM data and list folders are shared working areas that each
 * GetCon run empties and refills, so two overlapping runs would clear each other's files.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;

using Dorrezo.Evlerio.Dal;
using Dorrezo.Evlerio.DataExchange;
using Dorrezo.Evlerio.DataExchange.Xdt;
using Dorrezo.Evlerio.Services;
using Dorrezo.Evlerio.Services.Legacy.Contract;
using Dorrezo.Evlerio.Services.Legacy.Contract.Diagnoses;
using Dorrezo.Evlerio.Services.Legacy.Patient.Contract;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;

using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.Accounting;
using Dorrezo.Evlerio.Beo.Accounting.KVDT;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Constant;
using Dorrezo.Evlerio.Beo.ContractManagement;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.Diagnoses.KRW;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.ScheinManagement;

using Dorrezo.Evlerio.Dal.ScheinManagement;
using Dorrezo.Evlerio.Dal.Diagnoses;
using Dorrezo.Evlerio.Dal.HausarztPlus;
using Dorrezo.Evlerio.Dal.Leistungsvergabe;
using Dorrezo.Evlerio.Dal.PatientManagement;
using Dorrezo.Evlerio.Dal.Phr;
using Dorrezo.Common;
using Dorrezo.Common.Collections;
using Dorrezo.Common.Data;
using Dorrezo.Common.DataContainer;
using Dorrezo.Common.Diagnostics;
using Dorrezo.Common.Services;
using Dorrezo.Common.Util;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.S3C;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Client;
using System.Transactions;

namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{
	/// <summary>
	/// Holds only constants; every method reads its folder settings through AppSettingsReader and
	/// combines them with GetServerPath.
	/// </summary>
	internal static class KVDTTools
	{
		#region Members

		/// <summary>
		/// Names of the files and subfolders inside one backup date folder; WriteResultBackup
		/// writes exactly these names and the Read methods and CreateQuartalInformation expect
		/// them.
		/// </summary>
		private const string _ScheinIdFileName = "ScheinIds";
		private const string _CocFolderName = "XKM";
		private const string _ConFolderName = "XPM";
		private const string _ListenFolderName = "Listen";
		private const string _ConfigFolderName = "AccountingConf";
		private const string _ConfigFileName = "AccountingConf.xml";
		private const string _AccountedCountFileName = "AccountedCounts";
		private const string _NotAccountedCountFileName = "NotAccountedCounts";
		private const string _OldAccountedCountFileName = "OldAccountedCounts";
		private const string _OldNotAccountedCountFileName = "OldNotAccountedCounts";
		/// <summary>
		/// Display format built by CreateQuartalInformation and accepted by FindResultFolder; with
		/// the invariant culture a time becomes e.g. (01. August 2014 09:07:23).
		/// </summary>
		private const string _DateTimeFormat4View = "(dd. MMMM yyyy HH:mm:ss)";
		/// <summary>
		/// Name format of backup date folders, e.g. 1 Aug 2014 09:07:23 becomes 01082014_090723;
		/// CreateQuartalInformation parses folder names back with it.
		/// </summary>
		private const string _DateTimeFormat4Folder = "ddMMyyyy_HHmmss";

		#endregion //Members

		#region Methods

		/// <summary>
		/// Reports whether the backup date folder for this BSNR, quarter and creation time already
		/// exists under kvdtResultFolder. Config.CreationDate must be set, since .Value throws
		/// InvalidOperationException on null.
		/// </summary>
		private static bool CheckAllreadyAccounted(AccountingResult result, string BSNR)
		{
			AppSettingsReader reader = new AppSettingsReader();
			string resultFileFolder = reader.GetValue("kvdtResultFolder", typeof(string)) as string;
			resultFileFolder = Path.Combine(GetServerPath(), resultFileFolder);

			string info = GetAccountingBackupFolder(BSNR, result.Config.Quartal.ToString(),result.Config.CreationDate.Value);
			info = Path.Combine(resultFileFolder, info);

			return Directory.Exists(info);
		}

		#endregion //Methods

		#region Internal Methods
        /// <summary>
        /// Get backupaccountingresults
        /// </summary>
        /// <returns>AccountingResult</returns>
        internal static AccountingResult ReadAccountingBackup(string resultFileFolder, DbContext context)
        {
            // Resolves the relative backup name against kvdtResultFolder and rejects names such as
            // ..\x that would resolve outside it.
            string backupFolder = GetADTBackupFolder();
            resultFileFolder = Path.Combine(backupFolder, resultFileFolder);
            EnsureInsideFolder(backupFolder, resultFileFolder);

            AccountingResult accountingresult = new AccountingResult();

            string folder;
			string bsnr = string.Empty;
			try
			{
                bsnr = resultFileFolder.Split('/')[1];
                ReadXpmResults(out folder, bsnr);
            }
            catch { }
			// Each reader expects the layout WriteResultBackup creates; a missing file or folder
			// throws from the corresponding read and ends the call.
			ReadAccountedScheinIds(accountingresult, resultFileFolder, context);
			ReadConFile(accountingresult, resultFileFolder);
			ReadCocFile(accountingresult, resultFileFolder);
			ReadConfigFile(accountingresult, resultFileFolder);
			ReadAccountedCount(accountingresult, resultFileFolder);
			// Marks the result as loaded from an existing backup rather than produced by a fresh
			// run.
			accountingresult.AllreadyAccounted = true;

            return accountingresult;
        }

		private static string GetADTBackupFolder()
		{
			AppSettingsReader reader = new AppSettingsReader();
			string resultFileFolder = reader.GetValue("kvdtResultFolder", typeof(string)) as string;
			resultFileFolder = Path.Combine(GetServerPath(), resultFileFolder);
			return resultFileFolder;
		}

		/// <summary>
		/// Throws ArgumentException unless folder, after full-path normalisation, lies below
		/// baseFolder. Appending the separator first keeps a sibling such as C:\res2 from passing
		/// as inside C:\res; the prefix test ignores case.
		/// </summary>
		private static void EnsureInsideFolder(string baseFolder, string folder)
		{
			string basePath = Path.GetFullPath(baseFolder);
			if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.Ordinal))
			{
				basePath += Path.DirectorySeparatorChar;
			}
			string fullPath = Path.GetFullPath(folder);
			if (!fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
			{
				throw new ArgumentException("folder");
			}
		}

        /// <summary>
        /// Stamps each container's schein with the same flag and one shared timestamp and saves it;
        /// even when unmarking, AccountedDate is set to now, unlike SetScheinAccounted, which
        /// clears it. When unmarking, the run's backup folder is deleted too, so it no longer
        /// appears among accounted quarters.
        /// </summary>
        internal static void SetScheineAccounted(AccountingResult result, List<KVKScheinContainer> scheine, bool accounted, string BSNR, DbContext context)
        {
			var schDac = new ScheinDataAccess(context);
			DateTime accountingTime = DateTime.Now;
			foreach (KVKScheinContainer sch in scheine)
			{
				sch.Schein.Accounted = accounted;
				sch.Schein.AccountedDate = accountingTime;
				schDac.UpdateSchein(sch.Schein);
            }

			if (!accounted && CheckAllreadyAccounted(result, BSNR))
			{
				AppSettingsReader reader = new AppSettingsReader();
				string resultFileFolder = reader.GetValue("kvdtResultFolder", typeof(string)) as string;
				resultFileFolder = Path.Combine(GetServerPath(), resultFileFolder);
				
				string info  = GetAccountingBackupFolder(BSNR, result.Config.Quartal.ToString(),result.Config.CreationDate.Value);
				info  = Path.Combine(resultFileFolder, info);
				
				// The recursive delete removes the run's con file, lists, crypt output, id file
				// and counts together.
				Directory.Delete(info, true);
			}
        }

		/// <summary>
		/// Creates kvdtResultFolder if needed and then the date folder BSNR/quarter/ddMMyyyy_HHmmss
		/// below it; CreateDirectory also builds missing BSNR and quarter levels and returns the
		/// folder unchanged if it already exists.
		/// </summary>
		internal static DirectoryInfo CreateResultFolder(AccountingResult result,string BSNR)
		{
			AppSettingsReader reader            = new AppSettingsReader();
			string            resultFileFolder  = reader.GetValue("kvdtResultFolder", typeof(string)) as string;
			resultFileFolder                    = Path.Combine(GetServerPath(), resultFileFolder);
			if (!Directory.Exists(resultFileFolder))
			{
				Directory.CreateDirectory(resultFileFolder);
			}
			string info                         = GetAccountingBackupFolder(BSNR, result.Config.Quartal.ToString(), result.Config.CreationDate.Value);
			info                                = Path.Combine(resultFileFolder, info);
			
			return Directory.CreateDirectory(info);
		}

		/// <summary>
		/// Persists everything ReadAccountingBackup reads later: check-module lists to Listen, the
		/// con file to XPM, crypt output to XKM, accounted schein ids one per line, the four
		/// per-subgroup count dictionaries via BinaryFormatter, and finally the config XML.
		/// </summary>
		internal static void WriteResultBackup(AccountingResult result, DirectoryInfo resultFolderInfo)
		{
			foreach (XpmResultFile file in result.XpmResultFiles)
			{
				string resultFile = Path.Combine(resultFolderInfo.FullName, _ListenFolderName);
				// CreateSubdirectory returns the existing folder when it is already there, so
				// calling it for every file does no harm.
				resultFolderInfo.CreateSubdirectory(_ListenFolderName);
				File.WriteAllBytes(Path.Combine(resultFile, file.OriginalFileName), file.Content);
			}
			string conPath = Path.Combine(resultFolderInfo.FullName, _ConFolderName);
			resultFolderInfo.CreateSubdirectory(_ConFolderName);
			File.WriteAllBytes(Path.Combine(conPath, result.ConFile.OriginalFileName), result.ConFile.Content);
			string cocFolderPath = Path.Combine(resultFolderInfo.FullName, _CocFolderName);
			resultFolderInfo.CreateSubdirectory(_CocFolderName);
			// Keys are the output file names, so ReadCocFile rebuilds the same dictionary from the
			// XKM folder.
			foreach (string fileName in result.CryptoModuleResults.Keys)
			{
				File.WriteAllBytes(Path.Combine(cocFolderPath, fileName), result.CryptoModuleResults[fileName]);
			}
			using (StreamWriter scheinFileWriter = new StreamWriter(Path.Combine(resultFolderInfo.FullName, _ScheinIdFileName)))
			{
				foreach (long scheinId in result.AccountedScheinIds)
				{
					scheinFileWriter.WriteLine(scheinId);
				}
			}
			// Each count dictionary gets its own file; ReadAccountedCount reads them back through
			// AccountedCountBinder, which admits only the types these dictionaries consist of.
			using (Stream stream = File.Create(Path.Combine(resultFolderInfo.FullName, _AccountedCountFileName)))
			{
				BinaryFormatter formatter = new BinaryFormatter();
				formatter.Serialize(stream, result.AccountedScheineCount);
			}
			using (Stream stream = File.Create(Path.Combine(resultFolderInfo.FullName, _NotAccountedCountFileName)))
			{
				BinaryFormatter formatter = new BinaryFormatter();
				formatter.Serialize(stream, result.NotAccountedScheineCount);
			}
			using (Stream stream = File.Create(Path.Combine(resultFolderInfo.FullName, _OldAccountedCountFileName)))
			{
				BinaryFormatter formatter = new BinaryFormatter();
				formatter.Serialize(stream, result.OldAccountedScheineCount);
			}
			using (Stream stream = File.Create(Path.Combine(resultFolderInfo.FullName, _OldNotAccountedCountFileName)))
			{
				BinaryFormatter formatter = new BinaryFormatter();
				formatter.Serialize(stream, result.OldNotAccountedScheineCount);
			}
			// Written last because it sets Config.Destination from the XPM folder filled above.
			WriteBackupConfigurationFile(result, resultFolderInfo);
		}

		internal static void WriteBackupConfigurationFile(AccountingResult result, DirectoryInfo resultFolderInfo)
		{
			// CreateQuartalInformation needs the XPM folder holding the con file, so Destination
			// becomes e.g. name (01. August 2014 09:07:23), or null when no con file was written.
			result.Config.Destination = CreateQuartalInformation(resultFolderInfo.FullName); 
			string configFolderPath = Path.Combine(resultFolderInfo.FullName, _ConfigFolderName);
			resultFolderInfo.CreateSubdirectory(_ConfigFolderName);
			// FileMode.Create truncates an existing config, so rewriting the backup replaces it.
			FileStream stream = new FileStream(Path.Combine(configFolderPath, _ConfigFileName), FileMode.Create);

			XmlSerializer serializer = new XmlSerializer(typeof(AccountingConfig));
			serializer.Serialize(stream, result.Config);
			stream.Close();
		}

		/// <summary>
		/// Loads the patients that the patient data access returns for this surgery and quarter
		/// start. It skips fictive patients and any patient holding a KVK whose membership ID
		/// equals the literal below (case-sensitive compare), and collects the unaccounted scheine
		/// of the rest through GetScheineOfPatient.
		/// </summary>
		internal static List<KVKScheinContainer> GetPatientScheinMap(AccountingConfig config, CostCenter costCenter, DbContext context)
		{
			List<KVKScheinContainer> scheine = new List<KVKScheinContainer>();
			List<Patient> patients = new DataAccessPatient(context, World.Instance.CurrentUser.Organisation.ID).GetPatientKVAccountingList(config.SurgeryId, config.Quartal.GetStartDate());
			foreach (Patient pat in patients)
			{
				bool privateInsured = false;
				foreach (KVK kvk in pat.KVKs)
				{
					// One matching KVK is enough to skip the whole patient.
					if (string.Compare(kvk.MembershipID, "T555558879", false) == 0)
					{
						privateInsured = true;
						break;
					}
				}

				if (!privateInsured && !pat.FiktiverPatient)
					scheine.AddRange(GetScheineOfPatient(pat, config, costCenter, context));
			}
			return scheine;
		}

		/// <summary>
		/// Runs schein, Bezifferung and diagnosis rule checks, patient flag advices and, with
		/// ShowWarnings, KRW coding rule checks on every container. Containers ending with errors,
		/// no Leistung or no diagnoses are removed from scheine in place. Each container
		/// increments, per FK4239 subgroup, one of the four caller-supplied count dictionaries.
		/// accountable is true only when no container got an error entry. The returned map holds
		/// errors first, then warnings and advices.
		/// </summary>
		internal static Dictionary<Schein, List<ErrorMessage>> FilterScheine(AccountingConfig config, List<KVKScheinContainer> scheine, out bool accountable, Dictionary<ScheinUntergruppe, int> accountedScheineCount, Dictionary<ScheinUntergruppe, int> notAccountedScheineCount, Dictionary<ScheinUntergruppe, int> oldAccountedScheineCount, Dictionary<ScheinUntergruppe, int> oldNotAccountedScheineCount, DbContext context)
		{
			Dictionary<Schein, List<ErrorMessage>> erroredScheine = new Dictionary<Schein, List<ErrorMessage>>();
			Dictionary<Schein, List<ErrorMessage>> warnedScheine = new Dictionary<Schein, List<ErrorMessage>>();
			Dictionary<int, kodierregel_liste_typ> krwMap = new Dictionary<int, kodierregel_liste_typ>();
			DataAccessBezifferung bezDal = new DataAccessBezifferung(context);
			ScheinDataAccess scheinDal = new ScheinDataAccess(context);
			ScheinDiagnosisData diaDal = new ScheinDiagnosisData(context);
			AccountingDataAccess accDal = new AccountingDataAccess(context);
			// Advices are loaded once for the surgery's whole quarter and matched to containers by
			// ScheinId further down.
			List<AccountingPatientFlagAdvice> patientFlagAdvices = new List<AccountingPatientFlagAdvice>();
			if (accDal != null)
			{
				AccountingPatientFlagAdviceRequest request = new AccountingPatientFlagAdviceRequest();
				request.CostCenterId = config.SurgeryId;
				request.Mode = AccountingMode.kvdt;
				request.From = config.Quartal.GetStartDate();
				request.Until = config.Quartal.GetEndDate();
				patientFlagAdvices = accDal.GetAccountingPatientFlagAdvices(request);
			}
			for (int i = 0; i < scheine.Count; i++)
			{
				// Error messages block the schein and warnings are only reported; other severities
				// from this check are ignored.
				List<ErrorMessage> scheinErrors = scheinDal.CheckRuleComplianceOfSchein(scheine[i].Schein, scheine[i].KVK);
				if (scheinErrors.Count > 0)
				{
					foreach (ErrorMessage msg in scheinErrors)
					{
						if (msg.Serverity == ErrorSeverity.Error)
						{
							if (!erroredScheine.ContainsKey(scheine[i].Schein))
							{
								erroredScheine.Add(scheine[i].Schein, new List<ErrorMessage>());
							}
							erroredScheine[scheine[i].Schein].Add(msg);
						}
						if (msg.Serverity == ErrorSeverity.Warning)
						{
							if (!warnedScheine.ContainsKey(scheine[i].Schein))
							{
								warnedScheine.Add(scheine[i].Schein, new List<ErrorMessage>());
							}
							warnedScheine[scheine[i].Schein].Add(msg);
						}
					}
				}

				// Here Information blocks like Error. Clearing Leistung makes the container fail
				// the Leistung test at the end, so none of its services are accounted.
				List<ErrorMessage> SatzqaulifikatorErrors = bezDal.DoRuleCheckForSchein(new long[] { scheine[i].Schein.ScheinId },RuleChecks.Accounting,scheine[i].Schein.FK4121);
				if (SatzqaulifikatorErrors.Count > 0)
				{
					foreach (ErrorMessage msg in SatzqaulifikatorErrors)
					{
						if (msg.Serverity == ErrorSeverity.Information || msg.Serverity == ErrorSeverity.Error)
						{
							if (!erroredScheine.ContainsKey(scheine[i].Schein))
							{
								erroredScheine.Add(scheine[i].Schein, new List<ErrorMessage>());
							}
							erroredScheine[scheine[i].Schein].Add(msg);
							scheine[i].Leistung.Clear();
						}
						else
						{
							if (!warnedScheine.ContainsKey(scheine[i].Schein))
							{
								warnedScheine.Add(scheine[i].Schein, new List<ErrorMessage>());
							}
							warnedScheine[scheine[i].Schein].Add(msg);
						}
					}
				}
				else if (scheine[i].Leistung.Count == 0)
				{
					// Reached only when the Bezifferung check returned nothing. A schein without
					// billable Leistung gets LeistungMissing with message type -1, which
					// ExtractAccountingResultErrors routes to ScheinErrors.
					if (!erroredScheine.ContainsKey(scheine[i].Schein))
					{
						erroredScheine.Add(scheine[i].Schein, new List<ErrorMessage>());
					}
					ErrorMessage errEbmmg = new ErrorMessage(-1, ErrorSeverity.Error, 0, SR.LeistungMissing);
					erroredScheine[scheine[i].Schein].Add(errEbmmg);
				}

				// AdditionalInfos[0] of each blocking diagnosis message holds a diagnosis id. The
				// matching ordinary diagnosis is removed, otherwise a permanent one with that id,
				// so it is not accounted; messages whose id matches neither list are not kept.
				List<ErrorMessage> diaRuleErrors = diaDal.CheckDiagnosisRulesOfSchein(scheine[i].Schein.ScheinId);
				List<ErrorMessage> errors = new List<ErrorMessage>();
				foreach (ErrorMessage msg in diaRuleErrors)
				{
					if (msg.Serverity == ErrorSeverity.Error || msg.Serverity == ErrorSeverity.Information)
					{
						// Convert.ToInt64 throws FormatException if the first info is not a
						// number, and indexing throws when the info list is empty.
						long schDiaId = Convert.ToInt64(msg.AdditionalInfos[0], CultureInfo.InvariantCulture);
						bool found = false;
						for (int j = 0; j < scheine[i].Diagnoses.Count; j++)
						{
							if (scheine[i].Diagnoses[j].ScheinDiagnosisId == schDiaId)
							{
								found = true;
								scheine[i].Diagnoses.RemoveAt(j);
								errors.Add(msg);
								break;
							}
						}
						if (!found)
						{
							for (int j = 0; j < scheine[i].PermanentDiagnoses.Count; j++)
							{
								if (scheine[i].PermanentDiagnoses[j].PermanentScheinDiagnosisId == schDiaId)
								{
									scheine[i].PermanentDiagnoses.RemoveAt(j);
									errors.Add(msg);
									break;
								}
							}
						}
					}
					if (msg.Serverity == ErrorSeverity.Warning)
					{
						if (!warnedScheine.ContainsKey(scheine[i].Schein))
						{
							warnedScheine.Add(scheine[i].Schein, new List<ErrorMessage>());
						}
						warnedScheine[scheine[i].Schein].Add(msg);
					}
				}
				// Every advice carrying this ScheinId adds one Advice message, so two advices
				// yield two messages.
				if (patientFlagAdvices != null && patientFlagAdvices.Count > 0)
				{
					foreach (AccountingPatientFlagAdvice flagAdvice in patientFlagAdvices)
					{
						if (scheine[i].Schein.ScheinId.Equals(flagAdvice.ScheinId))
						{
							if (!warnedScheine.ContainsKey(scheine[i].Schein))
							{
								warnedScheine.Add(scheine[i].Schein, new List<ErrorMessage>());
							}

							ErrorMessage msg = new ErrorMessage(ErrorMessageTypes.AdviceMessage, ErrorSeverity.Advice, 0, flagAdvice.AdviceMessage);
							warnedScheine[scheine[i].Schein].Add(msg);
						}
					}
				}
				// KRW checks run only for scheine of the accounting quarter itself; scheine of
				// earlier quarters skip them.
				if (config.ShowWarnings)
				{

					DateTime schQuartal = new Quarter(scheine[i].Schein.FK4101).GetStartDate();
					if (schQuartal.Equals(config.Quartal.GetStartDate()))
					{
						IDiagnosesService service = ServiceManager.GetService<IDiagnosesService>();
						kodierregel_liste_typ krw = null;
						// krwMap caches the coding rule list per FK4101, so the service is asked
						// once per quarter; a null answer is cached too and not requested again.
						if (krwMap.ContainsKey(scheine[i].Schein.FK4101))
						{
							krw = krwMap[scheine[i].Schein.FK4101];
						}
						else if (service != null)
						{
							var request = new KRWSearchRequest
							{
								AddSurgeryValues = true,
								CheckTime = KRWCheckTime.Quarter,
								CostCenterId = config.SurgeryId,
								Date = new Quarter(scheine[i].Schein.FK4101).GetStartDate(),
							};
							krw = service.GetKRW(request);
							if (!krwMap.ContainsKey(scheine[i].Schein.FK4101))
							{
								krwMap.Add(scheine[i].Schein.FK4101, krw);
							}
						}
						// The check request carries the fetched rule list. Its Diagnoses array is
						// replaced before each call, so every CheckForKRW sees exactly one
						// diagnosis.
						if (service != null && krw != null && krw.kodierregel != null && krw.kodierregel.Length > 0)
						{
							var request = new KRWSearchRequest
							{
								AddSurgeryValues = true,
								CheckTime = KRWCheckTime.Quarter,
								CostCenterId = config.SurgeryId,
								Date = config.Quartal.GetStartDate(),
								KRWRules = krw,
								PatientId = scheine[i].Patient.PatientID,
								ScheinId = scheine[i].Schein.ScheinId,
							};
							request.AddSurgeryValues = true;
							request.CheckTime = KRWCheckTime.Quarter;
							if (scheine[i].Diagnoses.Count > 0)
							{
								foreach (ScheinDiagnosis dia in scheine[i].Diagnoses)
								{
									List<CustomDiagnosis> csDiagnoses = new List<CustomDiagnosis>();
									// The diagnosis date falls back to the custom diagnosis's
									// creation date and then to today.
									var date = DateTime.Today;
									if (dia.Date != null)
									{
										date = dia.Date.Value;
									}
									else if (dia.CustomDiagnosis.CreateDate != null)
									{
										date = dia.CustomDiagnosis.CreateDate.Value;
									}
									var diagnose = new CustomDiagnosis(dia.CustomDiagnosis.CustomId, dia.CustomDiagnosis.CustomText, dia.FK6003, dia.CustomDiagnosis.FK6004, dia.CustomDiagnosis.FK6006, dia.CustomDiagnosis.FK6008, dia.CustomDiagnosis.PatientId, scheine[i].Schein.ScheinId, dia.CustomDiagnosis.UserId, date, dia.CustomDiagnosis.Diagnosis)
									{
										Date = date
									};

									csDiagnoses.Add(diagnose);
									request.Diagnoses = csDiagnoses.ToArray();
									var rslt = service.CheckForKRW(request);

									// Only the first returned rule is reported; the two lines read
									// code, display text of FK6003 and FK6100, then (rule id):
									// hint.
									if (rslt != null && rslt.kodierregel != null && rslt.kodierregel.Length > 0)
									{
										StringBuilder message = new StringBuilder();
										message.AppendLine(diagnose.FK6001 + ", " + ContainerTools.GetDisplayText(diagnose.FK6003, null) + " - " + diagnose.FK6100);
										message.AppendLine("(" + rslt.kodierregel[0].id.V + "): " + rslt.kodierregel[0].fehlerbehandlung.hinweis.V);
										if (!warnedScheine.ContainsKey(scheine[i].Schein))
										{
											warnedScheine.Add(scheine[i].Schein, new List<ErrorMessage>());
										}
										// Advice severity keeps this out of the blocking checks,
										// and the DiaKRWRuleCheckMessage type sends it to
										// DiaErrors in ExtractAccountingResultErrors. The infos
										// carry diagnosis id and code; ordinary diagnoses use
										// 6666, permanent ones 6667 below.
										var err = new ErrorMessage(ErrorMessageTypes.DiaKRWRuleCheckMessage,
											 ErrorSeverity.Advice,
											 6666,
											 message.ToString()
										 );
										err.AdditionalInfos.Add(dia.ScheinDiagnosisId.ToString());
										err.AdditionalInfos.Add(dia.CustomDiagnosis.Diagnosis.FK6001);
										warnedScheine[scheine[i].Schein].Add(err);
									}
								}
							}
							if (scheine[i].PermanentDiagnoses.Count > 0)
							{
								foreach (PermanentScheinDiagnosis dia in scheine[i].PermanentDiagnoses)
								{
									List<CustomDiagnosis> pmDiagnoses = new List<CustomDiagnosis>();

									// Permanent diagnoses take their qualifiers from FK3674 to
									// FK3677 and use their own Date without fallback.
									var diagnose = new CustomDiagnosis(dia.PermanentDiagnosis.CustomDiagnosis.CustomId, dia.PermanentDiagnosis.CustomDiagnosis.CustomText, dia.FK3674, dia.FK3675, dia.FK3676, dia.FK3677, dia.PermanentDiagnosis.PatientId, scheine[i].Schein.ScheinId, dia.PermanentDiagnosis.CustomDiagnosis.UserId, dia.Date, dia.PermanentDiagnosis.CustomDiagnosis.Diagnosis)
									{
										Date = dia.Date
									};

									pmDiagnoses.Add(diagnose);
									request.Diagnoses = pmDiagnoses.ToArray();
									var rslt = service.CheckForKRW(request);

									if (rslt != null && rslt.kodierregel != null && rslt.kodierregel.Length > 0)
									{
										StringBuilder message = new StringBuilder();
										message.AppendLine(diagnose.FK6001 + ", " + ContainerTools.GetDisplayText(diagnose.FK6003, null) + " - " + diagnose.FK6100);
										message.AppendLine("(" + rslt.kodierregel[0].id.V + "): " + rslt.kodierregel[0].fehlerbehandlung.hinweis.V);
										if (!warnedScheine.ContainsKey(scheine[i].Schein))
										{
											warnedScheine.Add(scheine[i].Schein, new List<ErrorMessage>());
										}
										var err = new ErrorMessage(ErrorMessageTypes.DiaKRWRuleCheckMessage,
											 ErrorSeverity.Advice,
											 6667,
											 message.ToString()
										 );
										err.AdditionalInfos.Add(dia.PermanentScheinDiagnosisId.ToString());
										err.AdditionalInfos.Add(dia.PermanentDiagnosis.FK3673);

										warnedScheine[scheine[i].Schein].Add(err);
									}
								}
							}
						}
					}

				}
				// A container is dropped when both diagnosis lists are empty, including after
				// removals above, or when Leistung is empty, including after clearing by a
				// blocking Bezifferung message, or when it already has an error entry.
				if ((scheine[i].Diagnoses.Count <= 0 && scheine[i].PermanentDiagnoses.Count <= 0) ||
					scheine[i].Leistung.Count <= 0 ||
					(erroredScheine.ContainsKey(scheine[i].Schein) && erroredScheine[scheine[i].Schein].Count > 0))
				{
					if (!erroredScheine.ContainsKey(scheine[i].Schein))
					{
						erroredScheine.Add(scheine[i].Schein, new List<ErrorMessage>());
					}
					// Collected diagnosis messages are attached only on this path; a schein that
					// keeps at least one diagnosis and has no other error stays in the run, with
					// the faulty diagnoses removed and without those messages.
					if (diaRuleErrors.Count > 0)
					{
						erroredScheine[scheine[i].Schein].AddRange(errors);
					}
					else if (scheine[i].Diagnoses.Count <= 0 && scheine[i].PermanentDiagnoses.Count <= 0)
					{
						ErrorMessage errDiaNone = new ErrorMessage(-1, ErrorSeverity.Error, 0, SR.DiagnosesMissing);
						erroredScheine[scheine[i].Schein].Add(errDiaNone);
					}
					// FK4101 equal to the accounting quarter counts as current, anything else as
					// old; the key is the FK4239 subgroup.
					if (scheine[i].Schein.FK4101 == Quarter.ToInt32(config.Quartal))
					{
						if (!notAccountedScheineCount.ContainsKey(scheine[i].Schein.FK4239))
						{
							notAccountedScheineCount[scheine[i].Schein.FK4239] = 0;
						}
						notAccountedScheineCount[scheine[i].Schein.FK4239]++;
					}
					else
					{
						if (!oldNotAccountedScheineCount.ContainsKey(scheine[i].Schein.FK4239))
						{
							oldNotAccountedScheineCount[scheine[i].Schein.FK4239] = 0;
						}
						oldNotAccountedScheineCount[scheine[i].Schein.FK4239]++;
					}
					// Removing and decrementing i makes the next pass handle the element that
					// shifted into this slot.
					scheine.RemoveAt(i--);
				}
				else if (scheine[i].Schein.FK4101 == Quarter.ToInt32(config.Quartal))
				{
					if (!accountedScheineCount.ContainsKey(scheine[i].Schein.FK4239))
					{
						accountedScheineCount[scheine[i].Schein.FK4239] = 0;
					}
					accountedScheineCount[scheine[i].Schein.FK4239]++;
				}
				else
				{
					if (!oldAccountedScheineCount.ContainsKey(scheine[i].Schein.FK4239))
					{
						oldAccountedScheineCount[scheine[i].Schein.FK4239] = 0;
					}
					oldAccountedScheineCount[scheine[i].Schein.FK4239]++;
				}
			}
			// Decided before warnings are merged, so warnings and advices alone never block
			// accounting.
			if (erroredScheine.Count == 0)
			{
				accountable = true;
			}
			else
			{
				accountable = false;
			}
			// Warnings follow any errors of the same schein, and warned-only scheine get an entry
			// too, so the returned map is not limited to errored scheine.
			foreach (Schein sch in warnedScheine.Keys)
			{
				if (!erroredScheine.ContainsKey(sch))
				{
					erroredScheine.Add(sch, new List<ErrorMessage>());
				}
				erroredScheine[sch].AddRange(warnedScheine[sch]);
			}
			return erroredScheine;
		}


		internal static AccountingResult GetCon(AccountingProcessWrapper wrapper, List<KVKScheinContainer> scheine, AccountingConfig config, CostCenter costCenter)
		{
			try
			{
				// Sets the wrapper's status before each long phase.
				wrapper.AccountingStatus = AccountingStatus.WritingCon;
				// ReadAdt0Info supplies the header data for this quarter; the parser derives the
				// file name from BSNR and quarter.
				AdtDataParser parser = new AdtDataParser(scheine, config, ReadAdt0Info(config, scheine), costCenter);
				Export export = new Export();
				string fileName = parser.GetFileName(costCenter.BSNR, config.Quartal);
				// Writes the con file under fileName; it is copied into the XPM data folder next
				// and deleted from here further down.
				export.ExportDataAdt(parser, fileName, parser.GetEncoding());
				// The check module reads its warning setting from Konfig.xml, so the setting must
				// be written before the module starts.
				SetXPMConfigFile(config);
				// Empties the XPM data and list folders before copying, so the lists read
				// afterwards can only come from this run.
				string conpath = CopyConToDataFolder(fileName, config.Quartal.ToString());
				// Blocks until the batch process exits.
				CallPruefmodule(config.Quartal);
				string komuPath;
				// komuPath receives the .txt list file, which the crypt module is given below.
				AccountingResult result = ReadXpmResults(out komuPath, config.Quartal.ToString());
				result.ConFile = new XpmResultFile(File.ReadAllBytes(conpath), XpmResultFileType.Datensatzabgabe, new FileInfo(conpath).Name, FileFormat.Con);
				// This CreationDate later names the backup folder, e.g. 01082014_090723, and is
				// used by CheckAllreadyAccounted.
				config.CreationDate = DateTime.Now;
				config.CreatedBy = World.Instance.CurrentUser.Name;
				result.Config = config;
				if (!string.IsNullOrEmpty(fileName) && File.Exists(fileName))
				{
					File.Delete(fileName);
				}
				// Error or Information severity, or a test run, returns before encryption, so
				// CryptoModuleResults and AccountedScheinIds are not filled here.
				if (result.ErrorSeverity == ErrorSeverity.Error || result.ErrorSeverity == ErrorSeverity.Information || config.TestRun)
				{
					return result;
				}
				else
				{
					wrapper.AccountingStatus = AccountingStatus.Crypting;
					using (CryptXKM crypter = new CryptXKM(GetServerPath()))
					{
						string cryptErrorCode;
						// Each path the crypt module returns is loaded into CryptoModuleResults by
						// file name; its error code comes back through the out parameter.
						ReadKryptedContent(crypter.CallCryptModuleVaeng(conpath, komuPath, config, out cryptErrorCode), result);
						result.CryptErrorCode = cryptErrorCode;
						// Only this path records schein ids, which WriteResultBackup writes to the
						// ScheinIds file and UndoAccounting later reads.
						foreach (KVKScheinContainer container in scheine)
						{
							result.AccountedScheinIds.Add(container.Schein.ScheinId);
						}
					}
					
					return result;
				}
			}
            catch (Exception ex)
            {
                // Logged and rethrown so the caller still sees the failure.
                Log.Error(ex.Message, ex);
                throw ex;
            }
        }

		/// <summary>
		/// Sorts each schein's messages into ScheinErrors, DiaErrors, LeistungErrors or Advices by
		/// message type. Type -1 is what FilterScheine uses for missing Leistung or diagnoses, and
		/// KRW advices go to DiaErrors; any other type is dropped. A null result is replaced by a
		/// new one.
		/// </summary>
		internal static AccountingResult ExtractAccountingResultErrors(AccountingResult result, Dictionary<Schein, List<ErrorMessage>> errors)
		{
			if (result == null)
			{
				result = new AccountingResult();
			}
			IEnumerator enumerator = errors.Keys.GetEnumerator();
			while (enumerator.MoveNext())
			{
				Schein currentSchein = (Schein)enumerator.Current;
				IEnumerator errorEnumerator = errors[currentSchein].GetEnumerator();
				while (errorEnumerator.MoveNext())
				{
					ErrorMessage msg = (ErrorMessage)errorEnumerator.Current;
					if (msg.MessageType == ErrorMessageTypes.ScheinRuleCheckMessage || msg.MessageType == -1)
					{
						if (!result.ScheinErrors.ContainsKey(currentSchein))
						{
							result.ScheinErrors.Add(currentSchein, new List<ErrorMessage>());
						}
						result.ScheinErrors[currentSchein].Add(msg);
					}
					else if (msg.MessageType == ErrorMessageTypes.DiaRuleCheckMessage ||
							 msg.MessageType == ErrorMessageTypes.PerDiaRuleCheckMessage ||
							 msg.MessageType == ErrorMessageTypes.DiaKRWRuleCheckMessage)
					{
						if (!result.DiaErrors.ContainsKey(currentSchein))
						{
							result.DiaErrors.Add(currentSchein, new List<ErrorMessage>());
						}
						result.DiaErrors[currentSchein].Add(msg);
					}
					else if (msg.MessageType == ErrorMessageTypes.GnrRuleCheckMessages)
					{
						if (!result.LeistungErrors.ContainsKey(currentSchein))
						{
							result.LeistungErrors.Add(currentSchein, new List<ErrorMessage>());
						}
						result.LeistungErrors[currentSchein].Add(msg);
					}
					else if (msg.MessageType == ErrorMessageTypes.AdviceMessage)
					{
						if (!result.Advices.ContainsKey(currentSchein))
						{
							result.Advices.Add(currentSchein, new List<ErrorMessage>());
						}
						result.Advices[currentSchein].Add(msg);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Sets or clears the accounted flag by id. Ids whose schein no longer exists are skipped;
		/// clearing also resets AccountedDate to null, while setting leaves the date as it is.
		/// </summary>
		internal static void SetScheinAccounted(bool accounted, List<long> scheinIds, DbContext context)
		{
			var scheinDal = new ScheinDataAccess(context);

			foreach (long id in scheinIds)
			{
				var schein = scheinDal.GetScheinById(id);

				if (schein != null)
				{
					schein.Accounted = accounted;
					if (!accounted)
					{
						schein.AccountedDate = null;
					}

					scheinDal.UpdateSchein(schein);
				}
			}
		}

		/// <summary>
		/// Deserializes the AccountingConfig that WriteBackupConfigurationFile wrote; a missing
		/// file throws from the FileStream constructor.
		/// </summary>
		private static void ReadConfigFile(AccountingResult result, string resultFileFolder)
		{
			FileStream stream = new FileStream(Path.Combine(Path.Combine(resultFileFolder, _ConfigFolderName), _ConfigFileName), FileMode.Open);
			XmlSerializer serializer = new XmlSerializer(typeof(AccountingConfig));
			result.Config = (AccountingConfig)serializer.Deserialize(stream);
			stream.Dispose();
			stream.Close();
		}

		internal static string GetAccountingBackupFolder(string KVAbrechnungsnummer, string quartal, DateTime dt)
		{
			// Builds BSNR/quarter/date, e.g. ("123456789", "32014", 1 Aug 2014 09:07:23) gives
			// 123456789/32014/01082014_090723.
			return KVAbrechnungsnummer + "/" + quartal + "/" + dt.ToString(_DateTimeFormat4Folder, CultureInfo.CurrentUICulture);
		}

		/// <summary>
		/// Reads one id per line with the invariant culture, where other text throws
		/// FormatException. Ids whose schein no longer exists are then dropped, so later updates
		/// only touch existing scheine.
		/// </summary>
		private static void ReadAccountedScheinIds(AccountingResult result, string resultFileFolder, DbContext context)
		{
			using (StreamReader scheinReader = new StreamReader(Path.Combine(resultFileFolder, _ScheinIdFileName)))
			{
				string line = scheinReader.ReadLine();
				while (line != null)
				{
					result.AccountedScheinIds.Add(Convert.ToInt64(line, CultureInfo.InvariantCulture));
					line = scheinReader.ReadLine();
				}

				using (ScheinDataAccess dataAccess = new ScheinDataAccess(context))
				{
					for (int i = 0; i < result.AccountedScheinIds.Count; i++)
					{
						if (dataAccess.GetScheinById(result.AccountedScheinIds[i]) == null)
						{
							// Decrementing i re-examines the element that moved into this slot.
							result.AccountedScheinIds.RemoveAt(i--);
						}
					}
				}
			}
		}

		/// <summary>
		/// Every XKM file goes into CryptoModuleResults keyed by file name; a name already present
		/// throws ArgumentException.
		/// </summary>
		private static void ReadCocFile(AccountingResult result, string resultFileFolder)
		{
			DirectoryInfo dirInfo = new DirectoryInfo(Path.Combine(resultFileFolder, _CocFolderName));
			foreach (FileInfo file in dirInfo.GetFiles())
			{
				result.CryptoModuleResults.Add(file.Name, File.ReadAllBytes(file.FullName));
			}
		}

		/// <summary>
		/// Each count file is read with AccountedCountBinder, which rejects a type outside the
		/// allowed set before BinaryFormatter builds it; the cast expects
		/// Dictionary&lt;ScheinUntergruppe, int&gt;.
		/// </summary>
		private static void ReadAccountedCount(AccountingResult result, string resultFileFolder)
		{
			using (Stream stream = File.OpenRead(Path.Combine(resultFileFolder, _AccountedCountFileName)))
			{
				BinaryFormatter formatter = new BinaryFormatter();
				formatter.Binder = new AccountedCountBinder();
				result.AccountedScheinCountWrapper = new DictionaryWrapper<ScheinUntergruppe, int>((Dictionary<ScheinUntergruppe, int>)formatter.Deserialize(stream));
			}

			using (Stream stream = File.OpenRead(Path.Combine(resultFileFolder, _NotAccountedCountFileName)))
			{
				BinaryFormatter formatter = new BinaryFormatter();
				formatter.Binder = new AccountedCountBinder();
				result.NotAccountedScheinCountWrapper = new DictionaryWrapper<ScheinUntergruppe, int>((Dictionary<ScheinUntergruppe, int>)formatter.Deserialize(stream));
			}
			using (Stream stream = File.OpenRead(Path.Combine(resultFileFolder, _OldAccountedCountFileName)))
			{
				BinaryFormatter formatter = new BinaryFormatter();
				formatter.Binder = new AccountedCountBinder();
				result.OldAccountedScheinCountWrapper = new DictionaryWrapper<ScheinUntergruppe, int>((Dictionary<ScheinUntergruppe, int>)formatter.Deserialize(stream));
			}

			using (Stream stream = File.OpenRead(Path.Combine(resultFileFolder, _OldNotAccountedCountFileName)))
			{
				BinaryFormatter formatter = new BinaryFormatter();
				formatter.Binder = new AccountedCountBinder();
				result.OldNotAccountedScheinCountWrapper = new DictionaryWrapper<ScheinUntergruppe, int>((Dictionary<ScheinUntergruppe, int>)formatter.Deserialize(stream));
			}
		}

		/// <summary>
		/// Takes only the first file GetFiles returns from the XPM folder; an empty folder leaves
		/// ConFile as it was.
		/// </summary>
		private static void ReadConFile(AccountingResult result, string resultFileFolder)
		{
			DirectoryInfo konInfo = new DirectoryInfo(Path.Combine(resultFileFolder, _ConFolderName));
			foreach (FileInfo info in konInfo.GetFiles())
			{
				result.ConFile = new XpmResultFile(File.ReadAllBytes(info.FullName), XpmResultFileType.Datensatzabgabe, info.Name, FileFormat.Con);
				break;
			}
		}

		/// <summary>
		/// Resolves the list folder as xpmBasePath, then its quarter subfolder when one exists,
		/// then xpmListPath; the same quarter-subfolder rule is used by CopyConToDataFolder,
		/// SetXPMConfigFile and CallPruefmodule.
		/// </summary>
		private static AccountingResult ReadXpmResults(out string komuPath, string quarter)
		{
			AccountingResult result = new AccountingResult();

			AppSettingsReader reader = new AppSettingsReader();
			string basePath = reader.GetValue("xpmBasePath", typeof(string)) as string;
			basePath = Path.Combine(GetServerPath(), basePath);
			if (Directory.Exists(Path.Combine(basePath, quarter)))
				basePath = Path.Combine(basePath, quarter);

			string resultPath = reader.GetValue("xpmListPath", typeof(string)) as string;
			resultPath = Path.Combine(basePath, resultPath);

			komuPath = null;
			ReadXpmResults(out komuPath, result, resultPath);

			return result;
		}

		/// <summary>
		/// Classifies files by extension: pdf lists get a type from their name, pdt lists are also
		/// parsed into the result, and a txt file becomes the Komusatz whose path is returned.
		/// Other files are ignored; with several txt files komuPath holds the last one enumerated.
		/// </summary>
		private static void ReadXpmResults(out string komuPath, AccountingResult result,  string listPath)
		{
			komuPath = null;
			DirectoryInfo info = new DirectoryInfo(listPath);

			foreach (FileInfo lfile in info.GetFiles())
			{
				if (lfile.Name.EndsWith("pdf", StringComparison.InvariantCultureIgnoreCase))
				{
					result.XpmResultFiles.Add(new XpmResultFile(File.ReadAllBytes(lfile.FullName), GetResultFileType(lfile), lfile.Name, FileFormat.Pdf));
				}
				else if (lfile.Name.EndsWith("pdt", StringComparison.InvariantCultureIgnoreCase))
				{
					ReadXpmPdtResult(lfile.FullName, result);
					result.XpmResultFiles.Add(new XpmResultFile(File.ReadAllBytes(lfile.FullName), XpmResultFileType.PDTListe, lfile.Name, FileFormat.Xdt));
				}
				else if (lfile.Name.EndsWith("txt", StringComparison.InvariantCultureIgnoreCase))
				{
					komuPath = lfile.FullName;
					result.XpmResultFiles.Add(new XpmResultFile(File.ReadAllBytes(lfile.FullName), XpmResultFileType.Komusatz, lfile.Name, FileFormat.Text));
				}
			}
		}

		/// <summary>
		/// Renames the folder to its name plus a GUID before deleting, so the backup leaves its
		/// original path in one step even if the recursive delete stops part way. On any failure
		/// the renamed folder is removed if it exists, and the error surfaces as IOException with
		/// the undo message.
		/// </summary>
		private static void RemoveBackupFolder(string resultFileFolder)
		{
			DirectoryInfo info = new DirectoryInfo(resultFileFolder);
			string newName = string.Format("{0}{1}", resultFileFolder, Guid.NewGuid().ToString());
			try
			{
				info.MoveTo(newName);
				if (Directory.Exists(newName))
				{
					Directory.Delete(newName, true);
				}
			}
			catch (Exception exception)
			{
				if (Directory.Exists(newName))
				{
					Directory.Delete(newName, true);
				}
				throw new IOException(SR.UndoAccountingError, exception);
			}
		}

		/// <summary>
		/// Checks substrings of the file name in the order written; the first hit decides, and a
		/// name matching none gives Unknown.
		/// </summary>
		private static XpmResultFileType GetResultFileType(FileInfo info)
		{
			if (info.Name.Contains("Fehler"))
			{
				return XpmResultFileType.Fehlerprotokoll;
			}
			else if (info.Name.Contains("FehlerStatistik"))
			{
				return XpmResultFileType.Fehlerstatistik;
			}
			else if (info.Name.Contains("DokuAbgabeListe"))
			{
				return XpmResultFileType.DokuAbgabeListe;
			}
			else if (info.Name.Contains("FallStatistik"))
			{
				return XpmResultFileType.FallStatistik;
			}
			else if (info.Name.Contains("GNRListe"))
			{
				return XpmResultFileType.GNRListe;
			}
			else if (info.Name.Contains("KDT_FallStatistik"))
			{
				return XpmResultFileType.KDT_FallStatistik;
			}
			else if (info.Name.Contains("KDT_GNRListe"))
			{
				return XpmResultFileType.KDT_GNRListe;
			}
			else if (info.Name.Contains("KDT_Sortiert"))
			{
				return XpmResultFileType.KDT_Sortiert;
			}
			else if (info.Name.Contains("KlammerListe"))
			{
				return XpmResultFileType.KlammerListe;
			}
			else if (info.Name.Contains("Komusatz"))
			{
				return XpmResultFileType.Komusatz;
			}
			else if (info.Name.Contains("PDTListe"))
			{
				return XpmResultFileType.PDTListe;
			}
			else if (info.Name.Contains("ScheinAbgabeListe"))
			{
				return XpmResultFileType.ScheinAbgabeListe;
			}
			else if (info.Name.Contains("Sortiert"))
			{
				return XpmResultFileType.Sortiert;
			}
			else if (info.Name.Contains("UeScheinAbgabeListe"))
			{
				return XpmResultFileType.UeScheinAbgabeListe;
			}
			else if (info.Name.Contains("UeScheinPlusAbgabeListe"))
			{
				return XpmResultFileType.UeScheinPlusAbgabeListe;

			}
			else
			{
				return XpmResultFileType.Unknown;
			}
		}

		/// <summary>
		/// The observer is built around result, so what the PDT import reports to it ends up in the
		/// result.
		/// </summary>
		private static void ReadXpmPdtResult(string pdtFileName, AccountingResult result)
		{
			XpmPdtObserver observer = new XpmPdtObserver(result);
			ObservableImport import = ObservableImport.XdtImport(pdtFileName, InputType.Pdt, false);
			import.RegisterObserver(observer);
			import.Start();
		}

        /// <summary>
        /// Stores each crypt module output file under its file name.
        /// </summary>
        private static void ReadKryptedContent(string[] filePathes, AccountingResult result)
		{
			foreach (string path in filePathes)
			{
				result.CryptoModuleResults.Add(new FileInfo(path).Name, File.ReadAllBytes(path));
			}
		}

		/// <summary>
		/// Deletes every file in the quarter's XPM data and list folders, copies the con file into
		/// the data folder and returns its full path there.
		/// </summary>
		private static string CopyConToDataFolder(string conpath, string quarter)
		{
			AppSettingsReader reader = new AppSettingsReader();
			string basePath = reader.GetValue("xpmBasePath", typeof(string)) as string;
			string datapath = reader.GetValue("xpmDataPath", typeof(string)) as string;
			string resultpath = reader.GetValue("xpmListPath", typeof(string)) as string;
			basePath = Path.Combine(GetServerPath(), basePath);
			if (Directory.Exists(Path.Combine(basePath,quarter)))
				basePath = Path.Combine(basePath, quarter);
			datapath = Path.Combine(basePath, datapath);
			resultpath = Path.Combine(basePath, resultpath);
			DirectoryInfo datadir = new DirectoryInfo(datapath);
			foreach (FileInfo info in datadir.GetFiles())
			{
				info.Delete();
			}
			File.Copy(conpath, Path.Combine(datapath, conpath));
			DirectoryInfo resultdir = new DirectoryInfo(resultpath);
			foreach (FileInfo fi in resultdir.GetFiles())
			{
				fi.Delete();
			}
			return new FileInfo(Path.Combine(datapath, conpath)).FullName;
		}

		/// <summary>
		/// Locates Konfig.xml under xpmBasePath, its quarter subfolder when present, and
		/// xpmConfigPath, then writes the warning setting into it.
		/// </summary>
		private static void SetXPMConfigFile(AccountingConfig config)
		{
			string basePath = GetServerPath();
			AppSettingsReader reader = new AppSettingsReader();
			string xpmBasePath = reader.GetValue("xpmBasePath", typeof(string)) as string;
			string xpmConfigPath = reader.GetValue("xpmConfigPath", typeof(string)) as string;
			string xpmPath = Path.Combine(basePath, xpmBasePath);
			if (Directory.Exists(Path.Combine(xpmPath, config.Quartal.ToString())))
				xpmPath = Path.Combine(xpmPath, config.Quartal.ToString());
			xpmPath = Path.Combine(xpmPath, xpmConfigPath);
			xpmPath = Path.Combine(xpmPath, "Konfig.xml");

			ParseKonfigFile(config, xpmPath);
        }

		/// <summary>
		/// Sets the warning node to the yes or no value from ShowWarnings, trying WarningNode first
		/// and WarningNode22012 second; if neither exists the file is saved unchanged.
		/// </summary>
		private static void ParseKonfigFile(AccountingConfig config, string configPath)
		{
			string warningSettingToSet = config.ShowWarnings ? XPMConfigFiles.WarningNodeYes : XPMConfigFiles.WarningNodeNo;

			XmlDocument document = new XmlDocument();
			document.Load(configPath);
			XmlNode parentNode = document.DocumentElement;
			if (parentNode.SelectSingleNode(XPMConfigFiles.WarningNode) != null)
				parentNode.SelectSingleNode(XPMConfigFiles.WarningNode).InnerText = warningSettingToSet;
			else if (parentNode.SelectSingleNode(XPMConfigFiles.WarningNode22012) != null)
				parentNode.SelectSingleNode(XPMConfigFiles.WarningNode22012).InnerText = warningSettingToSet;

			document.Save(configPath);
		}

		/// <summary>
		/// Builds ADT0 header data from the KvdtConfigPath XML, validated against KvdtSchemaPath,
		/// using the quarter node whose value attribute equals the accounting quarter; without such
		/// a node the returned info stays empty. When S3C contracts are loaded, AM and BQ versions
		/// of the care providers' active contracts are appended to Fk0132.
		/// </summary>
		private static Adt0Information ReadAdt0Info(AccountingConfig accountingConfig, List<KVKScheinContainer> scheine)
		{
			var info = new Adt0Information();
			AppSettingsReader reader = new AppSettingsReader();
			var configPath = reader.GetValue("KvdtConfigPath", typeof(string)) as string;
			var schemaPath = reader.GetValue("KvdtSchemaPath", typeof(string)) as string;
			// Both settings are required; a missing one is logged and ends the run with
			// ArgumentException.
			if (configPath == null || schemaPath == null)
			{
				Log.Error("ReadAdt0Info: config path or shema path are empty");
                throw new ArgumentException("adt0 information");
            }
			configPath = Path.Combine(GetServerPath(), configPath);
			schemaPath = Path.Combine(GetServerPath(), schemaPath);
			StreamReader schemainfo = null;
			StreamReader confinfo = null;
			try
			{
                XmlDocument xmlinfo = new XmlDocument();
			    XmlReaderSettings docSchema = new XmlReaderSettings();
				// With schema validation and no validation event handler, invalid config XML
				// throws while loading instead of being read.
				docSchema.ValidationType = ValidationType.Schema;
				schemainfo = new StreamReader(schemaPath);
				docSchema.Schemas.Add(System.Xml.Schema.XmlSchema.Read(schemainfo, null));
                confinfo = new StreamReader(configPath);

				using (var fstr = XmlReader.Create(confinfo, docSchema))
				{
					xmlinfo.Load(fstr);
					fstr.Close();
					XmlNode node = null;
					foreach (XmlNode item in xmlinfo.SelectNodes("//quarter"))
					{
						// Each quarter node needs a value attribute; the first node equal to the
						// quarter string wins.
						if (item.Attributes["value"].InnerText.Equals(accountingConfig.Quartal.ToString()))
						{
							node = item;
							break;
						}
					}
					if (node != null)
					{
						// SelectSingleNode returns null for a missing element, so each listed
						// element must exist or InnerText throws NullReferenceException.
						info.KbvNumber = node.SelectSingleNode("kbvnumber").InnerText;
						var softwareInfo = node.SelectSingleNode("softwareInfo");
						info.Fk0102 = softwareInfo.SelectSingleNode("fk0102").InnerText;
						info.Fk0103 = softwareInfo.SelectSingleNode("fk0103").InnerText;
						info.Fk0121 = softwareInfo.SelectSingleNode("fk0121").InnerText;
						info.Fk0122 = softwareInfo.SelectSingleNode("fk0122").InnerText;
						info.Fk0123 = softwareInfo.SelectSingleNode("fk0123").InnerText;
						info.Fk0124 = softwareInfo.SelectSingleNode("fk0124").InnerText;
						info.Fk0125 = softwareInfo.SelectSingleNode("fk0125").InnerText;
						info.Fk0111 = softwareInfo.SelectSingleNode("fk0111").InnerText;
						info.Fk0126 = softwareInfo.SelectSingleNode("fk0126").InnerText;
						info.Fk0127 = softwareInfo.SelectSingleNode("fk0127").InnerText;
						info.Fk0128 = softwareInfo.SelectSingleNode("fk0128").InnerText;
						info.Fk0129 = softwareInfo.SelectSingleNode("fk0129").InnerText;
						info.Fk0130 = softwareInfo.SelectSingleNode("fk0130").InnerText;
						info.Fk0131 = softwareInfo.SelectSingleNode("fk0131").InnerText;
						info.Fk0132 = softwareInfo.SelectSingleNode("fk0132").InnerText;
						string amVersion = string.Empty;
						string bqVersion = string.Empty;
						if (World.Instance.S3CContracts != null && World.Instance.S3CContracts.Contracts.Count > 0)
						{
							CostCenter costCenter = CostCenter.FindByID(accountingConfig.SurgeryId);
							List<CareProviderParticipation> participations = new List<CareProviderParticipation>();
							List<CareProvider> listCps = new List<CareProvider>();
							List<S3CDataContainer> listContracts = new List<S3CDataContainer>();
							// Walks every billable Leistung; a care provider is looked up only the
							// first time its id appears, and only its active participations
							// contribute contracts.
							foreach (KVKScheinContainer container in scheine)
							{
								foreach (PatientVisit pv in container.Leistung.Keys)
								{
									foreach (Leistung lei in container.Leistung[pv])
									{
										if (!listCps.Exists(p => p.ID.Equals(lei.CareProviderId)))
										{
											var cp = CareProvider.FindByID(lei.CareProviderId);
											if (cp != null)
											{
												listCps.Add(cp);
												// Participations are taken for the surgery at
												// CreationDate, or now when none is set.
												participations = cp.getCareProviderParticipations(accountingConfig.SurgeryId, accountingConfig.CreationDate ?? DateTime.Now);
												if (participations != null && participations.Count > 0)
												{
													if (participations.Exists(p => p.TypeOfParticipation == ParticipationType.activ))
													{
														foreach (var par in participations.FindAll(p => p.TypeOfParticipation == ParticipationType.activ))
														{

															var lst = World.Instance.S3CContracts.GetContracts(costCenter, par.IdentifyingContractName, accountingConfig.CreationDate ?? DateTime.Today, false);

															foreach (var cont in lst)
															{
																// Contracts are deduplicated by contract number and
																// reference.
																if (!listContracts.Exists(p => p.ContractNumber == cont.ContractNumber && p.ContractReference == cont.ContractReference))
																{
																	listContracts.Add(cont);
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
							if (listContracts != null && listContracts.Count > 0)
							{
								if (listContracts.Exists(p => p.AM != null && p.AM.Count > 0))
								{
									foreach (S3CDataContainer contract in listContracts.FindAll(p => p.AM != null && p.AM.Count > 0))
									{
										// AM versions come only from contracts having both F-VD-37
										// and F-VD-37a on the reference date, which is
										// CreationDate or today; the contract's first care
										// provider entry is used. BQ below works the same with
										// F-VD-37b.
										if (contract.HasFunction("F-VD-37", accountingConfig.CreationDate ?? DateTime.Today))
										{
											if (contract.HasFunction("F-VD-37a", accountingConfig.CreationDate ?? DateTime.Today))
											{
												var am = contract.GetAM(contract.ContractForCareProvider[0].ID, accountingConfig.CreationDate ?? DateTime.Today);
												if (am != null)
												{
													// A version already contained in the string is not
													// appended again, so distinct versions are joined
													// without a separator.
													if (!amVersion.Contains(am.AM.body.geltungsbereich_kv.am_version))
													{
														amVersion += am.AM.body.geltungsbereich_kv.am_version;
													}
												}
											}
										}
									}
								}
								if (listContracts.Exists(p => p.BQ != null && p.BQ.Count > 0))
								{
									foreach (S3CDataContainer contract in listContracts.FindAll(p => p.BQ != null && p.BQ.Count > 0))
									{
										if (contract.HasFunction("F-VD-37", accountingConfig.CreationDate ?? DateTime.Today))
										{
											if (contract.HasFunction("F-VD-37b", accountingConfig.CreationDate ?? DateTime.Today))
											{
												var bq = contract.GetBQ(contract.ContractForCareProvider[0].ID, accountingConfig.CreationDate ?? DateTime.Today);
												if (bq != null)
												{
													if (!bqVersion.Contains(bq.BQ.body.bq_regelungen.bq_version))
													{
														bqVersion += bq.BQ.body.bq_regelungen.bq_version;
													}
												}
											}
										}
									}
								}
							}
						}
						// Example: Fk0132 X with AM A1 and BQ B1 gives X|A1B1; with only BQ B1 it
						// gives X|B1.
						if (!string.IsNullOrEmpty(amVersion))
						{
							info.Fk0132 = info.Fk0132 + "|" + amVersion;
						}
						if (!string.IsNullOrEmpty(bqVersion))
						{
							if (string.IsNullOrEmpty(amVersion))
							{
								info.Fk0132 = info.Fk0132 + "|" + bqVersion;
							}
							else
								info.Fk0132 += bqVersion;
						}
						info.FK9212 = softwareInfo.SelectSingleNode("fk9212").InnerText;
						info.FK9250 = softwareInfo.SelectSingleNode("fk9250").InnerText;
						info.FK9251 = softwareInfo.SelectSingleNode("fk9251").InnerText;
					}

					return info;
				}
			}
			catch (Exception ex)
			{
				// Logged and rethrown; the finally block closes both readers either way.
				Log.Error("read adt0 information",ex);
				throw ex;
			}
			finally
			{
				if (schemainfo != null)
					schemainfo.Dispose();
				if (confinfo != null)
					confinfo.Dispose();
			}
		}
		
		/// <summary>
		/// Starts the check module batch with two quoted arguments, the quarter's XPM folder and
		/// the Java executable, and waits for it. Quarters before QII 2019 use the _old variant of
		/// a .bat, e.g. start.bat becomes start_old.bat; ToLower lowercases the whole configured
		/// path.
		/// </summary>
		private static void CallPruefmodule(Quarter quarter)
		{
			AppSettingsReader reader = new AppSettingsReader();
			string basePath = GetServerPath();
			string batchPath = reader.GetValue("xpmStartBatch", typeof(string)) as string;
			if (quarter < new Quarter(QuarterIndex.QII, 2019) && batchPath.EndsWith(".bat", StringComparison.InvariantCultureIgnoreCase))
			{
				batchPath = batchPath.ToLower().Replace(".bat", "_old.bat");
			}
			batchPath = Path.Combine(basePath, batchPath);
			string xpmBasePath = reader.GetValue("xpmBasePath", typeof(string)) as string;
			xpmBasePath = Path.Combine(basePath, xpmBasePath);
			if (Directory.Exists(Path.Combine(xpmBasePath, quarter.ToString())))
				xpmBasePath = Path.Combine(xpmBasePath, quarter.ToString());
			StringBuilder builder = new StringBuilder();
			builder.Append("\"");
			builder.Append(xpmBasePath);
			builder.Append("\"");
			builder.Append(" \"");
			builder.Append(Dorrezo.Common.Util.JavaUtils.GetJavaDirectoryAndExeName(basePath));
			builder.Append("\"");
			ProcessStartInfo startInfo = new ProcessStartInfo(Path.GetFullPath(batchPath), builder.ToString());
			// No shell and no window let the process start unattended on the server; WaitForExit
			// makes the following list read see finished output.
			startInfo.UseShellExecute = false;
			startInfo.CreateNoWindow = true;
			using (Process newProcess = Process.Start(startInfo))
			{
				newProcess.WaitForExit();
				newProcess.Close();
			}
		}

		/// <summary>
		/// Loads details of the patient's unaccounted scheine and keeps those of this surgery that
		/// are not postponed and whose quarter lies in the accounting window. Each kept schein is
		/// wrapped with its KVK, diagnoses, permanent diagnoses and billable Leistungen grouped by
		/// patient visit.
		/// </summary>
		private static List<KVKScheinContainer> GetScheineOfPatient(Patient p, AccountingConfig config, CostCenter costCenter, DbContext con)
		{
			List<KVKScheinContainer> scheine = new List<KVKScheinContainer>();
			// Caches visits by id across all scheine of this patient, so each visit is loaded
			// once.
			Dictionary<long, PatientVisit> pvVisits = new Dictionary<long, PatientVisit>();
			DataAccessBezifferung bezDal = new DataAccessBezifferung(con);
			ScheinDiagnosisData diaDal = new ScheinDiagnosisData(con);
			PermanentDiagnosisData perDiaDal = new PermanentDiagnosisData(con);
			DataAccessKvk kvkDal = new DataAccessKvk(con);
			PatientVisitDataAccess pvDal = new PatientVisitDataAccess(con);
			ScheinDataAccess scheinDal = new ScheinDataAccess(con);
			List<Schein> scheinIds = scheinDal.GetNonAccountedScheineByPatient(p.PatientID, true);
			List<Schein> allScheine = new List<Schein>(scheinIds.Count);
			foreach (Schein scheinId in scheinIds)
			{
				allScheine.Add(scheinDal.GetScheinDetails(scheinId, null));
			}
			for (int i = 0; i < allScheine.Count; i++)
			{
				if (!CheckQuartalAccountable(allScheine[i], config.Quartal) ||
					allScheine[i].SurgeryId != config.SurgeryId ||
					allScheine[i].Postpone)
				{
					allScheine.RemoveAt(i--);
					continue;
				}

				// Leistungen are keyed by visit in a SortedList ordered by PatientVisitComparer.
				KVKScheinContainer container = new KVKScheinContainer(kvkDal.GetKvkByID(allScheine[i].KvkId), p, allScheine[i], new SortedList<PatientVisit, List<Leistung>>(new PatientVisitComparer()), new List<ScheinDiagnosis>(), new List<PermanentScheinDiagnosis>());
				scheine.Add(container);
				var dias = diaDal.GetAllDiagnosisOfSchein(allScheine[i].ScheinId);
				container.Diagnoses.AddRange(dias);
				container.PermanentDiagnoses.AddRange(perDiaDal.GetPermanentDiagnosesOfSchein(allScheine[i].ScheinId));
				foreach (Leistung leis in bezDal.GetLeistungByScheinId(allScheine[i].ScheinId))
				{
					if (leis.IsAbrechenbar)
					{
						if (!pvVisits.ContainsKey(leis.PatientVisitId))
						{
							pvVisits.Add(leis.PatientVisitId, pvDal.GetPatientVisitById(leis.PatientVisitId));
							if (!container.Leistung.ContainsKey(pvVisits[leis.PatientVisitId]))
							{
								container.Leistung.Add(pvVisits[leis.PatientVisitId], new List<Leistung>());
							}
						}
						container.Leistung[pvVisits[leis.PatientVisitId]].Add(leis);
					}
				}
				
			}
			return scheine;
		 }

		/// <summary>
		/// Accepts a schein whose FK4101 matches the accounting quarter or one of the seven before
		/// it. Each step encodes a quarter as index*10000+year: for 1 Apr 2019, (4+2)/3 = 2 gives
		/// 22019, and stepping back three months gives 12019.
		/// </summary>
		private static bool CheckQuartalAccountable(Schein schein, Quarter quartal)
		{
			DateTime startdate = quartal.GetStartDate();
			for (int i = 0; i < 8; i++)
			{
				int endDateVal = startdate.Year + ((startdate.Month + 2) / 3) * 10000;
				if (schein.FK4101==endDateVal)
					return true;
				startdate = startdate.AddMonths(-3);
			}
			return false;
		}

		/// <summary>
		/// Folder of the executing assembly; every configured relative path in this class is
		/// resolved against it.
		/// </summary>
		internal static string GetServerPath()
		{
			FileInfo file = new FileInfo(Assembly.GetExecutingAssembly().Location);
			return file.DirectoryName;
		}

		/// <summary>
		/// Resolves the backup name under kvdtResultFolder, rejects names leading outside it,
		/// unmarks the scheine listed in its ScheinIds file and removes the folder; a missing
		/// folder makes this a no-op.
		/// </summary>
		internal static void UndoAccounting(string resultFileFolder, DbContext context)
		{
			AppSettingsReader reader = new AppSettingsReader();
			string resultFolder = reader.GetValue("kvdtResultFolder", typeof(string)) as string;
			resultFolder = Path.Combine(GetServerPath(), resultFolder);
			resultFileFolder = Path.Combine(resultFolder, resultFileFolder);
			EnsureInsideFolder(resultFolder, resultFileFolder);
			if (Directory.Exists(resultFileFolder))
			{
				AccountingResult result = new AccountingResult();
				ReadAccountedScheinIds(result, resultFileFolder, context);
				// Scheine are unmarked before the folder is removed, so a failing removal throws
				// after the scheine are already unaccounted.
				SetScheinAccounted(false, result.AccountedScheinIds, context);
			   
				RemoveBackupFolder(resultFileFolder);
			}
		}

		/// <summary>
		/// Turns a display name of the form BSNR|text into a relative backup folder path. The text
		/// after | ends either in (dd. MMMM yyyy HH:mm:ss) or in ddMMyyyy_HHmmss; the parsed time
		/// gives the quarter, and if that folder is missing up to four earlier quarters are tried
		/// with the same time.
		/// </summary>
		internal static string FindResultFolder(string accountingViewName)
		{
			string[] temp = accountingViewName.Split('|');
			string path = string.Empty;
			if (temp[1].Contains("("))
			{
				// Everything after the first ( is the date; re-adding ( lets it match the display
				// format.
				path = temp[1].Split('(')[1];
				path = "(" + path;
			}
			else
			{
				string[] dates = temp[1].Split('_');
				// Takes the last eight characters before _ as the date and the part after it as
				// the time, e.g. x01082014_090723 gives 01082014_090723.
				path = dates[0].Substring(dates[0].Length - 8) + "_" + dates[1];
			}

			string dateformat = null;

			// Date format: (01. August 2014 09:07:23)
			if (Regex.IsMatch(path, @"^\([0-9]{2}[.]\s[a-zA-Z]+\s[0-9]{4}\s(([0-9]{1}\:[1-9]{2}\:[0-9]{2})|([0-9]{2}\:[0-9]{2}\:[0-9]{2}))\)$"))
			{
				dateformat = _DateTimeFormat4View;
			}

			// Date format: 01082014_090723 
			else if (Regex.IsMatch(path, "^[0-9]{8}[_]([0-9]{6}|[0-9]{5})$"))
			{
				dateformat = _DateTimeFormat4Folder;
			}

			// If neither pattern matched, dateformat is null and ParseExact throws
			// ArgumentNullException.
			DateTime time = DateTime.ParseExact(path, dateformat, CultureInfo.InvariantCulture);
			// The quarter string is the integer value of the quarter index followed by the year.
			string quartalspecifier = (int)Quarter.GetQuarterIndex(time) + time.Year.ToString();
			string folder = GetAccountingBackupFolder(temp[0], quartalspecifier, time);
			string absFolder = GetADTBackupFolder();
			string testFolder = Path.Combine(absFolder, folder);
			int i = 1;
			// i counts quarters back from the time's own quarter; after four earlier ones the loop
			// stops, and the last candidate is returned even if it does not exist.
			while (!Directory.Exists(testFolder))
			{
				Quarter prevQu = new Quarter(time) - i;
				folder = GetAccountingBackupFolder(temp[0], Quarter.ToInt32(prevQu).ToString(), time);
				testFolder = Path.Combine(absFolder, folder);
				i++;
				if (i > 4)
					break;
			}
			return folder;
		}

		/// <summary>
		/// Lists the quarter subfolders of xpmBasePath. Names of exactly five digits that
		/// AdtDataParser has parser methods for go to AccountedQuarterInformation, other names to
		/// NotAccountableQuarterInformation, and a five-digit name without parser methods to
		/// neither. Without the base folder both arrays are left as constructed.
		/// </summary>
		internal static AccountingQuarterInformation GetAccountableQuartersXpmModule()
		{
			AccountingQuarterInformation quarters = new AccountingQuarterInformation();

			AppSettingsReader reader = new AppSettingsReader();
			string xpmPath = reader.GetValue("xpmBasePath", typeof(string)) as string;
			xpmPath = Path.Combine(GetServerPath(), xpmPath);
			if (Directory.Exists(xpmPath))
			{
				List<int> accountedQuarters = new List<int>();
				List<string> notAccountableQuarters = new List<string>();
				foreach (DirectoryInfo dirInfo in new DirectoryInfo(xpmPath).GetDirectories())
				{
					if (!Regex.IsMatch(dirInfo.Name, @"^[0-9]{5}$"))
					{
						notAccountableQuarters.Add(dirInfo.Name);
					}
					else
					{
						int quart = Convert.ToInt32(dirInfo.Name, CultureInfo.InvariantCulture);
						if (!accountedQuarters.Contains(quart) && AdtDataParser.QuartersWithParserMethods.Contains(dirInfo.Name))
						{
							accountedQuarters.Add(quart);
						}
					}
				}
				quarters.AccountedQuarterInformation = accountedQuarters.ToArray();
				quarters.NotAccountableQuarterInformation = notAccountableQuarters.ToArray();
			}
			return quarters;
		}

		/// <summary>
		/// Collects display strings for every backup date folder of the cost center's BSNR; only
		/// cost centers with AbrechnungsArtGesetzlich get entries, and date folders without a con
		/// file are skipped.
		/// </summary>
		internal static List<string> GetAccountedQuartalsInformation(long costCenterID)
		{
			AppSettingsReader reader = new AppSettingsReader();
			string resultFolder = reader.GetValue("kvdtResultFolder", typeof(string)) as string;
			resultFolder = Path.Combine(GetServerPath(), resultFolder);
			List<string> accountedQuartals = new List<string>();
			if (Directory.Exists(resultFolder))
			{
				CostCenter costCenter = CostCenter.FindByID(costCenterID);
				// CostCenter is paying in KV
				if (costCenter.AbrechnungsArtGesetzlich)
				{
					// The search runs at any depth, so any folder named after the BSNR below the
					// result folder counts.
					foreach (DirectoryInfo bsnrFolders in new DirectoryInfo(resultFolder).GetDirectories(costCenter.BSNR.ToString(CultureInfo.InvariantCulture), SearchOption.AllDirectories))
					{
						foreach (DirectoryInfo quartalFolders in bsnrFolders.GetDirectories())
						{
							foreach (DirectoryInfo dateFolders in quartalFolders.GetDirectories())
							{
								string folder = CreateQuartalInformation(dateFolders.FullName);
								if (!string.IsNullOrEmpty(folder))
								{
									accountedQuartals.Add(folder);
								}
							}
						}
					}
				}

			}
			return accountedQuartals;
		}

		/// <summary>
		/// Works like GetAccountedQuartalsInformation but keeps only the quarter folder whose name
		/// equals quarter's decimal text; any value below 11987 lists all quarters.
		/// </summary>
		internal static List<string> GetAccountedQuartalsInformation4Quarter(long costCenterID, int quarter)
		{
			AppSettingsReader reader = new AppSettingsReader();
			string resultFolder = reader.GetValue("kvdtResultFolder", typeof(string)) as string;
			resultFolder = Path.Combine(GetServerPath(), resultFolder);
			List<string> accountedQuartals = new List<string>();
			if (Directory.Exists(resultFolder))
			{
				CostCenter costCenter = CostCenter.FindByID(costCenterID);
				// CostCenter is paying in KV
				if (costCenter.AbrechnungsArtGesetzlich)
				{
					foreach (DirectoryInfo bsnrFolders in new DirectoryInfo(resultFolder).GetDirectories(costCenter.BSNR.ToString(CultureInfo.InvariantCulture), SearchOption.AllDirectories))
					{
						foreach (DirectoryInfo quartalFolders in bsnrFolders.GetDirectories())
						{
							if (quarter < 11987 || quartalFolders.Name.CompareTo(quarter.ToString()) == 0)
							{
								foreach (DirectoryInfo dateFolders in quartalFolders.GetDirectories())
								{
									string folder = CreateQuartalInformation(dateFolders.FullName);
									if (!string.IsNullOrEmpty(folder))
									{
										accountedQuartals.Add(folder);
									}
								}
							}
						}
					}
				}

			}
			return accountedQuartals;
		}

        /// <summary>
        /// Returns the con file name without extension plus the formatted date, e.g. folder
        /// 01082014_090723 holding XPM/abc.con gives abc (01. August 2014 09:07:23). Without an XPM
        /// folder or file it returns null, and a folder name not in ddMMyyyy_HHmmss format throws
        /// FormatException.
        /// </summary>
        private static string CreateQuartalInformation(string resultFolder)
        {
            DirectoryInfo dateFolder = new DirectoryInfo(resultFolder);
            if (dateFolder == null || dateFolder.GetDirectories() == null || dateFolder.GetDirectories().Length == 0 ||
                dateFolder.GetDirectories(_ConFolderName) == null ||
                dateFolder.GetDirectories(_ConFolderName).Length == 0)
            {
                return null;
            }
            if (dateFolder.GetDirectories(_ConFolderName)[0] != null && dateFolder.GetDirectories(_ConFolderName)[0].GetFiles() != null && dateFolder.GetDirectories(_ConFolderName)[0].GetFiles().Length > 0)
            {
                FileInfo info = dateFolder.GetDirectories(_ConFolderName)[0].GetFiles()[0];
                DateTime date = DateTime.ParseExact(dateFolder.Name, _DateTimeFormat4Folder, CultureInfo.InvariantCulture);
                return Path.GetFileNameWithoutExtension(info.FullName) + " " + date.ToString(_DateTimeFormat4View, CultureInfo.InvariantCulture);
            }
            else
            {
                return null;
            }
        }

		#endregion //Internal Methods

		#region Nested Types

		/// <summary>
		/// Resolves each type named in a count file and throws SerializationException unless
		/// IsAllowed accepts it, limiting what BinaryFormatter may create while reading.
		/// </summary>
		private sealed class AccountedCountBinder : SerializationBinder
		{
			public override Type BindToType(string assemblyName, string typeName)
			{
				// A name Type.GetType cannot resolve yields null and is rejected like a disallowed
				// type.
				Type type = Type.GetType(string.Format("{0}, {1}", typeName, assemblyName));
				if (type == null || !IsAllowed(type))
				{
					throw new SerializationException(typeName);
				}
				return type;
			}

			/// <summary>
			/// Arrays are judged by their element type; generic types need every argument allowed
			/// and are then judged by their definition. Allowed are primitives, string, types from
			/// ScheinUntergruppe's assembly and core-library types in System.Collections.Generic.
			/// Example: Dictionary&lt;ScheinUntergruppe, int&gt; passes via ScheinUntergruppe, int
			/// and Dictionary`2.
			/// </summary>
			private static bool IsAllowed(Type type)
			{
				if (type.IsArray)
				{
					return IsAllowed(type.GetElementType());
				}
				if (type.IsGenericType)
				{
					foreach (Type argument in type.GetGenericArguments())
					{
						if (!IsAllowed(argument))
						{
							return false;
						}
					}
					type = type.GetGenericTypeDefinition();
				}
				if (type.IsPrimitive || type == typeof(string))
				{
					return true;
				}
				if (type.Assembly == typeof(ScheinUntergruppe).Assembly)
				{
					return true;
				}
				return type.Assembly == typeof(object).Assembly && type.Namespace == "System.Collections.Generic";
			}
		}

		#endregion //Nested Types
	}
}
