using System;

namespace Dorrezo.Common.Diagnostics
{
	///-----------------------------------------------------------------
	/// <summary>
    ///     Hands out ILog instances that write through the Log facade
	/// </summary>
	///-----------------------------------------------------------------
	public sealed class LogManager
	{
		/// -----------------------------------------------------------------
		/// <summary>
		///		Private constructor
		/// </summary>
		/// -----------------------------------------------------------------
		private LogManager()
		{
		}
	
		/// -----------------------------------------------------------------
		/// <summary>
		///		Return an ILog instance that implements EntLig logging
		/// </summary>
		/// <param name="name">Name of the logger to be used. Not used.</param>
		/// -----------------------------------------------------------------
		public static ILog GetLogger(String name)
		{
			return new EnterpriseLoggingAdapter();
		}
	
		/// -----------------------------------------------------------------
		/// <summary>
		///		Return an ILog instance that implements EntLig logging
		/// </summary>
		/// <param name="clazz">Type of the logger to be used. Not used.</param>
		/// -----------------------------------------------------------------
		public static ILog GetLogger(Type clazz)
		{
			return new EnterpriseLoggingAdapter();
		}

		/// -----------------------------------------------------------------
		/// <summary>
		///		Log exceptions
		/// </summary>
		/// <param name="exception">The exception to be logged</param>
		/// <returns></returns>
		/// -----------------------------------------------------------------
		public static bool HandleException(Exception exception)
		{
			ILog logger = new EnterpriseLoggingAdapter();
			logger.Warn("log4net exception handling", exception);
			return true;
		}
	}
}
