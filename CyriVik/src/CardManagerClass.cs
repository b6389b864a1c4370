/*
 * Wraps the COM card manager that the other card types hang off. It checks for, waits for and
 * ejects cards, and it verifies, changes, unblocks and queries PINs. It also reads and writes
 * emergency data sets, lists terminals and cards, and opens and closes card channels. Cards from
 * FindCards are the objects that OpenCardChannel and CloseCardChannel take. A data set from
 * NewEmergencyDataSet or ReadEmergencyDataSet is the type that WriteEmergencyDataSet accepts. Card
 * types, PIN types and HPC modes are dorrezo enums, while PINs, PUKs and terminal ids travel as
 * BSTRs.
 */
using System;
using System.Runtime.InteropServices;

namespace CyriVik
{
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("A98683CA-E5BC-4533-B5FF-AF26BC7FF0BB")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class CardManagerClass : CyriVik.ICardManager, CyriVik.CardManager
	{
		/// <summary>
		/// eCardType is passed by value as the enum, and the Boolean comes straight from the COM
		/// object.
		/// </summary>
		[System.Runtime.InteropServices.DispId(((System.Int32)(1L)))]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern System.Boolean IsCardPresent([System.Runtime.InteropServices.In()] CyriVik.dorrezoCardType eCardType);
		/// <summary>
		/// Uses the same card type selector as IsCardPresent. EjectAnyCard below selects by slot
		/// number instead.
		/// </summary>
		[System.Runtime.InteropServices.DispId(((System.Int32)(2L)))]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern System.Boolean EjectCard([System.Runtime.InteropServices.In()] CyriVik.dorrezoCardType eCardType);
		/// <summary>
		/// Takes an HPC mode rather than a card type, plus the PIN as an in-only BSTR.
		/// </summary>
		[System.Runtime.InteropServices.DispId(((System.Int32)(3L)))]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern System.Boolean VerifyPIN([System.Runtime.InteropServices.In()] CyriVik.dorrezoHPCMode eHPCMode, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String strPIN);
		/// <summary>
		/// Takes a card type and a PIN string and returns the COM object's Boolean.
		/// </summary>
		[System.Runtime.InteropServices.DispId(((System.Int32)(4L)))]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern System.Boolean UpdateCard([System.Runtime.InteropServices.In()] CyriVik.dorrezoCardType eCardType, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String strPIN);
		/// <summary>
		/// Returns a LogEntries interface pointer created on the COM side.
		/// </summary>
		[System.Runtime.InteropServices.DispId(((System.Int32)(5L)))]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern CyriVik.LogEntries GetLogEntries();
		/// <summary>
		/// Unlike the Boolean PIN methods, this method and the next two return an Int32 from the
		/// COM object. strPUK and strNewPIN default to "". The C# compiler inserts these defaults
		/// at the call site when they are omitted, so the COM object always receives both strings.
		/// </summary>
		[System.Runtime.InteropServices.DispId(((System.Int32)(6L)))]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern System.Int32 UnblockPIN([System.Runtime.InteropServices.In()] CyriVik.dorrezoCardType eCardType, [System.Runtime.InteropServices.In()] CyriVik.dorrezoPINType ePINType, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String strPUK = "", [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String strNewPIN = "");
		/// <summary>
		/// strPIN may be omitted in C#, in which case an empty string is passed in its place.
		/// </summary>
		[System.Runtime.InteropServices.DispId(((System.Int32)(7L)))]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern System.Int32 VerifySpecificPIN([System.Runtime.InteropServices.In()] CyriVik.dorrezoCardType eCardType, [System.Runtime.InteropServices.In()] CyriVik.dorrezoPINType ePINType, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String strPIN = "");
		/// <summary>
		/// Both PIN strings are optional in C# and are filled with empty strings at the call site.
		/// The Int32 result comes from the COM object.
		/// </summary>
		[System.Runtime.InteropServices.DispId(((System.Int32)(8L)))]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern System.Int32 ChangePIN([System.Runtime.InteropServices.In()] CyriVik.dorrezoCardType eCardType, [System.Runtime.InteropServices.In()] CyriVik.dorrezoPINType ePINType, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String strOldPIN = "", [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String strNewPIN = "");
		/// <summary>
		/// Returns the CardTerminals collection, which supports Item lookup and foreach
		/// enumeration.
		/// </summary>
		[System.Runtime.InteropServices.DispId(((System.Int32)(9L)))]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern CyriVik.CardTerminals GetCardTerminals();
		/// <summary>
		/// slotID and timeout are passed as plain Int32 values, and the COM object defines their
		/// units and valid ranges.
		/// </summary>
		[System.Runtime.InteropServices.DispId(((System.Int32)(10L)))]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern System.Boolean WaitForCard([System.Runtime.InteropServices.In()] CyriVik.dorrezoCardType eCardType, [System.Runtime.InteropServices.In()] System.Int32 slotID, [System.Runtime.InteropServices.In()] System.Int32 timeout);
		/// <summary>
		/// Returns an EmergencyDataSet interface pointer. The HPC mode argument uses the same enum
		/// as VerifyPIN.
		/// </summary>
		[System.Runtime.InteropServices.DispId(((System.Int32)(11L)))]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern CyriVik.EmergencyDataSet ReadEmergencyDataSet([System.Runtime.InteropServices.In()] CyriVik.dorrezoHPCMode hpcMode);
		/// <summary>
		/// Accepts a data set interface pointer, such as one returned by NewEmergencyDataSet or
		/// ReadEmergencyDataSet. With no return value, a failure can only appear as an exception
		/// from the COM call.
		/// </summary>
		[System.Runtime.InteropServices.DispId(((System.Int32)(12L)))]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void WriteEmergencyDataSet([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] CyriVik.EmergencyDataSet pdispEDS);
		/// <summary>
		/// Selects the card by slot number rather than by card type.
		/// </summary>
		[System.Runtime.InteropServices.DispId(((System.Int32)(13L)))]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern System.Boolean EjectAnyCard([System.Runtime.InteropServices.In()] System.Int32 cardSlot);
		/// <summary>
		/// Creates a data set object on the COM side without any arguments.
		/// </summary>
		[System.Runtime.InteropServices.DispId(((System.Int32)(14L)))]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern CyriVik.EmergencyDataSet NewEmergencyDataSet();
		/// <summary>
		/// TerminalID defaults to an empty string when a C# caller omits it. The result is a Cards
		/// collection that foreach can walk.
		/// </summary>
		[System.Runtime.InteropServices.DispId(((System.Int32)(15L)))]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern CyriVik.Cards FindCards([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String TerminalID = "");
		/// <summary>
		/// Takes a Card interface pointer, such as one from the Cards collection that FindCards
		/// returns.
		/// </summary>
		[System.Runtime.InteropServices.DispId(((System.Int32)(16L)))]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void OpenCardChannel([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] CyriVik.Card Card);
		/// <summary>
		/// Counterpart of OpenCardChannel and takes the same Card object.
		/// </summary>
		[System.Runtime.InteropServices.DispId(((System.Int32)(17L)))]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void CloseCardChannel([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] CyriVik.Card Card);
		/// <summary>
		/// DispIds jump from 17 to 21 here. Each id must keep matching the COM type library, so the
		/// ids should not be renumbered to close the gap.
		/// </summary>
		[System.Runtime.InteropServices.DispId(((System.Int32)(21L)))]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void ApplyConsentNFD([System.Runtime.InteropServices.In()] System.Boolean consentFlag);
		/// <summary>
		/// Takes no arguments and returns a Boolean, while ApplyConsentNFD takes a Boolean
		/// consentFlag and returns nothing.
		/// </summary>
		[System.Runtime.InteropServices.DispId(((System.Int32)(22L)))]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern System.Boolean ReadConsentNFD();
		/// <summary>
		/// Takes no arguments and returns nothing, so any failure can only surface as an exception
		/// from the COM call.
		/// </summary>
		[System.Runtime.InteropServices.DispId(((System.Int32)(23L)))]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void AuthorizeSMC();
		/// <summary>
		/// Returns a dorrezoPINStatus value for the given card and PIN type, unlike the Int32
		/// results of the other per-type PIN calls.
		/// </summary>
		[System.Runtime.InteropServices.DispId(((System.Int32)(24L)))]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern CyriVik.dorrezoPINStatus GetPINStatus([System.Runtime.InteropServices.In()] CyriVik.dorrezoCardType eCardType, [System.Runtime.InteropServices.In()] CyriVik.dorrezoPINType ePINType);
	}
}
