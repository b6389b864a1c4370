// Stand-in for StructureMap 2: Registry, a class whose configure method makes registrations, and
// Registry.Object for a fixed object to hand out.
namespace StructureMap.Configuration.DSL
{
    public class Registry
    {
        private bool _Configured;

        /// <summary>Makes this registry's registrations; run once, by StructureMapConfiguration.AddRegistry.</summary>
        protected virtual void configure()
        {
        }

        internal void ConfigureOnce()
        {
            if (_Configured)
            {
                return;
            }
            _Configured = true;
            configure();
        }

        /// <summary>An instance that is always the given object.</summary>
        public static Instance Object<T>(T value)
        {
            return Instance.OfObject(value);
        }
    }
}
