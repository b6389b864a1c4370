/*
 * Base for agents that call the forms backend. ThrowOnFailedBackendRequest lets a successful
 * response pass and turns a failed one into a FormsBackendException that carries the response's
 * error message and code.
 */
using Dorrezo.Evlerio.Services.FormRuntime.Entity.Contract;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Core
{
    public abstract class ServiceAgent
    {
        protected static void ThrowOnFailedBackendRequest(ServiceResponse response) 
        {
            Guard.ArgumentNotNull(response, nameof(response));

            if (!response.Succesful)
            {
                throw CreateException(response);
            }
        }

        private static FormsBackendException CreateException(ServiceResponse response)
        {
            return new FormsBackendException(response.ErrorMessage, response.ErrorCode);
        }
    }
}
