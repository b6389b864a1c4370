/*
 * Turns unhandled exceptions from Windows Forms threads and the app domain into a logged error and
 * a modal dialog, and decides whether the application keeps running. Both internal handlers return
 * early when the static IgnoreException flag is set or a known socket-callback
 * NullReferenceException arrives. Otherwise they log the exception and call
 * ShowThreadExceptionDialog, whose Ignore or Abort result decides whether Application.Exit runs.
 * If the dialog itself fails, a plain fatal message is shown and the application exits.
 * GetUnhandledExceptionType separately sorts an exception chain into error categories, and the
 * public Show overloads open dialogs without letting failures reach the caller.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;

using Dorrezo.Common.Diagnostics;
using Dorrezo.Evlerio.Client.UI;
using System.Text;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Client;
using Microsoft.Web.Services3.Security.Utility;
using System.Web.Services.Protocols;

namespace Dorrezo.Evlerio.Client {
	public class UnhandledExceptionHandler {

		#region IgnoreException property...
		/// <summary>
		/// Process-wide; while it is true, both handlers return at once without logging or showing
		/// anything.
		/// </summary>
		private static bool _IgnoreException;
		public static bool IgnoreException {
			get {
				return UnhandledExceptionHandler._IgnoreException;
			}
			set {
				UnhandledExceptionHandler._IgnoreException = value;
			}
		}

		/// <summary>
		/// Matches only a NullReferenceException whose full text, stack trace included, names both
		/// WSAGetOverlappedResult and CompletionPortCallback; that exception is logged and reported
		/// as ignorable, and any other exception returns false.
		/// </summary>
		private static bool IsExceptionToIgnore(Exception e) {
			// See FB Case 30324 for more details
			if (e is System.NullReferenceException) {
				string exceptionToString = e.ToString();
				if (exceptionToString.IndexOf("WSAGetOverlappedResult") >= 0 && exceptionToString.IndexOf("CompletionPortCallback") >= 0) {
					Log.Error("UnhandledExceptionHandler: Unhandled exception ignored.", e);
					return true;
				}
			}
			return false;
		}
		#endregion IgnoreException property...

		#region Unhandled Exception...

		internal UnhandledExceptionHandler() {
		}

		#region static GetUnhandledExceptionType
		/// <summary>
		/// Walks the InnerException chain in up to three passes, each run only while the result is
		/// still Other. For example, a SoapHeaderException with code name "failedauthentication"
		/// wrapped in another exception yields InvalidCredentials, because the name compare ignores
		/// case.
		/// </summary>
		public static UnhandledExceptionType GetUnhandledExceptionType(Exception e) {
			UnhandledExceptionType unhandledExceptionType = UnhandledExceptionType.Other;

			for (Exception e1 = e; e1 != null; e1 = e1.InnerException) {
				if (e1 is WebException) {
					WebException webException = (WebException)e1;
					switch (webException.Status) {
						case WebExceptionStatus.Timeout:
							unhandledExceptionType = UnhandledExceptionType.Timeout;
							break;
						case WebExceptionStatus.NameResolutionFailure:
						case WebExceptionStatus.ConnectFailure:
						case WebExceptionStatus.RequestCanceled:
						case WebExceptionStatus.ConnectionClosed:
						case WebExceptionStatus.KeepAliveFailure:
						case WebExceptionStatus.ProxyNameResolutionFailure:
							unhandledExceptionType = UnhandledExceptionType.NetworkError;
							break;
						case WebExceptionStatus.ProtocolError:
						case WebExceptionStatus.ServerProtocolViolation:
						case WebExceptionStatus.MessageLengthLimitExceeded:
							unhandledExceptionType = UnhandledExceptionType.ServerError;
							break;
						default:
							unhandledExceptionType = UnhandledExceptionType.Other;
							break;
					}
					// Only the outermost WebException counts; its status settles this pass even
					// when it maps to Other.
					break;
				}
			}

			if (unhandledExceptionType == UnhandledExceptionType.Other) {
				for (Exception e1 = e; e1 != null; e1 = e1.InnerException) {
					// The first SoapException found ends this pass as ServerError unless its
					// header code narrows it, even when more inner exceptions follow.
					if(e1 is System.Web.Services.Protocols.SoapException) {
						unhandledExceptionType = UnhandledExceptionType.ServerError;
						
						System.Web.Services.Protocols.SoapHeaderException soapHeaderException = e1 as System.Web.Services.Protocols.SoapHeaderException;

						if(soapHeaderException != null) {
							// We are doing a 'FailedAuthentication' check here since it is the desired check and we cannot directly reference the 'common - framework'
							// project (where FailedAuthenticationException is defined) from 'Framework'.
							if(0 == string.Compare(soapHeaderException.Code.Name, "FailedAuthentication", true)) {
								unhandledExceptionType = UnhandledExceptionType.InvalidCredentials;
								break;
							} else if(0 == string.Compare(soapHeaderException.Code.Name, "VersionMismatch", true)) {
								unhandledExceptionType = UnhandledExceptionType.VersionMismatch;
								break;
							} else if(0 == string.Compare(soapHeaderException.Code.Name, "MessageExpired", true)) {
								unhandledExceptionType = UnhandledExceptionType.TimestampError;
								break;
							} else if(0 ==string.Compare(soapHeaderException.Code.Name, "InvalidSecurity", true)) {
								unhandledExceptionType = UnhandledExceptionType.TimestampError;
								break;
							} else if(e1.ToString().IndexOf("Microsoft.Web.Services3.Security.Utility.Timestamp.CheckValid") > 0) {
								unhandledExceptionType = UnhandledExceptionType.TimestampError;
								break;
							}
						}
						break;
					}

					else if(e1 is SocketException) {
						// A socket error does not stop the loop, so a SoapException deeper in the
						// chain still overrides the NetworkError set here; other codes leave the
						// result unchanged.
						int errorCode = ((SocketException) e1).ErrorCode;
						if(errorCode == 10060 || errorCode == 10061 || errorCode == 11001) {
							unhandledExceptionType = UnhandledExceptionType.NetworkError;
						}
					}
				}
			}

			if (unhandledExceptionType == UnhandledExceptionType.Other) {
				for (Exception e1 = e; e1 != null; e1 = e1.InnerException) {
					if (e1 is InvalidOperationException && e1.Message.IndexOf("text/xml") > 0) {
						unhandledExceptionType = UnhandledExceptionType.ServerError;
					}
				}
			}

			return unhandledExceptionType;
		}
		#endregion static GetUnhandledExceptionType

		// Handle the ThreadException event.
		internal void OnThreadException(object sender, ThreadExceptionEventArgs t) {
			// IgnoreException is tested first, so when it is set the known-exception check and its
			// logging are skipped.
			if (IgnoreException || IsExceptionToIgnore(t.Exception)) return;
			if(t.Exception is ThreadAbortException) return;	// Ignore thread aborts
			// Only the top-level exception is checked here, with an exact-case match on the code
			// name; a version mismatch starts the client update instead of showing a dialog.
			if(t.Exception is System.Web.Services.Protocols.SoapHeaderException 
				&& ((System.Web.Services.Protocols.SoapHeaderException)t.Exception).Code.Name.Equals("VersionMismatch")){
				ClientUpdateHandler.UpdateClient();
				return;
			}

			// Cancel survives only when the try block throws; that path already exits in its
			// finally block, so the Abort check below does not exit a second time.
			DialogResult result = DialogResult.Cancel;
			try {
				Log.Error("Unhandled Thread-Exception.", t.Exception);
				// With true, the helper returns Ignore after the dialog closes, keeping the
				// application running, and returns Abort only if the dialog could not be shown.
				result = ShowThreadExceptionDialog("", t.Exception, true);
			} catch(Exception exc) {
				try {
					Log.Error("Error showing unhandled Thread-Exception", exc);
					MessageDialog.ShowError(string.Format(CultureInfo.InvariantCulture, SR.FatalErrorMsgFmt, ExceptionToString(exc)));
				} finally {
					Application.Exit();
				}
			}

			if(result == DialogResult.Abort) {
				Application.Exit();
			}
		}

		// Handler for unhandled exceptions
		internal void OnUnhandledException(object sender, UnhandledExceptionEventArgs e) {
			if (IgnoreException || IsExceptionToIgnore((Exception)e.ExceptionObject)) return;
			if(e.ExceptionObject is ThreadAbortException) return;	// Ignore thread aborts

			// The helper is called with false and returns Abort on both of its paths, so every
			// exception reaching this point ends in Application.Exit.
			DialogResult result = DialogResult.Abort;
			try {
				// A null ExceptionObject becomes a new ClientException so logging and the dialog
				// still get an exception to show.
				Exception exception = e.ExceptionObject != null ? (Exception)e.ExceptionObject : new ClientException();
				Log.Error("Error showing unhandled Exception", exception);
				result=ShowThreadExceptionDialog("", exception, false);
			} catch(Exception exc) {
				try {
					Log.Error("Error during showing of unhandled Exception",exc);
					MessageDialog.ShowError(string.Format(CultureInfo.InvariantCulture, SR.FatalErrorMsgFmt, ExceptionToString(exc)));
				} finally {
					Application.Exit();
				}
			}
			if (result == DialogResult.Abort) {
				Application.Exit();
			}
		}

		/// <summary>
		/// Joins the outer message and each inner message, then appends the outer exception's full
		/// ToString. For example, outer "A" wrapping inner "B" gives "A", a blank line, "-&gt; B",
		/// a separator, then the ToString text. Null gives an empty string, and a failure while
		/// building gives that failure's message.
		/// </summary>
		internal static string ExceptionToString(Exception theException) {
			if(theException == null) { return string.Empty; }

			string errorMessage = string.Empty;
			try {
				StringBuilder userErrorMessage = new StringBuilder();
				StringBuilder techErrorMessage = new StringBuilder();
				
				userErrorMessage.Append(theException.Message);
				techErrorMessage.Append(theException.ToString());
				
				Exception innerException = theException;
				while(innerException.InnerException != null) {
					userErrorMessage.Append("\r\n\r\n-> ");
					
					userErrorMessage.Append(innerException.InnerException.Message);
					
					innerException = innerException.InnerException;
				}
				
				userErrorMessage.Append("\n\r\n\r");
				userErrorMessage.Append(techErrorMessage.ToString());
				
				errorMessage = userErrorMessage.ToString();
			} catch(Exception e) {
				if(e==null) { throw; }
				errorMessage = e.Message;
			}

			return errorMessage;
		}

		/// <summary>
		/// Shows thread exception dialog
		/// </summary>
		private static DialogResult ShowThreadExceptionDialog(string message, Exception e, bool mightRecoverFromError) {
			// The result depends only on mightRecoverFromError, not on how the user closed the
			// dialog: Ignore when recovery is allowed, otherwise Abort.
			try {
				// Create the dialog and show it
				using (UnhandledExceptionDialog td = new UnhandledExceptionDialog(mightRecoverFromError)) {
					td.Message = message;
					td.DisplayedException = e;
					td.ShowDialog(AppRuntime.CurrentTopLevelForm);
					return mightRecoverFromError ? DialogResult.Ignore : DialogResult.Abort;
				}
			} catch {
				// Any failure building or showing the dialog falls back to a stop message and
				// returns Abort, which makes the event handlers exit.
				Log.Error("Error during showing of ThreadExceptionDialog", e);
				MessageDialog.ShowStop(string.Format(CultureInfo.InvariantCulture, SR.StopErrorMsgFmt, ExceptionToString(e)));
				// Having fatal problems showing the threadexception dialog
				return DialogResult.Abort;
			}
		}	// End ShowThreadExceptionDialog method

		/// <summary>
		/// Shows the exception dialog for an exception type
		/// </summary>
		private static DialogResult ShowExceptionDialog(bool mightRecoverFromError, UnhandledExceptionType unhandledExceptionType, string message) {
			try {
				// Create the dialog and show it
				using (UnhandledExceptionDialog td = new UnhandledExceptionDialog(true, unhandledExceptionType)) {
					td.Message = message;
					td.DisplayedException = null;
					td.ShowDialog(AppRuntime.CurrentTopLevelForm);
					return mightRecoverFromError ? DialogResult.Ignore : DialogResult.Abort;
				}
			} catch(Exception e) {
				Log.Error("Error during showing of ThreadExceptionDialog", e);
				MessageDialog.ShowStop(string.Format(CultureInfo.InvariantCulture, SR.StopErrorMsgFmt, ExceptionToString(null)));
				
				return DialogResult.Abort;
			}
		}	// End ShowExceptionDialog method
		#endregion Unhandled Exception...

		#region static Show methods
		public static void Show(IWin32Window owner, bool canRecoverFromError, UnhandledExceptionType unhandledExceptionType, string message)	{
			try {
				ShowExceptionDialog(true, unhandledExceptionType, message);
			} catch(Exception e) {
				if(e==null) { throw; }
			}
		}

		/// <summary>
		/// Shows the exception as non-recoverable; the Abort the helper returns is discarded, so
		/// nothing here exits the application.
		/// </summary>
		public static void Show(Exception e) {
			try {
				ShowThreadExceptionDialog(string.Empty, e, false);
			} catch(Exception exc) {
				if(exc==null) { throw; }
			}
		}

		public static void Show(Exception e, bool canRecoverFromError) {
			try {
				ShowThreadExceptionDialog(string.Empty, e, canRecoverFromError);
			} catch {
			}
		}

		public static void Show(string message, Exception e, bool canRecoverFromError) {
			try {
				ShowThreadExceptionDialog(message, e, canRecoverFromError);
			} catch {
			}
		}
		#endregion
	}
}
