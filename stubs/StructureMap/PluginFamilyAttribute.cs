// Stand-in for StructureMap 2: [PluginFamily] on a requested type; IsSingleton shares its instances.
using System;

namespace StructureMap
{
    [AttributeUsage(AttributeTargets.Interface | AttributeTargets.Class, AllowMultiple = false)]
    public sealed class PluginFamilyAttribute : Attribute
    {
        public bool IsSingleton { get; set; }
    }
}
