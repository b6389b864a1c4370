using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Web.Services;
using Dorrezo.Evlerio.Beo.Accounting.DailyStatistics;
using Dorrezo.Evlerio.Beo.Constant;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Dal.Accounting.DailyStatistics;
using Dorrezo.Evlerio.Dal.Diagnoses;
using Dorrezo.Evlerio.Dal.Leistungsvergabe;
using Dorrezo.Evlerio.Dal.PatientManagement;
using Dorrezo.Evlerio.Dal.Phr;
using Dorrezo.Evlerio.Dal.ScheinManagement;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus;
using Dorrezo.Evlerio.Services.Legacy.Contract.Accounting;
using Dorrezo.Common;
using Dorrezo.Common.Data;
using Dorrezo.Common.DataContainer;
using Dorrezo.Common.Diagnostics;
using Dorrezo.Common.Services;

namespace Dorrezo.Evlerio.ServerModule.Accounting.DailyStatistic
{
	/// <summary>
	/// Webservice to fetch no duplicated daily statistic results
	/// </summary>
	[WebService(Name = "DailyStatisticService", Namespace = "http://dorrezo.de/p4m")]
	[Microsoft.Web.Services3.Policy("ServerPolicy")]
	public class DailyStatisticService : IDailyStatisticService, IDisposable
	{
		#region private members

		#region constants

		private static readonly string _SearchColumns = "Name,FirstName,BirthName,BirthDate";

		#endregion

		#endregion


		#region public methods

