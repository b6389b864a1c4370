using System;
using System.Configuration;
using System.IO;
using Dorrezo.Common.Services;
using Dorrezo.Evlerio.ServiceHostCore;

namespace Dorrezo.Evlerio.Services.BinaryPersistence.Contract.WebServices
{
    /// <summary>
    /// The server module of the binary persistence. On the server the file store is the
    /// IBinaryPersistenceService that BinaryPersistenceEdge and the data layer (103) take from the
    /// ServiceManager; the edge answers the clients' BinaryPersistenceProxy as
    /// "BinaryPersistenceService".
    /// </summary>
    public class ModuleInitialization : IServiceModule
    {
        public void InitializeModule()
        {
            // App setting BinaryPersistenceRootFolder, relative to the host's folder; without it the
            // store keeps its own default (the current directory).
            string rootFolder = ConfigurationManager.AppSettings["BinaryPersistenceRootFolder"];
            if (!string.IsNullOrEmpty(rootFolder))
            {
                rootFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, rootFolder);
            }
            ServiceManager.AddServiceFactory(new StaticChannelFactory(typeof(IBinaryPersistenceService), new BinaryPersistenceDal(rootFolder)));
        }

        public void RegisterServices(IServices services)
        {
            services.Add("BinaryPersistenceService", typeof(BinaryPersistenceEdge));
        }
    }
}
