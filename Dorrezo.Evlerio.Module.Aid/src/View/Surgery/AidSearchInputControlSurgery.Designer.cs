using System.Diagnostics.CodeAnalysis;

namespace Dorrezo.Evlerio.Module.Aid.View.Surgery
{
    partial class AidSearchInputControlSurgery
    {
    }
}
