using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Common;
using Dorrezo.Common.Services;
using Dorrezo.Evlerio.Services.FormRuntime.Entity.Contract.FormTemplateClient;
using Dorrezo.Fxr;
using System.Threading;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Core
{
    public class FormTemplateAgent : ServiceAgent, IFormTemplateAgent
    {
        #region Attributes

        private readonly object _SyncLock = new object();
        private FormInfo[] _AllKnownTemplates;

        #endregion
        #region IFormTemplateAgent Members

        /// <summary>
        /// Returns a list of all form templates which are known at the serverside.
        /// </summary>
        /// <returns>A list of all form templates.</returns>
        public FormInfo[] ListAllKnownTemplates()
        {
            // Double-checked lazy load: the outer check avoids the lock once the list is cached,
            // and the inner check keeps concurrent first callers from querying the server twice.
            if (_AllKnownTemplates == null)
            {
                lock (_SyncLock)
                {
                    if (_AllKnownTemplates == null)
                    {
                        using (IFormTemplateClient formTemplateClient = ServiceManager.GetService<IFormTemplateClient>())
                        {
                            ListAllKnownFormsResponse response = formTemplateClient.ListAllKnownForms();
                            // A failed response throws before the cache is set, so the next call
                            // retries the server instead of caching a failure.
                            ThrowOnFailedBackendRequest(response);
                            _AllKnownTemplates = ConvertToFormInfo(response.Forms);

                        }

                    }
                }
            }

            return _AllKnownTemplates;
        }

        /// <summary>
        /// Explicitly invalidate cache
        /// </summary>
        public void RefreshKnownTemplates()
        {
            // Clearing the field makes the next ListAllKnownTemplates call fetch again; a caller
            // already inside the lock still finishes and stores its own result.
            _AllKnownTemplates = null;
        }

        /// <summary>
        /// Gets the XML String of a template, needed to create an FXR.
        /// </summary>
        /// <param name="key">The key of the resource necessary to identify the template uniquely.</param>
        /// <returns>An empty string if the template cannot be identified, else it is the XML.</returns>

        public string GetTemplate(FormResolutionKey key)
		{
            Guard.ArgumentNotNull(key, "key");

            // The result is whatever the server returns in Template; no cache is used, so every
            // call is a server round trip.
            string result = null;
            using (IFormTemplateClient formTemplateClient = ServiceManager.GetService<IFormTemplateClient>())
            {
                GetTemplateRequest request = new GetTemplateRequest()
                {
                    UniqueName = key.UniqueName,
                    ValidFrom = key.ValidFrom
                };

                GetTemplateResponse response = formTemplateClient.GetTemplate(request);
                ThrowOnFailedBackendRequest(response);

                result = response.Template;
            }
            return result;
		}


        /// <summary>
        /// Asynchronous version of <see cref="IFormTemplateAgent.ListAllKnownTemplates"/>.
        /// </summary>
        /// <param name="loadedCallback">A delegate for a callback function which is called after the task is executed.</param>
        public void BeginListAllKnownTemplates(ListAllKnownTemplatesCompletedDelegate loadedCallback)
        {
            // Runs on a thread pool thread, so the callback is also invoked off the UI thread and
            // must marshal itself before touching controls.
            ThreadPool.QueueUserWorkItem((_) =>
                {
                    try
                    {
                        FormInfo[] result = ListAllKnownTemplates();
                        if (loadedCallback != null)
                        {
                            loadedCallback(result);
                        }
                    }
                    catch (Exception)
                    {
                        // Suppress the exception.
                    }
                });
        }
        #endregion

        #region Serivce communication

        /// <summary>
        /// Converts the form info which is comunicated with the server into the form info which is communicated with the GPF clients.
        /// </summary>
        /// <param name="formInfoDtos">The form info from the server.</param>
        /// <returns>The converted info of the form templates.</returns>
        private static FormInfo[] ConvertToFormInfo(FormInfoDto[] formInfoDtos)
        {
            List<FormInfo> formInfos = new List<FormInfo>();
            // A null Forms array from the server would throw here.
            foreach (FormInfoDto formInfoDto in formInfoDtos)
            {
                FormInfo formInfo = ConvertToFormInfo(formInfoDto);
                formInfos.Add(formInfo);
            }

            return formInfos.ToArray();
        }

        /// <summary>
        /// Converts the form info which is comunicated with the server into the form info which is communicated with the GPF clients.
        /// </summary>
        /// <param name="formInfoDto">The form info from the server.</param>
        /// <returns>The converted info of a form template.</returns>
        private static FormInfo ConvertToFormInfo(FormInfoDto formInfoDto)
        {
            return new FormInfo()
            {
                Description = formInfoDto.Description,
                DisplayName = formInfoDto.DisplayName,
                Locator = formInfoDto.Locator,
                PublishInUI = formInfoDto.PublishInUI,
                UniqueName = formInfoDto.UniqueName,
                ValidFrom = formInfoDto.ValidFrom.Value,
                LocatorOrder = formInfoDto.LocatorOrder,
                ClientVersion = formInfoDto.ClientVersion,
                EditAfterPrintAllowed = formInfoDto.EditAfterPrintAllowed,
                FormGroup = formInfoDto.FormGroup,
                HideInProfiles = formInfoDto.HideInProfiles,
                IdentifyingNames = formInfoDto.IdentifyingNames,
                IsBlancForm = formInfoDto.IsBlancForm,
                IsFullPrint = formInfoDto.IsFullPrint,
                IsHIFPrePrint = formInfoDto.IsHIFPrePrint,
                PageSize = formInfoDto.PageSize,
                Portrait = formInfoDto.Portrait,
                IsIntendedToCareProviders = formInfoDto.IsIntendedToCareProviders,
                IsIntendedToPatients = formInfoDto.IsIntendedToPatients,
                KVRegion = formInfoDto.KVRegion,
                ProfileDisplay = formInfoDto.ProfileDisplay,
                SortIndex = formInfoDto.SortIndex
            };
        }

        #endregion
    }
}
