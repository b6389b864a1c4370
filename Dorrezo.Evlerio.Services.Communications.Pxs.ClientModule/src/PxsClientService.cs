/*
 * Starts the PXS import on a background thread and reports back through a callback.
 * ImportDocumentsAsync wraps the work in a delegate run with BeginInvoke. The completion delegate
 * ends the call and catches any exception. It then passes the captured timestamp, that exception
 * and the caller's state to the supplied callback.
 */
using System;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Services.Communications.Pxs.ClientModule;
using Dorrezo.Common.Services;
using ServiceManager = Dorrezo.Common.Services.ServiceManager;

namespace Dorrezo.Evlerio.Services.Communications.Pxs.ClientModule
{
    sealed class PxsClientService : IPxsClientService
    {
        public void ImportDocumentsAsync(ImportDocumentsCallback callback, object state)
        {
            // Captured by both delegates; it stays DateTime.MinValue when no communicator
            // container is found or the start yields no communications.
            DateTime importTimeStamp = DateTime.MinValue;
            ImportDocumentsHandler handler = delegate()
            {
                ICommunicatorContainer communicatorContainer = ServiceManager.GetService<ICommunicatorContainer>();
                if (communicatorContainer != null)
                {
                    var communications = new System.Collections.Generic.List<ICommunication>(communicatorContainer.Start("PXS", "Import"));
                    if (communications != null && communications.Count > 0)
                    {
                        // Only the first communication's import timestamp is reported.
                        DtoImportContext importContext = new DtoImportContext(communications[0]);
                        importTimeStamp = importContext.ImportTimestamp;
                    }
                }
            };

            handler.BeginInvoke(delegate(IAsyncResult ar)
            {
                Exception exception = null;
                try
                {
                    handler.EndInvoke(ar);
                }
                catch (Exception e)
                {
                    exception = e;
                }

                if (callback != null)
                {
                    // The callback runs on the background thread rather than the caller's thread,
                    // and it is invoked whether or not an exception occurred.
                    callback(importTimeStamp, exception, state);
                }
            }, null);
        }

        public string Description
        {
            get { return "Provides access to PXS Client service."; }
        }

        public void Initialize()
        {
        }

        public string Name
        {
            get { return "PXS service"; }
        }

        public Guid ServiceID
        {
            // A new Guid is built on each call, but its value never changes.
            get { return new Guid("{1B4A1CF2-9A29-48c8-ABEA-C02ED3ED1304}"); }
        }

        public void Shutdown()
        {
        }

        private delegate void ImportDocumentsHandler();
    }
}
