/*
 * Pairs a Type with the ConfigurableTypeConverter used for it. Both are checked for null on
 * construction and exposed read-only, so an instance never changes afterwards.
 */
using System;
using Dorrezo.FormDesigner.Common;

namespace Dorrezo.FormDesigner.FormElements.Binding
{
    public sealed class Assignment
    {
        private ConfigurableTypeConverter _Converter;

        private Type _Type;

        /// <summary>
        /// Guard rejects a null argument before any field is set.
        /// </summary>
        public Assignment(Type t, ConfigurableTypeConverter converter)
        {
            Dorrezo.FormDesigner.Common.Guard.ArgumentNotNull(t, "t");
            Dorrezo.FormDesigner.Common.Guard.ArgumentNotNull(converter, "converter");

            _Type = t;
            _Converter = converter;
        }

        public Type Type {  get { return _Type; } }
        public ConfigurableTypeConverter Converter { get { return _Converter; } }
    }
}