		/// <summary>
		/// Method to fetch no duplicated daily statistic results.
		/// </summary>
		/// <param name="gebOrd">Filter for GebOrd-Accounting</param>
		/// <param name="surgeries">Selected Surgeries (if any)</param>
		/// <param name="careProviders">Selected CareProviders (if any)</param>
		/// <param name="startDate">Accounting period (from)</param>
		/// <param name="endDate">Accounting period (to)</param>
		/// <param name="patientSearchString">Selected Patientname</param>
		/// <param name="scheinType">Selected Scheintype</param>
		/// <param name="scheinUnterGrp">Selected Schein-Untergruppe</param>
		/// <param name="ik">Selected IK</param>
		/// <param name="searchPatientId">Specifies whether to search the given patientSearchString in the Patientname or the PatientId</param>
		/// <param name="gender">The patient gender</param>
		/// <param name="birthDate">The patient birthdate</param>
		/// <param name="ascendingSortOrder">True to sort ascending, false to sort descending .</param>
		/// <param name="UseLeistungenInsteadOfPatientVisit">True to use O10 to get patientlist else false to use P17</param>
		/// <returns>List of daily statistic results</returns>
		public DailyStatisticResult[] GetDailyStatistic(AccountingMode gebOrd, long[] surgeries, long[] careProviders, DateTime startDate, DateTime endDate, string patientSearchString, ScheinType[] scheinType, ScheinUntergruppe[] scheinUnterGrp, string ik, bool searchPatientId, GenderDef[] gender, string birthDate, bool ascendingSortOrder, bool UseLeistungenInsteadOfPatientVisit)
		{
		    DailyStatisticResult[] results;
		    using (DbContext dbcontext = new DbContext())
			{
				// Liste für alle gefunden Patienten aus den entsprechenden Scheinen
				List<Patient> patientList = new List<Patient>();
				List<DailyStatisticResult> dailyStatisticResultList = new List<DailyStatisticResult>();

				// When patientSearchString is treated as an ID, the name search and the surgery
				// filter on patients are skipped, and any text that does not parse as a long
				// returns an empty result instead of an error.
				if (searchPatientId)
				{
					long patientId = -1;

					try { patientId = Convert.ToInt64(patientSearchString, CultureInfo.InvariantCulture); }
					catch
					{
					    return new DailyStatisticResult[0];
					}
                    
					patientList.Add(new DataAccessPatient(dbcontext, ((Party)World.Instance.CurrentUser.Organisation).ID).GetPatientByID(patientId));
				}
				else
				{
					var exemptionMechanismDataAccess = new DataAccessExemptionMechanism(dbcontext);

					// Only the first surgery, care provider and gender are passed to the query,
					// and 0 means no filter. The complete surgery list is applied later in
					// FilterScheine.
					foreach (DataRow row in new DataAccessPatient(dbcontext, ((Party)World.Instance.CurrentUser.Organisation).ID).FindPatientDailyStatistic(startDate, endDate, _SearchColumns, patientSearchString, (surgeries == null) || (surgeries.Length == 0) ? 0 : surgeries[0], (careProviders == null) || (careProviders.Length == 0) ? 0 : careProviders[0], ik, (gender == null) || (gender.Length == 0) ? 0 : (int) gender[0], UseLeistungenInsteadOfPatientVisit).Tables[0].Rows)
					{
						var patient = new Patient
						              {
						                  PatientID = Convert.ToInt64(row["PatientId"], CultureInfo.InvariantCulture),
						                  Name = row["Name"].ToString(),
						                  FirstName = row["FirstName"].ToString(),
						                  BirthDate = row["BirthDate"].ToString(),
						                  PatientSince = row["PatientSince"] != DBNull.Value ? (DateTime?)row["PatientSince"] : null,
						                  Gender = row["Gender"] == DBNull.Value ? GenderDef.None : (GenderDef)Enum.Parse(typeof(GenderDef), row["Gender"].ToString()),
						                  PatientNumber = Convert.ToInt64(row["PatientNumber"])
						              };

						// exemtions
					    patient.ExemptionList = exemptionMechanismDataAccess.GetPatientExemptions(patient.PatientID);

                        // store matching patients
                        if ((surgeries == null) || (surgeries.Length == 0) || ((!row.IsNull("CostCenterId")) && ((long)row["CostCenterId"] == surgeries[0])))
						{
							patientList.Add(patient);
						}
					}
				}

				// filter patient by birthdate - '00' if search criteria is empty
				if ((birthDate != null) && (birthDate.Length == 8))
				{
					// birthDate is DDMMYYYY, and "00" or "0000" marks a part as unset. For
					// example, "00031980" keeps every patient born in March 1980, whatever the
					// day.
					var byDay = birthDate.Substring(0, 2);
					var byMonth = birthDate.Substring(2, 2);
					var byYear = birthDate.Substring(4);
					var isDaySet = !byDay.Equals("00", StringComparison.InvariantCultureIgnoreCase);
					var isMonthSet = !byMonth.Equals("00", StringComparison.InvariantCultureIgnoreCase);
					var isYearSet = !byYear.Equals("0000", StringComparison.InvariantCultureIgnoreCase);

					for (var i = 0; i < patientList.Count; ++i)
					{
						// filter only if valid birthdate, should never appear, but for save wanted
						if ((patientList[i].BirthDate != null) && (patientList[i].BirthDate.Length == 10))
						{
							var match = true;

							if (isDaySet)
							{
							    match &= patientList[i].BirthDate.Substring(0, 2).Equals(byDay, StringComparison.InvariantCultureIgnoreCase);
							}

							if (isMonthSet)
							{
								match &= patientList[i].BirthDate.Substring(3, 2).Equals(byMonth, StringComparison.InvariantCultureIgnoreCase);
							}

							if (isYearSet)
							{
								match &= patientList[i].BirthDate.Substring(6).Equals(byYear, StringComparison.InvariantCultureIgnoreCase);
							}

							// remove patient from list if no match for his birthdate
							if (!match)
							{
								// RemoveAt shifts later items down by one, so i is stepped back to
								// look at the same index again. Without the decrement, the patient
								// that follows a removed one would never be checked.
								patientList.RemoveAt(i--); // be aware of i's decrement, because update of loop-counter is executed afterwards!
							}
						}
					}
				}

                //Fill the DailyStatisticsResult
                foreach (var patient in patientList)
				{
					var scheinEntryMap = new PatientRecordEntryDataAccess(dbcontext).GetScheinEntryMap(patient.PatientID, startDate, endDate);
					var scheins = new ScheinDataAccess(dbcontext).GetAllScheineByPatient(patient.PatientID, false, ScheinDataToLoad.Basics | ScheinDataToLoad.NeedsFurtherScheinDetailsDeterminationData);

					//here we remove Schein-types like Communication, IV or DMP. These are not needed here
					for (var i = 0; i < scheins.Count; ++i)
					{
						if ((scheins[i] is CommunicationSchein) || (scheins[i] is IvSchein) || (scheins[i] is DmpKostenerstattung))
						{
							scheins.RemoveAt(i--);
						}
						else if ((scheins[i].CreationDate < startDate) || (scheins[i].CreationDate > endDate))
						{
							scheins.RemoveAt(i--);
						}
					    else
					    {
							// Keys are matched by ScheinId, not by reference, because the map and
							// the list hold separately loaded Schein objects.
							foreach (Schein currentScheinKey in scheinEntryMap.Keys)
							{
								if (currentScheinKey.ScheinId == scheins[i].ScheinId)
								{
									scheins.RemoveAt(i--);
									break;
								}
							}
					    }
					}

					foreach (Schein schein in scheins)
					{
						scheinEntryMap.Add(schein, new List<AbstractPatientRecordEntryDetail>());
					}

					// Filtering happens after the merge, so Scheine that came from record entries
					// and Scheine that had no entries are both filtered.
					FilterScheine(scheinEntryMap, gebOrd, surgeries, scheinType, scheinUnterGrp);

					// determine the actual valid KVK
					if (patient.KVK == null)
					{
						if (patient.KVKs == null)
						{
							patient.KVKs = new DataAccessKvk(dbcontext).GetAllKvkByPatientID(patient.PatientID, true).ToArray();
						}
						patient.KVK = patient.GetLatestKvk();
					}

					foreach (Schein schein in scheinEntryMap.Keys)
					{
						var scheinEntryDetails = new AbstractPatientRecordEntryDetail[scheinEntryMap[schein].Count];
						scheinEntryMap[schein].CopyTo(scheinEntryDetails);

						var scheinKvk = new DataAccessKvk(dbcontext).GetKvkByID(schein.KvkId);

						var current = new ScheinDataAccess(dbcontext);
						// The second argument is true when the patient joined on or after
						// startDate. The sixth argument is true when the Schein was created within
						// the period.
						var dailyStatisticResult = new DailyStatisticResult(patient,
						                                                    patient.PatientSince != null && patient.PatientSince.Value >= startDate,
						                                                    current.CheckRuleComplianceOfSchein(schein, scheinKvk),
						                                                    GetDetailErrorMap(scheinEntryDetails, dbcontext, patient, schein),
						                                                    schein,
						                                                    (schein.CreationDate >= startDate),
						                                                    scheinKvk,
						                                                    GetDetailsOfSchein(schein.ScheinId, dbcontext),
																			startDate,
																			endDate,
				                                                            ascendingSortOrder
						    );

						dailyStatisticResultList.Add(dailyStatisticResult);
					}
				}

				var ret = new DailyStatisticResult[dailyStatisticResultList.Count];
				dailyStatisticResultList.CopyTo(ret);
			    results = ret;
			}

            return results;
        }

