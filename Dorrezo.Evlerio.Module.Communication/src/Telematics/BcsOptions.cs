/*
 * Holds the BCS connection settings as one process-wide instance. Each setting lives in the system
 * property container built from the path /Communication/Bcs/ with owner ID 0. Every getter
 * re-reads its key from the property service and caches it in a backing field. Every setter writes
 * its key and saves the container only when the value differs. SetConfigOptions copies the six
 * settings into an SDK configuration when Use is on and rejects the result if any of them is
 * empty.
 */
using System;
using System.Text;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Security;
using Dorrezo.Common.Diagnostics;

namespace Dorrezo.Evlerio.Module.Communication.Telematics
{
    /// <summary>
    /// BCS-Optionen
    /// </summary>
    public class BcsOptions
    {
        /// <summary>
        /// Raised only by the BcsUse setter, after the new value has been saved; handlers receive
        /// null as the sender.
        /// </summary>
        public event EventHandler BcsOptionsChanged;

        /// <summary>
        /// The single instance, created when the type initializes; with the constructor private,
        /// all callers share these backing fields.
        /// </summary>
        private static BcsOptions _CurrentActive = new BcsOptions();
        private static ILog _Log = LogManager.GetLogger("Dorrezo.Evlerio.Module.Communication.Telematics.BcsOptions");

        public static BcsOptions CurrentActive
        {
            get { return _CurrentActive; }
        }

        private BcsOptions()
        {
        }

        /// <summary>
        /// Holds whatever was last read from or written to the store; the getter overwrites it on
        /// every read.
        /// </summary>
        private bool _BcsUse = false;
        public bool BcsUse
        {
            get
            {
                IPropertyContainer psc = this.GetSystemPropertyContainer();
                // Falls back to false when the key "Use" is absent from the container.
                _BcsUse = psc.GetBoolean("Use", false);
                return _BcsUse;
            }
            set
            {
                // The comparison is against the value currently in the store, read through the getter.
                if (this.BcsUse != value)
                {
                    _BcsUse = value;
                    IPropertyContainer psc = this.GetSystemPropertyContainer();
                    psc.SetBoolean("Use", value);
                    // The change event fires only after SaveProperties returns.
                    AppRuntime.PropertyService.SaveProperties(psc);
                    OnBcsOptionsChanged(EventArgs.Empty);
                }
            }
        }

        private string _TransportServerType = string.Empty;
        /// <summary>
        /// Same read-through pattern as BcsUse, with an empty string as default; copied into the
        /// SDK's TransportServerType.
        /// </summary>
        public string TransportServerType
        {
            get
            {
                IPropertyContainer psc = this.GetSystemPropertyContainer();
                _TransportServerType = psc.GetString("TransportServerType", string.Empty);
                return _TransportServerType;
            }
            set
            {
                // Unlike BcsUse, this compares against the backing field, i.e. the value last read
                // or written through this instance, not a fresh read of the store; before any read
                // the field is empty, so setting an empty string then writes nothing.
                if (_TransportServerType != value)
                {
                    _TransportServerType = value;
                    IPropertyContainer psc = this.GetSystemPropertyContainer();
                    // String keys are written with SetProperty, and no change event follows.
                    psc.SetProperty("TransportServerType", value);
                    AppRuntime.PropertyService.SaveProperties(psc);
                }
            }
        }

        private string _ReaderType = string.Empty;
        /// <summary>
        /// Stored under key ReaderType and copied into the SDK's MktplusReadertype.
        /// </summary>
        public string ReaderType
        {
            get
            {
                IPropertyContainer psc = this.GetSystemPropertyContainer();
                _ReaderType = psc.GetString("ReaderType", string.Empty);
                return _ReaderType;
            }
            set
            {
                if (_ReaderType != value)
                {
                    _ReaderType = value;
                    IPropertyContainer psc = this.GetSystemPropertyContainer();
                    psc.SetProperty("ReaderType", value);
                    AppRuntime.PropertyService.SaveProperties(psc);
                }
            }

        }

        private string _InterfaceType = string.Empty;
        /// <summary>
        /// Stored under key InterfaceType; InterfaceCt, InterfacePort and InterfaceSpeed below
        /// follow the same read-through and compare-then-save pattern.
        /// </summary>
        public string InterfaceType
        {
            get
            {
                IPropertyContainer psc = this.GetSystemPropertyContainer();
                _InterfaceType = psc.GetString("InterfaceType", string.Empty);
                return _InterfaceType;
            }
            set
            {
                if (_InterfaceType != value)
                {
                    _InterfaceType = value;
                    IPropertyContainer psc = this.GetSystemPropertyContainer();
                    psc.SetProperty("InterfaceType", value);
                    AppRuntime.PropertyService.SaveProperties(psc);
                }
            }
        }

