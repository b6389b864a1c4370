/*
 * Shows application-wide error dialogs for unhandled exceptions and classifies exceptions for
 * callers. OnThreadException treats WinForms thread exceptions as recoverable, while
 * OnUnhandledException treats AppDomain exceptions as fatal. Both pass through the same filters
 * and then ShowThreadExceptionDialog, whose return value decides whether the application exits.
 * The static IgnoreException flag is shared by all instances and silences both handlers while set.
 * The public Show overloads open the same dialogs but swallow any exception and discard the
 * result, and GetUnhandledExceptionType maps an exception chain to a network, timeout, server or
 * other category.
 */
using System;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Dorrezo.Fxr.Common.Dialogs;
using Dorrezo.Fxr.Common.Resources;
using Dorrezo.Common;

namespace Dorrezo.Fxr.Common.Util
{
    public class UnhandledExceptionHandler
    {
        /// <summary>
        /// Process-wide switch read by both event handlers; while it is true, they return at once
        /// without showing any dialog.
        /// </summary>
        static bool _IgnoreException;

        internal UnhandledExceptionHandler() { }

        public static bool IgnoreException
        {
            get { return _IgnoreException; }
            set { _IgnoreException = value; }
        }

        static bool IsExceptionToIgnore(Exception e)
        {
            // Only a NullReferenceException whose full text names both WSAGetOverlappedResult and
            // CompletionPortCallback is ignored. The second test is a double negation meaning
            // "contains".
            if (e is NullReferenceException)
            {
                string stackTrace = e.ToString();
                if (stackTrace.IndexOf("WSAGetOverlappedResult") >= 0
                    && !(stackTrace.IndexOf("CompletionPortCallback") < 0))
                {
                    return true;
                }
            }
            return false;
        }

        public static UnhandledExceptionType GetUnhandledExceptionType(Exception e)
        {
            UnhandledExceptionType unhandledExceptionType = UnhandledExceptionType.Other;
            Exception innerException = e;

            // First pass: walks the InnerException chain and stops at the first WebException,
            // mapping its status. Any status not listed leaves the result at Other.
            while (innerException != null)
            {
                WebException webException = innerException as WebException;
                if (webException != null)
                {
                    switch (webException.Status)
                    {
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

                    break;
                }

                innerException = innerException.InnerException;
            }

            // get specific insight if not found above
            if (unhandledExceptionType == UnhandledExceptionType.Other)
            {
                // Second pass, which runs only if the first gave Other, either because no
                // WebException was found or because its status was unmapped. Any SocketException
                // in the chain with one of the listed error codes makes the result NetworkError,
                // and the walk continues to the end of the chain.
                innerException = e;
                while (innerException != null)
                {
                    if (innerException is SocketException)
                    {
                        SocketException socketException = innerException as SocketException;
                        switch (socketException.ErrorCode)
                        {
                            case 10060:
                            case 10061:
                            case 11001:
                                unhandledExceptionType = UnhandledExceptionType.NetworkError;
                                break;
                        }
                    }
                    innerException = innerException.InnerException;
                }
            }

            if (unhandledExceptionType == UnhandledExceptionType.Other)
            {
                // Third pass: an InvalidOperationException whose message contains text/xml marks a
                // server error. IndexOf must be greater than zero, so a message that starts with
                // text/xml does not match.
                innerException = e;
                while (innerException != null)
                {
                    if (innerException is InvalidOperationException)
                    {
                        if (innerException.Message.IndexOf("text/xml") > 0)
                        {
                            unhandledExceptionType = UnhandledExceptionType.ServerError;
                        }
                    }

                    innerException = innerException.InnerException;
                }
            }

            return unhandledExceptionType;
        }

        static internal string ExceptionToString(Exception theException)
        {
            // A null exception gives an empty string.
            if (theException == null)
                return string.Empty;
            string exceptionText = string.Empty;
            try
            {
                StringBuilder displayMessageBuilder = new StringBuilder();
                StringBuilder reportFileBuilder = new StringBuilder();
                displayMessageBuilder.Append(theException.Message);
                reportFileBuilder.Append(theException.ToString());
                Exception currentException = theException;
                // The text is the outer message, then each inner message after a blank line and an
                // arrow, then the full ToString of the outer exception. For example, outer A
                // wrapping B gives A, a blank line, "-> B", then A's full text.
                while (currentException.InnerException != null)
                {
                    displayMessageBuilder.Append("\r\n\r\n-> ");
                    displayMessageBuilder.Append(currentException.InnerException.Message);
                    currentException = currentException.InnerException;
                }
                displayMessageBuilder.Append("\n\r\n\r");
                displayMessageBuilder.Append(reportFileBuilder.ToString());
                exceptionText = displayMessageBuilder.ToString();
            }
            catch (Exception numberConversionException)
            {
                // If building the text fails, the message of that failure is returned instead.
                exceptionText = numberConversionException.Message;
            }

            return exceptionText;
        }

        internal void OnThreadException(object sender, ThreadExceptionEventArgs t)
        {
            // Exceptions are dropped silently when the flag is set or the filter matches.
            if (IgnoreException || IsExceptionToIgnore(t.Exception)) return;   

            // Ignore the ThreadAbortException. This gets thrown by the system all the time.
            if (t.Exception is ThreadAbortException)
                return;
            // Cancel is the default, so when the dialog call throws, the final check does not exit
            // a second time; the catch path exits on its own.
            DialogResult result = DialogResult.Cancel;
            try
            {
                // The dialog is shown as recoverable, so it returns Ignore on success and Abort
                // only from its own fallback path, which then exits the application below.
                result = ShowThreadExceptionDialog(string.Empty, t.Exception, true);
            }
            catch (Exception threadExceptionException)
            {
                try
                {
                    MessageDialog.ShowError(string.Format(CultureInfo.InvariantCulture, AppResources.FatalErrorMsgFmt,
                        ExceptionToString(threadExceptionException)));
                }
                finally
                {
                    // Exit runs even if showing the fatal error message throws.
                    Application.Exit();
                }
            }

            if (result == DialogResult.Abort)
                Application.Exit();
        }

        internal void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            if (IgnoreException || IsExceptionToIgnore((Exception)e.ExceptionObject)) return;
   
            // Ignore the ThreadAbortException. This gets thrown by the system all the time.
            if (e.ExceptionObject is ThreadAbortException)
                return; 
            // Abort is the default, and the non-recoverable dialog returns Abort as well. So every
            // path that is not filtered out ends in Application.Exit.
            DialogResult result = DialogResult.Abort;
            try
            {
                // sometimes e.ExceptionObject can be null
                Exception exceptionObject = e.ExceptionObject != null ? (Exception)e.ExceptionObject : new ClientException();

                // A null ExceptionObject is replaced by a new ClientException, so the dialog
                // always has an exception to show.
                result = ShowThreadExceptionDialog(string.Empty, exceptionObject, false);
            }
            catch (Exception exceptionException)
            {
                try
                {
                    MessageDialog.ShowError(string.Format(CultureInfo.InvariantCulture, AppResources.FatalErrorMsgFmt,
                        ExceptionToString(exceptionException)));
                }
                finally
                {
                    Application.Exit();
                }
            }

            if (result == DialogResult.Abort)
                Application.Exit();
        }

