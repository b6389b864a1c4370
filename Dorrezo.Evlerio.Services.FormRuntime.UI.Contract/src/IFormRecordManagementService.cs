using System;
namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Contract {
        /// <summary>
        /// Broadcasts form save and delete notifications as events, and deletes form records.
        /// </summary>
        public interface IFormRecordManagementService : Dorrezo.Evlerio.Client.Services.IService, Dorrezo.Common.Services.ICommonService {

                /// <summary>
                /// Event is fired when a runtime form got deleted.
                /// </summary>
                event EventHandler<Dorrezo.Evlerio.Services.FormRuntime.UI.Common.FormDeletedEventArgs> FormDeleted;

                /// <summary>
                /// Event is fired when a runtime form got saved.
                /// </summary>
                event EventHandler<Dorrezo.Evlerio.Services.FormRuntime.UI.Common.FormSavedEventArgs> FormSaved;

                /// <summary>
                /// Notifies the form management service that a given runtime form has been deleted or otherwise requested to.
                /// </summary>
                /// <param name="formId">The internal id of the form record management service → <see cref="Dorrezo.Evlerio.Services.FormRuntime.UI.Service.Module.FormRecordRequest"/>.</param>
                void ThrowFormDeleted(long formId);

                /// <summary>
                /// Notifies the form management service that a given runtime form has been saved.
                /// </summary>
                /// <param name="formId">The internal id of the form record management service → <see cref="Dorrezo.Evlerio.Services.FormRuntime.UI.Service.Module.FormRecordRequest"/>.</param>
                void ThrowFormSaved(long formId);

                /// <summary>
                /// Deletes a given runtime form record. ATTENTION: You should not use this method, it is only meant to be used by any form management system, never by a single client form!
                /// </summary>
                /// <param name="recordId">The internal identifier of the given form.</param>
                /// <param name="type">The form identifier type, therefore the form origin detail type.</param>
                /// <returns>True, if the record has been deleted with success, false otherwise.</returns>
                bool DeleteRecord(long recordId, Dorrezo.Evlerio.Services.FormRuntime.UI.Common.RegistryType type);
        }
}
