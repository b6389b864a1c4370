using System;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Dorrezo.Evlerio.Module.HausarztPlus.PluginUnitTests")]

//
// Do not change namespace name
// 
namespace Dorrezo.Evlerio.Module.HausarztPlus
{
    /// <summary>
    /// Internes Namespace-Doc für Resharper-Aufruf
    /// </summary>
    [CompilerGenerated]
    class NamespaceDoc
    {
        /// <summary>
        /// The private constructor keeps the class from being instantiated; it only carries the
        /// namespace documentation.
        /// </summary>
        private NamespaceDoc()
        {
        }
    }
}