        /// <summary>
        /// The dialog's own result is not read; the return value depends only on
        /// mightRecoverFromError, Ignore when true and Abort when false. The dialog is owned by
        /// CurrentTopLevelForm, which may be null.
        /// </summary>
        static DialogResult ShowThreadExceptionDialog(string message, Exception e, bool mightRecoverFromError)
        {
            try
            {
                using (UnhandledExceptionDialog dialog = new UnhandledExceptionDialog(mightRecoverFromError))
                {
                    dialog.Message = message;
                    dialog.DisplayedException = e;
                    dialog.ShowDialog(CurrentTopLevelForm);
                    return mightRecoverFromError ? DialogResult.Ignore : DialogResult.Abort;
                }
            }
            catch
            {
                // Any failure in creating or showing the dialog falls back to a stop message with
                // the exception text and reports Abort.
                MessageDialog.ShowStop(string.Format(CultureInfo.InvariantCulture, AppResources.StopErrorMsgFmt,
                    ExceptionToString(e)));
                return DialogResult.Abort;
            }
        }

        /// <summary>
        /// Shows a dialog built with a recovery flag of true and the given exception type,
        /// displaying a message but no exception. The return rule matches
        /// ShowThreadExceptionDialog.
        /// </summary>
        static DialogResult ShowExceptionDialog(bool mightRecoverFromError, UnhandledExceptionType unhandledExceptionType, string message)
        {
            try
            {
                using (UnhandledExceptionDialog dialog = new UnhandledExceptionDialog(true, unhandledExceptionType))
                {
                    dialog.Message = message;
                    dialog.DisplayedException = null;
                    dialog.ShowDialog(CurrentTopLevelForm);
                    return mightRecoverFromError ? DialogResult.Ignore : DialogResult.Abort;
                }
            }
            catch (Exception)
            {
                // ExceptionToString(null) yields an empty string, so this fallback formats the
                // stop message without any exception text.
                MessageDialog.ShowStop(string.Format(CultureInfo.InvariantCulture, AppResources.StopErrorMsgFmt,
                    ExceptionToString(null)));
                return DialogResult.Abort;
            }
        }

        /// <summary>
        /// Calls ShowExceptionDialog with a recovery flag of true, discards its result and swallows
        /// any exception, so callers never see a failure.
        /// </summary>
        public static void Show(IWin32Window owner, bool canRecoverFromError, UnhandledExceptionType unhandledExceptionType, string message)
        {
            try
            {
                ShowExceptionDialog(true, unhandledExceptionType, message);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Shows the exception as non-recoverable. Like the other overloads, it swallows failures
        /// and ignores the returned result, so it never exits the application.
        /// </summary>
        public static void Show(Exception e)
        {
            try
            {
                ShowThreadExceptionDialog(string.Empty, e, false);
            }
            catch (Exception)
            {
            }
        }

        public static void Show(Exception e, bool canRecoverFromError)
        {
            try
            {
                ShowThreadExceptionDialog(string.Empty, e, canRecoverFromError);
            }
            catch
            {
            }
        }

        public static void Show(string message, Exception e, bool canRecoverFromError)
        {
            try
            {
                ShowThreadExceptionDialog(message, e, canRecoverFromError);
            }
            catch
            {
            }
        }

        internal static Form CurrentTopLevelForm
        {
            get
            {
                // With exactly one open form, that form is returned whatever its state.
                if (Application.OpenForms.Count == 1)
                    return Application.OpenForms[0];

                // Otherwise the first visible, top-level, non-minimized form that owns no other
                // forms is chosen, skipping one with a fixed caption. When nothing matches, or no
                // forms are open, null is returned.
                foreach (Form form in Application.OpenForms)
                {
                    if (form.OwnedForms.Length == 0 && form.TopLevel && form.Visible &&
                        form.WindowState != FormWindowState.Minimized)
                    {
                        if (string.Compare(form.Text, "Dorrezo.Evlerio.Client.KvkSniffer.BackgroundDialog_1704") == 0)
                            continue;
                        return form;
                    }
                }
                return null;
            }
        }
    }
}