        #region private methods

        private Dictionary<AbstractPatientRecordEntryDetail, List<ErrorMessage>> GetDetailErrorMap(AbstractPatientRecordEntryDetail[] details, DbContext con, Patient patient, Schein schein)
		{
			var errorMap = new Dictionary<AbstractPatientRecordEntryDetail, List<ErrorMessage>>(details.Length);
			List<ErrorMessage> bezifferungErrors = null;

			// A failure in the billing rule check is logged and swallowed. The Leistungen then get
			// no errors, and diagnosis errors are still reported.
			try
			{
				bezifferungErrors = new DataAccessBezifferung(con).DoRuleCheckForSchein(new[] { schein.ScheinId }, RuleChecks.AsosSummary, schein.FK4121);
			}
			catch (Exception e)
			{
				Log.Error("DailyStatisticService: GetDetailErrorMap.", e);
				Trace.TraceError(e.Message);
			}

			if ((bezifferungErrors != null) && (bezifferungErrors.Count > 0))
			{
				// The loop runs backwards so RemoveAt does not skip any items. Only errors with
				// Error severity are kept.
				for (var i = bezifferungErrors.Count - 1; i >= 0; i--)
				{
					if (bezifferungErrors[i].Serverity != ErrorSeverity.Error)
					{
						bezifferungErrors.RemoveAt(i);
					}
				}
			}

			var diagnosesErrors = new ScheinDiagnosisData(con).CheckDiagnosisRulesOfSchein(schein.ScheinId);

			if (diagnosesErrors.Count > 0)
			{
				for (var i = diagnosesErrors.Count - 1; i >= 0; i--)
				{
					if (diagnosesErrors[i].Serverity != ErrorSeverity.Error)
					{
						diagnosesErrors.RemoveAt(i);
					}
				}
			}

			// Because the ScheinDiagnosesErrors are directly connected to a ScheinDiagnosis item and through that to a diagnose,
			// there could be a situation where there is already another (possibly valid) diagnose for that specific ICD / ICD-Level.
			// For example, the user enters an invalid LA1 diagnose, deletes that diagnose, and adds the valid LA2 diagnose.
			// Now the error for the LA1 diagnose still exists in the database and are thus shown here, although there is no LA1 diagnose
			// present on the Schein anymore.
			// To correct this issue, we collect all diagnoses for the Schein here.  If there are diagnosesErrors, those are integrated into the collected schein diagnoses pool.
			// And each collected schein diagnosis error (ScheinDiagnosisId) is checked if there is a diagnose corresponding with the ScheinDiagnosisId.
			// If there is no diagnose associated with the ScheinDiagnosisId, the schein diagnose error is removed.
			var allDiagnosesOfSchein = new ScheinDiagnosisData(con).GetAllDiagnosisOfSchein(schein.ScheinId);
			
			// Every diagnosis whose ScheinDiagnosisId appears in an error is removed from
			// allDiagnosesOfSchein. If any diagnosis is left without an error, all diagnosis
			// errors are discarded. If every diagnosis has an error, the errors are kept.
			if (allDiagnosesOfSchein.Count > 0)
			{
				// search for diagnoses errors that do not corresponding with a schein diagnose
				foreach (ErrorMessage diaError in diagnosesErrors)
				{
					for (var i = allDiagnosesOfSchein.Count - 1; i >= 0; i--)
					{
						// AdditionalInfos[0] is expected to hold the diagnosis ID as a number. If
						// it does not parse, Convert throws.
						if (allDiagnosesOfSchein[i].ScheinDiagnosisId == Convert.ToInt64(diaError.AdditionalInfos[0]))
						{
							allDiagnosesOfSchein.RemoveAt(i);
						}
					}
				}

				// only clear the diagnosesErrors when there are no other diagnoses for a schein diagnosis error.
				if (allDiagnosesOfSchein.Count > 0)
				{
					// because the schein diagnosis errors are directly related to the diagnoses and are not needed anymore if there is
					// any other valid diagnosis in the list of schein diagnoses, we remove all diagnosesErrors messages to be able to
					// add the cleansed errors.
					diagnosesErrors.Clear();
				}
			}

			// die ausgewählten einzelnen Leistungen können auch wiederholen werden
			foreach (AbstractPatientRecordEntryDetail detail in details)
			{
				var relatedSchein = new List<ErrorMessage>();

				switch (detail.SystemEntryType)
				{
					case SystemEntryType.ScheinDiagnosis:
						var diag = detail as ScheinDiagnosis;

						foreach (var error in diagnosesErrors)
						{
							// An error is matched by the detail's ID and by the message type. This
							// way a Schein diagnosis and a permanent diagnosis that share an ID
							// value do not pick up each other's errors.
							if (diag.ScheinDiagnosisId == Convert.ToInt64(error.AdditionalInfos[0])
							    && error.MessageType == ErrorMessageTypes.DiaRuleCheckMessage)
							{
								relatedSchein.Add(error);
							}
						}
						break;
					case SystemEntryType.PermanentDiagnosis:
						var perDiag = detail as PermanentScheinDiagnosis;

						foreach (var error in diagnosesErrors)
						{
							
							if (perDiag.PermanentScheinDiagnosisId == Convert.ToInt64(error.AdditionalInfos[0])
									 && error.MessageType == ErrorMessageTypes.PerDiaRuleCheckMessage)
							{
								relatedSchein.Add(error);
							}
						}

						break;
					case SystemEntryType.Leistung:
						var leistung = detail as LeistungRecordEntryDetail;

						// This falls back to an empty list when the rule check failed above.
						foreach (var error in bezifferungErrors ?? new List<ErrorMessage>())
						{
							if (leistung.AssignedLeistung.LeistungId == Convert.ToInt64(error.AdditionalInfos[0]))
							{
								relatedSchein.Add(error);
							}
						}

                        break;
					default:
						relatedSchein = new List<ErrorMessage>();
						break;
				}

				// Every detail gets an entry, even when it has no errors. Add throws if the same
				// detail object appears twice.
				errorMap.Add(detail, relatedSchein);
			}

			return errorMap;
		}

