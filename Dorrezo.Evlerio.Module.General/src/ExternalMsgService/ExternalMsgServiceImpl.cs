/*
 * Receives command lines through CmdLineReceiver, parses them and dispatches each one to the
 * subscribers registered for a message key. Subscribers are stored in _EventHandler under
 * generated keys, and OnMessage calls every subscriber whose key appears as a parameter of the
 * line. Calling StartBuffering and then Start keeps the most recent line that arrives before
 * subscribers exist and replays it once. Admin users get an error dialog instead of dispatch.
 * After handling, OnExternalMsgProcessed signals a named system event so anything waiting on it is
 * released.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Dorrezo.Common;

using Dorrezo.Common.Services;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Client.Services.ExternalMsgService;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.Module.General.ExternalMsgService
{
	internal class ExternalMsgServiceImpl : IExternalMsgService
	{
		/// <summary>
		/// Name of the EventWaitHandle that OnExternalMsgProcessed opens and sets.
		/// </summary>
		private static readonly string _GdtEventName = "DORREZO_GDT_EVENT_NAME";
		private static readonly string _KeyPrefix = "EvtHdl_";
		/// <summary>
		/// Static, so keys stay unique across all instances in the process; for example, the third
		/// registration gets "EvtHdl_3".
		/// </summary>
		private static int _KeyCounter = 0;

		private bool _BufferingMode = false;
		private CmdLineEventArgs _LastMsgBuffer = null;
		/// <summary>
		/// When true, a command line that matches no subscriber key raises ExtMsgServiceException.
		/// </summary>
		private bool _ThrowExceptionIfUnhandledMsg = true;
		
		private Dictionary<string, ExternalMsgSubscriber> _EventHandler = new Dictionary<string, ExternalMsgSubscriber>();


		#region Constructors

		public ExternalMsgServiceImpl()
		{
			// Subscribing in the constructor means an instance sees lines as soon as the receiver
			// is started, including lines that are only buffered.
			CmdLineReceiver.CmdLineReceived += new EventHandler<CmdLineEventArgs> (this.OnMessage);
		}

		public ExternalMsgServiceImpl(bool throwExceptionIfUnhandledException) : this()
		{
			_ThrowExceptionIfUnhandledMsg = throwExceptionIfUnhandledException;
		}

		#endregion

		#region IExternalMsgService Members

		public void StartBuffering()
		{
			// Until Start is called, each incoming line replaces the previous one in
			// _LastMsgBuffer; the flag is set before the receiver starts, so even its first line
			// is buffered.
			_BufferingMode = true;
			CmdLineReceiver.Start();
		}

		/// <summary>
		/// Parses and dispatches one received line. For example, if an admin sends a line with a
		/// document parameter, an error is shown, the event is signalled and no subscriber runs.
		/// </summary>
		protected void OnMessage(object sender, CmdLineEventArgs e)
		{
			try
			{
				// Handle startup message if buffering is enabled
				if (_BufferingMode)
				{
					_LastMsgBuffer = e;
					return;
				}
				
				string GDT_cmdLine = e.CmdLine;
				CommandlineArguments cmdLineResolver = new CommandlineArguments(GDT_cmdLine);
				// A line with no parameters cannot match any subscriber key, so it is rejected
				// before dispatch.
				if (cmdLineResolver.ParamCount == 0)
				{
					throw new ExtMsgServiceException(SR.ExtMsgEmptyCommandLineEx);
				}

				IExternalMessage externalMsg = new ExternalMessage(GDT_cmdLine);

				// restrict usage for administrators
				if (World.Instance.CurrentUser.Type == UserTypes.DORREZOAdmin)
				{
					// allow only opening of an application document without using GDT (vfaPDF or vfaXML)
					if (cmdLineResolver["document"] != null)
					{
						MessageDialog.ShowError(SR.ExternalMsgService_NoVfaPdfForAdmins);
						// The named event is still signalled after the rejection, so anything
						// waiting on it is released.
						this.OnExternalMsgProcessed(externalMsg.Id);
						return;
					}
					else
					{
						MessageDialog.ShowError(SR.ExternalMsgService_NoGdtForAdmins);
						this.OnExternalMsgProcessed(externalMsg.Id);
						return;
					}
				}

				// Every matching subscriber gets the same args object, which carries the callback
				// to OnExternalMsgProcessed for reporting completion.
				ExternalMsgEventArgs args = new ExternalMsgEventArgs(externalMsg, new ExternalMsgCallbackDelegate(this.OnExternalMsgProcessed));
				
				
				bool hasEventHandled = false;
				// One message can reach several subscribers; each subscriber whose key is present
				// as a parameter is called, in dictionary enumeration order.
				foreach (KeyValuePair<string, ExternalMsgSubscriber> subscriber in _EventHandler)
				{
					if (cmdLineResolver[subscriber.Value.MsgKey] != null)
					{
						hasEventHandled = true;
						subscriber.Value.MsgHandler(this, args);
					}
				}
				if (!hasEventHandled)
				{
					if (_ThrowExceptionIfUnhandledMsg)
					{
						throw new ExtMsgServiceException(SR.ExtMsgNoMessageHandlerEx);
					}
				}	
			}
			catch(ExtMsgServiceException)
			{
				// Service errors are rethrown unchanged so they are not wrapped twice. Any other
				// exception, including one thrown by a subscriber, is wrapped with the original as
				// the inner exception.
				throw;
			}
			catch(Exception ex)
			{
				string msg = SR.ExtMsgUnknownErrorEx;
				throw new ExtMsgServiceException(msg, ex);
			}
		}

		public void OnExternalMsgProcessed(Guid messageId)
		{
			try
			{
				// OpenExisting throws WaitHandleCannotBeOpenedException when no event of that name
				// exists; that exception is swallowed, so signalling does nothing if no event
				// exists.
				using (EventWaitHandle m = EventWaitHandle.OpenExisting(_GdtEventName))
				{
					m.Set();
				}
			}
			catch (WaitHandleCannotBeOpenedException)
			{
				// nothing to do
			}
		}


		private string GetNextKey()
		{
			_KeyCounter++;
			return _KeyPrefix + _KeyCounter.ToString();
		}


		#endregion

		#region IExternalMsgService Members


		/// <summary>
		/// Leaves buffering mode. If the receiver is not running it is started; otherwise
		/// StartBuffering already started it, and the single buffered line, if any, is replayed
		/// through OnMessage.
		/// </summary>
		public void Start()
		{
			_BufferingMode = false;
			if (!CmdLineReceiver.IsRunning())
			{
				CmdLineReceiver.Start();
			}
			else
			{
				// Process last buffered msg if available
				CmdLineEventArgs lastMsg = _LastMsgBuffer;
				if (lastMsg != null)
				{
					// Cleared before the replay, so the line is processed at most once even if
					// OnMessage throws.
					_LastMsgBuffer = null;
					this.OnMessage(null, lastMsg);
				}
			}
		}

		public void Stop()
		{
			_BufferingMode = false;
			CmdLineReceiver.Stop();
		}

		public bool IsRunning()
		{
			return CmdLineReceiver.IsRunning();
		}

		public string RegisterMsgSubscriber(string msgKey, EventHandler<ExternalMsgEventArgs> msgHandler)
		{
			string identifier = this.GetNextKey();
			
			ExternalMsgSubscriber subscriber = new ExternalMsgSubscriber(msgKey, msgHandler);
			// GetNextKey produces a new key on every call, so the same msgKey can be registered
			// several times without Add hitting a duplicate key.
			_EventHandler.Add(identifier, subscriber);

			return identifier;
		}

		public void UnregisterMsgSubscriber(string identifier)
		{
			// An unknown or already removed identifier throws instead of being ignored.
			if (_EventHandler.ContainsKey(identifier))
			{
				_EventHandler.Remove(identifier);
			}
			else
			{
				throw new ExtMsgServiceException(String.Format(SR.ExtMsgNoSubscriberWithKeyEx, identifier));
			}
		}

		#endregion

		#region IService Members

		public string Description
		{
			get
			{
				return SR.ExternalMsgServiceDesription;
			}
		}

		public void Initialize()
		{
			
		}

		public string Name
		{
			get
			{
				return this.ToString();
			}
		}

		public Guid ServiceID
		{
			get
			{
				return new Guid("{A362D14D-021F-40da-808E-E2D924B85B20}");
			}
		}

		public void Shutdown()
		{
			
		}

		#endregion
	}


	#region ExternalMsgSubscriber class

	/// <summary>
	/// Pairs the command-line parameter name a subscriber listens for with the handler that
	/// OnMessage calls.
	/// </summary>
	class ExternalMsgSubscriber
	{
		string _MsgKey;
		EventHandler<ExternalMsgEventArgs> _MsgHandler;

		public ExternalMsgSubscriber(string msgKey, EventHandler<ExternalMsgEventArgs> msgHandler)
		{
			_MsgKey = msgKey;
			_MsgHandler = msgHandler;
		}

		public string MsgKey
		{
			get
			{
				return _MsgKey;
			}
		}

		public EventHandler<ExternalMsgEventArgs> MsgHandler
		{
			get
			{
				return _MsgHandler;
			}
		}
	}

	#endregion
}
