using System.Collections.Generic;
using System.ComponentModel;

namespace Dorrezo.FormDesigner.Common
{
    /// <summary>
    /// A type converter configured by the options of its binding (ConverterOptions).
    /// </summary>
    public abstract class ConfigurableTypeConverter : TypeConverter
    {
        private readonly IDictionary<string, string> _Options;

        protected ConfigurableTypeConverter(IDictionary<string, string> options)
        {
            _Options = options ?? new Dictionary<string, string>();
        }

        public IDictionary<string, string> Options
        {
            get { return _Options; }
        }
    }
}