		/// <summary>
		/// Collect all dependant schein ids and their leistungen for IV. 
		/// Call process audit and get the audit results as error massages.
		/// And add error message if there are leistungen or items with dates outside the schein.
		/// </summary>
		/// <param name="costCenterID"></param>
		/// <param name="endDate"></param>
		/// <param name="dailyStatisticResults"></param>
		/// <param name="leistungenOfSchein"></param>
		private void AddErrorDetailsToDailyStatisticResults(long costCenterID, DateTime endDate, List<DailyStatisticResult> dailyStatisticResults, Dictionary<long, List<Leistung>> leistungenOfSchein)
		{
		    // With no results there is nothing to audit, and the external service is not called at
		    // all.
		    if ((dailyStatisticResults == null) || (dailyStatisticResults.Count == 0))
		    {
		        return;
		    }
			Dictionary<long, IList<Leistung>> leistungenToCheck;
			Dictionary<long, List<long>> scheinIds;
			Dictionary<long, List<Leistung>> leistungen;
			GetProcessAuditInput(dailyStatisticResults, leistungenOfSchein, out leistungenToCheck, out scheinIds, out leistungen);

			var auditService = ServiceManager.GetService<IHausarztPlusService>();
			var auditResults = new List<AuditResultLog>();
			// The audit is called once per care provider, with all Schein IDs and Leistungen that
			// belong to that provider.
			foreach (KeyValuePair<long, List<long>> kv in scheinIds)
			{
				auditResults.AddRange(auditService.ProcessAudit(costCenterID, kv.Key, kv.Value.ToArray(), leistungen[kv.Key].ToArray(), endDate, AccountingType.Ifl));
			}

			var errorMessagesForSchein = new Dictionary<long, List<string>>();
			GetErrorMessagesFromAuditResults(auditResults, errorMessagesForSchein);

			foreach (DailyStatisticResult dailyStatisticResult in dailyStatisticResults)
			{
				// This assumes every result is an IvSchein, which is what the IV statistic query
				// returns.
				var ivSchein = dailyStatisticResult.Schein as IvSchein;
				long scheinId = ivSchein.ScheinId;
				CheckForFurtherScheinErrors(ivSchein, leistungenToCheck[scheinId], errorMessagesForSchein);

				// convert the collected error message strings into error message objects
				dailyStatisticResult.ErrorDescription = new List<ErrorMessage>();
				if (errorMessagesForSchein.ContainsKey(scheinId))
				{
					foreach (var error in errorMessagesForSchein[scheinId])
					{
						dailyStatisticResult.ErrorDescription.Add(new ErrorMessage(0, ErrorSeverity.Error, 0, error));
					}
				}
			}
		}

