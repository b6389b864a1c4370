/*
 * Lists the steps of a connection, from name resolution through sending, receiving and closing, as
 * passed to the OnConnectionProgress callback.
 */
namespace CyriVik;

public enum dorrezoConnectionStatus
{
	dorrezoConnectionStatus_Initialize = 0,
	/// <summary>
	/// A step that starts an action takes a multiple of ten, and its completion takes the next
	/// number; for example, 10 is resolving and 11 is resolved.
	/// </summary>
	dorrezoConnectionStatus_ResolvingName = 10,
	dorrezoConnectionStatus_NameResolved = 11,
	dorrezoConnectionStatus_ConnectingToServer = 20,
	dorrezoConnectionStatus_ConnectedToServer = 21,
	dorrezoConnectionStatus_SendingRequest = 30,
	dorrezoConnectionStatus_RequestSent = 31,
	dorrezoConnectionStatus_ReceivingResponse = 40,
	dorrezoConnectionStatus_ResponseReceived = 41,
	dorrezoConnectionStatus_ClosingConnection = 50,
	dorrezoConnectionStatus_ConnectionClosed = 51,
	dorrezoConnectionStatus_HandleCreated = 60,
	dorrezoConnectionStatus_HandleClosing = 70,
	dorrezoConnectionStatus_RequestComplete = 100,
	dorrezoConnectionStatus_Redirect = 110,
	dorrezoConnectionStatus_IntermediateResponse = 120,
	dorrezoConnectionStatus_StateChange = 200,
	/// <summary>
	/// Declared out of numeric order: 80 falls between 70 and 100, so listing by declaration
	/// differs from sorting by value.
	/// </summary>
	dorrezoConnectionStatus_DetectingProxy = 80,
	dorrezoConnectionStatus_CookieSent = 320,
	dorrezoConnectionStatus_CookieRecieved = 321,
	dorrezoConnectionStatus_P3pHeader = 325,
	dorrezoConnectionStatus_CookieHistory = 327,
	/// <summary>
	/// Named as the callers in 047/085 name them; none of the values above means the same.
	/// Numbered on from 328.
	/// </summary>
	dorrezoConnectionStarted = 328,
	dorrezoHTTPHandshakeOK = 329
}
