/*
 * Connects the application to the ImpfdocNE client. Initialize loads the enabled flag, IP address,
 * port and startup script from a property container, the internal properties let callers change
 * these fields, and SaveConfigurationChanges writes the fields back. Requests go through a proxy
 * that is created from IP and port on first use, and ReinitSettings reloads the settings and
 * replaces it. When a proxy call yields no usable response, StartImpfdocNE tries to launch the
 * client through a startup script taken from the settings or found via the registry.
 */
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.IO;

namespace Dorrezo.Evlerio.Module.ExternalPrograms.ImpfdocNE
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    public class ImpfdocNEService : IImpfdocNEService
    {
        private bool _idnEnabled;
        private string _idnIpAddress;
        private string _idnPort;
        private string _idnStartupScript;

        /// <summary>
        /// Created lazily by Proxy; setting IDN_IPAddress or IDN_Port afterwards does not affect it
        /// until ReinitSettings builds a new one.
        /// </summary>
        private ImpfdocNEProxy proxy;

        #region Set/Get
        internal string IDN_StartupScript
        {
            get { return this._idnStartupScript; }
            set { this._idnStartupScript = value; }
        }

        internal string IDN_Port
        {
            get { return this._idnPort; }
            set { this._idnPort = value; }
        }

        internal string IDN_IPAddress
        {
            get { return this._idnIpAddress; }
            set { this._idnIpAddress = value; }
        }

        internal bool ImpfdocNE_Enabled
        {
            get { return this._idnEnabled; }
            set { this._idnEnabled = value; }
        }
        #endregion
        /// <summary>
        /// Writes the current field values without rereading the container first. A disabled
        /// service keeps only the flag, so a later Initialize yields empty strings for address,
        /// port and script.
        /// </summary>
        internal void SaveConfigurationChanges()
        {
            IPropertyContainer container = GetPropertyContainer();

            if (container == null)
            {
                return;
            }

            if (this._idnEnabled)
            {
                container.SetBoolean(ImpfdocNEConstants.ImpfocNE_EnabledValue, true);
                container.SetProperty(ImpfdocNEConstants.ImpfdocNEClientIPValue, this.IDN_IPAddress);
                container.SetProperty(ImpfdocNEConstants.ImpfdocNEClientPortValue, this.IDN_Port);
                container.SetProperty(ImpfdocNEConstants.ImpfocNEStartupScriptName, this.IDN_StartupScript);
            }
            else
            {
                container.SetBoolean(ImpfdocNEConstants.ImpfocNE_EnabledValue, false);
                // An exception from deletion is only traced, and the container is saved
                // regardless.
                try
                {
                    container.DeleteProperty(ImpfdocNEConstants.ImpfdocNEClientIPValue);
                    container.DeleteProperty(ImpfdocNEConstants.ImpfdocNEClientPortValue);
                    container.DeleteProperty(ImpfdocNEConstants.ImpfocNEStartupScriptName);
                }
                catch (Exception)
                {
                    Trace.TraceWarning("Values for ImpfdocNE not available on deletion.");
                }
            }

            AppRuntime.PropertyService.SaveProperties(container);
        }

        internal ImpfdocResponse GetImpfdocSystemStatus()
        {
            return Proxy.GetImpfdocStatus();
        }

        /// <summary>
        /// Reports the flag as last loaded or set; it does not contact the client.
        /// </summary>
        public bool IsImpfdocNE_EnabledOnThisMachine()
        {
            return this._idnEnabled;
        }

        #region IService-Implementation
        public string Description
        {
            get
            {
                return "Ein Service, der über XML-RPC eine Verbindung zum ImpfdoNE-Client aufbaut und darüber diverse Funktionen steuert.";
            }
        }

        public string Name
        {
            get
            {
                return "ImpfdocNEService";
            }
        }

        public Guid ServiceID
        {
            get
            {
                return new Guid("16D98F46-5555-4859-A635-B4638A3D946F");
            }
        }

        /// <summary>
        /// With no container the fields keep their earlier values, which before any load are false
        /// and null.
        /// </summary>
        public void Initialize()
        {
            IPropertyContainer container = GetPropertyContainer();

            if (container != null)
            {
                this._idnEnabled = container.GetBoolean(ImpfdocNEConstants.ImpfocNE_EnabledValue, false);
                this._idnIpAddress = container.GetString(ImpfdocNEConstants.ImpfdocNEClientIPValue, string.Empty);
                this._idnPort = container.GetString(ImpfdocNEConstants.ImpfdocNEClientPortValue, string.Empty);
                this._idnStartupScript = container.GetString(ImpfdocNEConstants.ImpfocNEStartupScriptName, string.Empty);
            }
        }

        private ImpfdocNEProxy Proxy
        {
            get
            {
                if (proxy == null)
                {
                    proxy = new ImpfdocNEProxy(this._idnIpAddress, this._idnPort);
                }
                return proxy;
            }
        }

        public void Shutdown()
        {
            // Nothing to do so far
        }

        private IPropertyContainer GetPropertyContainer()
        {
            return AppRuntime.PropertyService.GetPropertyContainer(0L, UncPathHelper.BuildDbsWorkstationUncPath(ImpfdocNEConstants.ImpfdocNEPropertyPath), false);
        }
        #endregion

        #region IImpfdocNEService
        public ImpfdocNEImpfstatus GetImpfdocNEAmpelstatus(Patient patient, CareProvider careProvider, CostCenterBase costcenter)
        {
            var impfdocNEImpfstatus = ResponseHelper.GetAmpelstatusFromResponse(Proxy.GetImpfdocNEAmpelStatus(patient, careProvider, costcenter));
            // ResponseHelper maps a null proxy response to NoConnection. The start attempt does
            // not retry the request, so the caller still receives NoConnection.
            if (impfdocNEImpfstatus.AmpelstatusIndex == (int)ImpfdocNEAmpelStatus.NoConnection)
            {
                StartImpfdocNE();
            }
            return impfdocNEImpfstatus;
        }

        public void ShowImpfdocNEImpfpass(Patient patient, CareProvider careProvider, CostCenterBase costcenter)
        {
            var response = Proxy.ShowImpfpass(patient, careProvider, costcenter);
            // A null response is taken as an unreachable client, as in the other two request
            // methods.
            if (response == null)
            {
                StartImpfdocNE();
            }
        }

        public void StartImpfdocNE()
        {
            // The registry is consulted only when no script is configured. The path found is kept
            // in the field, so later calls skip the lookup until Initialize reloads the stored
            // value.
            if (string.IsNullOrEmpty(this._idnStartupScript))
            {
                try
                {
                    var regStr = Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\GZIM\\Impfdoc-Client", "Path", string.Empty);
                    // GetValue yields null when the key is missing, which leaves the script empty
                    // so the File.Exists check below fails and nothing starts. Any exception while
                    // reading ends the attempt.
                    if (regStr != null)
                    {
                        string dir = (string)regStr;
                        this._idnStartupScript = Path.Combine(dir, "impfdoc-visible.bat");
                    }
                }
                catch
                {
                    return;
                }
            }
            if (File.Exists(this._idnStartupScript))
            {
                try
                {
                    // The using block disposes only the Process object, so the script keeps
                    // running, and any start failure is swallowed.
                    using (var result = Process.Start(this._idnStartupScript, "--aisinterface=3.3"))
                    {
                    }
                }
                catch
                {
                }
            }
        }
        #endregion

        public void ReinitSettings()
        {
            Initialize();
            // The proxy is rebuilt unconditionally so that a changed address or port takes effect
            // on the next call.
            this.proxy = new ImpfdocNEProxy(this._idnIpAddress, this._idnPort);
        }

        public void ShowImpfdocNEImpfstatus(Patient patient, CareProvider careProvider, CostCenterBase costcenter)
        {
            var response = this.Proxy.StarteImpfsitzung(patient, careProvider, costcenter);
            if (response == null)
            {
                StartImpfdocNE();
            }
        }
    }
}