		private void GetProcessAuditInput(List<DailyStatisticResult> dailyStatisticResults, Dictionary<long, List<Leistung>> leistungenOfSchein, out Dictionary<long, IList<Leistung>> leistungenToCheck, out Dictionary<long, List<long>> scheinIds, out Dictionary<long, List<Leistung>> leistungen)
		{
			scheinIds = new Dictionary<long, List<long>>();
			leistungen = new Dictionary<long, List<Leistung>>();
			leistungenToCheck = new Dictionary<long, IList<Leistung>>();

			foreach (DailyStatisticResult dailyStatisticResult in dailyStatisticResults)
			{
				Schein schein = dailyStatisticResult.Schein;
				// Scheine are grouped by the care provider that the patient participates with.
				// This drives one audit call per provider.
				long careProvider = ((IvSchein) schein).PatientParticipation.CareProviderId;
				
				if (!scheinIds.ContainsKey(careProvider))
				{
					scheinIds.Add(careProvider, new List<long>());
				}
				scheinIds[careProvider].Add(schein.ScheinId);

				if (leistungenOfSchein.ContainsKey(schein.ScheinId))
				{
					leistungenToCheck[schein.ScheinId] = leistungenOfSchein[schein.ScheinId];
				}
				else
				{
					// add a dummy Leistung to prevent AUP3004 Error in hausarzt+
					leistungenToCheck[schein.ScheinId] = new [] { CreateDummyLeistung(schein.ScheinId, careProvider, schein.CreationDate) };
				}

				if (!leistungen.ContainsKey(careProvider))
				{
					leistungen.Add(careProvider, new List<Leistung>());
				}
				// The per-provider list combines the Leistungen of all Scheine of that provider,
				// placeholders included.
				leistungen[careProvider].AddRange(leistungenToCheck[schein.ScheinId]);
			}
		}

