using System;
using System.Globalization;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Lifetime;
using System.Security.Permissions;
using Dorrezo.Fxr.Common;
using Dorrezo.Fxr.Common.Extensions;
using System.CodeDom.Compiler;

namespace Dorrezo.Fxr.Extensibility.Scripting
{
	/// <summary>
	/// A proxy to the script
	/// will execute the methods in the script assembly found in a separete domain
	/// </summary>
	public class ScriptProxy : MarshalByRefObject, IScript, IDisposable
	{
		object _Instance;

		public ScriptProxy(object instance)
		{
			_Instance = instance;
		}

		public void Execute(ICallContext callContext)
		{
			try
			{
				// First attempt passes the full argument array to the script method.
				_Instance.GetMethod(callContext.ScriptName).Invoke(_Instance, callContext.Arguments);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw new ScriptInvocationException(string.Format(CultureInfo.InvariantCulture, SR.IvalidScriptMethodError, callContext.ScriptName), ex.InnerException);
			}
			catch (Exception)
			{
				// On any failure, retry with only the first argument, so script methods declared
				// with a single parameter still run.
				try
				{
					_Instance.GetMethod(callContext.ScriptName).Invoke(_Instance, new[] { callContext.Arguments[0] });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					// code was probably invalid and compiled dynamically
					throw new ScriptInvocationException(string.Format(CultureInfo.InvariantCulture, SR.IvalidScriptMethodError, callContext.ScriptName), ex.InnerException);
				}
			}
		}

		#region Lease management
		/// <summary>Retrieves the current lifetime service object that controls the lifetime policy for this instance.</summary>
		[SecurityPermission(SecurityAction.LinkDemand, Flags=SecurityPermissionFlag.Infrastructure)]
		public override object InitializeLifetimeService()
		{
			// Lease settings can only be changed while the lease is still in its Initial state.
			var lease = (ILease)base.InitializeLifetimeService();
			if (lease.CurrentState == LeaseState.Initial)
			{
				// TimeSpan.FromSeconds(int.MaxValue) is roughly 68 years, so the proxy effectively
				// stays alive until Dispose shortens the lease.
				lease.InitialLeaseTime = TimeSpan.FromSeconds(int.MaxValue); // Set the initial lease time to the max, then close it with disconnect below.
				lease.RenewOnCallTime = TimeSpan.FromSeconds(int.MaxValue); // Set the renew on call time to the max, so we don't accumalate future lease time
				lease.SponsorshipTimeout = TimeSpan.FromMinutes(2d);	// Set the sponsor ship time to one 2 minutes.
			}

			return lease;
		}

		public void Dispose()
		{
			// Dropping the lease times to zero, or disconnecting an active lease, lets remoting
			// release the proxy.
			var lease = (ILease)base.InitializeLifetimeService();
			if (lease.CurrentState == LeaseState.Initial)
			{
				lease.InitialLeaseTime = TimeSpan.FromSeconds(0d); 
				lease.RenewOnCallTime = TimeSpan.FromSeconds(0d); 
				lease.SponsorshipTimeout = TimeSpan.FromMinutes(0d);	
			}
			else if (lease.CurrentState == LeaseState.Active)
			{
				RemotingServices.Disconnect(this);
			}

			// Clearing the instance makes any later Execute fail with a NullReferenceException
			// caught by the retry path.
			_Instance = null;
		}
		#endregion
	}
}
