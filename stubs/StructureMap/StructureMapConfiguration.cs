// Stand-in for StructureMap 2: StructureMapConfiguration, the static configuration API, and the
// expressions it hands back. Registrations take effect at once.
using System;
using StructureMap.Configuration.DSL;

namespace StructureMap
{
    public static class StructureMapConfiguration
    {
        private static bool _UseDefaultStructureMapConfigFile = true;

        /// <summary>
        /// Whether the StructureMap.config file beside the program configures the container. Every
        /// caller switches it off and configures in code, and no such file ships.
        /// </summary>
        public static bool UseDefaultStructureMapConfigFile
        {
            get { return _UseDefaultStructureMapConfigFile; }
            set { _UseDefaultStructureMapConfigFile = value; }
        }

        /// <summary>Starts configuring the default instance of T.</summary>
        public static CreatePluginFamilyExpression<T> BuildInstancesOf<T>()
        {
            return new CreatePluginFamilyExpression<T>(Container.Current.GetFamily(typeof(T)));
        }

        /// <summary>Starts adding a further (usually named) instance of T.</summary>
        public static InstanceExpression<T> AddInstanceOf<T>()
        {
            return new InstanceExpression<T>(Container.Current.GetFamily(typeof(T)));
        }

        /// <summary>Applies the registrations that the registry's configure method makes.</summary>
        public static void AddRegistry(Registry registry)
        {
            if (registry == null)
            {
                throw new ArgumentNullException(nameof(registry));
            }
            registry.ConfigureOnce();
        }
    }

    /// <summary>Configures the family of T: its default instance and whether it is shared.</summary>
    public class CreatePluginFamilyExpression<T>
    {
        private readonly Family _Family;

        internal CreatePluginFamilyExpression(Family family)
        {
            _Family = family;
        }

        /// <summary>Adds TConcrete to the family and makes it the default.</summary>
        public CreatePluginFamilyExpression<T> TheDefaultIsConcreteType<TConcrete>() where TConcrete : T
        {
            _Family.Default = _Family.Add(Instance.OfType(typeof(TConcrete)));
            return this;
        }

        /// <summary>Adds the given instance to the family and makes it the default.</summary>
        public CreatePluginFamilyExpression<T> TheDefaultIs(Instance instance)
        {
            if (instance == null)
            {
                throw new ArgumentNullException(nameof(instance));
            }
            _Family.Default = _Family.Add(instance);
            return this;
        }

        /// <summary>Every instance of the family is built once and then shared.</summary>
        public CreatePluginFamilyExpression<T> AsSingletons()
        {
            _Family.MakeSingletons();
            return this;
        }
    }

    /// <summary>Adds one instance to the family of T.</summary>
    public class InstanceExpression<T>
    {
        private readonly Family _Family;

        internal InstanceExpression(Family family)
        {
            _Family = family;
        }

        /// <summary>The new instance builds TConcrete; it is the default while the family has none.</summary>
        public NamedInstanceExpression UsingConcreteType<TConcrete>() where TConcrete : T
        {
            Instance instance = _Family.Add(Instance.OfType(typeof(TConcrete)));
            if (_Family.Default == null)
            {
                _Family.Default = instance;
            }
            return new NamedInstanceExpression(instance);
        }
    }

    /// <summary>Names an instance that was just added.</summary>
    public class NamedInstanceExpression
    {
        private readonly Instance _Instance;

        internal NamedInstanceExpression(Instance instance)
        {
            _Instance = instance;
        }

        public NamedInstanceExpression WithName(string instanceKey)
        {
            _Instance.Name = instanceKey;
            return this;
        }
    }
}
