// Stand-in for StructureMap 2: ObjectFactory, the static entry that hands out configured objects.
using System.Collections.Generic;
using System.Linq;

namespace StructureMap
{
    public static class ObjectFactory
    {
        /// <summary>The default instance of T.</summary>
        public static T GetInstance<T>()
        {
            return (T)Container.Current.GetInstance(typeof(T));
        }

        /// <summary>The instance of T configured under the given name.</summary>
        public static T GetNamedInstance<T>(string instanceKey)
        {
            return (T)Container.Current.GetNamedInstance(typeof(T), instanceKey);
        }

        /// <summary>One object for each instance configured for T, in the order they were added.</summary>
        public static IList<T> GetAllInstances<T>()
        {
            return Container.Current.GetAllInstances(typeof(T)).Cast<T>().ToList();
        }
    }
}
