/*
 * Provides the accounting service as a single instance that relays a Scheine-accounted event to
 * subscribers and reports whether a feature is enabled. Notifications enter through the static
 * RaiseScheineAccouted, which reaches handlers only if Instance has already been created;
 * otherwise the event is dropped. GetGkvEnabledProperty returns true when the connect function is
 * licensed. Otherwise it reads a stored flag, treating a missing container, an empty value or any
 * exception as false.
 */
using System;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Beo.Accounting.KVDT;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Security;
using Dorrezo.Common;
using Dorrezo.Evlerio.Services.Legacy.Contract;

namespace Dorrezo.Evlerio.Module.Accounting.KVDT {
    internal class KVDTAccountingService : IKVDTAccountingService {
        public event EventHandler<ScheineAccountedEventArgs> ScheineAccounted {
            add { _ScheineAccounted += value; }
            remove { _ScheineAccounted -= value; }
        }

        #region Public Methods

        #region IService-Member

        /// <summary>
        /// Description
        /// </summary>
        public string Description {
            get {
                return "IAccountingService";
            }
        }

        public void Initialize() {
        }

        /// <summary>
        /// Name
        /// </summary>
        public string Name {
            get {
                return Description;
            }
        }

        /// <summary>
        /// Service-ID
        /// </summary>
        public Guid ServiceID {
            // A new Guid is built on each read, but always from the same literal, so all reads
            // compare equal.
            get { return new Guid("4DD669E8-9855-4F08-83FC-551A76007BD1"); }
        }

        public void Shutdown() {
        }

        #endregion IService-Member

        /// <summary>
        /// Lazy creation without locking: the first read creates the instance through the private
        /// constructor, and later reads return that same instance.
        /// </summary>
        internal static KVDTAccountingService Instance {
            get {
                if (_ServiceInstance == null)
                    _ServiceInstance = new KVDTAccountingService();
                return _ServiceInstance;
            }
        }

        /// <summary>
        /// Does not create the instance, so events raised before anything reads Instance reach no
        /// handler.
        /// </summary>
        internal static void RaiseScheineAccouted(ScheineAccountedEventArgs e) {
            if (_ServiceInstance != null)
                _ServiceInstance.OnScheineAccounted(e);
        }
        #endregion

        #region Private Methods

        protected virtual void OnScheineAccounted(ScheineAccountedEventArgs e) {
            if (_ScheineAccounted != null)
                _ScheineAccounted(this, e);
        }
        #endregion Private Methods
        #region Private

        private EventHandler<ScheineAccountedEventArgs> _ScheineAccounted;

        public bool GetGkvEnabledProperty() {
            if( AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.KvConnect) ) {
                return true;
            } else {
                string PROPERTYPATH_GKV_ENABLED_PATH = "//dbs/System/HausarztPlus";//never change this path
                try {
                    IPropertyContainer container =
                        AppRuntime.PropertyService.GetPropertyContainer(0, PROPERTYPATH_GKV_ENABLED_PATH, false);

                    if (container == null) {
                        return false;
                    }
                    //Wert auslesen
                    string result = container.GetString("Gkv_enabled", Boolean.FalseString);
                    if (!string.IsNullOrEmpty(result)) {
                        return Convert.ToBoolean(result);
                    }
                    return false;
                } catch (Exception) {
                    return false;
                }
            }
        }

        private static KVDTAccountingService _ServiceInstance;
        private KVDTAccountingService() {
        }

        #endregion
    }
}