		/// <summary>
		/// Create a dummy leistung to force hausarzt+ to do a collection summary request for the schein and its leistungen
		/// </summary>
		/// <returns>A dummy leistung</returns>
		private Leistung CreateDummyLeistung(long scheinId, long careProviderId, DateTime date)
		{
			var dummy = new Leistung
			            {
							ScheinId = scheinId,
							Date = date,
							IsWeldelor = true,
							FK5001 = "empty",
							CareProviderId = careProviderId
			};
			return dummy;
		}

		/// <summary>
		/// Convert the audit result logs into error messages strings and collect all of those error messages for the scheinIds.
		/// </summary>
		/// <param name="auditResultLogs">The audit results</param>
		/// <param name="errorMessagesForSchein">The dictionary to add the error messages to</param>
		private void GetErrorMessagesFromAuditResults(IList<AuditResultLog> auditResultLogs, Dictionary<long, List<string>> errorMessagesForSchein)
		{
			foreach (var auditResultLog in auditResultLogs)
			{
				if (auditResultLog.HasErrors)
				{
					foreach (var auditResult in auditResultLog.AuditResults)
					{
						// Only audit results of type Error become messages. Results of other types
						// are dropped.
						if (auditResult.ErrorType == AuditErrorType.Fatal)
						{
							AddErrorMessagesToDictionary(auditResult.ErrorText, auditResult.ScheinID, errorMessagesForSchein);
						}
					}
				}
			}
		}

		/// <summary>
		/// Check if a schein is missing leistungen or has items that are outside the scheindates 
		/// </summary>
		/// <param name="ivSchein">The Iv schein</param>
		/// <param name="scheinLeistungen">The leistungen of the schein</param>
		/// <param name="errorMessagesForSchein">The dictionary to add the error messages to</param>
		private void CheckForFurtherScheinErrors(Schein ivSchein, IList<Leistung> scheinLeistungen, Dictionary<long, List<string>> errorMessagesForSchein)
		{
			// prüfe einzel Leistungen im Zeitraum Schein von bis?
			if (scheinLeistungen.Count > 0)
			{
				bool hasInvalidItem = false;
				foreach (Leistung leistung in scheinLeistungen)
				{
					// Placeholder Leistungen are ignored. The first real Leistung dated outside
					// the Schein's ValidFrom to ValidUntil range, compared by date only, adds one
					// error.
					if (leistung.FK5001 != "empty")
					{
						if ((leistung.Date.Date >= ivSchein.ValidFrom.Date) && (leistung.Date.Date <= ivSchein.ValidUntil.Date))
						{
							continue;
						}
						else
						{
							hasInvalidItem = true;
							break;
						}
					}
				}
				if (hasInvalidItem)
				{
					AddErrorMessagesToDictionary(SR.IvSchein_InvalidLeistung, ivSchein.ScheinId, errorMessagesForSchein);
				}
			}

			// prüfe ob Leistungen auf dem Schein sind
			bool hasLeistungen = false;
			foreach (Leistung leistung in scheinLeistungen)
			{
				// Only Leistungen with IsWeldelor set and a real FK5001 count as present, so a Schein
				// that holds only the placeholder gets the no-Leistungen error.
				if (leistung.IsWeldelor && leistung.FK5001 != "empty")
				{
					hasLeistungen = true;
					break;
				}
			}
			if (!hasLeistungen)
			{
				AddErrorMessagesToDictionary(SR.RuleCheckNoLeistungen, ivSchein.ScheinId, errorMessagesForSchein);
			}
		}

