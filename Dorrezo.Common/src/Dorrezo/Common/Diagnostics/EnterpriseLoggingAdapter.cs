/*
 * Implements ILog by turning each message into a string and passing it to the static Log class, so
 * the category Log records is this adapter's assembly rather than the original caller's.
 */
using System;

namespace Dorrezo.Common.Diagnostics
{
	// Summary:
	//     Adapts the ILog interface to the static Log facade.
	internal class EnterpriseLoggingAdapter : ILog
	{
		public void Debug(object message)
		{
			Log.Debug(message.ToString());
		}

		/// <summary>
		/// The Debug and Info overloads that take an exception are both written at warning level. A
		/// null message throws when ToString is called on it.
		/// </summary>
		public void Debug(object message, Exception t)
		{
			Log.Warn(message.ToString(), t);
		}

		public void Info(object message)
		{
			Log.Info(message.ToString());
		}

		public void Info(object message, Exception t)
		{
			Log.Warn(message.ToString(), t);
		}

		public void Warn(object message)
		{
			Log.Warn(message.ToString());
		}

		public void Warn(object message, Exception t)
		{
			Log.Warn(message.ToString(), t);
		}

		public void Error(object message)
		{
			Log.Error(message.ToString());
		}

		public void Error(object message, Exception t)
		{
			Log.Error(message.ToString(), t);
		}

		public void Fatal(object message)
		{
			Log.Fatal(message.ToString());
		}

		public void Fatal(object message, Exception t)
		{
			Log.Fatal(message.ToString(), t);
		}

		/// <summary>
		/// Every level reports enabled, so callers that check these flags before logging never skip
		/// a message.
		/// </summary>
		public bool IsDebugEnabled
		{
			get
			{
				return true;
			}
		}

		public bool IsInfoEnabled
		{
			get
			{
				return true;
			}
		}

		public bool IsWarnEnabled
		{
			get
			{
				return true;
			}
		}

		public bool IsErrorEnabled
		{
			get
			{
				return true;
			}
		}

		public bool IsFatalEnabled
		{
			get
			{
				return true;
			}
		}
	}
}