        private string _InterfaceCt = string.Empty;
        public string InterfaceCt
        {
            get
            {
                IPropertyContainer psc = this.GetSystemPropertyContainer();
                _InterfaceCt = psc.GetString("InterfaceCt", string.Empty);
                return _InterfaceCt;
            }
            set
            {
                if (_InterfaceCt != value)
                {
                    _InterfaceCt = value;
                    IPropertyContainer psc = this.GetSystemPropertyContainer();
                    psc.SetProperty("InterfaceCt", value);
                    AppRuntime.PropertyService.SaveProperties(psc);
                }
            }
        }

        private string _InterfacePort = string.Empty;
        public string InterfacePort
        {
            get
            {
                IPropertyContainer psc = this.GetSystemPropertyContainer();
                _InterfacePort = psc.GetString("InterfacePort", string.Empty);
                return _InterfacePort;
            }
            set
            {
                if (_InterfacePort != value)
                {
                    _InterfacePort = value;
                    IPropertyContainer psc = this.GetSystemPropertyContainer();
                    psc.SetProperty("InterfacePort", value);
                    AppRuntime.PropertyService.SaveProperties(psc);
                }
            }
        }

        private string _InterfaceSpeed = string.Empty;
        public string InterfaceSpeed
        {
            get
            {
                IPropertyContainer psc = this.GetSystemPropertyContainer();
                _InterfaceSpeed = psc.GetString("InterfaceSpeed", string.Empty);
                return _InterfaceSpeed;
            }
            set
            {
                if (_InterfaceSpeed != value)
                {
                    _InterfaceSpeed = value;
                    IPropertyContainer psc = this.GetSystemPropertyContainer();
                    psc.SetProperty("InterfaceSpeed", value);
                    AppRuntime.PropertyService.SaveProperties(psc);
                }
            }

        }

        /// <summary>
        /// Die aktuellen Einstellungen aus diesem Singleton auf die übergebene Konfiguration anwenden.
        /// </summary>
        /// <param name="SdkConf"></param>
        public static void SetConfigOptions(Dorrezo.Communication.Sdk.SdkConfiguration SdkConf)
        {
            // When Use is off, SdkConf is left untouched and no check runs; each CurrentActive
            // property below reads the store separately.
            if (CurrentActive.BcsUse)
            {
                SdkConf.TransportServerType = CurrentActive.TransportServerType;
                SdkConf.MktplusReadertype = CurrentActive.ReaderType;
                SdkConf.MktplusInterfaceCt = CurrentActive.InterfaceCt;
                SdkConf.MktplusInterfaceType = CurrentActive.InterfaceType;
                SdkConf.MktplusInterfaceSpeed = CurrentActive.InterfaceSpeed;
                SdkConf.MktplusInterfacePort = CurrentActive.InterfacePort;

                // The check runs on the values already copied, so on failure SdkConf keeps them
                // and the caller gets InvalidOperationException; for example, Use on with
                // InterfacePort never set yields an empty port and throws.
                if (String.IsNullOrEmpty(SdkConf.TransportServerType)
                    || String.IsNullOrEmpty(SdkConf.MktplusReadertype)
                    || String.IsNullOrEmpty(SdkConf.MktplusInterfaceCt)
                    || String.IsNullOrEmpty(SdkConf.MktplusInterfaceType)
                    || String.IsNullOrEmpty(SdkConf.MktplusInterfaceSpeed)
                    || String.IsNullOrEmpty(SdkConf.MktplusInterfacePort))
                {
                    throw new InvalidOperationException("please enter correct BCS options");
                }
            }
        }

        /// <summary>
        /// Passes the current user's ID where the system container passes 0, with the same path.
        /// </summary>
        private IPropertyContainer GetUserPropertyContainer()
        {
            return AppRuntime.PropertyService.GetPropertyContainer(World.Instance.CurrentUser.ID, UncPathHelper.BuildDbsWorkstationUncPath(@"/Communication/Bcs/"), false);
        }

        private IPropertyContainer GetSystemPropertyContainer()
        {
            // Called again on every get and set instead of being held in a field.
            return AppRuntime.PropertyService.GetPropertyContainer(0, UncPathHelper.BuildDbsWorkstationUncPath(@"/Communication/Bcs/"), false);
        }

        private void OnBcsOptionsChanged(EventArgs e)
        {
        	// Skips raising when no handler is attached.
        	if (this.BcsOptionsChanged != null)
        	{
				this.BcsOptionsChanged(null, e);
			}
		}
	}
}
