// Stand-in for NVelocity: the static engine facade (NVelocity.App.Velocity). Evaluate runs the
// template language through TemplateInterpreter: references ($a, $!a, ${a}, $a.B.C, $a.M(x)),
// #set, #if/#elseif/#else, #foreach, #end, and ## / #* *# comments.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using NVelocity.Context;

namespace NVelocity.App
{
    /// <summary>Process-wide engine: settings, initialisation and template evaluation.</summary>
    public static class Velocity
    {
        private static readonly Dictionary<string, List<object>> _Properties = new Dictionary<string, List<object>>();
        private static bool _Initialized;

        /// <summary>Adds a value to a (possibly multi-valued) engine setting.</summary>
        public static void AddProperty(string key, object value)
        {
            List<object> values;
            if (!_Properties.TryGetValue(key, out values))
            {
                values = new List<object>();
                _Properties[key] = values;
            }
            values.Add(value);
        }

        /// <summary>Replaces an engine setting.</summary>
        public static void SetProperty(string key, object value)
        {
            _Properties[key] = new List<object> { value };
        }

        /// <summary>Gets the first value of an engine setting, or null.</summary>
        public static object GetProperty(string key)
        {
            List<object> values;
            return _Properties.TryGetValue(key, out values) && values.Count > 0 ? values[0] : null;
        }

        public static void Init()
        {
            _Initialized = true;
        }

        /// <summary>Whether Init has run.</summary>
        public static bool IsInitialized
        {
            get { return _Initialized; }
        }

        /// <summary>Renders the template read from the stream into the writer.</summary>
        public static bool Evaluate(IContext context, TextWriter writer, string logTag, Stream instream)
        {
            using (StreamReader reader = new StreamReader(instream, Encoding.UTF8, true))
            {
                return Evaluate(context, writer, logTag, reader);
            }
        }

        /// <summary>Renders the template read from the reader into the writer.</summary>
        public static bool Evaluate(IContext context, TextWriter writer, string logTag, TextReader reader)
        {
            return Evaluate(context, writer, logTag, reader.ReadToEnd());
        }

        /// <summary>Renders the template text into the writer. Throws ParseErrorException on a
        /// malformed template.</summary>
        public static bool Evaluate(IContext context, TextWriter writer, string logTag, string template)
        {
            if (context == null) throw new ArgumentNullException("context");
            if (writer == null) throw new ArgumentNullException("writer");
            new TemplateInterpreter(template ?? string.Empty, logTag).Render(context, writer);
            return true;
        }
    }
}

namespace NVelocity.Exception
{
    /// <summary>The template text could not be parsed.</summary>
    public class ParseErrorException : System.Exception
    {
        public ParseErrorException(string message) : base(message) { }
    }
}
