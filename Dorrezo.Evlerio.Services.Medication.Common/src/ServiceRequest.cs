/*
 * Abstract serializable base for request types; ServiceBase.Invoke accepts only request types
 * derived from it.
 */
using System;

namespace Dorrezo.Evlerio.Services.Medication.Common
{
    [Serializable()]
    public abstract class ServiceRequest
    {
        #region Constructors

        public ServiceRequest()
        {
        }

        #endregion Constructors
    }
}
