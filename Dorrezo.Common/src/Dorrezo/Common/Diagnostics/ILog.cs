using System;

namespace Dorrezo.Common.Diagnostics
{
    /// <summary>
    /// A logger handed out by LogManager.
    /// </summary>
    public interface ILog
    {
        void Debug(object message);
        void Debug(object message, Exception t);
        void Info(object message);
        void Info(object message, Exception t);
        void Warn(object message);
        void Warn(object message, Exception t);
        void Error(object message);
        void Error(object message, Exception t);
        void Fatal(object message);
        void Fatal(object message, Exception t);
        bool IsDebugEnabled { get; }
        bool IsInfoEnabled { get; }
        bool IsWarnEnabled { get; }
        bool IsErrorEnabled { get; }
        bool IsFatalEnabled { get; }
    }

    /// <summary>
    /// Level of a log message.
    /// </summary>
    public enum LogEventType
    {
        Debug,
        Info,
        Warning,
        Error,
        Exception,
        Fatal
    }
}
