// Stand-in for StructureMap 2: an Instance, one way of getting an object of a family (a concrete
// type to build, or a fixed object), made by the configuration expressions and Registry.Object.
using System;

namespace StructureMap.Configuration.DSL
{
    /// <summary>One way of getting an object of a family: a concrete type to build, or a fixed object.</summary>
    public class Instance
    {
        private Instance(Type concreteType, object value, bool hasObject)
        {
            ConcreteType = concreteType;
            Object = value;
            HasObject = hasObject;
        }

        internal static Instance OfType(Type concreteType)
        {
            return new Instance(concreteType, null, false);
        }

        internal static Instance OfObject(object value)
        {
            return new Instance(null, value, true);
        }

        internal Type ConcreteType { get; }

        internal object Object { get; }

        internal bool HasObject { get; }

        internal object Singleton { get; set; }

        internal string Name { get; set; }
    }
}
