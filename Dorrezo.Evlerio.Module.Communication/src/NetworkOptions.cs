using System;

using Dorrezo.Common.Diagnostics;

using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Services.PropertyService.Common;

namespace Dorrezo.Evlerio.Module.Communication
{
	/// <summary>
	/// Persists the network settings in the workplace properties.
	/// </summary>
	public class NetworkOptions
	{
		#region Declarations

		private static NetworkOptions	_CurrentActive	= new NetworkOptions(true);
		private static NetworkOptions	_Temporary		= null;
		private static object			_TemporaryLock	= new object();

		private bool	_ProxyUse;
		private string	_ProxyHost;
		private int		_ProxyPort;
		private bool	_ProxyAuthRequired;
		private string	_ProxyAuthUser;
		private string	_ProxyAuthPassword;
		private bool	_IsPersistent;

		#endregion

		#region Events

		/// <summary>
		/// gets raised whenever these settings change
		/// </summary>
		public event EventHandler NetworkOptionsChanged;

		#endregion

		#region Properties

		/// <summary>
		/// Returns a singleton instance of an NetworkOptions-Object for storing the current active options.
		/// </summary>
		public static NetworkOptions CurrentActive
		{
			get { return _CurrentActive; }
		}

		/// <summary>
		/// Returns a singleton instance of an NetworkOptions-Object for storing temporary options. This will get cloned from the current active.
		/// </summary>
		public static NetworkOptions Temporary
		{
			get
			{
				if (_Temporary == null)
				{
					lock (_TemporaryLock)
					{
						if (_Temporary == null)
						{
							// Double-checked locking, so only one working copy is ever created.
							// Clone reads through the persistent getters, so the copy holds the
							// values stored at this moment. Clearing _IsPersistent afterwards
							// means later changes to the copy stay in memory and are never saved.
							NetworkOptions temporary = (NetworkOptions)CurrentActive.Clone();
							temporary._IsPersistent = false;
							_Temporary = temporary;
						}
					}
				}
				return _Temporary;
			}
		}

		/// <summary>
		/// Clones thie object.
		/// </summary>
		/// <returns></returns>
		private object Clone()
		{
			// The copy is created with the source's persistence flag. The Temporary getter turns
			// it off after cloning.
			return new NetworkOptions(this.IsPersistent)
			{
				_ProxyAuthPassword = this.ProxyAuthPassword,
				_ProxyAuthRequired = this.ProxyAuthRequired,
				_ProxyAuthUser = this.ProxyAuthUser,
				_ProxyHost = this.ProxyHost,
				_ProxyPort = this.ProxyPort,
				_ProxyUse = this.ProxyUse
			};
		}

		#endregion

		#region Construction and Initialization

