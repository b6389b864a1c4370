using System;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Web;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Security;
using Dorrezo.Common.XmlRpc;

namespace Dorrezo.Evlerio.Module.ExternalPrograms.ImpfdocNE
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    /// <summary>
    /// Hält die Kommunikation mit dem ImpfdocNE-Client
    /// </summary>
    public class ImpfdocNEProxy
    {                
        /// <summary>
        /// The factory and channel are created lazily on first use and then reused for all later
        /// calls on this proxy.
        /// </summary>
        private ChannelFactory<IImpfdocNE> cf;
        private IImpfdocNE impfdocNEClientInstance;
        private string ImpfdocUri;
        private string ImpfdocPort;

        /// <summary>
        /// Create ImpfdocNEProxy for default connection
        /// </summary>
        public ImpfdocNEProxy() 
            :this("127.0.0.1", "12661")
        {}

        /// <summary>
        /// Create ImpfdocNEProxy for dedicated connection
        /// </summary>
        /// <param name="ImpfdocClientUri">The Impfdoc Uri</param>
        /// <param name="ImpdocClientPort">The Port impfdoc Client communication</param>
        public ImpfdocNEProxy(string ImpfdocClientUri, string ImpdocClientPort)
        {
            // Stored as given without validation. Errors in host or port surface only when the
            // first call builds the endpoint.
            ImpfdocUri = ImpfdocClientUri;
            ImpfdocPort = ImpdocClientPort;
        }

        /// <summary>
        /// Initialisiert die ImpfdocNE-Funktionen
        /// </summary>
        private void InitializeImpfdocNE()
        {
            // A factory from an earlier initialization is aborted before a new one replaces it.
            if (cf != null)
            {
                cf.Abort();
                cf.Close();
            }
            
            cf = new ChannelFactory<IImpfdocNE>(new WebHttpBinding(), string.Format("http://{0}:{1}", ImpfdocUri, ImpfdocPort));
            // The XML-RPC behaviour shapes the calls on the HTTP channel; without it the plain web
            // binding is used as is.
            cf.Endpoint.Behaviors.Add(new XmlRpcEndpointBehavior());
            impfdocNEClientInstance = cf.CreateChannel();
        }

        /// <summary>
        /// Ruft die Methode BringImpfdocToFront der ImpfdocNE-Schnittstelle auf.
        /// </summary>
        public void BringImpfdocToFront()
        {
            if (impfdocNEClientInstance == null)
            {
                InitializeImpfdocNE();
            }
            try
            {
                // Only a missing endpoint is ignored. Other communication errors reach the caller.
                impfdocNEClientInstance.BringImpfdocToFront();
            }
            catch (EndpointNotFoundException) { impfdocNEClientInstance = null; }
        }

        /// <summary>
        /// Ruft die Methode CloseImpfdocSession der ImpfdocNE-Schnittstelle auf.
        /// </summary>
        public void CloseImpfdocSession()
        {
            if (impfdocNEClientInstance == null)
            {
                InitializeImpfdocNE();
            }
            try
            {
                impfdocNEClientInstance.CloseImpfdocSession();
            }
            catch (EndpointNotFoundException) { impfdocNEClientInstance = null; }
        }

        /// <summary>
        /// Ruft die Methode ExitImpfdoc der ImpfdocNE-Schnittstelle auf.
        /// </summary>
        public void ExitImpfdoc(bool forced)
        {
            // Never opens a connection just to exit. Without an earlier call on this proxy the
            // request is skipped.
            if (impfdocNEClientInstance == null) return;
            try
            {
                impfdocNEClientInstance.ExitImpfdoc(forced ? 1 : 0);
            }
            catch (EndpointNotFoundException) { impfdocNEClientInstance = null; }
        }

        /// <summary>
        /// Ruft die Methode GetImpfdocStatus der ImpfdocNE-Schnittstelle auf.
        /// </summary>
        public ImpfdocResponse GetImpfdocStatus()
        {
            if (impfdocNEClientInstance == null)
            {
                InitializeImpfdocNE();
            }
            try
            {
                // Returns null when the client cannot be reached. Other faults propagate, which
                // the option page treats the same as null.
                return impfdocNEClientInstance.GetImpfdocStatus();
            }
            catch (EndpointNotFoundException) { impfdocNEClientInstance = null; return null; }
        }

        /// <summary>
        /// Ruft die Methode GetNextEvent der ImpfdocNE-Schnittstelle auf.
        /// </summary>
        public ImpfdocResponse GetNextEvent(int maxWaitms)
        {
            if (impfdocNEClientInstance == null)
            {
                InitializeImpfdocNE();
            }
            try
            {
                // maxWaitms is passed to the client unchanged. The caller waits for the reply on
                // this thread.
                return impfdocNEClientInstance.GetNextEvent(maxWaitms);
            }
            catch (EndpointNotFoundException) { impfdocNEClientInstance = null; return null; }
        }

        /// <summary>
        /// Ruft die Methode ImpfdocRequest der ImpfdocNE-Schnittstelle auf.
        /// </summary>
        public ImpfdocResponse ImpfdocRequest(string data)
        {
            if (impfdocNEClientInstance == null)
            {
                InitializeImpfdocNE();
            }
            try
            {
                return impfdocNEClientInstance.ImpfdocRequest(data);
            }
            catch (EndpointNotFoundException) { impfdocNEClientInstance = null; return null; }
        }

        #region Requests
        /// <summary>
        /// Ruft die aktuell zum Patienten passende Impfampelfarbe ab.
        /// </summary>
        /// <param name="patient">Der Patient, zu welchem die Ampelfarbe abgerufen werden soll.</param>
        /// <param name="careProvider">Der CareProvider des SG-Systems.</param>
        /// <param name="costcenter">Die Kostenstelle, an welcher die Anzeige aufgerufen wird.</param>
        /// <returns>ImpfdocResponse.</returns>
        public ImpfdocResponse GetImpfdocNEAmpelStatus(Patient patient, CareProvider careProvider, CostCenterBase costcenter)
        {
            if (impfdocNEClientInstance == null)
            {
                InitializeImpfdocNE();
            }
            // The request text is built from patient, care provider and cost center. It is sent
            // through ImpfdocRequest, so an unreachable client yields null here too.
            RequestHelper helper = new RequestHelper();
            var request = helper.BuildAmpelstatusRequest(patient, careProvider, costcenter);
            return ImpfdocRequest(request);
        }

        /// <summary>
        /// Startet im ImpfdocNE Client den Impfpass.
        /// </summary>
        /// <param name="patient">Der anzuzeigende Patient.</param>
        /// <param name="careProvider">Der CareProvider des SG-Sytems.</param>
        /// <param name="costcenter">Die Kostenstelle, von welcher aus der Impfpass angezeigt wird.</param>
        /// <returns>ImpfdocResponse.</returns>
        public ImpfdocResponse ShowImpfpass(Patient patient, CareProvider careProvider, CostCenterBase costcenter)
        {
            if (impfdocNEClientInstance == null)
            {
                InitializeImpfdocNE();
            }
            RequestHelper helper = new RequestHelper();
            var request = helper.BuildShowImpfpassRequest(patient, careProvider, costcenter);
            return ImpfdocRequest(request);
        }

        /// <summary>
        /// Startet eine Impfsitzung für den uebergebenen Patienten.
        /// </summary>
        /// <param name="patient">Der Patient zum welchem eine Impfsitzung gestartet werden soll.</param>
        /// <param name="careProvider">Der CareProvider des SA-Systems.</param>
        /// <param name="costcenter">Die Kostenstelle des SA-System.</param>
        /// <returns>ImpfdocResponse.</returns>
        public ImpfdocResponse StarteImpfsitzung(Patient patient, CareProvider careProvider, CostCenterBase costcenter)
        {
            if (impfdocNEClientInstance == null)
            {
                InitializeImpfdocNE();
            }
            RequestHelper helper = new RequestHelper();
            var request = helper.BuildStarteImpfsitzungRequest(patient, careProvider, costcenter);
            return ImpfdocRequest(request);
        }

        #endregion


    }
}