		/// <summary>
		/// Messages are collected per Schein without duplicates, so the same text from several
		/// audit results is shown only once.
		/// </summary>
		private void AddErrorMessagesToDictionary(string errorMessage, long scheinId, Dictionary<long, List<string>> errorMessageDictionary)
		{
			if (!errorMessageDictionary.ContainsKey(scheinId))
			{
				// Add schein to map and add error message
				var messages = new List<string>();
				messages.Add(errorMessage);
				errorMessageDictionary.Add(scheinId, messages);
			}
			else
			{
				if (!errorMessageDictionary[scheinId].Contains(errorMessage))
				{
					errorMessageDictionary[scheinId].Add(errorMessage);
				}
			}
		}

		/// <summary>
		/// Removal is delayed until after the loop because the dictionary cannot change while it is
		/// being enumerated. A Schein can be added to scheinesToRemove more than once, and Remove
		/// ignores the repeats.
		/// </summary>
		private void FilterScheine(Dictionary<Schein, List<AbstractPatientRecordEntryDetail>> scheinEntryMap, AccountingMode gebOrd, long[] surgeries, ScheinType[] scheinType, ScheinUntergruppe[] scheinUnterGrp)
		{
			var scheinesToRemove = new List<Schein>();
			foreach (Schein schein in scheinEntryMap.Keys)
			{
				switch (gebOrd)
				{
					case AccountingMode.GOAE:
						if ((schein.ScheinType != ScheinType.kvpSchein) && (schein.ScheinType != ScheinType.gop7Schein) && (schein.ScheinType != ScheinType.howiSchein) && (schein.ScheinType != ScheinType.gop97Schein))
						{
						    scheinesToRemove.Add(schein);
						}
						break;
					case AccountingMode.Privat:
						if (!(schein is PrivatSchein)) 
						{
						    scheinesToRemove.Add(schein);
						}
						break;
					case AccountingMode.IGEL:
						if (!(schein is IGELSchein))
						{
						    scheinesToRemove.Add(schein);
						}
						break;
					case AccountingMode.IV:
						if (schein.ScheinType != ScheinType.IvSchein)
						{
						    scheinesToRemove.Add(schein);
						}
						break;
					// In any other mode, only GebuehrenordnungSchein is excluded.
					default:
						if (schein.ScheinType == ScheinType.GebuehrenordnungSchein)
						{
						    scheinesToRemove.Add(schein);
						}
						break;
				}

				// Each filter is an any-of match against its array, and an empty or null array
				// means no filter. The continue statements skip checks that no longer matter once
				// the Schein is already set for removal.
				var index = 0;
				if ((surgeries != null) && (surgeries.Length > 0))
				{
					for (; index < surgeries.Length; ++index)
					{
						if (schein.SurgeryId == surgeries[index])
						{
							break;
						}
					}
					if (index == surgeries.Length)
					{
					    scheinesToRemove.Add(schein);
					    continue;
					}
				}
				
                index = 0;
				if ((scheinType != null) && (scheinType.Length > 0))
				{
					for (; index < scheinType.Length; ++index)
					{
						if (schein.ScheinType == scheinType[index])
						{
							break;
						}
					}
					if (index == scheinType.Length)
					{
					    scheinesToRemove.Add(schein);
					    continue;
					}
				}

				index = 0;
				if ((scheinUnterGrp != null) && (scheinUnterGrp.Length > 0))
				{
					for (; index < scheinUnterGrp.Length; ++index)
					{
						if (schein.FK4239 == scheinUnterGrp[index])
						{
							break;
						}
					}
					if (index == scheinUnterGrp.Length)
					{
					    scheinesToRemove.Add(schein);
					}
				}
			}

			foreach (var schein in scheinesToRemove)
			{
				scheinEntryMap.Remove(schein);
			}
		}

