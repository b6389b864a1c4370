/*
 * Connector settings (use flag, host name, workplace id and trusted viewer URL) with two shared
 * instances: CurrentActive, which reads each property from the workstation's system property
 * container on every get and saves on every changing set, and Temporary, a lazily made copy that
 * keeps values only in memory. Each setter that changes a value raises ConnectorOptionsChanged on
 * its own instance. Temporary is cloned once, from what CurrentActive reads at that moment, so
 * later stored changes do not reach it.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;
using static Dorrezo.Evlerio.Client.AppRuntime;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Common.Diagnostics;

namespace Dorrezo.Evlerio.Module.Communication.Telematics {
    public class ConnectorOptions {

        /// <summary>
        /// Created persistent at type initialization, so its getters go to the property store.
        /// </summary>
        static ConnectorOptions _CurrentActive = new ConnectorOptions(true);
        /// <summary>
        /// Stays null until Temporary is first read and is never replaced afterward.
        /// </summary>
        static ConnectorOptions _Temporary = null;
        static object _TemporaryLock = new object();

        bool _ConnectorUse;
        string _ConnectorHostname;
        string _WorkplaceID;
        string _TrustedViewerUrl;
        bool _IsPersistent;

        public static ConnectorOptions CurrentActive {
            get { return _CurrentActive; }
        }

        /// <summary>
        /// Double-checked locking: the outer check skips the lock once the copy exists, the inner
        /// one stops two threads that both saw null from cloning twice. The field is assigned only
        /// after the copy's persistence flag is cleared.
        /// </summary>
        public static ConnectorOptions Temporary {
            get {
                if (_Temporary == null) {
                    lock (_TemporaryLock) {
                        if (_Temporary == null) {
                            ConnectorOptions temporary = (ConnectorOptions)CurrentActive.Clone();
                            temporary._IsPersistent = false;
                            _Temporary = temporary;
                        }
                    }
                }
                return _Temporary;
            }
        }

        private ConnectorOptions(bool persistent) {
            _IsPersistent = persistent;
        }

        #region ICloneable Members

        /// <summary>
        /// Copies through the public getters, so cloning a persistent instance reads the current
        /// stored values; the copy keeps the source's persistence flag, which Temporary then
        /// clears.
        /// </summary>
        private object Clone() {
            return new ConnectorOptions(this.IsPersistent) {
                _ConnectorHostname = this.ConnectorHostname,
                _ConnectorUse = this.ConnectorUse,
                _TrustedViewerUrl = this.TrustedViewerUrl,
                _WorkplaceID = this.WorkplaceID
            };
        }

        #endregion

        /// <summary>
        /// Setting this to false on CurrentActive detaches it from the store: later gets return the
        /// last cached values and sets no longer save.
        /// </summary>
        public bool IsPersistent {
            get { return _IsPersistent; }
            set { _IsPersistent = value; }
        }

        public bool ConnectorUse {
            get {
                // A persistent instance refreshes the field from storage, default false, on every
                // read; a non-persistent one returns what was last set or cloned.
                if (IsPersistent) {
                    IPropertyContainer container = GetSystemPropertyContainer();
                    _ConnectorUse = container.GetBoolean("Use", false);
                }
                return _ConnectorUse;
            }
            set {
                // Compares against the getter, so a persistent instance compares with the stored
                // value: stored true with a stale false field, setting true does nothing and
                // raises no event.
                if (value != ConnectorUse) {
                    _ConnectorUse = value;
                    if (IsPersistent) {
                        IPropertyContainer container = GetSystemPropertyContainer();
                        container.SetBoolean("Use", value);
                        // Saves the container at once, so each changing set costs one store write.
                        PropertyService.SaveProperties(container);
                    }
                    OnConnectorOptionsChanged(EventArgs.Empty);
                }
            }
        }

        public string ConnectorHostname {
            get {
                if (this.IsPersistent) {
                    IPropertyContainer container = GetSystemPropertyContainer();
                    _ConnectorHostname = container.GetString("Hostname", String.Empty);
                }
                return _ConnectorHostname;
            }
            set {
                // Compares with the cached field, not a fresh read as ConnectorUse does, so the
                // check depends on the value last read or set on this instance.
                if (value != _ConnectorHostname) {
                    _ConnectorHostname = value;
                    if (this.IsPersistent) {
                        IPropertyContainer container = GetSystemPropertyContainer();
                        container.SetProperty("Hostname", value);
                        PropertyService.SaveProperties(container);
                    }
                    OnConnectorOptionsChanged(EventArgs.Empty);
                }
            }
        }

        public string WorkplaceID {
            get {
                if (IsPersistent) {
                    IPropertyContainer container = GetSystemPropertyContainer();
                    _WorkplaceID = container.GetString("WorkplaceID", String.Empty);
                }

                return _WorkplaceID;
            }
            set {
                if (value != _WorkplaceID) {
                    _WorkplaceID = value;
                    if (IsPersistent) {
                        IPropertyContainer container = GetSystemPropertyContainer();
                        container.SetProperty("WorkplaceID", value);
                        PropertyService.SaveProperties(container);
                    }
                    OnConnectorOptionsChanged(EventArgs.Empty);
                }
            }
        }

        public string TrustedViewerUrl {
            get {
                if (IsPersistent) {
                    IPropertyContainer container = GetSystemPropertyContainer();
                    // The stored value, or this default when none is stored, has its loopback
                    // literal and localhost replaced by the host name joined with the machine's
                    // DNS domain, e.g. host ws1 in domain corp gives ws1.corp. The rewrite happens
                    // on each read and is not saved.
                    string defaultTrustedViewerUrl = "https://127.0.0.1:3496/https-security-layer-request";
                    string trustedViewerUrl = container.GetString("TrustedViewerUrl", defaultTrustedViewerUrl);

                    try {
                        string systemHostname = Dns.GetHostName() + "." + IPGlobalProperties.GetIPGlobalProperties().DomainName;
                        trustedViewerUrl = trustedViewerUrl.Replace("127.0.0.1", systemHostname);
                        trustedViewerUrl = trustedViewerUrl.Replace("localhost", systemHostname);

                    } catch(Exception ex) {
                        // The lookups run before either Replace, so on failure the URL is kept
                        // exactly as stored.
                        _Log.Warn("Could not replace localhost with local system. Trusted viewer may have problems!", ex);
                    }

                    _TrustedViewerUrl = trustedViewerUrl;
                }
                return _TrustedViewerUrl;
            }
            set {
                // On a persistent instance the cached field holds the rewritten URL from the last
                // read, so setting the raw stored form counts as a change, is saved and raises the
                // event.
                if (value != _TrustedViewerUrl) {
                    _TrustedViewerUrl = value;
                    if (this.IsPersistent) {
                        IPropertyContainer container = GetSystemPropertyContainer();
                        container.SetProperty("TrustedViewerUrl", value);
                        PropertyService.SaveProperties(container);
                    }
                    OnConnectorOptionsChanged(EventArgs.Empty);
                }
            }
        }

        #region Helpers

        private IPropertyContainer GetUserPropertyContainer() {
            return PropertyService.GetPropertyContainer(World.Instance.CurrentUser.ID, UncPathHelper.BuildDbsWorkstationUncPath("/Communication/Connector/"), false);
        }

        /// <summary>
        /// Every persistent get and set fetches this container anew, under owner id 0 and the
        /// workstation's connector path.
        /// </summary>
        private IPropertyContainer GetSystemPropertyContainer() {
            return PropertyService.GetPropertyContainer(0, UncPathHelper.BuildDbsWorkstationUncPath("/Communication/Connector/"), false);
        }

        #endregion

        public event EventHandler ConnectorOptionsChanged;

        /// <summary>
        /// Raises the event with a null sender, so handlers cannot tell CurrentActive from
        /// Temporary by the sender argument.
        /// </summary>
        private void OnConnectorOptionsChanged(EventArgs e) {
            if (ConnectorOptionsChanged != null) {
                ConnectorOptionsChanged(null, e);
            }
        }

        static ILog _Log = LogManager.GetLogger(typeof(ConnectorOptions));
    }
}
