// Stand-in for NVelocity: the context that holds the named objects a template reads.
using System.Collections.Generic;
using NVelocity.Context;

namespace NVelocity.Context
{
    /// <summary>The named values a template is evaluated against.</summary>
    public interface IContext
    {
        object Put(string key, object value);
        object Get(string key);
        bool ContainsKey(object key);
    }
}

namespace NVelocity
{
    /// <summary>A plain name/value context.</summary>
    public class VelocityContext : IContext
    {
        private readonly Dictionary<string, object> _Values = new Dictionary<string, object>();

        /// <summary>Sets a value; returns the value it replaced, or null.</summary>
        public object Put(string key, object value)
        {
            object old;
            _Values.TryGetValue(key, out old);
            _Values[key] = value;
            return old;
        }

        public object Get(string key)
        {
            object value;
            return _Values.TryGetValue(key, out value) ? value : null;
        }

        public bool ContainsKey(object key)
        {
            return key is string && _Values.ContainsKey((string)key);
        }
    }
}