		private AbstractPatientRecordEntryDetail[] GetDetailsOfSchein(long scheinId, DbContext ctx)
		{
			var details = new List<AbstractPatientRecordEntryDetail>();
			var scheinDiaDataAccess = new ScheinDiagnosisData(ctx);
			var scheinPermanentDiaDataAccess = new PermanentDiagnosisData(ctx);
			var scheinLeistungDataAccess = new DataAccessBezifferung(ctx);

			var scheinDiagnosen = scheinDiaDataAccess.GetAllDiagnosisOfSchein(scheinId);
			foreach (var scheinDiagnose in scheinDiagnosen)
			{
				details.Add(scheinDiagnose);
			}

			var permDiagnosen = scheinPermanentDiaDataAccess.GetPermanentDiagnosesOfSchein(scheinId);
			foreach (var permDiagnose in permDiagnosen)
			{
				details.Add(permDiagnose);
			}

			var realLeistungen = scheinLeistungDataAccess.GetLeistungByScheinId(scheinId);
			// Each Leistung is wrapped in a LeistungRecordEntryDetail so it fits in the detail
			// array next to the diagnoses.
			foreach (var leistung in new List<Leistung>(realLeistungen))
			{
				var leistungDetail = new LeistungRecordEntryDetail();
				leistungDetail.AssignedLeistung = leistung;

				details.Add(leistungDetail);
			}

			var ret = new AbstractPatientRecordEntryDetail[details.Count];
			details.CopyTo(ret);

			return ret;
		}

		public DailyStatisticResult[] GetIvDailyStatistic(long costCenterId, long[] careProviders, IVDailyStatisticType type, DateTime startDate, DateTime endDate, string identifyingName, Leistungsziffer ziffer, string ik, ScheinAccountingState accountingState, bool? outstandingItems, bool ascendingSortOrder, bool filterLeistungen, int pageSize, int pageNum)
		{
			List<DailyStatisticResult> dailyStatisticResultList = null;
			Dictionary<long, List<Leistung>> leistungenOfSchein = null;

			using (DbContext dbcontext = new DbContext())
			{
				var dailyStatisticDataAccess = new DataAccessDailyStatistics(dbcontext);

				long? selectedCareProvider = null;
				// Only the first care provider is used as a filter.
				if ((careProviders != null) && (careProviders.Length >= 1))
				{
					selectedCareProvider = careProviders[0];
				}

				// leistungenOfSchein is filled by the query through ref and is then used as input
				// for the audit.
				dailyStatisticResultList = dailyStatisticDataAccess.GetIvDailyStatisticData(
                    costCenterId,
					type, 
					startDate,
                    endDate,
					ik,
					selectedCareProvider,
					!string.IsNullOrEmpty(identifyingName) ? identifyingName : null,
					ziffer != null ? ziffer.Ziffer : null,
					outstandingItems,
					accountingState,
					ascendingSortOrder,
					filterLeistungen,
					out leistungenOfSchein,
					pageSize,
					pageNum);
			}
			// The audit runs after the DbContext has been disposed, so this step must not need
			// that context.
			AddErrorDetailsToDailyStatisticResults(costCenterId, endDate, dailyStatisticResultList, leistungenOfSchein);
			return dailyStatisticResultList.ToArray();
		}

		#endregion


		#region interface implementations

		/// <summary>
		/// Dispose the service
		/// </summary>
		public void Dispose()
		{
		}

		#endregion
		#endregion
	}
}
