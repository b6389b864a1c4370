namespace Dorrezo.Evlerio.Services.HausarztPlus.Core
{
	#region Using Directives
	using System;
	using System.Collections.Generic;
	using System.Linq;

	using Dorrezo.Evlerio.Beo;
	using Dorrezo.Evlerio.Beo.Common;
    using Dorrezo.Evlerio.Beo.ContractManagement;
	using Dorrezo.Evlerio.Beo.HausarztPlus;
	using Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest;
	using Dorrezo.Evlerio.Beo.Leistungsvergabe;
	using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
	using Dorrezo.Evlerio.Beo.PatientManagement;
	using Dorrezo.Evlerio.Beo.ScheinManagement;
	using Dorrezo.Evlerio.Dal.HausarztPlus;
	using Dorrezo.Evlerio.Dal.Leistungsvergabe;
	using Dorrezo.Evlerio.Dal.PatientManagement;
	using Dorrezo.Evlerio.Dal.ScheinManagement;
	using Dorrezo.Evlerio.Security;
	using Dorrezo.Evlerio.Security.Wrapper;
	using Dorrezo.Evlerio.Services.HausarztPlus.Core.Accounting;
	using Dorrezo.Evlerio.Services.Legacy.Contract;
	using Dorrezo.Evlerio.Services.Legacy.Contract.ContractManagement;
	using Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus;
	using Leistung = Dorrezo.Evlerio.Beo.Leistungsvergabe.Leistung;
	using Dorrezo.Fxr;
	using Dorrezo.Common;
	using System.CodeDom;
	using System.Net.Security;
	using System.Web.Services;
	using System.Web.Services.Protocols;
	using System.Xml;
	using System.Xml.Serialization;


	using Dorrezo.Common.Data;

    #endregion

	public partial class HausarztPlusService : IHausarztPlusService, IDisposable
	{
		#region Public Methods
				
		/// <summary>
		/// Prüft die Leistungen des in <paramref name="schein"/> angegebenen Ivs auf dessen Abrechnungsfähigkeit. 
		/// </summary>
		/// <param name="schein">Zu prüfendes Iv-Schein</param>
		/// <param name="accountingType">Typ der Abrechnung</param>
		/// <returns>true, wenn die Leistungen des IVs abrechnungsfähig sind, false, wenn nicht</returns>
		/// <exception cref="System.ArgumentNullException">falls <paramref name="schein"/> null ist.</exception>
		public AuditResultLog[] ProcessAudit(IvSchein schein, AccountingType accountingType)
		{
			try
			{
				// The cache is checked first. A stored result with audit logs is returned without
				// building an accounting context or re-running the audit. A null response, or one
				// without logs, falls through to a full audit.
				var result = this.GetCachedDataResultsForScheinIds(new long[] { schein.ScheinId });

				//read result from cache
				if (result != null && result.HasAuditResultLogs)
				{
					return result.AuditResultLogs;
				}

				AccountingDataCacheRequest request = new AccountingDataCacheRequest(schein.SurgeryId);

				request.ScheinIds.Add(schein.ScheinId);
				request.CareProviderId = schein.PatientParticipation.CareProviderId;
				request.PatientId = schein.PatientId;
				request.IdentifyingName = schein.PatientParticipation.IdentifyingContractName;

				using (var accountingContext = new AccountingContext(request))
				{
					List<Leistung> leistungen = new List<Leistung>();
					leistungen.AddRange(accountingContext.GetLeistungenByIvScheinID(schein.ScheinId, true));

					// With no services on the schein, a single placeholder service is audited
					// instead, so the audit still runs and can produce a log for this schein.
					if (leistungen.Count == 0)
					{
						Leistung leistung = new Leistung();
						leistung.ScheinId = schein.ScheinId;
						leistung.Date = schein.CreationDate;
						leistung.IsWeldelor = true;
						leistung.FK5001 = "empty";
						leistungen.Add(leistung);
					}

					// The current time is the reference date here, so a cached result for this
					// schein is replaced only by re-running the audit, not by changing the date.
					var ProcessAuditResult = this.ProcessAudit(schein.SurgeryId, schein.PatientParticipation.CareProviderId, leistungen.ToArray(), DateTime.Now, accountingType, false, null, accountingContext, true);

					// The audit returns a dictionary and only its keys, the logs, are handed to
					// the caller. The dictionary gives no order guarantee, so callers must not
					// rely on the order of the array.
					AuditResultLog[] outArray = new AuditResultLog[ProcessAuditResult.Count];
					ProcessAuditResult.Keys.CopyTo(outArray, 0);
					return outArray;
				}
			}
			catch (Exception ex)
			{
				// Every failure reaches the SOAP client as a SoapException. Its message is the
				// original message and its code is the exception type name, for example
				// "ArgumentNullException". Callers match on that name, so renaming exception types
				// changes the client-visible code.
				throw new SoapException(ex.Message, new XmlQualifiedName(ex.GetType().Name));
			}
		}
		
		/// <summary>
		/// Prüft alle abrechnungsfähigen Scheine des in <paramref name="careProviderID"/> übergebenen Arztes im aktuellen Schätzungsintervall auf Abrechnungsfähigkeit. 
		/// </summary>
		/// <param name="costCenterID">Id der OrgaEinheit der Hausarzt+ - LZ.</param>
		/// <param name="careProviderID">ID des Arztes. Kann auch -1 sein, wenn alle Ärzte in <paramref name="costCenterID"/> abgerechnet werden sollen.</param>
		/// <param name="referenceDate">Stichtag der Schätzung, also das Ende des berüksichtigten Intervalls.</param>
		/// <param name="accountingType">Abrechnungstyp (LZ oder IZV)</param>
		/// <returns>Menge von Leistungen, die nicht abgerechnet werden können mit AuditResult-Objekten, welche den Grund der Ablehnung enthalten.</returns>
		/// <exception cref="System.ArgumentNullException">falls <paramref name="accountingContext"/> null ist.</exception>
		AuditResultLog[] ProcessAudit(Int64 costCenterID, Int64 careProviderID, DateTime referenceDate, AccountingType accountingType, AccountingContext accountingContext)
		{
			if (accountingContext == null) throw new ArgumentNullException("accountingContext");

			// find all care provider participations valid at the given reference date 
			IList<CareProviderParticipation> participations = accountingContext.GetCareProviderParticipations(careProviderID, referenceDate);

			// only using contracts assigned to the current cost center
			for (int i = participations.Count - 1; i >= 0; i--)
			{
				// The list is walked from the end because RemoveAt shifts later items down.
				// Walking forward would skip the element after each removal. Participations whose
				// contract has no entry for this cost center at the reference date are dropped.
				if (World.Instance.IntegratedCareContracts.getIntegratedCareContract(
					costCenterID, participations[i].IdentifyingContractName, referenceDate) == null)
				{
					participations.RemoveAt(i);
				}
			}

			List<AuditResultLog> auditResultLogs = new List<AuditResultLog>();

			// for each participation, process the audit for all accounting able Iv-Scheine
			foreach (CareProviderParticipation participation in participations)
			{
				// A null result from the per-contract audit is treated as no findings, so AddRange
				// never receives null.
				auditResultLogs.AddRange((this.ProcessAudit(costCenterID, careProviderID, participation.IdentifyingContractName, referenceDate, accountingType, accountingContext) ?? new AuditResultLog[0]));
			}

			// With no remaining participations, the result is an empty array, never null.
			return auditResultLogs.ToArray();
		}

		/// <summary>
		/// Prüft anhand der angegebenen Parameter alle abrechnungsfähigen Scheine des in <paramref name="careProviderID"/> übergebenen Arztes im aktuellen Schätzungsintervall 
		/// auf Abrechnungsfähigkeit. 
		/// </summary>
		/// <param name="costCenterID">Id der OrgaEinheit der Hausarzt+ - LZ.</param>
		/// <param name="careProviderID">ID des Arztes. Kann auch -1 sein, wenn alle Ärzte in <paramref name="costCenterID"/> abgerechnet werden sollen.</param>
		/// <param name="identifyingContractName">Vertragskürzel, nach welchem abgerechnet werden sollen.</param>
		/// <param name="referenceDate">Stichtag der Schätzung, also das Ende des berüksichtigten Intervalls.</param>
		/// <param name="accountingType">Abrechnungstyp (LZ oder IZV)</param>
		/// <returns>Menge von Leistungen, die nicht abgerechnet werden können mit AuditResult-Objekten, welche den Grund der Ablehnung enthalten.</returns>
		public AuditResultLog[] ProcessAudit(long costCenterID, long careProviderID, string identifyingContractName, DateTime referenceDate, AccountingType accountingType)
		{
			try
			{
				//get all data in here
				AccountingDataCacheRequest request = new AccountingDataCacheRequest(costCenterID);
				request.CareProviderId = careProviderID;
				request.IdentifyingName = identifyingContractName;

				using (AccountingContext accountingContext = new AccountingContext(request))
				{
					List<AuditResultLog> auditResultLogs = new List<AuditResultLog>();

					// A care provider id of -1 expands to every care provider of the cost center.
					// All of them share the one accounting context built above.
					foreach (long cpId in this.GetProcessAuditCareProviderIds(costCenterID, careProviderID))
					{
						auditResultLogs.AddRange(this.ProcessAudit(costCenterID, cpId, identifyingContractName, referenceDate, accountingType, accountingContext));
					}
					
					return auditResultLogs.ToArray();
				}
			}
			catch (Exception ex)
			{
				throw new SoapException(ex.Message, new XmlQualifiedName(ex.GetType().Name));
			}
		}

		/// <summary>
		/// Prüft anhand der angegebenen Parameter alle abrechnungsfähigen Scheine des in <paramref name="careProviderID"/> übergebenen Arztes im aktuellen Schätzungsintervall 
		/// auf Abrechnungsfähigkeit. 
		/// </summary>
		/// <param name="costCenterID">Id der OrgaEinheit der Hausarzt+ - LZ.</param>
		/// <param name="careProviderID">ID des Arztes. Kann auch -1 sein, wenn alle Ärzte in <paramref name="costCenterID"/> abgerechnet werden sollen.</param>
		/// <param name="identifyingContractName">Vertragskürzel, nach welchem abgerechnet werden sollen.</param>
		/// <param name="referenceDate">Stichtag der Schätzung, also das Ende des berüksichtigten Intervalls.</param>
		/// <param name="accountingType">Abrechnungstyp (LZ oder IZV)</param>
		/// <param name="accountingContext">Abrechnungskontext, welcher alle dafür benötigten Daten enthält.</param>
		/// <returns>Menge von Leistungen, die nicht abgerechnet werden können mit AuditResult - Objekten, welche den Grund der Ablehnung enthalten</returns>
		AuditResultLog[] ProcessAudit(long costCenterID, long careProviderID, string identifyingContractName, DateTime referenceDate, 
		                              AccountingType accountingType, AccountingContext accountingContext)
		{
			// Both checks run before any lookup, so a missing contract name or context fails
			// before anything is read.
			if (identifyingContractName == null)
				throw new ArgumentNullException("identifyingContractName");
			if (accountingContext == null)
				throw new ArgumentNullException("accountingContext");

			CareProvider careProvider = CareProvider.FindByID(careProviderID);
			CareProviderParticipation participation = careProvider.getCareProviderParticipation(
				identifyingContractName, costCenterID, referenceDate);
			
			// cancel, if the doctor does not have a direct participation to the cost center at the given reference date
			if (participation == null)
			{
				// An empty array rather than null lets the callers above append the result
				// directly.
				return new AuditResultLog[0];
			}

			// set preventive therapy status
			if (DateTime.Today >= new DateTime(2013, 1, 1) && World.Instance.IntegratedCareContracts
				.hasContractSoftwareFunction(costCenterID, identifyingContractName, DateTime.Today, "ABRG921"))
			{
				// The preventive therapy check depends on today's date and on the contract's
				// software function, not on the reference date. An audit for a past reference date
				// uses today's contract configuration.
				accountingContext.CheckPreventiveTherapy(identifyingContractName);
			}

			DateTime accountingTimeBorder;

			if (participation.ParticipationFrom != null)
			{
				// take care provider participation from date for last patient participation (regression is at max 4 quarters)
				accountingTimeBorder = new Quarter(participation.ParticipationFrom.Value).GetStartDate();
			}
			else
			{
				// Without a start date, the window begins four quarters before the current
				// quarter, measured from now rather than from the reference date.
				accountingTimeBorder = (new Quarter(DateTime.Now) - 4).GetStartDate();
			}

			// The window ends at the participation end if one is set, otherwise at the reference
			// date.
			List<PatientParticipation> patientParticipations = this.GetAllAccountablePatientParticipations(costCenterID, careProviderID, 
			                                                                                               identifyingContractName, accountingTimeBorder, 
			                                                                                               participation.ParticipationUntil ?? referenceDate);
			List<Leistung> leistungen = new List<Leistung>();
			// Placeholder services get negative ids, so they cannot clash with stored services,
			// which are assumed to have positive ids. The ids run -100000, -100010, -100020 and so
			// on. They are unique only within this one call.
			Int64 currentDummyId = -100000;

            foreach (PatientParticipation item in patientParticipations)
			{
				// ignore implicit patients
				var patient = accountingContext.GetPatientByID(item.PatientId);
				
				// Fictitious patients are skipped. A patient the context cannot find (null) is
				// still processed.
				if (patient != null && patient.FiktiverPatient)
					continue;
				var ivScheine = accountingContext.GetIvScheineByParticipationData(item, participation, false);

				// go through the patient - iv - relation
				if(ivScheine != null)
				{
					foreach (IvSchein schein in ivScheine)
					{
						List<Leistung> currentLeistungen = new List<Leistung>();
						// A null service list counts as empty, so the placeholder below is added.
						currentLeistungen.AddRange(accountingContext.GetLeistungenByIvScheinID(schein.ScheinId, false) ?? new List<Leistung>(0));

						// add dummy leistung, when there are no services present
						if (currentLeistungen.Count == 0)
						{
							Leistung leistung = new Leistung();
							// The placeholder is marked not billable and carries the dummy service
							// code. The audit then reports the empty schein as a finding instead
							// of passing it silently.
							leistung.LeistungId = currentDummyId;
							leistung.Date = schein.CreationDate;
							leistung.FK4121 = GebuehrenOrdnung.NONE;
							leistung.FK5001 = SR.Error_DummyLeistung;
							leistung.IsWeldelor = true;
							leistung.IsAbrechenbar = false;
							leistung.Leistungstext = "No Leistung recorded";
							leistung.Quantity = 1;
							leistung.ScheinId = schein.ScheinId;
							currentLeistungen.Add(leistung);
							// The id is decremented only after it has been used, so each
							// placeholder gets its own value.
							currentDummyId -= 10;
						}

						leistungen.AddRange(currentLeistungen);
					}
				}
			}

			// process audit for all contract participations
			Dictionary<AuditResultLog, AbstractRequest> auditResults = this.ProcessAudit(costCenterID, careProviderID, leistungen, referenceDate, accountingType, false, null, accountingContext, true);

			AuditResultLog[] outArray = new AuditResultLog[auditResults.Count];
			auditResults.Keys.CopyTo(outArray, 0);
			return outArray;
		}
		
		/// <summary>
		/// Stores an given audit result log and sets the persistent cache
		/// </summary>
		/// <param name="auditResultLogs">audit result log to cache</param>
		void CacheAuditResultLogs(List<AuditResultLog> auditResultLogs)
		{
			using (DbContext dbContext = new DbContext())
			{
				AccountingDataAccess dataAccess = new AccountingDataAccess(dbContext);
				dataAccess.SetCachedDataForScheinIds(auditResultLogs);
			}
		}

		/// <summary>
		/// Tries to get cached results for the list of output by scheinId and returns a prepared object
		/// </summary>
		/// <param name="scheinIds">Iv - Id to get results for</param>
		/// <returns>the prepared object or null</returns>
		AuditCacheDataResponse GetCachedDataResultsForScheinIds(IList<long> scheinIds)
		{
			// Null or empty input returns null without opening a database connection. Callers must
			// check for null.
			if (scheinIds == null || scheinIds.Count == 0)
			{
				return null;
			}

			using (DbContext dbContext = new DbContext())
			{
				AccountingDataAccess dataAccess = new AccountingDataAccess(dbContext);
				return dataAccess.GetCachedDataResultsForScheinIds(scheinIds);
			}
		}

		/// <summary>
		/// Delete all cached results for a scheinId
		/// </summary>
		/// <param name="scheinId">the scheinId</param>
		public void DeleteCachedAuditResultsForScheinId(long scheinId)
		{
			// Ids of zero or below are ignored without error.
			if (scheinId <= 0)
			{
				return;
			}

			using (DbContext dbContext = new DbContext())
			{
				AccountingDataAccess dataAccess = new AccountingDataAccess(dbContext);
				dataAccess.DeleteCachedDataResultsForScheinId(scheinId);
			}
		}

		/// <summary>
		/// Retrieves a list of all care provider ids to process the audit for.
		/// </summary>
		/// <param name="costCenterId">the cost center id</param>
		/// <param name="careProviderID">id of the care provider</param>
		/// <returns>a list of process audit care provider ids</returns>
		List<long> GetProcessAuditCareProviderIds(long costCenterId, long careProviderID)
		{
			List<long> cpids = new List<long>();
			// -1 is the only value that means all care providers of the cost center. Any other
			// value, even an unknown id, is passed on as it stands.
			if (careProviderID == -1)
			{
				// take all care providers for cost center
				foreach (CareProvider cp in CostCenter.FindByID(costCenterId).CareProviders)
				{
					cpids.Add(cp.ID);
				}
			}
			else
			{
				cpids.Add(careProviderID);
			}

			return cpids;
		}
		
		/// <summary>
		/// Legt die Abrechnungsdateien für die angegebene Leistungs-ID an und prüft diese in diesem Zuge auf Fehler.
		/// Bei Fehlerfreier Abrechnungsdatei, wird die übergebene Datei gespeichert und mit der jeweiligen Leistung verknüpft und
		/// die zurückgegebenen Leistungen werden in die Bezifferung kopiert und als abgerechnet angesehen. 
		/// </summary>
		/// <param name="costCenterID">Id der OrgaEinheit der Hausarzt+ - LZ</param>
		/// <param name="careProviderID">ID des Arztes, in dessen Besitz die in <paramref name="leistungen"/> übergebene Leistung sein sollte. 
		/// Kann auch -1 sein, wenn alle Ärzte in <paramref name="costCenterID"/> abgerechnet werden sollen.</param> 
		/// <param name="leistungen">Leistungen, deren Abrechnungsdateien erstellt werden sollen</param>
		/// <param name="accountName">Name der Abrechnung</param>
		/// <param name="dispatchType">Versand-Typ</param>
		/// <param name="accountingType">Abrechnungstyp (LZ oder IZV)</param>
		/// <param name="abrechngsDateiText">Text der Abrechnungsdatei.</param>
		/// <returns>Menge der Rückläufer, welche in der Bezifferungsspalte abrgerechnet werden können und in der Abrechnungsview angezeigt werden sollen.</returns>
		public Account[] ProcessAccount(long costCenterID, long careProviderID, Leistung[] leistungen, string accountName, DispatchType dispatchType,
		                                AccountingType accountingType, string abrechngsDateiText)
		{
			try
			{
				if (leistungen == null)
					throw new ArgumentNullException("leistungen");
				if (accountName == null)
					throw new ArgumentNullException("accountName");
				if (abrechngsDateiText == null)
					throw new ArgumentNullException("abrechngsDateiText");

				AccountingDataCacheRequest request = new AccountingDataCacheRequest(costCenterID);
				request.CareProviderId = careProviderID;

				long patientId = 0;
				// The patient id is collected only to narrow the context cache to one patient.
				if (leistungen != null && leistungen.Length > 0)
				{
					using (DbContext dbContext = new DbContext())
					{
						ScheinDataAccess scheinDataAccess = new ScheinDataAccess(dbContext);
						if (scheinDataAccess != null)
						{
							foreach (Leistung leistung in leistungen)
							{
								Schein schein = scheinDataAccess.GetScheinById(leistung.ScheinId);
								if (schein != null)
								{
									if (patientId == 0)
									{
										patientId = schein.PatientId;
									}
									else
									{
										if (patientId != schein.PatientId)
										{
											// cancel if different patients are involved...
											patientId = 0;
											// As soon as two different patients appear, the id is
											// reset to 0 and the search stops, so a mixed batch is
											// cached for all patients. Services whose schein is
											// not found do not take part in this check.
											break;
										}
									}
								}
							}
						}
					}
				}

				// we also cache patient for request
				if (patientId > 0)
				{
					// The cache request is narrowed only when exactly one patient was found.
					request.PatientId = patientId;
				}

				using (AccountingContext accountingContext = new AccountingContext(request))
				{
					return this.ProcessAccount(costCenterID, careProviderID, new List<Leistung>(leistungen), accountName, dispatchType, accountingType, abrechngsDateiText, accountingContext);
				}
			}
			catch (Exception ex)
			{
				throw new SoapException(ex.Message, new XmlQualifiedName(ex.GetType().Name));
			}
		}

		/// <summary>
		/// Legt die Abrechnungsdateien für die angegebene Leistungs-ID an und prüft diese in diesem Zuge auf Fehler.
		/// Bei Fehlerfreier Abrechnungsdatei, wird die übergebene Datei gespeichert und mit der jeweiligen Leistung verknüpft und
		/// die zurückgegebenen Leistungen werden in die Bezifferung kopiert und als abgerechnet angesehen. 
		/// </summary>
		/// <param name="costCenterID">Id der OrgaEinheit der Hausarzt+ - LZ</param>
		/// <param name="careProviderID">ID des Arztes, in dessen Besitz die in <paramref name="leistungen"/> übergebene Leistung sein sollte. 
		/// Kann auch -1 sein, wenn alle Ärzte in <paramref name="costCenterID"/> abgerechnet werden sollen</param>
		/// <param name="leistungen">Leistungen, deren Abrechnungsdateien erstellt werden sollen</param>
		/// <param name="accountName">Name der Abrechnung</param>
		/// <param name="dispatchType">Versand-Typ</param>
		/// <param name="accountingType">Abrechnungstyp (LZ oder IZV)</param>
		/// <param name="abrechnungsDateiText">Text der Abrechnungsdatei.</param>
		/// <param name="accountingContext">Abrechnungskontext, welcher alle dafür benötigten Daten enthält.</param>
		/// <returns>Menge der Rückläufer, welche in der Bezifferungsspalte abrgerechnet werden können und in der Abrechnungsview angezeigt werden sollen.</returns>
		Account[] ProcessAccount(long costCenterID, long careProviderID, List<Leistung> leistungen, string accountName, DispatchType dispatchType, 
		                         AccountingType accountingType, string abrechnungsDateiText, AccountingContext accountingContext)
		{
			if (leistungen == null)
				throw new ArgumentNullException("leistungen");
			if (accountName == null)
				throw new ArgumentNullException("accountName");
			if (accountingContext == null)
				throw new ArgumentNullException("accountingContext");

			// get audit result and abort, if one or more problems have occurred
			Dictionary<AuditResultLog, AbstractRequest> results = ProcessAudit(costCenterID, careProviderID, leistungen, DateTime.Now, accountingType, true, abrechnungsDateiText, accountingContext, false) ?? new Dictionary<AuditResultLog, AbstractRequest>();

			Dictionary<Account, AbstractRequest> allerrors = new Dictionary<Account, AbstractRequest>(results.Count);

			string lanr = null;
			// The LANR is taken from the participation of the first service only and is written
			// into every account of this run.
			if (accountingContext != null && leistungen != null && leistungen.Count > 0)
            {
                var cp = accountingContext.GetCareProviderParticipationByLeistung(leistungen[0]);
                lanr = cp != null ? cp.LANR : null;
            }
           
			// create accounts for all accounting-able Iv-Scheine
			foreach (KeyValuePair<AuditResultLog, AbstractRequest> result in results)
			{
				AuditResultLog log = result.Key;

				Account account = new Account();
				// The account is keyed before it is filled. Account is a reference type, so later
				// assignments still reach the dictionary entry.
				allerrors.Add(account, result.Value);

				account.AccountName = accountName;
				account.AttendingFileText = abrechnungsDateiText;
				account.CareProviderID = careProviderID;
				account.CostCenterID = costCenterID;
				account.DispatchStatus = DispatchStatus.Pending;
				account.DispatchType = dispatchType;
				account.Entries = new List<AccountEntry>(1);
				account.LastAuditResultLog = log;
				account.State = AccountingState.Checked;
				account.TestingDate = DateTime.Now;
				account.LANR = lanr;
				
				account.DocumentationCounts = log.DocumentationCounts;
				account.HasSchemaValidationErrors = log.HasSchemaValidationErrors;
				account.Content = log.AccountContent;
				account.SystemOid = log.SystemOid;
				account.ReferralEntries = log.ReferralEntries;
				account.PrescriptionEntries = log.PrescriptionEntries;
				account.DiagnosisEntries = log.DiagnosisEntries;
				account.Quarter = (byte)log.Quarter;
				account.Year = log.Year;
				account.IdentifyingContractName = log.ContractIdentifyingName;
				
				foreach (AuditResult auditResult in log.AuditResults)
				{
					// Fxr errors produce no account entry. Every other result adds exactly one
					// entry.
					if (auditResult.ErrorType == AuditErrorType.FxrError)
					{
						continue;
					}

					// take services, add them to the account for the scheinclassid
					AccountEntry accountEntry = new AccountEntry();
					// The entry is added before the lookups below. If the service, patient,
					// contract, insurance card or care provider is missing, the entry stays in the
					// account with only its default values.
					account.Entries.Add(accountEntry);

					Leistung leistung = null;
					
					leistung = accountingContext.GetLeistungByID(auditResult.LeistungID);
					
					if (leistung != null)
					{
						Patient patient;
						if ((patient = accountingContext.GetPatientByLeistung(leistung)) != null)
						{
							IntegratedCareContract contract;
							if ((contract = accountingContext.GetIntegratedCareContractByLeistung(leistung)) != null)
							{
								KVK kvk;
								if ((kvk = accountingContext.GetInsuranceCardByScheinID(leistung.ScheinId)) != null)
								{
									CareProvider cp;
									if ((cp = CareProvider.FindByID(leistung.CareProviderId)) != null)
									{
										accountEntry.AccountingType = accountingType;
										accountEntry.LeistungID = leistung.LeistungId;
										
										// and now the AccountEntry
										accountEntry.Helper = new AccountEntryHelper();
										accountEntry.Helper.BirthDate = patient.FormattedBirthDate;
										accountEntry.Helper.ContractName = contract.Name;
										accountEntry.Helper.InsuranceHolderName = kvk.KVName;
										accountEntry.Helper.LeistungDate = leistung.Date;
										accountEntry.Helper.LeistungsText = leistung.Leistungstext;
										accountEntry.Helper.LeistungsZiffer = leistung.FK5001;
										accountEntry.Helper.PatientFirstName = patient.FirstName;
										accountEntry.Helper.PatientID = patient.PatientID;
										accountEntry.Helper.PatientName = patient.Name;
										accountEntry.Helper.ScheinID = leistung.ScheinId;
										accountEntry.Helper.CareProviderID = leistung.CareProviderId;
										accountEntry.Helper.CareProviderName = cp.Name;
									}
								}
							}
						}
					}
				}
			}

			long patientId = 0;
			// The patient id is passed on only when the context holds exactly one patient,
			// otherwise 0.
			if (accountingContext.GetPatientIds().Count == 1)
			{
				patientId = accountingContext.GetPatientIds()[0];
			}

			// persist accounts
			this.SendAccountsToCore(allerrors, accountingType, costCenterID, patientId);
			Account[] outArray = new Account[allerrors.Count];
			allerrors.Keys.CopyTo(outArray, 0);
			return outArray;
		}

		/// <summary>
		/// Führt die Abrechnung der Leistungen mit den in <paramref name="leistungIds"/> übergebenen IDs durch.
		/// </summary>
		/// <param name="costCenterID">Id der OrgaEinheit der Hausarzt+ - LZ</param>
		/// <param name="careProviderID">ID des Arztes, in dessen Besitz die in <paramref name="leistungIds"/> übergebene Leistung sein sollte.
		/// Kann auch -1 sein, wenn alle Ärzte in <paramref name="costCenterID"/> abgerechnet werden sollen.</param>
		/// <param name="leistungIds">IDs der Leistungen, deren Abrechnungsdateien erstellt werden sollen</param>
		/// <param name="accountName">Name der Abrechnung</param>
		/// <param name="dispatchType">Versand-Typ</param>
		/// <param name="accountingType">Abrechnungstyp (LZ oder IZV)</param>
		/// <param name="abrechnungsDateiText">Text der Abrechnungsdatei.</param>
		/// <returns>Menge der Rückläufer, welche in der Bezifferungsspalte abrgerechnet werden können und in der Abrechnungsview angezeigt werden sollen.</returns>
		public Account[] ProcessAccount(long costCenterID, long careProviderID, long[] leistungIds, string accountName, DispatchType dispatchType,
		                                AccountingType accountingType, string abrechnungsDateiText)
		{
			try
			{
				if (leistungIds == null)
					throw new ArgumentNullException("leistungIds");

				Dictionary<long, Leistung> leistungen = new Dictionary<long, Leistung>(leistungIds.Length);

				using (DbContext dbContext = new DbContext())
				{
					DataAccessBezifferung dao = new DataAccessBezifferung(dbContext);
					foreach (long leistungId in leistungIds)
					{
						// Repeated ids are loaded only once, so the same service cannot appear
						// twice in one account run.
						if (!leistungen.ContainsKey(leistungId))
						{
							leistungen[leistungId] = dao.GetLeistungById(leistungId);
						}
					}
				}

                // The deduplicated services go through the overload that checks for one patient
                // and builds the context.
                return ProcessAccount(costCenterID, careProviderID, new List<Leistung>(leistungen.Values).ToArray(), accountName, dispatchType,
					accountingType, abrechnungsDateiText);
			}
			catch (SoapException)
			{
				throw;
			}
			catch (Exception ex)
			{
				throw new SoapException(ex.Message, new XmlQualifiedName(ex.GetType().Name));
			}
		}

		/// <summary>
		/// Führt die Abrechnung der Leistung mit der in <paramref name="leistungID"/> übergebenen ID durch.
		/// </summary>
		/// <param name="costCenterID">Id der OrgaEinheit der Hausarzt+ - LZ</param>
		/// <param name="careProviderID">ID des Arztes, in dessen Besitz die in <paramref name="leistungID"/> übergebene Leistung sein sollte.
		/// Kann auch -1 sein, wenn alle Ärzte in <paramref name="costCenterID"/> abgerechnet werden sollen.</param>
		/// <param name="leistungID">ID der Leistung, deren Abrechnungsdateien erstellt werden sollen</param>
		/// <param name="accountName">Name der Abrechnung</param>
		/// <param name="dispatchType">Versand-Typ</param>
		/// <param name="accountingType">Abrechnungstyp (LZ oder IZV)</param>
		/// <param name="abrechnungsDateiText">Text der Abrechnungsdatei.</param>
		/// <returns>Menge der Rückläufer, welche in der Bezifferungsspalte abrgerechnet werden können und in der Abrechnungsview angezeigt werden sollen.</returns>
		public Account[] ProcessAccount(long costCenterID, long careProviderID, long leistungID, string accountName, DispatchType dispatchType,
		                                AccountingType accountingType, string abrechnungsDateiText)
		{
			try
			{
				// A single id is wrapped in an array, so it follows the same path as a batch.
				return this.ProcessAccount(costCenterID, careProviderID, new long[] { leistungID }, accountName, dispatchType, accountingType, abrechnungsDateiText);
			}
			catch (SoapException)
			{
				throw;
			}
			catch (Exception ex)
			{
				throw new SoapException(ex.Message, new XmlQualifiedName(ex.GetType().Name));
			}
		}
		
		/// <summary>
		/// Speichert die angegebene <paramref name="account"/>-Abrechnung. 
		/// Wenn noch keine ID für die Abrechnung gesetzt ist, prüft ob der in <paramref name="account"/> angegebene Inhalt eindeutig ist. 
		/// Ist dies nicht der Fall werden keine Änderungen am Account in der DB vorgenommen und der original Account zurückgegeben.
		/// Ist die Accountliste eindeutig, wird ein neuer Account in der DB gespeichert und der Account mit der zugewiesenen ID zurückgegeben
		/// </summary>
		/// <param name="account">Abrechnung</param>
		/// <returns><paramref name="account"/> mit gesetzter zugewiesener AccountID</returns>
		/// <exception cref="System.ArgumentNullException">falls <paramref name="account"/> null ist.</exception>
		public Account SaveAccount(Account account)
		{
			IvSchein[] closedScheine;
			// Fully billed scheine are not closed here, and the returned closed list is discarded.
			return this.SaveAccount(account, false, out closedScheine);
		}

		/// <summary>
		/// Speichert die angegebene <paramref name="account"/>-Abrechnung. 
		/// Wenn noch keine ID für die Abrechnung gesetzt ist, prüft ob der in <paramref name="account"/> angegebene Inhalt eindeutig ist. 
		/// Ist dies nicht der Fall werden keine Änderungen am Account in der DB vorgenommen und der original Account zurückgegeben.
		/// Ist die Accountliste eindeutig, wird ein neuer Account in der DB gespeichert und der Account mit der zugewiesenen ID zurückgegeben
		/// Diese Methode setzt auch alle Scheine als abgerechnet, die nach der Hinzunahme des <paramref name="account"/> zu den zuvor
		/// angelegten Accounts als vollständig abgerechnet gelten.
		/// </summary>
		/// <param name="account">Abrechnung</param>
		/// <param name="closeFullyAccountedScheine">Gibt an, ob vollständig abgerechnete Scheine auf abgerechnet gestellt werden sollen.</param>
		/// <param name="closedScheine">Die durch die Abrechnung abgerechneten IvScheine</param>
		/// <returns><paramref name="account"/> mit gesetzter zugewiesener AccountID</returns>
		/// <exception cref="System.ArgumentNullException">falls <paramref name="account"/> null ist.</exception>
		public Account SaveAccount(Account account, bool closeFullyAccountedScheine, out IvSchein[] closedScheine)
		{
			try
			{
				if (account == null)
					throw new ArgumentNullException("account");

				List<IvSchein> scheineList = new List<IvSchein>();
				List<long> scheinIdList = new List<long>();

				using (DbContext dbCon = new DbContext())
				{
					// Saving the account and closing scheine share one transaction, so either both
					// persist or neither does.
					dbCon.BeginTransaction();
					
					try
					{
						new AccountingDataAccess(dbCon).SaveAccount(account);

						if (closeFullyAccountedScheine)
						{
							ScheinDataAccess scheinDataAccess = new ScheinDataAccess(dbCon);
							DataAccessBezifferung beziffDA = new DataAccessBezifferung(dbCon);
							Dictionary<long, Schein> cachedScheine = new Dictionary<long, Schein>();
							Dictionary<long, Leistung> cachedLeistungen = new Dictionary<long, Leistung>();

							// Each service of the account is used to find its schein. Each schein
							// is evaluated at most once through scheinIdList.
							foreach (AccountEntry ae in account.Entries)
							{
								Schein schein;
								if (!cachedLeistungen.ContainsKey(ae.LeistungID))
								{
									Leistung leistung = beziffDA.GetLeistungById(ae.LeistungID);
									
									if (leistung == null)
									{
										// A service that no longer exists is skipped and does not
										// stop the save.
										continue;
									}

									cachedLeistungen[leistung.LeistungId] = leistung;
								}

								if (cachedScheine.ContainsKey(cachedLeistungen[ae.LeistungID].ScheinId))
								{
									schein = cachedScheine[cachedLeistungen[ae.LeistungID].ScheinId];
								}
								else
								{
									schein = scheinDataAccess.GetScheinById(cachedLeistungen[ae.LeistungID].ScheinId);

									// A missing schein is skipped.
									if (schein == null)
										continue;
								}

								if (!scheinIdList.Contains(schein.ScheinId))
								{
									// get all leistungen for the schein
									Leistung[] leistungen = beziffDA.GetLeistungByScheinId(schein.ScheinId);
									bool allAccountet = true;

									// now check for all leistungen of the schein, if they are accounted
									foreach (Leistung leistung in leistungen)
									{
										// Every service of the schein must have the state
										// Accounted. The account saved above counts, because the
										// state is read on the same connection inside the open
										// transaction. One unbilled service leaves the schein
										// open.
										if (this.GetAccountingStateForLeistung(leistung.LeistungId, DateTime.Now, dbCon) !=
											AccountingState.Accounted)
										{
											allAccountet = false;
											break;
										}
									}

									// if all leistungen are accounted, then set the schein as accounted, too and save it to the database
									if (allAccountet)
									{
										// The flag and the date are set only when all services are
										// billed.
										schein.Accounted = true;
										schein.AccountedDate = DateTime.Now;
										scheinDataAccess.UpdateSchein(schein);

										// Every fully billed schein is saved as billed, but only
										// IvScheine are reported back in closedScheine.
										if (schein is IvSchein)
										{
											scheinIdList.Add(schein.ScheinId);
											scheineList.Add((IvSchein)schein);
										}
									}
								}
							}
						}

						dbCon.Commit();

                        closedScheine = scheineList.ToArray();
                    }
                    catch (Exception ex)
					{
						// On any failure the account save and every schein update are undone, then
						// the error is passed on to the outer SoapException wrapper.
						dbCon.Rollback();
						throw ex;
					}
				}
				// The same instance is returned. The data access call is expected to have set its
				// id.
				return account;
			}
			catch (Exception ex)
			{
				throw new SoapException(ex.Message, new XmlQualifiedName(ex.GetType().Name));
			}
		}

		/// <summary>
		/// Löscht den Account mit der angegebenen ID
		/// </summary>
		/// <param name="accountId">The id of the account to be deleted.</param>
		public void DeleteAccount(long accountId)
		{
			try
			{
				using (DbContext dbCon = new DbContext())
				{
					new AccountingDataAccess(dbCon).DeleteAccount(accountId);
				}
			}
			catch (Exception ex)
			{
				throw new SoapException(ex.Message, new XmlQualifiedName(ex.GetType().Name));
			}
		}

        /// <summary>
        /// Löscht die Accountzuordnungen für den angegebenen Schein
        /// </summary>
        /// <param name="scheinId">Schein-Id, dessen Accounts gelöscht werden sollen</param>
        public void DeleteAccountEntries(long scheinId)
		{
			try
			{
				using (DbContext dbCon = new DbContext())
				{
					new AccountingDataAccess(dbCon).DeleteAccountEntries(scheinId);
				}
			}
			catch (Exception ex)
			{
				throw new SoapException(ex.Message, new XmlQualifiedName(ex.GetType().Name));
			}
		}

		/// <summary>
		/// Gibt die Leistungen passend zum angegebenen Filter zurück
		/// </summary>
		/// <param name="filter">Der Suchfilter</param>
		/// <returns>Array von Accounts, aufgefüllt mit allen Entries, welche die Suchkriterien erfüllen</returns>
		public Account[] GetAccountsByFilter(AccountSearchFilter filter)
		{
			try
			{
				if (filter == null)
					throw new ArgumentNullException("filter");

                using (DbContext dbContext = new DbContext())
				{
                    // The results are materialised with ToArray while the connection is still
                    // open.
                    return new AccountingDataAccess(dbContext).GetAccountsByFilter(filter).ToArray();
				}
			}
			catch (Exception ex)
			{
				throw new SoapException(ex.Message, new XmlQualifiedName(ex.GetType().Name));
			}
	    }

		public Account GetAccountByID(long accountID, bool deepRequest)
		{
			try
			{
				using (DbContext dbContext = new DbContext())
				{
					return new AccountingDataAccess(dbContext).GetAccountByID(accountID, deepRequest);
				}
			}
			catch (Exception ex)
			{
				throw new SoapException(ex.Message, new XmlQualifiedName(ex.GetType().Name));
			}
		}

		public AccountFilterData GetShippingControlFilter(AccountFilterRequest req)
		{
			try
			{
				using (DbContext dbContext = new DbContext())
				{
					return new AccountingDataAccess(dbContext).GetShippingControlFilter(req);
				}
			}
			catch (Exception ex)
			{
				throw new SoapException(ex.Message, new XmlQualifiedName(ex.GetType().Name));
			}
		}

        /// <summary>
        /// New simple service method to deaccount by participationID
        /// </summary>
        /// <param name="participationId">careprovider participation id to deaccount</param>
        public void DeAccountByParticipationId(Int64 participationId)
		{
			using (DbContext dbCon = new DbContext())
			{
				// Unlike the other public methods, this one does not wrap failures in a
				// SoapException, so exceptions propagate as they are.
				new AccountingDataAccess(dbCon).DeAccountByParticipationId(participationId);
			}
		}

        #endregion
    }
}
