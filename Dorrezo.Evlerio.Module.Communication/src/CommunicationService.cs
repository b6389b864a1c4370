/*
 * Connects the client UI to health-card connectors, a telematics client and a communication
 * backend service, looking each one up through ServiceManager on every call. Card work (reading
 * contract data, checking which card is inserted, reading, writing or deleting the emergency
 * dataset) runs in delegates passed to PerformEhcOperation, which hands them to LengthyOperation
 * together with an EhcCardOperationDialog. The delegates return their outputs by assigning
 * captured locals, which the calling method inspects afterwards. The registration methods build
 * request objects from care provider and cost center records and submit them to the backend. The
 * only shared state is a static telematics bitmask that is loaded once and then reused by the flag
 * queries.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Communication;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Communication.General.Dialogs;
using Dorrezo.Evlerio.Module.Communication.Telematics;
using Dorrezo.Evlerio.Module.Communication.Telematics.Dialogs;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Communication.Telematics;
using Dorrezo.Evlerio.Services.Legacy.Contract.Communication;
using Dorrezo.Communication;
using Dorrezo.Communication.Data;
using Dorrezo.Communication.Sdk;
using Dorrezo.Common;
using Dorrezo.Common.Collections;
using Dorrezo.Common.Diagnostics;
using Dorrezo.Common.Services;
using SdkData = Dorrezo.Communication.Data;

namespace Dorrezo.Evlerio.Module.Communication
{
	using Organisation = Dorrezo.Communication.Data.Organisation;
	using ServiceManager = Dorrezo.Common.Services.ServiceManager;
	using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
	public class CommunicationService : ICommunicationService
	{
		/// <summary>
		/// Static logger shared by every instance; the registration and card-reading paths write
		/// their diagnostics here.
		/// </summary>
		private static ILog _Log = LogManager.GetLogger("Dorrezo.Evlerio.Module.Communication.CommunicationService");
		/// <summary>
		/// Cached telematics bitmask. The value -1 marks it as not yet loaded, and
		/// GetTelematicsStatus replaces it on the first successful read. Because it is static and
		/// nothing here resets it, that first value holds for the rest of the process.
		/// </summary>
		private static long _TelematicsStatus = -1;

		public event HasNewRecordCountsEventHandler HasNewRecordCountEvent;

		/// <summary>
		/// Raises HasNewRecordCountEvent with the patient ID and summed count; when no handler is
		/// subscribed, nothing happens.
		/// </summary>
		public void HasNewRecordCount(long patientId, int newRecordsCountSum)
		{
			if (HasNewRecordCountEvent != null)
			{
				HasNewRecordCountEvent(patientId, newRecordsCountSum);
			}
		}

		/// <summary>
		/// Pushes the container's workplace and account to the backend. If the service lookup
		/// yields null, the update is skipped and the caller is not told.
		/// </summary>
		private void UpdateEhrAccountData(TelematicsContainer TeleCont)
		{
			var csbe = ServiceManager.GetService<ICommunicationBackendService>();
			if (csbe != null)
			{
				csbe.UpdateEhrAccount(TeleCont.Workplace, TeleCont.Account);
			}
		}

		public bool UseEgk()
		{
			return IsSetTelematicsFlag(TelematicsFlags.eGK);
		}

		/// <summary>
		/// True when either of the two service flags is set in the cached status.
		/// </summary>
		public bool UseNfd()
		{
			return IsSetTelematicsFlag(TelematicsFlags.KVKnet_Service)
				   || IsSetTelematicsFlag(TelematicsFlags.EPA_Service);
		}

		/// <summary>
		/// A flag counts as set only when all of its bits are present in the status. Example:
		/// status 6 (binary 110) with flag 2 gives 6 &amp; 2 = 2, so true; with flag 3 it gives 6
		/// &amp; 3 = 2, which is not 3, so false.
		/// </summary>
		public bool IsSetTelematicsFlag(TelematicsFlags flag)
		{
			long status = GetTelematicsStatus();
			return (status & (long)flag) == (long)flag;
		}

		/// <summary>
		/// Loads the status from the "//dbs/Telematics" property container on first use. A missing
		/// container, or any exception, returns 0 without caching, so the next call reads again. An
		/// empty or absent "TelematicsStatus" string is cached as 0 and is not read again.
		/// </summary>
		public long GetTelematicsStatus()
		{
			if (_TelematicsStatus < 0)
			{
				var rootPath = "//dbs/Telematics";
				try
				{
					var propertyContainer = AppRuntime.PropertyService.GetPropertyContainer(0, rootPath, false);
					if (propertyContainer == null)
					{
						return 0;
					}
					string status = propertyContainer.GetString("TelematicsStatus", string.Empty);
					if (!string.IsNullOrEmpty(status))
					{
						// Convert.ToInt64 throws for text that is not numeric or is out of range.
						// The catch below then returns 0 and leaves the cache at -1.
						_TelematicsStatus = Convert.ToInt64(status);
					}
					else
					{
						_TelematicsStatus = 0;
					}
					return _TelematicsStatus;
				}
				catch
				{
					return 0;
				}
			}
			return _TelematicsStatus;
		}

		/// <summary>
		/// Returns the exported file path only when the dialog reports a prepared document, the
		/// user confirms with OK, and a path was set; otherwise it returns null. Short-circuiting
		/// means the dialog is never shown when nothing was prepared.
		/// </summary>
		public string CreatePdfDocument(System.Windows.Forms.IWin32Window window, User user, Patient patient, List<Patient> selectedEntries, bool includeFormulars, bool includeAttachments = true)
		{
			var lannetor = new DocumentExportDialog(user, patient, selectedEntries, true, includeFormulars, includeAttachments);
			if (lannetor.HasPreparedDocument() && lannetor.ShowDialog(window) == System.Windows.Forms.DialogResult.OK && lannetor.PathExported != null)
			{
				return lannetor.PathExported;
			}
			return null;
		}

		/// <summary>
		/// Builds the PDF in memory through DocumentExportPdfMaker, with no dialog, and returns its
		/// bytes.
		/// </summary>
		public byte[] CreatePdfDocumentDirectly(Security.User user, CareProvider cp, Patient patient, Collection<PatientRecordEntry> selectedEntries)
		{
			var exporter = Dorrezo.Evlerio.Module.Communication.General.DocumentExportPdfMaker.Create(user, cp, patient, selectedEntries, true);
			return exporter.GetBinaryData();
		}

		public bool IsConnectorConfigured()
		{
			return ConnectorOptions.CurrentActive.ConnectorUse;
		}

		/// <summary>
		/// Reads insurance contract data from the card and copies it into the caller's kvk and
		/// patient. When both the BCS client and the connector are enabled, BCS wins. When neither
		/// is enabled, an error dialog is shown and the method returns false. Any exception outside
		/// the inner catch is logged at debug level and also yields false.
		/// </summary>
		public bool ReadDataFromEhc(KVK kvk, Patient patient)
		{
			try
			{
				var isTelematicsConnectorActive = ConnectorOptions.CurrentActive.ConnectorUse;
				var isBcsActive = BcsOptions.CurrentActive.BcsUse;
				ContractData contractData = null;
				if (isBcsActive)
				{
					try
					{
						var bcsService = ServiceManager.GetService<ITelematicsClientService>();
						var serviceContainer = new TelematicsClientContainer();
						var sdk = new SdkConfiguration();

						BcsOptions.SetConfigOptions(sdk);
						serviceContainer.SdkConfig = sdk;
						// The BCS client is configured from BcsOptions through a fresh
						// SdkConfiguration, so every read uses the current options.
						contractData = bcsService.ReadContractData(serviceContainer);

						// A validity end date with a year of 1900 or earlier is replaced by the
						// end date of the Quarter built from the current date and advanced by one.
						if (contractData.Patient.PatientInsurance.Properties.Dictionary.ContainsKey(InsurancePropertyDE.BisDatumDerGueltigkeit))
						{
							var valid = (DateTime)contractData.Patient.PatientInsurance.GetProperty(InsurancePropertyDE.BisDatumDerGueltigkeit);

							if (valid.Year <= 1900)
							{
								var valueQuarter = new Quarter(DateTime.Now);
								valueQuarter += 1;

								contractData.Patient.PatientInsurance.SetProperty(InsurancePropertyDE.BisDatumDerGueltigkeit, valueQuarter.GetEndDate());
							}
						}
					}
					catch (Exception e)
					{
						// A failure here shows the message to the user instead of propagating.
						// contractData stays null, so the check below returns false.
						MessageDialog.ShowError(AppRuntime.MainWindow, SR.EGK_Read_Error + e.Message);
					}

				}
				else if (isTelematicsConnectorActive)
				{
					var dataService = ServiceManager.GetService<ITelematicsService>();
					var container = new TelematicsContainer();
					container.Workplace = CommunicationUtil.CurrentActive.GetWorkplaceSettings();
					// The connector fills contractData through its out parameter; if it leaves it
					// null, the method returns false below.
					dataService.ReadContractData(container, out contractData);
				}
				else
				{
					MessageDialog.ShowError(AppRuntime.MainWindow, SR.EGK_No_CardReader_Selected);
				}
				if (contractData == null)
				{
					return false;
				}
				// The kvk argument is filled in place and then attached to the patient, so the
				// caller's kvk object and patient.KVK are the same instance.
				ConnectorUtil.CreateKvkFromContractData(contractData, kvk);
				patient.Name = contractData.Patient.Surname;
				patient.FirstName = contractData.Patient.Firstname;
				patient.BirthDate = contractData.Patient.Birthdate.ToDateString();
				patient.KVK = kvk;
			}
			catch (Exception e)
			{
				_Log.Debug("ReadDataFormEhc Error: " + e.Message);
				return false;
			}

			return true;
		}

		/// <summary>
		/// Only gender is copied from the card data; every other field of the found patient is left
		/// unchanged.
		/// </summary>
		public void UpdatePatientDataFromEhc(Patient readPatientData, Patient foundPatientData)
		{
			foundPatientData.Gender = readPatientData.Gender;
		}

		public bool ExportEntries(ICollection<PatientRecordEntry> entries, Patient patient)
		{
			return true;
		}

		/// <summary>
		/// Confirms that the inserted card belongs to kvk in three steps: it checks that a card of
		/// type EHC is present, reads its contract data, and compares membership IDs ignoring case
		/// under the invariant culture. Any failed step returns false. Exceptions are written to
		/// Trace and also give false; only a null kvk throws.
		/// </summary>
		public bool IsCardPresent(KVK kvk, System.Windows.Forms.IWin32Window owner)
		{
			if (kvk == null)
			{
				throw new ArgumentNullException("kvk");
			}
			try
			{
				ContractData contractData = null;
				using (var connService = ServiceManager.GetService<IConnectorService>())
				{
					WorkplaceSetting wp = GetWorkplaceSettings();
					OperationContainer oc = connService.IsCardPresent(wp, CardType.EHC);
					if (!oc.ReturnCode)
					{
						return false;
					}
					oc = connService.ReadContractData(wp, out contractData);
					if (contractData == null || !oc.ReturnCode)
					{
						return false;
					}
				}
				if (contractData == null)
				{
					return false;
				}
				var k = new KVK();
				ConnectorUtil.CreateKvkFromContractData(contractData, k);
				if (k == null || string.Compare(k.MembershipID, kvk.MembershipID, true, CultureInfo.InvariantCulture) != 0)
				{
					return false;
				}
				return true;
			}
			catch (Exception e)
			{
				System.Diagnostics.Trace.WriteLine(e.Message);
			}


			return false;
		}

		/// <summary>
		/// Builds a ProfessionalRegistration from the stored care provider and cost center, checks
		/// the required name fields, attaches qualifications and submits it to the backend. The
		/// result is the backend's return code. error carries either a local validation message or
		/// the backend error message, and sponsorId is read from the returned services.
		/// </summary>
		public bool RegisterProfessional(System.Windows.Forms.IWin32Window owner, long careProviderId, long costCenterId, string licenceKey, string authUser, string authPassword, string professionalEmail, string organisationEmail, Gender gender, OrganisationType orgaType, DateTime? birthdate, out string sponsorId, out string error)
		{
			sponsorId = null;
			error = string.Empty;

			CareProvider cp = CareProvider.FindByID(careProviderId);
			if (cp == null)
			{
				error = "care provider not found.";
				return false;
			}
			CostCenter cc = CostCenter.FindByID(costCenterId);
			if (cc == null)
			{
				error = "cost center not found.";
				return false;
			}

			OperationContainer oc = null;
			var reg = new ProfessionalRegistration();

			ProfessionalRegistrationResult regResult = null;

			reg.CareProviderID = careProviderId;
			reg.CostCenterID = costCenterId;
			reg.ContractRecvChannel = DocumentRegChannel.LifeSigns;
			reg.Language = "DE";
			reg.LicenseKey = licenceKey;
			// Credentials are set only when both user and password are non-empty, and only then is
			// UseHpc forced to false. Otherwise UseHpc keeps whatever default
			// ProfessionalRegistration gives it.
			if (!string.IsNullOrEmpty(authUser) && !string.IsNullOrEmpty(authPassword))
			{
				reg.AuthUser = authUser;
				reg.AuthPassword = authPassword;
				reg.UseHpc = false;
			}

			reg.User = new MedicalProfessional();
			CommunicationUtil.FillRegPersonWithCareProvider(cp, cc, reg.User.Person);

			reg.Organisation = new Organisation();
			CommunicationUtil.FillRegOrganisationWithCostCenter(cc, organisationEmail, reg.Organisation);
			reg.Organisation.Type = orgaType;
			// A null birthdate gives a null PartialDate rather than a default date.
			reg.User.Person.Birthdate = birthdate.HasValue ? new PartialDate(birthdate.Value) : null;
			reg.User.Person.Gender = gender;

			if (!string.IsNullOrEmpty(professionalEmail))
			{
				var telecom = new Telecom();
				telecom.TelecomType = TelecomType.Email;
				telecom.Primary = true;
				telecom.Address = professionalEmail;
				reg.User.Person.Telecoms.Add(telecom);
			}

			// These checks run after the person has been filled from the care provider record. A
			// failure therefore means that record lacks the name, and error names the missing
			// field through the formatted resource string.
			if (string.IsNullOrEmpty(reg.User.Person.Firstname))
			{
				error = string.Format(SR.Registration_RequiredFieldsMissing, SR.Registration_UserPersonFirstname);
				return false;
			}
			if (string.IsNullOrEmpty(reg.User.Person.Surname))
			{
				error = string.Format(SR.Registration_RequiredFieldsMissing, SR.Registration_UserPersonSurname);
				return false;
			}

			// The cost center's code becomes the single primary qualification. Each of the care
			// provider's additional codes is then added as non-primary under the same root, so the
			// primary entry always comes first when present.
			if (!string.IsNullOrEmpty(cc.VersorgungsauftragEBMCode))
			{
				var qual = new ProfessionalQualification();
				qual.Root = "1.2.276.0.76.5.114";
				qual.Extension = cc.VersorgungsauftragEBMCode;
				qual.IsPrimary = true;
				reg.Qualifications.Add(qual);
			}
			if (cp.Zusatzqualifikationen != null && cp.Zusatzqualifikationen.Length > 0)
			{
				foreach (string code in cp.Zusatzqualifikationen)
				{
					var qual = new ProfessionalQualification();
					qual.Root = "1.2.276.0.76.5.114";
					qual.Extension = code;
					qual.IsPrimary = false;
					reg.Qualifications.Add(qual);
				}
			}


			using (var csbe = ServiceManager.GetService<ICommunicationBackendService>())
			{
				oc = csbe.RegisterProfessional(CommunicationUtil.CurrentActive.GetWorkplaceSettings(), reg, out regResult);
			}
			if (regResult != null)
			{
				// Every returned service is scanned. If several carry the matching root, the last
				// one's Extension wins; if none do, sponsorId stays null.
				foreach (var service in regResult.Services)
				{
					if (service.Root != null && service.Root.Equals("2.16.840.1.113883.3.37.8.2.17.1"))
					{
						sponsorId = service.Extension;
					}
				}
			}
			// When the container has no ErrorContainer, error stays empty even if ReturnCode is
			// false.
			if (oc != null)
			{
				if (oc.ErrorContainer != null)
				{
					error = oc.ErrorContainer.Message;
				}
				return oc.ReturnCode;
			}
			return false;
		}

		/// <summary>
		/// Returns null for both the container and result when the care provider or cost center is
		/// not found, or when the backend call throws. Otherwise it writes both IDs into the
		/// caller's reg object before submitting, so the caller sees them afterwards.
		/// </summary>
		public OperationContainer RegisterNonProfessional(System.Windows.Forms.IWin32Window owner,
										long careProviderId,
										long costCenterId,
										string licenceKey,
										NonProfessionalRegistration reg,
										out NonProfessionalRegistrationResult result)
		{
			OperationContainer oc = null;
			var transactionId = String.Empty;
			result = null;

			var cp = CareProvider.FindByID(careProviderId);
			if (cp == null)
				return oc;

			var cc = CostCenter.FindByID(costCenterId);
			if (cc == null)
				return oc;

			reg.CareProviderID = careProviderId;
			reg.CostCenterID = costCenterId;

			try
			{
				_Log.Warn("RegNonProf (CareProv,Patient,LicKey): " + reg.CareProviderID + "," + reg.PatientID + "," + reg.LicenseKey);
				using (var csbe = ServiceManager.GetService<ICommunicationBackendService>())
				{
					oc = csbe.RegisterNonProfessional(CommunicationUtil.CurrentActive.GetWorkplaceSettings(), reg, out result);
				}
			}
			catch (Exception regException)
			{
				_Log.Warn("RegNonProf: failed: " + regException.Message);
				return oc;
			}

			// Success is only logged when the container carries no error object and a
			// transaction ID is present; the returned container is the same in every branch.
			if (oc.ErrorContainer == null && result != null && !String.IsNullOrEmpty(result.TransactionId))
			{
				_Log.Warn("RegNonProf succeded with TransactionId: " + result.TransactionId);
			}
			else if (oc.ErrorContainer != null && !String.IsNullOrEmpty(oc.ErrorContainer.Message))
			{
				_Log.Warn("RegNonProf: failed: " + oc.ErrorContainer.Message);
			}
			else
			{
				_Log.Warn("RegNonProf: failed: ");
			}

			return oc;
		}
		/// <summary>
		/// Convenience overload that always writes to the card.
		/// </summary>
		public bool WriteEmergencyDataset(KVK kvk, string data, System.Windows.Forms.IWin32Window owner)
		{
			return WriteEmergencyDataset(kvk, data, owner, true);
		}
		/// <summary>
		/// With WriteToEgk false, nothing touches the card and the method returns true. Otherwise
		/// it opens the card with a challenge-response check against kvk and writes the dataset. An
		/// error container from either step becomes an InvalidOperationException, and a missing
		/// card handle with no error gives false.
		/// </summary>
		public bool WriteEmergencyDataset(KVK kvk, string data, System.Windows.Forms.IWin32Window owner, bool WriteToEgk)
		{
			bool ret = true;

			EmergencyDataSet eds = new EmergencyDataSet(data);

			if (WriteToEgk)
			{
				using (var connServiceProxy = ServiceManager.GetService<IConnectorService>())
				{
					// check if the correct card is inserted
					OperationContainer operationContainer = null;
					CardPresentCheck state = CardPresentCheck.None;
					CardHandle cardHandle = null;
					ContractData contractData = null;

					PerformEhcOperation(delegate()
					{
						operationContainer = connServiceProxy.InitCardOperation(GetWorkplaceSettings(), kvk, CardPresentCheck.ChallengeResponse, out state, out cardHandle, out contractData);
					},
					SR.Communication_Connector_AccessCard, owner);

					if (cardHandle == null)
					{
						if (operationContainer != null && operationContainer.ErrorContainer != null)
							throw new InvalidOperationException(operationContainer.ErrorContainer.Message);

						return false;
					}
					PerformEhcOperation(delegate()
					{
						operationContainer = connServiceProxy.WriteEmergencyDataset(cardHandle, eds);
					},
					SR.Communication_Connector_AccessCard, owner);

					if (operationContainer != null && operationContainer.ErrorContainer != null)
						throw new InvalidOperationException(operationContainer.ErrorContainer.Message);

					// Reached only when no error container was reported, so the result comes from
					// the write operation's return code.
					ret = operationContainer.ReturnCode;
				}
			}
			return ret;
		}

		/// <summary>
		/// Opens the card the same way as the write path. It also requires the card handle's
		/// insurant ID to equal kvk.MembershipID, ignoring case. A mismatch or missing handle with
		/// no error container returns an empty string, as does a missing dataset; operation errors
		/// are rethrown as InvalidOperationException.
		/// </summary>
		public string ReadEmergencyDataset(KVK kvk, System.Windows.Forms.IWin32Window owner)
		{
			if (kvk == null)
			{
				throw new ArgumentNullException("kvk");
			}

			using (var connServiceProxy = ServiceManager.GetService<IConnectorService>())
			{
				// check if the correct card is inserted
				OperationContainer operationContainer = null;
				CardPresentCheck state = CardPresentCheck.None;
				CardHandle cardHandle = null;
				ContractData contractData = null;

				PerformEhcOperation(delegate()
				{
					operationContainer = connServiceProxy.InitCardOperation(GetWorkplaceSettings(), kvk, CardPresentCheck.ChallengeResponse, out state, out cardHandle, out contractData);
				},
				SR.Communication_Connector_AccessCard, owner);

				if (cardHandle == null || String.Compare(cardHandle.CardInsurantId, kvk.MembershipID, StringComparison.InvariantCultureIgnoreCase) != 0)
				{
					if (operationContainer != null && operationContainer.ErrorContainer != null)
						throw new InvalidOperationException(operationContainer.ErrorContainer.Message);

					return string.Empty;
				}

				EmergencyDataSet eds = null;
				PerformEhcOperation(delegate()
				{
					operationContainer = connServiceProxy.ReadEmergencyDataset(cardHandle, HpcMode.None, out eds);
				},
				SR.Communication_Connector_AccessCard, owner);

				if (operationContainer != null && operationContainer.ErrorContainer != null)
					throw new InvalidOperationException(operationContainer.ErrorContainer.Message);

				if (eds == null)
					return string.Empty;

				return eds.Xml;
			}
		}

		/// <summary>
		/// Deletion is done by writing an empty root element through the card-writing overload, so
		/// it goes through the same card check and error handling as a normal write.
		/// </summary>
		public void DeleteEmergencyDataset(KVK kvk, System.Windows.Forms.IWin32Window owner)
		{
			if (kvk == null)
			{
				throw new ArgumentNullException("kvk");
			}
			WriteEmergencyDataset(kvk, "<UC_NotfalldatenXML></UC_NotfalldatenXML>", owner);
		}

		/// <summary>
		/// Both the delegate and the owner window are required; a null description becomes an empty
		/// string. The delegate runs through LengthyOperation with EhcCardOperationDialog as the
		/// dialog type.
		/// </summary>
		public void PerformEhcOperation(LengthyOperationStart los, string description, System.Windows.Forms.IWin32Window owner)
		{
			if (los == null)
			{
				throw new ArgumentNullException("los");
			}
			if (owner == null)
			{
				throw new ArgumentNullException("owner");
			}
			LengthyOperation.Perform(
				owner,
				description != null ? description : string.Empty,
				typeof(EhcCardOperationDialog),
				los, false);
		}
		/// <summary>
		/// Looks up the provider's active Telematic EHR account and returns the EHR system it
		/// points to. The result is null when no account exists or when any exception occurs, which
		/// is written to Trace.
		/// </summary>
		public EhrSystem GetLsEhrSystemByCareProviderID(long careProviderID, System.Windows.Forms.IWin32Window owner)
		{
			if (owner == null)
			{
				throw new ArgumentNullException("owner");
			}

			try
			{
				using (var beService = ServiceManager.GetService<ICommunicationBackendService>())
				{
					EhrAccount ehrAccount = beService.GetActiveEhrAccount(careProviderID, CommunicationSubSystem.Telematic);
					if (ehrAccount != null)
					{
						return beService.GetEhrSystem(ehrAccount.SystemID);
					}
				}
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex.Message);
			}

			return null;
		}

		/// <summary>
		/// Exports the document under the current workplace and care provider inside a lengthy
		/// operation shown on the main window.
		/// </summary>
		public void SaveDocument(Document doc, Patient patient)
		{
			var cbs = ServiceManager.GetService<ICommunicationBackendService>();
			TransferOperationContainer toc = null;
			LengthyOperation.Perform(AppRuntime.MainWindow, SR.Communication_Generic_LengthyOperation_LifeSensor, new LengthyOperationStart(delegate
			{
				toc = cbs.ExportDocument(CommunicationUtil.CurrentActive.GetWorkplaceSettings(), CommunicationUtil.CurrentActive.GetCareProviderId(), patient.PatientID, String.Empty, doc);
			}), false);
		}
		public DocumentInfo[] FindDocuments(Patient patient)
		{
			return new DocumentInfo[0];
		}
		/// <summary>
		/// Imports the entry identified by docinfo.EntryId inside a lengthy operation. The returned
		/// document is whatever the delegate assigned, and stays null if the import did not set it.
		/// </summary>
		public Document LoadDocument(DocumentInfo docinfo, Patient patient)
		{
			var cbs = ServiceManager.GetService<ICommunicationBackendService>();
			Document doc = null;
			TransferOperationContainer toc = null;
			LengthyOperation.Perform(AppRuntime.MainWindow, SR.Communication_Generic_LengthyOperation_LifeSensor, new LengthyOperationStart(delegate
			{
				toc = cbs.ImportDocument(CommunicationUtil.CurrentActive.GetWorkplaceSettings(), CommunicationUtil.CurrentActive.GetCareProviderId(), patient.PatientID, String.Empty, docinfo.EntryId, out doc);
			}));
			return doc;
		}
		/// <summary>
		/// A null care provider gives false; otherwise the result is true only when an active
		/// Telematic EHR account exists.
		/// </summary>
		public bool CheckEhrSettings(Dorrezo.Evlerio.Security.CareProvider careProvider)
		{
			if (careProvider == null)
			{
				return false;
			}
			var csbe = ServiceManager.GetService<ICommunicationBackendService>();
			EhrAccount ehrAccount = csbe.GetActiveEhrAccount(careProvider.ID, CommunicationSubSystem.Telematic);
			return ehrAccount != null;
		}
		public Dorrezo.Evlerio.Beo.Communication.WorkplaceSetting GetWorkplaceSettings()
		{
			return CommunicationUtil.CurrentActive.GetWorkplaceSettings();
		}

		public string Description
		{
			get
			{
				return "Provides methods to access the communication infrastructure";
			}
		}

		public void Initialize()
		{}

		/// <summary>
		/// A null account is ignored silently instead of being passed to the backend.
		/// </summary>
		public void SaveEhrAccount(EhrAccount account)
		{
			if (account == null)
				return;

			GetServerCommunicationService().SaveEhrAccount(account);
		}

		/// <summary>
		/// Resolves the backend service anew on each call; nothing is cached.
		/// </summary>
		private ICommunicationBackendService GetServerCommunicationService()
		{
			return ServiceManager.GetService<ICommunicationBackendService>();
		}

		public string Name
		{
			get
			{
				return "CommunicationService";
			}
		}

		/// <summary>
		/// Returns the same fixed GUID on every call, so the service keeps one identity.
		/// </summary>
		public Guid ServiceID
		{
			get
			{
				return new Guid("775C356A-862D-4aa2-ADE9-13B6737BB98B");
			}
		}

		public void Shutdown()
		{}
		public void Dispose()
		{ }
	}
}
