/*
 * Wraps the COM manager for connector event subscriptions. A caller builds an EventSubscription
 * with NewSubscription for one event type, or an EventSubscriptions set with NewSubscriptions. The
 * caller then passes it to SubscribeOne or Subscribe and gets back a subscription id string. That
 * id is what Unsubscribe and RetriveSubscriptionInfos take, so callers must keep it while the
 * subscription is needed.
 */
using System;
using System.Runtime.InteropServices;

namespace CyriVik
{
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("CA9FAADE-C7C8-4841-8A23-617E39F6CA20")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class ConnectorEventManagerClass : CyriVik.IConnectorEventManager, CyriVik.ConnectorEventManager
	{
		/// <summary>
		/// Takes a whole EventSubscriptions set and returns a single id string from the COM object.
		/// </summary>
		[System.Runtime.InteropServices.DispId(((System.Int32)(1L)))]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern System.String Subscribe([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] CyriVik.EventSubscriptions Subscriptions);
		/// <summary>
		/// The single-subscription form, which also returns an id string.
		/// </summary>
		[System.Runtime.InteropServices.DispId(((System.Int32)(2L)))]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern System.String SubscribeOne([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] CyriVik.EventSubscription Subscription);
		/// <summary>
		/// Takes an id returned by Subscribe or SubscribeOne. There is no return value, so a
		/// failure can only appear as an exception.
		/// </summary>
		[System.Runtime.InteropServices.DispId(((System.Int32)(3L)))]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Unsubscribe([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String SubscriptionID);
		/// <summary>
		/// Looks up by subscription id and returns an EventSubscriptions interface pointer from the
		/// COM object.
		/// </summary>
		[System.Runtime.InteropServices.DispId(((System.Int32)(4L)))]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern CyriVik.EventSubscriptions RetriveSubscriptionInfos([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String SubscriptionID);
		/// <summary>
		/// EventType picks the kind of event from the dorrezoConnectorEventType enum. The returned
		/// subscription is the type that SubscribeOne accepts.
		/// </summary>
		[System.Runtime.InteropServices.DispId(((System.Int32)(5L)))]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern CyriVik.EventSubscription NewSubscription([System.Runtime.InteropServices.In()] CyriVik.dorrezoConnectorEventType EventType);
		/// <summary>
		/// Returns an EventSubscriptions object created on the COM side, which is the type that
		/// Subscribe accepts.
		/// </summary>
		[System.Runtime.InteropServices.DispId(((System.Int32)(6L)))]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern CyriVik.EventSubscriptions NewSubscriptions();
	}
}
