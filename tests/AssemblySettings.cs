using System.Configuration;
using System.Configuration.Internal;
using System.Reflection;
using System.Web.Services;
using System.Web.Services.Protocols;
using Xunit;

// Mono's Windows Forms is not thread-safe: test classes that open controls must not run side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}

namespace Dorrezo.Evlerio.Tests
{
    internal static class AssemblySettings
    {
        [WebServiceBinding(Name = "Probe", Namespace = "urn:probe")]
        private sealed class FirstProxy : SoapHttpClientProtocol
        {
        }

        /// <summary>
        /// In the test host, Mono's first SOAP client proxy swaps the configuration system for the
        /// web one, which does not read this assembly's configuration file (appSettings and
        /// connectionStrings then read empty). The swap happens once: it is made here, before any
        /// test, and the test configuration put back.
        /// </summary>
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void KeepTestConfiguration()
        {
            PropertyInfo current = typeof(ConfigurationManager).GetProperty("ConfigurationSystem", BindingFlags.Static | BindingFlags.NonPublic);
            MethodInfo change = typeof(ConfigurationManager).GetMethod("ChangeConfigurationSystem", BindingFlags.Static | BindingFlags.NonPublic);
            if (current == null || change == null)
                return;
            object configuration = current.GetValue(null);
            new FirstProxy().Dispose();
            change.Invoke(null, new[] { configuration });
        }
    }
}
