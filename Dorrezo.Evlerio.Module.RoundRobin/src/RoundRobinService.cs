/*
 * Client-side Round Robin service that forwards material and certificate requests to the contract
 * service obtained from ServiceManager. Every data method first checks the initialized flag,
 * throwing RoundRobinServiceException if Initialize has not run or Shutdown has since cleared it.
 * Each call gets a proxy inside a using block, so the proxy is disposed when that call returns,
 * and array results are copied into lists. Initialize and Shutdown only set and clear the flag
 * that these checks read.
 */
using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Beo.RoundRobin;
using Dorrezo.Evlerio.Services.RoundRobin.Contract;
using Dorrezo.Common.Services;


namespace Dorrezo.Evlerio.Module.RoundRobin
{
    class RoundRobinService : Dorrezo.Evlerio.Client.Services.IRoundRobinService
    {
        #region members

        /// <summary>
        /// Set by Initialize and cleared by Shutdown; every data method reads it through
        /// IsInitialized before touching a proxy.
        /// </summary>
        private bool _IsInitialized = false;
        #endregion

        #region properties

        /// <summary>
        /// Optional: Determines whether the service is initialized
        /// </summary>
        public bool IsInitialized
        {
            get { return _IsInitialized; }
        }

        #endregion

        #region methods

        public List<Material> GetMaterials()
        {
            if (!IsInitialized)
            {
                throw new RoundRobinServiceException("Service not initialized");
            }

            // The using block disposes the proxy after the call, also when the remote call throws.
            using (IRoundRobinService proxy =
                ServiceManager.GetService<IRoundRobinService>())
            {
                List<Material> materials = new List<Material>();
                Material[] materialArray = proxy.GetMaterials();
                // A null array from the proxy yields an empty list rather than null, so callers
                // can enumerate the result directly.
                if (materialArray != null)
                {
                    foreach (Material material in materialArray)
                    {
                        materials.Add(material);
                    }
                }
                return materials;
            }
        }

        public long SaveRVCertificate(RVCertificate rvcertificate)
        {
            if (!IsInitialized)
            {
                throw new RoundRobinServiceException("Service not initialized");
            }
            using (IRoundRobinService proxy =
                ServiceManager.GetService<IRoundRobinService>())
            {
                return proxy.SaveRVCertificate(rvcertificate);
            }
        }

        public bool DeleteRVCertificate(long rvCertificateID)
        {
            if (!IsInitialized)
            {
                throw new RoundRobinServiceException("Service not initialized");
            }
            using (IRoundRobinService proxy =
                ServiceManager.GetService<IRoundRobinService>())
            {
                return proxy.DeleteRVCertificate(rvCertificateID);
            }
        }

        public List<RVCertificate> GetRVCertificates(long CostCenterID, string GOP, long[] MaterialID, DateTime Date)
        {
            if (!IsInitialized)
            {
                throw new RoundRobinServiceException("Service not initialized");
            }
            using (IRoundRobinService proxy =
                ServiceManager.GetService<IRoundRobinService>())
            {
                List<RVCertificate> rvcertificates = new List<RVCertificate>();
                // No filtering is done here; all four arguments are passed through unchanged, and
                // a null array again becomes an empty list below.
                RVCertificate[] rvcertificateArray = proxy.GetRVCertificates(CostCenterID, GOP, MaterialID, Date);
                if (rvcertificateArray != null)
                {
                    foreach (RVCertificate rvcertificate in rvcertificateArray)
                    {
                        rvcertificates.Add(rvcertificate);
                    }
                }
                return rvcertificates;
            }
        }

        public RVCertificate GetRVCertificateByID(long rvCertificateId)
        {
            if (!IsInitialized)
            {
                throw new RoundRobinServiceException("Service not initialized");
            }
            using (IRoundRobinService proxy =
                ServiceManager.GetService<IRoundRobinService>())
            {
                // Whatever the proxy returns, including null, is passed straight to the caller.
                return proxy.GetRVCertificateByID(rvCertificateId);
            }
        }
        /// <summary>
        /// Get the service description
        /// </summary>
        public string Description
        {
            get { return "Provides Round Robin functionality"; }
        }

        /// <summary>
        /// Initialization code of the service
        /// </summary>
        public void Initialize()
        {
            // Calling Initialize again while initialized does nothing; after Shutdown it sets the
            // flag again and data calls work once more.
            if (!_IsInitialized)
            {
                try
                {
                    _IsInitialized = true;
                }
                catch (Exception ex)
                {
                    _IsInitialized = false;
                    throw ex;
                }
            }
        }


        /// <summary>
        /// Get the name of the service
        /// </summary>
        public string Name
        {
            // With no ToString override in this class, this yields the full type name,
            // Dorrezo.Evlerio.Module.RoundRobin.RoundRobinService.
            get { return ToString(); }
        }

        /// <summary>
        /// Each service must have its own unique GUID!
        /// </summary>
        public Guid ServiceID
        {
            // A new Guid is built on each read, but from the same constant text, so every read
            // compares equal.
            get { return new Guid("CA3B9337-AB5B-46D6-86F8-7A531245D2CE"); }
        }


        /// <summary>
        /// Shutdown code of the service
        /// </summary>
        public void Shutdown()
        {
            try
            {
            }
            finally
            {
                // The finally block clears the flag, so later data calls throw until Initialize
                // runs again.
                _IsInitialized = false;
            }
        }

        #endregion
    }

    /// <summary>
    /// Thrown by each data method of RoundRobinService when it is called before Initialize or after
    /// Shutdown.
    /// </summary>
    public class RoundRobinServiceException : ApplicationException
    {
        public RoundRobinServiceException(string message)
            : base(message)
        {
        }
    }
}
