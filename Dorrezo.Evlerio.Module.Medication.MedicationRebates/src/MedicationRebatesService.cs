/*
 * Runs the default medication rebates workflow. For each package in a request, it takes the first
 * of the context's contract names that resolves to a usable contract, opens the matching rebates
 * form, and writes the user's choice back into the response's package list. Each package slot ends
 * up replaced, kept or null, and the text reports of kept or chosen packages are queued as
 * messages, which are shown only after every package has been handled. Requests without packages,
 * without an insurance IK or without contract names pass through as succeeded, and so does any
 * exception from the per-package work.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.ContractManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.S3C;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Services.Medication.MedicationRebates.Contract;
using Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract;
using ResultCode = Dorrezo.Evlerio.Services.Medication.MedicationRebates.Contract.ResultCode;
using Dorrezo.Evlerio.Win;
using Infragistics.Win.Misc.CommonControls;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
using Dorrezo.Common;
using Infragistics.Win.UltraWinGrid;
using System.Runtime.CompilerServices;
using Infragistics.Win.UltraWinEditors;

namespace Dorrezo.Evlerio.Module.Medication.MedicationRebates
{
    /// <summary>
    /// the default medication rebates service for kvs.
    /// this class should be used for all other organizations without any specific extensions implemented.
    /// </summary>
    internal class MedicationRebatesService : IMedicationRebatesService
    {

        /// <summary>
        /// Tries the contract names and returns a form for the first one that yields a contract, or
        /// null when none does. An integrated care contract valid today is used only if it has the
        /// software function "VSST541"; when one exists but lacks it, the S3C lookup is not tried
        /// for that name. Without one, an S3C contract with function "F-AM-32" is looked up for the
        /// selected care provider, which needs the user management service and a selected provider.
        /// </summary>
        protected virtual IRebatesView CreateMedicationRebatesView(CostCenterBase cc, PackageData initialPackage,
                                                                   string[] contractNames)
        {
            if (initialPackage == null)
                throw new ArgumentNullException("initialPackage");

            // Names are tried in array order and the first that resolves wins; later names are
            // never looked up.
            foreach (string contractName in contractNames)
            {
                GeneralContractInformation contract = null;
                IntegratedCareContract icAgreement = World.Instance.IntegratedCareContracts.getIntegratedCareContract(
                    cc,
                    contractName,
                    DateTime.Today);

                if (icAgreement != null)
                {
                    if (icAgreement.hasSoftwareFunction(cc, "VSST541"))
                        contract = new GeneralContractInformation(icAgreement);
                }
                else
                {
                    IUserManagementService usrService = ServiceManager.GetService<IUserManagementService>();
                    if (usrService != null && usrService.SelectedCareProvider != null)
                    {
                        S3CDataContainer container = World.Instance.S3CContracts.GetContractWithFunction(cc.ID,
                                                                                                         usrService
                                                                                                             .
                                                                                                             SelectedCareProvider
                                                                                                             .
                                                                                                             ID,
                                                                                                         contractName,
                                                                                                         "F-AM-32",
                                                                                                         DateTime
                                                                                                             .Today);
                        if (container != null)
                            contract = new GeneralContractInformation(container);
                    }
                }

                if (contract != null)
                {
                    // The switch uses the contract's IdentifyingName, not the name that was looked
                    // up; only the default case receives the cost center and contract name, so any
                    // unlisted contract opens the AllOthers form.
                    switch (contract.IdentifyingName)
                    {
                        case "AWH_01":
                            return new CalleZo.MedicationRebatesForm(initialPackage);
                        case "BKK_VAG_BW":
                            return new BkkVagBw.MedicationRebatesForm(initialPackage);
                        case "BKK_IXDALIN_BW":
                            return new BkkIxdalinBw.MedicationRebatesForm(initialPackage);
                        case "IKK_CL_BW_HZV":
                            return new IkkClBwHzv.MedicationRebatesForm(initialPackage);
                        case "EK_BW_HZV":
                            return new EKBw.MedicationRebatesForm(initialPackage);
                        case "RV_KBS_BW_HZV":
                            return new RvKbsBw.MedicationRebatesForm(initialPackage);
                        default:
                            return new AllOthers.MedicationRebatesForm(initialPackage, cc, contractName);
                    }                    
                }                    
            }
            // Reached when the array is empty or no name gave a contract; the caller then leaves
            // the package unchanged.
            return null;
        }

        /// <summary>
        /// Throws when no catalogs service is registered; called from ProcessDefaultRebates, that
        /// exception ends in ProcessRebatesInternal's catch, so the request's packages come back
        /// unchanged as succeeded.
        /// </summary>
        protected virtual ICatalogsService GetCatalogsService()
        {
            ICatalogsService service = Dorrezo.Common.Services.ServiceManager.GetService<ICatalogsService>();
            if (service == null)
                throw new InvalidOperationException("service not found.");

            return service;
        }

        #region process

        /// <summary>
        /// Handles one package slot in place: afterwards the slot holds the selected package, the
        /// initial package, or null, and response.State may be set to CanceledByUser. Slots that
        /// are already null are skipped.
        /// </summary>
        private void ProcessDefaultRebates(ProcessRebatesRequest request, ProcessRebatesResponse response, int responsePackageIndex, IMedicationRebatesServiceContext serviceContext)
        {
            Guard.ArgumentNotNull(response, "response");
            Guard.ArgumentNotNull(response.Packages, "response.Packages");

            // The index check comes first; with 3 packages, index 3 throws here.
            if (responsePackageIndex >= response.Packages.Count)
            {
                throw new ArgumentOutOfRangeException("request package index must be smaller than packages array length of request");
            }
            if (request.Packages.Count != response.Packages.Count)
            {
                throw new ArgumentException("response and request packages array must have same length.");
            }
            PackageData selectedPackage;
            PackageData pckgToProc = response.Packages.Data[responsePackageIndex];
            if (pckgToProc == null)
                return;

            PackageData initialEvlerioPackage = pckgToProc;

            // The view is disposed when this block ends, on every return path, so the selected
            // package is read inside it.
            using (IRebatesView lannetor = CreateMedicationRebatesView(serviceContext.CurrentCostCenter, pckgToProc,
                                                                  serviceContext.CurrentIdentifyingContractNames))
            {
                // No qualifying contract: the package stays as it was, with no message and no
                // state change.
                if (lannetor == null)
                {
                    return;
                }

                // A failed content load removes the package without touching State, so the overall
                // result can still be Succeeded.
                if (!lannetor.InitContent(GetCatalogsService()))
                {
                    response.Packages.Data[responsePackageIndex] = null;
                    return;
                }

                // A false result, or a true result without a selected package, falls through to
                // the cancel block below.
                bool isProcessed = lannetor.Show();
                if (isProcessed)
                {
                    if ((selectedPackage = ((IPackageSelectable) lannetor).SelectedPackage) != null)
                    {
                        // string.Compare is case-sensitive and culture-aware, and two null PCNs
                        // compare equal; a selection with the same PCN keeps the initial package
                        // in its slot and queues the initial package's reports instead.
                        if (string.Compare(initialEvlerioPackage.PCN, selectedPackage.PCN) != 0)
                        {
                            // insert selected package
                            response.Packages.Data[responsePackageIndex] = selectedPackage;

                            // Queued notices are shown later by ShowMessagesOfResponse, which
                            // binds each message to the package whose text report holds it.
                            if (selectedPackage.TextReport != null && selectedPackage.TextReport.Count > 0)
                            {
                                foreach (ReportText text in selectedPackage.TextReport)
                                {
                                    response.AddMessage(text);
                                }
                            }
                            return;
                        }
                        else
                        {
                            if (initialEvlerioPackage.TextReport != null && initialEvlerioPackage.TextReport.Count > 0)
                            {
                                foreach (ReportText text in initialEvlerioPackage.TextReport)
                                {
                                    response.AddMessage(text);
                                }
                            }
                            return;
                        }
                    }
                }

                {
                    // delete package from response packages to not to expose selected in MRS (because in cases where Dialog was closed
                    // while session still was active this would cause errors).
                    if (string.IsNullOrEmpty(initialEvlerioPackage.FirstATCCode)) return;
                    // A cancelled package leaves State as CanceledByUser. Later
                    // packages are still processed, but ProcessRebates turns the whole result into
                    // ServerError, because only Success passes its check.
                    response.Packages.Data[responsePackageIndex] = null;
                    // If FirstATCCode is empty, the cancelled package stays in place and State is
                    // untouched; otherwise the slot is cleared and State set, and later slots
                    // still run because the caller's loop does not check State.
                    response.State = ResultCode.CanceledByUser;
                }
            }
        }

        /// <summary>
        /// Starts as Succeeded and runs every slot in order; a slot can only change State to
        /// CanceledByUser, never back to Succeeded.
        /// </summary>
        private ProcessRebatesResponse ProcessDefaultRebates(ProcessRebatesRequest request, IMedicationRebatesServiceContext serviceContext)
        {
            ProcessRebatesResponse response = new ProcessRebatesResponse();
            response.Packages = request.Packages;
            response.State = ResultCode.Succeeded;

            for (int i = 0; i < response.Packages.Count; i++)
            {
                ProcessDefaultRebates(request, response, i, serviceContext);
            }

            return response;
        }

        /// <summary>
        /// Does all stuff for rebates processing.
        /// </summary>
        /// <param name="request">contains all data needed for verification and processing the rebates.</param>
        /// <param name="serviceContext"></param>
        /// <returns>Response or the requested rebates processing background information.</returns>
        protected ProcessRebatesResponse ProcessRebates(ProcessRebatesRequest request, IMedicationRebatesServiceContext serviceContext)
        {
            // Created before the try so the catch blocks have an object to write the error into.
            ProcessRebatesResponse ret = new ProcessRebatesResponse();
            try
            {
                // An ArgumentException from these guards yields InvalidRequest; argument errors
                // inside the per-package work never reach here because ProcessRebatesInternal
                // catches them.
                Guard.ArgumentNotNull(request, "request");
                Guard.ArgumentNotNull(request.Packages, "request.Packages");
                Guard.ArgumentNotNull(serviceContext, "serviceContext");

                ret = ProcessRebatesInternal(request, serviceContext);
                // Any state other than Succeeded, including CanceledByUser, is turned
                // into UnhandledException by the catch below.
                if (ret == null || ret.State != ResultCode.Succeeded)
                {
                    throw new InvalidOperationException("error while processing medication rebates");
                }
            }
            catch (ArgumentException ae)
            {
                ret.ErrorMessage = ae.Message;
                ret.State = ResultCode.InvalidRequest;
            }
            catch (Exception e)
            {
                ret.ErrorMessage = e.Message;
                // For a CanceledByUser result, ret is the response from ProcessRebatesInternal, so
                // its packages, with cancelled slots null, are kept and only ErrorMessage and
                // State change.
                ret.State = ResultCode.UnhandledException;
            }

            return ret;
        }

        /// <summary>
        /// Does all stuff for rebates processing.
        /// </summary>
        /// <param name="request">contains all data needed for verification and processing the rebates.</param>
        /// <param name="serviceContext"></param>
        /// <returns>Response or the requested rebates processing background information.</returns>
        private ProcessRebatesResponse ProcessRebatesInternal(ProcessRebatesRequest request, IMedicationRebatesServiceContext serviceContext)
        {
            #region checks, no no no's

            // An empty request returns a fresh, empty package result rather than the request's
            // own.
            if (request.GetPackagesCount() < 1)
            {
                // no processing of rebates needed?
                return new ProcessRebatesResponse
                {
                    Packages = new PackageDataResult(),
                    State = ResultCode.Succeeded
                };
            }

            // Without an insurance IK or at least one contract name, no dialog opens and the
            // packages are returned as they came.
            if (String.IsNullOrEmpty(serviceContext.InsuranceDataIK)
                || serviceContext.CurrentIdentifyingContractNames == null
                || serviceContext.CurrentIdentifyingContractNames.Length < 1)
            {
                // no contract - no processing ...
                return new ProcessRebatesResponse
                {
                    Packages = request.Packages,
                    State = ResultCode.Succeeded
                };
            }

            #endregion

            ProcessRebatesResponse response;
            try
            {
                response = ProcessDefaultRebates(request, serviceContext);
            }
            catch (Exception e)
            {
                // Only SOAP faults whose code name equals "WebException", ignoring case, are
                // reported to the user; every other exception is swallowed, and either way the
                // request's packages are returned as Succeeded.
                if (e is System.Web.Services.Protocols.SoapException &&
                    ((System.Web.Services.Protocols.SoapException)e).Code.Name.Equals("WebException",
                                                               StringComparison.InvariantCultureIgnoreCase))
                {
                    MessageDialog.ShowError(AppRuntime.MainWindow, e.Message);
                }

                return new ProcessRebatesResponse
                {
                    Packages = request.Packages,
                    State = ResultCode.Succeeded // => return, no rebated packages ...
                };
            }

            // Runs after all package dialogs have closed, so notices appear in queue order once
            // processing is done, and a Yes here can still remove a package.
            ShowMessagesOfResponse(response);

            return response;
        }

        /// <summary>
        /// Shows each queued message for the first package whose text report contains it. Messages
        /// that match no package are skipped, so once a question removes a package its later
        /// messages vanish too: with m1 and m2 both from package 2 and Yes on m1, m2 finds no
        /// package.
        /// </summary>
        private void ShowMessagesOfResponse(ProcessRebatesResponse response)
        {
            if (response == null || response.Messages == null)
            {
                return;
            }

            for (int i = 0; i < response.Messages.Count; ++i)
            {
                var item = response.Messages[i];

                // A message is bound to the package whose text report it was queued from.
                int pkgIdx = response.Packages.Data.FindIndex(package => package != null && package.TextReport != null && package.TextReport.Contains(item));
                if (item == null || pkgIdx < 0)
                {
                    continue;
                }
                // Notices of "EK_BW_HZV" packages are hidden when the drug category, lower-cased,
                // is "gruen" or "gruenberechnet"; the "BKK_BW_HZV" check below hides only "gruen".
                if (response.Packages.Data[pkgIdx].IdentifyingName != null && response.Packages.Data[pkgIdx].IdentifyingName.Equals("EK_BW_HZV"))
                {
                    if (response.Packages.Data[pkgIdx].DrugCategory.ToLower().Equals("gruen"))
                    {
                        continue;
                    }
                    else if (response.Packages.Data[pkgIdx].DrugCategory.ToLower().Equals("gruenberechnet"))
                    {
                        continue;
                    }
                }

                if (response.Packages.Data[pkgIdx].IdentifyingName != null && response.Packages.Data[pkgIdx].IdentifyingName.Equals("BKK_BW_HZV"))
                {
                    if (response.Packages.Data[pkgIdx].DrugCategory.ToLower().Equals("gruen"))
                    {
                        continue;
                    }
                }

                // Only Information and Question types show anything; messages of other types are
                // dropped silently.
                switch (item.Type)
                {
                    case UserNoticeType.Information:
                        MessageDialog.ShowInformation(AppRuntime.MainWindow, item.Content);
                        break;

                    // Answering Yes removes the package from the response; No leaves it.
                    case UserNoticeType.Question:
                        if (MessageDialog.YesNo(AppRuntime.MainWindow, item.Content) == DialogResult.Yes)
                        {
                            response.Packages.Data[pkgIdx] = null;
                        }
                        break;
                }
            }
        }

        #endregion

        /// <summary>
        /// The context is built from the request's patient ID and reference date, lives only for
        /// this call, and is disposed even if processing throws.
        /// </summary>
        public ProcessRebatesResponse ProcessRebates(ProcessRebatesRequest request)
        {
            // create service context object ...
            using (IMedicationRebatesServiceContext context = new MedicationRebatesServiceContext(request.PatientID,
                                                                                                  request.ReferenceDate))
            {
                return ProcessRebates(request, context);
            }
        }
    }
}