		/// <summary>
		/// c'tor
		/// </summary>
		/// <param name="persistent"></param>
		public NetworkOptions(bool persistent)
		{
			_IsPersistent = persistent;
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Indicates whether the options are persistent or not.
		/// </summary>
		public bool IsPersistent
		{
			get	{return _IsPersistent;}
			set	{_IsPersistent = value;}
		}

		/// <summary>
		/// Indicates whether a proxy is used or not.
		/// </summary>
		public bool ProxyUse
		{
			get
			{
				// In persistent mode every read goes to the workstation property store and
				// overwrites the cached field. Values stored elsewhere are therefore seen on the
				// next read.
				if (_IsPersistent)
				{
                    IPropertyContainer proxyProperties = GetSystemPropertyContainer();
					_ProxyUse = proxyProperties.GetBoolean("Use", false);
				}
				return _ProxyUse;
			}
			set
			{
				// The comparison is against the cached field, not the store. If nothing has been
				// read since the store changed, setting that stored value again can still be
				// skipped.
				if (_ProxyUse != value)
				{
					_ProxyUse = value;
					// A persistent instance saves the container on every single property change. A
					// temporary instance only updates its field, but both raise the change event.
					if (_IsPersistent)
					{
                        IPropertyContainer proxyProperties = GetSystemPropertyContainer();
						proxyProperties.SetBoolean("Use", value);
						AppRuntime.PropertyService.SaveProperties(proxyProperties);
					}
					OnNetworkOptionsChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// The hostname or IP of the proxy server.
		/// </summary>
		public string ProxyHost
		{
			get
			{
				if (_IsPersistent)
				{
                    IPropertyContainer proxyProperties = GetSystemPropertyContainer();
					_ProxyHost = proxyProperties.GetString("Host", string.Empty);
				}
				return _ProxyHost;
			}
			set
			{
				if (_ProxyHost != value)
				{
					_ProxyHost = value;
					if (_IsPersistent)
					{
                        IPropertyContainer proxyProperties = GetSystemPropertyContainer();
						proxyProperties.SetProperty("Host", value);
						AppRuntime.PropertyService.SaveProperties(proxyProperties);
					}
					OnNetworkOptionsChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// The port number used to conenct to the proxy server.
		/// </summary>
		public int ProxyPort
		{
			get
			{
				if (_IsPersistent)
				{
                    IPropertyContainer proxyProperties = GetSystemPropertyContainer();
					// A stored port is absent when it reads 0.
					_ProxyPort = proxyProperties.GetInt32("Port", 0);
				}
				return _ProxyPort;
			}
			set
			{
				if (_ProxyPort != value)
				{
					_ProxyPort = value;
					if (_IsPersistent)
					{
                        IPropertyContainer proxyProperties = GetSystemPropertyContainer();
						proxyProperties.SetInt32("Port", value);
						AppRuntime.PropertyService.SaveProperties(proxyProperties);
					}
					OnNetworkOptionsChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Indicates wether the proxy requested an authentication or not.
		/// </summary>
		public bool ProxyAuthRequired
		{
			get
			{
				if (_IsPersistent)
				{
                    IPropertyContainer proxyProperties = GetSystemPropertyContainer();
					_ProxyAuthRequired = proxyProperties.GetBoolean("AuthRequired", false);
				}
				return _ProxyAuthRequired;
			}
			set
			{
				if (_ProxyAuthRequired != value)
				{
					_ProxyAuthRequired = value;
					if (_IsPersistent)
					{
                        IPropertyContainer proxyProperties = GetSystemPropertyContainer();
						proxyProperties.SetBoolean("AuthRequired", value);
						AppRuntime.PropertyService.SaveProperties(proxyProperties);
					}
					OnNetworkOptionsChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Used to store the username if the proxy requests an authentication.
		/// </summary>
		public string ProxyAuthUser
		{
			get
			{
				if (_IsPersistent)
				{
                    IPropertyContainer proxyProperties = GetSystemPropertyContainer();
					_ProxyAuthUser = proxyProperties.GetString("AuthUser", string.Empty);
				}
				return _ProxyAuthUser;
			}
			set
			{
				if (_ProxyAuthUser != value)
				{
					_ProxyAuthUser = value;
					if (_IsPersistent)
					{
                        IPropertyContainer proxyProperties = GetSystemPropertyContainer();
						proxyProperties.SetProperty("AuthUser", value);
						AppRuntime.PropertyService.SaveProperties(proxyProperties);
					}
					OnNetworkOptionsChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Used to store the password if the proxy requests an authentication.
		/// </summary>
		public string ProxyAuthPassword
		{
			get
			{
				if (_IsPersistent)
				{
                    IPropertyContainer proxyProperties = GetSystemPropertyContainer();
					// The password is read and written as a plain string property like the other
					// settings.
					_ProxyAuthPassword = proxyProperties.GetString("AuthPassword", string.Empty);
				}
				return _ProxyAuthPassword;
			}
			set
			{
				if (_ProxyAuthPassword != value)
				{
					_ProxyAuthPassword = value;
					if (_IsPersistent)
					{
                        IPropertyContainer proxyProperties = GetSystemPropertyContainer();
						proxyProperties.SetProperty("AuthPassword", value);
						AppRuntime.PropertyService.SaveProperties(proxyProperties);
					}
					OnNetworkOptionsChanged(EventArgs.Empty);
				}
			}
		}

		#endregion


		#region Helper methods

		/// <summary>
		/// Returns the property container where the network options are stored.
		/// </summary>
		/// <returns></returns>
		private IPropertyContainer GetSystemPropertyContainer()
		{
			// Each call fetches the container anew from the per-workstation path. No container is
			// cached between property accesses.
			return AppRuntime.PropertyService.GetPropertyContainer(0, UncPathHelper.BuildDbsWorkstationUncPath(@"/System/Communication/Network/Proxy/"), false);
		}

		#endregion


		#region Events

		/// <summary>
		/// Raises the NetworkOptionsChanged event.
		/// </summary>
		/// <param name="e">EventArgs</param>
		private void OnNetworkOptionsChanged(EventArgs e)
		{
			// The event is raised with a null sender, so handlers cannot tell which instance
			// changed. The active and temporary instances keep separate subscriber lists.
			if (this.NetworkOptionsChanged != null)
				this.NetworkOptionsChanged(null, e);
		}

		#endregion
	}
}
