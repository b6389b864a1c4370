/*
 * Static logging entry point that hands every message to an ILoggingService looked up from
 * ServiceManager and cached in a static field. Each public method picks a LogEventType, uses the
 * name of the assembly that called it as the category, and goes through one of four private
 * writers: plain or encrypted, with or without an exception. When no service is registered, the
 * message is dropped without error and the lookup is retried on the next call; Reset clears the
 * cache so the next write looks the service up again.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;

using Dorrezo.Common.Services;

namespace Dorrezo.Common.Diagnostics
{
	public static class Log
	{
		/// <summary>
		/// Null until the first successful lookup; once set, it is reused until Reset.
		/// </summary>
		private static ILoggingService _Logger;

		/// <summary>
		/// Returns false while ServiceManager still has no ILoggingService, which turns every
		/// writer into a no-op instead of an error.
		/// </summary>
		private static bool CheckLogger()
		{
			if (_Logger == null)
			{
				_Logger = ServiceManager.GetService<ILoggingService>();
			}
			return _Logger != null;
		}

		private static void WriteLog(LogEventType logEventType, string category, string message)
		{
			if (CheckLogger())
			{
				_Logger.LogMessage(message, logEventType, category);
			}
		}

		/// <summary>
		/// What happens to the text in the encrypted variants is decided by the logging service;
		/// this class only routes to its encrypted entry points.
		/// </summary>
		private static void WriteLogEncrypted(LogEventType logEventType, string category, string message)
		{
			if (CheckLogger())
			{
				_Logger.LogMessageEncrypted(message, logEventType, category);
			}
		}

		private static void WriteLog(LogEventType logEventType, string category, string message, Exception exception)
		{
			if (CheckLogger())
			{
				_Logger.LogException(message, logEventType, category, exception);
			}
		}

		private static void WriteLogEncrypted(LogEventType logEventType, string category, string message, Exception exception)
		{
			if (CheckLogger())
			{
				_Logger.LogExceptionEncrypted(message, logEventType, category, exception);
			}
		}

		/// <summary>
		/// Call after the registered ILoggingService changes, otherwise the old instance stays
		/// cached.
		/// </summary>
		public static void Reset()
		{
			_Logger = null;
		}

		public static void Fatal(string logMsg)
		{
			// GetCallingAssembly is evaluated in each public method itself, so the category names
			// the assembly whose code called that method; evaluating it inside the private writers
			// would always yield this library's own name.
			WriteLog(LogEventType.Fatal, Assembly.GetCallingAssembly().GetName().Name, logMsg);
		}

		public static void Fatal(string logMsg, Exception exception)
		{
			WriteLog(LogEventType.Fatal, Assembly.GetCallingAssembly().GetName().Name, logMsg, exception);
		}

		public static void FatalEncrypted(string logMsg)
		{
			WriteLogEncrypted(LogEventType.Fatal, Assembly.GetCallingAssembly().GetName().Name, logMsg);
		}

		public static void FatalEncrypted(string logMsg, Exception exception)
		{
			WriteLogEncrypted(LogEventType.Fatal, Assembly.GetCallingAssembly().GetName().Name, logMsg, exception);
		}

		public static void Error(string logMsg)
		{
			WriteLog(LogEventType.Error, Assembly.GetCallingAssembly().GetName().Name, logMsg);
		}

		public static void Error(string logMsg, Exception exception)
		{
			WriteLog(LogEventType.Error, Assembly.GetCallingAssembly().GetName().Name, logMsg, exception);
		}

		public static void ErrorEncrypted(string logMsg)
		{
			WriteLogEncrypted(LogEventType.Error, Assembly.GetCallingAssembly().GetName().Name, logMsg);
		}

		public static void ErrorEncrypted(string logMsg, Exception exception)
		{
			WriteLogEncrypted(LogEventType.Error, Assembly.GetCallingAssembly().GetName().Name, logMsg, exception);
		}

		public static void Warn(string logMsg)
		{
			WriteLog(LogEventType.Warning, Assembly.GetCallingAssembly().GetName().Name, logMsg);
		}

		public static void Warn(string logMsg, Exception exception)
		{
			WriteLog(LogEventType.Warning, Assembly.GetCallingAssembly().GetName().Name, logMsg, exception);
		}

		public static void WarnEncrypted(string logMsg)
		{
			WriteLogEncrypted(LogEventType.Warning, Assembly.GetCallingAssembly().GetName().Name, logMsg);
		}

		public static void WarnEcnrypted(string logMsg, Exception exception)
		{
			WriteLogEncrypted(LogEventType.Warning, Assembly.GetCallingAssembly().GetName().Name, logMsg, exception);
		}

		public static void Info(string logMsg)
		{
			WriteLog(LogEventType.Info, Assembly.GetCallingAssembly().GetName().Name, logMsg);
		}

		public static void InfoEncrypted(string logMsg)
		{
			WriteLogEncrypted(LogEventType.Info, Assembly.GetCallingAssembly().GetName().Name, logMsg);
		}

		public static void Debug(string logMsg)
		{
			WriteLog(LogEventType.Debug, Assembly.GetCallingAssembly().GetName().Name, logMsg);
		}

		public static void DebugEcnrypted(string logMsg)
		{
			WriteLogEncrypted(LogEventType.Debug, Assembly.GetCallingAssembly().GetName().Name, logMsg);
		}

		/// <summary>
		/// The message is formatted with the invariant culture before anything else, so a format
		/// string that does not match its arguments throws FormatException here even when no
		/// logging service is registered.
		/// </summary>
		public static void Write(LogEventType eventType, string format, params object[] arg)
		{
			WriteLog(eventType, Assembly.GetCallingAssembly().GetName().Name, string.Format(CultureInfo.InvariantCulture, format, arg));
		}

		public static void Write(LogEventType eventType, Exception exception, string format, params object[] arg)
		{
			WriteLog(eventType, Assembly.GetCallingAssembly().GetName().Name, string.Format(CultureInfo.InvariantCulture, format, arg), exception);
		}
	}
}
