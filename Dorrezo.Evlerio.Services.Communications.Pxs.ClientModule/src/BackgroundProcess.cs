/*
 * Waits for an import to report its result by polling the communication repository once a second,
 * for up to 60 attempts. GetImportInfo collects the ids of the given communications and calls
 * GetInformation over and over. GetInformation reloads those communications and maps their state
 * to an ImportInfo. Polling stops as soon as the status is anything other than NotAvailable, and
 * the calling thread is blocked for up to about a minute.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Dorrezo.Evlerio.Services.Communications;
using Dorrezo.Common.Services;

namespace Dorrezo.Evlerio.Services.Communications.Pxs.ClientModule
{
    sealed class ImportInfo
    {
        public InfoStatus InfoStatus { get; set; }
        public int DocumentCount { get; set; }
        public string ErrorMessage { get; set; }
    }

    sealed class BackgroundProcess
    {
        public ImportInfo GetImportInfo(IList<ICommunication> communications)
        {
            ImportInfo importInfo = new ImportInfo();
            // With null or empty input nothing is polled, and a fresh ImportInfo with default
            // property values is returned.
            if (communications != null && communications.Count > 0)
            {
                List<Guid> guids = new List<Guid>();
                foreach (ICommunication comm in communications)
                {
                    guids.Add(comm.Id);
                }
                const int TIMEOUT_SECONDS = 60;
                // Each pass costs one repository query plus a one-second sleep, so 60 passes bound
                // the wait at roughly 60 seconds. If every pass stays NotAvailable, the last
                // NotAvailable result is returned.
                for (Int32 i = 0; i < TIMEOUT_SECONDS; i++)
                {
                    importInfo = this.GetInformation(guids);
                    if (importInfo.InfoStatus != InfoStatus.NotAvailable)
                        break;
                    Thread.Sleep(1000);
                }
            }
            return importInfo;
        }

        private ImportInfo GetInformation(List<Guid> guids)
        {
            ImportInfo result = new ImportInfo();
            var communicationRepository = ServiceManager.GetService<ICommunicationRepository>();
            if (communicationRepository != null)
            {
                IList<ICommunication> communications = new List<ICommunication>(communicationRepository.GetCommunications(guids.ToArray()));
                // The first communication that is either failed or carries a "QueryInfo" property
                // decides the result; the ones after it are not examined.
                foreach (ICommunication comm in communications)
                {
                    if (comm.State == CommunicationState.Failed)
                    {
                        if (comm.Messages != null)
                        {
                            List<string> messages = new List<string>(comm.Messages);
                            if (messages.Count > 0)
                                result.ErrorMessage = messages[messages.Count - 1];
                        }
                        result.InfoStatus = InfoStatus.Failure;
                        return result;
                    }
                    else
                    {
                        if (comm.Properties["QueryInfo"] != null)
                        {
                            // The stored value must be a boxed int, otherwise the cast throws.
                            result.DocumentCount = (int)comm.Properties["QueryInfo"];
                            result.InfoStatus = InfoStatus.Success;
                            return result;
                        }
                    }
                }
                // NotAvailable means no communication has produced a result yet, which makes
                // GetImportInfo try again.
                result.InfoStatus = InfoStatus.NotAvailable;
            }
            else
            {
                // A missing repository is reported as Failure, which ends polling at once.
                result.InfoStatus = InfoStatus.Failure;
            }
            return result;
        }
    }
}
