// Stand-in for Enterprise Library Exception Handling: formatters that write an exception as text.
using System;
using System.IO;

namespace Microsoft.Practices.EnterpriseLibrary.ExceptionHandling
{
    public abstract class ExceptionFormatter
    {
        protected ExceptionFormatter(Exception exception)
        {
            if (exception == null) throw new ArgumentNullException("exception");
            Exception = exception;
        }

        public Exception Exception { get; private set; }

        public abstract void Format();
    }

    /// <summary>
    /// Writes type, message and stack trace of the exception and of each inner exception.
    /// </summary>
    public class TextExceptionFormatter : ExceptionFormatter
    {
        private readonly TextWriter _Writer;

        public TextExceptionFormatter(TextWriter writer, Exception exception) : base(exception)
        {
            if (writer == null) throw new ArgumentNullException("writer");
            _Writer = writer;
        }

        public TextWriter Writer
        {
            get { return _Writer; }
        }

        public override void Format()
        {
            int depth = 0;
            for (Exception current = Exception; current != null; current = current.InnerException, depth++)
            {
                if (depth > 0) _Writer.WriteLine("Inner Exception ({0})", depth);
                _Writer.WriteLine("Type : {0}", current.GetType().AssemblyQualifiedName);
                _Writer.WriteLine("Message : {0}", current.Message);
                _Writer.WriteLine("Source : {0}", current.Source);
                _Writer.WriteLine("Stack Trace : {0}", current.StackTrace);
            }
        }
    }
}
