// Stand-in for StructureMap 2: the one container behind ObjectFactory and StructureMapConfiguration.
// Each requested type has a family of instances (a concrete type or a fixed object, optionally
// named) and a default; concrete types are built through their greediest public constructor, each
// parameter resolved from the container. A family is shared (one object per instance) when it was
// configured AsSingletons or its type carries [PluginFamily(IsSingleton = true)].
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using StructureMap.Configuration.DSL;

namespace StructureMap
{
    internal sealed class Container
    {
        internal static readonly Container Current = new Container();

        private readonly object _Lock = new object();
        private readonly Dictionary<Type, Family> _Families = new Dictionary<Type, Family>();
        private readonly List<Type> _Building = new List<Type>();

        internal Family GetFamily(Type pluginType)
        {
            lock (_Lock)
            {
                Family family;
                if (!_Families.TryGetValue(pluginType, out family))
                {
                    family = new Family(pluginType);
                    _Families.Add(pluginType, family);
                }
                return family;
            }
        }

        internal object GetInstance(Type pluginType)
        {
            lock (_Lock)
            {
                Family family = FindFamily(pluginType);
                if (family == null || family.Default == null)
                {
                    throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture,
                        "No default instance is configured for {0}.", pluginType.FullName));
                }
                return Build(family, family.Default);
            }
        }

        internal object GetNamedInstance(Type pluginType, string name)
        {
            lock (_Lock)
            {
                Family family = FindFamily(pluginType);
                Instance instance = family?.Instances.LastOrDefault(i => i.Name == name);
                if (instance == null)
                {
                    throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture,
                        "No instance named '{0}' is configured for {1}.", name, pluginType.FullName));
                }
                return Build(family, instance);
            }
        }

        internal IList<object> GetAllInstances(Type pluginType)
        {
            lock (_Lock)
            {
                Family family = FindFamily(pluginType);
                var result = new List<object>();
                if (family != null)
                {
                    foreach (Instance instance in family.Instances.ToList())
                    {
                        result.Add(Build(family, instance));
                    }
                }
                return result;
            }
        }

        private Family FindFamily(Type pluginType)
        {
            Family family;
            _Families.TryGetValue(pluginType, out family);
            return family;
        }

        private object Build(Family family, Instance instance)
        {
            if (instance.HasObject)
            {
                return instance.Object;
            }
            if (family.IsSingleton)
            {
                if (instance.Singleton == null)
                {
                    instance.Singleton = Construct(instance.ConcreteType);
                }
                return instance.Singleton;
            }
            return Construct(instance.ConcreteType);
        }

        private object Construct(Type concreteType)
        {
            if (_Building.Contains(concreteType))
            {
                throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture,
                    "{0} depends on itself through its constructor parameters.", concreteType.FullName));
            }
            ConstructorInfo constructor = concreteType.GetConstructors()
                .OrderByDescending(c => c.GetParameters().Length)
                .FirstOrDefault();
            if (constructor == null)
            {
                throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture,
                    "{0} has no public constructor.", concreteType.FullName));
            }
            _Building.Add(concreteType);
            try
            {
                object[] arguments = constructor.GetParameters()
                    .Select(p => GetInstance(p.ParameterType))
                    .ToArray();
                return constructor.Invoke(arguments);
            }
            catch (TargetInvocationException ex) when (ex.InnerException != null)
            {
                throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture,
                    "Creating {0} failed: {1}", concreteType.FullName, ex.InnerException.Message), ex.InnerException);
            }
            finally
            {
                _Building.Remove(concreteType);
            }
        }
    }

    /// <summary>The instances configured for one requested type.</summary>
    internal sealed class Family
    {
        private bool _AsSingletons;

        internal Family(Type pluginType)
        {
            PluginType = pluginType;
            var attribute = (PluginFamilyAttribute)Attribute.GetCustomAttribute(pluginType, typeof(PluginFamilyAttribute), false);
            _AsSingletons = attribute != null && attribute.IsSingleton;
        }

        internal Type PluginType { get; }

        internal List<Instance> Instances { get; } = new List<Instance>();

        internal Instance Default { get; set; }

        internal bool IsSingleton => _AsSingletons;

        internal void MakeSingletons()
        {
            _AsSingletons = true;
        }

        internal Instance Add(Instance instance)
        {
            Instances.Add(instance);
            return instance;
        }
    }
}
