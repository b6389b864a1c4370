using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client;

namespace Dorrezo.Evlerio.Client {
	/// <summary>
	/// Helper class to access the web service application.
	/// </summary>
	public class ServiceAccess<T> : IDisposable where T : WebServiceAccessBase, new() {
		#region Constructor
		public ServiceAccess(IWin32Window owner) {
			if (owner == null) {
				throw new ArgumentNullException("owner");
			}

			_Owner = owner;
		}
		#endregion Constructor

		#region Destructor

		~ServiceAccess() {
			Dispose(false);
		}
		#endregion Destructor

		#region Dispose
		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// The proxy is disposed only when called from Dispose(); after that Service creates a
		/// new proxy, since the getter never checks _Disposed.
		/// </summary>
		protected virtual void Dispose(bool disposing) {
			if (!_Disposed) {
				if(disposing && _Service != null) {
					_Service.Dispose();
					_Service = null;
				}
				_Disposed = true;
			}
		}
		#endregion

		public IWin32Window Owner {
			get {
				return _Owner;
			}
		}
		
		public T Service {
			get {
				// The proxy is created on first access and gets the owner before it is returned.
				if (_Service == null) {
					_Service = new T();
					_Service.Owner = Owner;
				}

				return _Service;
			}
		}
		
		#region Fields
		private bool _Disposed = false;
		private IWin32Window _Owner;
		private T _Service;
		#endregion Fields
	}
}
