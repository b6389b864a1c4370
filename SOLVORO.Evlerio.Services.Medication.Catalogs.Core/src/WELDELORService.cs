/*
 * Looks up medication package details and substitution proposals for integrated-care contracts. It
 * uses three sources: a hausarzt-plus service, a directly created HPM binding client, and S3C rule
 * containers. LiefereArzneimittelInformationen fills caller-supplied PackageData records in place.
 * It reads a static package cache first, sends only the missing PCNs to the remote service, and
 * writes the returned packages back into the cache. The S3C methods build their request through
 * PreFillS3CRequestObject, which yields null when the care provider has no private participation.
 * Every public lookup reports through Successful, Error and Exception, and an exception caught
 * inside its try block becomes Error plus message and stack trace.
 */
using System;
using System.Collections.Generic;
using Dorrezo.Common.Services;
using Dorrezo.Evlerio.Dal;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.S3C;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.ServiceHostCore;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
using Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus;
using Dorrezo.Evlerio.Services.Legacy.Contract.HPM;
using Dorrezo.Evlerio.Beo.HausarztPlus.Classes;
using Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Packung = Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest.Packung;
using Substitution = SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.Substitution;
using Dorrezo.Evlerio.Beo.HausarztPlus.Teilnahmeerklaerung;

namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Core
{
	/// <summary>
	/// Instances hold only the cache switch and the dispose flag. The package cache and its lock
	/// are static, so all instances share them.
	/// </summary>
	public class WELDELORService : IDisposable
	{
		/// <summary>
		/// Callers read this only inside a using block. The client is used either to copy its
		/// endpoint address into a request or to make one direct call.
		/// </summary>
		public Dorrezo.Evlerio.Services.Legacy.Contract.HPM.ServiceBindingClient HPMService
		{
			get
			{
				// Each read of this property builds a new client through the factory, so callers
				// dispose each instance they read.
				return HPMServiceClientFactory.CreateHPMServiceInstance(HPMConfigurationName.ServiceBinding);
			}
		}

		#region METHODS
        /// <summary>
        /// Two-level cache: the outer key is contract, IK and date, and the inner dictionary maps a
        /// PZN string to the package the remote service returned for it.
        /// </summary>
        private static Dictionary<WeldelorCacheKey, Dictionary<string, Packung>> _WeldelorPackageCache = null;
        /// <summary>
        /// Guards both the outer dictionary and every inner dictionary. Inner dictionaries are
        /// handed out to callers, so every read and write of them must take this same lock.
        /// </summary>
        private static readonly object _WeldelorCacheLock = new object();
        public static Dictionary<WeldelorCacheKey, Dictionary<string, Packung>> WeldelorPackageCache
        {
            get {
                // The cache is static, so all instances share it for the life of the process, and
                // nothing in this class removes entries. Keys are matched through
                // WeldelorCacheKey.EqualityComparer, not by reference, so equal contract, IK and date
                // hit the same entry.
                return _WeldelorPackageCache ?? (_WeldelorPackageCache = new Dictionary<WeldelorCacheKey, Dictionary<string, Packung>>(new WeldelorCacheKey.EqualityComparer()));
            }

        }

        /// <summary>
        /// Same two-level shape as the package cache: the outer key is matched through
        /// WeldelorCacheKeySubstitution.EqualityComparer, and inner entries are keyed by string.
        /// </summary>
        private static Dictionary<WeldelorCacheKeySubstitution, Dictionary<string, SubstitutionenResult>> _WeldelorSubstitutionCache = null;
        public static Dictionary<WeldelorCacheKeySubstitution, Dictionary<string, SubstitutionenResult>> WeldelorSubstitutionCache
        {
            get
            {
                return _WeldelorSubstitutionCache ?? (_WeldelorSubstitutionCache = new Dictionary<WeldelorCacheKeySubstitution, Dictionary<string, SubstitutionenResult>>(new WeldelorCacheKeySubstitution.EqualityComparer()));
            }

        }

        /// <summary>
        /// When false, GetHVGCachedPackageData returns null, and every non-empty PCN goes to the
        /// remote service.
        /// </summary>
        private bool _UseHVGCache;

        /// <summary>
        /// The cache switch defaults to off. It stays off when there is no property service, no
        /// container, or no "UseHVGCache" entry.
        /// </summary>
        public WELDELORService()
        {
            this._UseHVGCache = false;
            IPropertyService propertyService = ServiceRuntime.PropertyService;

            if (propertyService != null)
            {
                IPropertyContainer container = PropertyServiceProvider.PropertyService.GetPropertyContainer(0, UncPathHelper.BuildDbsUncPath("HVGService"), true);

                if (container != null)
                {
                    this._UseHVGCache = container.GetBoolean("UseHVGCache", false);
                }
            }
        }

		/// <summary>
		/// Fills each PackageData in pcns in place and returns only a status. It reports Successful
		/// without any lookup when the name is empty, pcns is null or empty, or the contract lacks
		/// software function "VSST537" for this cost center, IK and date. The contract returned for
		/// identifyingName is dereferenced outside any try block.
		/// </summary>
		public BaseResult LiefereArzneimittelInformationen( long costCenterId, long careProviderId, string identifyingName, DateTime date, string ik,
															DateTime? patientBirthDate, string patientSex,
															List<PackageData> pcns )
		{
			BaseResult result = new BaseResult();

			if (!String.IsNullOrEmpty(identifyingName) && pcns != null && pcns.Count > 0)
			{
				IntegratedCareContract icc = World.Instance.IntegratedCareContracts.getIntegratedCareContract(identifyingName);

				if (icc.hasSoftwareFunction( costCenterId, "VSST537", ik, date ))
				{
					// Holds the distinct, non-empty PCNs that the cache could not answer, in order
					// of first appearance. For example, with PCNs A, B, A and "" and only B
					// cached, B is filled from the cache, dbList becomes [A], and the empty PCN is
					// skipped.
					List<string> dbList = new List<string>();
					// Null when caching is off. Otherwise this is the live shared inner dictionary
					// for this contract, IK and date, created empty on first use.
					Dictionary<string, Packung> dicCachedPackageData = this.GetHVGCachedPackageData(identifyingName, ik, date);
					Packung package = null;

					foreach (PackageData pcnItem in pcns)
					{
                        package = null;

                        if ((dicCachedPackageData != null) && (!String.IsNullOrEmpty(pcnItem.PCN)))
                        {
                            // The lock is taken because other instances may be adding to the same
                            // inner dictionary at the same time.
                            lock (_WeldelorCacheLock) dicCachedPackageData.TryGetValue(pcnItem.PCN, out package);
                        }

						if (package != null)
						{
							pcnItem.IdentifyingName = identifyingName;
							CatalogFacade.SetData( pcnItem, package );
						}
						else if (!String.IsNullOrEmpty( pcnItem.PCN ) && !dbList.Contains(pcnItem.PCN))
						{
							dbList.Add( pcnItem.PCN );
						}
					}

					// The remote service is only called for PCNs missing from the cache. If every
					// PCN was answered locally, the method reports success at once.
					if (dbList.Count > 0)
					{
						try
						{
							// The service is disposed when this block ends, including when an
							// exception leaves it.
							using (IHausarztPlusService srv = ServiceManager.GetService<IHausarztPlusService>())
							{
								MedicationInformationRequest request = new MedicationInformationRequest();
								request.CareProviderId = careProviderId;
								request.CostCenterId = costCenterId;
								request.Contract = identifyingName;
								request.Date = date;
								// A temporary HPM client is created only to copy its endpoint
								// scheme, host and port into the request. It is disposed right
								// after.
								using (var hpm = HPMService)
								{
									request.Scheme = hpm.Endpoint.Address.Uri.Scheme;
									request.Host = hpm.Endpoint.Address.Uri.Host;
									request.Port = hpm.Endpoint.Address.Uri.Port;
								}

								// When ik is empty, the request keeps its default Ik.
								if (!String.IsNullOrEmpty( ik ))
									request.Ik = ik;

								// The VPID is set only when the care provider exists. Without a
								// VPID, no remote call is made.
								CareProvider cp = CareProvider.FindByID( careProviderId );

								if (cp != null)
								{
									request.VPID = cp.GetVPIDorOtherOneInCC( costCenterId, identifyingName );
								}

								// Only the cache misses are sent, so one request covers every
								// missing PCN at once.
								request.PCNs.AddRange( dbList.ToArray() );

								// An empty VPID skips the remote call but still reports success.
								// Records for the missing PCNs then stay unfilled.
								if (!String.IsNullOrEmpty( request.VPID ))
								{
									ArzneimittelInformationenResult callResult = srv.LiefereArzneimittelInformationen( request );

                                    // On OK, each returned package fills every matching record.
                                    // PCNs the response does not mention stay unfilled, and the
                                    // call still counts as successful.
                                    if (callResult != null && callResult.OK)
                                    {
                                        foreach (Packung item in callResult.packungen)
                                        {								    
									        // FindAll returns every record with this PZN, so all of
									        // them are filled from the response.
									        foreach (PackageData pcnItem in pcns.FindAll( p => !String.IsNullOrEmpty( p.PCN ) && p.PCN.Equals(item.pzn) ))
									        {
										        pcnItem.IdentifyingName = identifyingName;
										        CatalogFacade.SetData( pcnItem, item );
									        }

                                            // Adds only when the PZN is not yet cached, so the
                                            // first stored package for a PZN is kept. The same
                                            // lock as the lookup protects the shared inner
                                            // dictionary.
                                            if (dicCachedPackageData != null)
                                            {
                                                lock (_WeldelorCacheLock) if (!dicCachedPackageData.ContainsKey(item.pzn)) dicCachedPackageData.Add(item.pzn, item);
                                            }								       
                                        }

                                        result.Successful = true;
								    }
                                    else
                                    {
                                        // Error is set first. The switch below may clear it again,
                                        // depending on the first message code.
                                        result.Error = true;

                                        //hier Expcetion setzen
                                        if (callResult != null && callResult.Error && callResult.meldungen != null && callResult.meldungen.Length > 0)
                                        {
                                            // Only the first message decides the outcome. Later
                                            // messages are ignored.
                                            switch (callResult.meldungen[0].code)
                                            {
                                                case "E001077":     //kein Eintrag im ärztlichen Verordnungsdatensatz (E001077) ... im Live (6.1.1019) diesen Fehler wollen wir abfangen 
                                                    result.Error = false;   //... und so tun als wenn die Abfrage erfolgreich durchgeführt wurde
                                                    result.Successful = true;
                                                    break;
                                                default:
                                                    result.Exception = "LiefereArzneimittelInformationen: " + callResult.meldungen[0].code + "-" + callResult.meldungen[0].nachricht;
                                                    break;
                                            }
                                        }
                                        else if (callResult != null)
                                            result.Exception = "LiefereArzneimittelInformationen: " + Convert.ToString(callResult.status) + " - " + Convert.ToString(callResult.uebermittlungsStatus);
                                        else
                                            result.Exception = "LiefereArzneimittelInformationen: Vom HÄVG-Prüfmodul wurden keine Daten zurückgeliefert";
                                    }
								}
								else
								{
                                    result.Successful = true;
								}
							}
						}

						catch (Exception ex)
						{
							// Records filled before the exception keep their data. Only the status
							// reflects the failure.
							result.Error = true;
							result.Exception = ex.Message + Environment.NewLine + ex.StackTrace;
						}
					}
					else
					{
						result.Successful = true;
					}
				}
				else
				{
					result.Successful = true;
				}
			}
			else
			{
				result.Successful = true;
			}

			return result;
		}


		/// <summary>
		/// Asks the HPM module directly for the medication list of a contract and returns only the
		/// call status. It reports Successful without a call when the contract lacks "VSST537" for
		/// these arguments.
		/// </summary>
		public BaseResult LiefereArzneimittelListe( long costCenterId, string identifyingName, DateTime date, string ik )
		{
			BaseResult result = new BaseResult();

			try
			{
				// This lookup is inside the try, so a failing contract lookup becomes an Error
				// result instead of an exception.
				IntegratedCareContract c = World.Instance.IntegratedCareContracts.getIntegratedCareContract( identifyingName );

				if (c.hasSoftwareFunction( costCenterId, "VSST537", ik, date ))
				{
					ArzneimittelListeContainer container = new ArzneimittelListeContainer();
					// A new SoftwareInformation, built from the constants at the end of the class,
					// goes with the request.
					container.ArztInformationsSystem = GetSoftwareInformation();

					if (!String.IsNullOrEmpty( ik ))
						container.IK = ik;

					container.ReferenzDatum = date;
					container.VertragsIdentifikator = identifyingName;

					LiefereArzneimittelListeResultat callResult;
					using (var hpm = HPMService)
						callResult = hpm.LiefereArzneimittelListe( container );

					// Success needs a non-null result with Status OK.
					if (callResult != null && callResult.Status == ResultatStatus.OK)
					{
						foreach (ArzneimittelListeEintrag item in callResult.ArzneimittelListe.Eintraege)
						{
						}

						result.Successful = true;
					}
					else
					{
						result.Error = true;

						// Unlike the service-based methods, this branch uses the first message
						// whenever messages exist. There is no code-specific exception.
						if (callResult != null && callResult.Meldungen != null && callResult.Meldungen.Length > 0)
							result.Exception = "LiefereArzneimittelListe: " + callResult.Meldungen[0].Code + "-" + callResult.Meldungen[0].Nachricht;
						else if (callResult != null)
							result.Exception = "LiefereArzneimittelListe: " + Convert.ToString( callResult.Status ) + " - " + Convert.ToString( callResult.UebermittlungsStatus );
						else
							result.Exception = "LiefereArzneimittelListe: Vom HÄVG-Prüfmodul wurden keine Daten zurückgeliefert";
					}
				}
				else
				{
					result.Successful = true;
				}
			}

			catch (Exception ex)
			{
				result.Error = true;
				result.Exception = ex.Message + Environment.NewLine + ex.StackTrace;
			}

			return result;
		}

		/// <summary>
		/// Fetches substitution proposals for a single PCN through the hausarzt-plus service and
		/// maps them into Substitution objects. r is dereferenced before any check, so it must not
		/// be null. Empty IdentifyingName or pcn yields Successful with no data.
		/// </summary>
		public SubstitutionResult LiefereSubstitutionen( SubstitutionRequest r, string pcn )
		{
			SubstitutionResult result = new SubstitutionResult();

			if (!String.IsNullOrEmpty(r.IdentifyingName) && !String.IsNullOrEmpty(pcn))
			{
                int ageAtDate = this.GetAgeAtSpecificDate(r.Date, r.PatientBirthDate);
	
				try
				{
					using (IHausarztPlusService srv = ServiceManager.GetService<IHausarztPlusService>())
					{
						MedicationInformationRequest request = new MedicationInformationRequest();
						request.CareProviderId = r.CareProviderId;
						request.CostCenterId = r.CostCenterId;
						request.Contract = r.IdentifyingName;
						request.Date = r.Date;
						using (var hpm = HPMService)
						{
							request.Scheme = hpm.Endpoint.Address.Uri.Scheme;
							request.Host = hpm.Endpoint.Address.Uri.Host;
							request.Port = hpm.Endpoint.Address.Uri.Port;
						}

						if (!String.IsNullOrEmpty( r.IK ))
							request.Ik = r.IK;

						CareProvider cp = CareProvider.FindByID( r.CareProviderId );

                        if (cp != null)
                        {
                            request.VPID = cp.GetVPIDorOtherOneInCC( r.CostCenterId, r.IdentifyingName );
                        }

                        // A single PCN goes in request.PCN, unlike the batch lookup, which fills
                        // request.PCNs.
                        request.PCN = pcn;

						if (!String.IsNullOrEmpty( request.VPID ))
						{
							// As in the batch lookup, no call is made without a VPID, and the
							// empty result still reports success.
							SubstitutionenResult callResult = srv.LiefereSubstitutionen( request );

                            if (callResult != null && callResult.OK)
                            {
								// Each proposal becomes one Substitution carrying ATC code and
								// name, priority, descriptions and its packages.
								foreach (var item in callResult.substitutionen)
								{
									Substitution subFound = new Substitution();
									subFound.ATC = new ATCCode( item.atcCode, item.atcName );
									subFound.Priority = item.prioritaet;

                                    // Description sources are converted to text with ToString.
                                    if (item.beschreibungen != null && item.beschreibungen.Length > 0)
                                    {
                                        foreach (var text in item.beschreibungen)
                                            subFound.TextDescription.Add(new DescriptionText(text.index, text.inhalt, text.quelle.ToString()));
                                    }
									
                                    // Each package becomes a new PackageData, filled by
                                    // CatalogFacade and tagged with the contract name.
                                    foreach (var package in item.packungen)
									{
										PackageData packageData = new PackageData();
										CatalogFacade.SetData(packageData, package);
										packageData.IdentifyingName = r.IdentifyingName;
										subFound.Data.Add(packageData);
									}

									result.Data.Add(subFound);
								}

								// PCN is set only on the OK path. The error paths leave it at its
								// default.
								result.PCN = pcn;
                                result.Successful = true;
							}
                            else
                            {
                                result.Error = true;

                                //hier Expcetion setzen
                                if (callResult != null && callResult.Error && callResult.meldungen != null && callResult.meldungen.Length > 0)
                                {
                                    switch (callResult.meldungen[0].code)
                                    {
                                        case "E001077":     //kein Eintrag im ärztlichen Verordnungsdatensatz (E001077) ... im Live (6.1.1019) diesen Fehler wollen wir abfangen 
                                            result.Error = false;   //... und so tun als wenn die Abfrage erfolgreich durchgeführt wurde
                                            result.Successful = true;
                                            break;
                                        default:
                                            result.Exception = "LiefereSubstitutionen: " + callResult.meldungen[0].code + "-" + callResult.meldungen[0].nachricht;
                                            break;
                                    }
                                }
                                else if (callResult != null)
                                    result.Exception = "LiefereSubstitutionen: " + Convert.ToString(callResult.status) + " - " + Convert.ToString(callResult.uebermittlungsStatus);
                                else
                                    result.Exception = "LiefereSubstitutionen: Vom HÄVG-Prüfmodul wurden keine Daten zurückgeliefert";
                            }
						}
						else
						{
                            result.Successful = true;
						}
					}
				}

				catch (Exception ex)
				{
					// Substitutions added before the exception stay in result.Data.
					result.Error = true;
					result.Exception = ex.Message + Environment.NewLine + ex.StackTrace;
				}
			}
			else
			{
				result.Successful = true;
			}

			return result;
		}


		/// <summary>
		/// The S3C variant of the information lookup reads package details from the S3C contract
		/// container dc instead of a remote service. Each distinct non-empty PCN marks its first
		/// record with the contract number and DrugCategory "Keine" before any lookup. Later
		/// duplicates of that PCN are not touched.
		/// </summary>
		public BaseResult LiefereS3CArzneimittelInformationen(S3CDataContainer dc, long costCenterId,
															  long careProviderId, DateTime date, long patientId, DateTime? patientBirthDate, string patientSex, 
															  List<PackageData> pcns)
		{
			BaseResult result = new BaseResult();

			if (dc != null && pcns != null && pcns.Count > 0)
			{
				// Distinct non-empty PCNs in first-appearance order, built the same way as the
				// cache-miss list in the batch lookup.
				List<string> localPcns = new List<string>();

				foreach (PackageData pcnItem in pcns)
				{
					if (!String.IsNullOrEmpty( pcnItem.PCN ) && !localPcns.Contains( pcnItem.PCN ))
					{
						pcnItem.IdentifyingName = dc.ContractNumber;
						pcnItem.DrugCategory = "Keine";
						localPcns.Add( pcnItem.PCN );
					}
				}

				if (localPcns.Count > 0)
				{
					try
					{
						// Information context, without diagnoses or cyphers. A null request means
						// the care provider has no private participation.
						S3CRequest request = this.PreFillS3CRequestObject(dc, patientId, patientBirthDate, patientSex, new S3CPrefillParameters()
																																		{
																																			Context = S3CContext.Information,
																																			CostCenterId = costCenterId,
																																			CareProviderId = careProviderId,
																																			Date = date,
																																			FillDiagnoses = false,
																																			FillCyphers = false
																																		});
						if (request != null)
						{
							// Adds each PCN with id "-1" and the request date, unless the request
							// already lists that PCN.
							foreach (string pcn in localPcns)
							{
								if (!request.PCNs.Exists( p => p.PCN.Equals( pcn ) ))
									request.PCNs.Add( new S3CPCN( "-1", request.Date, pcn ) );
							}

                            if (request.PCNs.Count > 0)
                            {
                                // request.Contract is the container dc set by
                                // PreFillS3CRequestObject, so the details come from the same
                                // contract.
                                List<S3CPCN> results = request.Contract.GetPCNDetails(request);

                                if (results != null && results.Count > 0)
                                {
                                    foreach (S3CPCN pcn in results)
                                    {
                                        // Find returns only the first record with this PCN, so
                                        // only that record receives the details.
                                        PackageData pcnItem = pcns.Find(p => !String.IsNullOrEmpty(p.PCN) && p.PCN.Equals(pcn.PCN));

                                        if (pcnItem != null)
                                        {
                                            CatalogFacade.SetData(pcnItem, pcn);
                                        }
                                    }
                                }
                            }
						}

						// Reached even when the request was null or no details came back. Both
						// cases count as success with the records only tagged.
						result.Successful = true;
					}

					catch (Exception ex)
					{
						result.Error = true;
						result.Exception = ex.Message + Environment.NewLine + ex.StackTrace;
					}
				}
				else
				{
					result.Successful = true;
				}
			}
			else
			{
				result.Successful = true;
			}

			return result;
		}


		/// <summary>
		/// Despite the S3C name, this calls the HPM module directly with the PZN. dc is used only
		/// for its contract number on the returned packages. Null dc or r, or an empty Pcn, yields
		/// Successful with no data.
		/// </summary>
		public SubstitutionResult LiefereS3CSubstitutionen( S3CDataContainer dc, SubstitutionRequest r )
		{
			SubstitutionResult result = new SubstitutionResult();

			if (dc != null && r != null && !String.IsNullOrEmpty(r.Pcn))
			{
                int ageAtDate = this.GetAgeAtSpecificDate(r.Date, r.PatientBirthDate);

				try
				{
					// The container carries only the PZN, the software information and the
					// reference date.
					SubstitutionContainer container = new SubstitutionContainer();
					container.PZN = r.Pcn;
					container.ArztInformationsSystem = GetSoftwareInformation();
					container.ReferenzDatum = r.Date;

					SubstitutionResultat callResult;
					using (var hpm = HPMService)
						callResult = hpm.LiefereSubstitutionen( container );

					// Success needs a non-null result with Status OK. Every substitution is then
					// mapped the same way as in LiefereSubstitutionen.
					if (callResult != null && callResult.Status == ResultatStatus.OK)
					{
						foreach (Dorrezo.Evlerio.Services.Legacy.Contract.HPM.Substitution item in callResult.Substitutionen)
						{
							Substitution substitution = new Substitution();
							substitution.ATC = new ATCCode( item.AtcCode, item.AtcName );
							substitution.Priority = item.Prioritaet;

							if (item.Beschreibungen != null && item.Beschreibungen.Length > 0)
							{
								foreach (BeschreibungsText text in item.Beschreibungen)
									substitution.TextDescription.Add( new DescriptionText( text.Index, text.Inhalt, text.Quelle ) );
							}
							
							foreach (Dorrezo.Evlerio.Services.Legacy.Contract.HPM.Packung package in item.Packungen)
							{
								PackageData pcnItem = new PackageData();
								CatalogFacade.SetData( pcnItem, package );
								pcnItem.IdentifyingName = dc.ContractNumber;
								substitution.Data.Add( pcnItem );
							}

							result.Data.Add( substitution );
						}

						result.PCN = r.Pcn;
                        result.Successful = true;
					}
					else
					{
						result.Error = true;

						// The first message is used whenever messages exist. No message code is
						// treated as success.
						if (callResult != null && callResult.Meldungen != null && callResult.Meldungen.Length > 0)
							result.Exception = "LiefereSubstitutionen: " + callResult.Meldungen[0].Code + "-" + callResult.Meldungen[0].Nachricht;
						else if (callResult != null)
							result.Exception = "LiefereSubstitutionen: " + Convert.ToString( callResult.Status ) + " - " + Convert.ToString( callResult.UebermittlungsStatus );
						else
							result.Exception = "LiefereSubstitutionen: Es wurden keine Daten zurückgeliefert";
					}
				}

				catch (Exception ex)
				{
					result.Error = true;
					result.Exception = ex.Message + Environment.NewLine + ex.StackTrace;
				}
			}
			else
			{
				result.Successful = true;
			}

			return result;
		}


		/// <summary>
		/// Builds a single private Substitution from S3C rule results for one PCN. It merges two
		/// rule checks, keeps only the highest-priority result, and lists its package and ATC
		/// alternatives. If the prefill yields null, or neither check returns anything, the result
		/// comes back without Successful being set.
		/// </summary>
		public SubstitutionResult LiefereS3CAlternatives( S3CDataContainer dc, SubstitutionRequest r )
		{
			SubstitutionResult result = new SubstitutionResult();

			if (dc != null && !String.IsNullOrEmpty(r.Pcn))
			{
				try
				{
					// r.PatientID.Value throws when PatientID is null. This happens inside the
					// try, so it becomes an Error result.
					S3CRequest request = this.PreFillS3CRequestObject(dc, r.PatientID.Value, r.PatientBirthDate, r.PatientSex, new S3CPrefillParameters()
																																				{
																																					Context = S3CContext.Information,
																																					CostCenterId = r.CostCenterId,
																																					CareProviderId = r.CareProviderId,
																																					Date = r.Date,
																																					FillDiagnoses = false,
																																					FillCyphers = false
																																				});
					if (request != null)
					{
						request.Context = S3CContext.Information;
						request.AMContext = S3CAMContext.DialogQueryList;
						request.IndicatorPCN = new S3CPCN( "-1", r.Date, r.Pcn );
                        request.IndicatorATC = new S3CATC("-1", r.Date, r.AtcCode);

						// The first check runs with the DialogQueryList context. Setting AMContext
						// afterwards changes the same request object, so this order decides which
						// context each check sees.
						S3CResults results = dc.CheckRuleForPCN( request );

						request.AMContext = S3CAMContext.ArticleManagement;
						// Same container as dc, because the prefill stores dc in request.Contract,
						// but now with the ArticleManagement context.
						S3CResults results2 = request.Contract.CheckRuleForPCN( request );

						if (results2 != null && results2.Results != null && results2.Results.Count > 0)
						{
							// When the first check returned nothing, a fresh container takes the
							// dialog title from the second check, so its results still carry a
							// title.
							if (results == null)
							{
								results = new S3CResults();
								results.DialogTitle = results2.DialogTitle;
							}

							results.Results.AddRange( results2.Results );
						}

						if (results != null)
						{
							result.PCN = r.Pcn;
							result.Successful = true;
								
							// Only the top entry of SortedByPriority is used. Lower-priority
							// results are dropped.
							if (results.Results != null && results.Results.Count > 0)
							{
								//nach Priorität sortieren und erstes Ergebnis abrufen
								S3CResult q = results.SortedByPriority[0];

								// With function "F-AM-49" active at the request date, the queried
								// PCN is removed from the alternatives if it appears with priority
								// 1. For example, alternatives [X priority 1, Y priority 2] for
								// queried X become [Y].
								if (request.Contract.HasFunction( "F-AM-49", request.Date ))
								{
									if (q.HasPCNAlternatives)
									{
										if (q.PCNAlternatives.Exists( p => p.PCN.Equals( r.Pcn ) && p.Priority == 1 ))
										{
											q.PCNAlternatives.Remove( q.PCNAlternatives.Find( p => p.PCN.Equals( r.Pcn ) && p.Priority == 1 ) );
										}
									}
								}

								// No Substitution is added when no alternatives remain. The result
								// is then Successful with empty Data.
								if (q.PCNAlternatives.Count > 0)
								{
									Substitution substitution = new Substitution();
									substitution.ParticipationType = ParticipationType.Private;
									substitution.Priority = q.Priority;

									// The dialog title becomes description index 0 with source
									// "S3C".
									if (!String.IsNullOrEmpty( results.DialogTitle ))
										substitution.TextDescription.Add( new DescriptionText( 0, results.DialogTitle, "S3C" ) );

									if (q.HasTexts)
									{
										if (substitution.TextReport == null)
											substitution.TextReport = new ReportText();

										// Only the first rule text is copied into the report.
										substitution.TextReport.Content = q.Texts[0].Text;
									}

									//S3C Seite rechtliches: "Die Angebote des Software-Herstellers im Informationssystem müssen gekennzeichnet sein"
									foreach (S3CPCN item in q.SortedPCNAlternatives)
									{
										// Alternatives are added in their sorted order, each
										// tagged with the contract number.
										PackageData packageData = new PackageData();
										CatalogFacade.SetData( packageData, item );
										packageData.IdentifyingName = dc.ContractNumber;
										substitution.Data.Add( packageData );
									}

									// ATC alternatives are copied field by field, keeping color,
									// me-too flag, priority and rebate flag.
									foreach (S3CATC item in q.SortedATCAlternatives)
									{
										ATCCode atcCode = new ATCCode();
										atcCode.Code = item.ATC;
										atcCode.Name = item.Description;
										atcCode.Color = item.Color;
										atcCode.MeToo = item.MeToo;
										atcCode.Priority = item.Priority;
										atcCode.Rebated = item.Rebated;
										substitution.ATCData.Add( atcCode );
									}

									result.Data.Add( substitution );
								}
							}
						}
					}
				}

				catch (Exception ex)
				{
					result.Error = true;
					result.Exception = ex.Message + Environment.NewLine + ex.StackTrace;
				}
			}
			else
			{
				result.Successful = true;
			}

			return result;
		}


		/// <summary>
		/// Builds an S3C request for the cost center, care provider and date in parameters. The
		/// result is null unless the care provider has at least one private participation in the
		/// contract, which includes the case where the care provider is not found and the list
		/// stays empty. When the care provider exists, the cost center is dereferenced too, and
		/// patientBirthDate must have a value once a participation is found.
		/// </summary>
		public S3CRequest PreFillS3CRequestObject( S3CDataContainer dc, long patientId, DateTime? patientBirthDate, string patientSex,  S3CPrefillParameters parameters )
		{
			S3CRequest result = null;
			CostCenter cc = CostCenter.FindByID( parameters.CostCenterId );
			CareProvider cp = CareProvider.FindByID( parameters.CareProviderId );
			List<CareProviderParticipation> parts = new List<CareProviderParticipation>();

			if (cp != null)
				parts = CareProvider.getCareProviderParticipations( dc.ContractNumber, cc.ID, parameters.Date );

			//nur private Teilnahmen in der Liste behalten
			parts.RemoveAll( p => p.TypeOfParticipation != ParticipationType.Private );

			// parts starts as an empty list and is only replaced by the participation lookup, so
			// the Count test is what decides.
			if (parts != null && parts.Count > 0)
			{
				result = new S3CRequest();
				result.Context = parameters.Context;
				result.Contract = dc;
				// The care provider numbers are copied into a new list for the LANR.
				result.CareProvider = new S3CCareProvider() { BSNR = cc.BSNR, LANR = new List<string>(cp.CareProviderNumbers.Items) };
				// When several private participations exist, only the first one's group is used.
				result.Group = parts[0].Group;
				result.Date = parameters.Date;

				// The patient name is left empty, and only the ID and birth date identify the
				// patient.
				result.Patient = new S3CPatient() { BirthDate = patientBirthDate.Value, ID = patientId.ToString(), Name = String.Empty };
			}

			return result;
		}


		/// <summary>
		/// Returns a new object on each call, filled from the constants below, and sent with the
		/// direct HPM calls.
		/// </summary>
		private SoftwareInformation GetSoftwareInformation()
		{
			SoftwareInformation info = new SoftwareInformation();
			info.Name = ApplicationTitle_HP;
			info.Organisation = Organisation;
            info.Plz = Organisation_Plz;
			info.Stadt = Organisation_City;
            info.Strasse = Organisation_Street;
            info.Telefon = Organisation_Phone;
			info.SystemOid = Organisation_SystemOid;
			info.Version = Application_Version;
			info.Nachname = Organisation_LastName;
			info.Vorname = Organisation_PreName;
			info.KbvPruefnummer = RegistrationNumber;
			return info;
		}

		//Batch zu LiefereInformationen: es kann vorkommen, dass viele verschiedene Patienten mit gleicher ID einen Request auslösen; das Durchsehen der PCN-Liste dauert zu lange, daher ein Cache je Vertrag, IK und Datum
		private Dictionary<string, Packung> GetHVGCachedPackageData(string identifyingName, string ik, DateTime date)
        {
            // Returns null when caching is off. Otherwise it gets or creates, under the lock, the
            // inner dictionary for this contract, IK and date. The returned dictionary is the
            // shared live instance, so callers must take _WeldelorCacheLock for every access.
            if ( !this._UseHVGCache )
                return null;

            Dictionary<string, Packung> dicPacks = null;
            WeldelorCacheKey weldelorCacheKey = new WeldelorCacheKey(identifyingName, ik, date);

            lock (_WeldelorCacheLock)
            {
                if (!WeldelorPackageCache.ContainsKey(weldelorCacheKey))
                {
                    WeldelorPackageCache.Add(weldelorCacheKey, new Dictionary<string, Packung>());
                }

                dicPacks = WeldelorPackageCache[weldelorCacheKey];
            }

            return dicPacks;
        }
		#endregion

		#region HELPER
        /// <summary>
        /// Returns the age in completed years at referenceDate, or -1 when birthDate is missing or
        /// later than referenceDate. Only the date parts are compared.
        /// </summary>
        private int GetAgeAtSpecificDate(DateTime referenceDate, DateTime? birthDate)
        {
            int ageInYears;

            if (!birthDate.HasValue || referenceDate.Date < birthDate.Value.Date)
            {
                // birthDate > referenceDate --> Error
                return -1;
            }

            // This starts from the plain year difference. For a birthday on 15 June and a
            // reference date of 1 March twenty-four calendar years later, the difference is 24.
            ageInYears = referenceDate.Year - birthDate.Value.Year;

            // Find out if birthday has already happened on current year
            referenceDate = referenceDate.AddYears(ageInYears * -1);

            // Shifting the reference date back by that difference puts it in the birth year. In
            // the example, 1 March lies before 15 June, so the age becomes 23. For a birthday on
            // 29 February and a reference of 28 February, the shift lands on 28 February and also
            // subtracts one.
            if (referenceDate.Date < birthDate.Value.Date)
            {
                ageInYears--;
            }

            return ageInYears;
        }

		/// <summary>
		/// Only the exact uppercase strings "M" and "W" map to a sex. Null, lowercase or any other
		/// value gives Unbekannt.
		/// </summary>
		private PatientGeschlecht GetPatientSex(string patientSex)
		{
            switch (patientSex)
            {
                case "M":
                    return PatientGeschlecht.Maennlich;
                case "W":
                    return PatientGeschlecht.Weiblich;
                default:
                    return PatientGeschlecht.Unbekannt;
            }
		}
		#endregion

		#region DISPOSE
		/// <summary>
		/// The flag makes repeated calls, including the one from the finalizer, do nothing after
		/// the first.
		/// </summary>
		public void Dispose()
		{
			if (!_IsDisposed)
			{
				GC.SuppressFinalize( this );
				GC.Collect();
				_IsDisposed = true;
			}
		}

		/// <summary>
		/// Runs only when Dispose was never called, because Dispose suppresses finalization.
		/// </summary>
		~WELDELORService()
		{
			Dispose();
		}


		private bool _IsDisposed;
		#endregion


		#region CONSTANTS
		/// <summary>
		/// These values feed GetSoftwareInformation only.
		/// </summary>
		private const string ApplicationTitle_HP = "P4M";
		private const string Application_Version = "1.1001.1000";

		private const string Organisation = "Beispiel Software GmbH";
		private const string Organisation_City = "Musterstadt";
		private const string Organisation_LastName = "Mustermann";
		private const string Organisation_Phone = "01234 - 5678 0";
		private const string Organisation_Plz = "12345";
		private const string Organisation_PreName = "Max";
		private const string Organisation_Street = "Musterstraße 1";
		private const string Organisation_SystemOid = "<SYSTEM-OID>";
		
		private const string RegistrationNumber = "<KBV-PRUEFNUMMER>";
		#endregion
	}
}
