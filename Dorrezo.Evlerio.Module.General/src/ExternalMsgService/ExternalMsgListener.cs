/*
 * Base class for objects that receive external messages. A derived class calls
 * ConnectToExtMsgService to fetch the service, then RegisterThisAsSubscriber to attach
 * OnNewMessage to a message key, and keeps the returned subscription key. Dispose uses that key to
 * unregister. The finalizer passes false, so it never calls the service, and _Disposed makes
 * repeated Dispose calls harmless.
 */
using System;

using Dorrezo.Evlerio;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Services.ExternalMsgService;

namespace Dorrezo.Evlerio.Module.General.ExternalMsgService
{
	internal class ExternalMsgListener : IDisposable
	{
		protected bool _Disposed;
		private string _ServiceKey;
		protected IExternalMsgService _MsgService;

		protected ExternalMsgListener()
		{
		}

		~ExternalMsgListener()
		{
			this.Dispose(false);
		}

		protected virtual void ConnectToExtMsgService()
		{
			_MsgService = ServiceManager.GetService<IExternalMsgService>();
		}

		protected virtual void RegisterThisAsSubscriber(string msgKey)
		{
			// The service returns a key that identifies this subscription; keeping it is the only
			// way UnregisterThisAsSubscriber can remove it later.
			_ServiceKey = _MsgService.RegisterMsgSubscriber(msgKey, new EventHandler<ExternalMsgEventArgs> (this.OnNewMessage));
		}

		protected virtual void UnregisterThisAsSubscriber()
		{
			if (!String.IsNullOrEmpty(_ServiceKey))
			{
				_MsgService.UnregisterMsgSubscriber(_ServiceKey);
				// Clearing the key makes a second call a no-op, because ExternalMsgServiceImpl
				// throws when asked to remove an identifier it no longer holds.
				_ServiceKey = null;
			}
			
		}
		protected virtual void OnNewMessage(object src, ExternalMsgEventArgs arg)
		{
		}

		protected virtual void Dispose(bool disposing)
		{
			if (!_Disposed)
			{
				// Only the explicit Dispose path touches the service; the finalizer path skips
				// unregistering.
				if (disposing)
				{
					if (_MsgService != null)
					{
						this.UnregisterThisAsSubscriber();
					}
				}
			}
			_Disposed = true;
		}

		public void Dispose()
		{
			// Dispose of resources held by this instance.
			this.Dispose(true);

			// Suppress finalization of this disposed instance.
			GC.SuppressFinalize(this);
		}

	}
}
