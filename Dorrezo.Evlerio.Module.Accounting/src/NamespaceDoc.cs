/*
 * Declares an empty class whose private constructor blocks outside instantiation.
 */
using System.Runtime.CompilerServices;

namespace Dorrezo.Evlerio.Module.Accounting
{
    class NamespaceDoc
    {
        private NamespaceDoc()
        {
        }
    }
}
